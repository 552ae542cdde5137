using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;

namespace SpritesLibrary.Helper
{
	/// <summary>
	/// Summary description for ImageLoader.
	/// </summary>
	public class ImageLoader
	{
		public ImageLoader()
		{
		}
		
		/// <summary>
		/// Cache keyed by file name; each entry is a Metafile loaded once and shared by every
		/// caller until Clear runs.
		/// </summary>
		private static Hashtable images=new Hashtable();//containing Metafile
		
		/// <summary>
		/// Disposes every cached Metafile before emptying the cache, so images handed out earlier
		/// must not be drawn after this call.
		/// </summary>
		public static void Clear()
		{
			IDictionaryEnumerator enumerator=images.GetEnumerator();
			while (enumerator.MoveNext())
			{
				((Metafile)enumerator.Value).Dispose();
			}
			images.Clear();
		}
		
		//get image based on type and filename
		public static System.Drawing.Image GetImage(String imageName,String imageType)
		{
			// Only "emf" is handled; any other type returns null without touching the cache.
			switch(imageType)
			{
				case "emf":
					if (images.Contains(imageName))//file has been loaded
					{
						return (Metafile)images[imageName];
					}
					else
					{
						Metafile meta=new Metafile(imageName);
						images.Add(imageName,meta);
						return meta;
					}
				default:
					return null;
			}
		}
		
	}
}
