/*
 * Holds DalrorenFileInterface objects in a CollectionBase list, adding them in order and reading
 * them back by index with a cast. Contains walks the list from index 0 and stops at the first item
 * whose Equals returns true.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using FactoriesCommon;
using SpritesLibrary;

namespace CaltaVio
{
    public class DalrorenFileCollection : CollectionBase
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
        { get { return (DalrorenFileInterface)List[index]; } }

        public bool Contains(DalrorenFileInterface file)
        {
            for (int cnt = 0; cnt < this.Count; cnt++)
                if (this[cnt].Equals(file))
                    return true;

            return false;
        }
    }
}
