/*
 * Holds the settings of a report sprite: flags for its kind, the name of the process it takes
 * parameters from, and DataTables for filters, columns, chart and histogram setup and per-language
 * display names. The constructor names the report from a shared counter and builds each table's
 * column schema before any caller fills rows. When the last sprite instance is removed, the report
 * unlinks itself from its process's list of reports using parameters and detaches its tree nodes.
 * deleteParam, deleteProcess and addParam act only when the given process name equals the report's
 * own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FactoriesCommon;
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary
{
	[Serializable]
	public class ReportSpriteData : SpriteData
	{
		/// <summary>
		/// Static, so one count is shared by every report created in the running program; it is not
		/// part of the serialized state.
		/// </summary>
		private static int counter = 0;
		public string reportDisplayName;
		public bool isTabular = true;
		public string processName;
		public bool isChart = false;
		public bool isHistogram = false;
		public bool isCard = false;
		public bool isBreak = false;
		public DataTable languageDataTable;
		public DataTable FiltersFieldsDataTable;
		public DataTable ColumnsFieldsDataTable;
		public DataTable ChartDataTable;
		public DataTable HistogramDataTable;
		public DataTable ChartColumnsDataTable;
		public DataTable HistogramColumnsDataTable;
		/// <summary>
		/// Not serialized, so after deserialization this list may be null (the field initializer
		/// does not run then), which is why removeInstance checks it before looping.
		/// </summary>
		[NonSerialized]
		public ArrayList myRTreeNodes = new ArrayList();

		public ReportSpriteData() : base()
		{
            // Gives sequential default names: the first report is "Report1", the second "Report2",
            // and so on.
            counter++;
            name = "Report" + counter.ToString();
            reportDisplayName = "Test";
			// Must run after reportDisplayName is set, because constructing copies that value into
			// the default-language cell of languageDataTable.
			constructing();
		}

        public override void removeInstance(Sprite sprite)
        {
            // The process is looked up before base.removeInstance, since instances[0] is needed
            // for the diagram tree and the list may be empty once the sprite is removed.
            ContainerSprite processSprite = null;
            if (processName != null)
            {
                processSprite = instances[0].area.diagram.tree.getFile(processName);
            }

            base.removeInstance(sprite);

            // remove the treenode reference from all instances in the tree
            if (instances.Count == 0)
            {
                // remove the reportreference from the appropriate process

                if (processSprite != null && processSprite.IsProcess)
                {
                    processSprite.process.reportsUsingParams.Remove(this);
                }

                if (myRTreeNodes != null)
                foreach (MyTreeNode node in myRTreeNodes)
                {
                    // change the treecombolist if required
                    if (((MyTreeNode)node.Parent).Nodes.Count == 1 && ((MyTreeNode)node.Parent).Parent != null)
                    {
                        ((MyTreeNode)node.Parent).treeControl = new TreeComboBox(); ;
                    }

                    node.Remove();
                }
            }
        }

        private void constructing()
        {
            // Create datatable for fields in report
            FiltersFieldsDataTable = new DataTable("Filters Fields");
            DataColumn c = new DataColumn("Entity");
            FiltersFieldsDataTable.Columns.Add(c);
            DataColumn d = new DataColumn("Field");
            FiltersFieldsDataTable.Columns.Add(d);
            DataColumn e2 = new DataColumn("Display");
            e2.DefaultValue = "";
            FiltersFieldsDataTable.Columns.Add(e2);
            DataColumn e = new DataColumn("Parameter");
            FiltersFieldsDataTable.Columns.Add(e);

            // Create datatable for columns in report
            ColumnsFieldsDataTable = new DataTable("Columns");
            DataColumn dc = new DataColumn("Column");
            ColumnsFieldsDataTable.Columns.Add(dc);
            DataColumn dc2 = new DataColumn("Display");
            // Columns built from a name only are string-typed, so these defaults apply to each new
            // row unless the caller sets a value.
            dc2.DefaultValue = "name";
            ColumnsFieldsDataTable.Columns.Add(dc2);
            DataColumn dc3 = new DataColumn("Alignment");
            dc3.DefaultValue = "Center";
            ColumnsFieldsDataTable.Columns.Add(dc3);
            DataColumn dc4 = new DataColumn("Width");
            dc4.DefaultValue = 10;
            ColumnsFieldsDataTable.Columns.Add(dc4);
            DataColumn dc5 = new DataColumn("Visible");
            dc5.DefaultValue = true;
            // Visible and GroupBy cannot hold null; a new row gets true from the default instead.
            dc5.AllowDBNull = false;
            ColumnsFieldsDataTable.Columns.Add(dc5);
            DataColumn dc6 = new DataColumn("OrderBy");
            dc6.DefaultValue = 1;
            ColumnsFieldsDataTable.Columns.Add(dc6);
            DataColumn dc7 = new DataColumn("GroupBy");
            dc7.AllowDBNull = false;
            dc7.DefaultValue = true;
            ColumnsFieldsDataTable.Columns.Add(dc7);

            DataColumn dc8 = new DataColumn("Formula");
            dc8.DefaultValue = "None";
            ColumnsFieldsDataTable.Columns.Add(dc8);

            // Create datatable for chart in report
            ChartDataTable = new DataTable("ChartDataTable");
            DataColumn cc = new DataColumn("XLabel");
            ChartDataTable.Columns.Add(cc);
            DataColumn cc2 = new DataColumn("XAxis");
            ChartDataTable.Columns.Add(cc2);
            DataColumn cc3 = new DataColumn("Type");
            ChartDataTable.Columns.Add(cc3);
            DataColumn cc4 = new DataColumn("3DDisplay");
            ChartDataTable.Columns.Add(cc4);

            // Create datatable for histogram in report
            HistogramDataTable = new DataTable("HistogramDataTable");
            DataColumn cc5 = new DataColumn("XLabel");
            HistogramDataTable.Columns.Add(cc5);
            DataColumn cc6 = new DataColumn("XAxis");
            HistogramDataTable.Columns.Add(cc6);
            DataColumn cc7 = new DataColumn("Type");
            HistogramDataTable.Columns.Add(cc7);
            DataColumn cc8 = new DataColumn("Show");
            HistogramDataTable.Columns.Add(cc8);

            // Create datatable for histogrmam columns in report            
            HistogramColumnsDataTable = new DataTable("HistogramColumnsDataTable");
            DataColumn hc = new DataColumn("Column");
            HistogramColumnsDataTable.Columns.Add(hc);
            DataColumn hc2 = new DataColumn("Display");
            HistogramColumnsDataTable.Columns.Add(hc2);

            // Create datatable for chart columns in report            
            ChartColumnsDataTable = new DataTable("ChartColumnsDataTable");
            DataColumn cha = new DataColumn("Column");
            ChartColumnsDataTable.Columns.Add(cha);
            DataColumn chat = new DataColumn("Display");
            ChartColumnsDataTable.Columns.Add(chat);

            // Create datatable for language specific reportName (Display in browser listbox
            languageDataTable = new DataTable("LanguageTable");
            // One column per row of the languages table, named by that row's first cell.
            for (int i = 0; i < Languages.LanguagesDataTable.Rows.Count; i++)
            {
                DataColumn e1 = new DataColumn(Languages.LanguagesDataTable.Rows[i][0].ToString());
                languageDataTable.Columns.Add(e1);
            }
            // Builds the single row: every language cell is "" except the default language's.
            // Example: languages "en" and "fr" with default "fr" give the row ["", "Test"]. If no
            // column matches the default, every cell stays "".
            object[] temp = new object[languageDataTable.Columns.Count];
            for (int k = 0; k < languageDataTable.Columns.Count; k++)
            {
                temp[k] = "";
            }
            for (int k = 0; k < languageDataTable.Columns.Count; k++)
            {
                if (languageDataTable.Columns[k].ColumnName == Languages.DefaultLanguage)
                {
                    temp[k] = reportDisplayName;
                    break;
                }
            }
            languageDataTable.Rows.Add(temp);
        }

        public void replaceParam(string processName, string oldParam, string newParam)
        {
        }

        public void deleteParam(string processName, string deletedParam)
        {
            // this.processName may be null when no process is assigned.
            if (string.Equals(this.processName, processName))
            {
                ArrayList toDelete = new ArrayList();
                foreach (DataRow row in toDelete)
                {
                    row.Delete();
                }
            }
        }

        public void deleteProcess(string processName)
        {
            if (string.Equals(this.processName, processName))
            {
                // The report no longer refers to the deleted process.
                this.processName = "";

				ArrayList toDelete = new ArrayList();
			}
		}

        public void addField(String entityName, String newField)
        {
        }


        public void addParam(string processName, string newParam)
        {
            if (string.Equals(this.processName, processName))
            {
                // Requires at least one instance, since the diagram tree is reached through
                // instances[0].
                ContainerSprite processSprite = instances[0].area.diagram.tree.getFile(processName);
                if (processSprite != null)
                {
                    object[] temp1 = new object[2] { newParam, "" };
                }
            }
        }
	}
}
