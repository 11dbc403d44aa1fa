/*
 * Turns a river channel's sections into map feature rows: one line geometry per channel,
 * alternating discharge and water-level grid points, broken-point and regulating-reservoir markers
 * offset to one side of the channel, and flow arrows at both ends. Make2 drives everything and
 * calls the protected helpers. It first spaces the sections between anchor sections evenly and
 * rewrites their Location, so the marker helpers and arrows read the new positions. Both marker
 * helpers compute a unit normal at a section from its previous and next neighbours.
 */
using RenvoZa.Drawing.Geo;
using ObdeLin.Data;
using SharpMap.Data;
using SharpMap.Geometries;
using System;
using System.Collections.Generic;
using System.Linq;
using RenvoZa.MathLib;
using RenvoZa.Drawing;

namespace ObdeLin.Layers
{
    public class RiverChannelDataSourceMaker
        : DataSourceMakerBase
    {
        public RiverChannelDataSourceMaker()
        {
        }

        /// <summary>
        /// Needs at least two sections, since the arrows read Sections[1] and Sections[Count - 2].
        /// A section whose Parent has a different Index still shapes the line and the spacing. It
        /// gets no broken-point or reservoir rows here, and when it is the last section it gets no
        /// grid here.
        /// </summary>
        public void Make2(RiverChannel view, RiverChannelDataTable riverChannelDataTable, RiverChannelGridDataTable riverChannelGridDataTable, BrokenPointDataTable brokenPointDataTable, RegulatingReservoirDataTable reservoirDataTable, RiverArrowDataTable riverArrowDataTable)
        {
            // A channel that owns its first section must start and end on anchor sections;
            // otherwise it is skipped and no rows are written.
            if (ReferenceEquals(view, view.Sections[0].Parent) && !view.Sections[0].IsAnchorPoint)
            {
                return;
            }
            if (ReferenceEquals(view, view.Sections[0].Parent) && !view.Sections.Last().IsAnchorPoint)
            {
                return;
            }

            List<Point> linePointList = new List<Point>();

            int cnt = 0;
            var sectionEnum = view.Sections.GetRange(0, view.Sections.Count).Select(x => new { Index = cnt, Item = x }).GetEnumerator();
            sectionEnum.MoveNext();
            RiverSection prev = sectionEnum.Current.Item;
            linePointList.Add(new Point(prev.Location.X, prev.Location.Y));

            int gridCnt = 0;
            // An owned first section gets grid 0, a Discharge point. Otherwise the counter is
            // seeded from the parent channel's grid type so the alternation carries on: a
            // Discharge start gives 0, and the increment below makes the next grid a water-level
            // one.
            if (view.Index == prev.Parent.Index)
            {
                AddGrid(prev, prev.Location, riverChannelGridDataTable, gridCnt % 2 == 1 ? RiverChannelGridType.WaterLewvel : RiverChannelGridType.Discharge);
            }
            else
            {
                var gtype = prev.Parent.GetGridType(prev);
                gridCnt = gtype == RiverChannelGridType.Discharge ? 0 : 1;
            }
            gridCnt++;

            // Collects the sections since the last anchor, including the anchor that closes the
            // span.
            var tempList = new List<RiverSection>();
            while (sectionEnum.MoveNext())
            {
                tempList.Add(sectionEnum.Current.Item);
                if (sectionEnum.Current.Item.IsAnchorPoint)
                {
                    var p0 = prev.Location;
                    var p1 = sectionEnum.Current.Item.Location - p0;

                    // Step length is the span divided by the number of collected sections. With
                    // the previous anchor at (0,0), the next at (30,0) and two sections between,
                    // three are collected, the step is 10, and they move to (10,0) and (20,0).
                    var direction = Vector.Normalize(p1) * (p1.Magnitude / tempList.Count);
                    for (int i = 0; i < tempList.Count - 1; i++)
                    {
                        p0 += direction;
                        tempList[i].Location = p0;

                        // Odd counter values give water-level points and even values give
                        // discharge points, so grids alternate along the channel.
                        AddGrid(tempList[i], p0, riverChannelGridDataTable, gridCnt++ % 2 == 1 ? RiverChannelGridType.WaterLewvel : RiverChannelGridType.Discharge);
                    }

                    // Inner anchors always get a grid; the final anchor gets one only when this
                    // channel owns it.
                    if (!ReferenceEquals(sectionEnum.Current.Item, view.Sections.Last()))
                    {
                        AddGrid(tempList.Last(), tempList.Last().Location, riverChannelGridDataTable, gridCnt++ % 2 == 1 ? RiverChannelGridType.WaterLewvel : RiverChannelGridType.Discharge);
                    }
                    else if (view.Index == sectionEnum.Current.Item.Parent.Index)
                    {
                        AddGrid(tempList.Last(), tempList.Last().Location, riverChannelGridDataTable, gridCnt++ % 2 == 1 ? RiverChannelGridType.WaterLewvel : RiverChannelGridType.Discharge);
                    }

                    prev = sectionEnum.Current.Item;
                    tempList.Clear();

                    // Only anchor locations become vertices of the line geometry.
                    linePointList.Add(new Point(sectionEnum.Current.Item.Location.X, sectionEnum.Current.Item.Location.Y));
                }
            }

            var lineString = new LineString(linePointList);

            var row = riverChannelDataTable.NewRiverChannelDataRow(view, lineString);
            riverChannelDataTable.Rows.Add(row);

            if (brokenPointDataTable != null)
            {
                // This channel's existing broken-point rows are removed first, so rebuilding the
                // channel does not duplicate them.
                DeleteRows(brokenPointDataTable, "RiverChannelIndex", view.Index);

                for (int i = 0; i < view.Sections.Count; i++)
                {
                    if (view.Index == view.Sections[i].Parent.Index)
                    {
                        // At the first and last section the missing neighbour stays Vector.Empty,
                        // which makes the helpers fall back to a single-segment normal.
                        Vector p1 = Vector.Empty;
                        if (0 < i)
                        {
                            p1 = view.Sections[i - 1].Location;
                        }
                        Vector p2 = view.Sections[i].Location;
                        Vector p3 = Vector.Empty;
                        if (i < view.Sections.Count - 1)
                        {
                            p3 = view.Sections[i + 1].Location;
                        }

                        if (!view.Sections[i].LeftBrokenPoint.IsEmpty)
                        {
                            this.AddBrokenPoint(p1, p2, p3, brokenPointDataTable, view.Sections[i].LeftBrokenPoint, view.Index, ObdeLin.Data.BankPositionType.Left);
                        }

                        if (!view.Sections[i].RightBrokenPoint.IsEmpty)
                        {
                            this.AddBrokenPoint(p1, p2, p3, brokenPointDataTable, view.Sections[i].RightBrokenPoint, view.Index, ObdeLin.Data.BankPositionType.Right);
                        }

                        if (!view.Sections[i].LinkedRegulatingReservoir.IsEmpty)
                        {
                            // The flag is true when either bank has a broken point at this
                            // section, and it makes the reservoir offset turn 45 degrees.
                            this.AddRegulatingReservoir(p1, p2, p3, reservoirDataTable, view.Sections[i].LinkedRegulatingReservoir, view.Index, !view.Sections[i].LeftBrokenPoint.IsEmpty | !view.Sections[i].RightBrokenPoint.IsEmpty);
                        }
                    }
                }

            }

            // 川矢印
            this.AddRiverArrow(view.Sections[0].Location, view.Sections[1].Location, riverArrowDataTable);
            this.AddRiverArrow(view.Sections[view.Sections.Count - 2].Location, view.Sections.Last().Location, riverArrowDataTable);
        }

        /// <summary>
        /// 川矢印追加
        /// </summary>
        protected void AddRiverArrow(Vector p1, Vector p2, RiverArrowDataTable table)
        {
            // The arrow row is placed at the midpoint of the segment and keeps both ends for its
            // direction.
            var row2 = table.NewRiverArrowDataRow(new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2), p1, p2);
            table.Rows.Add(row2);
        }

        /// <summary>
        /// 川メッシュグリッド追加
        /// </summary>
        protected void AddGrid(RiverSection gridView, Vector p, RiverChannelGridDataTable table, RiverChannelGridType gridType)
        {
            var row1 = table.NewRiverChannelGridDataRow(gridView, new Point(p.X, p.Y), gridType);
            table.Rows.Add(row1);
        }

        /// <summary>
        /// 調整池追加
        /// </summary>
        protected void AddRegulatingReservoir(Vector p1, Vector p2, Vector p3, RegulatingReservoirDataTable table, RegulatingReservoir reservoir, int riverChannelIndex, bool hasBrokenPoint)
        {
            // The sign of the cross product of the incoming segment with the direction to the
            // centroid of the three points picks the normal. For collinear points, such as (0,0),
            // (10,0), (20,0), the centroid is (10,0), the cross product is 0, dd is -1, and n1 is
            // chosen.
            Vector center = new Vector((p1.X + p2.X + p3.X) / 3, (p1.Y + p2.Y + p3.Y) / 3);
            var cross = Vector.Cross(p2 - p1, center - p1);
            var dd = 0 < cross ? 1 : -1;

            Vector v1 = Vector.Normalize(p1 - p2) * 10;
            Vector v2 = Vector.Normalize(p3 - p2) * 10;
            Vector n1;
            Vector n2;

            // Opposite neighbour directions mean the channel runs straight through p2; then n2 is
            // v2 turned 90 degrees and n1 its reverse.
            if (System.Math.Abs(v1.Angle - (-v2).Angle) <= 1E-4)
            {
                n2 = Vector.PolarTo(1, v2.Angle + MathTools.ToRad(90));
                n1 = -n2;
            }
            else if (!p1.IsEmpty && !p3.IsEmpty)
            {
                // Averaging two equal-length neighbour directions gives the bisector of the bend.
                // The sign of its cross product with v1 decides whether the bisector or its
                // reverse becomes n1, which keeps n1 on a fixed side of the incoming direction.
                Vector vec = new Vector((v1.X + v2.X) / 2, (v1.Y + v2.Y) / 2);
                Vector tempNormal1 = Vector.Normalize(vec);
                Vector tempNormal2 = tempNormal1 * -1.0;

                if (0 < Vector.Cross(v1, tempNormal1))
                {
                    n1 = tempNormal1;
                    n2 = tempNormal2;
                }
                else
                {
                    n1 = tempNormal2;
                    n2 = tempNormal1;
                }
            }
            else if (p1.IsEmpty)
            {
                // At the channel start only the segment toward the next section defines the
                // normal.
                v2 = Vector.Normalize(p3 - p2) * 10;
                n2 = Vector.PolarTo(1, v2.Angle + MathTools.ToRad(90));
                n1 = -n2;
            }
            else
            {
                // At the channel end the normal comes from the segment arriving from the previous
                // section.
                v1 = Vector.Normalize(p2 - p1) * 10;
                n2 = Vector.PolarTo(1, v1.Angle + MathTools.ToRad(90));
                n1 = -n2;
            }

            var normal = dd < 0 ? n1 : n2;
            // The offset is 12 units long from the section location. The 45-degree turn below
            // keeps that length and changes only the direction.
            normal *= 12;

            if (hasBrokenPoint)
            {
                normal = Vector.PolarTo(normal.Magnitude, normal.Angle + MathTools.ToRad(45));
            }

            // The row stores the section position together with the offset vector, not an offset
            // point.
            var row2 = table.NewRiverChannelGridDataRow(riverChannelIndex, reservoir, new Point(p2.X, p2.Y), normal, hasBrokenPoint);
            table.Rows.Add(row2);
        }


        /// <summary>
        /// 川地物追加
        /// </summary>
        protected void AddBrokenPoint(Vector p1, Vector p2, Vector p3, BrokenPointDataTable table, BrokenPoint brokenPoint, int riverChannelIndex, BankPositionType bankPosition)
        {
            // Uses the same neighbour-based normals as AddRegulatingReservoir but has no centroid
            // test, so only the bank picks the side.
            Vector v1 = Vector.Normalize(p1 - p2) * 10;
            Vector v2 = Vector.Normalize(p3 - p2) * 10;
            Vector n1;
            Vector n2;
            if (System.Math.Abs(v1.Angle - (-v2).Angle) <= 1E-4)
            {
                n2 = Vector.PolarTo(1, v2.Angle + MathTools.ToRad(90));
                n1 = -n2;
            }
            else if (!p1.IsEmpty && !p3.IsEmpty)
            {
                Vector vec = new Vector((v1.X + v2.X) / 2, (v1.Y + v2.Y) / 2);
                Vector tempNormal1 = Vector.Normalize(vec);
                Vector tempNormal2 = tempNormal1 * -1.0;

                if (0 < Vector.Cross(v1, tempNormal1))
                {
                    n1 = tempNormal1;
                    n2 = tempNormal2;
                }
                else
                {
                    n1 = tempNormal2;
                    n2 = tempNormal1;
                }
            }
            else if (p1.IsEmpty)
            {
                v2 = Vector.Normalize(p3 - p2) * 10;
                n2 = Vector.PolarTo(1, v2.Angle + MathTools.ToRad(90));
                n1 = -n2;
            }
            else
            {
                v1 = Vector.Normalize(p2 - p1) * 10;
                n2 = Vector.PolarTo(1, v1.Angle + MathTools.ToRad(90));
                n1 = -n2;
            }

            // Left-bank points take n1 and right-bank points take n2, the opposite unit normal.
            if (bankPosition == BankPositionType.Left)
            {
                var row2 = table.NewBrokenPointDataRow(riverChannelIndex, brokenPoint, new Point(p2.X, p2.Y), n1);
                table.Rows.Add(row2);
            }
            else
            {
                var row2 = table.NewBrokenPointDataRow(riverChannelIndex, brokenPoint, new Point(p2.X, p2.Y), n2);
                table.Rows.Add(row2);
            }
        }
    }
}
