// C#
using System;
using System.Windows.Forms;

using SpritesLibrary;
using SpritesLibrary.SpriteCreators;

namespace SpritesLibrary.DrawingSurfaceControl
{
    /// <summary>
    /// Base class for the tools that handle input on a DrawingSurface: each mouse and key handler
    /// is an empty virtual method that receives the surface, so a subclass overrides only the
    /// events it reacts to. Subclasses can hand control to another tool through ChangeState and can
    /// remove the selector sprite through cleanArea.
    /// </summary>
    public class Tool
    {
        public Tool()
        {

        }

        /// <summary>
        /// Switching is done by the surface's ChangeTool; this wrapper can be called only from Tool
        /// and its subclasses.
        /// </summary>
        protected void ChangeState(DrawingSurface drawingSurface, Tool tool)
        {
            drawingSurface.ChangeTool(tool);
        }
        public virtual void DoubleClick(DrawingSurface drawingSurface, object sender, System.EventArgs e)
        {
        }
        public virtual void MouseDown(DrawingSurface drawingSurface, object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        public virtual void MouseMove(DrawingSurface drawingSurface, object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        public virtual void MouseUp(DrawingSurface drawingSurface, object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        public virtual void KeyDown(DrawingSurface drawingSurface, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Scans every sprite in the diagram and keeps the last one whose garbed sprite's type is
        /// exactly SelectorSprite, so a subclass of it does not match. Only that one is deleted.
        /// The surface is refreshed only when such a sprite was found.
        /// </summary>
        protected void cleanArea(DrawingSurface drawingSurface)
        {

            Sprite selectorS = null;
            foreach (Sprite s in drawingSurface.diagram.sprites)
            {
                if (s.getGarbedSprite().GetType().Equals(typeof(SelectorSprite)))
                {
                    selectorS = s;
                }
            }
            if (selectorS != null)
            {
                selectorS.Delete();
                drawingSurface.Refresh();
            }
        }
    }
}
