/*
 * Serializable settings for drawing the flood-depth map: one opacity for all depth colours,
 * defaulting to 200 out of 255, and a list of colours per depth level that starts empty.
 */
using System;
using System.Collections.Generic;
using SharpMap.Extensions.DRAMEFEN;

namespace ObdeLin.Data
{
    /// <summary>
    /// 浸水深図の表示設定
    /// </summary>
    [Serializable]
    public class DepthPondingDisplayOptionsData
    {
        public DepthPondingDisplayOptionsData()
        {
            Alpha = 200;
            DepthLevelColors = new List<ColorOfDepthPonding>();
        }

        /// <summary>浸水深の色の不透明度(0～255)</summary>
        public int Alpha { get; set; }

        /// <summary>浸水深の段階ごとの色</summary>
        public List<ColorOfDepthPonding> DepthLevelColors { get; set; }
    }
}
