namespace CaltaVio
{

using System;
using SpritesLibrary;

/// <summary>
/// Summary description for DalrorenFileCollection.
/// </summary>

public class DalrorenFileCollection : System.Collections.CollectionBase
{
	
	public DalrorenFileCollection()
	{
	}
	public void Add(DalrorenFileInterface file)
	{
		List.Add(file);
	}
	public void Remove(int index)
	{
	}
	public DalrorenFileInterface this[int index]
	{
		get { return ((DalrorenFileInterface)( List[index])); }
	}
	/// <summary>
	/// DalrorenFileInterface does not override Equals, so this matches only the very same instance.
	/// </summary>
	public bool Contains(DalrorenFileInterface file)
	{
		for(int i = 0; i<this.Count; i++)
			if(this[i].Equals(file))
				return true;
		return false;
	}

}
}
