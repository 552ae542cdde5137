// C#
using System;
using System.Collections;

namespace SpritesLibrary
{
    /// <summary>
    /// Typed Sprite list built on CollectionBase, with access by position or by Name. Each name
    /// lookup is a linear scan that acts on the first match, except the name setter, which replaces
    /// every match. The methods ending in IfNotExists test membership with List.Contains before
    /// adding, while Add and addMembersOf allow duplicates.
    /// </summary>
    [Serializable]
    public class SpriteCollection : CollectionBase
    {
        #region constructors
        public SpriteCollection()
            : base()
        {
        }
        #endregion

        #region indexers
        public Sprite this[int index]
        {
            get
            {
                return ((Sprite)(List[index]));
            }
            set
            {
                List[index] = value;
            }
        }
        /// <summary>
        /// The getter returns null when no name matches. The setter never adds: with no match it
        /// does nothing, and with several matches each one is replaced.
        /// </summary>
        public Sprite this[String Name]
        {
            get
            {
                foreach (Sprite s in List)
                {
                    if (s.Name.Equals(Name))
                    {
                        return s;
                    }
                }
                return null;
            }
            set
            {
                for (Int32 inx = 0; inx < List.Count; inx++)
                {
                    if (((Sprite)List[inx]).Name.Equals(Name))
                    {
                        List[inx] = value;
                    }
                }
            }
        }
        #endregion

        #region methods
        public int Add(Sprite sprite)
        {
            return List.Add(sprite);
        }

        /// <summary>
        /// Returns the new element's index, or -1 when List.Contains already finds the sprite.
        /// </summary>
        public int AddIfNotExists(Sprite sprite)
        {
            if ((!List.Contains(sprite)))
            {
                return List.Add(sprite);
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// An out-of-range index returns false instead of throwing. For example, with Count 3 only
        /// 0 to 2 are removed, and index 3 or -1 gives false.
        /// </summary>
        public bool Remove(Int32 index)
        {
            if (
    ((index > (Count - 1))
                || (index < 0)))
            {
                return false;
            }
            List.RemoveAt(index);
            return true;
        }
        /// <summary>
        /// A sprite that is not in the list is ignored silently.
        /// </summary>
        public void Remove(Sprite sprite)
        {
            if (List.Contains(sprite))
            {
                List.Remove(sprite);
            }
        }
        public void addMembersOf(SpriteCollection sourceCollection)
        {
            foreach (Sprite e in sourceCollection)
            {
                this.Add(e);
            }
        }
        /// <summary>
        /// Because each add checks the list as it grows, a sprite repeated in the source is added
        /// only once.
        /// </summary>
        public void addIfNotExistMembersOf(SpriteCollection sourceCollection)
        {
            foreach (Sprite e in sourceCollection)
            {
                this.AddIfNotExists(e);
            }
        }

        public Boolean contains(Sprite sprite)
        {
            return List.Contains(sprite);
        }
        public Boolean contains(String spriteName)
        {
            foreach (Sprite s in List)
            {
                if (s.Name.Equals(spriteName))
                {
                    return true;
                }
            }
            return false;
        }
        public int indexOf(Sprite sprite)
        {
            return List.IndexOf(sprite);
        }
        /// <summary>
        /// Finds the first sprite with the name, then takes its position with List.IndexOf, which
        /// gives the first position holding that sprite. Returns -1 when there is none.
        /// </summary>
        public int indexOf(String spriteName)
        {
            foreach (Sprite s in List)
            {
                if (s.Name.Equals(spriteName))
                {
                    return List.IndexOf(s);
                }
            }
            return -1;
        }

        /// <summary>
        /// Builds a new collection and adds this collection's elements to it in the same order
        /// through Add.
        /// </summary>
        public SpriteCollection clone()
        {
            SpriteCollection clone = new SpriteCollection();
            foreach (Sprite element in List)
            {
                clone.Add(element);
            }
            return clone;
        }
        #endregion
    }
}
