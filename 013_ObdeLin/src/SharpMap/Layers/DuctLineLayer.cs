/*
 * A plain vector layer for duct lines, with a constructor that sets the data provider and an empty
 * finalizer.
 */
using System;
using SharpMap.Geometries;
using SharpMap.Data;
using SharpMap.Rendering;
using SharpMap.Styles;
using SharpMap.Data.Providers;

namespace SharpMap.Layers
{
    public class DuctLineLayer : VectorLayer, IDisposable
    {
        /// <param name="layername"></param>
        public DuctLineLayer(string layername) : base(layername)
        {
        }

        /// <param name="layername"></param>
        /// <param name="dataSource">Provider for layer</param>
        public DuctLineLayer(string layername, IProvider dataSource)
            : base(layername)
        {
            // The provider is assigned after the base constructor, which receives only the layer
            // name.
            DataSource = dataSource;
        }

        ~DuctLineLayer()
        {
        }
    }
}
