/*
 * Serializable set of timing settings: separate step intervals for rain, pumps and sluices, sea
 * tide and outflow, plus a start time, an analysis period in hours, a calculation step and an
 * output step. Each property only reads or writes its backing field. Equals compares the start,
 * the period and the four intervals but not the calculation or output steps, so two scales that
 * differ only in those steps count as equal.
 */
using System;
using System.Runtime.Serialization;

namespace ObdeLin.Class.Ixravio
{
    [Serializable]
    public class IxravioTimeScale
    {
        private IxravioRainFallInterval _intervalRain;
        private IxravioPumpBaseInterval _intervalPumpAndSluice;
        private IxravioSeaTideInterval _intervalSeaTide;
        /// <summary>
        /// OptionalField lets binary deserialization accept data that lacks this field. The field
        /// then keeps the enum's default value and not the Interval60M set in the constructor,
        /// because the constructor does not run during deserialization.
        /// </summary>
        [OptionalField] private IxravioOutFlowInterval _intervalOutFlow;
        private DateTime _startDateTime;
        private int _analyzePeriodHour;
        private double _calculationTimeDistance;
        private int _outputTimeDistance;


        public IxravioTimeScale()
        {
            _intervalRain = IxravioRainFallInterval.Interval10M;
            _intervalPumpAndSluice = IxravioPumpBaseInterval.Interval60M;
            _intervalSeaTide = IxravioSeaTideInterval.Interval60M;
            _intervalOutFlow = IxravioOutFlowInterval.Interval60M;
            AnalyzePeriodHour = 0;
            StartDateTime = DateTime.MinValue;
            _calculationTimeDistance = 0.5;
            _outputTimeDistance = 60;
        }

        #region プロパティ

        public IxravioRainFallInterval IntervalRain
        {
            get { return this._intervalRain; }
            set { this._intervalRain = value; }
        }

        public IxravioPumpBaseInterval IntervalPumpAndSluice
        {
            get { return this._intervalPumpAndSluice; }
            set { this._intervalPumpAndSluice = value; }
        }

        public IxravioSeaTideInterval IntervalSeaTide
        {
            get { return this._intervalSeaTide; }
            set { this._intervalSeaTide = value; }
        }

        public IxravioOutFlowInterval IntervalOutFlow
        {
            get { return this._intervalOutFlow; }
            set { this._intervalOutFlow = value; }
        }

        public DateTime StartDateTime
        {
            get { return this._startDateTime; }
            set { this._startDateTime = value; }
        }

        public int AnalyzePeriodHour
        {
            get { return this._analyzePeriodHour; }
            set { this._analyzePeriodHour = value; }
        }

        public double CalculationTimeDistance
        {
            get { return _calculationTimeDistance; }
            set { _calculationTimeDistance = value; }
        }

        public int OutputTimeDistance
        {
            get { return _outputTimeDistance; }
            set { _outputTimeDistance = value; }
        }

        #endregion
        #region メッソド

        /// <summary>
        /// 等値判定
        /// </summary>
        /// <param name="value">比較先</param>
        public bool Equals(IxravioTimeScale value)
        {
            // A null argument returns false instead of throwing.
            if (value == null)
            {
                return false;
            }

            // The argument is read through its properties and this instance through its fields;
            // the two agree because the accessors only pass the fields through. This is an
            // overload and not an override, so object.Equals and hash-based collections still
            // compare by reference.
            if (this.StartDateTime == value.StartDateTime && this.AnalyzePeriodHour == value.AnalyzePeriodHour
                && _intervalPumpAndSluice == value.IntervalPumpAndSluice && _intervalRain == value.IntervalRain && _intervalSeaTide == value.IntervalSeaTide && _intervalOutFlow == value.IntervalOutFlow)
            {
                return true;
            }
            return false;
        }

        #endregion


    }
}
