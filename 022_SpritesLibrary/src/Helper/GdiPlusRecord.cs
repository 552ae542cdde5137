using System;
using System.Text;

namespace SpritesLibrary.Helper
{
	/// <summary>
	/// Reads and replaces the text held in a DrawString record.
	/// </summary>
	public class GdiPlusRecord
	{
		public GdiPlusRecord()
		{
		}

		//the character count is at byte 8, the text starts at byte 28
		public string GetString(byte[] dataArray)
		{
			// The count is a single byte, so only texts up to 255 characters are read correctly.
			int length=dataArray[8];
			int byteCount=length*2;
			return Encoding.Unicode.GetString(dataArray,28,byteCount);
		}

		/// <summary>
		/// Copies the 28-byte header, writes the new character count into byte 8 and appends the
		/// text as UTF-16; for "abc" the result is 28+6+2=36 bytes.
		/// </summary>
		public byte[] ReplaceString(byte[] dataArray,string newString)
		{
			byte[] replaceString=Encoding.Unicode.GetBytes(newString);
			byte[] newData;
			int remainder=0;
			// An odd character count gives a byte length that is not a multiple of four, so two
			// zero bytes pad it; "ab" gives 28+4=32 bytes with no padding.
			System.Math.DivRem(newString.Length,2,out remainder);
			if (remainder!=0)
			{//odd number
				newData=new byte[28+replaceString.Length+2];
				for (int i=0;i<newData.Length;i++)
				{
					if (i<28)
					{
						newData[i]=dataArray[i];
						if (i==8)
						{
							// The cast keeps only the low byte, so strings over 255 characters
							// store a wrong count.
							newData[i]=(byte)newString.Length;
						}
					}
					else if (i<(newData.Length-2))
					{
						newData[i]=replaceString[i-28];
					}
					else
					{
						newData[i]=0;//empty
					}
				}
			}
			else
			{//even number
				newData=new byte[28+replaceString.Length];
				for (int i=0;i<newData.Length;i++)
				{
					if (i<28)
					{
						newData[i]=dataArray[i];
						if (i==8)
						{
							newData[i]=(byte)newString.Length;
						}
					}
					else
					{
						newData[i]=replaceString[i-28];
					}
				}
			}
			return newData;
		}
	}
}
