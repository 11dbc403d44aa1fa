/*
 * Draws grid cells as outlined polygons on the Tiles layer, or clears that layer. CreateTileView
 * builds the feature table on a background task, then attaches it to the layer on the given
 * scheduler and optionally redraws. ClearTileView does the same attach directly with an empty
 * table. CreateTileView returns before the layer is updated.
 */
using System.Threading.Tasks;
using SharpMap.Data;
using System.Collections.Generic;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SharpMap.Layers;
using ObdeLin.Data;

namespace ObdeLin.Class.LayerMaker
{
    public class TileLayerMaker : LayerMakerBase
    {
        public TileLayerMaker(frmMain myParent, DataManager editMgr, LayerManager layerMgr, FormManagerTable formMgr)
            : base(myParent, editMgr, layerMgr, formMgr)
        {
        }

        /// <summary>
        /// Empties the layer by giving it a table with no rows. It redraws only when asked, and
        /// because the redraw sits in finally it also runs when the layer is missing.
        /// </summary>
        public void ClearTileView(bool isReDraw = false)
        {
            var data = new FeatureDataTable();
            try
            {
                var vectorLayer = _layerMgr.GetLayerByName("Tiles") as VectorLayer;
                if (vectorLayer == null) return;
                vectorLayer.DataSource = new GeometryFeatureProvider(data);
            }
            finally
            {
                if (isReDraw == true) _layerMgr.ReDrawMap(false);
            }
        }

        public void CreateTileView(IEnumerable<MeshRecord> tileMeshRecord, TaskScheduler uiTask, bool isReDraw = false)
        {
            //これはTaskでやろう。負荷かかりそうだし．
            Task.Factory.StartNew(() =>
            {

                // tileMeshRecord is enumerated on the background thread, so the caller should not
                // change it until the task ends.
                var tileDataTable = new FeatureDataTable();
                foreach (var mesh in tileMeshRecord)
                {
                    // Five points close the ring by repeating the top-left corner after top-right,
                    // bottom-right and bottom-left.
                    var points = new Point[]{
                                    new Point(mesh.MapWorldTopLeft.X, mesh.MapWorldTopLeft.Y),
                                    new Point(mesh.MapWorldTopRight.X, mesh.MapWorldTopRight.Y),
                                    new Point(mesh.MapWorldBottomRight.X, mesh.MapWorldBottomRight.Y),
                                    new Point(mesh.MapWorldBottomLeft.X, mesh.MapWorldBottomLeft.Y),
                                    new Point(mesh.MapWorldTopLeft.X, mesh.MapWorldTopLeft.Y)
                                    };
                    var ignition = new LinearRing(points);
                    var polygon = new Polygon(ignition);
                    var featureRow = tileDataTable.NewRow();
                    featureRow.Geometry = polygon;
                    tileDataTable.AddRow(featureRow);
                }

                return tileDataTable;
            }
            ).ContinueWith(r =>
            {
                try
                {
                    // Runs on uiTask, so the layer is changed on that scheduler. Reading r.Result
                    // throws if the build task failed, and the finally still redraws when isReDraw
                    // is set.
                    var vectorLayer = _layerMgr.GetLayerByName("Tiles") as VectorLayer;
                    if (vectorLayer == null) return;
                    vectorLayer.DataSource = new GeometryFeatureProvider(r.Result);
                }
                finally
                {
                    if (isReDraw == true) _layerMgr.ReDrawMap(false);
                }
            }, uiTask);
        }
    }
}
