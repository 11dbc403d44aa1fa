/*
 * Holds one grid mesh's numbering, neighbour links, ground and land-use attributes, and its map
 * shape. The constructor gives a new mesh its non-zero defaults, while MeshRefernce and the
 * numbers it does not set start as null or 0. Extended-mode values sit in OptionalField backing
 * fields so serialized data lacking them still loads. Deserialization skips the constructor, so
 * such fields then hold their type's zero value rather than the defaults set here.
 */
using System;
using System.Runtime.Serialization;
using ObdeLin.Class.Ixravio;
using SharpMap.Geometries;

namespace ObdeLin.Data
{
    /// <summary>
    /// 計算格子の一メッシュ。MeshDataTable が [x, y] で保持する。
    /// </summary>
    [Serializable]
    public class MeshRecord : MeshBase
    {
        public MeshRecord()
        {
            MeshType = MeshDataTable.MeshType.Empty;
            // -1 は接続メッシュなし（Utils.GetSideCalcMeshCount）
            ConnectMeshNorth = -1;
            ConnectMeshEast = -1;
            ConnectMeshSouth = -1;
            ConnectMeshWest = -1;
            NoBuildingRoughDegree = 0;
            // These extended defaults hold only for constructed meshes; a mesh loaded from data
            // without these fields gets each enum's zero value instead, which need not match.
            IxravioMeshAttribute = IxravioMeshClass.UnCalculationMesh;
            IxravioLandCategoryMain = IxravioLandCategory.Unestablished;
            IxravioLandCategorySub = IxravioLandCategory.Unestablished;
            IxravioBuildingRate = IxravioBuildingRate.Rate00To25;
        }

        /// <summary>メッシュ番号（行優先、1 から）</summary>
        public int MeshNumber { get; set; }

        /// <summary>絶対横番号</summary>
        public int MeshRealXIndex { get; set; }

        /// <summary>絶対縦番号</summary>
        public int MeshRealYIndex { get; set; }

        /// <summary>相対横番号</summary>
        public int MeshHorizontalIndex { get; set; }

        /// <summary>相対縦番号</summary>
        public int MeshVerticalIndex { get; set; }

        /// <summary>岡部横番号</summary>
        public int IxravioMeshColIndex { get; set; }

        /// <summary>岡部縦番号</summary>
        public int IxravioMeshRowIndex { get; set; }

        /// <summary>接続メッシュ番号 北側（なしは -1）</summary>
        public int ConnectMeshNorth { get; set; }

        /// <summary>接続メッシュ番号 東側（なしは -1）</summary>
        public int ConnectMeshEast { get; set; }

        /// <summary>接続メッシュ番号 南側（なしは -1）</summary>
        public int ConnectMeshSouth { get; set; }

        /// <summary>接続メッシュ番号 西側（なしは -1）</summary>
        public int ConnectMeshWest { get; set; }

        /// <summary>計算対象区分</summary>
        public MeshDataTable.MeshType MeshType { get; set; }

        /// <summary>平均地盤高(標高m)</summary>
        public double AverageGroundHigher { get; set; }

        /// <summary>建物以外の底面粗度係数</summary>
        public double NoBuildingRoughDegree { get; set; }

        /// <summary>建物占有率(%)</summary>
        public double BuildingShare { get; set; }

        /// <summary>不浸透面積率(%)</summary>
        public double NoPenetrationAreaRate { get; set; }

        /// <summary>雨量観測所番号</summary>
        public int WeatherStationNumber { get; set; }

        /// <summary>排水区番号</summary>
        public int DrainageWardNumber { get; set; }

        /// <summary>集水先人孔番号</summary>
        public int CatchmentManholeNumber { get; set; }

        /// <summary>地図上のメッシュ図形</summary>
        public ObnodorMesh MeshRefernce { get; set; }

        #region 拡張モード用

        /// <summary>
        /// OptionalField lets a stream lacking these fields deserialize without error; the fields
        /// then keep their zero values.
        /// </summary>
        [OptionalField]
        private IxravioMeshClass _ixravioMeshAttribute;
        [OptionalField]
        private IxravioLandCategory _ixravioLandCategoryMain;
        [OptionalField]
        private IxravioLandCategory _ixravioLandCategorySub;
        [OptionalField]
        private IxravioBuildingRate _ixravioBuildingRate;
        /// <summary>
        /// The constructor leaves these three alone, so they start as false, false and 0.0 for new
        /// and loaded meshes alike.
        /// </summary>
        [OptionalField]
        private bool _ixravioHasRiverOrLake;
        [OptionalField]
        private bool _ixravioIsFixedDepth;
        [OptionalField]
        private double _ixravioInitDepth;

        /// <summary>拡張モードのメッシュ属性</summary>
        public IxravioMeshClass IxravioMeshAttribute
        {
            // Each extended property reads and writes its backing field directly, with no range or
            // enum-value check.
            get { return _ixravioMeshAttribute; }
            set { _ixravioMeshAttribute = value; }
        }

        /// <summary>土地利用（主）</summary>
        public IxravioLandCategory IxravioLandCategoryMain
        {
            get { return _ixravioLandCategoryMain; }
            set { _ixravioLandCategoryMain = value; }
        }

        /// <summary>土地利用（副）</summary>
        public IxravioLandCategory IxravioLandCategorySub
        {
            get { return _ixravioLandCategorySub; }
            set { _ixravioLandCategorySub = value; }
        }

        /// <summary>建物占有率区分</summary>
        public IxravioBuildingRate IxravioBuildingRate
        {
            get { return _ixravioBuildingRate; }
            set { _ixravioBuildingRate = value; }
        }

        /// <summary>河川・湖沼メッシュか</summary>
        public bool IxravioHasRiverOrLake
        {
            get { return _ixravioHasRiverOrLake; }
            set { _ixravioHasRiverOrLake = value; }
        }

        /// <summary>水深固定か</summary>
        public bool IxravioIsFixedDepth
        {
            get { return _ixravioIsFixedDepth; }
            set { _ixravioIsFixedDepth = value; }
        }

        /// <summary>初期水深(m)</summary>
        public double IxravioInitDepth
        {
            get { return _ixravioInitDepth; }
            set { _ixravioInitDepth = value; }
        }

        #endregion
    }
}
