/*
 * Declares the managed view of a COM automation control: one dispatch-only interface whose
 * properties and methods are reached through IDispatch by dispatch ID, and a sink class for the
 * component's event interface. A caller holds a runtime callable wrapper, and each member call
 * becomes an Invoke carrying the listed ID. Strings cross as BSTR and numbers as 16-bit, 32-bit or
 * double values. The interface members have no managed body, so their behaviour lives entirely in
 * the COM component.
 */
namespace g_cr5gen4Lib
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// ComImport with this GUID makes the runtime query the COM object for that exact interface ID,
	/// so a cast to this interface fails if the component does not expose it. Because calls go
	/// through IDispatch, member order here does not matter, but each DispId must match the
	/// component's.
	/// </summary>
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("C1633918-58A9-4F75-979A-A573B57CAACA")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _Dg_cr5gen4
	{
		/// <summary>
		/// Dispatch IDs 1 and 2 belong to the component itself. Both properties travel as 16-bit
		/// integers, so only values from -32768 to 32767 can be set.
		/// </summary>
		[DispId(1)]
		System.Int16 ClientBorder { get; set; }

		/// <summary>
		/// Each get or set costs one Invoke call, flagged as a property get or a property put.
		/// </summary>
		[DispId(2)]
		System.Int16 StaticBorder { get; set; }

		/// <summary>
		/// OLE_COLOR, the standard back colour property.
		/// </summary>
		[DispId(-501)]
		[ComAliasName("stdole.OLE_COLOR")]
		System.UInt32 BackColor { get; set; }

		/// <summary>
		/// -552 is the standard automation dispatch ID for an about box, just as -501 above is the
		/// standard one for back colour. Negative IDs are reserved for such standard members.
		/// </summary>
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void AboutBox();

		/// <summary>
		/// Both coordinates are passed by value as doubles and nothing comes back.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void AddPoint(System.Double x, System.Double y);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void EntryShape();

		/// <summary>
		/// The marshaller allocates a BSTR for the path for the length of the call and frees it
		/// afterwards. The Int16 result is handed back unchanged, and its meaning is set by the
		/// component.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		System.Int16 LoadFile([MarshalAs(UnmanagedType.BStr)] System.String lpFilename);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		System.Int16 SaveFile([MarshalAs(UnmanagedType.BStr)] System.String lpFilename);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void CreateLine();

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void UpdateView();

		/// <summary>
		/// Flag-like arguments such as bAutoSize are plain Int16 values, not bool, so callers must
		/// pass the integer the component expects.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void SetPaperInfo(System.Int16 nType, System.Int16 bAutoSize, System.Double edgeSize, System.Double xSize, System.Double ySize);

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void SetDefaultLineType();

		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void InitLineType();

		/// <summary>
		/// A null managed string is passed as a null BSTR.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void SetLayerName(System.Int16 num, [MarshalAs(UnmanagedType.BStr)] System.String lpName, [MarshalAs(UnmanagedType.BStr)] System.String lpExportName);

		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void SetPropScale(System.Int16 scale);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void SetPropLineType(System.Int16 lineType);

		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void SetPropLayer(System.Int16 layer);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void SetPropGroup(System.Int16 group);

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void CreateCircle(System.Double ox, System.Double oy, System.Double rad);

		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void CreateArc(System.Double ox, System.Double oy, System.Double rad, System.Double angle1, System.Double angle2);

		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void CreateEllipseCs(System.Double ox, System.Double oy, System.Double angle0, System.Double lenghA, System.Double lenghB);

		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void CreateEllipseOp(System.Double ox, System.Double oy, System.Double angle0, System.Double angleS, System.Double angleE, System.Double lengthA, System.Double lengthB);

		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void CreateSplineSc();

		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void CreateSplineOp();

		[DispId(23)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void CreateCrossHatch(System.Int16 nPtnID, System.Double width1, System.Double width2, System.Double angle);

		[DispId(24)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void CreatePatternHatch([MarshalAs(UnmanagedType.BStr)] System.String lpPathName);

		[DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void CreateArrow([MarshalAs(UnmanagedType.BStr)] System.String lpText, System.Double textWd, System.Double textHt, System.Double textBk);

		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void CreateSizeLine(System.Double LeftTopX, System.Double LeftTopY, System.Double RightTopX, System.Double RightTopY, System.Double LeftBottomX, System.Double LeftBottomY, System.Double RightBottomX, System.Double RightBottomY, System.Int16 Unit, System.Int16 Digit);

		[DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void SetCoordSpacifyOnthePaper();

		[DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void SetCoordSpacifyRealscale(System.Int16 bMeter, System.Double PaperOriX, System.Double PaperOriY, System.Double FieldX, System.Double FieldY);

		/// <summary>
		/// The Int16 result comes straight from the component's Invoke.
		/// </summary>
		[DispId(29)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		System.Int16 AddLineType([MarshalAs(UnmanagedType.BStr)] System.String lpName, System.Int16 nStyle, System.Int16 width, System.Int32 color1, System.Int32 color2);

		[DispId(30)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void CreateText([MarshalAs(UnmanagedType.BStr)] System.String lpText, System.Double x, System.Double y, System.Double width, System.Double hight, System.Double blank, System.Double angle, System.Int16 position);

		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void Initialize();

		/// <summary>
		/// lpVariantShape is passed by reference, so the component can write a new value into the
		/// caller's variable. QueryShape, PreQueryShape and EndQueryShape all take it this way, so
		/// one variable can be passed through all three.
		/// </summary>
		[DispId(32)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		System.Int16 QueryShape(System.Int32 index, ref System.Int32 lpVariantShape);

		[DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void EndQueryShape(ref System.Int32 lpVariantShape);

		/// <summary>
		/// Unlike QueryShape, this returns a 32-bit value, while the shape type goes in as Int16
		/// and the layer name as a BSTR.
		/// </summary>
		[DispId(34)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		System.Int32 PreQueryShape(ref System.Int32 lpVariantShape, System.Int16 nShapeType, [MarshalAs(UnmanagedType.BStr)] System.String lpLayerName);

		/// <summary>
		/// The marshaller turns the returned BSTR into a managed string and frees the native copy.
		/// nItemCount is written back through its reference.
		/// </summary>
		[DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		[return: MarshalAs(UnmanagedType.BStr)]
		System.String GetLayerInfo(System.Int16 nLayerNum, ref System.Int32 nItemCount);

		[DispId(36)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void SetSizeLineExt(System.Int16 ArrowPos, System.Int16 AutoText, [MarshalAs(UnmanagedType.BStr)] System.String lpText, System.Int16 TextPosAuto, System.Double TextPosX, System.Int16 TextPosY);

		[DispId(37)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void SetDependLinetypeId(System.Int16 layer, System.Int16 lineType);

		/// <summary>
		/// The first ten parameters match CreateSizeLine in order and type, and six more follow
		/// them.
		/// </summary>
		[DispId(38)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void CreateSizeLine2(System.Double LeftTopX, System.Double LeftTopY, System.Double RightTopX, System.Double RightTopY, System.Double LeftBottomX, System.Double LeftBottomY, System.Double RightBottomX, System.Double RightBottomY, System.Int16 Unit, System.Int16 Digit, System.Int16 nKind, System.Double dSubExt, System.Double dSubBlk, System.Double dLength, System.Double dSizeExt, System.Double dFSize);

		[DispId(39)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void SetUseColorType(System.Int16 nColorType);

		/// <summary>
		/// This takes the same arguments as CreateArrow with dLength appended. CreateArrow3 then
		/// appends three more after dLength.
		/// </summary>
		[DispId(40)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void CreateArrow2([MarshalAs(UnmanagedType.BStr)] System.String lpText, System.Double textWd, System.Double textHt, System.Double textBk, System.Double dLength);

		/// <summary>
		/// The double comes back as the direct result of the Invoke. GetFieldOrignY works the same
		/// way.
		/// </summary>
		[DispId(41)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		System.Double GetFieldOrignX();

		[DispId(42)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		System.Double GetFieldOrignY();

		[DispId(43)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void Print(System.Int16 paperType, System.Int16 orient);

		[DispId(44)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		System.Int16 FileOpen([MarshalAs(UnmanagedType.BStr)] System.String pathname);

		[DispId(45)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void SetFillColor(System.Int32 fillcolor);

		[DispId(46)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void CreateImageObj([MarshalAs(UnmanagedType.BStr)] System.String pathname);

		[DispId(47)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void CreateImageObj2([MarshalAs(UnmanagedType.BStr)] System.String pathname, System.Double left, System.Double right, System.Double bottom, System.Double top);

		/// <summary>
		/// Unlike the other flag-like parameters, which are Int16, this one is a 32-bit integer.
		/// </summary>
		[DispId(48)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void SetMouseWheel(System.Int32 bOn);

		[DispId(49)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void SetSenSyakudo(System.Double d1, System.Double d2, System.Double d3, System.Double d4);

		[DispId(50)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void SetDXFColorKind(System.Int16 nKind);

		[DispId(51)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		void CreateArrow3([MarshalAs(UnmanagedType.BStr)] System.String lpText, System.Double textWd, System.Double textHt, System.Double textBk, System.Double dLength, System.Int16 nArrows, System.Int16 nYobi, System.Double dYobi);

		/// <summary>
		/// segment_len is passed by reference as a single double, so the component may write into
		/// the caller's variable.
		/// </summary>
		[DispId(52)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig()]
		System.Int16 AddLineType2([MarshalAs(UnmanagedType.BStr)] System.String lpName, System.Int16 nStyle, System.Int16 width, System.Double width2, System.Int32 color1, System.Int32 color2, System.Int16 segment, ref System.Double segment_len);
	}

	/// <summary>
	/// FHidden marks the class as hidden in type library browsers. ClassInterface None stops the
	/// runtime from generating a class interface, so COM sees only the interfaces the class
	/// implements.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _Dg_cr5gen4Events_SinkHelper : _Dg_cr5gen4Events
	{
		/// <summary>
		/// The field is public so that code outside the class can store the cookie value.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Being internal, the constructor lets only code in this assembly create a sink, and each
		/// new sink starts with a cookie of zero.
		/// </summary>
		internal _Dg_cr5gen4Events_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}
}
