/*
 * Models six kinds of requirements-diagram artifacts: actors, concepts, concept details,
 * requirements, sub-requirements and use cases. Each artifact class derives from FactoryArtifact;
 * its constructor sets an image path, an aggregation type and a scaling mode, then appends
 * property-definition rows to the inherited artifactProps table. Each matching wrapper class takes
 * the shared sprite data and reads values from its data array by position, in the same order as
 * those rows. Actor, Requirement, SubRequirement and Use case wrappers also collect their "Flow"
 * or "SubRelation" relations once, when they are built. Typed CollectionBase lists hold the
 * wrappers, and small IComparer classes let those lists be re-sorted by name, number or text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using FactoriesCommon;
using SpritesLibrary;

namespace CaltaVio
{
    /// <summary>
    /// Typed list of actor wrappers over CollectionBase. Add goes through List, so CollectionBase's
    /// validation rejects a null item with ArgumentNullException, and stored items are never null.
    /// </summary>
    public class ActorCollection : CollectionBase
    {
        public void Add(ActorInterface Actor)
        {
            List.Add(Actor);
        }
        /// <summary>
        /// An index outside 0..Count-1 is ignored without an exception. The indexer, by contrast,
        /// throws ArgumentOutOfRangeException for the same index. With Count 3, Remove(3) does
        /// nothing, but this[3] throws.
        /// </summary>
        public void Remove(int index)
        {
            // Check to see if there is a Actor at the supplied index.
            // Remove this from the CollectionBase
            if (index >= 0 && index < Count)
                List.RemoveAt(index);
        }

        // Actor INDEXER
        public ActorInterface this[int index]
        {
            // There is no setter, so items can only be replaced by removing them and adding again,
            // which puts them at the end.
            get
            {
                // The appropriate item is retrieved from the List object and
                // explicitly cast to the Actor type, then returned to the
                // caller.
                return (ActorInterface)List[index];
            }
        }
        /// <summary>
        /// A linear scan. ActorInterface does not override Equals, so only the very same instance
        /// matches. Two wrappers built over the same sprite data count as different items.
        /// </summary>
        public bool Contains(ActorInterface Actor)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Equals(Actor))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Sorts in place through InnerList rather than List, so no CollectionBase change hooks
        /// run. ArrayList sorting is not stable, so actors with equal names may swap places.
        /// </summary>
        public void Sort()
        {
            IComparer comparer;

            comparer = new ActorAscendingNameSorter();
            InnerList.Sort(comparer);
        }
    }

    /// <summary>
    /// Orders actors by Name, ascending.
    /// </summary>
    public class ActorAscendingNameSorter : IComparer
    {
        /// <summary>
        /// Both arguments are cast to ActorInterface, so any other element type throws
        /// InvalidCastException. String.CompareTo is culture-sensitive, so "apple" sorts before
        /// "Bob", while an ordinal order would put "Bob" first. A null Name on the left item throws
        /// NullReferenceException; a null on the right compares as smaller.
        /// </summary>
        public int Compare(object x, object y)
        {
            ActorInterface interface1 = (ActorInterface)x;
            IComparable comparable1 = interface1.Name;
            ActorInterface interface2 = (ActorInterface)y;
            IComparable comparable2 = interface2.Name;

            return comparable1.CompareTo(comparable2);
        }
    }
    /// <summary>
    /// Typed list of concept wrappers. Add, Remove, the indexer and Contains behave the same way as
    /// in the actor list: nulls are rejected, bad Remove indexes are ignored and matching is by
    /// reference.
    /// </summary>
    public class ConceptCollection : CollectionBase
    {
        public void Add(ConceptInterface Concept)
        {
            List.Add(Concept);
        }
        public void Remove(int index)
        {
            // Check to see if there is a Concept at the supplied index.
            // Remove this from the CollectionBase
            if (index >= 0 && index < Count)
                List.RemoveAt(index);
        }

        // Concept INDEXER
        public ConceptInterface this[int index]
        {
            get
            {
                // The appropriate item is retrieved from the List object and
                // explicitly cast to the Concept type, then returned to the
                // caller.
                return (ConceptInterface)List[index];
            }
        }
        /// <summary>
        /// Compares by reference, since ConceptInterface does not override Equals.
        /// </summary>
        public bool Contains(ConceptInterface Concept)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Equals(Concept))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// An unstable in-place sort by Name that bypasses CollectionBase hooks.
        /// </summary>
        public void Sort()
        {
            IComparer comparer;

            comparer = new ConceptAscendingNameSorter();
            InnerList.Sort(comparer);
        }
    }

    public class ConceptAscendingNameSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            // Same culture-sensitive name ordering as the actor sorter; a null Name on the left
            // throws.
            ConceptInterface interface1 = (ConceptInterface)x;
            IComparable comparable1 = interface1.Name;
            ConceptInterface interface2 = (ConceptInterface)y;
            IComparable comparable2 = interface2.Name;

            return comparable1.CompareTo(comparable2);
        }
    }
    /// <summary>
    /// Typed list of concept-detail wrappers. It offers four sort orders, one per comparer below.
    /// </summary>
    public class ConceptDetailsCollection : CollectionBase
    {
        public void Add(ConceptDetailsInterface ConceptDetails)
        {
            List.Add(ConceptDetails);
        }
        public void Remove(int index)
        {
            // Check to see if there is a ConceptDetails at the supplied index.
            // Remove this from the CollectionBase
            if (index >= 0 && index < Count)
                List.RemoveAt(index);
        }

        // ConceptDetails INDEXER
        public ConceptDetailsInterface this[int index]
        {
            get
            {
                // The appropriate item is retrieved from the List object and
                // explicitly cast to the ConceptDetails type, then returned to the
                // caller.
                return (ConceptDetailsInterface)List[index];
            }
        }

        /// <summary>
        /// Compares by reference, since ConceptDetailsInterface does not override Equals.
        /// </summary>
        public bool Contains(ConceptDetailsInterface ConceptDetails)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Equals(ConceptDetails))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Each Sort method replaces the whole order and has no secondary key. Calling SortBySize
        /// after Sort does not keep names in order among equal sizes, because the underlying sort
        /// is unstable.
        /// </summary>
        public void Sort()
        {
            IComparer comparer;

            comparer = new ConceptDetailsAscendingNameSorter();
            InnerList.Sort(comparer);
        }
        /// <summary>
        /// Numeric order: sizes 50, 5 and 20 become 5, 20, 50.
        /// </summary>
        public void SortBySize()
        {
            IComparer comparer;

            comparer = new ConceptDetailsAscendingSizeSorter();
            InnerList.Sort(comparer);
        }
        /// <summary>
        /// Text order of Description, which is culture-sensitive. A null Description on the left
        /// item throws.
        /// </summary>
        public void SortByDescription()
        {
            IComparer comparer;

            comparer = new ConceptDetailsAscendingDescriptionSorter();
            InnerList.Sort(comparer);
        }
        /// <summary>
        /// Default is a string, so this is text order, not numeric: "10" sorts before "9".
        /// </summary>
        public void SortByDefault()
        {
            IComparer comparer;

            comparer = new ConceptDetailsAscendingDefaultSorter();
            InnerList.Sort(comparer);
        }
    }
    public class ConceptDetailsAscendingSizeSorter : IComparer
    {
        /// <summary>
        /// Uses explicit greater-than and less-than tests instead of returning interface1.Size -
        /// interface2.Size, so extreme values cannot overflow. For example, int.MaxValue minus -1
        /// would wrap to a negative number. Sizes 5 and 50 give -1, and equal sizes give 0.
        /// </summary>
        public int Compare(object x, object y)
        {
            ConceptDetailsInterface interface1 = (ConceptDetailsInterface)x;
            ConceptDetailsInterface interface2 = (ConceptDetailsInterface)y;
            // Each Size read unboxes data[2] again, so a stored value that is not an int throws
            // InvalidCastException here.
            if (interface1.Size > interface2.Size)
                return 1;
            else if (interface1.Size < interface2.Size)
                return -1;
            return 0;
        }
    }

    public class ConceptDetailsAscendingDescriptionSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            // A null Description on the left throws NullReferenceException; a null on the right
            // sorts first.
            ConceptDetailsInterface interface1 = (ConceptDetailsInterface)x;
            IComparable comparable1 = interface1.Description;
            ConceptDetailsInterface interface2 = (ConceptDetailsInterface)y;
            IComparable comparable2 = interface2.Description;

            return comparable1.CompareTo(comparable2);
        }
    }

    public class ConceptDetailsAscendingDefaultSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            // Compares the Default strings as culture-sensitive text, e.g. "10" against "9"
            // returns a negative value.
            ConceptDetailsInterface interface1 = (ConceptDetailsInterface)x;
            IComparable comparable1 = interface1.Default;
            ConceptDetailsInterface interface2 = (ConceptDetailsInterface)y;
            IComparable comparable2 = interface2.Default;

            return comparable1.CompareTo(comparable2);
        }
    }
    public class ConceptDetailsAscendingNameSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            // Same name ordering as the other name sorters.
            ConceptDetailsInterface interface1 = (ConceptDetailsInterface)x;
            IComparable comparable1 = interface1.Name;
            ConceptDetailsInterface interface2 = (ConceptDetailsInterface)y;
            IComparable comparable2 = interface2.Name;

            return comparable1.CompareTo(comparable2);
        }
    }
    /// <summary>
    /// Typed list of requirement wrappers, sortable by Name, ID or Description.
    /// </summary>
    public class RequirementCollection : CollectionBase
    {
        public void Add(RequirementInterface Requirement)
        {
            List.Add(Requirement);
        }
        public void Remove(int index)
        {
            // Check to see if there is a Requirement at the supplied index.
            // Remove this from the CollectionBase
            if (index >= 0 && index < Count)
                List.RemoveAt(index);
        }

        // Requirement INDEXER
        public RequirementInterface this[int index]
        {
            get
            {
                // The appropriate item is retrieved from the List object and
                // explicitly cast to the Requirement type, then returned to the
                // caller.
                return (RequirementInterface)List[index];
            }
        }

        /// <summary>
        /// Compares by reference, since RequirementInterface does not override Equals.
        /// </summary>
        public bool Contains(RequirementInterface Requirement)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Equals(Requirement))
                    return true;
            }
            return false;
        }

        public void Sort()
        {
            IComparer comparer;

            comparer = new RequirementAscendingNameSorter();
            InnerList.Sort(comparer);
        }
        /// <summary>
        /// Numeric order, so IDs 10, 9 and 2 become 2, 9, 10. A text sort would give "10", "2",
        /// "9".
        /// </summary>
        public void SortByID()
        {
            IComparer comparer;

            comparer = new RequirementAscendingIDSorter();
            InnerList.Sort(comparer);
        }
        public void SortByDescription()
        {
            IComparer comparer;

            comparer = new RequirementAscendingDescriptionSorter();
            InnerList.Sort(comparer);
        }
    }
    public class RequirementAscendingIDSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            RequirementInterface RequirementInterface1 = (RequirementInterface)x;
            RequirementInterface RequirementInterface2 = (RequirementInterface)y;
            // The explicit comparisons avoid the overflow that subtracting two IDs could cause.
            // IDs 7 and 7 return 0.
            if (RequirementInterface1.ID > RequirementInterface2.ID)
                return 1;
            else if (RequirementInterface1.ID < RequirementInterface2.ID)
                return -1;
            return 0;
        }
    }

    public class RequirementAscendingDescriptionSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            RequirementInterface interface1 = (RequirementInterface)x;
            // A null Description on the left throws NullReferenceException.
            IComparable comparable1 = interface1.Description;
            RequirementInterface interface2 = (RequirementInterface)y;
            IComparable comparable2 = interface2.Description;

            return comparable1.CompareTo(comparable2);
        }
    }

    public class RequirementAscendingNameSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            RequirementInterface interface1 = (RequirementInterface)x;
            // Culture-sensitive, so letter case does not dominate the order.
            IComparable comparable1 = interface1.Name;
            RequirementInterface interface2 = (RequirementInterface)y;
            IComparable comparable2 = interface2.Name;

            return comparable1.CompareTo(comparable2);
        }
    }
    /// <summary>
    /// Typed list of sub-requirement wrappers, sortable by Name, MainReqID or Description.
    /// </summary>
    public class SubRequirementCollection : CollectionBase
    {
        public void Add(SubRequirementInterface SubRequirement)
        {
            List.Add(SubRequirement);
        }
        public void Remove(int index)
        {
            // Check to see if there is a SubRequirement at the supplied index.
            // Remove this from the CollectionBase
            if (index >= 0 && index < Count)
                List.RemoveAt(index);
        }

        // SubRequirement INDEXER
        public SubRequirementInterface this[int index]
        {
            get
            {
                // The appropriate item is retrieved from the List object and
                // explicitly cast to the SubRequirement type, then returned to the
                // caller.
                return (SubRequirementInterface)List[index];
            }
        }

        /// <summary>
        /// Compares by reference, since SubRequirementInterface does not override Equals.
        /// </summary>
        public bool Contains(SubRequirementInterface SubRequirement)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Equals(SubRequirement))
                    return true;
            }
            return false;
        }

        public void Sort()
        {
            IComparer comparer;

            comparer = new SubRequirementAscendingNameSorter();
            InnerList.Sort(comparer);
        }
        /// <summary>
        /// After this sort, sub-requirements that share a MainReqID sit next to each other. Their
        /// order within that group is not fixed, because the sort is unstable.
        /// </summary>
        public void SortByMainReqID()
        {
            IComparer comparer;

            comparer = new SubRequirementAscendingMainReqIDSorter();
            InnerList.Sort(comparer);
        }
        public void SortByDescription()
        {
            IComparer comparer;

            comparer = new SubRequirementAscendingDescriptionSorter();
            InnerList.Sort(comparer);
        }
    }
    public class SubRequirementAscendingMainReqIDSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            SubRequirementInterface SubRequirementInterface1 = (SubRequirementInterface)x;
            SubRequirementInterface SubRequirementInterface2 = (SubRequirementInterface)y;
            // MainReqID values 3 and 1 return 1, so the item with 1 comes first.
            if (SubRequirementInterface1.MainReqID > SubRequirementInterface2.MainReqID)
                return 1;
            else if (SubRequirementInterface1.MainReqID < SubRequirementInterface2.MainReqID)
                return -1;
            return 0;
        }
    }

    public class SubRequirementAscendingDescriptionSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            SubRequirementInterface interface1 = (SubRequirementInterface)x;
            // Same Description ordering rules as the requirement comparer.
            IComparable comparable1 = interface1.Description;
            SubRequirementInterface interface2 = (SubRequirementInterface)y;
            IComparable comparable2 = interface2.Description;

            return comparable1.CompareTo(comparable2);
        }
    }

    public class SubRequirementAscendingNameSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            SubRequirementInterface interface1 = (SubRequirementInterface)x;
            IComparable comparable1 = interface1.Name;
            SubRequirementInterface interface2 = (SubRequirementInterface)y;
            IComparable comparable2 = interface2.Name;

            return comparable1.CompareTo(comparable2);
        }
    }
    /// <summary>
    /// Typed list of use-case wrappers, sortable by Name, ReqID or Description.
    /// </summary>
    public class UsecaseCollection : CollectionBase
    {
        public void Add(UsecaseInterface Usecase)
        {
            List.Add(Usecase);
        }
        public void Remove(int index)
        {
            // Check to see if there is a Usecase at the supplied index.
            // Remove this from the CollectionBase
            if (index >= 0 && index < Count)
                List.RemoveAt(index);
        }

        // Usecase INDEXER
        public UsecaseInterface this[int index]
        {
            get
            {
                // The appropriate item is retrieved from the List object and
                // explicitly cast to the Usecase type, then returned to the
                // caller.
                return (UsecaseInterface)List[index];
            }
        }

        /// <summary>
        /// Compares by reference, since UsecaseInterface does not override Equals.
        /// </summary>
        public bool Contains(UsecaseInterface Usecase)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Equals(Usecase))
                    return true;
            }
            return false;
        }

        public void Sort()
        {
            IComparer comparer;

            comparer = new UsecaseAscendingNameSorter();
            InnerList.Sort(comparer);
        }
        /// <summary>
        /// Numeric order by ReqID, so use cases with the same ReqID end up adjacent.
        /// </summary>
        public void SortByReqID()
        {
            IComparer comparer;

            comparer = new UsecaseAscendingReqIDSorter();
            InnerList.Sort(comparer);
        }
        public void SortByDescription()
        {
            IComparer comparer;

            comparer = new UsecaseAscendingDescriptionSorter();
            InnerList.Sort(comparer);
        }
    }
    public class UsecaseAscendingReqIDSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            UsecaseInterface UsecaseInterface1 = (UsecaseInterface)x;
            UsecaseInterface UsecaseInterface2 = (UsecaseInterface)y;
            // The explicit comparisons avoid overflow. ReqIDs 4 and 12 return -1.
            if (UsecaseInterface1.ReqID > UsecaseInterface2.ReqID)
                return 1;
            else if (UsecaseInterface1.ReqID < UsecaseInterface2.ReqID)
                return -1;
            return 0;
        }
    }

    public class UsecaseAscendingDescriptionSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            UsecaseInterface interface1 = (UsecaseInterface)x;
            // A null Description on the left throws NullReferenceException.
            IComparable comparable1 = interface1.Description;
            UsecaseInterface interface2 = (UsecaseInterface)y;
            IComparable comparable2 = interface2.Description;

            return comparable1.CompareTo(comparable2);
        }
    }

    public class UsecaseAscendingNameSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            UsecaseInterface interface1 = (UsecaseInterface)x;
            // Culture-sensitive name comparison, as in the other name sorters.
            IComparable comparable1 = interface1.Name;
            UsecaseInterface interface2 = (UsecaseInterface)y;
            IComparable comparable2 = interface2.Name;

            return comparable1.CompareTo(comparable2);
        }
    }


    //----------------------------------------------------------------
    // ActorInterface
    //
    public class ActorInterface : IFactoryArtifactInterface
    {
        /// <summary>
        /// Shared sprite data. Its data array holds the actor's values by position: 0 is Name and 1
        /// is Type, matching the row order in the Actor constructor.
        /// </summary>
        private ArtifactSpriteData artifactData;
        /// <summary>
        /// Set only by the two-argument constructor. Otherwise it stays null, and ActorUserProps
        /// then throws NullReferenceException.
        /// </summary>
        private GridSpriteData aggArtifactData;
        /// <summary>
        /// Filled only inside the constructors, so relations added to the sprite data later are not
        /// reflected.
        /// </summary>
        private FlowCollection _Flows;

        /// <summary>
        /// Builds one FlowInterface for each relation whose Type is "Flow". Each one receives the
        /// relation's own data plus this actor's data.
        /// </summary>
        public ActorInterface(ArtifactSpriteData artifactData, GridSpriteData aggArtifactData)
        {
            this.artifactData = artifactData;
            this.aggArtifactData = aggArtifactData;
            this._Flows = new FlowCollection();

            foreach (ArtifactRelationSprite relation in this.artifactData.relations)
            {
                // String equality here is ordinal and case-sensitive, so a relation typed "flow"
                // would be skipped. A null relations list makes the foreach throw.
                if (relation.Type == "Flow")
                {
                    FlowInterface interface1 = new FlowInterface(relation.relationData, this.artifactData);
                    this._Flows.Add(interface1);
                }
            }
        }

        /// <summary>
        /// Same as the two-argument constructor except that aggArtifactData stays null.
        /// </summary>
        public ActorInterface(ArtifactSpriteData artifactData)
        {
            this.artifactData = artifactData;
            this._Flows = new FlowCollection();

            foreach (ArtifactRelationSprite relation in this.artifactData.relations)
            {
                if (relation.Type == "Flow")
                {
                    FlowInterface interfaceObj = new FlowInterface(relation.relationData, this.artifactData);
                    this._Flows.Add(interfaceObj);
                }
            }
        }

        public string Name
        {
            // The cast requires data[0] to hold a string or null; any other type throws
            // InvalidCastException.
            get { return (string)(artifactData.data[0]); }
        }

        public string ArtifactType
        {
            get { return "Actor"; }
        }

        public Object Type
        {
            // Returned as stored, without a cast, so callers must check its runtime type
            // themselves.
            get { return artifactData.data[1]; }
        }

        public System.Data.DataTable ActorProps
        {
            get { return artifactData.artifact.artifactProps; }
        }

        public System.Data.DataTable ActorUserProps
        {
            // Works only when the wrapper was built with the two-argument constructor.
            get { return aggArtifactData.dataTable; }
        }

        public FlowCollection Flows
        {
            get { return _Flows; }
        }
    }

    //----------------------------------------------------------------
    // ConceptInterface
    //
    public class ConceptInterface : IFactoryArtifactInterface
    {
        /// <summary>
        /// Concept values by position: only index 0, Name, is read.
        /// </summary>
        private ArtifactSpriteData artifactData;
        /// <summary>
        /// Stays null when the one-argument constructor is used.
        /// </summary>
        private GridSpriteData aggArtifactData;

        /// <summary>
        /// Concepts collect no relations, unlike actors and use cases.
        /// </summary>
        public ConceptInterface(ArtifactSpriteData artifactData, GridSpriteData aggArtifactData)
        {
            this.artifactData = artifactData;
            this.aggArtifactData = aggArtifactData;
        }

        public ConceptInterface(ArtifactSpriteData artifactData)
        {
            this.artifactData = artifactData;
        }

        public string Name
        {
            // The cast requires a string or null in data[0].
            get { return (string)(artifactData.data[0]); }
        }

        public string ArtifactType
        {
            get { return "Concept"; }
        }

        public System.Data.DataTable ConceptProps
        {
            get { return artifactData.artifact.artifactProps; }
        }

        public System.Data.DataTable ConceptUserProps
        {
            // Throws NullReferenceException when the wrapper came from the one-argument
            // constructor.
            get { return aggArtifactData.dataTable; }
        }
    }

    //----------------------------------------------------------------
    // ConceptDetailsInterface
    //
    public class ConceptDetailsInterface : IFactoryArtifactInterface
    {
        /// <summary>
        /// Positions 0 to 4 hold Name, Type, Size, Description and Default, in the order the
        /// ConceptDetails constructor adds its rows.
        /// </summary>
        private ArtifactSpriteData artifactData;
        private GridSpriteData aggArtifactData;

        /// <summary>
        /// Keeps no relation list; it only reads values.
        /// </summary>
        public ConceptDetailsInterface(ArtifactSpriteData artifactData, GridSpriteData aggArtifactData)
        {
            this.artifactData = artifactData;
            this.aggArtifactData = aggArtifactData;
        }

        public ConceptDetailsInterface(ArtifactSpriteData artifactData)
        {
            this.artifactData = artifactData;
        }

        public string Name
        {
            get { return (string)(artifactData.data[0]); }
        }

        public string ArtifactType
        {
            get { return "ConceptDetails"; }
        }

        public Object Type
        {
            get { return artifactData.data[1]; }
        }

        public int Size
        {
            // Unboxing cast: data[2] must be a boxed int. A text value such as "0" would throw
            // InvalidCastException, even though that row's initial value is written as text.
            get { return (int)(artifactData.data[2]); }
        }

        public string Description
        {
            get { return (string)(artifactData.data[3]); }
        }

        public string Default
        {
            // Default is read as a string, whatever data type the Type column selects, so
            // comparisons on it are textual.
            get { return (string)(artifactData.data[4]); }
        }

        public System.Data.DataTable ConceptDetailsProps
        {
            get { return artifactData.artifact.artifactProps; }
        }

        public System.Data.DataTable ConceptDetailsUserProps
        {
            // Throws NullReferenceException when aggArtifactData was not supplied.
            get { return aggArtifactData.dataTable; }
        }
    }

    //----------------------------------------------------------------
    // RequirementInterface
    //
    public class RequirementInterface : IFactoryArtifactInterface
    {
        /// <summary>
        /// Positions 0 to 3 hold Name, ID, Description and Diagram, following the Requirement
        /// constructor's rows.
        /// </summary>
        private ArtifactSpriteData artifactData;
        private GridSpriteData aggArtifactData;
        /// <summary>
        /// Filled once from the "SubRelation" relations during construction.
        /// </summary>
        private SubRelationCollection _SubRelations;

        /// <summary>
        /// Each matching relation is wrapped with the relation's data and this requirement's data.
        /// </summary>
        public RequirementInterface(ArtifactSpriteData artifactData, GridSpriteData aggArtifactData)
        {
            this.artifactData = artifactData;
            this.aggArtifactData = aggArtifactData;
            this._SubRelations = new SubRelationCollection();

            foreach (ArtifactRelationSprite relation in this.artifactData.relations)
            {
                // Ordinal, case-sensitive match on the relation type.
                if (relation.Type == "SubRelation")
                {
                    SubRelationInterface interface1 = new SubRelationInterface(relation.relationData, this.artifactData);
                    this._SubRelations.Add(interface1);
                }
            }
        }

        /// <summary>
        /// Identical relation scan, but aggArtifactData stays null.
        /// </summary>
        public RequirementInterface(ArtifactSpriteData artifactData)
        {
            this.artifactData = artifactData;
            this._SubRelations = new SubRelationCollection();

            foreach (ArtifactRelationSprite relation in this.artifactData.relations)
            {
                if (relation.Type == "SubRelation")
                {
                    SubRelationInterface interfaceObj = new SubRelationInterface(relation.relationData, this.artifactData);
                    this._SubRelations.Add(interfaceObj);
                }
            }
        }

        public string Name
        {
            get { return (string)(artifactData.data[0]); }
        }

        public string ArtifactType
        {
            get { return "Requirement"; }
        }

        public int ID
        {
            // Unboxing cast: data[1] must hold an int, or InvalidCastException is thrown.
            // RequirementAscendingIDSorter reads this on every comparison.
            get { return (int)(artifactData.data[1]); }
        }

        public string Description
        {
            get { return (string)(artifactData.data[2]); }
        }

        public Object Diagram
        {
            // Left uncast because the Diagram row is declared with the type "DiagramLink".
            get { return artifactData.data[3]; }
        }

        public System.Data.DataTable RequirementProps
        {
            get { return artifactData.artifact.artifactProps; }
        }

        public System.Data.DataTable RequirementUserProps
        {
            // Throws NullReferenceException when built without aggregated data.
            get { return aggArtifactData.dataTable; }
        }

        public SubRelationCollection SubRelations
        {
            get { return _SubRelations; }
        }
    }

    //----------------------------------------------------------------
    // SubRequirementInterface
    //
    public class SubRequirementInterface : IFactoryArtifactInterface
    {
        /// <summary>
        /// Positions 0 to 2 hold Name, MainReqID and Description, following the SubRequirement
        /// constructor's rows.
        /// </summary>
        private ArtifactSpriteData artifactData;
        private GridSpriteData aggArtifactData;
        /// <summary>
        /// Filled only during construction, from relations typed "SubRelation".
        /// </summary>
        private SubRelationCollection _SubRelations;

        /// <summary>
        /// The relation scan matches RequirementInterface, so both kinds of requirement expose
        /// sub-relations in the same way.
        /// </summary>
        public SubRequirementInterface(ArtifactSpriteData artifactData, GridSpriteData aggArtifactData)
        {
            this.artifactData = artifactData;
            this.aggArtifactData = aggArtifactData;
            this._SubRelations = new SubRelationCollection();

            foreach (ArtifactRelationSprite relation in this.artifactData.relations)
            {
                if (relation.Type == "SubRelation")
                {
                    SubRelationInterface interface1 = new SubRelationInterface(relation.relationData, this.artifactData);
                    this._SubRelations.Add(interface1);
                }
            }
        }

        /// <summary>
        /// Leaves aggArtifactData null, so SubRequirementUserProps would throw.
        /// </summary>
        public SubRequirementInterface(ArtifactSpriteData artifactData)
        {
            this.artifactData = artifactData;
            this._SubRelations = new SubRelationCollection();

            foreach (ArtifactRelationSprite relation in this.artifactData.relations)
            {
                if (relation.Type == "SubRelation")
                {
                    SubRelationInterface interfaceObj = new SubRelationInterface(relation.relationData, this.artifactData);
                    this._SubRelations.Add(interfaceObj);
                }
            }
        }

        public string Name
        {
            get { return (string)(artifactData.data[0]); }
        }

        public string ArtifactType
        {
            get { return "SubRequirement"; }
        }

        public int MainReqID
        {
            // data[1] must be a boxed int; the MainReqID comparer depends on this cast.
            get { return (int)(artifactData.data[1]); }
        }

        public string Description
        {
            get { return (string)(artifactData.data[2]); }
        }

        public System.Data.DataTable SubRequirementProps
        {
            get { return artifactData.artifact.artifactProps; }
        }

        public System.Data.DataTable SubRequirementUserProps
        {
            // Throws NullReferenceException when built with the one-argument constructor.
            get { return aggArtifactData.dataTable; }
        }

        public SubRelationCollection SubRelations
        {
            get { return _SubRelations; }
        }
    }

    //----------------------------------------------------------------
    // UsecaseInterface
    //
    public class UsecaseInterface : IFactoryArtifactInterface
    {
        /// <summary>
        /// Positions 0 to 2 hold Name, ReqID and Description, following the Usecase constructor's
        /// rows.
        /// </summary>
        private ArtifactSpriteData artifactData;
        private GridSpriteData aggArtifactData;
        /// <summary>
        /// Filled once from the "Flow" relations, as in ActorInterface.
        /// </summary>
        private FlowCollection _Flows;

        /// <summary>
        /// Wraps each "Flow" relation with the relation's data and this use case's data.
        /// </summary>
        public UsecaseInterface(ArtifactSpriteData artifactData, GridSpriteData aggArtifactData)
        {
            this.artifactData = artifactData;
            this.aggArtifactData = aggArtifactData;
            this._Flows = new FlowCollection();

            foreach (ArtifactRelationSprite relation in this.artifactData.relations)
            {
                if (relation.Type == "Flow")
                {
                    FlowInterface interface1 = new FlowInterface(relation.relationData, this.artifactData);
                    this._Flows.Add(interface1);
                }
            }
        }

        /// <summary>
        /// Same scan without aggregated data.
        /// </summary>
        public UsecaseInterface(ArtifactSpriteData artifactData)
        {
            this.artifactData = artifactData;
            this._Flows = new FlowCollection();

            foreach (ArtifactRelationSprite relation in this.artifactData.relations)
            {
                if (relation.Type == "Flow")
                {
                    FlowInterface interfaceObj = new FlowInterface(relation.relationData, this.artifactData);
                    this._Flows.Add(interfaceObj);
                }
            }
        }

        public string Name
        {
            get { return (string)(artifactData.data[0]); }
        }

        public string ArtifactType
        {
            get { return "Usecase"; }
        }

        public int ReqID
        {
            // data[1] must be a boxed int, or InvalidCastException is thrown.
            get { return (int)(artifactData.data[1]); }
        }

        public string Description
        {
            get { return (string)(artifactData.data[2]); }
        }

        public System.Data.DataTable UsecaseProps
        {
            get { return artifactData.artifact.artifactProps; }
        }

        public System.Data.DataTable UsecaseUserProps
        {
            // Throws NullReferenceException when aggArtifactData is null.
            get { return aggArtifactData.dataTable; }
        }

        public FlowCollection Flows
        {
            get { return _Flows; }
        }
    }
    // Actor code
    /////////////
    [Serializable]
    public class Actor : FactoryArtifact
    {
        /// <summary>
        /// Also used to build the image file name in the constructor.
        /// </summary>
        public override String Type { get { return "Actor"; } }

        // Constructor
        /////////////////////////////////////////////////////////////////////
        public Actor()
        {

            // Type is read from within the constructor, so the override yields "Actor" and the
            // path ends in Images\Actor.emf under the application's startup folder.
            imageFileName = System.Windows.Forms.Application.StartupPath + "\\" + "Factories" + "\\RequirementsFactory1_1\\" + "Images" + "\\" + Type + ".emf";

            // No aggregated child, which matches GetAggregatedArtifact returning null.
            aggregationType = AggregationType.None;
            scalingType = ScalingType.aspectRatioScaling;

            // Each row is filled by column position: property name, value type, a kind label, a
            // number or, for Enum, a ';'-separated list of choices, and the initial value.
            DataRow row1 = artifactProps.NewRow();
            // Put the values in
            row1[0] = "Name";
            row1[1] = "String";
            row1[2] = "Ordinary";
            row1[3] = "20";
            row1[4] = "Actor";
            // Add the row to the table
            artifactProps.Rows.Add(row1);
            // The choices "Human;System" are split on ';', and the initial value "Human" is one of
            // them.
            DataRow row2 = artifactProps.NewRow();
            row2[0] = "Type";
            row2[1] = "Enum";
            row2[2] = "cause";
            row2[3] = "Human;System";
            row2[4] = "Human";
            artifactProps.Rows.Add(row2);
        }

        // General methods
        ////////////////////////////////////////////////////////////////////
        public override String IsCreationLegal()
        {
            // Performs no checks; every call returns the same constant.
            return "";
        }

        public override FactoryArtifact GetAggregatedArtifact()
        {

            // Actors aggregate nothing, so no child artifact is created.
            return null;
        }

        public override ScalingType GetScalingType()
        {
            // Always aspectRatioScaling, since only the constructor sets scalingType.
            return scalingType;

        }
    }
    // Concept code
    /////////////
    [Serializable]
    public class Concept : FactoryArtifact
    {

        public override String Type { get { return "Concept"; } }

        // Constructor
        /////////////////////////////////////////////////////////////////////
        public Concept()
        {

            // Resolves to Images\Concept.emf under the startup path.
            imageFileName = System.Windows.Forms.Application.StartupPath + "\\" + "Factories" + "\\RequirementsFactory1_1\\" + "Images" + "\\" + Type + ".emf";

            // The Concept aggregation type goes with GetAggregatedArtifact, which supplies a
            // ConceptDetails child.
            aggregationType = AggregationType.Concept;
            scalingType = ScalingType.aspectRatioScaling;

            // A concept declares only a Name row. Its details live in the aggregated
            // ConceptDetails artifact.
            DataRow row1 = artifactProps.NewRow();
            // Put the values in
            row1[0] = "Name";
            row1[1] = "String";
            row1[2] = "Ordinary";
            row1[3] = "20";
            row1[4] = "Concept";
            // Add the row to the table
            artifactProps.Rows.Add(row1);
        }

        // General methods
        ////////////////////////////////////////////////////////////////////
        public override String IsCreationLegal()
        {
            return "";
        }

        public override FactoryArtifact GetAggregatedArtifact()
        {
            // Each call creates a fresh ConceptDetails and overwrites aggregatedArtifact, so
            // calling it twice discards the first child.
            this.aggregatedArtifact = new ConceptDetails();
            return this.aggregatedArtifact;
        }

        public override ScalingType GetScalingType()
        {
            return scalingType;

        }
    }
    // ConceptDetails code
    /////////////
    [Serializable]
    public class ConceptDetails : FactoryArtifact
    {

        public override String Type { get { return "ConceptDetails"; } }

        // Constructor
        /////////////////////////////////////////////////////////////////////
        public ConceptDetails()
        {

            // Resolves to Images\ConceptDetails.emf under the startup path.
            imageFileName = System.Windows.Forms.Application.StartupPath + "\\" + "Factories" + "\\RequirementsFactory1_1\\" + "Images" + "\\" + Type + ".emf";

            // Ordinary aggregation marks this as the child kind produced by
            // Concept.GetAggregatedArtifact.
            aggregationType = FactoriesCommon.AggregationType.Ordinary;
            scalingType = ScalingType.aspectRatioScaling;

            DataRow row1 = artifactProps.NewRow();
            // Put the values in
            row1[0] = "Name";
            row1[1] = "String";
            row1[2] = "Ordinary";
            row1[3] = "20";
            row1[4] = "ConceptDetails";
            // Add the row to the table
            artifactProps.Rows.Add(row1);
            // Six ';'-separated data-type choices; "String" is both listed and the initial value.
            DataRow row2 = artifactProps.NewRow();
            row2[0] = "Type";
            row2[1] = "Enum";
            row2[2] = "cause";
            row2[3] = "String;Integer;bit;BigInteger;DateTime;Float";
            row2[4] = "String";
            artifactProps.Rows.Add(row2);
            // Row order sets the data positions the ConceptDetailsInterface getters read: Size is
            // third, so it becomes data[2].
            DataRow row3 = artifactProps.NewRow();
            row3[0] = "Size";
            row3[1] = "Integer";
            row3[2] = "cause";
            row3[3] = "50";
            row3[4] = "0";
            artifactProps.Rows.Add(row3);
            // Description is fourth (data[3]), and Default is fifth (data[4]).
            DataRow row4 = artifactProps.NewRow();
            row4[0] = "Description";
            row4[1] = "String";
            row4[2] = "cause";
            row4[3] = "100";
            row4[4] = "";
            artifactProps.Rows.Add(row4);
            DataRow row5 = artifactProps.NewRow();
            row5[0] = "Default";
            row5[1] = "String";
            row5[2] = "cause";
            row5[3] = "50";
            row5[4] = "";
            artifactProps.Rows.Add(row5);
        }

        // General methods
        ////////////////////////////////////////////////////////////////////
        public override String IsCreationLegal()
        {
            return "";
        }

        public override FactoryArtifact GetAggregatedArtifact()
        {

            // ConceptDetails is itself the aggregated child, so it creates no further artifact.
            return null;
        }

        public override ScalingType GetScalingType()
        {
            return scalingType;

        }
    }
    // Requirement code
    /////////////
    [Serializable]
    public class Requirement : FactoryArtifact
    {

        public override String Type { get { return "Requirement"; } }

        // Constructor
        /////////////////////////////////////////////////////////////////////
        public Requirement()
        {

            // Resolves to Images\Requirement.emf under the startup path.
            imageFileName = System.Windows.Forms.Application.StartupPath + "\\" + "Factories" + "\\RequirementsFactory1_1\\" + "Images" + "\\" + Type + ".emf";

            aggregationType = AggregationType.None;
            scalingType = ScalingType.aspectRatioScaling;

            DataRow row1 = artifactProps.NewRow();
            // Put the values in
            row1[0] = "Name";
            row1[1] = "String";
            row1[2] = "Ordinary";
            row1[3] = "20";
            row1[4] = "Requirement";
            // Add the row to the table
            artifactProps.Rows.Add(row1);
            // The second row, so RequirementInterface.ID reads it as data[1].
            DataRow row2 = artifactProps.NewRow();
            row2[0] = "ID";
            row2[1] = "Integer";
            row2[2] = "cause";
            row2[3] = "50";
            row2[4] = "0";
            artifactProps.Rows.Add(row2);
            DataRow row3 = artifactProps.NewRow();
            row3[0] = "Description";
            row3[1] = "String";
            row3[2] = "cause";
            row3[3] = "100";
            row3[4] = "";
            artifactProps.Rows.Add(row3);
            // The fourth row, read as data[3] by RequirementInterface.Diagram. Its value type is
            // "DiagramLink", with the initial value "None".
            DataRow row4 = artifactProps.NewRow();
            row4[0] = "Diagram";
            row4[1] = "DiagramLink";
            row4[2] = "cause";
            row4[3] = "50";
            row4[4] = "None";
            artifactProps.Rows.Add(row4);
        }

        // General methods
        ////////////////////////////////////////////////////////////////////
        public override String IsCreationLegal()
        {
            return "";
        }

        public override FactoryArtifact GetAggregatedArtifact()
        {

            // Requirements aggregate nothing.
            return null;
        }

        public override ScalingType GetScalingType()
        {
            return scalingType;

        }
    }
    // SubRequirement code
    /////////////
    [Serializable]
    public class SubRequirement : FactoryArtifact
    {

        public override String Type { get { return "SubRequirement"; } }

        // Constructor
        /////////////////////////////////////////////////////////////////////
        public SubRequirement()
        {

            // Resolves to Images\SubRequirement.emf under the startup path.
            imageFileName = System.Windows.Forms.Application.StartupPath + "\\" + "Factories" + "\\RequirementsFactory1_1\\" + "Images" + "\\" + Type + ".emf";

            aggregationType = AggregationType.None;
            scalingType = ScalingType.aspectRatioScaling;

            DataRow row1 = artifactProps.NewRow();
            // Put the values in
            row1[0] = "Name";
            row1[1] = "String";
            row1[2] = "Ordinary";
            row1[3] = "20";
            row1[4] = "SubRequirement";
            // Add the row to the table
            artifactProps.Rows.Add(row1);
            // The second row, so SubRequirementInterface.MainReqID reads it as data[1].
            DataRow row2 = artifactProps.NewRow();
            row2[0] = "MainReqID";
            row2[1] = "Integer";
            row2[2] = "cause";
            row2[3] = "50";
            row2[4] = "0";
            artifactProps.Rows.Add(row2);
            DataRow row3 = artifactProps.NewRow();
            row3[0] = "Description";
            row3[1] = "String";
            row3[2] = "cause";
            row3[3] = "100";
            row3[4] = "";
            artifactProps.Rows.Add(row3);
        }

        // General methods
        ////////////////////////////////////////////////////////////////////
        public override String IsCreationLegal()
        {
            return "";
        }

        public override FactoryArtifact GetAggregatedArtifact()
        {

            // Sub-requirements aggregate nothing.
            return null;
        }

        public override ScalingType GetScalingType()
        {
            return scalingType;

        }
    }
    // Usecase code
    /////////////
    [Serializable]
    public class Usecase : FactoryArtifact
    {

        public override String Type { get { return "Usecase"; } }

        // Constructor
        /////////////////////////////////////////////////////////////////////
        public Usecase()
        {

            // Resolves to Images\Usecase.emf under the startup path.
            imageFileName = System.Windows.Forms.Application.StartupPath + "\\" + "Factories" + "\\RequirementsFactory1_1\\" + "Images" + "\\" + Type + ".emf";

            aggregationType = AggregationType.None;
            scalingType = ScalingType.aspectRatioScaling;

            DataRow row1 = artifactProps.NewRow();
            // Put the values in
            row1[0] = "Name";
            row1[1] = "String";
            row1[2] = "Ordinary";
            row1[3] = "20";
            row1[4] = "Usecase";
            // Add the row to the table
            artifactProps.Rows.Add(row1);
            // The second row, so UsecaseInterface.ReqID reads it as data[1].
            DataRow row2 = artifactProps.NewRow();
            row2[0] = "ReqID";
            row2[1] = "Integer";
            row2[2] = "cause";
            row2[3] = "50";
            row2[4] = "0";
            artifactProps.Rows.Add(row2);
            DataRow row3 = artifactProps.NewRow();
            row3[0] = "Description";
            row3[1] = "String";
            row3[2] = "cause";
            row3[3] = "100";
            row3[4] = "";
            artifactProps.Rows.Add(row3);
        }

        // General methods
        ////////////////////////////////////////////////////////////////////
        public override String IsCreationLegal()
        {
            return "";
        }

        public override FactoryArtifact GetAggregatedArtifact()
        {

            // Use cases aggregate nothing.
            return null;
        }

        public override ScalingType GetScalingType()
        {
            return scalingType;

        }
    }
    public class SA
    {
        public SA() { }
    }
    public class FactoryInfo
    {
        /// <summary>
        /// Initialized at declaration, so Name is never null unless null is assigned explicitly.
        /// </summary>
        public string Name = "";
        public FactoryInfo()
        {
        }
    }

}
