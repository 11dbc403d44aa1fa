/*
 * Collects drawing actions and runs them once when this layer renders, so queued shapes appear on
 * top of layers drawn before it. Actions run in the order added and are cleared after each render.
 */
using System;
using SharpMap;
using SharpMap.Geometries;
using System.Collections.Generic;
using SharpMap.Rendering;
using SharpMap.Styles;
using System.Drawing;
using System.Drawing.Drawing2D;
using RenvoZa.Drawing;
using RenvoZa.Drawing.Geo;

namespace SharpMap.Layers
{
    public class DelayedDrawLayer : VectorLayer, IBufferedLayer
    {
        private List<Action<Graphics, Map>> drawActions = new List<Action<Graphics, Map>>();

        public DelayedDrawLayer(string layername)
            : base(layername)
        {

        }

        public void ClearActions()
        {
            drawActions.Clear();
        }

        public void AddAction(Action<Graphics, Map> drawAction)
        {
            drawActions.Add(drawAction);
        }

        /// <summary>
        /// 図形を後で(他のレイヤの上に)描くように預かる
        /// </summary>
        public void AddGeometry(RenderingGeometry geometry)
        {
            // The geometry's Render method is queued as an ordinary action.
            AddAction(geometry.Render);
        }

        public override void Render(Graphics g, Map map)
        {
            foreach (var a in drawActions)
                a(g, map);

            // Clearing after the run means each action draws once, on the next render only.
            drawActions.Clear();
        }
    }
}
