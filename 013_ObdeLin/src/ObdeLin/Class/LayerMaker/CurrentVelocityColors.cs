/*
 * Turns a current velocity and a water level into a translucent risk color and a matching risk
 * level from 0 to 2. GetMatrixIndex sorts each value into bucket 0, 1 or 2. The water level bucket
 * picks the row and the velocity bucket picks the column in two parallel 3x3 tables, where
 * Possible pairs with 0, Difficult with 1 and Impossible with 2. GetLevelForRiskLevelColor turns
 * such a color's ARGB value back into that level.
 */
using System.Drawing;

namespace ObdeLin.Class.LayerMaker
{
    /// <summary>
    ///     流速色設定保持クラス
    /// </summary>
    public class CurrentVelocityColors
    {
        public enum RiskLevel
        {
            Possible,
            Difficulty,
            Impossible
        }

        /// <summary>
        /// The row is the water level bucket and the column is the velocity bucket. Each entry must
        /// equal the level of the color at the same place in _drawColorMartix.
        /// </summary>
        private readonly int[][] _drawColorLevelMartix;
        private readonly Color[][] _drawColorMartix;
        /// <summary>
        /// All three colors use alpha 130 so the layer stays see-through, and
        /// GetLevelForRiskLevelColor matches on these exact ARGB values.
        /// </summary>
        private readonly Color _drawColotOfDifficult = Color.FromArgb(130, Color.Yellow.R, Color.Yellow.G, Color.Yellow.B);
        private readonly Color _drawColotOfImpossible = Color.FromArgb(130, Color.Red.R, Color.Red.G, Color.Red.B);

        private readonly Color _drawColotOfPossible = Color.FromArgb(130, Color.LightSkyBlue.R, Color.LightSkyBlue.G,
                                                                     Color.LightSkyBlue.B);

        public CurrentVelocityColors()
        {
            _drawColorMartix = new[]
                {
                    new[] {_drawColotOfPossible, _drawColotOfPossible, _drawColotOfDifficult},
                    new[] {_drawColotOfPossible, _drawColotOfDifficult, _drawColotOfImpossible},
                    new[] {_drawColotOfDifficult, _drawColotOfImpossible, _drawColotOfImpossible}
                };


            _drawColorLevelMartix = new[]
                {new[] {0, 0, 1}, new[] {0, 1, 2}, new[] {1, 2, 2}};
        }

        /// <summary>
        /// Example: velocity 0.7 and water level 1.2 give column 1 and row 2, which picks the
        /// Impossible color.
        /// </summary>
        public Color GetCurrentVelocityColor(double currentVolocity, double waterLevel)
        {
            int colorIndex = GetMatrixIndex(currentVolocity);
            int levelIndex = GetMatrixIndex(waterLevel);

            Color c = _drawColorMartix[levelIndex][colorIndex];

            return Color.FromArgb(c.A, c.R, c.G, c.B);
        }
        
        public Color GetCurrentVelocityColorForLevel(RiskLevel level)
        {
            int colorIndex;
            int levelIndex;
            switch (level)
            {
                case RiskLevel.Possible:
                    // Row 1 holds Possible, Difficult and Impossible in that order, so only the
                    // column changes from case to case.
                    levelIndex = 1;
                    colorIndex = 0;
                    break;
                case RiskLevel.Difficulty:
                    levelIndex = 1;
                    colorIndex = 1;
                    break;
                case RiskLevel.Impossible:
                    levelIndex = 1;
                    colorIndex = 2;
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("level");
            }
            
            Color c = _drawColorMartix[levelIndex][colorIndex];

            return Color.FromArgb(c.A, c.R, c.G, c.B);
        }

        /// <summary>
        ///     渡したカラーのレベルを取得(該当しなければ-1)
        /// </summary>
        public int GetLevelForRiskLevelColor(int drawColor)
        {
            int c1 = _drawColotOfPossible.ToArgb();
            int c2 = _drawColotOfDifficult.ToArgb();
            int c3 = _drawColotOfImpossible.ToArgb();

            // Compares packed ARGB integers, so a color with the same RGB but a different alpha
            // returns -1.
            if (drawColor == c1)
            {
                return 0;
            }
            if (drawColor == c2)
            {
                return 1;
            }
            if (drawColor == c3)
            {
                return 2;
            }
            return -1;
        }

        /// <summary>
        ///     同じカラーへ行き着くマトリクスからレベルを参照(戻りが0の時安全～2で危険)
        /// </summary>
        public int GetCurrentVelocityColorLevel(double currentVolocity, double waterLevel)
        {
            int colorIndex = GetMatrixIndex(currentVolocity);
            int levelIndex = GetMatrixIndex(waterLevel);

            // Uses the same lookup as GetCurrentVelocityColor, so velocity 0.7 and water level 1.2
            // return 2 here.
            return _drawColorLevelMartix[levelIndex][colorIndex];
        }

        /// <summary>
        ///     しきい値以下なら0、middleと変化したら1,HIGHなら2じゃよ
        /// </summary>
        private int GetMatrixIndex(double value)
        {
            // Values below 0.5 give 0, values from 0.5 up to but not including 1 give 1, and 1 or
            // more gives 2. Negative values and NaN fail both tests and give 0.
            if (value >= 0.5 && value < 1)
            {
                return 1;
            }
            if (value >= 1)
            {
                return 2;
            }
            return 0;
        }
    }
}
