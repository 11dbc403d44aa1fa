/*
 * Keeps the project's background maps, which are shape files or raster images, in step with the
 * map layer group shown in the main map view. Each map's settings and packed file contents live in
 * EditManager.MapManager, and its drawable layer sits in the group returned by
 * MapMgr.GetMapLayer(). The checked list lstMap mirrors the same entries, so index i means the
 * same map in all three. Add, remove and visibility changes update the data list and the layer
 * group together at one index, then refill the list and redraw. Reordering is handed to
 * SetLayerPriority by layer name. ReBuildMapData recreates every layer from the stored data.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObdeLin.Data;
using ObdeLin.Data.Map;
using SharpMap.Data.Providers;
using SharpMap.Layers;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 背景地図の管理画面。シェープファイルや画像ファイルの追加・削除・表示切替・表示順の変更を行う。
    /// 地図の情報(ファイルの中身を含む)は DataManager.MapManager に、地図レイヤーは図群 "MapGrp" に同じ順序で持つ。
    /// </summary>
    public partial class frmMapManager : frmBaseSuccession
    {
        /// <summary>
        /// 地図ファイル選択画面で選ばれたファイルの情報
        /// </summary>
        public class MapFileInfo
        {
            public string FilePath { get; set; }

            public bool IsShapeFile { get; set; }

            public bool IsZoomToExtents { get; set; }

            /// <summary>
            /// Resets the settings before the dialog is reused: no path, treated as a shape file,
            /// and no zoom to the map's extent.
            /// </summary>
            public void Init()
            {
                FilePath = "";
                IsShapeFile = true;
                IsZoomToExtents = false;
            }
        }

        /// <summary>
        /// 地図ファイル選択画面(使い回す)
        /// </summary>
        private frmMapFileDialog _fileDialog;

        public frmMapManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is the data being edited in the parent form, so every add, remove and toggle here
        /// is written into it.
        /// </summary>
        private DataManager EditManager
        {
            get { return ParentInstance.EditManager; }
        }

        /// <summary>
        /// データの地図情報から地図レイヤーを作り直す(プロジェクトを開いたとき)
        /// </summary>
        public void ReBuildMapData(DataManager dataManager)
        {
            LayerGroup mapGroup = ParentInstance.MapMgr.GetMapLayer();
            // With no map layer group there is nothing to fill, so only the list is refreshed.
            if (mapGroup != null)
            {
                // Clearing first and then adding in data order keeps each layer's index equal to
                // its data index. That index also names the temp folder a missing file is written
                // to.
                mapGroup.Layers.Clear();
                for (int index = 0; index < dataManager.MapManager.Count; index++)
                {
                    mapGroup.Layers.Add(CreateLayer(dataManager.MapManager[index], index));
                }
            }
            DisplayData(dataManager);
        }

        /// <summary>
        /// 地図の一覧を表示する
        /// </summary>
        public override void DisplayData(DataManager dataManager)
        {
            // Any ItemCheck raised while the list is rebuilt is ignored by lstMap_ItemCheck, so
            // loading the check states does not write back into data or layers. The finally block
            // restores the flag even if filling fails.
            EventStopFlg = true;
            try
            {
                lstMap.Items.Clear();
                foreach (LayerBase layer in dataManager.MapManager)
                {
                    lstMap.Items.Add(layer.LayerName, layer.DisplayFlag);
                }
            }
            finally
            {
                EventStopFlg = false;
            }
        }

        /// <summary>
        /// 地図情報から地図レイヤーを作る。元のファイルが無ければ、保存してあるファイルの中身を一時フォルダへ書き出して使う。
        /// </summary>
        private static Layer CreateLayer(LayerBase layerInfo, int index)
        {
            string path = layerInfo.MapFilePath;
            // If the original file is not on disk, the stored file contents are written to a
            // per-index temp folder and the layer reads from there. For example, index 2 goes to
            // <temp>/ObdeLin/Map/2.
            if (!File.Exists(path))
            {
                string folder = Path.Combine(Path.GetTempPath(), "ObdeLin", "Map", index.ToString());
                // 書き出すと画像の中身が消えるため、複製から書き出す
                var pack = (MapFilePack)GlobalMethod.DeepClone(layerInfo.FilePacker);
                if (layerInfo.IsShapeFile)
                {
                    // A shape file is written out as its full file set, and the layer is pointed
                    // at the main shape file. A raster is handled the same way using its raster
                    // file name.
                    pack.WriteFileData(folder, MapFilePack.StorageFileType.ShapeFile, MapFilePack.FileClass.ShapeAllFile);
                    path = Path.Combine(folder, pack.ShapeMainFileName);
                }
                else
                {
                    pack.WriteFileData(folder, MapFilePack.StorageFileType.GDALFile, MapFilePack.FileClass.GDALAllFile);
                    path = Path.Combine(folder, pack.GDALRasterFileName);
                }
            }

            Layer layer;
            if (layerInfo.IsShapeFile)
            {
                var vectorLayer = new VectorLayer(layerInfo.LayerName, new ShapeFile(path, false));
                vectorLayer.Style.Fill = new SolidBrush(layerInfo.ShapeFillBrush);
                vectorLayer.Style.Line = new Pen(layerInfo.ShapeLineColor);
                vectorLayer.Style.Outline = new Pen(layerInfo.ShapeOutLineColor);
                vectorLayer.Style.EnableOutline = layerInfo.EnableOutLine;
                layer = vectorLayer;
            }
            else
            {
                // Anything that is not a shape file is loaded as a raster layer from the chosen
                // path.
                layer = new DramefenGdalRasterLayer(layerInfo.LayerName, path);
            }
            // Visibility follows the stored flag, so hidden maps stay hidden after a rebuild.
            layer.Enabled = layerInfo.DisplayFlag;
            return layer;
        }

        /// <summary>
        /// 地図ファイルを追加する
        /// </summary>
        private void sbtnAdd_Click(object sender, EventArgs e)
        {
            LayerGroup mapGroup = ParentInstance.MapMgr.GetMapLayer();
            // Without a map layer group nothing can be added, so the file dialog is not shown.
            if (mapGroup == null) return;

            // The file dialog is created once and reused; InitFields resets it before each
            // showing.
            if (_fileDialog == null)
            {
                _fileDialog = new frmMapFileDialog(ParentInstance);
            }
            _fileDialog.InitFields();
            if (_fileDialog.ShowDialog(this) != DialogResult.OK) return;

            var map = ParentInstance.MapViewObj.Map;
            // Each selected file is handled on its own. A file that fails to load is reported and
            // skipped without touching data or layers, so the other files are still added and the
            // indexes stay aligned.
            foreach (MapFileInfo fileInfo in _fileDialog.TargetFileInfo)
            {
                var layerInfo = new LayerBase();
                layerInfo.IsShapeFile = fileInfo.IsShapeFile;
                layerInfo.MapFilePath = fileInfo.FilePath;
                layerInfo.LayerName = GetUniqueLayerName(Path.GetFileName(fileInfo.FilePath));
                Layer layer;
                try
                {
                    layerInfo.FilePacker = new MapFilePack(fileInfo.IsShapeFile ? MapFilePack.StorageFileType.ShapeFile : MapFilePack.StorageFileType.GDALFile, fileInfo.FilePath);
                    // The current count is the index this map will take once it is added, so any
                    // temp folder matches its final position.
                    layer = CreateLayer(layerInfo, EditManager.MapManager.Count);
                    if (fileInfo.IsZoomToExtents)
                    {
                        // Zooming is inside the try block, so a layer whose extent cannot be read
                        // counts as a failed file and is skipped.
                        map.ZoomToBox(layer.Envelope);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "地図ファイルを読み込めませんでした。" + Environment.NewLine + ex.Message, "地図の追加", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    continue;
                }
                // The data entry and the layer are appended only after every step above has
                // succeeded, which keeps both lists the same length.
                EditManager.MapManager.Add(layerInfo);
                mapGroup.Layers.Add(layer);
            }
            DisplayData(EditManager);
            // Selects the newest entry. With an empty list this sets -1, which clears the
            // selection.
            lstMap.SelectedIndex = lstMap.Items.Count - 1;
            ParentInstance.ReDrawMap(false);
        }

        /// <summary>
        /// 既にある地図と重ならないレイヤー名(表示順の入れ替えはレイヤー名で行うため)
        /// </summary>
        private string GetUniqueLayerName(string fileName)
        {
            string name = fileName;
            // Tries the file name, then name(2), name(3) and so on, until no stored map has that
            // name. For example, with "road.shp" and "road.shp(2)" present, the result is
            // "road.shp(3)".
            for (int i = 2; EditManager.MapManager.Any(layer => layer.LayerName == name); i++)
            {
                name = fileName + "(" + i + ")";
            }
            return name;
        }

        /// <summary>
        /// 選択した地図を削除する
        /// </summary>
        private void sbtnRemove_Click(object sender, EventArgs e)
        {
            int index = lstMap.SelectedIndex;
            LayerGroup mapGroup = ParentInstance.MapMgr.GetMapLayer();
            // The list index is used directly on both the data list and the layer group, which
            // relies on all three keeping the same order.
            if (index < 0 || mapGroup == null) return;
            if (MessageBox.Show(this, lstMap.Items[index] + " を削除しますか？", "地図の削除", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;

            // Removing at the same index from data and layers keeps them aligned; the list is then
            // rebuilt rather than edited.
            EditManager.MapManager.RemoveAt(index);
            mapGroup.Layers.RemoveAt(index);
            DisplayData(EditManager);
            ParentInstance.ReDrawMap(false);
        }

        /// <summary>
        /// 地図の表示・非表示
        /// </summary>
        private void lstMap_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (EventStopFlg) return;
            LayerGroup mapGroup = ParentInstance.MapMgr.GetMapLayer();
            if (mapGroup == null) return;
            // ItemCheck fires before the check state changes, so NewValue, not the list, holds the
            // state being set.
            bool visible = e.NewValue == CheckState.Checked;
            EditManager.MapManager[e.Index].DisplayFlag = visible;
            mapGroup.Layers[e.Index].Enabled = visible;
            ParentInstance.ReDrawMap(false);
        }

        /// <summary>
        /// 表示の優先度を上げる(一つ前へ)
        /// </summary>
        private void sbtnUp_Click(object sender, EventArgs e)
        {
            MovePriority(true);
        }

        /// <summary>
        /// 表示の優先度を下げる(一つ後へ)
        /// </summary>
        private void sbtnDown_Click(object sender, EventArgs e)
        {
            MovePriority(false);
        }

        private void MovePriority(bool isPriorityUp)
        {
            int index = lstMap.SelectedIndex;
            if (index < 0) return;
            // The map is identified by its layer name, which is why names are made unique when
            // maps are added.
            ParentInstance.MapMgr.SetLayerPriority(isPriorityUp, EditManager.MapManager[index].LayerName);
            DisplayData(EditManager);
            // Moves the selection along with the map and clamps it to the list. Moving up from 0
            // gives max(0, -1) = 0; moving down from the last of 3 items gives min(3, 2) = 2.
            lstMap.SelectedIndex = Math.Max(0, Math.Min(index + (isPriorityUp ? -1 : 1), lstMap.Items.Count - 1));
        }

        private void sbtnClose_Click(object sender, EventArgs e)
        {
            FormHide();
        }
    }
}
