/*
 * Receives g_cr5gen4Lib._Dg_cr5gen4Events calls on behalf of the Axg_cr5gen4 passed to its
 * constructor.
 */
using System.Runtime.InteropServices;

namespace Axg_cr5gen4Lib
{
	/// <summary>
	/// COM callers see only the implemented event interface, with no generated class interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class Axg_cr5gen4EventMulticaster : g_cr5gen4Lib._Dg_cr5gen4Events
	{
		private Axg_cr5gen4 parent;

		public Axg_cr5gen4EventMulticaster(Axg_cr5gen4 parent)
		{
			this.parent = parent;
		}
	}
}
