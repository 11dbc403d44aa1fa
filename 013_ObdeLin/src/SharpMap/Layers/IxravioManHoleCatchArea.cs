/*
 * Builds an in-memory polygon data source of catch-area mesh cells, one row per cell, each tagged
 * with the position of the manhole record it belongs to. The constructor sets no data source, so
 * CreateDataSource must run before the layer has anything to draw. The index column's name comes
 * from the constructor, and the same name is used when the table is built.
 */
using SharpMap.Data;
using SharpMap.CoordinateSystems.Transformations;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SharpMap.Rendering;
using SharpMap.Styles;
using System.Collections.Generic;
using System;
using System.Drawing;
using ObdeLin.Data;

namespace SharpMap.Layers
{
	public class IxravioManHoleCatchArea : VectorLayer, IDisposable
	{
		#region フィールド

        /// <summary>
        /// 集水エリアのインデックスを表す列の名前
        /// </summary>
        readonly string _catchAreaIndexColumnName;

		#endregion

        public IxravioManHoleCatchArea(string layername, string catchAreaIndexColumnName)
			: base(layername)
		{
            _catchAreaIndexColumnName = catchAreaIndexColumnName;
		}

		#region メソッド


        public void CreateDataSource(ManHoleDataTable manHoleTable)
        {
            // An empty manhole table returns early and leaves any earlier DataSource in place.
            if (manHoleTable.ManHoleRecords.Count == 0)
            {
                return;
            }
                 
            FeatureDataTable dt = new FeatureDataTable();
            dt.Columns.Add(_catchAreaIndexColumnName, typeof(int));


            // The counter advances once per manhole, not per mesh: if manhole 0 has two meshes and
            // manhole 1 none, the rows get 0 and 0, and the next manhole's meshes get 2.
            int counter = 0;
            foreach (ManHoleRecord manHoleRecord in manHoleTable.ManHoleRecords)
            {
                foreach (MeshRecord catchMesh in manHoleRecord.IxravioCatchAreaMeshes)
                {

                    // Corners go top-left, top-right, bottom-right, bottom-left, tracing the cell
                    // in order around its edge.
                    List<Geometries.Point> points = 
                        new List<Geometries.Point>() 
                        { 
                            new Geometries.Point(catchMesh.MapWorldTopLeft.X, catchMesh.MapWorldTopLeft.Y),
                            new Geometries.Point(catchMesh.MapWorldTopRight.X, catchMesh.MapWorldTopRight.Y),
                            new Geometries.Point(catchMesh.MapWorldBottomRight.X, catchMesh.MapWorldBottomRight.Y),
                            new Geometries.Point(catchMesh.MapWorldBottomLeft.X, catchMesh.MapWorldBottomLeft.Y)
                        };

                    FeatureDataRow dr = dt.NewRow();
                    dr[_catchAreaIndexColumnName] = counter;
                    dr.Geometry = new Polygon(new LinearRing(points));

                    dt.AddRow(dr);
                }
                counter++;
            }
            // The provider replaces any earlier data source and wraps this table.
            DataSource = new GeometryFeatureProvider(dt);
        }

		#endregion
	}
}
