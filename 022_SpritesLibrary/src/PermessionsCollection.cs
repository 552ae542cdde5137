/*
 * Keeps a typed list of Permession objects; Remove ignores null and any item not in the list.
 */
using System;
using System.Collections;

namespace SpritesLibrary
{
	[Serializable]
	public class PermessionsCollection : CollectionBase
	{
		public Permession this[int index]
		{
			get { return (Permession)List[index]; }
		}

		public int Add(Permession p)
		{
			return List.Add(p);
		}

		public void Remove(Permession p)
		{
			if (p != null && List.Contains(p))
				List.Remove(p);
		}
	}
}
