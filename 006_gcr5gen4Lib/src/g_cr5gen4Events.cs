namespace g_cr5gen4Lib
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Event source (dispinterface) of the drawing control. The program handles none of its
	/// events, so no member is declared; the GUID is the one _Dg_cr5gen4Events_EventProvider
	/// asks the connection point container for.
	/// </summary>
	[ComImport()]
	[Guid("621D2E9F-B4B4-4ED5-84D0-A0C303826AE7")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _Dg_cr5gen4Events
	{
	}

	/// <summary>
	/// .NET event interface over _Dg_cr5gen4Events, served by _Dg_cr5gen4Events_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(_Dg_cr5gen4Events), typeof(_Dg_cr5gen4Events_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _Dg_cr5gen4Events_Event
	{
	}

	/// <summary>
	/// Coclass interface of the control: its default interface plus its events, created as
	/// g_cr5gen4Class.
	/// </summary>
	[ComImport()]
	[Guid("C1633918-58A9-4F75-979A-A573B57CAACA")]
	[CoClass(typeof(g_cr5gen4Class))]
	public interface g_cr5gen4 : _Dg_cr5gen4, _Dg_cr5gen4Events_Event
	{
	}
}
