/*
 * Wraps a drawing control held as a late-bound dynamic object and exposes typed C# methods that
 * forward to it. Most methods pass their arguments straight through: they split PointD values into
 * X and Y, and they turn enums into short codes through the Classification helpers. A few add
 * their own logic: choosing paper dimensions by orientation, range-checking a hatch interval,
 * rewriting a file extension before saving, and packing Color values into integers. Lines, splines
 * and hatches take no coordinates here, so the only way this class supplies points to the control
 * is through AddPoint. Dispose just drops the reference, and every later call then fails at
 * runtime.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Dynamic;
using System.IO;
using Dorlevel.Craft5.Wrapper.Config;
using Dorlevel.Craft5.Wrapper.Geometry;

namespace Dorlevel.Craft5.Wrapper
{
    /// <summary>
    /// clsif.ocxをラップしたクラスです。DorlevelCraft側で作る部分はこちらを作成してください。
    /// </summary>
    public class ComInterface : IDisposable
    {
        /// <summary>
        /// Every public method goes through this field by late binding, so member names and
        /// argument types are resolved only when a call runs. A misspelt member or a wrong argument
        /// type shows up as a runtime exception, not a compile error.
        /// </summary>
        private dynamic _comInstance = null;


        #region コンストラクタ

        /// <summary>
        /// OCXのdynamicオブジェクトをもらって初期化します
        /// </summary>
        /// <param name="ocxInstance"></param>
        public ComInterface(object ocxInstance)
        {
            // The argument is stored without a null check. If it is null, the first forwarded call
            // throws at runtime rather than this constructor.
            _comInstance = ocxInstance;
        }

        #endregion

        #region 図面の初期化、図面の内容を画面表示へ反映

        /// <summary>
        /// 図面の初期化を行います。
        /// </summary>
        public void Initialize()
        {
            _comInstance.Initialize();
        }

        /// <summary>
        /// 画面へ表示を反映させ、表示を更新させます
        /// </summary>
        public void UpdateView()
        {
            _comInstance.UpdateView();
        }
        #endregion

        #region ペーパー初期化

        /// <summary>
        /// 線種を初期化します。
        /// </summary>
        public void InitLineType()
        {
            _comInstance.InitLineType();
        }

        /// <summary>
        /// 図面用紙の初期化を行います。
        /// </summary>
        /// <param name="paperSize">用紙サイズ</param>
        /// <param name="autoSize">用紙サイズを自動設定するかどうか</param>
        /// <param name="edgeSize">用紙回りの余白</param>
        /// <param name="xSize">自動設定がfalseの場合：X軸サイズ</param>
        /// <param name="ySize">自動設定がfalseの場合：Y軸サイズ</param>
        public void SetPaperInfo(Craft5PaperSize paperSize, bool autoSize, double edgeSize, double xSize, double ySize)
        {
            // The flag becomes 1 or 0 and is then converted with Convert.ToInt16, so the control
            // receives a 16-bit integer rather than a bool.
            var intAutoSize = autoSize ? 1 : 0;
            _comInstance.SetPaperInfo(Craft5PaperSizeClassification.ToShortValue(paperSize), Convert.ToInt16(intAutoSize), edgeSize, xSize, ySize);
        }

        /// <summary>
        /// 指定の縦横方向で用紙を設定します
        /// </summary>
        /// <param name="paperSize"></param>
        /// <param name="paperDirection"></param>
        /// <param name="edgeSize"></param>
        public void SetPaperInfo(Craft5PaperSize paperSize, Craft5PaperDirection paperDirection, double edgeSize)
        {
            switch (paperDirection)
            {
                case Craft5PaperDirection.Vertical:
                    // Vertical turns auto-size off (0) and sends the horizontal height as the X
                    // size and the horizontal width as the Y size. The sheet is therefore
                    // described with its sides swapped relative to the horizontal layout.
                    _comInstance.SetPaperInfo(Craft5PaperSizeClassification.ToShortValue(paperSize), 0, edgeSize, Craft5PaperSizeClassification.ToHorizontalPaperHeight(paperSize), Craft5PaperSizeClassification.ToHorizontalPaperWidth(paperSize));
                    break;
                case Craft5PaperDirection.Horizontal:
                    // Horizontal turns auto-size on (1) and sends zero for both sizes. Per the
                    // first overload's parameter docs, explicit sizes only matter when auto-size
                    // is off.
                    _comInstance.SetPaperInfo(Craft5PaperSizeClassification.ToShortValue(paperSize), 1, edgeSize, 0d, 0d);
                    break;
                default:
                    // Any integer cast to Craft5PaperDirection that matches neither member ends up
                    // here.
                    throw new ArgumentOutOfRangeException("paperDirection");
            }
        }

        #endregion

        #region レイヤ設定

        /// <summary>
        /// デフォルトの線種を設定します
        /// </summary>
        public void SetDefaultLineType()
        {
            _comInstance.SetDefaultLineType();
        }

        /// <summary>
        /// 出力時のレイヤー名を指定します。
        /// </summary>
        /// <param name="layerNumber"></param>
        /// <param name="layerName"></param>
        /// <param name="exportName"></param>
        public void SetLayerName(short layerNumber, string layerName, string exportName)
        {
            _comInstance.SetLayerName(layerNumber,layerName,exportName);
        }

        #endregion

        #region 円を作成
        
        /// <summary>
        /// 円を作成します
        /// </summary>
        /// <param name="centerOfCirclePos">円の中心座標</param>
        /// <param name="radius">半径</param>
        public void CreateCircle(PointD centerOfCirclePos, double radius)
        {
            _comInstance.CreateCircle(centerOfCirclePos.X, centerOfCirclePos.Y, radius);
        }

        /// <summary>
        /// 円弧を作成します
        /// </summary>
        /// <param name="centerOfCirclePos">円の中心座標</param>
        /// <param name="radius">半径</param>
        /// <param name="startAngle">開始角度</param>
        /// <param name="endAngle">終了角度</param>
        public void CreateArc(PointD centerOfCirclePos, double radius, double startAngle, double endAngle)
        {
            _comInstance.CreateArc(centerOfCirclePos.X,centerOfCirclePos.Y,radius,startAngle,endAngle);
        }

        #endregion

        #region 文字

        /// <summary>
        /// 文字を作図します
        /// </summary>
        /// <param name="displayText">表示文字列</param>
        /// <param name="originPos">原点</param>
        /// <param name="oneCharWidth">横最大幅</param>
        /// <param name="charHeight">縦最大幅</param>
        /// <param name="textOffset">基準点</param>
        /// <param name="textAngle">回転角度(度数法)</param>
        /// <param name="characterSpacing">文字間隔</param>
        public void CreateText(string displayText, PointD originPos, double oneCharWidth, double charHeight, Craft5TextOffset textOffset, double textAngle, double characterSpacing = 0)
        {
            // The control receives characterSpacing before textAngle, with the offset code last.
            // This differs from this method's parameter order, so keep the mapping when adding or
            // reordering parameters.
            _comInstance.CreateText(displayText, originPos.X, originPos.Y, oneCharWidth, charHeight,characterSpacing ,textAngle, Craft5TextOffsetClassification.ToShortValue(textOffset));
        }

        #endregion

        #region スプライン

        /// <summary>
        /// 直前に取得した座標情報を標準スプライン(非パラメトリック型)として作図します。
        /// </summary>
        public void CreateSplineSc()
        {
            _comInstance.CreateSplineSc();
        }

        /// <summary>
        /// 直前に取得した座標情報をオープンスプライン化します。
        /// </summary>
        public void CreateSplineOp()
        {
            _comInstance.CreateSplineOp();
        }

        #endregion

        #region ペイント

        /// <summary>ハッチングを作図します。</summary>
        /// <param name="patternPathName">パターンのパス名</param>
        public void CreatePatternHatch(string patternPathName)
        {
            _comInstance.CreatePatternHatch(patternPathName);
        }

        /// <summary>矢印付きで文字列を作成します</summary>
        /// <param name="pathName">パス名</param>
        /// <param name="oneCharWidth">文字の横幅</param>
        /// <param name="textHeight">文字の縦幅</param>
        /// <param name="characterSpacing">文字間隔</param>
        public void CreateArrow(string pathName, double oneCharWidth, double textHeight, double characterSpacing=0)
        {
            // The arguments go to the control in the same order as the parameters. The spacing
            // defaults to 0 when the caller omits it.
            _comInstance.CreateArrow(pathName, oneCharWidth, textHeight, characterSpacing);
        }

        /// <summary>矢印付きで文字列を作成します。矢印の長さが指定できます</summary>
        /// <param name="pathName">パス名</param>
        /// <param name="oneCharWidth">文字の横幅</param>
        /// <param name="textHeight">文字の縦幅</param>
        /// <param name="arrowLegth">矢印の長さ</param>
        /// <param name="characterSpacing">文字間隔</param>
        public void CreateArrow2(string pathName, double oneCharWidth, double textHeight, double arrowLegth, double characterSpacing=0)
        {
            // The arrow length is the last argument to the control, after characterSpacing, which
            // is the reverse of this method's parameter order.
            _comInstance.CreateArrow2(pathName, oneCharWidth, textHeight, characterSpacing, arrowLegth);
        }

        /// <summary>クロスハッチングを行います</summary>
        /// <param name="hatchPattern"></param>
        /// <param name="diagonalInterval">線の基本間隔</param>
        /// <param name="diagonalInterval2">クロスとなる線の間隔</param>
        /// <param name="diagonalAngle">基準となる線の角度</param>
        public void CreateCrossHatch(Craft5HatchPattern hatchPattern, double diagonalInterval, double diagonalInterval2, double diagonalAngle)
        {
            // This overload forwards both intervals without any range check, unlike the
            // three-argument overload below.
            _comInstance.CreateCrossHatch(Craft5HatchPatternClassification.ToShortValue(hatchPattern), diagonalInterval, diagonalInterval2, diagonalAngle);
        }

        /// <summary>クロスハッチングを行います（間隔補間なし）</summary>
        /// <param name="hatchPattern">表現するパターン</param>
        /// <param name="diagonalInterval">線の基本間隔</param>
        /// <param name="diagonalAngle">基準となる線の角度</param>
        public void CreateCrossHatch(Craft5HatchPattern hatchPattern, double diagonalInterval, double diagonalAngle)
        {
            // The interval must lie in the inclusive range 0.1 to 1000. For example, 0.05 throws,
            // while 0.1 and 1000 pass. NaN fails both comparisons and also throws.
            if (diagonalInterval >= 0.1 && diagonalInterval <= 1000)
            {
                // The second interval is fixed at 0, so only the base interval and angle come from
                // the caller.
                _comInstance.CreateCrossHatch(Craft5HatchPatternClassification.ToShortValue(hatchPattern),diagonalInterval,0d, diagonalAngle);
            }
            else
            {
                throw new ArgumentException();
            }
        }

        #endregion


        #region 寸法

        /// <summary>図面用の寸法線を作成します。</summary>
        /// <param name="upperLeft">四角形の左上の座標</param>
        /// <param name="upperRight">四角形の右上の座標</param>
        /// <param name="lowerLeft">四角形の左下の座標</param>
        /// <param name="lowerRight">四角形の右下の座標</param>
        /// <param name="unit">図面の単位</param>
        /// <param name="digit">丸め桁</param>
        public void CreateSizeLine(PointD upperLeft, PointD upperRight, PointD lowerLeft, PointD lowerRight, Craft5DimensionTextUnit unit, short digit)
        {
            // The eight coordinates go in the order upper-left, upper-right, lower-left,
            // lower-right, each as X then Y. The unit code and rounding digit follow.
            _comInstance.CreateSizeLine(upperLeft.X, upperLeft.Y, upperRight.X, upperRight.Y, lowerLeft.X, lowerLeft.Y, lowerRight.X, lowerRight.Y, Craft5DimensionTextUnitClassification.ToShortValue(unit), digit);
        }

        /// <summary>図面用の寸法線を作成します。</summary>
        /// <param name="upperLeft">四角形の左上の座標</param>
        /// <param name="upperRight">四角形の右上の座標</param>
        /// <param name="lowerLeft">四角形の左下の座標</param>
        /// <param name="lowerRight">四角形の右下の座標</param>
        /// <param name="unit">図面の単位</param>
        /// <param name="digit"> 丸め桁 </param>
        /// <param name="extensionLineDeawInfo">寸法補助線を描く位置に関する情報</param>
        /// <param name="subExtensionLine"> 寸法補助線の長さ </param>
        /// <param name="subExtensionLineMargin"> 寸法補助線の反対側の余裕 </param>
        /// <param name="arrowFanLength"> 矢印の羽の長さ </param>
        /// <param name="arrowCentetLineLength"> 矢印の芯の長さ </param>
        /// <param name="fonesize">フォントサイズ</param>
        public void CreateSizeLine2(PointD upperLeft, PointD upperRight, PointD lowerLeft, PointD lowerRight, Craft5DimensionTextUnit unit, short digit, Craft5ExtLineSizeInfo extensionLineDeawInfo, double subExtensionLine, double subExtensionLineMargin, double arrowFanLength, double arrowCentetLineLength, double fonesize)
        {
            // The corner and unit arguments match CreateSizeLine. The extension-line info is
            // reduced to a short through its own ToShortValue, and the five sizing values follow
            // in parameter order.
            _comInstance.CreateSizeLine2(upperLeft.X, upperLeft.Y, upperRight.X, upperRight.Y, lowerLeft.X, lowerLeft.Y, lowerRight.X, lowerRight.Y, Craft5DimensionTextUnitClassification.ToShortValue(unit), digit, extensionLineDeawInfo.ToShortValue(), subExtensionLine, subExtensionLineMargin, arrowFanLength, arrowCentetLineLength, fonesize);
        }

        #endregion

        #region 線を引く

        /// <summary>
        /// 現在所持している座標から線を作図します。
        /// </summary>
        public void CreateLine()
        {
            // No coordinates are passed here. In the shown code, points reach the control only
            // through AddPoint.
            _comInstance.CreateLine();
        }
        #endregion

        #region 楕円
        
        /// <summary>楕円を作図します。</summary>
        /// <param name="ellipseCenterPos"> 楕円中心の座標 </param>
        /// <param name="angle"> X軸に対する楕円の傾斜角度 </param>
        /// <param name="angleStart"> 開始角度 </param>
        /// <param name="angleEnd"> 終了角度 </param>
        /// <param name="abscissaLength"></param>
        /// <param name="ordinateLength"></param>
        public void CreateEllipseOp(PointD ellipseCenterPos, double angle, double angleStart,double angleEnd, double abscissaLength, double ordinateLength)
        {
            _comInstance.CreateEllipseOp(ellipseCenterPos.X, ellipseCenterPos.Y, angle, angleStart, angleEnd, abscissaLength, ordinateLength);
        }

        #endregion

        #region 座標位置

        /// <summary>
        /// 座標紙面指定を行います。
        /// </summary>
        /// <param name="groupNumber">座標紙面指定のグループ</param>
        public void SetCoordSpacifyOnthePaper(short groupNumber)
        {
            _comInstance.SetCoordSpacifyOnthePaper();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// プロパティのレイヤを設定します。
        /// </summary>
        /// <param name="layerNumber">オブジェクトに属性付けするレイヤ</param>
        public void SetPropLayer(short layerNumber)
        {
            _comInstance.SetPropLayer(layerNumber);
        }

        /// <summary>
        /// プロパティのグループ設定。
        /// </summary>
        /// <param name="groupNumber">オブジェクトに属性付けするグループ</param>
        public void SetPropGroup(short groupNumber)
        {
            _comInstance.SetPropGroup(groupNumber);
        }

        /// <summary>プロパティのスケールを設定します。</summary>
        /// <param name="scale"></param>
        public void SetPropScale(short scale)
        {
            _comInstance.SetPropScale(scale);
        }

        /// <summary>プロパティの線種を設定します。</summary>
        /// <param name="lineType"></param>
        public void SetPropLineType(short lineType)
        {
            _comInstance.SetPropLineType(lineType);
        }

        /// <summary>座標の種類を実スケールに指定します。</summary>
        /// <param name="unit">座標の単位</param>
        /// <param name="paperOriginPos">紙面位置座標</param>
        /// <param name="fieldPos">基準座標</param>
        public void SetCoordSpacifyRealscale(Craft5ScaleUnit unit, PointD paperOriginPos, PointD fieldPos)
        {
            // The enum's default (zero) value is sent as 1 and every other value as 0, as a 16-bit
            // integer. The paper origin X and Y follow, then the field X and Y.
            _comInstance.SetCoordSpacifyRealscale(Convert.ToInt16(unit == default(Craft5ScaleUnit) ? 1 : 0), paperOriginPos.X, paperOriginPos.Y, fieldPos.X, fieldPos.Y);
        }

        #endregion

        #region 座標登録
        /// <summary>座標の登録を行います</summary>
        /// <param name="point"></param>
        public void AddPoint(PointD point)
        {
            _comInstance.AddPoint(point.X, point.Y);
        }

        /// <summary>変数で指定された複数の座標を追加登録します</summary>
        /// <param name="points">座標セット</param>
        public void AddPoint(List<PointD> points)
        {
            // A null list throws NullReferenceException here, and an empty list sends nothing.
            // Each point becomes its own AddPoint call, in list order.
            foreach (var p in points)
            {
               _comInstance.AddPoint(p.X, p.Y); 
            }
        }

        #endregion

        #region 線種登録

        /// <summary>
        /// 図面用線種を定義します。
        /// </summary>
        /// <param name="lineTypeName">線種名</param>
        /// <param name="lineStyle">Godai版の線種に該当するもの。「線」や「点線」「鎖線(一点鎖線)」などが指定できます</param>
        /// <param name="lineWidth">線の太さ</param>
        /// <param name="bgWhiteColor">背景白色での表示色</param>
        /// <param name="bgBlackColor">背景黒色での表示色</param>
        /// <returns>線種番号</returns>
        public short AddLineType(string lineTypeName,Craft5LineStyle lineStyle,short lineWidth,Color bgWhiteColor, Color bgBlackColor)
        {
            // Both colors are packed by ConvertColorToInt32, so their alpha channels are dropped
            // before reaching the control.
            var bgWhiteColorInt32 = ConvertColorToInt32(bgWhiteColor);
            var bgBlackColorInt32 = ConvertColorToInt32(bgBlackColor);

            // The control's result is converted to short at runtime, because the call is dynamic
            // and the method's return type is short. This is the same type SetPropLineType takes.
            return _comInstance.AddLineType(lineTypeName, Craft5LineStyleClassification.ToShortValue(lineStyle), lineWidth,
                    bgWhiteColorInt32, bgBlackColorInt32);
        }

        #endregion

        #region 立体

        /// <summary>立体図用のデータを図面へ登録します。</summary>
        public void EntryShape()
        {
            _comInstance.EntryShape();
        }

        #endregion

        #region ファイル操作

        /// <summary>図面を指定ファイル名で保存します。</summary>
        /// <param name="fileName">図面の保存ファイル名(拡張子付き)</param>
        public bool SaveFile(string fileName)
        {
            // Convert.ToBoolean maps a nonzero numeric result to true, zero to false, and a null
            // result to false.
            return Convert.ToBoolean(_comInstance.SaveFile(fileName));
        }

        /// <summary>図面を指定ファイル名で保存します。
        /// <p>拡張子が指定されていない場合も指定されたフォーマットで拡張子を自動的に補って保存を行います。</p>
        /// <p>指定されたファイル拡張子と異なる場合はそのファイル名を変換して保存を行います。</p>
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fileExt"></param>
        /// <returns></returns>
        public bool SaveFile(string fileName, CadFileExtension fileExt)
        {
            // Path.GetExtension returns null only for a null fileName, which gives false without
            // calling the control. A name with no extension yields an empty string, not null.
            string ext = Path.GetExtension(fileName);
            if (ext == null)
            {
                return false;
            }

            // The result of GetExtension contains a single leading dot, so removing dots leaves
            // the bare extension to compare against.
            ext = ext.Replace(".", "");

            string convertFileName;
            // The comparison ignores case, so an extension differing from the target only in
            // letter case keeps the original name. An empty or different extension goes to
            // Path.ChangeExtension, which appends or replaces the part after the last dot.
            if (ext.ToUpper() != Craft5FileExtensionClass.ToStringValue(fileExt).ToUpper())
            {
                convertFileName = Path.ChangeExtension(fileName, Craft5FileExtensionClass.ToStringValue(fileExt));
            }
            else
            {
                convertFileName =  fileName;
            }
            return Convert.ToBoolean(_comInstance.SaveFile(convertFileName));
        }
        #endregion

        #region 色情報

        /// <summary>
        /// 塗りつぶしの色情報を設定します
        /// </summary>
        /// <param name="fillColor"></param>
        public void SetFillColor(Color fillColor)
        {
            //透過色
            if (fillColor == Color.Transparent)
            {
                // -1 is sent as the transparent marker. Color equality also compares named-color
                // state, so only the named Color.Transparent takes this branch. A zero-alpha color
                // built from ARGB values goes to the else branch and loses its alpha during
                // packing.
                _comInstance.SetFillColor(-1);
            }
            else
            {
                _comInstance.SetFillColor(ConvertColorToInt32(fillColor));
            }
        }

        #endregion

        #region イメージを貼り付ける


        /// <summary>
        /// イメージを貼り付けます。
        ///
        /// 座標プロパティに座標紙面指定モードで指定してください
        /// </summary>
        /// <param name="imageFileFullPath"></param>
        /// <param name="lowerLeft"></param>
        /// <param name="upperRight"></param>
        public void CreateImageObj2(string imageFileFullPath, PointD lowerLeft, PointD upperRight)
        {
            // The control receives both X values first (lower-left, then upper-right) and then
            // both Y values, not the points one after another.
            _comInstance.CreateImageObj2(imageFileFullPath, lowerLeft.X, upperRight.X, lowerLeft.Y, upperRight.Y);
        }


        #endregion

        #region その他

        /// <summary>
        /// Packs a color into a 0x00BBGGRR integer: blue in the third byte, green in the second,
        /// red in the lowest, and alpha ignored. For example, red (255,0,0) gives "000000FF" = 255,
        /// and blue (0,0,255) gives "00FF0000" = 16711680.
        /// </summary>
        private int ConvertColorToInt32(Color value)
        {
            // ToString("X2") pads each channel to two hex digits, so the string is always eight
            // characters. The leading "00" keeps the top byte zero, and the parsed value stays
            // positive.
            var ccStr = "00" + value.B.ToString("X2") + value.G.ToString("X2") + value.R.ToString("X2");
            return Convert.ToInt32(ccStr, 16);
        }

        #endregion

        #region IDisposeの実装

        public void Dispose()
        {
            // A second Dispose finds the field already null and does nothing. After disposal, any
            // wrapper method makes a dynamic call on null and fails with a runtime binder
            // exception.
            if (!ReferenceEquals(_comInstance, null))
            {
                _comInstance = null;
            }
        }
        #endregion
    }
}
