/*
 * Draws river channel grid points as small markers: a circle for water level grids and a square
 * for discharge grids. Selected grids get an extra ring, and anchor points get one when
 * AnchorPointVisible is set. A CustomTheme set up in initClass picks the fill and outline from the
 * row's GridType, and RenderFeatureRow draws with that style. Rows must carry Selected, GridType
 * and DataValue columns, and DataValue is read as a RiverSection. Selected grids are handed to
 * DelayedDrawLayer instead of being drawn at once.
 */
using System;
using System.Drawing;
using ObdeLin.Data;
using ObdeLin.Layers;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;
using Bitmap = System.Drawing.Bitmap;
using Point = SharpMap.Geometries.Point;

namespace SharpMap.Layers
{
  /// <summary>
  /// 河道グリッドレイヤ。
  /// </summary>
  public class RiverChannelGridLayer : PointVectorLayer
  {
    /// <summary>
    /// Half the width and height of a marker in pixels, so a marker covers 6 by 6 pixels around its
    /// point.
    /// </summary>
    private readonly Size gridHalfSize = new Size(3, 3);
    private VectorStyle dischargeStyle;
    private VectorStyle dischargeWithAnchorStyle;
    private VectorStyle waterLevelStyle;
    private VectorStyle waterLevelWithAnchorStyle;

    public RiverChannelGridLayer(string layername)
      : base(layername)
    {
      // Both constructors end in initClass, so the styles and the theme exist whichever
      // constructor is used.
      initClass();
    }

    public RiverChannelGridLayer(string layername, IProvider dataSource)
      : base(layername, dataSource)
    {
      initClass();
    }

    /// <summary>
    /// アンカー地点を表示するかどうか。
    /// </summary>
    public bool AnchorPointVisible { get; set; }

    private void initClass()
    {
      dischargeStyle = new VectorStyle
        {
          Outline = new Pen(Color.DarkBlue, 2f),
          Fill = Brushes.AliceBlue
        };
      dischargeWithAnchorStyle = new VectorStyle
        {
          Outline = new Pen(Color.Blue, 1f),
          Fill = new SolidBrush(Color.Cyan)
        };
      waterLevelStyle = new VectorStyle
        {
          Outline = new Pen(Color.DarkRed, 2f),
          Fill = Brushes.Pink
        };
      waterLevelWithAnchorStyle = new VectorStyle
        {
          Outline = new Pen(Color.DarkRed, 1f),
          Fill = new SolidBrush(Color.FromArgb(255,32,2))
        };

      // The theme returns waterLevelStyle or dischargeStyle by GridType. Any other GridType value
      // throws an ApplicationException when the row is styled.
      Theme = new CustomTheme(row =>
        {
          var meshTable = new RiverChannelGridDataTable();
          var value = (RiverSection) row["DataValue"];
          switch ((RiverChannelGridType) row["GridType"])
          {
            case RiverChannelGridType.WaterLewvel:
              return waterLevelStyle;
            case RiverChannelGridType.Discharge:
              return dischargeStyle;
          }
          throw new ApplicationException("RiverChannelGridType列が設定されている必要があります。");
        });
    }

    /// <summary>
    /// Renders a single feature
    /// </summary>
    /// <param name="g">Graphics object</param>
    /// <param name="map">Map</param>
    /// <param name="row">Feature</param>
    /// <param name="style">The style to use</param>       
    protected override void RenderFeatureRow(Graphics g, Map map, FeatureDataRow row, VectorStyle style)
    {
      var gridSelected = false;
      // The cast needs a boolean in the Selected column; a DBNull value there throws an
      // InvalidCastException.
      gridSelected = (bool) row["Selected"];
      // The screen position is computed once from this map. A deferred call therefore draws at
      // this position and does not use map2.
      var drawPoint = map.WorldToImage((Point) row.Geometry);

      Action<Graphics, Map> delayedDraw = (g2, map2) =>
        {
          // X and Y are truncated to int first. For example, a point at (100, 50) gives rect (97,
          // 47, 6, 6).
          var rect = new Rectangle((int) drawPoint.X - this.gridHalfSize.Width,
                                   (int) drawPoint.Y - this.gridHalfSize.Height,
                                   this.gridHalfSize.Width * 2,
                                   this.gridHalfSize.Height * 2);

          if (gridSelected)
          {
            // A wide white ring with a thin red ring drawn over it marks a selected grid. For a
            // point at (100, 50), both rings use the box (89, 39, 20, 20).
            g2.DrawEllipse(new Pen(Color.White, 6),
                           drawPoint.X - this.gridHalfSize.Width - 8,
                           drawPoint.Y - this.gridHalfSize.Height - 8,
                           this.gridHalfSize.Width * 2 + 14,
                           this.gridHalfSize.Height * 2 + 14);

            g2.DrawEllipse(new Pen(Color.Red, 2),
                           drawPoint.X - this.gridHalfSize.Width - 8,
                           drawPoint.Y - this.gridHalfSize.Height - 8,
                           this.gridHalfSize.Width * 2 + 14,
                           this.gridHalfSize.Height * 2 + 14);
          }
            // アンカー地点描画の場合
          else if (this.AnchorPointVisible)
          {
            // Reached only for unselected grids while AnchorPointVisible is true, because the
            // selected branch takes precedence.
            var val = (RiverSection) row["DataValue"];

            if (val.IsAnchorPoint)
            {
              // A semi-transparent white ring under a grey ring marks an anchor point. For (100,
              // 50) the box is (91, 41, 16, 16), inside the selection ring's box.
              g2.DrawEllipse(new Pen(Color.FromArgb(150, Color.White), 6),
                     drawPoint.X - this.gridHalfSize.Width - 6,
                     drawPoint.Y - this.gridHalfSize.Height - 6,
                     this.gridHalfSize.Width * 2 + 10,
                     this.gridHalfSize.Height * 2 + 10);

              g2.DrawEllipse(new Pen(Color.FromArgb(89,89,89), 2),
                             drawPoint.X - this.gridHalfSize.Width - 6,
                             drawPoint.Y - this.gridHalfSize.Height - 6,
                             this.gridHalfSize.Width * 2 + 10,
                             this.gridHalfSize.Height * 2 + 10);
            }
          }

          // The marker body is drawn last, over any ring. A GridType other than these two draws no
          // body here.
          switch ((RiverChannelGridType) row["GridType"])
          {
            case RiverChannelGridType.WaterLewvel:
              g2.FillEllipse(style.Fill, rect);
              g2.DrawEllipse(style.Outline, rect);
              return;
            case RiverChannelGridType.Discharge:
              g2.FillRectangle(style.Fill, rect);
              g2.DrawRectangle(style.Outline, rect);
              return;
          }
        };

      if (gridSelected)
      {
        // A selected grid is queued on DelayedDrawLayer with its row, style and position captured,
        // and nothing is drawn on g now.
        DelayedDrawLayer.AddAction(delayedDraw);
        return;
      }

      // Unselected grids are drawn at once with the graphics and map passed in.
      delayedDraw(g, map);
    }
  }
}
