/*
 * Keeps SubRelationInterface items in the inherited list. Add appends, the indexer returns each
 * entry cast back, and Contains walks the entries from index zero.
 */
using System;
using System.Collections;

namespace CaltaVio {
    public class SubRelationCollection : CollectionBase {
        public SubRelationCollection() {
        }

        public void Add(SubRelationInterface Relation) {
            List.Add(Relation);
        }

        public void Remove(int index) {

        }

        public SubRelationInterface this[int index] {
            get { return ( (SubRelationInterface) List[index]);}
        }

        public bool Contains(SubRelationInterface Relation) {
            for(int i = 0; i < Count; i++) {
                // Returns on the first match, so false comes only after every entry fails.
                if(this[i].Equals(Relation)) {
                    return true;
                }
            }
            return false;
        }
    }
}
