/*
 * Defines contracts for mapping 2D coordinates with a matrix: ITransformable converts single
 * coordinates, points, distances and sizes forward and back, and IMatrix2D adds settable elements
 * and offsets plus calls that build up the matrix. Point results use a generic T constrained to
 * IPointD with a parameterless constructor, so callers pick the concrete point type returned.
 */
using System;
using System.Collections.Generic;

namespace RenvoZa.Drawing.Geo
{
    /// <summary>
    /// Chooses which side of the current matrix an operation is composed on; overloads without this
    /// parameter leave the side to the implementation.
    /// </summary>
    public enum OperationOrder
    {
        Append,
        Prepend
    }

    public interface ITransformable
    {
        Double TransformX(Double x);

        Double TransformY(Double y);

        /// <summary>
        /// TransformPoins takes a list of IPointD and returns a List of T, so the result can be a
        /// different point type than the input.
        /// </summary>
        List<T> TransformPoins<T>(List<IPointD> points)
            where T : IPointD, new();

        T TransformPoint<T>(Double x, Double y)
            where T : IPointD, new();

        T TransformPoint<T>(IPointD point)
            where T : IPointD, new();

        T TransformDistance<T>(Double x, Double y)
            where T : IPointD, new();

        T TransformDistance<T>(T d)
            where T : IPointD, new();

        Double TransformWidth(Double width);

        Double TransformHeight(Double height);

        Double InvertX(Double x);

        Double InvertY(Double y);

        T InvertPoint<T>(Double x, Double y)
            where T : IPointD, new();

        T InvertPoint<T>(IPointD point)
            where T : IPointD, new();

        T InvertDistance<T>(Double x, Double y)
            where T : IPointD, new();

        T InvertDistance<T>(T d)
            where T : IPointD, new();

        Double InvertWidth(Double x);

        Double InvertHeight(Double y);
    }

    /// <summary>
    /// The Scale, Translate, Rotate, RotateAt, ShareX, Multiply and Invert calls return nothing, so
    /// each acts on this instance; CreateInversion instead returns an IMatrix2D.
    /// </summary>
    public interface IMatrix2D : ITransformable
    {
        Boolean IsEmpty { get; }

        Matrix3x3 Elements { get; set; }

        Double OffsetX { get; set; }

        Double OffsetY { get; set; }

        void Reset();

        void Multiply(IMatrix2D matrix);

        void Multiply(IMatrix2D matrix, OperationOrder order);

        void Scale(Double scaleX, Double scaleY, OperationOrder order);

        void Scale(Double scaleX, Double scaleY);

        void Scale(IPointD scale);

        void Translate(Double offsetX, Double offsetY, OperationOrder order);

        void Translate(Double offsetX, Double offsetY);

        void Translate(IPointD point, OperationOrder order);

        void Translate(IPointD point);

        void Rotate(Double angle, OperationOrder order);

        void Rotate(Double angle);

        void RotateAt(Double angle, IPointD point, OperationOrder order);

        void RotateAt(Double angle, IPointD point);

        void RotateAt(Double angle, Double x, Double y, OperationOrder order);

        void RotateAt(Double angle, Double x, Double y);

        void ShareX(Double angle);

        void ShareX(Double angle, OperationOrder order);

        Boolean IsInvertible { get; }

        void Invert();

        IMatrix2D CreateInversion();
    }
}
