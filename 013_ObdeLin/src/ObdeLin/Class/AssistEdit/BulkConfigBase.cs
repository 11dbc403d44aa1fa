/*
 * Holds a start and end ground altitude for bulk edits; the constructor runs the subclass's
 * Initialize first, before either value is stored.
 */
namespace ObdeLin.Class.AssistEdit
{
	public abstract class BulkConfigBase
	{
		protected readonly double _groundAltiStart;

		protected readonly double _groundAltiEnd;

		protected BulkConfigBase(double groundAltiStart, double groundAltiEnd)
		{
			Initialize();
			_groundAltiStart = groundAltiStart;
			_groundAltiEnd = groundAltiEnd;
		}

		protected abstract void Initialize();
	}
}
