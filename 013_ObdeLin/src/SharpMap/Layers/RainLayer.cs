/*
 * A vector layer whose DrawImage property stores a bitmap and also installs it as the symbol of
 * the layer's Style, so setting it changes how the layer draws.
 */
using System;
using SharpMap.Data.Providers;
using System.Drawing;

namespace SharpMap.Layers
{
	public class RainLayer : VectorLayer, IDisposable
	{
		System.Drawing.Bitmap drawImage;

		public RainLayer(string layername)
			: base(layername)
		{
		}

		public RainLayer(string layername, SharpMap.Data.Providers.IProvider dataSource)
			: base(layername)
		{
			this.DataSource = dataSource;
		}

		~RainLayer()
		{

		}

		/// <summary>
		/// 画像を返す
		/// </summary>
		public System.Drawing.Bitmap DrawImage
		{
			get
			{
				return this.drawImage;
			}
			set
			{
				this.drawImage = value;
				this.Style.Symbol = value;
			}
		}
	}
}
