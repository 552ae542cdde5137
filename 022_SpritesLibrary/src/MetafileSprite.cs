/*
 * Renders a metafile loaded at construction, at the metafile's own size, by enumerating its
 * records through a callback. The callback plays each record unchanged, except DrawString records,
 * whose text is replaced with a fixed string by rebuilding the record bytes.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;

namespace SpritesLibrary
{
	/// <summary>
	/// Summary description for MetafileSprite.
	/// </summary>
	public class MetafileSprite : Sprite
	{
		private Graphics.EnumerateMetafileProc m_delegate;
		private Metafile metafile=null;

		public MetafileSprite()
		{
			metafile=new Metafile("test.emf");
			// Created once and reused by every Draw call.
			m_delegate=new System.Drawing.Graphics.EnumerateMetafileProc(MetafileCallback);
		}

		public override void Draw(System.Drawing.Graphics graphics)
		{
			// Replaces any earlier size with the metafile's dimensions on each draw.
			this.position.Width=metafile.Width;
			this.position.Height=metafile.Height;

			graphics.EnumerateMetafile(metafile,position,m_delegate);
		}

		private bool MetafileCallback(EmfPlusRecordType recordType,int flags,int dataSize,IntPtr data,PlayRecordCallback callbackData)
		{
			byte[] dataArray=null;
			if (data!=System.IntPtr.Zero)
			{
				dataArray=new byte[dataSize];
				Marshal.Copy(data,dataArray,0,dataSize);
			}
			
			if (recordType.ToString()=="DrawString")
			{
				String testString="captio";
				byte[] replaceString=Encoding.Unicode.GetBytes(testString);
				int remainder=0;System.Math.DivRem (testString.Length,2,out remainder);
				byte[] newData;
				// The rebuilt record copies the 28 header bytes, sets byte 8 to the character
				// count, then appends the UTF-16 text. An odd count adds two zero bytes so the
				// length stays a multiple of four. "captio" has 6 characters, which gives 12 bytes
				// and 40 bytes in total.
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
								newData[i]=(byte)testString.Length;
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
								newData[i]=(byte)testString.Length;
							}
						}
						else
						{
							newData[i]=replaceString[i-28];
						}
					}
				}
				// Plays the rebuilt bytes with their new length, not the original dataSize.
				metafile.PlayRecord(recordType,flags,newData.Length,newData);
			}
			else
			{
				metafile.PlayRecord(recordType,flags,dataSize,dataArray);
			}
			// Returning true keeps the enumeration going through the remaining records.
			return true;
		}
	}
}
