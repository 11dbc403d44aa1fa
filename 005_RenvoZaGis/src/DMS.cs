/*
 * Stores an angle as degree, minute and second, and converts between that form and decimal
 * degrees.
 */
using System;

namespace RenvoZa.Gis
{
    /// <summary>
    /// 度分秒を保有するクラスです
    /// </summary>
    public class DMS
    {
        public static readonly DMS Empty = new DMS(int.MinValue, int.MinValue, double.MinValue);

        /// <summary>
        /// The split truncates toward zero, so the sign carries into every part: -1.5 gives Degree
        /// -1, Minute -30, Second 0, and ToDecimalNumber returns -1.5 again. Seconds are rounded to
        /// four decimals.
        /// </summary>
        public DMS(double decimalNumber)
        {
            Degree = (int) Math.Truncate(decimalNumber);
            var ddd = decimalNumber - Degree;
            var amari = Math.Round(ddd*3600, 4);

            Minute = (int) (amari/60);
            Second = amari - Minute*60;
        }

        public DMS(int degree, int minute, double second)
        {
            Degree = degree;
            Minute = minute;
            Second = second;
        }

        public int Degree { get; set; }
        public int Minute { get; set; }
        public double Second { get; set; }

        public double ToDecimalNumber()
        {
            double result = Second/3600;
            result += Minute/60.0;
            result += Degree;
            return result;
        }

        public override string ToString()
        {
            return string.Format("{0}°{1}′{2}″", Degree, Minute, Second);
        }
    }
}
