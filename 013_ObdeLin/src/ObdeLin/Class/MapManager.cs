/*
 * Ties a map control to a DataManager and changes drawing order within the MapGrp layer group.
 * SetLayerPriority swaps a named layer with its neighbour in the group and makes the same swap at
 * the same indices in DataRoot.MapManager, so both lists must keep their entries in matching
 * order.
 */
using ObdeLin.Data;
using ObdeLin.Data.Map;
using SharpMap.Forms;
using SharpMap.Layers;

namespace ObdeLin.Class
{
	public class MapManager
	{

		public const string DefaultLayerNameOfMapGrp = "MapGrp";  //「地図」収納用図群名

		/// <summary>
		/// 引数無しコンストラクタ
		/// </summary>
		public MapManager()
		{
			MapViewCtrl = null;
		}

		/// <summary>
		/// 引数ありコンストラクタ
		/// </summary>
		/// <param name="dataroot"></param>
		/// <param name="viewObj"></param>
		public MapManager(DataManager dataroot, ExMapImage viewObj)
		{
			MapViewCtrl = viewObj;
			DataRoot = dataroot;
		}

		public DataManager DataRoot { get; set; }

		public ExMapImage MapViewCtrl { get; set; }

		/// <summary>
		/// The cast throws when a layer named MapGrp exists but is not a LayerGroup; with no such
		/// layer the result is null.
		/// </summary>
		public LayerGroup GetMapLayer()
		{
			if (MapViewCtrl == null)
				return null;

			//”地図”レイヤーを取得
			return (LayerGroup)MapViewCtrl.Map.GetLayerByName(DefaultLayerNameOfMapGrp);
		}

		#region 優先表示

		/// <summary>
		/// 図層を検索し、指定図層を1つ前、もしくは1つ先にシフト
		/// </summary>
		/// <param name="isPriorityUp">真：1つ優先、偽：1つ劣後</param>
		/// <param name="targetlayerName">対象とする図層名</param>
		public void SetLayerPriority(bool isPriorityUp, string targetlayerName)
		{
			LayerGroup map = GetMapLayer();
			if (map == null)
				return;

			// -1 marks "not found"; the scan stops at the first layer whose name matches.
			int targetIndex = -1;

			//指定された図層名が何番目に収納されているか走査
			for (int i = 0; i < map.Layers.Count; i++)
			{
				if (map.Layers[i].LayerName == targetlayerName)
				{
					targetIndex = i;
					break;
				}
			}

			//指定された図層が存在しなかった場合は何もしない
			if (-1 == targetIndex)
				return;

			// Raising moves toward the lower index. In [A, B, C], raising B gives [B, A, C] and
			// lowering B gives [A, C, B]; at either end of the list the call changes nothing.
			int downIndex = targetIndex - 1;
			int upIndex = targetIndex + 1;

			var swapLayer = map.Layers[targetIndex];

			//優先度を上昇するかどうか
			if (isPriorityUp)
			{
				//上昇不可ならすぐに戻る
				if (downIndex < 0)
					return;

				//swap図層レイヤー(n-1番目)を一時退避変数に保管
				var work = map.Layers[downIndex];

				//swap図層レイヤー(n番目)をswap図層レイヤー(n-1番目)に格納
				map.Layers[downIndex] = swapLayer;

				//退避したswap図層レイヤー(n-1番目)をswap図層レイヤー(n番目)に格納
				map.Layers[targetIndex] = work;

				//MapManagerも同様に入れ替え
				LayerBase targetDeg = DataRoot.MapManager[targetIndex];
				LayerBase swapDeg = DataRoot.MapManager[downIndex];

				DataRoot.MapManager[downIndex] = targetDeg;
				DataRoot.MapManager[targetIndex] = swapDeg;
			}
			else
			{
				//優先度はひとつ劣後
				if (upIndex >= map.Layers.Count)
					return;

				//swap図層レイヤー(n+1番目)を一時退避変数に保管
				var work = map.Layers[upIndex];

				//swap図層レイヤー(n番目)をswap図層レイヤー(n+1番目)に格納
				map.Layers[upIndex] = swapLayer;

				//退避したswap図層レイヤー(n+1番目)をswap図層レイヤー(n番目)に格納
				map.Layers[targetIndex] = work;

				//MapManagerも同様に入れ替え
				LayerBase swapDeg = DataRoot.MapManager[targetIndex];
				LayerBase targetDeg = DataRoot.MapManager[upIndex];

				DataRoot.MapManager[upIndex] = swapDeg;
				DataRoot.MapManager[targetIndex] = targetDeg;
			}

			//地図の再描画メソッド呼出 全図表示しない
			MapViewCtrl.Invalidate();
		}

		#endregion
	}
}
