/*
 * Maps one comma-separated line of a pipe-section file onto thirteen string fields, in declaration
 * order.
 */
using System;
using FileHelpers;

namespace ObdeLin.Data.Converter.Header
{
    /// <summary>
    /// Every field is a string, so reading a line only splits it on commas. Values such as length,
    /// width or roughness are not checked or converted to numbers here.
    /// </summary>
    [DelimitedRecord(",")]
    public class DuctLineFileDataDef
    {
        public string DuctLineNumber;            // 管きょ番号 
        public string UpManHoleNumber;           //  上流側マンホール番号
        public string BottomManHoleNumber;       //  下流側マンホール番号
        public string DuctLineType;              // 管きょ形状
        public string DrainageWardNumber;        //  排水区番号
        public string DuctLineLength;            //  管きょ延長
        public string DuctLineWidth;             //  管きょ幅
        public string DuctLineHeight;            // 管きょ高さ
        public string RoughDegreeCoefficient;    //  粗度係数
        public string UpPipeBottomHeight;        //  上流管底高
        public string DownPipeBottomHeight;      //  下流管底高
        public string DiversionWeirHeight;       //  分流堰高さ
        public string DiversionWeirDamWidth;     // 分流堰堤幅
    }
}
