/*
 * Two CustomTheme subclasses choose a VectorStyle for each feature row by reading an integer from
 * a named index column and using it as an index into an array of styles. Each array entry copies
 * the visibility, outline, line and symbol settings of the default style and takes its fill from
 * the same position in ColorTable. The catch-area theme starts with no colours, so its caller
 * fills ColorTable and then calls InitVectorStyle and UpdateVectorStyle. The weather-station theme
 * builds twenty styles and their colours itself. Rows whose table lacks the index column fall back
 * to DefaultStyle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using SharpMap.Data;
using SharpMap.Styles;
using SharpMap.Rendering.Thematics;

namespace SharpMap.Rendering.Thematics {
	/// <summary>
	/// インデックス列の値による主題図スタイルを作成するために必要なメソッド等を定義したクラスです。
	/// </summary>
    public class IxravioManHoleCatchAreaScopeTheme : CustomTheme
    {
        /// <summary>
        /// Holds one style per ColorTable entry, sized when InitVectorStyle last ran; GetMyStyle
        /// indexes into it using the row's column value.
        /// </summary>
        private VectorStyle[] _vectorStyle;
        private readonly string _ixravioManHoleCatchAreaIndexColumnName;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="ixravioManHoleCatchAreaIndexColumnName">インデックス列名</param>
        /// <param name="defaultStyle">デフォルトスタイル</param>
        public IxravioManHoleCatchAreaScopeTheme( string ixravioManHoleCatchAreaIndexColumnName,
            VectorStyle defaultStyle )
            : base( null )
        {
            // This list is replaced by a new empty one when Init calls InitColorTable below.
            ColorTable = new List<Color>();
            // The theme's style for each row comes from GetMyStyle, assigned here because
            // base(null) supplies no delegate.
            this.StyleDelegate = GetMyStyle;
            _ixravioManHoleCatchAreaIndexColumnName = ixravioManHoleCatchAreaIndexColumnName;
            this.DefaultStyle = defaultStyle;

            // After Init the colour table and the style array are both empty. A caller must add
            // colours and then call InitVectorStyle and UpdateVectorStyle before any row carrying
            // the index column can be styled.
            Init();
        }

        /// <summary>
        /// 色テーブルを取得または設定します。
        /// </summary>
        public List<Color> ColorTable { get; set; }

        /// <summary>
        /// VectorStyle型配列を作成します。
        /// </summary>
        public void UpdateVectorStyle()
        {
            // With no colours there is nothing to apply, so the existing styles are left as they
            // are.
            if (ColorTable.Count == 0)
            {
                return;
            }
            int i = 0;
            // The loop walks the array, not the table, so ColorTable needs at least as many
            // entries as the array; that holds when it is unchanged since InitVectorStyle. For
            // example, three colours give three styles filled from ColorTable[0] to [2], but
            // removing one colour afterwards makes the third lookup throw.
            foreach (VectorStyle item in _vectorStyle)
            {
                item.Fill = new SolidBrush(ColorTable[i++]);
            }
        }

        /// <summary>
        /// テーマの初期化を行います。
        /// </summary>
        public void Init()
        {
            // Order matters: the table is reset first, the array is then sized from its count (0),
            // and the fill step returns early on the empty table. Calling Init later discards any
            // colours already added.
            InitColorTable();
            InitVectorStyle();  
            UpdateVectorStyle();
        }

        /// <summary>
        /// VectorStyle型配列の初期化を行います。
        /// </summary>
        public void InitVectorStyle()
        {
            // The cast throws if DefaultStyle has been replaced by a non-VectorStyle, and a null
            // DefaultStyle makes the property reads below throw once the loop runs.
            VectorStyle shapeStyle = (VectorStyle) DefaultStyle;

            _vectorStyle = new VectorStyle[ColorTable.Count];
            for (int i = 0; i < ColorTable.Count; i++)
            {
                // Fill is not set here; UpdateVectorStyle assigns it from ColorTable afterwards.
                _vectorStyle[i] =
                    new VectorStyle
                        {
                            Enabled = shapeStyle.Enabled,
                            EnableOutline = shapeStyle.EnableOutline,
                            Line = shapeStyle.Line,
                            MaxVisible = shapeStyle.MaxVisible,
                            MinVisible = shapeStyle.MinVisible,
                            Outline = shapeStyle.Outline,
                            Symbol = shapeStyle.Symbol,
                            SymbolOffset = shapeStyle.SymbolOffset,
                            SymbolRotation = shapeStyle.SymbolRotation,
                            SymbolScale = shapeStyle.SymbolScale
                        };
            }
        }

        private void InitColorTable()
        {
            ColorTable = new List<Color>();
        }

        private IStyle GetMyStyle(FeatureDataRow dr)
        {
            if (dr.Table.Columns.Contains(_ixravioManHoleCatchAreaIndexColumnName))
            {
                // The cell must hold a boxed int within the array bounds; for example, a value of
                // 2 returns the style filled with ColorTable[2]. Any other type, DBNull, or an
                // index past the end throws.
                return _vectorStyle[(int)dr[_ixravioManHoleCatchAreaIndexColumnName]];
            }
            return DefaultStyle;
        }
    }

    /// <summary>
    /// 観測所カラーテーマを定義したクラスです。
    /// </summary>
    public class WeathreStationScopeTheme : CustomTheme
    {
        /// <summary>
        /// This fixed number of styles is built by Init, so valid values in the index column run
        /// from 0 to 19.
        /// </summary>
        private const int MaxWeatherStations = 20;

        private VectorStyle[] _vectorStyle;
        private string _weatherStationIndexColumnName;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="weatherStationIndexColumnName">観測所インデックス列名</param>
        /// <param name="defaultStyle">デフォルトスタイル</param>
        public WeathreStationScopeTheme(string weatherStationIndexColumnName,
            VectorStyle defaultStyle)
            : base(null)
        {
            this.StyleDelegate = GetMyStyle;
            _weatherStationIndexColumnName = weatherStationIndexColumnName;
            this.DefaultStyle = defaultStyle;

            // Init must come after the DefaultStyle assignment, because it copies the default
            // style's settings into every station style.
            Init();
        }

        /// <summary>
        /// 色テーブルを取得または設定します。
        /// </summary>
        public List<Color> ColorTable { get; set; }

        /// <summary>
        /// VectorStyle型配列を更新します。
        /// </summary>
        public void UpdateVectorStyle()
        {
            // There is no empty check: each of the 20 styles reads ColorTable[i], so ColorTable
            // must hold at least 20 entries whenever this runs.
            int i = 0;
            foreach (VectorStyle item in _vectorStyle)
            {
                item.Fill = new SolidBrush(ColorTable[i++]);
            }
        }

        private void Init()
        {
            InitColorTable();

            VectorStyle shapeStyle = (VectorStyle) DefaultStyle;
            // Always builds 20 styles, regardless of how many colours InitColorTable adds.
            _vectorStyle = new VectorStyle[MaxWeatherStations];

            for (int i = 0; i < MaxWeatherStations; i++)
            {
                _vectorStyle[i] =
                    new VectorStyle
                        {
                            Enabled = shapeStyle.Enabled,
                            EnableOutline = shapeStyle.EnableOutline,
                            Line = shapeStyle.Line,
                            MaxVisible = shapeStyle.MaxVisible,
                            MinVisible = shapeStyle.MinVisible,
                            Outline = shapeStyle.Outline,
                            Symbol = shapeStyle.Symbol,
                            SymbolOffset = shapeStyle.SymbolOffset,
                            SymbolRotation = shapeStyle.SymbolRotation,
                            SymbolScale = shapeStyle.SymbolScale
                        };
            }

            UpdateVectorStyle();
        }

        private void InitColorTable()
        {
            ColorTable = new List<Color>();

            // Each colour gets an alpha of 200 out of 255, so station fills are partly
            // see-through; entry i colours station index i.
            ColorTable.Add(Color.FromArgb(200, Color.Black));
            ColorTable.Add(Color.FromArgb(200, Color.Orange));

            ColorTable.Add(Color.FromArgb(200, Color.ForestGreen));
            ColorTable.Add(Color.FromArgb(200, Color.NavajoWhite));

            ColorTable.Add(Color.FromArgb(200, Color.MediumSlateBlue));
            ColorTable.Add(Color.FromArgb(200, Color.IndianRed));

            ColorTable.Add(Color.FromArgb(200, Color.MidnightBlue));
            ColorTable.Add(Color.FromArgb(200, Color.Chartreuse));

            ColorTable.Add(Color.FromArgb(200, Color.Coral));
            ColorTable.Add(Color.FromArgb(200, Color.Magenta));

            ColorTable.Add(Color.FromArgb(200, Color.Olive));
            ColorTable.Add(Color.FromArgb(200, Color.OrangeRed));

            ColorTable.Add(Color.FromArgb(200, Color.SpringGreen));
            ColorTable.Add(Color.FromArgb(200, Color.DarkGoldenrod));

            ColorTable.Add(Color.FromArgb(200, Color.Pink));
            ColorTable.Add(Color.FromArgb(200, Color.DarkSeaGreen));

            ColorTable.Add(Color.FromArgb(200, Color.RosyBrown));
            ColorTable.Add(Color.FromArgb(200, Color.Chocolate));

            ColorTable.Add(Color.FromArgb(200, Color.LightSteelBlue));
            ColorTable.Add(Color.FromArgb(200, Color.HotPink));

            ColorTable.Add(Color.FromArgb(200, Color.IndianRed));
            ColorTable.Add(Color.FromArgb(200, Color.BlueViolet));
        }

        private void InitColorTable2()
        {
            const int intSlideNum = 20;
            int[,] aryColor = new int[intSlideNum, 3]{
                { 188, 081, 164 },
                { 172, 146, 028 },
                { 072, 207, 236 },
                { 206, 165, 024 },
                { 059, 140, 016 },
                { 118, 204, 229 },
                { 246, 034, 045 },
                { 248, 070, 234 },
                { 062, 221, 184 },
                { 008, 192, 033 },
                { 010, 196, 100 },
                { 199, 123, 230 },
                { 243, 014, 201 },
                { 040, 070, 107 },
                { 020, 234, 134 },
                { 142, 045, 237 },
                { 103, 147, 090 },
                { 070, 031, 218 },
                { 214, 223, 121 },
                { 220, 222, 179 }            
            };

            ColorTable = new List<Color>();
            for (int i = 0; i < intSlideNum; i++)
            {
                ColorTable.Add(Color.FromArgb(aryColor[i, 0], aryColor[i, 1], aryColor[i, 2]));
            }
        }

        private IStyle GetMyStyle(FeatureDataRow dr)
        {
            if (dr.Table.Columns.Contains(_weatherStationIndexColumnName))
            {
                // Same lookup as the catch-area theme, but against the fixed 20-entry array. A
                // value of 1 gets the translucent orange fill, while anything outside 0 to 19
                // throws.
                return _vectorStyle[(int)dr[_weatherStationIndexColumnName]];
            }
            return DefaultStyle;
        }
    }
}
