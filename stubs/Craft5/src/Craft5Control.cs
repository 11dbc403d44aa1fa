using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using g_cr5gen4Lib;
using static System.FormattableString;

// Stand-in for the Craft5 CAD drawing control (the g_cr5gen4 ActiveX, CLSID 3efacea4-2f08-481e-943f-1ac7df28a046, with
// its interface _Dg_cr5gen4 of part 006), which Axg_cr5gen4 (part 002) hosts where the ActiveX cannot be created. The CAD
// system is not rebuilt: this keeps the paper, scale and coordinate settings, layers, line types and shapes (lines,
// arrows, text) it is given, and SaveFile writes them as a plain text listing whatever the file's extension. The members
// the program does not call throw NotSupportedException.
namespace Craft5 {
	public class Craft5Control : _Dg_cr5gen4 {
		readonly List<string> settings = new List<string>();
		readonly SortedDictionary<short, string> layers = new SortedDictionary<short, string>();
		readonly List<string> lineTypes = new List<string>();
		readonly List<string> shapes = new List<string>();
		readonly List<string> points = new List<string>();
		string shape = "LINE";
		short layer, lineType;
		int fillColor = -1;

		public short ClientBorder { get; set; }
		public short StaticBorder { get; set; }
		public uint BackColor { get; set; }

		/// <summary>Starts an empty drawing (the line types are kept until InitLineType).</summary>
		public void Initialize() {
			settings.Clear();
			layers.Clear();
			shapes.Clear();
			points.Clear();
			shape = "LINE";
			layer = lineType = 0;
			fillColor = -1;
		}

		public void InitLineType() => lineTypes.Clear();

		/// <summary>Adds one line type per line style code (0 solid, 1 dash, 2 dot, 3 dash-dot, 4 dash-dot-dot), width 1, black.</summary>
		public void SetDefaultLineType() {
			for (short style = 0; style < 5; style++)
				AddLineType("Default", style, 1, 0, 0xFFFFFF);
		}

		/// <summary>Colours are 0x00BBGGRR on a white and on a black background; returns the line type's number.</summary>
		public short AddLineType(string lpName, short nStyle, short width, int color1, int color2) {
			lineTypes.Add(Invariant($"LINETYPE\t{lineTypes.Count}\t{lpName}\tstyle={nStyle}\twidth={width}\tcolor={color1:X6},{color2:X6}"));
			return (short)(lineTypes.Count - 1);
		}

		public void SetPaperInfo(short nType, short bAutoSize, double edgeSize, double xSize, double ySize) =>
			settings.Add(Invariant($"PAPER\ttype={nType}\tauto={bAutoSize}\tedge={edgeSize}\tsize={xSize},{ySize}"));

		public void SetPropScale(short scale) => settings.Add(Invariant($"SCALE\t{scale}"));

		public void SetCoordSpacifyRealscale(short bMeter, double PaperOriX, double PaperOriY, double FieldX, double FieldY) =>
			settings.Add(Invariant($"REALSCALE\tmeter={bMeter}\tpaper={PaperOriX},{PaperOriY}\tfield={FieldX},{FieldY}"));

		public void SetLayerName(short num, string lpName, string lpExportName) => layers[num] = Invariant($"LAYER\t{num}\t{lpName}\t{lpExportName}");

		public void SetPropLayer(short layer) => this.layer = layer;

		public void SetPropLineType(short lineType) => this.lineType = lineType;

		/// <summary>-1 is no fill.</summary>
		public void SetFillColor(int fillcolor) => fillColor = fillcolor;

		public void AddPoint(double x, double y) => points.Add(Invariant($"{x},{y}"));

		public void CreateLine() => shape = "LINE";

		public void CreateArrow(string lpText, double textWd, double textHt, double textBk) =>
			shape = Invariant($"ARROW\ttext={lpText}\tsize={textWd},{textHt},{textBk}");

		/// <summary>Enters the line or arrow begun by CreateLine or CreateArrow, through the points added since the last shape.</summary>
		public void EntryShape() {
			shapes.Add($"{shape}\t{Properties()}\tfill={(fillColor == -1 ? "none" : fillColor.ToString("X6"))}\t{string.Join(" ", points)}");
			points.Clear();
			shape = "LINE";
		}

		public void CreateText(string lpText, double x, double y, double width, double hight, double blank, double angle, short position) =>
			shapes.Add(Invariant($"TEXT\t{Properties()}\ttext={lpText}\tat={x},{y}\tsize={width},{hight},{blank}\tangle={angle}\tposition={position}"));

		/// <summary>Nothing is shown.</summary>
		public void UpdateView() {
		}

		/// <summary>Writes the listing: 1 when it is written, 0 when it cannot be.</summary>
		public short SaveFile(string lpFilename) {
			try {
				File.WriteAllLines(lpFilename, new[] { "Craft5 drawing (stand-in listing)" }.Concat(settings).Concat(layers.Values).Concat(lineTypes).Concat(shapes));
				return 1;
			} catch (Exception) {
				return 0;
			}
		}

		string Properties() => $"layer={layer}\tlinetype={lineType}";

		static NotSupportedException NotInStandIn() => new NotSupportedException("The Craft5 stand-in does not do this.");

		public void AboutBox() => throw NotInStandIn();
		public short LoadFile(string lpFilename) => throw NotInStandIn();
		public void SetPropGroup(short group) => throw NotInStandIn();
		public void CreateCircle(double ox, double oy, double rad) => throw NotInStandIn();
		public void CreateArc(double ox, double oy, double rad, double angle1, double angle2) => throw NotInStandIn();
		public void CreateEllipseCs(double ox, double oy, double angle0, double lenghA, double lenghB) => throw NotInStandIn();
		public void CreateEllipseOp(double ox, double oy, double angle0, double angleS, double angleE, double lengthA, double lengthB) => throw NotInStandIn();
		public void CreateSplineSc() => throw NotInStandIn();
		public void CreateSplineOp() => throw NotInStandIn();
		public void CreateCrossHatch(short nPtnID, double width1, double width2, double angle) => throw NotInStandIn();
		public void CreatePatternHatch(string lpPathName) => throw NotInStandIn();
		public void CreateSizeLine(double LeftTopX, double LeftTopY, double RightTopX, double RightTopY, double LeftBottomX, double LeftBottomY, double RightBottomX, double RightBottomY, short Unit, short Digit) => throw NotInStandIn();
		public void SetCoordSpacifyOnthePaper() => throw NotInStandIn();
		public short QueryShape(int index, ref int lpVariantShape) => throw NotInStandIn();
		public void EndQueryShape(ref int lpVariantShape) => throw NotInStandIn();
		public int PreQueryShape(ref int lpVariantShape, short nShapeType, string lpLayerName) => throw NotInStandIn();
		public string GetLayerInfo(short nLayerNum, ref int nItemCount) => throw NotInStandIn();
		public void SetSizeLineExt(short ArrowPos, short AutoText, string lpText, short TextPosAuto, double TextPosX, short TextPosY) => throw NotInStandIn();
		public void SetDependLinetypeId(short layer, short lineType) => throw NotInStandIn();
		public void CreateSizeLine2(double LeftTopX, double LeftTopY, double RightTopX, double RightTopY, double LeftBottomX, double LeftBottomY, double RightBottomX, double RightBottomY, short Unit, short Digit, short nKind, double dSubExt, double dSubBlk, double dLength, double dSizeExt, double dFSize) => throw NotInStandIn();
		public void SetUseColorType(short nColorType) => throw NotInStandIn();
		public void CreateArrow2(string lpText, double textWd, double textHt, double textBk, double dLength) => throw NotInStandIn();
		public double GetFieldOrignX() => throw NotInStandIn();
		public double GetFieldOrignY() => throw NotInStandIn();
		public void Print(short paperType, short orient) => throw NotInStandIn();
		public short FileOpen(string pathname) => throw NotInStandIn();
		public void CreateImageObj(string pathname) => throw NotInStandIn();
		public void CreateImageObj2(string pathname, double left, double right, double bottom, double top) => throw NotInStandIn();
		public void SetMouseWheel(int bOn) => throw NotInStandIn();
		public void SetSenSyakudo(double d1, double d2, double d3, double d4) => throw NotInStandIn();
		public void SetDXFColorKind(short nKind) => throw NotInStandIn();
		public void CreateArrow3(string lpText, double textWd, double textHt, double textBk, double dLength, short nArrows, short nYobi, double dYobi) => throw NotInStandIn();
		public short AddLineType2(string lpName, short nStyle, short width, double width2, int color1, int color2, short segment, ref double segment_len) => throw NotInStandIn();
	}
}
