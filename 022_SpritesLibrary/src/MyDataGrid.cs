/*
 * A WinForms DataGrid that, after its normal painting, fills the first-column cell of one chosen
 * row in violet and redraws that cell's value over it in navy.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;

namespace SpritesLibrary
{
	public class MyDataGrid : DataGrid
	{
        /// <summary>
        /// Row whose first cell is highlighted; -1 turns the highlight off.
        /// </summary>
        public int coloredFieldIndex = -1;

        public MyDataGrid() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Any exception from painting or highlighting is discarded, so an index past the last
            // row just leaves the grid without a highlight.
            try
            {
                base.OnPaint(e);
                colorizeField(e.Graphics);
            }
            catch (Exception)
            { }
        }

        protected override void OnKeyDown(KeyEventArgs ke)
        {
            base.OnKeyDown(ke);
        }

        private void colorizeField(Graphics graphics)
        {
            if (coloredFieldIndex != -1)
            {
                Brush violetBrush = new SolidBrush(Color.Violet);
                Brush navyBrush = new SolidBrush(Color.Navy);

                try
                {
                    Rectangle bounds = GetCellBounds(coloredFieldIndex, 0);
                    graphics.FillRectangle(violetBrush, bounds);
                    graphics.DrawString(this[coloredFieldIndex, 0].ToString(), this.Font, navyBrush, bounds);
                }
                catch (Exception)
                { }
            }
        }
    }
}
