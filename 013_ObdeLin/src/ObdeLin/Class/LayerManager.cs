/*
 * Manages the layers of one map control by name. Four methods rebuild tile data: each clears one
 * shared TileDataTable, has the matching maker fill it from a DataManager, and attaches it through
 * a new GeometryFeatureProvider to a named vector layer, enabling that layer. Other methods read
 * or set the Enabled flag of single layers, of fixed sets of layers, or of layers inside groups,
 * and replace or empty the data of item layers. ReDrawMap refreshes the view and can first zoom to
 * the combined extent of the enabled layers in the MapGrp group, using Invoke when it is called
 * off the control's thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Windows.Forms;
using ObdeLin.Data;
using ObdeLin.Layers;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Forms;
using SharpMap.Geometries;
using SharpMap.Layers;

namespace ObdeLin.Class
{
	public class LayerManager
	{
		private readonly ExMapImage _mapViewObj;

		/// <summary>
		/// One table serves all four Display methods; each clears and refills it, so its content is
		/// that of the last one called.
		/// </summary>
		private TileDataTable _tdTbl;
		private BuildingRateDataSourceMaker _buildingDsm;
		private LandCategoryDataSourceMaker _landDsm;
		private ImperviousAreaRateDataSourceMaker _impRate;
		private AltitudeDataSourceMaker _altiDsm;

		private List<Layer> _onMapItemLayers = null;
		/// <summary>
		/// 引数ありコンストラクタ
		/// </summary>
		/// <param name="mapObj"></param>
		public LayerManager(ExMapImage mapObj)
		{
			_mapViewObj = mapObj;
			Init();
		}

		private void Init()
		{
			_tdTbl = new Layers.TileDataTable();
			_buildingDsm = new BuildingRateDataSourceMaker();
			_landDsm = new LandCategoryDataSourceMaker();
			_altiDsm = new AltitudeDataSourceMaker();
			_impRate = new ImperviousAreaRateDataSourceMaker();
		}

		/// <summary>
		/// Both limits default to Double.MaxValue and reach the maker only when useUserAlti is
		/// true. Otherwise the maker keeps whatever MaxAlti and MinAlti it already had.
		/// </summary>
		public void DisplayAltitudeLayer(DataManager mgr, bool useUserAlti = false, double maxAlti = Double.MaxValue, double minAlti = Double.MaxValue)
		{
			// A null manager leaves both the table and the layer untouched.
			if (mgr == null)
				return;

			// データソースのクリア
			_tdTbl.Clear();

			// 標高の設定状態をセット
			_altiDsm.UseUserAlti = useUserAlti;

			if (useUserAlti)
			{
				// 最大標高の設定
				_altiDsm.MaxAlti = maxAlti;

				// 最小標高の設定
				_altiDsm.MinAlti = minAlti;
			}

			// データソースの作成
			_altiDsm.CreateDataSource(mgr, _tdTbl);

			// 標高表示レイヤーへのデータソースの登録
			this.SetDataSource("AltitudeTile", new GeometryFeatureProvider(_tdTbl));
		}

		public void DisplayLandCategoryLayer(DataManager mgr)
		{
			if (mgr == null)
				return;

			// データソースのクリア
			_tdTbl.Clear();

			// データソースの作成
			_landDsm.CreateDataSource(mgr, _tdTbl);

			// 土地利用図層へのデータソースの登録
			this.SetDataSource("LandCategoryTile", new GeometryFeatureProvider(_tdTbl));

			//最小値と最大値を凡例に表示
			if (mgr.EngineClass == AnalyzeEngine.Obnodor2)
			{
				//最小値と最大値を凡例に表示
				var layerMgr = this.GetLayerByName("LegendOfLandCategory") as SharpMap.Layers.LegendOfLandCategoryLayer;
				if (layerMgr == null)
					return;

				// Set only for the Obnodor2 engine and only when a LegendOfLandCategory layer of
				// that type exists. The format copies the letters literally, so a minimum of 1.5
				// becomes "MIN 1.5000".
				layerMgr.LegendTextLowValue = _landDsm.ObnodorMinValue.ToString("MIN 0.0000");
				layerMgr.LegendTextHighValue = _landDsm.ObnodorMaxValue.ToString("MAX 0.0000");
			}
		}

		public void DisplayBuildingRateLayer(DataManager mgr)
		{
			if (mgr == null)
				return;

			// データソースのクリア
			_tdTbl.Clear();

			// データソースの作成
			_buildingDsm.CreateDataSource(mgr, _tdTbl);

			// 建蔽率図層へのデータソースの登録
			this.SetDataSource("BuildingRateTile", new GeometryFeatureProvider(_tdTbl));
		}

		public void DisplayImperviousAreaRateLayer(DataManager mgr)
		{
			if (mgr == null)
				return;

			// データソースのクリア
			_tdTbl.Clear();

			// データソースの作成
			_impRate.CreateDataSource(mgr, _tdTbl);

			// 不浸透域率図層へのデータソースの登録
			this.SetDataSource("ImperviousAreaRate", new GeometryFeatureProvider(_tdTbl));
		}

		/// <summary>
		/// 図層データのセットアップ
		/// </summary>
		/// <param name="layerName">図層名</param>
		/// <param name="datasrc">データソース</param>
		private void SetDataSource(string layerName, IProvider datasrc)
		{
			// A missing layer, or one that is not a VectorLayer, is skipped silently. A found
			// layer is enabled before it receives the new source, so the data shows at once.
			var l = _mapViewObj.Map.GetLayerByName(layerName) as VectorLayer;
			if (l != null)
			{
				if (l.Enabled == false)
					l.Enabled = true;
				l.DataSource = datasrc;
			}
		}

		/// <summary>
		/// Switches the four tile layers and their three legend layers together, so legends appear
		/// and hide with their tiles.
		/// </summary>
		public void SetMeshGuideLayersViewState(bool newViewState)
		{
			SetLayerViewState("AltitudeTile", newViewState);
			SetLayerViewState("LegendOfLandCategory", newViewState);
			SetLayerViewState("LandCategoryTile", newViewState);
			SetLayerViewState("LegendOfBuildingRate", newViewState);
			SetLayerViewState("BuildingRateTile", newViewState);
			SetLayerViewState("LegendOfImperviousAreaRate", newViewState);
			SetLayerViewState("ImperviousAreaRate", newViewState);
		}

		/// <summary>
		/// 指定の図層の表示・非表示状態を取得する
		/// </summary>
		/// <param name="layerName">図層名</param>
		/// <returns>表示・非表示状態</returns>
		public bool GetLayerViewState(string layerName)
		{
			var l = _mapViewObj.Map.GetLayerByName(layerName);
			// A missing layer reads as hidden.
			return l != null && l.Enabled;
		}

		/// <summary>
		/// 指定の図層の表示・非表示状態を設定する
		/// </summary>
		/// <param name="layerName">表示・非表示状態を設定する図層名</param>
		/// <param name="newViewState">設定する表示・非表示状態</param>
		public void SetLayerViewState(string layerName, bool newViewState)
		{
			var l = _mapViewObj.Map.GetLayerByName(layerName);
			if (l != null)
			{
				l.Enabled = newViewState;
			}
		}

		/// <summary>
		/// 指定の図層の表示・非表示状態を取得する
		/// </summary>
		/// <param name="groupName">図群名</param>
		/// <param name="layerName">図層名</param>
		/// <returns>表示・非表示状態</returns>
		public bool GetLayerViewState(string groupName, string layerName)
		{
			// Returns false when the group or the layer inside it is missing, as well as when the
			// layer is disabled.
			var lg = _mapViewObj.Map.GetLayerByName(groupName) as LayerGroup;
			if (lg == null)
				return false;

			var l = lg.GetLayerByName(layerName);
			if (l == null)
				return false;

			return l.Enabled;
		}

		/// <summary>
		/// 図層グループ内の図層を取得する
		/// </summary>
		/// <param name="layerGroupName">図群名</param>
		/// <param name="layerName">図層名</param>
		/// <returns>図層</returns>
		public Layer GetLayerByName(string layerGroupName, string layerName)
		{
			var lg = _mapViewObj.Map.GetLayerByName(layerGroupName) as LayerGroup;
			if (lg == null)
				return null;

			var layer = lg.GetLayerByName(layerName) as Layer;
			return layer;
		}

		/// <summary>
		/// 指定名に該当する図層を取得する
		/// </summary>
		/// <param name="layerName">図層名</param>
		/// <returns>図層</returns>
		public Layer GetLayerByName(string layerName)
		{
			return _mapViewObj.Map.GetLayerByName(layerName) as Layer;
		}

		/// <summary>
		/// 指定名に該当する図群を取得する
		/// </summary>
		/// <param name="layerGroupName">図群名</param>
		/// <returns>図群</returns>
		public LayerGroup GetLayerGroupByName(string layerGroupName)
		{
			return _mapViewObj.Map.GetLayerByName(layerGroupName) as LayerGroup;
		}

		/// <summary>
		/// 地図の再描画メソッド
		/// </summary>
		/// <param name="isExtents">データの全図表示を行うかどうか(Default:false)</param>
		public void ReDrawMap(bool isExtents = false)
		{
			// An empty map has nothing to measure or refresh.
			if (_mapViewObj.Map.Layers == null || _mapViewObj.Map.Layers.Count == 0)
				return;

			SharpMap.Geometries.BoundingBox bbxStatCheck = null;

			// The extent is the union of the envelopes of the enabled layers in MapGrp: the first
			// enabled layer's box starts it and each later one widens it via Join.
			LayerGroup lgMapGrp = GetLayerGroupByName("MapGrp");
			if (lgMapGrp != null)
			{
				//図層の有効化されている図層を全てぬきだす
				foreach (var v in lgMapGrp.Layers)
				{
					if (v.Enabled)
					{
						if (bbxStatCheck == null)
							bbxStatCheck = v.Envelope;
						else
							bbxStatCheck = bbxStatCheck.Join(v.Envelope);
					}
				}
			}

			// With no MapGrp group, or no enabled layer in it, there is no extent to zoom to, so
			// only a refresh is done.
			if (bbxStatCheck == null)
			{
				// Invoke moves the call onto the control's thread when ReDrawMap runs on another
				// thread.
				if (_mapViewObj.InvokeRequired)
					_mapViewObj.Invoke((MethodInvoker)(_mapViewObj.Refresh));
				else
					_mapViewObj.Refresh();
				return;
			}

			// The zoom happens only when isExtents is true, though the extent is computed either
			// way.
			if (_mapViewObj.InvokeRequired)
				_mapViewObj.Invoke((MethodInvoker)(() => { if (isExtents) _mapViewObj.Map.ZoomToBox(bbxStatCheck); }));
			else
			{
				if (isExtents)
					_mapViewObj.Map.ZoomToBox(bbxStatCheck);
			}

			if (_mapViewObj.InvokeRequired)
				_mapViewObj.Invoke((MethodInvoker)(_mapViewObj.Refresh));
			else
				_mapViewObj.Refresh();
		}

		public int GetDepthLegendHeight()
		{
			// 340 is returned when no LegendOfDepth layer of that type exists.
			if (_mapViewObj.Map.GetLayerByName("LegendOfDepth") is LegendOfDepthLayer ld)
				return ld.LegendHeight;

			//図層が見つからなかったのでデフォルト値を返す
			return 340;
		}

		public int GetRiverObjectLegendHeight()
		{
			// Only enabled legends count, and a missing or hidden one adds 0. Heights 120 and 340
			// with both enabled give 460; with the LegendOfDepth layer hidden the result is 120.
			var rgLegendHight = 0;
			var rivLegendHight = 0;

			//河川凡例図層を取得(リバーオブジェクト)
			if (_mapViewObj.Map.GetLayerByName("LegendOfRiverObjects") is LegendOfRiverObjectsLayer lroLyr
				&& lroLyr.Enabled == true)
				rivLegendHight = lroLyr.LegendHeight;

			//河川凡例図層を取得(河道中心線)
			if (_mapViewObj.Map.GetLayerByName("LegendOfDepth") is LegendOfDepthLayer lrgLyr
				&& lrgLyr.Enabled == true)
				rgLegendHight = lrgLyr.LegendHeight;

			return rgLegendHight + rivLegendHight;
		}

		public BoundingBox GetMapEnvelope()
		{
			// Without a map control the result is a box with all four coordinates at
			// double.MinValue.
			if (_mapViewObj != null)
				return _mapViewObj.Map.Envelope;
			return new BoundingBox(double.MinValue, double.MinValue, double.MinValue, double.MinValue);
		}

		public void SetDemData(FeatureDataTable tbl)
		{
			// The direct cast requires ElevationData to be a VectorLayer. A layer of another type
			// throws InvalidCastException, and a missing one throws NullReferenceException on the
			// next line.
			var l = (VectorLayer)_mapViewObj.Map.GetLayerByName("ElevationData");
			l.DataSource = new GeometryFeatureProvider(tbl);
		}
		public void ClearDemData()
		{
			// A new provider over an empty table removes all elevation features from the layer.
			var tbl = new FeatureDataTable();
			var l = (VectorLayer)_mapViewObj.Map.GetLayerByName("ElevationData");
			l.DataSource = new GeometryFeatureProvider(tbl);
		}
		public void ClearOnMapItems()
		{
			try
			{
				// The three layers share one empty table and are cleared in order. The first one
				// that is missing or of another type ends the clearing early, while finally still
				// redraws without zooming.
				var tbl = new FeatureDataTable();

				//水路空間
				if (!(GetLayerByName("WaterWay") is VectorLayer wLyr))
					return;
				wLyr.DataSource = new GeometryFeatureProvider(tbl);

				//管きょ
				if (!(GetLayerByName("DuctLine") is DuctLineLayer dLyr))
					return;
				dLyr.DataSource = new GeometryFeatureProvider(tbl);

				//マンホールデータ設置用図層
				if (!(GetLayerByName("Manhole") is ManholeLayer mLyr))
					return;
				mLyr.DataSource = new GeometryFeatureProvider(tbl);
			}
			finally
			{
				//地図の再描画メソッド呼出 全図表示しない
				ReDrawMap();
			}
		}

		public void SetViewStateOnMeshLayer(bool isVisble)
		{
			// Only a layer named Mesh of type MeshLayer is switched; otherwise nothing happens.
			if (!(GetLayerByName("Mesh") is MeshLayer lyr))
				return;

			lyr.Enabled = isVisble;
		}

		/// <summary>
		/// The list is built again on each call, so layers that replaced earlier ones of the same name are the ones switched.
		/// </summary>
		public void SetViewStateOnMapItemLayers(bool isVisble)
		{
			//水路図形・管きょ・排水樹
			InitOnMapItemLayersList();

			foreach (var l in _onMapItemLayers)
			{
				l.Enabled = isVisble;
			}
		}

		/// <summary>
		/// Each call discards the old list and looks up 23 fixed names in order, adding each lookup
		/// result as it is. Every named layer must therefore exist for SetViewStateOnMapItemLayers
		/// to set its Enabled flag.
		/// </summary>
		private void InitOnMapItemLayersList()
		{
			_onMapItemLayers = new List<Layer>();
			Layer lyr = GetLayerByName("WtrStaLocation");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("Soil");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("IxravioSoil");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("DummyMesh");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("WaterWay");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("DuctLine");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("Manhole");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("WtrStaName");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("SelectWtrStaName");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("ManholeName");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("SelectManholeName");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("PumpName");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("SelectPumpName");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("RiverChannelLayer");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("Pump");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("RegulatingReservoir");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("BrokenPoint");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("RiverArrow");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("RiverChannelGridLayer");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("SelectedDuctline");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("SelectedMonhole");
			_onMapItemLayers.Add(lyr);

			lyr = GetLayerByName("SelectedWaterWay");
			_onMapItemLayers.Add(lyr);

			//水路端点-梁・堰
			lyr = GetLayerByName("WatarWayPump");
			_onMapItemLayers.Add(lyr);
		}
	}
}
