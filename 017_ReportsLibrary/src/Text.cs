/*
 * Draws a string with GDI+, either in one call or spread over pages, and can type it into a Word
 * selection. The paged Draw splits the text into lines on its first call and keeps currentLine and
 * currentPos between calls, so the caller calls it again on each new page while it returns true.
 */
using System;
using System.Drawing;
using Word = Microsoft.Office.Interop.Word;

namespace ReportsLibrary
{
	public class Text : Data
	{
		private string s;

		private int currentLine=0;
		private string[] Lines = new string[1000];

		private int A4_width = 827;

		public Text()
		{
			s = "";
		}

		public Text(string str)
		{
			s = str;
		}

		public string text
		{
			get
			{
				return s;
			}
			set
			{
				s = value;
			}
		}

		public Text(string str, Font fnt, StringAlignment a, Color c)
		{
			s = str;
			f = fnt;
			fontHeight = f.GetHeight(); 
			format = new StringFormat();
			format.Alignment = a;
			brush = new SolidBrush(c);
		}

		public override void Draw(Graphics graphics, MDSWritingStyle mdswritingStyle, int pageWidth)
		{
			Rectangle R = new Rectangle(currentPos.X, currentPos.Y, A4_width, getHeight());
			graphics.DrawString(s, f, brush, position, format);
		}

		//returns true if print next else false
		public override bool Draw(Graphics graphics, MDSWritingStyle mdswritingStyle, int pageWidth, int pageHeight)
		{
			if (firstTime)
			{
				currentLine = 0;
				firstTime = false;

				// Reduces the position modulo the page height, so text placed on a later page
				// starts at the matching offset; for example, Y 1300 with a page height of 1100
				// gives 200.
				currentPos.Y = position.Y % pageHeight;
				Lines = getLines(s);
			}

			string str = "";
			float posY = currentPos.Y;
			if (currentLine<Lines.Length)
			{
				// Stops adding lines five line heights above the page bottom, which keeps that
				// margin free.
				while (posY < pageHeight-5*fontHeight)
				{
					if (currentLine<Lines.Length)
					{
						str = str +  Lines[currentLine]  + "\n";
						posY += fontHeight;
						currentLine++;
					}
					else
					{
						graphics.DrawString(str, f, brush, currentPos, format);
						firstTime = true;
						// Moves currentPos to just below the drawn text and resets firstTime, so
						// the next pass splits the text again and starts from the first line.
						currentPos.Y = (int)posY+1;
						return false;
					}
				}
				graphics.DrawString(str, f, brush, currentPos, format);
				// Lines remain, so the next call continues at the top of the following page.
				currentPos.Y = 0;
				return true;
			}
			else
			{
				graphics.DrawString(str, f, brush, currentPos, format);
				firstTime = true;
				currentPos.Y = (int)posY + 1;
				return false;
			}
		}

		public override int getHeight()
		{
			return (int)(LinesCount(s) * fontHeight) + 1;
		}

		private int LinesCount(string str)
		{
			// Counts one line plus one for each newline, so "a\nb" gives 2; an empty string
			// returns 0.
			int lineCount=1;
			int ind=0;
			int startIndex=str.Length;
			int count=str.Length;

			if (str.Equals("")) return 0;
			
			while (ind < str.Length)
			{
				ind=str.IndexOf("\n", ind, startIndex);
				if (ind==-1)
				{
					break;
					
				}
				else 
				{
					ind++;
					startIndex=str.Length - ind;
					lineCount++;
				}
			}

			return (lineCount);
		}

		private string[] getLines(string str)
		{
			return (str.Split('\n'));
		}

		public override void exportToWord(Word.ApplicationClass wordApp, Word.Document doc, MDSWritingStyle mdswritingStyle)
		{
			wordApp.Selection.Font.Name = font.Name;
			wordApp.Selection.Font.Size = font.Size;
			wordApp.Selection.Font.Color = Word.WdColor.wdColorBlack;
			wordApp.Selection.TypeText(s);
		}
	}
}
