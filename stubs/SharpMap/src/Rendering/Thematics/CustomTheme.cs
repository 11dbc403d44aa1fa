// Stand-in for the SharpMap library: themes, styles chosen per feature.
using SharpMap.Data;
using SharpMap.Styles;

namespace SharpMap.Rendering.Thematics
{
	/// <summary>
	/// Chooses the style of each feature.
	/// </summary>
	public interface ITheme
	{
		IStyle GetStyle(FeatureDataRow row);
	}

	/// <summary>
	/// A theme whose style comes from a method; <see cref="DefaultStyle"/> when the method gives none.
	/// </summary>
	public class CustomTheme : ITheme
	{
		public delegate IStyle GetStyleMethod(FeatureDataRow dr);

		public CustomTheme(GetStyleMethod getStyleMethod)
		{
			StyleDelegate = getStyleMethod;
		}

		public GetStyleMethod StyleDelegate { get; set; }

		public IStyle DefaultStyle { get; set; }

		public IStyle GetStyle(FeatureDataRow row) => StyleDelegate?.Invoke(row) ?? DefaultStyle;
	}
}
