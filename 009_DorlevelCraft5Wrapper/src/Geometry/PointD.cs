/*
 * A mutable pair of double coordinates, marked serializable and visible to COM, that uses
 * double.MinValue in both coordinates to mean unset. The parameterless constructor stores that
 * marker and IsEmpty tests for it; the two-argument constructor and the setters store values
 * exactly as given.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Dorlevel.Craft5.Wrapper.Geometry
{
    /// <summary>
    /// 倍精度の座標を表すクラスです。
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    public class PointD
    {
        #region field

        private double _x;
        private double _y;

        #endregion

        #region property

        /// <summary>
        /// X座標を取得・設定
        /// </summary>
        public double X
        {
            get
            {
                return this._x;
            }

            set
            {
                this._x = value;
            }
        }

        /// <summary>
        /// Y座標を取得・設定
        /// </summary>
        public double Y
        {
            get
            {
                return this._y;
            }

            set
            {
                this._y = value;
            }
        }

        /// <summary>
        /// 未設定かどうかを取得
        /// </summary>
        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // Neighbouring doubles near double.MinValue are far more than double.Epsilon
                // apart, so this test holds only when a coordinate is exactly double.MinValue.
                // Both coordinates must hold the marker, so setting only X makes the point
                // non-empty, while new PointD(double.MinValue, double.MinValue) still counts as
                // empty.
                if (Math.Abs(this._x - double.MinValue) < double.Epsilon && Math.Abs(this._y - double.MinValue) < double.Epsilon) {
                    return true;
                } else {
                    return false;
                }
            }
        }

        #endregion

        #region ctor

        /// <summary>
        /// 初期化
        /// </summary>
        public PointD()
        {
            // Starts unset, so IsEmpty returns true until a coordinate is given a value other than
            // double.MinValue.
            this._x = double.MinValue;
            this._y = double.MinValue;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="x">X座標</param>
        /// <param name="y">Y座標</param>
        public PointD(double x, double y)
        {
            this._x = x;
            this._y = y;
        }
        #endregion
    }
}
