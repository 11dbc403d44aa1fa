using System;

namespace PseudoFlow
{
    /// <summary>
    /// ステージを表す列挙子
    /// </summary>
    [Serializable]
    public enum PhaseItem
    {
        /// <summary>
        /// なし
        /// </summary>
        なし = 0,
        #region 基本データ
        /// <summary>
        /// 解析エンジン選択
        /// </summary>
        解析エンジン選択 = 1,

        /// <summary>
        /// Values are grouped in ranges by stage: 0 to 8 for basic data, 100s for river, 200s for
        /// flood plain, 300s for sewer and 400s for calculation. 6 is not used.
        /// </summary>
        基本データ解析種別 = 2,

        /// <summary>
        /// ステージ「基本データ」の「背景地図」
        /// </summary>
        基本データ背景地図 = 3,

        /// <summary>
        /// メッシュの範囲
        /// </summary>
        基本データメッシュ範囲 = 4,

        /// <summary>
        /// 基本データ計算対象エリア
        /// </summary>
        基本データ計算対象エリア = 5,

        /// <summary>
        /// 時系列データ
        /// </summary>
        基本データ時系列データ = 7,

        /// <summary>
        /// 「基本データ」ステージの「次ステージ」ボタン
        /// </summary>
        基本データ次ステージ = 8,
        #endregion

        #region Stage 3
        /// <summary>
        /// 川概念図
        /// </summary>
        河道河道網 = 100,

        /// <summary>
        /// 破堤地点
        /// </summary>
        河道破堤地点 = 101,

        /// <summary>
        /// 調節池
        /// </summary>
        河道調節池=102,

        /// <summary>
        /// The next stage button of the river stage.
        /// </summary>
        河道次ステージ = 103,
        #endregion

        #region Stage 4
        /// <summary>
        /// Flood plain ground height; the flood plain stage runs from 201 to 211.
        /// </summary>
        氾濫原地盤高 = 201,

        /// <summary>
        /// StageⅣの底面粗度
        /// </summary>
        氾濫原底面粗度係数 = 202,

        氾濫原建物占有率 = 203,

        氾濫原不浸透面積率 = 204,

        氾濫原降雨データ = 205,

        氾濫原盛土 = 206,

        氾濫原水路データ = 207,

        氾濫原ポンプデータ = 208,

        /// <summary>
        /// 潮位データ。
        /// </summary>
        氾濫原潮位 = 209,

        /// <summary>
        /// ダミーメッシュデータ
        /// </summary>
        氾濫原ダミーメッシュ = 210,

        /// <summary>
        /// The next stage button of the flood plain stage.
        /// </summary>
        氾濫原次ステージ = 211,
        #endregion

        #region Stage 5
        /// <summary>
        /// The sewer stage starts at 300 and ends with its next stage button at 305.
        /// </summary>
        下水道マンホール = 300,

        下水道メッシュ排水区 = 301,

        下水道管路 = 302,

        /// <summary>
        /// StageⅤの雨量・降雨条件データ
        /// </summary>
        下水道排水区詳細 = 303,

        /// <summary>
        /// 排水区域（名称）データ
        /// </summary>
        下水道排水ポンプ場 = 304,

        下水道次ステージ = 305,
        #endregion

        #region Stage 6 (計算)
        /// <summary>
        /// 地表面氾濫原流出境界条件
        /// </summary>
        計算流出境界条件 = 400,

        /// <summary>
        /// Calculation time definition; the calculation stage runs from 400 to 403.
        /// </summary>
        計算時間定義 = 401,

        /// <summary>
        /// StageⅥの計算データ・その他
        /// </summary>
        計算解析実行 =402,

        /// <summary>
        /// The last phase is result display.
        /// </summary>
        計算結果表示 =403
        #endregion
    }
}
