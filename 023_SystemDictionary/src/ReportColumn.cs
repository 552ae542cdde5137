/*
 * Describes one report column: ID, name, display name, alignment text, width, an order-by number,
 * visibility, grouping flag and formula. All values are fixed by the single constructor and
 * exposed read-only, so changing a column means building a new one.
 */
namespace SystemDictionary
{
    public class ReportColumn
    {
       
        private long id;
        private string name;
        private string displayname;
        private string alignment;
        private int width;
        private int orderby;
        private bool visible;
        private bool groupBy;
        /// <summary>
        /// Stored as plain text; nothing here parses or checks it.
        /// </summary>
        private string formula;

        /// <summary>
        /// Arguments are assigned in declaration order; visible and groupBy are both bool and
        /// adjacent, so swapping them at a call site still compiles.
        /// </summary>
        public ReportColumn(long id, string name, string displayName, string alignment , int width , int orderby, bool visible,bool groupBy , string formula)
        {
           this.id = id;
            this.name = name;
            this.displayname = displayName;
            this.alignment = alignment;
            this.width = width;
            this.orderby = orderby;
            this.visible = visible;
            this.groupBy = groupBy;
            this.formula = formula;
        }

        public long ID
        {
            get{ return this.id;}
        }
        public string Name
        {
            get { return this.name;}
        }
        public string DisplayName
        {
            get { return this.displayname;}
        }

        public string Alignment
        {
            get{ return this.alignment;}
        }
        public int Width
        {
            get { return this.width;}
        }
        public int OrderBy
        {
            get { return this.orderby;}
        }

        public string Formula
        {
            get { return this.formula;}
        }

        public bool Visible
        {
            get { return this.visible;}

        }

        public bool GroupBy
        {
            get { return groupBy; }
        }
    }
}
