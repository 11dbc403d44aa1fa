/*
 * Maps four common hatching layouts to the CAD library's short pattern codes through ToShortValue.
 * These codes are not the declaration order: SquareDiagonal gives 3, RhombusDiagonal gives 4, and
 * no member produces 2.
 */
using System;

namespace Dorlevel.Craft5.Wrapper.Config
{
    /// <summary>
    /// よく使うハッチング配置用の列挙体
    /// </summary>
    public enum Craft5HatchPattern
    {
        /// <summary>
        /// 通常ハッチング
        /// </summary>
        NormalDiagonal,

        /// <summary>
        /// 斜めハッチング
        /// </summary>
        DoubleDiagonal,

        /// <summary>
        /// 四角ハッチング
        /// </summary>
        SquareDiagonal,

        /// <summary>
        /// 菱形ハッチング
        /// </summary>
        RhombusDiagonal
    }

    /// <summary>
    /// ハッチング配置用クラスの列挙体拡張クラスです。
    /// </summary>
    public static class Craft5HatchPatternClassification
    {
        /// <summary>
        /// CADライブラリ用の設定値に変換します。
        /// </summary>
        /// <param name="value">ハッチングパターン</param>
        /// <returns>CADライブラリ用の設定値</returns>
        public static short ToShortValue(this Craft5HatchPattern value)
        {
            // Each code is written out per member rather than taken from the member's position, so
            // reordering the enum leaves the codes unchanged. A new member still needs an explicit
            // case here.
            switch (value)
            {
                case Craft5HatchPattern.NormalDiagonal:
                    return 0;

                case Craft5HatchPattern.DoubleDiagonal:
                    return 1;

                case Craft5HatchPattern.SquareDiagonal:
                    return 3;

                case Craft5HatchPattern.RhombusDiagonal:
                    return 4;

                default:
                    // Thrown only for values cast from integers outside the four members.
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
