/*
 * Builds one square polygon feature per non-empty mesh record of a MeshDataTable and installs them
 * as this layer's data source. Each feature carries its weather station number in a column whose
 * name is fixed at construction. CreateDataSource must run before the layer has anything to draw,
 * and each call that gets records replaces the earlier source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObdeLin.Data;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using System.Data;

namespace SharpMap.Layers
{
  /// <summary>
  /// 降雨エリア表示の降雨観測所インデックス列を持つレイヤ。
  /// </summary>
  public class RainSphereLayer : VectorLayer, IDisposable
  {
    /// <summary>
    /// Column that CreateDataSource writes the station number into; it is set once in the
    /// constructor.
    /// </summary>
    private readonly string _weatherStationIndexColumnName;

    public RainSphereLayer(string layername, string weatherStationIndexColumnName) : base(layername)
    {
      _weatherStationIndexColumnName = weatherStationIndexColumnName;
    }

    void IDisposable.Dispose()
    {
    }

    // メッシュテーブルから降雨エリアのFeatureProviderを作成し、データソースに設定する
    public void CreateDataSource(MeshDataTable meshTable)
    {
      if (meshTable.MeshRecords.Length == 0)
      {
        // An empty table returns before DataSource is assigned, so any earlier provider stays in
        // place.
        return;
      }

      // 降雨観測所インデックス列はInt32型とする
      var providerTable = new FeatureDataTable();
      providerTable.Columns.Add(_weatherStationIndexColumnName, typeof(int));

      // Sorting by MeshNumber fixes the order in which polygons are added to the table.
      List<MeshRecord> meshRecords = meshTable.MeshRecords.Cast<MeshRecord>()
                                              .OrderBy(record => record.MeshNumber)
                                              .ToList();

      foreach (var record in meshRecords)
      {
        // 空メッシュは除く
        if (record.MeshType != MeshDataTable.MeshType.Empty)
        {
          // The corners run from top-left through top-right, bottom-right and bottom-left, and the
          // first point is repeated so the LinearRing is closed.
          var points = new List<Point>
          {
            new Point(record.MapWorldTopLeft.X, record.MapWorldTopLeft.Y),
            new Point(record.MapWorldTopRight.X, record.MapWorldTopRight.Y),
            new Point(record.MapWorldBottomRight.X, record.MapWorldBottomRight.Y),
            new Point(record.MapWorldBottomLeft.X, record.MapWorldBottomLeft.Y),
            new Point(record.MapWorldTopLeft.X, record.MapWorldTopLeft.Y)
          };

          // A row is created for every non-empty mesh, but only rows that pass the station check
          // below are added to the table.
          var row = providerTable.NewRow();
            // 降雨観測所番号が20未満の場合のみ追加する
          if (record.WeatherStationNumber < 20){
            row[_weatherStationIndexColumnName] = record.WeatherStationNumber;
            row.Geometry = new Polygon(new LinearRing(points));
            providerTable.AddRow(row);
          }
        }
      }

      DataSource = new GeometryFeatureProvider(providerTable);
    }
  }
}
