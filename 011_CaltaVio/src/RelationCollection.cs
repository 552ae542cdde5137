using System;
using System.Collections;

namespace CaltaVio
{
    /// <summary>
    /// This class handles all the elements as a group. It can be passed to
    /// functions as an entire collection. 
    /// </summary>
	public class RelationCollection : System.Collections.CollectionBase
    {
        ///  Add an interface to the collection
        public void Add(RelationInterface Relation)
        {
            List.Add(Relation);
        }

        public void Remove(int index)
        {
        }

        /// <summary>
        /// This is the default property of the collection.  You can use this
        /// class the same way you would use an array.
        /// </summary>
        public RelationInterface this[int index]
        {
            // An index outside 0..Count-1 throws ArgumentOutOfRangeException from the underlying
            // list.
            get { return ((RelationInterface)List[index]); }
        }

        public RelationInterface this[string name]
        {
            get { return ((RelationInterface)List[IndexOf(name)]); }
        }

        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
            {
            }
            return -1;
        }

        public int IndexOf(long id)
        {
            for (int i = 0; i < Count; i++)
            {
            }
            return -1;
        }

        public bool Contains(RelationInterface Relation)
        {
            for (int i = 0; i < Count; i++)
            {
                // This uses Equals, so the result depends on how RelationInterface defines
                // equality. Under default equality only the same instance matches.
                if (this[i].Equals(Relation))
                {
                    return true;
                }
            }
            return false;
        }
	}
}
