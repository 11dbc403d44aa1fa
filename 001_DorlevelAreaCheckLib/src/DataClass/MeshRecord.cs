namespace Dorlevel.AreaCheckLib.DataClass
{
    /// <summary>
    /// 評価対象データ最小単位（メッシュ）１個のデータ
    /// </summary>
    public class MeshRecord
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MeshRecord()
        {
            //初期化
            Init();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~MeshRecord()
        {
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            //メッシュの大きさ
            MeshWidth = 0;
            MeshHeight = 0;

            //メッシュ内建物占有率
            BuildingAreaSum = 0;
            BuildingAreaRate = 0;

            //座標データ
            TopLeftX = 0;       //Xの最大値
            TopRightX = 0;      //Xの最小値
            TopRightY = 0;      //Yの最大値
            BottomRightY = 0;   //Yの最小値

            //メッシュ番号の取得
            MeshPosX = 0;
            MeshPosY = 0;
            MeshNumber = 0;
            // Flags and non-building land-use figures are reset in InitRoughRate so they can be
            // cleared on their own, leaving size, coordinates, mesh numbers and building figures
            // untouched.
            InitRoughRate();

            // The building-rate band does not start at a zero-like value; a reset record reads as
            // the 25-50% band until it is set, so an unset record cannot be told apart from a real
            // 25-50% result.
            IxravioBuildRate = IxravioBuildingRate.Rate25To50;                 //初期値は25～50%
            // Both land categories start as Unestablished, so callers can detect a record whose
            // classification has not yet been assigned.
            IxravioLandCategoryMain = IxravioLandCategory.Unestablished;       //主地目 (初期値は未設定)
            IxravioLandCategorySub  = IxravioLandCategory.Unestablished;       //従地目 (初期値は未設定)
        }

        /// <summary>
        /// 建物以外の土地利用についての指標の初期化
        /// </summary>
        public void InitRoughRate()
        {
            //フラグ類も初期化
            IsEmptyMesh   = true;       //空なのでデフォルト値
            // After a reset the record reads as empty and not flagged as uncalculated; callers
            // that rely on either flag must set it explicitly.
            IsUnCalcMesh  = false;      //計算中フラグ

            //その他の土地利用指標初期化
            //各土地利用別の面積
            AreaSumFarmland = 0;             //農地
            AreaSumRoad = 0;                 //道路
            AreaSumOthers = 0;               //その他土地利用
            NotBuildingRoughRate = 0;        //非建物面積率
            NoPenetrationAreaRate = 0;       //非浸透域面積率
        }


        /// <summary>
        /// 平成22年メッシュ：Ｘ方向のメッシュ番号
        /// </summary>
        public int MeshPosX { get; set; }

        /// <summary>
        /// 平成22年メッシュ：Y方向のメッシュ番号
        /// </summary>
        public int MeshPosY { get; set; }

        /// <summary>
        /// 統計分析用連番
        /// </summary>
        public int MeshNumber { get; set; }

        /// <summary>
        /// メッシュの大きさ：X方向（km）
        /// </summary>
        public double MeshWidth { get; set; }

        /// <summary>
        /// メッシュの大きさ：Y方向（km）
        /// </summary>
        public double MeshHeight { get; set; }

        /// <summary>
        /// 左上Xの座標値
        /// </summary>
        public double TopLeftX { get; set; }

        /// <summary>
        /// 左下Xの座標値
        /// </summary>
        public double TopRightX { get; set; }

        /// <summary>
        /// 左下Yの座標値
        /// </summary>
        public double TopRightY { get; set; }

        /// <summary>
        /// 右下Yの座標値
        /// </summary>
        public double BottomRightY { get; set; }

        /// <summary>
        /// メッシュ面積内の建物占有面積
        /// </summary>
        public double BuildingAreaRate { get; set; }

        /// <summary>
        /// 建物が占有していた面積
        /// </summary>
        public double BuildingAreaSum { get; set; }

        /// <summary>
        /// メッシュ面積内の農地占有面積
        /// </summary>
        public double AreaSumFarmland { get; set; }

        /// <summary>
        /// メッシュ面積内の道路占有面積
        /// </summary>
        public double AreaSumRoad { get; set; }

        /// <summary>
        /// メッシュ面積内のその他面積
        /// </summary>
        public double AreaSumOthers { get; set; }

        /// <summary>
        /// 非建物面積率
        /// </summary>
        public double NotBuildingRoughRate { get; set; }

        /// <summary>
        /// 非浸透域面積率
        /// </summary>
        public double NoPenetrationAreaRate { get; set; }

        /// <summary>
        /// まだ計算していないメッシュかフラグ
        /// </summary>
        public bool IsUnCalcMesh { get; set; }

        /// <summary>
        /// 空きメッシュかフラグ
        /// </summary>
        public bool IsEmptyMesh { get; set; }

        /// <summary>
        /// 岡部指標用の建物占有率
        /// </summary>
        public IxravioBuildingRate IxravioBuildRate { get; set; }

        /// <summary>
        /// 主地目
        /// </summary>
        public IxravioLandCategory IxravioLandCategoryMain { get; set; }

        /// <summary>
        /// 従地目
        /// </summary>
        public IxravioLandCategory IxravioLandCategorySub { get; set; }
    }
}
