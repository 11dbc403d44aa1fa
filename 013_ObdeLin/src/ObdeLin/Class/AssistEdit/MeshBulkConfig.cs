/*
 * EmbankBulkConfig keeps the ground altitude range from its base and adds an embankment height
 * range plus a flag. Initialize sets their starting values while the base constructor runs.
 * MeshBulkEditor overwrites one attribute on every MeshRecord in the given sequence, changing the
 * records in place and returning nothing. The one special case is the mesh class: an outflow
 * border is stored as a river or lake with a fixed zero initial depth.
 */
using System.Collections.Generic;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;

namespace ObdeLin.Class.AssistEdit
{
	/// <summary>
	/// 盛土高一括設定情報
	/// </summary>
	public class EmbankBulkConfig : BulkConfigBase
	{
		/// <summary>
		/// 地盤高（開始値）
		/// </summary>
		public double GroundAltiStart
		{
			get { return _groundAltiStart; }
		}

		/// <summary>
		/// 地盤高（終了値）
		/// </summary>
		public double GroundAltiEnd
		{
			get { return _groundAltiEnd; }
		}

		/// <summary>
		/// 地盤高か？
		/// </summary>
		public bool IsEmbankHeightOfAlti { get; set; }

		/// <summary>
		/// 盛土高（開始値）
		/// </summary>
		public double EmbankHeightStart { get; set; }

		/// <summary>
		/// 盛土高（終了値）
		/// </summary>
		public double EmbankHeightEnd { get; set; }

		public EmbankBulkConfig(double groundAltiStart, double groundAltiEnd)
			: base(groundAltiStart, groundAltiEnd)
		{

		}

		/// <summary>
		/// Called from the base constructor, so it runs before this class's constructor body and
		/// before the ground altitudes are assigned. Both heights start at double.MinValue until a
		/// caller sets them.
		/// </summary>
		protected override void Initialize()
		{
			IsEmbankHeightOfAlti = false;
			EmbankHeightStart = double.MinValue;
			EmbankHeightEnd = double.MinValue;
		}
	}

	public class MeshBulkEditor
	{
		private frmMain _parentForm;

		public MeshBulkEditor(frmMain parentForm)
		{
			_parentForm = parentForm;
		}

		#region overwrite
		/// <summary>
		/// 指定したメッシュに列数区分を一括設定
		/// </summary>
		/// <param name="meshTbl"></param>
		/// <param name="newMeshAttr"></param>
		public void OverWriteMeshAttr(IEnumerable<MeshRecord> meshTbl, IxravioMeshClass newMeshAttr)
		{
			// Both RiverOrLake and OutFlowBOrder set the river/lake flag, so outflow border meshes
			// carry it too.
			var hasRiverOrLake = newMeshAttr == IxravioMeshClass.RiverOrLake || newMeshAttr == IxravioMeshClass.OutFlowBOrder;
			var isOutflowBorder = newMeshAttr == IxravioMeshClass.OutFlowBOrder;

			foreach (var rec in meshTbl)
			{
				rec.IxravioMeshAttribute = newMeshAttr;
				rec.IxravioHasRiverOrLake = hasRiverOrLake;

				// An outflow border replaces the attribute written just above. For example,
				// OutFlowBOrder leaves the record as RiverOrLake with the flag true, initial depth
				// 0.0 and the fixed-depth flag on.
				if (isOutflowBorder)
				{
					rec.IxravioMeshAttribute = IxravioMeshClass.RiverOrLake;
					rec.IxravioInitDepth = 0.0;
					rec.IxravioIsFixedDepth = true;
				}
			}
		}

		/// <summary>
		/// 指定したメッシュにメッシュ高を一括設定
		/// </summary>
		/// <param name="meshTbl"></param>
		/// <param name="newMeshHeight"></param>
		public void OverWriteMeshHeight(IEnumerable<MeshRecord> meshTbl, double newMeshHeight)
		{
			foreach (var rec in meshTbl)
			{
				rec.AverageGroundHigher = newMeshHeight;
			}
		}

		/// <summary>
		/// 指定したメッシュに建ぺい率を一括設定
		/// </summary>
		/// <param name="meshTbl"></param>
		/// <param name="newBuildingRate"></param>
		public void OverWriteMeshBuildingRate(IEnumerable<MeshRecord> meshTbl, IxravioBuildingRate newBuildingRate)
		{
			foreach (var rec in meshTbl)
			{
				rec.IxravioBuildingRate = newBuildingRate;
			}
		}

		/// <summary>
		/// 指定したメッシュに土地利用区分を一括設定
		/// </summary>
		/// <param name="meshTbl"></param>
		/// <param name="newLandCategory"></param>
		/// <param name="isMainCategory">主区分であれば、メインカテゴリを編集、そうでなければサブカテゴリを編集</param>
		public void OverWriteMeshLandCategory(IEnumerable<MeshRecord> meshTbl, IxravioLandCategory newLandCategory, bool isMainCategory = true)
		{
			foreach (var rec in meshTbl)
			{
				// Only the chosen category field is replaced; the other one is left as it was.
				if (isMainCategory)
					rec.IxravioLandCategoryMain = newLandCategory;
				else
					rec.IxravioLandCategorySub = newLandCategory;
			}
		}
		#endregion
	}
}
