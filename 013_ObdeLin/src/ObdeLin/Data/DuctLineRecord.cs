using System;
using SharpMap.Geometries;

namespace ObdeLin.Data
{
    /// <summary>
    /// $B=`<g?eF)4X%l%3!<%I!#(B
    /// </summary>
    [Serializable]
    public class DuctLineRecord : RecordBase
    {
        /// <summary>
        /// $B=$@5MQ%U%i%0!#(B
        /// </summary>
        [System.Runtime.Serialization.OptionalField]
        private bool errorFlag;

        /// <summary>
        /// $B$G$U$)$k$H%3%s%9%H%i%/%?!<$r=i4|2=$9$k!#(B
        /// </summary>
        public DuctLineRecord()
        {
            // Every instance starts from Init, so a new record already holds a bottom record with
            // a ten-slot series at a 600 interval.
            Init();
        }
        /// <summary>
        /// $B%3%s%9%H%i%/%?!<!#(B
        /// </summary>
        /// <param name="drainageWardNumber"></param>
        public DuctLineRecord(int drainageWardNumber)
        {
            // Init sets ward 1, then the given ward number is applied to this record and its
            // bottom record.
            Init();
            SetDrainageWardNumber(drainageWardNumber);
        }

        /// <summary>
        /// $B=$@5MQ%U%i%0!#(B
        /// </summary>
        public bool ErrorFlag
        {
            get { return errorFlag; }
            set { errorFlag = value; }
        }
        /// <summary>
        /// $B8=:_$N7P2a1@Ev@-M_%l%3!<%I!#(B
        /// </summary>
        public DuctLineBottomDataRecord DuctLineBottom { get; set; }
        /// <summary>
        /// $B;O$^$j6hL)$NL)I/>l=j1x(BX,Y
        /// </summary>
        public Point UpperDuctPos { get; set; }
        /// <summary>
        /// $B=*$k6hL)$NL)I/>l=j1x(BX,Y
        /// </summary>
        public Point BottomDuctPos { get; set; }
        /// <summary>
        /// $BO@E)Fb<n@oIt9b$5(B[m]
        /// </summary>
        public double ArmRiverDamHeight { get; set; }
        /// <summary>
        /// $BO@E)Fb<n@oIt9b$5(B[m]
        /// </summary>
        public double ArmRiverDamWidth { get; set; }
        /// <summary>
        /// $B6hL)HV9f(BNo
        /// </summary>
        public int DuctLineNumber { get; set; }
        /// <summary>
        /// $B6-3&J]>WEy9b(B[m]
        /// </summary>
        public double DuctLineHeight { get; set; }
        /// <summary>
        /// $B6hL)D92/(B[m]
        /// </summary>
        public double DuctLineLength { get; set; }
        /// <summary>
        /// $B6hL)%?%$%W(B0:$BA*JQ(B,1:$B8GDj(B
        /// </summary>
        public int DuctLineType { get; set; }
        /// <summary>
        /// $B6hL)I}QJ}=:(B[m]
        /// </summary>
        public double DuctLineWidth { get; set; }
        /// <summary>
        /// $B4MK\$"$i$578?t(B
        /// </summary>
        public double RoughDegreeCoefficient { get; set; }
        /// <summary>
        /// $BMh?e@_HNHV9f(B$B!5(B
        /// </summary>
        public int UpManHoleNumber { get; set; }
        /// <summary>
        /// $BC|A{?e9b(B
        /// </summary>
        public double UpPipeBottomHeight { get; set; }
        /// <summary>
        /// $B2>$N=*E@@_HNHV9f(B$B!5(B
        /// </summary>
        public int BottomManHoleNumber { get; set; }
        /// <summary>
        /// $B2>$NC|A{?e9b(B
        /// </summary>
        public double DownPipeBottomHeight { get; set; }
        /// <summary>
        /// $B7b?e6h==HV9f(B
        /// </summary>
        public int DrainageWardNumber { get; set; }

        /// <summary>
        /// $B7b?e6h==HV9f@_Dj(B
        /// </summary>
        /// <param name="drainageWardNumber"></param>
        public void SetDrainageWardNumber(int drainageWardNumber)
        {
            // The ward number is held twice, on this record and on its bottom record, and this
            // method keeps the two equal; setting the property alone leaves them apart.
            DrainageWardNumber = drainageWardNumber;
            DuctLineBottom.DrainageWardNumber = drainageWardNumber;
        }
        /// <summary>
        /// $B6hL)HV9fF~NO!#(B
        /// </summary>
        public void SetDuctLineNumber()
        {
            // Copies the current DuctLineNumber into the bottom record; call it again after every
            // change to DuctLineNumber, because the copy is not kept in step on its own.
            DuctLineBottom.BottomEndDuctLineNumber = DuctLineNumber;
        }
        /// <summary>
        /// $B=i4|2=$9$k!#(B
        /// </summary>
        public void Init()
        {
            errorFlag = false;
            UpperDuctPos = new Point(0d, 0d);

            BottomDuctPos = new Point(0d, 0d);
            DuctLineNumber = 0;
            UpManHoleNumber = 0;
            BottomManHoleNumber = 0;
            DuctLineType = 0;
            DuctLineLength = 0.0d;
            DuctLineWidth = 0.0d;
            DuctLineHeight = 0.0d;
            RoughDegreeCoefficient = 0.0d;
            UpPipeBottomHeight = 0.0d;
            DownPipeBottomHeight = 0.0d;
            ArmRiverDamHeight = 0.0d;
            ArmRiverDamWidth = 0.0d;
            // A record reused through Init keeps its existing bottom record object and only resets
            // it, so outside references to that object stay valid.
            if (DuctLineBottom == null)
            {
                DuctLineBottom = new DuctLineBottomDataRecord();
            }
            else
            {
                DuctLineBottom.Init();
            }
            // These run after the bottom record exists because both write through DuctLineBottom.
            SetDrainageWardNumber(1);
            SetDuctLineNumber();
            DuctLineBottom.TimeDistance = 600;
            DuctLineBottom.DataCount = 10;
            // The record size comes from DataCount, so DataCount has to be set before CreateRecord
            // is called.
            DuctLineBottom.CreateRecord(DuctLineBottom.DataCount);
        }
    }
}
