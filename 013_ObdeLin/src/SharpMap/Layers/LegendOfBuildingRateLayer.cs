/*
 * Sets the legend base class up with four colour swatches, their labels and a title for building
 * occupancy rate. Colours and texts are paired by index, running from pale pink for 0-25% to pure
 * red for 75% and above.
 */
using System.Collections.Generic;
using System.Drawing;
using ObdeLin.Class.LayerMaker;

namespace SharpMap.Layers
{
    /// <summary>
    /// - ENGLISH: Building rate legend layer
    /// - JAPAN: 建物占有率凡例レイヤ
    /// </summary>
    public class LegendOfBuildingRateLayer : LegendOfLandCategoryLayer
    {
        public LegendOfBuildingRateLayer(string layername, ObdeLin.frmMain mainForm)
            : base(layername, mainForm)
        {
            // Called after the base constructor so these lists replace any the base set.
            Init();
        }

        public void Init()
        {
            LegendColors = new List<Color>
            {
                Color.FromArgb(255, 229, 229),
                Color.FromArgb(255, 178, 178),
                Color.FromArgb(255, 102, 102),
                Color.FromArgb(255, 0, 0)
            };

            LegendTexts = new List<string>
            {
                "0-25%",
                "25-50%",
                "50-75%",
                "75%以上"
            };
            LegendTitle = "建物占有率";

        }
    }
}
