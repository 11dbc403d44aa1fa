using System.Collections.Generic;
using System.Drawing;
using ObdeLin;

namespace SharpMap.Layers
{
    /// <summary>
    /// 不浸透面積率の凡例
    /// </summary>
    public class LegendOfImperviousAreaRate : LegendOfLandCategoryLayer
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="layername"></param>
        /// <param name="mainForm"></param>
        public LegendOfImperviousAreaRate(string layername, frmMain mainForm)
            : base(layername, mainForm)
        {
            // Runs after the base constructor's own Init, so these colours, texts and title
            // replace the land-category defaults.
            Init();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Four entries here must line up one-to-one with the four texts below; rendering
            // indexes both lists by the colour count.
            LegendColors = new List<Color>
            {
                Color.FromArgb(180, 179, 167, 161),
                Color.FromArgb(180, 179, 132, 108),
                Color.FromArgb(180, 179, 72, 18),
                Color.FromArgb(180, 102, 34, 0),                
            };

            // text
            LegendTexts = new List<string> { "0-25%", "25-50%", "50-75%", "75%以上"};

            // Changing IsIxravioDraw later reruns the base initialisation and replaces these
            // values.
            LegendTitle = "不浸透面積率";  // 凡例 の 表題
        }
    }
}
