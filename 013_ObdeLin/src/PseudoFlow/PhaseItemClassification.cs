/*
 * Converts each PhaseItem value to a fixed integer code through one switch, with no lookup table
 * or shared state. The codes are grouped by hundreds: 0 to 8 for なし and the 基本データ items, 100s for
 * 河道, 200s for 氾濫原, 300s for 下水道 and 400s for 計算. The hundreds digit therefore identifies the
 * group.
 */
using System;

namespace PseudoFlow
{
    /// <summary> 作業フェーズのオプション分類に用いるユーティリティクラスです。</summary>
    public static class PhaseItemClassification
    {
        /// <summary>PhaseItem 列挙型の値を int 型に変換します。</summary>
        /// <param name="value">PhaseItem 型の値。</param>
        /// <returns>値に対応した int 型の値。</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">value が未知である場合。</exception>
        public static int ToIntValue(this PhaseItem value)
        {
            // The code comes from the explicit case list, not from the enum's underlying value.
            // For example, 氾濫原潮位 maps to 209, so 209 / 100 = 2 gives its group and 209 % 100 = 9
            // gives its position within that group.
            switch(value)
            {
                case PhaseItem.なし:
                    return 0;
                case PhaseItem.解析エンジン選択:
                    return 1;
                case PhaseItem.基本データ解析種別:
                    return 2;
                case PhaseItem.基本データ背景地図:
                    return 3;
                case PhaseItem.基本データメッシュ範囲:
                    return 4;
                case PhaseItem.基本データ計算対象エリア:
                    return 5;
                // Code 6 is never returned, so the codes in this group are not contiguous.
                case PhaseItem.基本データ時系列データ:
                    return 7;
                case PhaseItem.基本データ次ステージ:
                    return 8;
                case PhaseItem.河道河道網:
                    return 100;
                case PhaseItem.河道破堤地点:
                    return 101;
                case PhaseItem.河道調節池:
                    return 102;
                case PhaseItem.河道次ステージ:
                    return 103;
                // The 氾濫原 group starts at 201, so 200 is never produced.
                case PhaseItem.氾濫原地盤高:
                    return 201;
                case PhaseItem.氾濫原底面粗度係数:
                    return 202;
                case PhaseItem.氾濫原建物占有率:
                    return 203;
                case PhaseItem.氾濫原不浸透面積率:
                    return 204;
                case PhaseItem.氾濫原降雨データ:
                    return 205;
                case PhaseItem.氾濫原盛土:
                    return 206;
                case PhaseItem.氾濫原水路データ:
                    return 207;
                case PhaseItem.氾濫原ポンプデータ:
                    return 208;
                case PhaseItem.氾濫原潮位:
                    return 209;
                case PhaseItem.氾濫原ダミーメッシュ:
                    return 210;
                case PhaseItem.氾濫原次ステージ:
                    return 211;
                case PhaseItem.下水道マンホール:
                    return 300;
                case PhaseItem.下水道メッシュ排水区:
                    return 301;
                case PhaseItem.下水道管路:
                    return 302;
                case PhaseItem.下水道排水区詳細:
                    return 303;
                case PhaseItem.下水道排水ポンプ場:
                    return 304;
                case PhaseItem.下水道次ステージ:
                    return 305;
                case PhaseItem.計算流出境界条件:
                    return 400;
                case PhaseItem.計算時間定義:
                    return 401;
                case PhaseItem.計算解析実行:
                    return 402;
                case PhaseItem.計算結果表示:
                    return 403;
                // Any value without a case, such as an integer cast to PhaseItem outside the
                // listed members, throws rather than falling back to 0 for なし.
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
