using System;
using System.Drawing;

namespace ReportsLibrary
{
    public class NormalStyle : WritingStyle
    {
        /// <summary>
        /// Current pair for printing.
        /// </summary>
        int currentData = 0;
        int currentPosition = 0;
        bool firstTime = true;

        public NormalStyle()
            : base()
        {
        }

        /// <summary>
        /// The default print to support preview mechanism in DotNetWidget
        /// or the MainForm.
        /// </summary>
        public override void write(DataCollection data, Graphics graphics, Rectangle rect, 
                                        MDSWritingStyle mdswritingStyle, int pageWidth)
        {
            foreach (Data d in data)
                d.Draw(graphics, mdswritingStyle, pageWidth);
        }

        /// <summary>
        /// The page by page printing mechanism.
        /// Returns true while more pages are needed.
        /// </summary>
        public override Boolean write(DataCollection data, Graphics graphics, Rectangle rect, 
                                MDSWritingStyle mdswritingStyle, int pageWidth, int pageHeight)
        {
            // The print state lives in fields, so one instance can only serve one print job at a
            // time; firstTime is set again only after all the data has been drawn.
            if (firstTime)
            {
                currentData = 0;
                currentPosition = 0;
                firstTime = false;
            }

            while (currentData < data.Count)
            {
                Data item = data[currentData];
                int fpos = item.position.Y;
                // Each item is drawn at the running page position, and its own Y is put back
                // afterwards so that the stored layout is not changed.
                item.position.Y = currentPosition;

                // This loop runs at most once: if Draw asks for another page, this method returns
                // right away, and the same item is drawn again on the next page.
                while (item.Draw(graphics, mdswritingStyle,
                             pageWidth, pageHeight))
                {
                    item.position.Y = fpos;
                    return true;
                }

                item.position.Y = fpos;

                //spacing between every two pairs
                Point p = item.getLastPoint(new Point(0,currentPosition) ,pageHeight);
                currentPosition = p.Y;

                currentData++; 
                graphics.DrawString("\n", item.font,
                    new SolidBrush(item.color), p, item.Format);                
                // One extra line of the item's font is left between items.
                currentPosition += (int)item.FontHeight + 1;

                
                // If fewer than two lines of the item's font are left on the page, the next item
                // starts on a new page.
                if (currentPosition + (2 * (int)item.FontHeight) >= pageHeight)
                {
                    currentPosition = 0;
                    return true;
                }
            }
            //finish the data	
            firstTime = true;
            return false;

        }

        /// <summary>
        /// It Implements the exporting mechanism by overloading the 
        /// default exportToWord function.
        /// </summary>
        /// <param name="wordApp">ApplicationClass object of word application</param>
        /// <param name="doc">Document of the word object.</param>
        public override void exportToWord(Microsoft.Office.Interop.Word.ApplicationClass wordApp,
                            Microsoft.Office.Interop.Word.Document doc, DataCollection data, MDSWritingStyle mdswritingStyle)
        {
            foreach (Data d in data)
                d.exportToWord(wordApp, doc, mdswritingStyle);
        }
    }
}
