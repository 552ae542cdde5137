using System;
using System.Drawing;
using Word = Microsoft.Office.Interop.Word;

namespace ReportsLibrary 
{
    /// <summary>
    /// This base class does not draw or export anything; a subclass overrides write and
    /// exportToWord to lay out a whole report.
    /// </summary>
    public class WritingStyle
    {

        public MDSWritingStyle mdsStyle;

        /// <summary>
        /// Set the default MDS style to NormalStyle.
        /// </summary>
        public WritingStyle()
        {
            // A new instance writes data sets in the normal grid style unless the caller replaces
            // mdsStyle.
            mdsStyle = new NormalMDSWritingStyle();
        }

        
        /// <summary>
        /// Determine the movements in writing the data.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="graphics"></param>
        /// <param name="rect"></param>
        public virtual void write(DataCollection data, Graphics graphics, 
                                Rectangle rect, MDSWritingStyle mdswritingStyle, int pageWidth)
        {

        }

        /// <summary>
        /// The default Print to support preview staff in MainForm or in DotNetWidgets.
        /// </summary>
        /// <param name="data">The report consisting of data.</param>
        /// <param name="graphics">The graphics to be used in drawing.</param>
        /// <param name="mdswritingStyle">
            /// the mdswritingStyle used to write the MDS data.
        /// </param>
        /// <param name="pageWidth">
            /// it's the width of the print orientaino active.
        /// </param>
        public virtual Boolean write(DataCollection data, Graphics graphics, 
                            Rectangle rect, MDSWritingStyle mdswritingStyle, int pageWidth
                            ,int pageHeight)
        {
            // Returning false means that no more pages are needed, so the base class always prints
            // a single page.
            return false; 
        }

        /// <summary>
        /// It Implements the exporting mechanism by overloading the 
        /// default exportToWord function.
        /// </summary>
        /// <param name="wordApp">ApplicationClass object of word application</param>
        /// <param name="doc">Document of the word object.</param>
        public virtual void exportToWord(Word.ApplicationClass wordApp, Word.Document doc, DataCollection data, MDSWritingStyle mdswritingStyle)
        {
        }

    }
}
