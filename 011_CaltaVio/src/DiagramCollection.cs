using System;
using System.Collections;

namespace CaltaVio
{
    /// <summary>
    /// This class handles all the elements as a group. It can be passed to
    /// functions as an entire collection. 
    /// </summary>
    public class DiagramCollection : System.Collections.CollectionBase
    {
        ///  Add an interface to the collection
        public void Add(DiagramInterface Diagram)
        {
            List.Add(Diagram);
        }

        public void Remove(int index)
        {
        }

        /// <summary>
        /// This is the default property of the collection.  You can use this
        /// class the same way you would use an array.
        /// </summary>
        public DiagramInterface this[int index]
        {
            // An index outside 0..Count-1 throws ArgumentOutOfRangeException from the underlying
            // list.
            get { return ((DiagramInterface)List[index]); }
        }

        public bool Contains(DiagramInterface diagram)
        {
            for (int i = 0; i < Count; i++)
            {
                // DiagramInterface does not override Equals, so only the very same instance counts
                // as contained.
                if (this[i].Equals(diagram))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
