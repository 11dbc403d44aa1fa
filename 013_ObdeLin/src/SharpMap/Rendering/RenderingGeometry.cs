/*
 * Pairs one feature row with the renderer that draws it, so the pair can be drawn later with a
 * single Render call.
 */
using System.Drawing;
using SharpMap.Data;

namespace SharpMap.Rendering
{
    public class RenderingGeometry
    {
        public IGeometryRenderer Renderer { get; set; }
        public FeatureDataRow Row { get; set; }

        public RenderingGeometry( IGeometryRenderer renderer, FeatureDataRow row )
        {
            Renderer = renderer;
            Row = row;
        }

        public void Render( Graphics g, Map map )
        {
            // A null renderer is skipped without error; Row is passed on unchecked.
            if ( Renderer != null )
            {
                Renderer.RenderGeometry( g, Row, map );
            }
        }
    }
}
