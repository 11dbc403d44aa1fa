using System.Runtime.InteropServices;

namespace Dorlevel.AreaCheckLib
{
    /// <summary>
    /// 避難エリア判定DLLクラス
    /// </summary>
    public class AreaCheck
    {
        /// <summary>
        /// CGAL 初期化処理
        /// 下記処理を開始する前に本クラスを呼び出すこと
        /// </summary>
        [DllImport("AreaCheck.dll")]
        public static extern void AREACHECK_Init();

        /// <summary>
        /// CGAL ポリゴンを開始する
        /// </summary>
        [DllImport("AreaCheck.dll")]
        public static extern void AREACHECK_CreatePolygon();

        /// <summary>
        /// CGAL ポリゴンを登録する
        /// </summary>
        [DllImport("AreaCheck.dll")]
        public static extern void AREACHECK_EntryPolygon();

        /// <summary>
        /// CGAL ポリゴンに図形を格納する
        /// </summary>
        /// <param name="locationX"></param>
        /// <param name="locationY"></param>
        [DllImport("AreaCheck.dll")]
        public static extern void AREACHECK_AddPolygonPoint(double locationX,
                                                            double locationY);

        /// <summary>
        /// CGAL 算定範囲（メッシュ）を設定します
        /// </summary>
        /// <param name="topLeftX"></param>
        /// <param name="bottomRightY"></param>
        /// <param name="topRightX"></param>
        /// <param name="topRightY"></param>
        [DllImport("AreaCheck.dll")]
        public static extern void AREACHECK_SetCripCoord(double topLeftX,
                                                         double bottomRightY,
                                                         double topRightX,
                                                         double topRightY);

        /// <summary>
        /// CGAL　面積を算出する
        /// </summary>
        [DllImport("AreaCheck.dll")]
        public static extern double AREACHECK_GetPolygonArea();
    }
}
