/*
 * Keeps ContentInterface wrappers in insertion order and can reorder them by ascending Rank
 * through ContentAscendingRankSorter, which compares the Rank of two items.
 */
using System;
using System.Collections.Generic;
using System.Collections;
namespace CaltaVio
{
    public class ContentCollection : CollectionBase
    {
        public ContentCollection()
        {
        }
        public void Add(ContentInterface Relation)
        {
            List.Add(Relation);
        }
        public void Remove(int index)
        {
        }

        public ContentInterface this[int index]
        {
            get
            {
                return (ContentInterface)List[index];
            }
        }
        /// <summary>
        /// ContentInterface does not override Equals, so this matches only the very same wrapper
        /// instance, not another wrapper around the same relation.
        /// </summary>
        public bool Contains(ContentInterface Relation)
        {
            for (int i = 0; i < this.Count; ++i)
                if (this[i].Equals(Relation))
                    return true;
            return false;
        }
        /// <summary>
        /// Sorts the backing list in place. ArrayList.Sort is not stable, so items with equal Rank
        /// may swap their relative order.
        /// </summary>
        public void SortByRank()
        {
            IComparer myComparer = new ContentAscendingRankSorter();
            InnerList.Sort(myComparer);
        }
    }// end of class ContentCollection

    public class ContentAscendingRankSorter : IComparer
    {
        public int Compare(Object x, Object y)
        {
            ContentInterface cr1 = (ContentInterface)x;
            ContentInterface cr2 = (ContentInterface)y;

            if (cr1.Rank > cr2.Rank)
                return 1;
            if (cr1.Rank < cr2.Rank)
                return -1;
            else
                return 0;
        }
    }//end of class ContentAscendingRankSorter

}
