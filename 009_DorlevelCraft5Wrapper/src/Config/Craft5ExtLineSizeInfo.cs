/*
 * Holds leader line options, a text scale mode and three flags, and packs them into one short for
 * the CAD library. ToShortValue builds a six-digit binary string, one digit per flag followed by
 * three digits for the scale code, then parses it in base 2. With the constructor's defaults the
 * result is 34.
 */
using System.Text;

namespace Dorlevel.Craft5.Wrapper.Config
{
    /// <summary>
    /// 引出線の尺度、始端終端、垂直文字サイズ修正（カスタム）
    /// </summary>
    public class Craft5ExtLineSizeInfo
    {
        /// <summary>
        /// 初期化します。
        /// </summary>
        public Craft5ExtLineSizeInfo()
        {
            StringDrawScale = Craft5DrawExtLineScale.Real;
            IsShowStartMarker = true;
            IsShowEndMarker = true;
            IsVertivalStringSizeFix = false;
        }
        
        /// <summary>
        /// 引出線尺度を取得・設定。
        /// </summary>
        public Craft5DrawExtLineScale StringDrawScale { get; set; }
        
        /// <summary>
        /// 始端を表示するかを取得・設定
        /// </summary>
        public bool IsShowStartMarker { get; set; }

        /// <summary>
        /// 終端を表示するかを取得・設定
        /// </summary>
        public bool IsShowEndMarker { get; set; }

        /// <summary>
        /// 垂直文字を固定するかを取得・設定。
        /// </summary>
        public bool IsVertivalStringSizeFix { get; set; }

        /// <summary>
        /// CADライブラリ用の引出線オプション値に変換します。
        /// </summary>
        /// <returns>引出線オプション値</returns>
        public short ToShortValue()
        {
            // Digits are appended from the most significant bit down: bit 5 is the vertical text
            // fix, bit 4 the start marker, bit 3 the end marker, and bits 2 to 0 the scale code.
            var option = new StringBuilder();

            // Each flag is written inverted: true produces 0 and false produces 1.
            if (IsVertivalStringSizeFix)
            {
                option.Append("0");
            }
            else
            {
                option.Append("1");
            }

            if (IsShowStartMarker)
            {
                option.Append("0");
            }
            else
            {
                option.Append("1");
            }

            if (IsShowEndMarker)
            {
                option.Append("0");
            }
            else
            {
                option.Append("1");
            }

            // The scale code is turned into binary text and padded on the left to three digits, so
            // Real (2) becomes "10" and then "010".
            var targetBit = System.Convert.ToString(Craft5DrawExtLineScaleClassification.ToShortValue(StringDrawScale), 2);
            if (targetBit.Length < 3)
            {
                option.Append(new string('0', 3 - targetBit.Length));
            }

            option.Append(targetBit);

            // For example, the defaults give "1" + "0" + "0" + "010" = "100010" = 34; all flags
            // false with Angle gives "111100" = 60. Six digits keep the value within 0 to 63.
            var returnValue = System.Convert.ToInt16(option.ToString(), 2);

            return returnValue;
        }
    }
}
