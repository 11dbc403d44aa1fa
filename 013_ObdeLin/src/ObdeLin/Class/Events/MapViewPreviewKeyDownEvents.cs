/*
 * Handles keys pressed on the map view before normal key processing: Escape clears the current
 * selection, and Delete removes every selected map item after a confirmation. Removal goes item by
 * item through RemoveMapObjcts while flags record which layers changed. The selection highlight
 * layers are then emptied, only the changed layers are rebuilt, and the map is redrawn once.
 */
using System.Windows.Forms;
using ObdeLin.Class.AssistEdit;
using SharpMap.Data.Providers;
using SharpMap.Forms;
using SharpMap.Geometries;
using SharpMap.Layers;

namespace ObdeLin.Class.Events
{
    public class MapViewPreviewKeyDownEvents
    {
        private readonly frmMain _myInstance;
        public MapViewPreviewKeyDownEvents(frmMain myInstance)
        {
            _myInstance = myInstance;
        }
        public void Execute(PreviewKeyDownEventArgs e)
        {
            var map = _myInstance.MapViewObj;
            // Escape does not return here, but the Delete check below then exits because the key
            // differs.
            if (e.KeyCode == Keys.Escape)
            {
                _myInstance.ClearSelectedLayer(false);
                _myInstance.ClearSelectedWaterWay(true);
            }
            // Delete with an empty selection does nothing, not even the confirmation.
            if (e.KeyCode != Keys.Delete || _myInstance.SelectedItemsArray.Count <= 0) return;
            var isRainLayerChange = false;
            var isManholeLayerChange = false;
            var isDuctlineLayerChange = false;
            const string mes = "削除確認";
            const string caption = "削除すると元に戻す事は出来ません。" + "\r\n" + "選択中の項目を削除しますか？";
            // mes is passed as the dialog title and caption as its body; Button2 makes No the
            // default, so pressing Enter alone does not delete.
            var result = MessageBox.Show(
                caption, mes, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if ((result != DialogResult.Yes)) return;
            foreach (SelectedItemInMap itemInfo in _myInstance.SelectedItemsArray)
            {
                // Items of any other kind are not removed, yet they still leave the selection when
                // it is cleared below.
                switch (itemInfo.SelectedItem)
                {
                    case SelectedItemInMap.SelectedItemAttr.気象観測所:
                        RemoveMapObjcts.RemoveWeatherStation(itemInfo);
                        isRainLayerChange = true;
                        break;
                    // A manhole removal marks both the manhole and the duct line layers for
                    // rebuilding.
                    case SelectedItemInMap.SelectedItemAttr.マンホール:
                        RemoveMapObjcts.RemoveManhole(itemInfo);
                        isManholeLayerChange = true;
                        isDuctlineLayerChange = true;
                        break;
                    case SelectedItemInMap.SelectedItemAttr.管路:
                        RemoveMapObjcts.RemoveDuctLine(itemInfo);
                        isDuctlineLayerChange = true;
                        break;
                }
            }
            _myInstance.SelectedItemsArray.Clear();
            // One empty collection backs all three highlight layers, so the removed items stop
            // being drawn as selected.
            var gc = new GeometryCollection();
            var selectedLayer = (VectorLayer)map.Map.GetLayerByName("Selected");
            selectedLayer.DataSource = new GeometryProvider(gc);
            var selectedDuctlineLayer = (ArrowLineLayer)map.Map.GetLayerByName("SelectedDuctline");
            selectedDuctlineLayer.DataSource = new GeometryProvider(gc);
            var selectedMonholeLayer = (PointLayer)map.Map.GetLayerByName("SelectedMonhole");
            selectedMonholeLayer.DataSource = new GeometryProvider(gc);
            var dmFirst = new Data.ManHoleRecord();
            var dmSecond = new Data.ManHoleRecord();
            // Only layers whose kind of item was removed are rebuilt; for example, the rain layer
            // is untouched when only duct lines were deleted.
            if (isRainLayerChange)
            {
                _myInstance.MakeRainLayer(new Point(0.0, 0.0), false);
            }
            if (isManholeLayerChange)
            {
                _myInstance.MakeManHoleLayer(new Point(0.0, 0.0), false);
            }
            if(isDuctlineLayerChange)
            {
                _myInstance.MakeDuctLineLayer(new Point(0.0, 0.0), new Point(1.0, 1.0),
                    dmFirst, dmSecond,false);
            }
            // A single redraw follows all the layer rebuilds.
            _myInstance.ReDrawMap(false);
        }
    }
}
