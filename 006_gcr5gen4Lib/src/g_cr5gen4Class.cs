/*
 * Declares the managed face of a COM control, with no managed code: the class is ComImport, and
 * every property and method is an extern with no body, so the runtime routes each call to the COM
 * object behind this class. Constructing the class activates the object under the class Guid.
 * Casting an instance to one of its interfaces makes the runtime query the object for that
 * interface. Strings cross as BSTRs, and results come back as the short, int, double or string
 * each signature gives. Event hookup goes through the source interface named in
 * ComSourceInterfaces.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace g_cr5gen4Lib
{
	/// <summary>
	/// ClassInterfaceType.None stops the runtime from generating a class interface, so callers
	/// reach the members only through the implemented interfaces. The Guid is the class id that COM
	/// activation uses when `new` runs. If no server is registered under it, construction throws a
	/// COMException instead of returning an object. TypeLibTypeFlags.FCanCreate marks the type as
	/// creatable. The ComSourceInterfaces string is a list of event interface names separated by
	/// null characters and ended by the trailing pair of nulls.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("3EFACEA4-2F08-481E-943F-1AC7DF28A046")]
	[ComSourceInterfaces("g_cr5gen4Lib._Dg_cr5gen4Events\0\0")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class g_cr5gen4Class : _Dg_cr5gen4, g_cr5gen4, _Dg_cr5gen4Events_Event
	{
		/// <summary>
		/// Each accessor is marked InternalCall with MethodCodeType.Runtime, so no managed body
		/// exists and the runtime forwards the get and set to the COM object. Both sides are typed
		/// short, so callers must pass values that fit 16 bits.
		/// </summary>
		[DispId(1)]
		public virtual extern short ClientBorder
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(2)]
		public virtual extern short StaticBorder
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// DispId -501 is the standard OLE dispatch id for a back colour. The ComAliasName ties the
		/// uint to stdole.OLE_COLOR, so the value travels as the 32-bit colour word without
		/// conversion.
		/// </summary>
		[DispId(-501)]
		[ComAliasName("stdole.OLE_COLOR")]
		public virtual extern uint BackColor
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// DispId -552 is the standard OLE dispatch id for an about box. The call takes no
		/// arguments and returns nothing, so any result stays inside the COM object.
		/// </summary>
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void AboutBox();

		/// <summary>
		/// The two coordinates go to the COM object as doubles. The method returns nothing, so the
		/// caller gets no status from this call.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void AddPoint(double x, double y);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void EntryShape();

		/// <summary>
		/// The file name is marshalled as a BSTR for the call. The short result is handed back
		/// exactly as the COM object produces it, and this class assigns it no meaning.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern short LoadFile([MarshalAs(UnmanagedType.BStr)] string lpFilename);

		/// <summary>
		/// Takes a BSTR path like LoadFile and returns the COM object's short result unchanged.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern short SaveFile([MarshalAs(UnmanagedType.BStr)] string lpFilename);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CreateLine();

		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void UpdateView();

		/// <summary>
		/// Five scalar arguments travel by value. bAutoSize is a short rather than a bool, so the
		/// caller supplies its numeric value directly.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetPaperInfo(short nType, short bAutoSize, double edgeSize, double xSize, double ySize);

		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetDefaultLineType();

		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void InitLineType();

		/// <summary>
		/// Both strings are marshalled as separate BSTRs alongside the short layer number, in the
		/// order declared.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetLayerName(short num, [MarshalAs(UnmanagedType.BStr)] string lpName, [MarshalAs(UnmanagedType.BStr)] string lpExportName);

		[DispId(13)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetPropScale(short scale);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetPropLineType(short lineType);

		[DispId(15)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetPropLayer(short layer);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetPropGroup(short group);

		/// <summary>
		/// CreateCircle, CreateArc and the two ellipse methods pass only doubles by value. Their
		/// results, if any, stay inside the COM object.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CreateCircle(double ox, double oy, double rad);

		[DispId(18)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CreateArc(double ox, double oy, double rad, double angle1, double angle2);

		[DispId(19)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CreateEllipseCs(double ox, double oy, double angle0, double lenghA, double lenghB);

		[DispId(20)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CreateEllipseOp(double ox, double oy, double angle0, double angleS, double angleE, double lengthA, double lengthB);

		[DispId(21)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CreateSplineSc();

		[DispId(22)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CreateSplineOp();

		[DispId(23)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CreateCrossHatch(short nPtnID, double width1, double width2, double angle);

		[DispId(24)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CreatePatternHatch([MarshalAs(UnmanagedType.BStr)] string lpPathName);

		[DispId(25)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CreateArrow([MarshalAs(UnmanagedType.BStr)] string lpText, double textWd, double textHt, double textBk);

		/// <summary>
		/// Ten arguments: four x/y pairs named for the four corners, then the short values Unit and
		/// Digit.
		/// </summary>
		[DispId(26)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CreateSizeLine(double LeftTopX, double LeftTopY, double RightTopX, double RightTopY, double LeftBottomX, double LeftBottomY, double RightBottomX, double RightBottomY, short Unit, short Digit);

		[DispId(27)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetCoordSpacifyOnthePaper();

		[DispId(28)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetCoordSpacifyRealscale(short bMeter, double PaperOriX, double PaperOriY, double FieldX, double FieldY);

		/// <summary>
		/// The name goes as a BSTR. The two colours are 32-bit ints, while style and width are
		/// shorts. The short return value is passed back to the caller unchanged.
		/// </summary>
		[DispId(29)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern short AddLineType([MarshalAs(UnmanagedType.BStr)] string lpName, short nStyle, short width, int color1, int color2);

		[DispId(30)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CreateText([MarshalAs(UnmanagedType.BStr)] string lpText, double x, double y, double width, double hight, double blank, double angle, short position);

		[DispId(31)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Initialize();

		/// <summary>
		/// lpVariantShape is passed by reference, so the COM object can both read the caller's int
		/// and write a new value into it. The index is a 32-bit int, while the result is a short.
		/// </summary>
		[DispId(32)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern short QueryShape(int index, ref int lpVariantShape);

		/// <summary>
		/// Takes the same by-reference int parameter as QueryShape and PreQueryShape, so a caller
		/// can hand it the variable those calls wrote to.
		/// </summary>
		[DispId(33)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void EndQueryShape(ref int lpVariantShape);

		/// <summary>
		/// Besides the by-reference int, this call takes a short shape type and a BSTR layer name.
		/// Its int result is returned unchanged.
		/// </summary>
		[DispId(34)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int PreQueryShape(ref int lpVariantShape, short nShapeType, [MarshalAs(UnmanagedType.BStr)] string lpLayerName);

		/// <summary>
		/// The return value is a BSTR that the marshaller converts into a managed string.
		/// nItemCount is by reference, so the COM object can also write a count back into the
		/// caller's variable.
		/// </summary>
		[DispId(35)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetLayerInfo(short nLayerNum, ref int nItemCount);

		/// <summary>
		/// Mixes numeric types: TextPosX is a double while TextPosY is a short, and each is
		/// marshalled as its declared type.
		/// </summary>
		[DispId(36)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetSizeLineExt(short ArrowPos, short AutoText, [MarshalAs(UnmanagedType.BStr)] string lpText, short TextPosAuto, double TextPosX, short TextPosY);

		[DispId(37)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetDependLinetypeId(short layer, short lineType);

		/// <summary>
		/// The first ten parameters match CreateSizeLine in name, type and order. Six further
		/// values follow: a short nKind and five doubles.
		/// </summary>
		[DispId(38)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CreateSizeLine2(double LeftTopX, double LeftTopY, double RightTopX, double RightTopY, double LeftBottomX, double LeftBottomY, double RightBottomX, double RightBottomY, short Unit, short Digit, short nKind, double dSubExt, double dSubBlk, double dLength, double dSizeExt, double dFSize);

		/// <summary>
		/// MethodImpl comes before DispId here, unlike most members. Attribute order has no effect,
		/// so this call binds exactly like the others.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(39)]
		public virtual extern void SetUseColorType(short nColorType);

		/// <summary>
		/// Same first four parameters as CreateArrow, plus one extra double, dLength.
		/// </summary>
		[DispId(40)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CreateArrow2([MarshalAs(UnmanagedType.BStr)] string lpText, double textWd, double textHt, double textBk, double dLength);

		/// <summary>
		/// GetFieldOrignX and GetFieldOrignY take no arguments. Each returns a double produced by
		/// the COM object.
		/// </summary>
		[DispId(41)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern double GetFieldOrignX();

		[DispId(42)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern double GetFieldOrignY();

		[DispId(43)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Print(short paperType, short orient);

		/// <summary>
		/// Like LoadFile, this takes a BSTR path and returns the COM object's short result
		/// unchanged.
		/// </summary>
		[DispId(44)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern short FileOpen([MarshalAs(UnmanagedType.BStr)] string pathname);

		[DispId(45)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetFillColor(int fillcolor);

		/// <summary>
		/// Again the attribute order differs from its neighbours without changing behaviour. The
		/// path goes over as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(46)]
		public virtual extern void CreateImageObj([MarshalAs(UnmanagedType.BStr)] string pathname);

		/// <summary>
		/// Same BSTR path as CreateImageObj, followed by four doubles named left, right, bottom and
		/// top in that order.
		/// </summary>
		[DispId(47)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CreateImageObj2([MarshalAs(UnmanagedType.BStr)] string pathname, double left, double right, double bottom, double top);

		/// <summary>
		/// Unlike the short flags elsewhere in this class, bOn is a 32-bit int.
		/// </summary>
		[DispId(48)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetMouseWheel(int bOn);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(49)]
		public virtual extern void SetSenSyakudo(double d1, double d2, double d3, double d4);

		[DispId(50)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetDXFColorKind(short nKind);

		/// <summary>
		/// Extends CreateArrow2's five parameters with two shorts and a double, all passed by
		/// value.
		/// </summary>
		[DispId(51)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CreateArrow3([MarshalAs(UnmanagedType.BStr)] string lpText, double textWd, double textHt, double textBk, double dLength, short nArrows, short nYobi, double dYobi);

		/// <summary>
		/// Extends AddLineType with width2 and segment. The final segment_len is a by-reference
		/// double, so only the address of one caller variable crosses to the COM object, which may
		/// read or overwrite it. Like AddLineType, it returns a short.
		/// </summary>
		[DispId(52)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern short AddLineType2([MarshalAs(UnmanagedType.BStr)] string lpName, short nStyle, short width, double width2, int color1, int color2, short segment, ref double segment_len);
	}
}
