/*
 * Paints on-screen instruction banners and a mesh-count warning onto the map's Graphics for a
 * rubber-band layer. Every public DrawGuide method builds a GraphicsPath from its prompt text in
 * the shared 14-point guide font, starting at (0, 10). It passes the path to DrawGuide, which
 * fills a light-yellow box around the glyph bounds, outlines it and then fills the text, so all
 * banners share one look and one place at the top left. DrawWarningOverMaxMeshCount works on its
 * own: it asks the layer for the app config and data manager, picks the limit and count by engine
 * class, and right-aligns red text in a white box near the top edge. Only the readonly brushes,
 * pen, font and start point are shared between calls.
 */
using System;
using System.Drawing.Drawing2D;
using ObdeLin.Class;
using System.Drawing;
using ObdeLin;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace SharpMap.Layers.Maker {
    public class RubberBandMaker {
        /// <summary>
        /// Source of the app config and data manager read by the warning; none of the guide methods
        /// touch it.
        /// </summary>
        readonly RubberBandLayer _rbl;
        /// <summary>
        /// Text fill and border pen share the same partly transparent colour (alpha 220 of 255), so
        /// a banner's border matches its text.
        /// </summary>
        private readonly System.Drawing.Brush _foreBrushForGuide = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(220, 64, 32, 00));
        private readonly System.Drawing.Pen _penForGuide = new Pen(System.Drawing.Color.FromArgb(220, 64, 32, 00), 2);
        /// <summary>
        /// Both backgrounds use alpha 220, so the map under a banner shows through faintly.
        /// </summary>
        private readonly System.Drawing.Brush _backBrushForGuide = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(220, System.Drawing.Color.LightYellow));
        private readonly System.Drawing.Brush _backBrushForWarning= new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(220, System.Drawing.Color.White));
        /// <summary>
        /// One font instance serves every guide prompt; only its family, style and size are handed
        /// to AddString, so the path text has em size 14 in path units.
        /// </summary>
        private readonly System.Drawing.Font _fontForGuide = new Font("ＭＳ ゴシック", 14);
        /// <summary>
        /// Every guide starts at this point, 10 units below the top-left corner, so two guides
        /// drawn in one paint would overlap.
        /// </summary>
        private readonly System.Drawing.Point _startPointForGuide = new Point(0, 10);

        /// <summary>
        /// Keeps only the layer reference; config and data are queried afresh on every warning
        /// draw.
        /// </summary>
        public RubberBandMaker(RubberBandLayer layer) {
            _rbl = layer;
        }
        
        /// <summary>
        /// 計算エリア最大数の警告を出す
        /// </summary>
        /// <param name="g">メソッドの引数</param>
        public void DrawWarningOverMaxMeshCount(System.Drawing.Graphics g) {
            // If either source is null the call ends before anything is drawn, so no warning
            // appears unless both exist.
            if (_rbl.GetAppConfig() == null) return;
            if (_rbl.GetDataManager() == null) return;

            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // The warning uses its own 16-point font, larger than the guides' font, and creates it
            // on each call.
            System.Drawing.Font f = new System.Drawing.Font("ＭＳ ゴシック", 16);

            // The engine class picks the wording: XIxravio reports the used mesh count, and any
            // other engine reports the calculation mesh count.
            bool isIxravio = _rbl.GetDataManager().EngineClass == AnalyzeEngine.XIxravio; 

            // {0} receives the current count and {1} the limit, once both are chosen below.
            String s = isIxravio ? "使用メッシュ数({0})が最大数({1})を超えています。" : "計算メッシュ数({0})が最大数({1})を超えています。";

            //メッシュ数の設定
            int maxMeshCnt = 0;
            // For this engine only meshes marked as calculated count: valid minus uncalculated,
            // e.g. 12000 valid with 2000 uncalculated gives 10000, checked against
            // MaxObnodorCalcMeshCount.
            int meshCnt = 0;
            // For XIxravio every valid mesh counts against MaxMeshCount, e.g. 12000 valid meshes
            // against a limit of 10000 shows 12000 and 10000.
            if (_rbl.GetDataManager().EngineClass == AnalyzeEngine.XIxravio) {
                maxMeshCnt = _rbl.GetAppConfig().MaxMeshCount;
                meshCnt = _rbl.GetDataManager().MeshMapData.ValidMeshCount;
            }
            else {
                maxMeshCnt = _rbl.GetAppConfig().MaxObnodorCalcMeshCount;
                meshCnt = _rbl.GetDataManager().MeshMapData.ValidMeshCount - _rbl.GetDataManager().MeshMapData.UnCalcMeshCount;
            }

            // With meshCnt 10000 and maxMeshCnt 8000 the message shows (10000) and (8000) in its
            // two brackets.
            s = string.Format(s, meshCnt, maxMeshCnt);

            // The width is measured with points as the page unit, where the 16-point font is 16
            // units tall, so the width is on the same scale as the path text, whose em size is
            // also 16 units. Switching to pixels then gives VisibleClipBounds in pixels for the
            // placement below. The page unit is still Pixel after this method returns.
            g.PageUnit = GraphicsUnit.Point;
            SizeF sz = g.MeasureString(s, f);
            g.PageUnit = GraphicsUnit.Pixel;

            // Starting the text at clip width minus measured width puts its right end near the
            // visible area's right edge, 14 units down. For example, a 1000-wide view and a
            // 400-wide message start the text at x 600.
            gp.AddString(s, f.FontFamily, (int)f.Style, f.Size, new PointF((float)(g.VisibleClipBounds.Width - sz.Width), 14), StringFormat.GenericDefault);

            // Bounds come from the glyph outlines and then grow by 10 on every side, e.g. a 400×20
            // text box becomes 420×40, with its corner moved 10 up and left.
            RectangleF rect = gp.GetBounds();
            rect.Inflate(10, 10);
            
            // Order matters: background first, then the 2-pixel red border, then the red text last
            // so nothing covers it.
            g.FillRectangle(this._backBrushForWarning, rect);
            g.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Red, 2), rect.X, rect.Y, rect.Width, rect.Height);
            g.FillPath(Brushes.Red, gp);
        }
        /// <summary>
        /// ガイド枠を表示
        /// </summary>
        /// <param name="g"></param>
        /// <param name="gp"></param>
        private void DrawGuide(System.Drawing.Graphics g, System.Drawing.Drawing2D.GraphicsPath gp) {
            // The box is the glyph bounds grown by 6 on each side, so a 500×40 prompt gets a
            // 512×52 box. Background, border and text are painted in that order so the text stays
            // on top.
            RectangleF rect = gp.GetBounds();
            rect.Inflate(6, 6);
            g.FillRectangle(this._backBrushForGuide, rect);
            g.DrawRectangle(this._penForGuide, rect.X, rect.Y, rect.Width, rect.Height);
            g.FillPath(this._foreBrushForGuide, gp);
        }

        public void DrawGuideDesignMeshArea(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Mesh range prompt: press the left button at the first corner, drag, and release at
            // the second.
            gp.AddString("『メッシュ範囲指定』 １点目で[左ボタン]を押したままマウス移動し、２点目で[左ボタン]を離す",
             _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
              _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }
        public void DrawGuideSetRectLowerLeft(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Mesh range prompt asking for the lower-left origin with a left click.
            gp.AddString("『メッシュ範囲指定』 原点(左下)指定：[左クリック]",
            _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
                _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }
        public void DrawGuideCreateCalcurateArea(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Calculation area prompt on two lines: left click adds a point, right click removes
            // one, Enter confirms and Esc cancels. The second line is indented with spaces.
            gp.AddString("『計算エリアの作成』 点追加：    [左クリック]   点削除：    [右クリック]\n                     エリア確定：[Enter]        キャンセル：[Esc]",
                _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
                 _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }
        public void DrawGuideSwitchCalcMesh(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Calculation-target area edit prompt: left click for calculation target.
            gp.AddString("『計算対象エリアの編集』 計算対象：　[左クリック]",
           _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
            _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }
        public void DrawGuideSwitchUnCalcMesh(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Non-target area edit prompt, again driven by a left click.
            gp.AddString("『計算対象外エリアの編集』 計算対象外：　[左クリック]",
            _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
             _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        public void DrawGuideSwitchNullCalcMesh(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Output-excluded area edit prompt: left click deletes.
            gp.AddString("『出力対象外エリアの編集』 削除：　[左クリック]",
               _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
                _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        public void DrawGuideIxravioSwitchRiverOrLakeMesh(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // River and lake edit prompt; the trailing line break adds no glyphs, so the box from
            // GetBounds fits the single visible line.
            gp.AddString("『河川・湖沼の編集』 河川・湖沼　：[左クリック]\n",
             _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
              _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }
        public void DrawGuideIxravioSeaSideMesh(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Tide-variation edit prompt: left click.
            gp.AddString("『潮位変動の編集』 潮位変動：[左クリック]",
           _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
            _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }
        /// <summary>
        /// 河道ポイントのガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideSetAnchorPoint(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // River channel edit prompt on three lines: left click selects a channel point, Esc
            // clears the selection, right click for other actions.
            gp.AddString("『河道の編集』 河道ポイント選択：[左クリック]\n                           選択解除：[Esc]\n                             その他：[右クリック]",
           _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
            _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }
        /// <summary>
        /// 河道の接続ガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideConnectRivers(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // River connection prompt: left click the point to connect to, and Esc cancels.
            gp.AddString("『河道の接続』 接続：接続したいポイントを[左クリック]\n                           キャンセル：[Esc]",
        _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
            _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        public void DrawGuideAddNewRiver(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // New river channel prompt, with the same add, remove, Enter and Esc keys as the
            // calculation area prompt.
            gp.AddString("『河道の追加』 点追加：[左クリック]   点削除：    [右クリック]\n               確定：  [Enter]        キャンセル：[Esc]",
            _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
             _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        public void DrawGuideSelectWetherStation(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Observation station selection prompt: left click selects, and Delete removes the
            // selected station.
            gp.AddString("『観測所』 選択：[左クリック]\n           削除：観測所を選択して[Delete]",
           _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
            _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        public void DrawGuideDesignWetherStation(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Station placement prompt: left click places.
            gp.AddString("『観測所』 配置：[左クリック]\n",
           _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
            _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        public void DrawGuideDesignObnodorAntiBorderLine(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Inflow and outflow prevention boundary line prompt: left click both places and
            // removes.
            gp.AddString("『流入出防止境界線』 配置・削除：[左クリック]",
           _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
            _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        public void DrawGuideSelectEmbank(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Embankment selection prompt: left click a mesh that has an embankment.
            gp.AddString("『盛土』 　選択：　盛土のあるメッシュを[左クリック]\n",
           _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
            _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        public void DrawGuideDesignEmban(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Embankment placement prompt; one left click toggles placement and removal.
            gp.AddString("『盛土』 配置・削除：[左クリック]",
           _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
            _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        public void DrawGuideDesignIxravioBulkEmbank(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Continuous embankment prompt on one line: left click adds a point, right click
            // removes the last one, and Enter confirms.
            gp.AddString("『盛土の連続配置』  配置点追加：    [左クリック]   　　最終点削除：    [右クリック]  配置確定：[Enter]",
                _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
                 _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        #region ポンプ・樋門

        /// <summary>
        /// ポンプ・樋門配置のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideDesignPumpAndSluice(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Pump and sluice gate prompt; left click places or removes.
            gp.AddString("『ポンプ・樋門』 配置・削除：[左クリック]",
          _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
           _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        #endregion

        #region 水路

        /// <summary>
        /// 単独水路選択のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideOfSingleSelectObnodorWaterWay(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Waterway selection prompt: left click picks one waterway.
            gp.AddString("『水路の選択』 水路指定：[左クリック]",
            _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
             _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        /// <summary>
        /// 水路単独配置のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideOfObnodorWaterWay(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Single waterway placement prompt; left click places or removes.
            gp.AddString("『水路の単独配置』  配置・削除：    [左クリック]\n",
             _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
              _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        /// <summary>
        /// 水路結合のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideOfConnectObnodorWaterWay(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Waterway connection prompt: left click selects, Shift plus left click toggles the
            // downstream link, and double click checks connections.
            gp.AddString("『水路』 選択：      [左クリック]　　      下流結合・非結合：[Shift]+[左クリック]\n　　　　 結合チェック：    [左ダブルクリック]",
            _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
             _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }        
        
        #endregion

        #region 排水路

        /// <summary>
        /// 排水路単独選択のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideOfSingleSelectIxravioWaterWay(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Drainage channel single-selection prompt: left click.
            gp.AddString("『排水路の単独選択』 排水路指定：[左クリック]",
            _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
             _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        /// <summary>
        /// 排水路単独配置のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideDesignIxravioSingleWaterWay(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Single drainage channel placement prompt; left click places or removes.
            gp.AddString("『排水路の単独配置』  配置・削除：    [左クリック]\n",
             _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
              _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        /// <summary>
        /// 排水路連続配置のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideDesignIxravioBulkWaterWay(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Continuous drainage channel prompt, with the same keys as the continuous embankment
            // prompt.
            gp.AddString("『排水路の連続配置』  配置点追加：    [左クリック]   　　最終点削除：    [右クリック]  配置確定：[Enter]\n",
             _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
              _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        /// <summary>
        /// 接続切り替え
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideDesignIxravioWwAndSgDisConnect(System.Drawing.Graphics g, bool isSewage = false) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();

            // isSewage defaults to false, so callers that omit it get the drainage channel
            // wording; true switches to sewer channels.
            string s = isSewage ?
                "『接続の切り替え』　　下水路の接続解除・再接続選択：[左クリック]" : 
                "『接続の切り替え』　　排水路の接続解除・再接続選択：[左クリック]";
                
            gp.AddString(s,
             _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
              _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        /// <summary>
        /// パラメータ一括入力のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideDesignIxravioBulkInputWwAndSg(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Bulk parameter input prompt: left click the start and then the end of the range to
            // fill.
            gp.AddString("『パラメータ一括入力』一括入力の起点→終点を選択してください：[左クリック]",
             _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
              _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        #endregion
        #region 排水機場

        /// <summary>
        /// 排水機場
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideDesignIxravioWwPumpAndSluice(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Drainage pump station prompt; left click places or removes.
            gp.AddString("『排水機場』 配置・削除：[左クリック]",
          _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
           _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }
        #endregion
        #region 人孔

        /// <summary>
        /// 人孔選択のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideSelectManhole(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Manhole selection prompt: left click selects one, Shift plus left click adds more,
            // and Delete removes the selection.
            gp.AddString("『人孔』 　単選択：　人孔を[左クリック]\n       　複数選択：人孔を[Shift]+[左クリック]\n       　削除：　　人孔を選択して[Delete]",
           _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
            _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        /// <summary>
        /// 人孔配置(門型流入水路)のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideDesignObnodorManhole(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Manhole placement prompt: left click places.
            gp.AddString("『人孔』 配置：　　[左クリック]\n",
           _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
            _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        public void DrawGuideDesignIxravioManhole(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Manhole prompt where a left click both places and removes.
            gp.AddString("『人孔』 配置・削除：[左クリック]",
           _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
            _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        public void DrawGuideIxravioManHolehCatchArea(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Catchment area prompt, with the same point and key set as the calculation area
            // prompt.
            gp.AddString("『集水領域の設定』 点追加：    [左クリック]   点削除：    [右クリック]\n                     エリア確定：[Enter]        キャンセル：[Esc]",
                _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
                 _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        #endregion

        #region 管路

        /// <summary>
        /// 管路線選択のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideSelectObnodorDuctLine(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Duct line selection prompt, mirroring the manhole one: single select, Shift
            // multi-select, and Delete.
            gp.AddString("『管路』 単選択：　管路を[左クリック]\n       　複数選択：管路を[Shift]+[左クリック]\n       　削除：　　管路を選択して[Delete]",
            _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
             _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        /// <summary>
        /// 管路線配置(門型流入水路)のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideDesignObnodorDuctLine(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Duct line placement prompt: left click the upstream manhole, then the downstream
            // one.
            gp.AddString("『管路』 配置：上流人孔を[左クリック]し、次に下流人孔を[左クリック]\n",
           _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
            _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        #endregion

        #region 下水路

        /// <summary>
        /// 下水路選択のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideOfSingleSelectIxravioSewage(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Sewer selection prompt: left click a line.
            gp.AddString("『下水路選択』 選択：　管路を[左クリック]\n",
            _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
             _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        /// <summary>
        /// 下水路単独配置のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideDesignIxravioSingleSewage(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Single sewer placement prompt; left click places or removes.
            gp.AddString("『下水路の単独配置』  配置・削除：    [左クリック]\n",
             _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
              _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        /// <summary>
        /// 下水路連続配置のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideDesignIxravioBulkSewage(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Continuous sewer placement prompt, with the add, remove-last and Enter keys of the
            // other continuous prompts.
            gp.AddString("『下水路の連続配置』  配置点追加：    [左クリック]   　　最終点削除：    [右クリック]  配置確定：[Enter]\n",
             _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
              _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        #endregion

        #region 下水機場

        /// <summary>
        /// 下水機場
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideDesignIxravioSgPumpAndSluice(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Sewer pump station prompt; left click places or removes.
            gp.AddString("『下水機場』 配置・削除：[左クリック]",
          _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
           _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        #endregion
        #region 水路補助関係

        #region ゲート人孔

        /// <summary>
        /// ゲート人孔選択のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideSetDuctLinePumpGateManHole(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Gate manhole selection prompt: left click the manhole.
            gp.AddString("『ゲート人孔選択』 人孔指定：[左クリック]",
           _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
            _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        #endregion

        #region ポンプ人孔

        /// <summary>
        /// ポンプ人孔選択のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideSetDuctLinePumpPumpManHole(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Pump manhole selection prompt, with the same single left click.
            gp.AddString("『ポンプ人孔選択』 人孔指定：[左クリック]",
           _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
            _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        #endregion

        #region 管路選択

        /// <summary>
        /// 管路線選択(自由放流)のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideSetDuctLinePumpFreeFallDuctLine(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Free-discharge prompt: left click the destination duct line.
            gp.AddString("『自由放流 排出先管路選択』 管路指定：[左クリック]",
            _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
             _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        /// <summary>
        /// 管路線選択(雨水)のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideSetDuctLinePumpRainDuctLine(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Rainwater prompt: left click the destination duct line.
            gp.AddString("『雨水 排出先管路選択』 管路指定：[左クリック]",
           _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
            _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        /// <summary>
        /// 管路線選択(汚水)のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideSetDuctLinePumpSlurryDuctLine(System.Drawing.Graphics g) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // Sewage prompt: left click the destination duct line.
            gp.AddString("『汚水 排出先管路選択』 管路指定：[左クリック]",
           _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
            _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }

        #endregion

        #endregion

        #region 流域未登録処理
        /// <summary>
        /// 流域未登録エリアの作成(霞ヶ浦)のガイドを表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawGuideCreateRegion(System.Drawing.Graphics g,string headerTerxt) {
            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            // The caller's header goes inside the brackets on the first line, and a null header
            // concatenates as empty, leaving the brackets empty. The next two lines list the add,
            // remove, Enter and Esc keys.
            string terxt1 = "『"+headerTerxt+"』\n  点追加：    [左クリック]   点削除：    [右クリック]\n  エリア確定：[Enter]        キャンセル：[Esc]";
            gp.AddString(terxt1,
                _fontForGuide.FontFamily, (int)this._fontForGuide.Style,
                 _fontForGuide.Size, this._startPointForGuide, StringFormat.GenericDefault);

            DrawGuide(g, gp);
        }
        #endregion
    }
}
