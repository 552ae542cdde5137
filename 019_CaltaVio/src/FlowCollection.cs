/*
 * Holds FlowInterface items in the inherited list. Add appends, the indexer casts entries back,
 * and Contains scans them in insertion order.
 */
using System;
using System.Collections;

namespace CaltaVio  {
    public class FlowCollection : CollectionBase {
        public FlowCollection() {
        }

        public void Add(FlowInterface Relation) {
            List.Add(Relation);
        }

        public void Remove(int index) {

        }

        public FlowInterface this[int index] {
            get { return ( (FlowInterface) List[index]); }
        }

        public bool Contains(FlowInterface Relation) {
            for(int i = 0; i < Count; i++) {
                // Equality comes from the stored item's Equals, either its own override or
                // reference identity.
                if(this[i].Equals(Relation)) {
                    return true;
                }
            }
            return false;
        }
    }
}
