using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SpritesLibrary.Helper
{
	/// <summary>
	/// Summary description for StringDisplayHelper.
	/// </summary>
	public class StringDisplayHelper
	{
		public StringDisplayHelper()
		{
		}

		/// <summary>
		/// Single spaces and tabs are measured separately because typographic measuring drops
		/// trailing whitespace, which would give them zero width.
		/// </summary>
		public static float MeasureDisplayStringWidth(System.Drawing.Graphics g, 
			string text, System.Drawing.Font font) 
		{ 
			float width=0; 
			float measureWidth; 
			StringFormat format = new StringFormat();
			format= StringFormat.GenericTypographic ;
			SizeF stringSize; 
			// This first measurement includes padding and only serves as the layout width limit
			// for the typographic measurement below.
			stringSize = g.MeasureString(text, font); 
			measureWidth=stringSize.Width; 
			format= StringFormat.GenericTypographic; 
			switch(text) 
			{ 
				case " ":  
					width=CalculateSpaceWidth(g,font); 
					break; 
				case "\t": 
					width=CalculateTabWidth(g,font); 
					break; 
				default: 
					width=g.MeasureString(text,font,(int)measureWidth,format).Width; 
					break; 
			} 
			return width; 
		}
		
		//calculates the width of the specified Graphics space
		public static float CalculateSpaceWidth(System.Drawing.Graphics g,System.Drawing.Font font)
		{
			StringFormat format = new StringFormat();
			format= StringFormat.GenericTypographic; 
			string withSpaces="my my";
			string withoutSpaces="my";
			float width2; 
			float width; 
			float diff;
			SizeF stringSize; 
			// The 500 width limit keeps the short samples on one line.
			stringSize = g.MeasureString(withoutSpaces,font,500,format);
			width2=stringSize.Width;
			width=g.MeasureString(withSpaces,font,500,format).Width;
			//this for example, returns 7 if all of your characters are 5 units
			diff=width-(2*width2);
			return diff;
		}

		//calculates the width of the specified Graphics tab
		public static float CalculateTabWidth(System.Drawing.Graphics g,System.Drawing.Font font)
		{
			StringFormat format = new StringFormat();
			format= StringFormat.GenericTypographic; 
			// This sample holds four spaces, so the result is the width of four spaces rather than
			// a real tab stop.
			string withSpaces="my    my";
			string withoutSpaces="my";
			float width2; 
			float width; 
			float diff;
			SizeF stringSize; 
			stringSize = g.MeasureString(withoutSpaces,font,500,format);
			width2=stringSize.Width;
			width=g.MeasureString(withSpaces,font,500,format).Width;
			//this for example, returns 7 if all of your characters are 5 units
			diff=width-(2*width2);
			return diff;
		}

	}
}
