/*
 * Untyped list of objects built on CollectionBase, used for every child list in the definition
 * tree; callers cast elements back to their own types.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
namespace WorkFlowDefinition
{
    public class Collection:System.Collections.CollectionBase 
    {
        public Collection()
        {
           
        }
        /// <summary>
        /// Unlike GetElement, the indexer does no range check and throws for an index outside
        /// 0..Count-1.
        /// </summary>
        public object this[int index]
        {
            get
            {
                return List[index];
            }
        }
        /// <summary>
        /// Returns null instead of throwing when the index is out of range, so null can mean a bad
        /// index or a stored null.
        /// </summary>
        public object GetElement(int index)
        {
            if (index < List.Count&&index>=0)
            {
                return List[index];
            }
            return null;
        }
        public void Add(object element)
        {
            List.Add(element);
        }
        /// <summary>
        /// Out-of-range indexes are ignored without error.
        /// </summary>
        public void Remove(int index)
        {
            if (index < Count && index >= 0)
            {
                List.RemoveAt(index);
            }
        }
        public void Remove(object element)
        {
            List.Remove(element);
        }
    }
}
