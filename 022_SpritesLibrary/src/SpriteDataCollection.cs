/*
 * Typed list of SpriteData built on CollectionBase, offering plain and duplicate-skipping adds,
 * bounds-checked removal and a shallow copy.
 */
namespace SpritesLibrary
{
	using System;
	using System.Collections;
	[Serializable()]
	public class SpriteDataCollection:CollectionBase
	{
		public SpriteDataCollection()
		{
		}

		public SpriteData this [int index]
		{
			get
			{
				return ((SpriteData)(List[index]));
			}
			set
			{
				List[index]=value;
			}
		}

		public int Add(SpriteData spriteData)
		{
			return (List.Add(spriteData));
		}

		/// <summary>
		/// Returns the new index, or -1 when an equal item is already present, equality being
		/// whatever List.Contains uses for SpriteData.
		/// </summary>
		public int AddIfNotExist(SpriteData spriteData)
		{
			if(!List.Contains(spriteData))
			{
				return (List.Add(spriteData));
			}
			return -1;
		}

		/// <summary>
		/// An index outside 0 to Count-1 returns false instead of throwing.
		/// </summary>
		public bool Remove(int index)
		{
			if(index > Count-1 ||index<0)
				return false;
			else
				List.RemoveAt(index);
			return true;
		}

		/// <summary>
		/// Removing an item that is not present does nothing.
		/// </summary>
		public void Remove(SpriteData spriteData)
		{
			if(List.Contains(spriteData))
				List.Remove(spriteData);
		}

		/// <summary>
		/// Duplicates are kept; addIfNotExistMembersOf skips items already present.
		/// </summary>
		public void addMembersOf(SpriteDataCollection sourceCollection)
		{
			foreach(SpriteData spriteData in sourceCollection)
			{
				this.Add(spriteData);
			}
		}
		public void addIfNotExistMembersOf(SpriteDataCollection sourceCollection)
		{
			foreach(SpriteData spriteData in sourceCollection)
			{
				this.AddIfNotExist(spriteData);
			}
		}
		public bool contains(SpriteData spriteData)
		{
			return (List.Contains(spriteData));
		}
		
		public int indexOf(SpriteData spriteData)
		{
			return (List.IndexOf(spriteData));
		}
		/// <summary>
		/// Copies references only: the new collection holds the same SpriteData objects, so a
		/// change to one item shows in both.
		/// </summary>
		public SpriteDataCollection clone()
		{
			SpriteDataCollection newcollection=new SpriteDataCollection();
			foreach(SpriteData spriteData in List)
			{
				newcollection.Add(spriteData);
			}
			return newcollection;
		}
	}
}
