/*
 * A typed list of ErrorInfo entries built on CollectionBase, with index-checked removal and lookup
 * helpers.
 */
using System;
using System.Collections;

namespace SpritesLibrary.FormulaEditor
{
	/// <summary>
	/// Summary description for ErrorsInfoCollection.
	/// </summary>
	[Serializable]
	public class  ErrorsInfoCollection:CollectionBase
	{
        public string name = "";//זה בא במקום השם
		public ErrorsInfoCollection()
		{
		}


		public ErrorInfo this[int index]
		{
			get
			{
				return (ErrorInfo)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		public int Add(ErrorInfo e)
		{
			return List.Add( e );
		}

		/// <summary>
		/// Out-of-range indexes return false instead of throwing; with three items, index 3 or -1
		/// removes nothing.
		/// </summary>
		public bool Remove(int index)
		{
			if(index >Count-1 || index <0)
				return false;

			List.RemoveAt(index);
			return true;
		}

		public bool contains(ErrorInfo val)
		{
			return List.Contains(val);
		}
		/// <summary>
		/// Gives -1 when the entry is absent.
		/// </summary>
		public int  index(ErrorInfo val)
		{
			return List.IndexOf(val);
		}

	}
}
