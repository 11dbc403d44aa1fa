/*
 * Draws a layer of ObnodorMesh grid cells onto a map image. Render asks the DataSource for the
 * geometries in view and sorts each cell by its empty, selected and uncalculation flags into
 * buckets. It then passes the buckets to the private RenderGeometry in a fixed order, so later
 * buckets paint over earlier ones. RenderGeometry chooses each cell's look, hands selected cells
 * to SelectedLayer, and adds nested colour bands and an arrow for cells whose MeshNumber is a key
 * of InFlowMeshList. The public RenderGeometry overload draws the corner brackets of a selected
 * cell through DrawSelectedMesh.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using RenvoZa.Drawing.Geo;
using ObdeLin.Data;
using SharpMap.Geometries;
using SharpMap.Rendering;
using SharpMap.Styles;
using Point = SharpMap.Geometries.Point;
using RenvoZa;
using RenvoZa.Drawing;
using RenvoZa.MathLib;

namespace SharpMap.Layers
{
	public class MeshLayer : VectorLayer, IDisposable,IGeometryRenderer
	{
		/// <summary>
		/// Both constructors set the same defaults. InFlowMeshList must stay non-null, because
		/// Render and RenderGeometry look cells up in it.
		/// </summary>
		public MeshLayer(string layername)
			: base(layername)
		{
			this.DrawModeIsIxravio = false;
			this.GridVisible = false;
			this.UnCalculationMeshVisible = true;
			this.InitColors();
            InFlowMeshList = new Dictionary<int, BrokenPoint>();
		}

		public MeshLayer(string layername, SharpMap.Data.Providers.IProvider dataSource)
			: base(layername)
		{
			this.DrawModeIsIxravio = false;
			this.GridVisible = false;
			this.UnCalculationMeshVisible = true;
			this.InitColors();
			this.DataSource = dataSource;
			InFlowMeshList = new Dictionary<int, BrokenPoint>();
		}

		/// <summary>
		/// When true, Render skips the light-gray grid pass for empty cells.
		/// </summary>
		public bool DrawModeIsIxravio { get; set; }
		/// <summary>
		/// TopLeft and BottomRight are opposite corners of a rectangle outlined at the end of
		/// Render. The outline is drawn whenever TopLeft is non-null, so BottomRight must be set as
		/// well.
		/// </summary>
		public Point TopLeft { get; set; }
		public Point BottomRight { get; set; }
		public IBufferedLayer SelectedLayer { get; set; }
		public DelayedDrawLayer DelayedDrawLayer { get; set; }
		/// <summary>
		/// When false, uncalculation cells that are not selected go into neither the uncalculation
		/// bucket nor the normal bucket in Render.
		/// </summary>
		public bool UnCalculationMeshVisible { get; set; }
		/// <summary>
		/// Gates only whether empty, non-uncalculation cells are collected for the grid pass.
		/// </summary>
		public bool GridVisible { get; set; }

		/// <summary>
		/// The drawing methods wrap these brushes in pens: LineMesh for normal cells,
		/// LineUnCalculationMesh for uncalculation cells, and LineSelected in DrawSideLineMezsh.
		/// </summary>
		public Brush LineMesh { get; set; }
		public Brush LineUnCalculationMesh { get; set; }
		public Brush LineSelected { get; set; }

		public int InFlowMeshId { get; set; }
		/// <summary>
		/// Keyed by MeshNumber. The BrokenPoint value supplies RiverPositionFromInflowMesh, which
		/// picks the arrow axis in DrawInFlowMesh.
		/// </summary>
		public Dictionary<int, BrokenPoint> InFlowMeshList { get; set; }

		private void InitColors()
		{
			this.LineMesh = new SolidBrush(Color.FromArgb(96, 130, 130, 160));
			this.LineUnCalculationMesh = new SolidBrush(Color.FromArgb(96, 64, 64, 64));
			this.LineSelected = new SolidBrush(Color.FromArgb(96, Color.Blue));
		}

		/// <summary>
		/// Bound on screen coordinates passed to GDI+ by DrawSelectedMesh, applied through
		/// LimitValues.
		/// </summary>
		const float ExtremeValueLimit = 100000000;
		/// <summary>
		/// Four half-transparent blues, lightest first. DrawInFlowMesh draws one inset band per
		/// entry, so the array length sets the band count, and the overlapping bands darken toward
		/// the centre.
		/// </summary>
		private Color[] flowMeshColors = new Color[] 
    {
      Color.FromArgb(128, 175, 194, 218),
      Color.FromArgb(128, 115, 149, 191),
      Color.FromArgb(128, 80, 123, 175),
      Color.FromArgb(128, 40, 94, 166)
    };

		public override void Render(Graphics g, Map map)
		{
			// Fails early with ApplicationException when the map has no centre.
			if (map.Center == null) { throw new ApplicationException("中央の座標が設定されてないので、描画できません"); }

			// set the SmoothingMode to on, so for all geometres rendered by VectorRenderer and MapImage.
			g.SmoothingMode = this.SmoothingMode;

			// Min, Max point for view
			BoundingBox bbox = map.Envelope;

			// transform it the inverse coordinate transformation.
			if (this.CoordinateTransformation != null)
			{
				// The view box is moved into the data source's coordinate system with the inverse
				// transform, so the query selects in source coordinates. The features are
				// transformed forward again after the query.
				bbox = SharpMap.CoordinateSystems.Transformations.GeometryTransform.TransformBox(bbox, this.CoordinateTransformation.MathTransform.Inverse());
			}

			if (this.DataSource == null)
			{
				throw new ApplicationException("レイヤのDataSourceが未設定です。 '" +
					 "" + this.LayerName + "'");
			}

			// Open and Close bracket the single GetGeometriesInView call.
			this.DataSource.Open();
			Collection<Geometry> features = this.DataSource.GetGeometriesInView(bbox);
			this.DataSource.Close();

			// The five buckets are drawn in this order: grid-only empty cells, uncalculation
			// cells, normal cells, selected cells, in-flow cells. A cell in one of the first four
			// that is also in InFlowMeshList is rendered twice, so its in-flow marks end on top.
			Collection<Geometry> geo_mapdata = new Collection<Geometry>();
			Collection<Geometry> geo_uncalculationmesh = new Collection<Geometry>();
			Collection<Geometry> geo_selected = new Collection<Geometry>();
			Collection<Geometry> geo_unvisible = new Collection<Geometry>();
            Collection<Geometry> geo_inFlow = new Collection<Geometry>();

			if (this.CoordinateTransformation != null)
			{
				// Replaces each entry of the collection with its transformed geometry.
				for (int i = 0; i < features.Count; i++)
				{
					features[i] = SharpMap.CoordinateSystems.Transformations.GeometryTransform
						 .TransformGeometry(features[i], this.CoordinateTransformation.MathTransform);
				}
			}

			foreach (Geometry feature in features)
			{
				if (feature != null)
				{
					ObnodorMesh geoMesh;
					try
					{
						geoMesh = feature as ObnodorMesh;
					}
					catch
					{
						return;
					}

					if (geoMesh != null)
					{
						// First match wins. An empty cell that is also an uncalculation cell skips
						// this branch and can land in the selected or uncalculation bucket, where
						// RenderGeometry still draws it as empty because it tests IsEmptyMesh
						// first.
						if (geoMesh.IsEmptyMesh && !geoMesh.IsUnCalculationMesh)
						{
							if (this.GridVisible)
							{
								geo_unvisible.Add(feature);
							}
						}
						else if (geoMesh.IsSelected)
						{
							geo_selected.Add(feature);
						}
						else if (geoMesh.IsUnCalculationMesh && this.UnCalculationMeshVisible)
						{
							geo_uncalculationmesh.Add(feature);
						}
						else
						{
							// Reached by unselected cells that are either calculable or hidden
							// uncalculation cells. This test admits only calculable, non-empty
							// cells, so hidden uncalculation cells are dropped.
							if (geoMesh.IsUnCalculationMesh == false && geoMesh.IsEmptyMesh == false)
								geo_mapdata.Add(feature);
						}

						// Tested apart from the buckets above, so any ObnodorMesh in
						// InFlowMeshList is added, even one that no other bucket took.
						if (this.InFlowMeshList.ContainsKey(geoMesh.MeshNumber))
						{
                            geo_inFlow.Add(feature);
						}
                        
					}
				}
			}

			// まず最初に非表示メッシュを描画する
			if (!this.DrawModeIsIxravio)
			{
				// The grid pass uses its own light-gray style instead of this.Style.
				VectorStyle gridStyle = new VectorStyle()
				{
					Enabled = true,
					Line = new Pen(Color.LightGray),
					Fill = Brushes.Transparent,
					EnableOutline = true,
					Outline = new Pen(Color.LightGray)
				};

				foreach (Geometry feature in geo_unvisible)
				{
					this.RenderGeometry(g, map, feature, gridStyle);
				}
			}

			// つぎに計算無効のメッシュを描画する
			// 計算無効だったのに上からかぶってしまうため
			foreach (Geometry feature in geo_uncalculationmesh)
			{
				// this.Style is passed by reference, and RenderGeometry changes its Fill and
				// Outline, so those changes stay on the layer's Style for later cells and later
				// renders.
				this.RenderGeometry(g, map, feature, this.Style);
			}

			foreach (Geometry feature in geo_mapdata)
			{
				this.RenderGeometry(g, map, feature, this.Style);
			}

			foreach (Geometry feature in geo_selected)
			{
				this.RenderGeometry(g, map, feature, this.Style);
			}

            foreach (Geometry feature in geo_inFlow)
            {
                this.RenderGeometry(g, map, feature, this.Style);
            }
            
            // A five-point ring with the first corner repeated, so the outline returns to its
            // start.
            if (this.TopLeft != null)
			{
				Point p1 = new Point(this.TopLeft.X, this.TopLeft.Y);
				Point p2 = new Point(this.TopLeft.X, this.BottomRight.Y);
				Point p3 = new Point(this.BottomRight.X, this.BottomRight.Y);
				Point p4 = new Point(this.BottomRight.X, this.TopLeft.Y);

				List<Point> points = new List<Point>() { p1, p2, p3, p4, p1 };

				VectorRenderer.DrawLineString(g, new SharpMap.Geometries.LinearRing(points), new Pen(Color.FromArgb(128, Color.MidnightBlue)), map);
			}
		}

		/// <summary>
		/// Picks one look per cell, testing IsEmptyMesh before IsUnCalculationMesh, then lays the
		/// in-flow marks over it. drawStyle is changed in place: Fill becomes transparent, and
		/// Outline may receive a new pen.
		/// </summary>
		private void RenderGeometry(Graphics g, Map map, Geometry feature, VectorStyle drawStyle)
		{
			string type = feature.GetType().FullName;

			// Matches the exact type name, so a subclass of ObnodorMesh is skipped.
			if (type == "SharpMap.Geometries.ObnodorMesh")
			{
				ObnodorMesh drawData = feature as ObnodorMesh;
				if (drawData == null)
				{
					return;
				}
				drawStyle.Fill = Brushes.Transparent;
				drawStyle.EnableOutline = true;

				//描画用Featureを生成する
				if (drawData.IsSelected)
				{
					// A selected cell is put into a FeatureDataRow of a new table, then into a
					// RenderingGeometry built with this layer, and queued on SelectedLayer.
					// SelectedLayer must therefore be set whenever a selected cell is drawn.
					var ft = new SharpMap.Data.FeatureDataTable();
					var fr = ft.NewRow();
					fr.Geometry = drawData;
					var ft2 = new RenderingGeometry(this, fr);
					this.SelectedLayer.AddGeometry(ft2);
				}
				if (drawData.IsEmptyMesh)
				{
					//塗りつぶすだけ
					VectorRenderer.DrawPolygon(g, feature as SharpMap.Geometries.Polygon, drawStyle.Fill, drawStyle.Outline, this.ClippingEnabled, map);
					//中心点
					DrawEmptyMesh(g, map, feature, drawStyle);
				}
				else if (drawData.IsUnCalculationMesh && this.UnCalculationMeshVisible)
				{
					DrawCrossLineMesh(g, map, drawData, drawStyle);
				}
				else
				{
					// Each normal cell gets a new pen made from LineMesh.
					drawStyle.Outline = new Pen(this.LineMesh);

					VectorRenderer.DrawPolygon(g, feature as SharpMap.Geometries.Polygon, drawStyle.Fill, drawStyle.Outline, this.ClippingEnabled, map);
				}

                BrokenPoint bp;
			    // The in-flow marks are drawn after the base drawing, so they cover it.
			    if (this.InFlowMeshList.TryGetValue(drawData.MeshNumber, out bp))
			    {
                    this.DrawInFlowMesh(g, map, drawData, drawStyle,bp);
			    }
			}
		}

		/// <summary>
		/// Draws a seven-point L-shaped bracket at each of the four corners, turning the template
		/// 90° per corner. Sizes come from the on-screen width |x0 − x1|. For a 100 px cell,
		/// sidebarunit is 10 and crossline is 20, so the summed points before rotation are (0,0),
		/// (0,30), (10,30), (10,10), (30,10), (30,0), (0,0).
		/// </summary>
		internal void DrawSelectedMesh(Graphics g, Map map, ObnodorMesh drawData, VectorStyle style)
		{
			PointF[] sp = new PointF[4];

			sp[0] = drawData.SidePoint[0].TransformToImage(map);
			sp[1] = drawData.SidePoint[1].TransformToImage(map);
			// Corners are taken in stored clockwise order, so the 90° turns follow the corners
			// around the cell in order.
			sp[2] = drawData.SidePoint[2].TransformToImage(map);
			sp[3] = drawData.SidePoint[3].TransformToImage(map);

			float sidebarunit = (float)Math.Abs(sp[0].X - sp[1].X) / 10.0f;
			// The 4 px floor applies only to sidebarunit. crossline has no floor, so on cells
			// narrower than 40 px the long arms keep shrinking while the bars stay 4 px.
			if (sidebarunit < 4) sidebarunit = 4;
			float crossline = (float)Math.Abs(sp[0].X - sp[1].X) / 5.0f;

			Vector[] baseRegionPoints = new Vector[7];//左上のカドから時計回り
			baseRegionPoints[0] = new Vector(0, 0);
			baseRegionPoints[1] = new Vector(0, crossline + sidebarunit);
			baseRegionPoints[2] = new Vector(sidebarunit, 0);
			baseRegionPoints[3] = new Vector(0, -crossline);
			baseRegionPoints[4] = new Vector(crossline, 0);
			baseRegionPoints[5] = new Vector(0, -sidebarunit);
			baseRegionPoints[6] = new Vector(-(crossline + sidebarunit), 0);
			// Corners 0 and 3 are filled red, and corners 1 and 2 blue.
			Brush[] templateBrushes = new Brush[4] {

          new SolidBrush(Color.FromArgb(200, Color.Red)),
          new SolidBrush(Color.FromArgb(200, Color.Blue)),
          new SolidBrush(Color.FromArgb(200, Color.Blue)),
          new SolidBrush(Color.FromArgb(200, Color.Red)),
        };

			Pen pen = new Pen(Brushes.White);
			double angle = 0;
			for (int i = 0; i < 4; i++)
			{
				PointF[] points = new PointF[7];
				Vector d = new Vector(0, 0);
				for (int j = 0; j < baseRegionPoints.Length; j++)
				{
					// Each offset is rotated and added to the running sum d, so points[j] is the
					// corner plus the rotated sum of offsets 0 through j.
					d += baseRegionPoints[j].Rotate(MathTools.ToRad(angle));
					points[j] = new PointF((float)(d.X + sp[i].X), (float)(d.Y + sp[i].Y));
				}
				// Both calls clamp the same array in place, so the second pass changes nothing.
				g.FillPolygon(templateBrushes[i], LimitValues(points, ExtremeValueLimit));
				g.DrawPolygon(pen, LimitValues(points, ExtremeValueLimit));
				angle += 90.0;
			}
			pen.Dispose();
		}
		//原因不明の致命的エラー対策の為入れた
		private static PointF[] LimitValues(PointF[] vertices, float limit)
		{
			for (int i = 0; i < vertices.Length; i++)
			{
				vertices[i].X = Math.Max(-limit, Math.Min(limit, vertices[i].X));
				vertices[i].Y = Math.Max(-limit, Math.Min(limit, vertices[i].Y));
			}
			return vertices;
		}

		/// <summary>
		/// Fills four nested rectangles between corner 0 and the opposite corner 2, each inset by
		/// one tenth of the cell side per step, then draws an arrow. With corners at (0,0) and
		/// (100,100) image px, and sp[1].X and sp[3].Y also 100, the bands are (0,0,100,100),
		/// (10,10,80,80), (20,20,60,60) and (30,30,40,40).
		/// </summary>
		internal void DrawInFlowMesh(Graphics g, Map map, ObnodorMesh drawData, VectorStyle style, BrokenPoint bp)
		{
            PointF[] sp = new PointF[4];

            for (int i = 0; i < 4; i++ )
                sp[i] = map.WorldToImage(drawData.SidePoint[i]);

            var maxunit_x = (sp[1].X - sp[0].X)/10.0f;
			var maxunit_y = (sp[3].Y - sp[0].Y)/10.0f;

			for (int i = 0; i < flowMeshColors.Count(); i++)
			{
				var x1 = sp[0].X + maxunit_x * i;
				var y1 = sp[0].Y + maxunit_y * i;

				var x2 = sp[2].X - maxunit_x * i;
				var y2 = sp[2].Y - maxunit_y * i;

				//色を塗る
				g.FillRectangle(new SolidBrush(flowMeshColors[i]), x1, y1, x2 - x1, y2 - y1);
			}

			//上流側にマーカーを引く

			Action<Graphics, Map> drawMarker = (g2, map2) =>
			{
				// The shorter screen side sizes the arrow and chooses the outline width.
				var minlength = Math.Min(sp[1].X - sp[0].X, sp[3].Y - sp[0].Y);
				var center = Vector.Middle((Vector)sp[0], (Vector)sp[2]);
				Vector arrow_d;
				// arrow_d is half the cell side along the axis the river position names. Any other
				// position returns before drawing, leaving the cell with bands only.
				switch (bp.RiverPositionFromInflowMesh)
				{
					case RiverChannelPosition.Up:
						arrow_d = new Vector(0, sp[0].Y - sp[3].Y) / 2.0;                        
						break;
					case RiverChannelPosition.Down:
						arrow_d = new Vector(0, sp[3].Y - sp[0].Y) / 2.0;
						break;
					case RiverChannelPosition.Left:
						arrow_d = new Vector(sp[0].X - sp[1].X, 0) / 2.0;
						break;
					case RiverChannelPosition.Right:
						arrow_d = new Vector(sp[1].X-sp[0].X,  0) / 2.0;
						break;
					default:
						return;
				}

				// The arrow runs from 5/6 of arrow_d out from the centre to 1/6 out, stopping
				// short of the centre. When arrow_d is 30 px long, it covers offsets 25 down to 5.
				var start = (center+arrow_d) - arrow_d/6.0;
				var end = center + arrow_d/6.0;

                var arrow = GraphicsPathTools.GetArrowGraphicsPath((RenvoZa.Drawing.PointD) start, (RenvoZa.Drawing.PointD) end, minlength/15.0, arrow_d.Magnitude/3.0, minlength/5.0);

                var arrow_pointf = new PointF[arrow.Length];

			    for (int i = 0; i < arrow.Length; i++)
			    {
			        arrow_pointf[i] = (PointF) arrow[i];
			    }


                g2.FillPolygon(Brushes.Yellow,arrow_pointf);
				// The outline is 2 px wide when the shorter side exceeds 50 px, otherwise 1 px.
				g2.DrawPolygon(new Pen(Color.DarkRed, ((50.0 < minlength) ? 2 : 1)), arrow_pointf);
			};

            drawMarker(g, map);
		}

		/// <summary>
		/// Outlines an uncalculation cell with a 1.5 px LineUnCalculationMesh pen, then fills the
		/// same closed ring with 150-alpha dim gray and no outline. The pen is assigned to
		/// style.Outline but drawn from this.Style.Outline, which is the same object when
		/// RenderGeometry is called from Render with the layer's Style.
		/// </summary>
		internal void DrawCrossLineMesh(Graphics g, Map map, ObnodorMesh drawData, VectorStyle style)
		{
			List<Point> newPointList = new List<Point>() {drawData.SidePoint[0],drawData.SidePoint[1],
                                                   drawData.SidePoint[2],drawData.SidePoint[3],
                                                   drawData.SidePoint[0]};

			var line = new LineString(newPointList);

			style.Outline = new Pen(this.LineUnCalculationMesh, 1.5f);
			VectorRenderer.DrawLineString(g, line, this.Style.Outline, map);
			// The width is reset after drawing, so the pen left on the style is 1 px wide.
			style.Outline.Width = 1;

			VectorRenderer.DrawPolygon(g,
				 new Polygon(new LinearRing(newPointList)),
				 new SolidBrush(Color.FromArgb(150, Color.DimGray)),
				 null,
				this.ClippingEnabled, map);
		}

		/// <summary>
		/// Marks an empty cell with a 2×2 px gray dot centred on its bounding-box centre.
		/// </summary>
		private void DrawEmptyMesh(Graphics g, Map map, Geometry geo, VectorStyle style)
		{
			var centroid = geo.GetBoundingBox().GetCentroid();
			var centPanel = centroid.TransformToImage(map);

			g.FillEllipse(Brushes.Gray, centPanel.X - 1, centPanel.Y - 1, 2.0f, 2.0f);

		}

		internal void DrawSideLineMezsh(Graphics g, Map map, ObnodorMesh drawData, VectorStyle style)
		{
			List<Point> pointLists = new List<Point>();
			LinearRing ring = new LinearRing();
			Polygon p = new Polygon();

			//二箇所で同じ場所を指定しないと描画しないのでゴマカシ
			ring.Vertices.Add(new Point(0, 0));
			p.InteriorRings.Add(ring);

			pointLists.Add(drawData.SidePoint[0]);
			pointLists.Add(drawData.SidePoint[2]);
			pointLists.Add(drawData.SidePoint[1]);
			pointLists.Add(drawData.SidePoint[3]);
			pointLists.Add(drawData.SidePoint[0]);
			pointLists.Add(drawData.SidePoint[1]);
			pointLists.Add(drawData.SidePoint[2]);
			pointLists.Add(drawData.SidePoint[3]);

			if (drawData.IsSelected)
			{
				style.Outline = new Pen(this.LineSelected, 2.0f);
			}
			else
			{
				style.Outline = new Pen(this.LineUnCalculationMesh, 1.5f);
			}

			VectorRenderer.DrawPolygon(g,
				p,
				this.Style.Fill,
				this.Style.Outline,
				true, map);
		}

		/// <summary>
		/// レンダリング用
		/// </summary>
		/// <param name="g"></param>
		/// <param name="feature"></param>
		/// <param name="map"></param>
		public void RenderGeometry(Graphics g, SharpMap.Data.FeatureDataRow feature, Map map)
		{
			string type = feature.Geometry.GetType().FullName;

			// Uses the same exact-type test as the private overload, so other geometry types draw
			// nothing.
			if (type == "SharpMap.Geometries.ObnodorMesh")
			{
				ObnodorMesh drawData = (ObnodorMesh)feature.Geometry;
				this.DrawSelectedMesh(g, map, drawData, this.Style);
			}
		}
	}
}
