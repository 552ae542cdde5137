/*
 * Displays a Report on a white PictureBox and lets the user scroll it and edit its columns.
 * Painting passes the whole control rectangle to the report and then draws a dotted pink vertical
 * line at pageWidth. The scroll bars never scroll the control itself. Instead they shift every
 * Data item in report.data with Move, and the horizontal bar also shifts pageWidth. The last
 * applied positions are kept in x1 and y1, so each event applies only the difference.
 * initScrollBars undoes the accumulated offset, and a right-click opens a ColumnForm that writes
 * width, font and colour back to the clicked column.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ReportsLibrary
{
    /// <summary>
    /// Summary description for Page.
    /// </summary>
    public class Page : PictureBox
    {
        /// <summary>
        /// The Report drawn and edited by this page, set by each constructor and replaceable
        /// through setReport.
        /// </summary>
        public Report report;
      
        private HScrollBar hScrollBar;
        private VScrollBar vScrollBar;
        /// <summary>
        /// x1 and y1 hold the scroll values already applied to the data, and x2 and y2 the incoming
        /// ones; their difference times a factor is the distance the data moves.
        /// </summary>
        private int x1;
        private int x2;
        private int y1;
        private System.ComponentModel.Container components = null;
        private int y2 = 0;

        /// <summary>
        /// X position of the dotted line drawn in OnPaint; horizontal scrolling shifts it by the
        /// same amount as the data so the line stays aligned with the content.
        /// </summary>
        public int pageWidth = 827;   //Same size as the page on the office
        public int pageHeight = 1169;         
    
        public Page(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            report = new Report();            
            init();
        }

        public Page()
        {
            report = new Report();           
            init();            
        }
       
        public Page(Report r)
        {
            report = r;            
            init();            
        }
     
        /// <summary>
        /// Builds the two scroll bars, docked bottom and right inside this control, and hooks the
        /// scroll and mouse handlers; each constructor calls it once.
        /// </summary>
        public void init()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            BackColor = Color.White;
            BorderStyle = BorderStyle.FixedSingle;

            //Set up Horizontal Scrollbar
            hScrollBar = new HScrollBar();
            hScrollBar.Dock = DockStyle.Bottom;
            Controls.Add(hScrollBar);  
            hScrollBar.Scroll += new ScrollEventHandler(hScrollBar_Scroll);
            
            //Set up Vertical Scrollbar
            vScrollBar = new VScrollBar();
            vScrollBar.Dock = DockStyle.Right;
            Controls.Add(vScrollBar);
            vScrollBar.Scroll += new ScrollEventHandler(vScrollBar_Scroll);

            this.hScrollBar.Scroll += new ScrollEventHandler(hScrollBar_Scroll);
            
            this.MouseDown += new MouseEventHandler(Page_MouseDown);
        }

        public void setReport(Report r) { report = r;}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The rectangle covers the whole control, including the area under the docked scroll
            // bars.
            Rectangle myRect = new Rectangle (0,0, Width, Height);
            report.write(e.Graphics, myRect);           
           
            Point p1 = new Point(pageWidth, 0);
            Point p2 = new Point(pageWidth, this.Bottom);
            Pen myPen = new Pen(Color.Pink);
            myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            e.Graphics.DrawLine(myPen, p1, p2);

            base.OnPaint (e);            
        }


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        //Scroll bar methods
        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            x2 = e.NewValue;
                          
            // Moving the bar from 0 to 2 gives (0 - 2) * 51 = -102, so every item and the page
            // line move 102 pixels left.
            int deltaX = (x1 - x2)*51;
                        
            foreach (Data d in report.data) d.Move(deltaX, 0);
            this.pageWidth = this.pageWidth + deltaX;
                   
            Refresh();

            // Recorded after the move so that the next event measures only its own step.
            x1 = e.NewValue;           
        }

        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            y2 = e.NewValue;
            
            // Moving from 3 back to 1 gives (3 - 1) * 100 = 200, shifting items down by 200
            // pixels; pageWidth is untouched because the line is vertical.
            int deltaY = (y1 - y2) * 100;

            foreach (Data d in report.data) d.Move(0, deltaY);

            Refresh();

            y1 = e.NewValue;
        }
        
        private void Page_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                // A null result means no column lies under the click, and the click is ignored.
                MyColumn col = report.getColumn(e.X, e.Y);
                if (col != null)
                {
                    ColumnForm f = new ColumnForm();
                    f.nameLabel.Text = col.name;
                    f.widthTextBox.Text = "" + col.Width;
                    f.font = col.font;
                    f.color = col.color;

                    // Changes are written back only when the dialog closes with OK; cancelling
                    // leaves the column as it was.
                    if(f.ShowDialog().Equals(DialogResult.OK))
                    {

                        // Non-numeric text, and any width below 10, fall back to 100; for example
                        // "abc" and "5" both give 100.
                        int newWidth = 100;
                        try
                        {
                            newWidth = Convert.ToInt32(f.widthTextBox.Text);
                        }
                        catch (Exception) { newWidth = 100; }
                        
                        if (newWidth < 10) newWidth = 100;
                        col.Width = newWidth;
                        col.font = f.font;
                        col.color = f.color;
                   
                      this.Refresh();
                    }
                }
            }

        }

        public void initScrollBars()
        {
            // Reverses the accumulated shift: after scrolling to 4, items sit at -204, and this
            // moves them +204 back.
            int deltaX = hScrollBar.Value * 51;
            int deltaY = vScrollBar.Value * 100;

            foreach (Data d in report.data) d.Move(deltaX, deltaY);
            this.pageWidth = this.pageWidth + deltaX;
            // Setting Value in code does not raise Scroll, so x1 and y1 are reset by hand to
            // match.
            vScrollBar.Value = 0;
            hScrollBar.Value = 0;
            x1 = 0;
            y1 = 0;

            Refresh();
            vScrollBar.Refresh();
            hScrollBar.Refresh();

        }

        public void resizeVScrollBar(int deltaY)
        {
            // Adjusts the vertical range relative to its current maximum, while setMaxVScrollBar
            // below sets it outright.
            vScrollBar.Maximum += deltaY;
        }

        public void setMaxVScrollBar(int max)
        {
            vScrollBar.Maximum = max;
        }
    }
}
