using System;
using System.Collections;

namespace SpritesLibrary
{
    [Serializable()]
    public class VariantsCollection : CollectionBase
    {
        // Constructor
        public VariantsCollection()
        {
        }

        // Returne l'objet à l'index indiqué
        public VariantSprite this[int index]
        {
            get
            {
                return((VariantSprite)List[index]);
            }
            set
            {
                List[index] = value;
            }
        }

        // Ajoute un objet à la fin de la collection
        public int Add(VariantSprite variantsprite)
        {
          return List.Add(variantsprite);
        }

        // Supprime l'objet à l'index spécifié
        public bool Remove(int index)
        {
          // Preserve the index is not out-of-range.
          if (index > Count - 1 || index < 0)
          {
            // Out-of-range indexes, including any index on an empty collection, return false
            // instead of throwing.
            return false;
          }
          else
          {
            List.RemoveAt(index);
            return true;
          }
        }

        // Supprime un objet donné de la collection
        public void Remove(VariantSprite variantsprite)
        {
          // CollectionBase throws ArgumentException when asked to remove an item it does not hold,
          // so absent items are skipped silently.
          if (List.Contains(variantsprite))
            List.Remove(variantsprite);
        }

        // Copie tous les éléments d'une collection dans une autre
        public void addMembersOf(VariantsCollection sourceCollection)
        {
            foreach(VariantSprite sprite in sourceCollection)
            {
                // Add does no duplicate check, so items already present end up listed twice.
                Add(sprite);
            }
        }
    }
}
