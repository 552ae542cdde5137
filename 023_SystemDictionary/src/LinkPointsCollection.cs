/*
 * Typed list of LinkPoint objects built on CollectionBase: Add appends without checking for
 * duplicates or null, and the indexer casts the stored item back to LinkPoint.
 */
using System.Collections;
using System.Collections.Generic;
using WorkFlowEngine;
using System.Timers;
using System.Windows.Forms;

namespace SystemDictionary
{
    public class LinkPointsCollection : CollectionBase
    {
        public LinkPointsCollection()
        {
        }

        public void Add(LinkPoint aLinkPoint)
        {
            List.Add(aLinkPoint);
        }

        public void Remove(int index)
        {

        }

        public LinkPoint this[int index]
        {
            get
            {
                return (LinkPoint)List[index];
            }
        }
    }
}
