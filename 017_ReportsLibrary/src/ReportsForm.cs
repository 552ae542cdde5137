/*
 * Shows a collection of reports as documents in a document manager and lets the user change page
 * size, fonts, colours, alignment, table print style and the active data relation, then print,
 * preview or export them to Word. viewReports stores the reports, reads per-column width, font and
 * colour from Columns.xml beside the executable, and copies matching settings onto each report's
 * columns before showing it. One printDocument drives both printing and preview, with firstTime
 * and currentReport carrying the position across PrintPage calls. The data set, relation and print
 * style combo boxes form a chain: focusing a document refills the data sets, which refills the
 * relations, which can force the print style. Closing the form writes the columns back to
 * Columns.xml, using marker elements that the reader depends on.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml;
using Word = Microsoft.Office.Interop.Word;


namespace ReportsLibrary
{
	public class ReportsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// True between print jobs. The first PrintPage call of a job sees it set, rewinds
		/// currentReport to 0 and clears it; the call that finds every report printed sets it
		/// again, so the next print or preview starts from the first report.
		/// </summary>
		private bool firstTime = true;
		private DotNetWidgets.DotNetToolbar dotNetToolbar1;

		/// <summary>
		/// Starts empty so refresh, printing and the close handler can loop over it before
		/// viewReports is called.
		/// </summary>
		private ReportsCollection viewedReports;
		/// <summary>
		/// Column settings read from Columns.xml; exists checks against it while the file is read,
		/// and the close handler writes it back under savedColumns.
		/// </summary>
		private ColumnsCollection savedColumns = new ColumnsCollection();
		private DotNetWidgets.DotNetMenuProvider dotNetMenuProvider;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.ImageList imageList;
		private DocumentManager.DocumentManager documentManager;
		// dimensions of the page
		private int pageWidth = 827,pageHeight = 1169,currentReport = 0;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Windows.Forms.PrintDialog printDialog;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog;
		private DotNetWidgets.DotNetToolbarButtonItem PageSetupButton;
		private DotNetWidgets.DotNetToolbarButtonItem PrintPreviewButton;
		private DotNetWidgets.DotNetToolbarButtonItem PrintButton;
		private DotNetWidgets.DotNetToolbarButtonItem WordButton;
		private System.Windows.Forms.MenuItem pageSetupMenuItem;
		private System.Windows.Forms.MenuItem printMenuItem;
		private System.Windows.Forms.MenuItem printPrevMenuItem;
		private System.Windows.Forms.MenuItem wordMenuItem;
		private System.Windows.Forms.FontDialog fontDialog;
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.MenuItem viewMenuItem;
		private System.Windows.Forms.MenuItem fontMenuItem;
		private System.Windows.Forms.MenuItem colorMenuItem;
		private DotNetWidgets.DotNetToolbar dotNetToolbar2;
		private DotNetWidgets.DotNetToolbarButtonItem RefreshButton;
		private DotNetWidgets.DotNetToolbarButtonItem LeftAlignmentButton;
		private DotNetWidgets.DotNetToolbarButtonItem CenterAlignmentButton;
		private DotNetWidgets.DotNetToolbarButtonItem RightAlignmentButton;
		/// <summary>
		/// Held in a field so WritingCompleted can end the asynchronous write started in the close
		/// handler and close the stream.
		/// </summary>
		private System.IO.FileStream file;
		private System.Windows.Forms.ComboBox tablesPrintingStylesComboBox;
		private System.Windows.Forms.Label tablesRelationsLabel;
		private System.Windows.Forms.ComboBox tablesRelationsComboBox;
		private System.Windows.Forms.Label tablesPrintingStylesLabel;
		private System.Windows.Forms.ComboBox DSComboBox;
		private System.Windows.Forms.Label label1;
		

		public ReportsForm()
		{
			InitializeComponent();
			this.tablesPrintingStylesComboBox.SelectedItem = this.tablesPrintingStylesComboBox.FindStringExact("Normal");
			this.viewedReports = new ReportsCollection();
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ReportsForm));
			this.documentManager = new DocumentManager.DocumentManager();
			this.dotNetToolbar1 = new DotNetWidgets.DotNetToolbar();
			this.PageSetupButton = new DotNetWidgets.DotNetToolbarButtonItem();
			this.PrintPreviewButton = new DotNetWidgets.DotNetToolbarButtonItem();
			this.PrintButton = new DotNetWidgets.DotNetToolbarButtonItem();
			this.WordButton = new DotNetWidgets.DotNetToolbarButtonItem();
			this.RefreshButton = new DotNetWidgets.DotNetToolbarButtonItem();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.dotNetMenuProvider = new DotNetWidgets.DotNetMenuProvider();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.pageSetupMenuItem = new System.Windows.Forms.MenuItem();
			this.printMenuItem = new System.Windows.Forms.MenuItem();
			this.printPrevMenuItem = new System.Windows.Forms.MenuItem();
			this.wordMenuItem = new System.Windows.Forms.MenuItem();
			this.viewMenuItem = new System.Windows.Forms.MenuItem();
			this.fontMenuItem = new System.Windows.Forms.MenuItem();
			this.colorMenuItem = new System.Windows.Forms.MenuItem();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.dotNetToolbar2 = new DotNetWidgets.DotNetToolbar();
			this.LeftAlignmentButton = new DotNetWidgets.DotNetToolbarButtonItem();
			this.CenterAlignmentButton = new DotNetWidgets.DotNetToolbarButtonItem();
			this.RightAlignmentButton = new DotNetWidgets.DotNetToolbarButtonItem();
			this.tablesPrintingStylesComboBox = new System.Windows.Forms.ComboBox();
			this.tablesRelationsLabel = new System.Windows.Forms.Label();
			this.tablesRelationsComboBox = new System.Windows.Forms.ComboBox();
			this.tablesPrintingStylesLabel = new System.Windows.Forms.Label();
			this.DSComboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// documentManager
			// 
			this.documentManager.Location = new System.Drawing.Point(32, 72);
			this.documentManager.Name = "documentManager";
			this.documentManager.Size = new System.Drawing.Size(952, 592);
			this.documentManager.TabIndex = 0;
			this.documentManager.FocusedDocumentChanged += new System.EventHandler(this.documentManager_FocusedDocumentChanged);
			// 
			// dotNetToolbar1
			// 
			this.dotNetToolbar1.Buttons.Add(this.PageSetupButton);
			this.dotNetToolbar1.Buttons.Add(this.PrintPreviewButton);
			this.dotNetToolbar1.Buttons.Add(this.PrintButton);
			this.dotNetToolbar1.Buttons.Add(this.WordButton);
			this.dotNetToolbar1.Buttons.Add(this.RefreshButton);
			this.dotNetToolbar1.ImageList = this.imageList;
			this.dotNetToolbar1.Location = new System.Drawing.Point(0, 0);
			this.dotNetToolbar1.MenuProvider = null;
			this.dotNetToolbar1.Name = "dotNetToolbar1";
			this.dotNetToolbar1.Size = new System.Drawing.Size(1016, 26);
			this.dotNetToolbar1.TabIndex = 1;
			this.dotNetToolbar1.ButtonClick += new DotNetWidgets.DotNetToolbar.ButtonClickEventHandler(this.dotNetToolbar1_ButtonClick);
			// 
			// PageSetupButton
			// 
			this.PageSetupButton.ImageIndex = 2;
			this.PageSetupButton.ToolTipText = "Page Setup";
			// 
			// PrintPreviewButton
			// 
			this.PrintPreviewButton.ImageIndex = 0;
			this.PrintPreviewButton.ToolTipText = "Print Preview";
			// 
			// PrintButton
			// 
			this.PrintButton.ImageIndex = 1;
			this.PrintButton.ToolTipText = "Print";
			// 
			// WordButton
			// 
			this.WordButton.Enabled = false;
			this.WordButton.ImageIndex = 4;
			this.WordButton.ToolTipText = "Export To Word File";
			// 
			// RefreshButton
			// 
			this.RefreshButton.ImageIndex = 5;
			this.RefreshButton.ToolTipText = "Refresh";
			// 
			// imageList
			// 
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// dotNetMenuProvider
			// 
			this.dotNetMenuProvider.ImageList = this.imageList;
			this.dotNetMenuProvider.OwnerForm = this;
			this.dotNetMenuProvider.SetDrawSpecial(this.menuItem1, true);
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.pageSetupMenuItem,
																					  this.printMenuItem,
																					  this.printPrevMenuItem,
																					  this.wordMenuItem});
			this.menuItem1.Text = "File";
			// 
			// pageSetupMenuItem
			// 
			this.dotNetMenuProvider.SetDrawSpecial(this.pageSetupMenuItem, true);
			this.dotNetMenuProvider.SetImageIndex(this.pageSetupMenuItem, 2);
			this.pageSetupMenuItem.Index = 0;
			this.pageSetupMenuItem.Text = "Page Setup...";
			this.pageSetupMenuItem.Click += new System.EventHandler(this.pageSetupMenuItem_Click);
			// 
			// printMenuItem
			// 
			this.dotNetMenuProvider.SetDrawSpecial(this.printMenuItem, true);
			this.dotNetMenuProvider.SetImageIndex(this.printMenuItem, 1);
			this.printMenuItem.Index = 1;
			this.printMenuItem.Text = "Print...";
			this.printMenuItem.Click += new System.EventHandler(this.printMenuItem_Click);
			// 
			// printPrevMenuItem
			// 
			this.dotNetMenuProvider.SetDrawSpecial(this.printPrevMenuItem, true);
			this.dotNetMenuProvider.SetImageIndex(this.printPrevMenuItem, 0);
			this.printPrevMenuItem.Index = 2;
			this.printPrevMenuItem.Text = "Print Preview..";
			this.printPrevMenuItem.Click += new System.EventHandler(this.printPrevMenuItem_Click);
			// 
			// wordMenuItem
			// 
			this.dotNetMenuProvider.SetDrawSpecial(this.wordMenuItem, true);
			this.dotNetMenuProvider.SetImageIndex(this.wordMenuItem, 4);
			this.wordMenuItem.Index = 3;
			this.wordMenuItem.Text = "Export to Word File";
			this.wordMenuItem.Click += new System.EventHandler(this.wordMenuItem_Click);
			// 
			// viewMenuItem
			// 
			this.dotNetMenuProvider.SetDrawSpecial(this.viewMenuItem, true);
			this.viewMenuItem.Index = 1;
			this.viewMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.fontMenuItem,
																						 this.colorMenuItem});
			this.viewMenuItem.Text = "View";
			// 
			// fontMenuItem
			// 
			this.dotNetMenuProvider.SetDrawSpecial(this.fontMenuItem, true);
			this.fontMenuItem.Index = 0;
			this.fontMenuItem.Text = "Font...";
			this.fontMenuItem.Click += new System.EventHandler(this.fontMenuItem_Click);
			// 
			// colorMenuItem
			// 
			this.dotNetMenuProvider.SetDrawSpecial(this.colorMenuItem, true);
			this.colorMenuItem.Index = 1;
			this.colorMenuItem.Text = "Color...";
			this.colorMenuItem.Click += new System.EventHandler(this.colorMenuItem_Click);
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItem1,
																					 this.viewMenuItem});
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
			this.printPreviewDialog1.Location = new System.Drawing.Point(110, -24);
			this.printPreviewDialog1.MinimumSize = new System.Drawing.Size(375, 250);
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.TransparencyKey = System.Drawing.Color.Empty;
			this.printPreviewDialog1.Visible = false;
			// 
			// printPreviewDialog
			// 
			this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog.Enabled = true;
			this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
			this.printPreviewDialog.Location = new System.Drawing.Point(44, 58);
			this.printPreviewDialog.MinimumSize = new System.Drawing.Size(375, 250);
			this.printPreviewDialog.Name = "printPreviewDialog";
			this.printPreviewDialog.TransparencyKey = System.Drawing.Color.Empty;
			this.printPreviewDialog.Visible = false;
			// 
			// printDocument
			// 
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			// 
			// dotNetToolbar2
			// 
			this.dotNetToolbar2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.dotNetToolbar2.Buttons.Add(this.LeftAlignmentButton);
			this.dotNetToolbar2.Buttons.Add(this.CenterAlignmentButton);
			this.dotNetToolbar2.Buttons.Add(this.RightAlignmentButton);
			this.dotNetToolbar2.Dock = System.Windows.Forms.DockStyle.None;
			this.dotNetToolbar2.ImageList = this.imageList;
			this.dotNetToolbar2.Location = new System.Drawing.Point(560, -44);
			this.dotNetToolbar2.MenuProvider = null;
			this.dotNetToolbar2.Name = "dotNetToolbar2";
			this.dotNetToolbar2.Size = new System.Drawing.Size(368, 26);
			this.dotNetToolbar2.TabIndex = 2;
			this.dotNetToolbar2.ButtonClick += new DotNetWidgets.DotNetToolbar.ButtonClickEventHandler(this.dotNetToolbar2_ButtonClick);
			// 
			// LeftAlignmentButton
			// 
			this.LeftAlignmentButton.ImageIndex = 6;
			this.LeftAlignmentButton.ToolTipText = "Left Alignment";
			// 
			// CenterAlignmentButton
			// 
			this.CenterAlignmentButton.ImageIndex = 7;
			this.CenterAlignmentButton.ToolTipText = "Center Alignment";
			// 
			// RightAlignmentButton
			// 
			this.RightAlignmentButton.ImageIndex = 8;
			this.RightAlignmentButton.ToolTipText = "Right Alignment";
			// 
			// tablesPrintingStylesComboBox
			// 
			this.tablesPrintingStylesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tablesPrintingStylesComboBox.Items.AddRange(new object[] {
																			  "Normal",
																			  "Table Per Page"});
			this.tablesPrintingStylesComboBox.Location = new System.Drawing.Point(864, 8);
			this.tablesPrintingStylesComboBox.Name = "tablesPrintingStylesComboBox";
			this.tablesPrintingStylesComboBox.Size = new System.Drawing.Size(121, 21);
			this.tablesPrintingStylesComboBox.TabIndex = 9;
			this.tablesPrintingStylesComboBox.SelectedIndexChanged += new System.EventHandler(this.TablesStylesComboBox_SelectedIndexChanged);
			// 
			// tablesRelationsLabel
			// 
			this.tablesRelationsLabel.Location = new System.Drawing.Point(416, 8);
			this.tablesRelationsLabel.Name = "tablesRelationsLabel";
			this.tablesRelationsLabel.Size = new System.Drawing.Size(120, 21);
			this.tablesRelationsLabel.TabIndex = 4;
			this.tablesRelationsLabel.Text = "Presenting Relations :";
			// 
			// tablesRelationsComboBox
			// 
			this.tablesRelationsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tablesRelationsComboBox.Items.AddRange(new object[] {
																		 "Without Relations"});
			this.tablesRelationsComboBox.Location = new System.Drawing.Point(528, 8);
			this.tablesRelationsComboBox.Name = "tablesRelationsComboBox";
			this.tablesRelationsComboBox.Size = new System.Drawing.Size(232, 21);
			this.tablesRelationsComboBox.TabIndex = 5;
			this.tablesRelationsComboBox.SelectedIndexChanged += new System.EventHandler(this.tablesRelationsComboBox_SelectedIndexChanged);
			// 
			// tablesPrintingStylesLabel
			// 
			this.tablesPrintingStylesLabel.Location = new System.Drawing.Point(800, 8);
			this.tablesPrintingStylesLabel.Name = "tablesPrintingStylesLabel";
			this.tablesPrintingStylesLabel.Size = new System.Drawing.Size(72, 21);
			this.tablesPrintingStylesLabel.TabIndex = 6;
			this.tablesPrintingStylesLabel.Text = "Print Styles :";
			// 
			// DSComboBox
			// 
			this.DSComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DSComboBox.Location = new System.Drawing.Point(272, 8);
			this.DSComboBox.Name = "DSComboBox";
			this.DSComboBox.Size = new System.Drawing.Size(112, 21);
			this.DSComboBox.TabIndex = 7;
			this.DSComboBox.SelectedIndexChanged += new System.EventHandler(this.DSComboBox_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(216, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 24);
			this.label1.TabIndex = 8;
			this.label1.Text = "Data Set :";
			// 
			// ReportsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1016, 681);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.DSComboBox);
			this.Controls.Add(this.tablesPrintingStylesComboBox);
			this.Controls.Add(this.tablesRelationsComboBox);
			this.Controls.Add(this.tablesPrintingStylesLabel);
			this.Controls.Add(this.tablesRelationsLabel);
			this.Controls.Add(this.dotNetToolbar2);
			this.Controls.Add(this.dotNetToolbar1);
			this.Controls.Add(this.documentManager);
			this.Menu = this.mainMenu;
			this.Name = "ReportsForm";
			this.Text = "ReportsForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.ReportsForm_Load);
			this.Closed += new System.EventHandler(this.ReportsForm_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		// method that receives the reports that are going to be viewed.
		public void viewReports(ReportsCollection reports)
		{
			this.viewedReports = reports;
			// Settings must be loaded before the loop, because match copies them onto each
			// report's columns.
			this.savedColumns  = this.getColumnsRecords();

			foreach(Report report in reports)
			{
				report.Surface.BackColor = Color.White;
				// The report's Surface is the control the document shows; setAlignment and the
				// combo box handlers later cast FocusedDocument.Control back to Page to reach the
				// report.
				DocumentManager.Document doc = new DocumentManager.Document(report.Surface,report.Name);
				this.documentManager.AddDocument(doc);
				this.match(report,this.savedColumns);
				report.Surface.Refresh();
			}
		}
 
		// this method read the column records from the xml file.
		private ColumnsCollection getColumnsRecords()
		{		
			ColumnsCollection c = new ColumnsCollection();
			this.savedColumns = c;
			string dataSetName  = "";
			string tableName    = "";
			// The file sits beside the executable. A missing file gives an empty collection.
			if(!File.Exists(System.Windows.Forms.Application.StartupPath + @"\Columns.xml"))
				return c;
			XmlTextReader reader = new XmlTextReader(System.Windows.Forms.Application.StartupPath + @"\Columns.xml");
			reader.DtdProcessing = DtdProcessing.Prohibit;
			// The loops stop on the marker elements end_Data, end_dataSet, end_table and
			// end_savedColumns that the close handler writes, not on end tags, so the file must
			// contain them; whitespace and end-tag nodes match no case and are passed by Read.
			while(reader.Read())
			{
				if(reader.Name.Equals("Data") && reader.IsStartElement())
				{
					while(!reader.Name.Equals("end_Data"))
					{
						switch(reader.Name)
						{
							// Entries under dataSet hold the column state of the reports open at
							// the last close and skip the exists check. The close handler writes
							// them before savedColumns, so they win over an older savedColumns
							// entry with the same data set, table and name.
							case "dataSet" :
								if(reader.IsStartElement())
								{
									dataSetName = reader.GetAttribute("name");
									while(!reader.Name.Equals("end_dataSet"))
									{
										if(reader.Name.Equals("table") && reader.IsStartElement())
										{
											tableName = reader.GetAttribute("name");
											while(!reader.Name.Equals("end_table"))
											{
												if(reader.Name.Equals("column"))
												{
													MyColumn column = new MyColumn();
													column.dsName = dataSetName;
													column.tableName = tableName;
													column.name = reader.GetAttribute("name"); 
													// Convert.ToInt32 returns 0 for a missing attribute;
													// a missing fontSize gives size 0, which the Font
													// constructor rejects with an ArgumentException.
													column.Width = Convert.ToInt32(reader.GetAttribute("width"));
													column.font = getFont(reader.GetAttribute("fontFamily"), reader.GetAttribute("fontSize"), reader.GetAttribute("fontStyle"));
													column.color = getColor(reader.GetAttribute("RColor"),reader.GetAttribute("GColor"),reader.GetAttribute("BColor"));
													c.Add(column);
												}
												reader.Read();
											}
										}
										reader.Read();
									}
								}
								break;
							case "savedColumns" :
								if(reader.IsStartElement())
								{
									while(!reader.Name.Equals("end_savedColumns"))
									{
										
										if(reader.Name.Equals("savedColumn"))
										{
											MyColumn col = new MyColumn();
											// dsName and tableName come from the savedColumn's own
											// dataSet and table attributes.
											col.dsName = reader.GetAttribute("dataSet");
											col.tableName = reader.GetAttribute("table");
											col.name = reader.GetAttribute("name"); 
											col.Width = Convert.ToInt32(reader.GetAttribute("width"));
											col.font = getFont(reader.GetAttribute("fontFamily"), reader.GetAttribute("fontSize"), reader.GetAttribute("fontStyle"));
											col.color = getColor(reader.GetAttribute("RColor"),reader.GetAttribute("GColor"),reader.GetAttribute("BColor"));
											// exists returns true when savedColumns already
											// holds a column with the same data set, table and
											// name. The field refers to the collection built
											// here, so each column is added only once.
											if(!exists(col))
												c.Add(col);
										}
										reader.Read();
									}
								}
								break;
						}
						reader.Read();
					}
				}
				reader.Read();
			}
			reader.Close();
			return c;
		}

		// method that receives a report and a collection of columns to search on
		// and copies width, font and color to the matching columns in the report's data object.
		private void match(Report report, ColumnsCollection columns)
		{
			string reportDsName      = "";
			string reportTableName   = "";
			string reportColumnName  = "";
		
			foreach(Data data in report.data)
			{
				// Only objects whose exact type is MyDataSet are matched; other Data, including
				// any subclass, keep their settings.
				if(data.GetType().Equals(typeof(MyDataSet)))
				{
					MyDataSet myDataSet = (MyDataSet)data;
					reportDsName = myDataSet.dataset.DataSetName;
					// Tables[i] is paired with tabelsColumns[i], so both lists must keep the same
					// order and length.
					for(int i = 0; i < myDataSet.dataset.Tables.Count; i ++)
					{
						reportTableName = myDataSet.dataset.Tables[i].TableName;
						foreach(MyColumn myCol in ((ColumnsCollection)myDataSet.tabelsColumns[i]))
						{
							reportColumnName = myCol.name;
							foreach(MyColumn col in columns)
							{
								// Case-sensitive comparison; the first matching saved entry wins.
								// For example a saved entry Sales, Orders, Total with width 120
								// sets that report column's width to 120.
								if((col.dsName.Equals(reportDsName)) &&
									(col.tableName.Equals(reportTableName)) &&
									(col.name.Equals(reportColumnName)) )
								{
									myCol.Width = col.Width;
									myCol.font = col.font;
									myCol.color = col.color;
									break;
								}
							}
						
						}
					}
				}
			} // end of foreachData
		}
		
		// this method checks if a column exists in the saved columns collection.
		private bool exists(MyColumn col)
		{
			string dsName  = col.dsName;
			string tableName = col.tableName;
			string colName = col.name;
			// A linear scan per call, so reading n saved entries costs on the order of n squared
			// comparisons.
			foreach(MyColumn c in savedColumns)
			{
				if(	(c.dsName.Equals(dsName)) && 
					(c.tableName.Equals(tableName)) &&
					(c.name.Equals(colName))	)
					return true;
			}
			return false;
		}

		private void ReportsForm_Load(object sender, System.EventArgs e)
		{
			this.Location = new Point(25,25);
		}

		private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			if(firstTime)
			{
				// Only the job's paper height is recorded here; reports keep the sizes set by Page
				// Setup.
				this.pageHeight = e.PageSettings.PaperSize.Height;
				firstTime = false;
				this.currentReport = 0;
			}
			// Each call prints at most one page and each loop body returns. While print returns
			// true the same report continues on the next page; when it returns false the index
			// advances and HasMorePages stays true, so every report begins on a new page.
			while(currentReport < viewedReports.Count)
			{
				Report r = viewedReports[currentReport];
				while(r.print(e.Graphics,r.Surface.DisplayRectangle ))
				{
					e.HasMorePages = true;
					return;
				}
				currentReport ++;
				e.HasMorePages = true;
				return;
			}
			// Reached once currentReport has passed the last report; ends the job and rearms
			// firstTime.
			e.HasMorePages = false;
			firstTime = true;
		}

		private void dotNetToolbar1_ButtonClick(object sender, DotNetWidgets.DotNetToolbarItemClickEventArgs e)
		{
			// Toolbar buttons reuse the menu handlers so each action has one code path. WordButton
			// is disabled in InitializeComponent, so export is reached from the menu.
			if(e.Button.Equals(PageSetupButton))
				this.pageSetupMenuItem_Click(sender, new System.EventArgs());
			else if(e.Button.Equals(PrintPreviewButton))
				this.printPrevMenuItem_Click(sender, new System.EventArgs());
			else if(e.Button.Equals(PrintButton))
				this.printMenuItem_Click(sender, new System.EventArgs());
			else if(e.Button.Equals(WordButton))
				this.wordMenuItem_Click(sender, new System.EventArgs());
			else if(e.Button.Equals(RefreshButton))
				foreach(Report report in viewedReports)
				{
					report.refresh();
					report.Surface.Refresh();
				}
		}

		private void pageSetupMenuItem_Click(object sender, System.EventArgs e)
		{
			pageSetupDialog.Document = this.printDocument;
			if(this.pageSetupDialog.ShowDialog().Equals(DialogResult.OK))
			{
				// In landscape the paper's height becomes the page width; a paper of 827 by 1169
				// gives pageWidth 1169 and pageHeight 827.
				if(this.pageSetupDialog.PageSettings.Landscape)
				{
					this.pageWidth = pageSetupDialog.PageSettings.PaperSize.Height;
					this.pageHeight = pageSetupDialog.PageSettings.PaperSize.Width;
				}
				else
				{
					this.pageWidth = pageSetupDialog.PageSettings.PaperSize.Width;
					this.pageHeight = pageSetupDialog.PageSettings.PaperSize.Height;
				}
				// The report and its surface both get the new size before the repaint.
				foreach(Report r in this.viewedReports)
				{
					r.pageWidth = this.pageWidth;
					r.pageHeight = this.pageHeight;
					r.Surface.pageWidth = this.pageWidth;
					r.Surface.pageHeight = this.pageHeight;
					r.Surface.Refresh();
				}
			}
		}

		private void printMenuItem_Click(object sender, System.EventArgs e)
		{
			// Print dialog, page setup and preview share printDocument, so settings chosen in one
			// reach the others.
			printDialog.Document = this.printDocument;
			if(this.printDialog.ShowDialog().Equals(DialogResult.OK))
			{
				this.printDocument.Print();
			}
		}

		private void printPrevMenuItem_Click(object sender, System.EventArgs e)
		{
			this.printPreviewDialog.Width = 700;
			this.printPreviewDialog.Height = 700;
			this.printPreviewDialog.Document = this.printDocument;
			this.printPreviewDialog.ShowDialog();
		}

		private void wordMenuItem_Click(object sender, System.EventArgs e)
		{
			// Starts a visible Word instance and one new document; each report then appends its
			// content to that same document through exportToWord.
			Word.ApplicationClass word = new Word.ApplicationClass();
			object MissingValue = System.Reflection.Missing.Value;
	
			object NewTemplate = true;
		
			word.Visible = true;

			// Missing.Value fills the optional COM arguments left out; the fourth argument of
			// Documents.Add is Visible, which receives the value held in NewTemplate.
			Word.Document doc = word.Documents.Add(ref MissingValue,
				ref MissingValue,ref MissingValue,ref NewTemplate);
			doc.Activate();

			word.Selection.TypeText("Hello\n\nHi");

			foreach(Report report in this.viewedReports)
				report.exportToWord(word,doc);		
		}

		private void fontMenuItem_Click(object sender, System.EventArgs e)
		{
			if(this.fontDialog.ShowDialog().Equals(DialogResult.OK))
			{
				foreach(Report report in this.viewedReports)
				{
					// The one chosen Font object goes to every Data; column fonts loaded from
					// Columns.xml are not touched.
					foreach(Data data in report.data)
						data.font = this.fontDialog.Font;
					report.Surface.Refresh();
				}
			}
		}

		private void colorMenuItem_Click(object sender, System.EventArgs e)
		{
			if(this.colorDialog.ShowDialog().Equals(DialogResult.OK))
			{
				foreach(Report report in this.viewedReports)
				{
					foreach(Data data in report.data)
						data.color = this.colorDialog.Color;
					report.Surface.Refresh();
				}
			}
		}

		private void dotNetToolbar2_ButtonClick(object sender, DotNetWidgets.DotNetToolbarItemClickEventArgs e)
		{
			if(e.Button.Equals(this.LeftAlignmentButton))
			{
				this.setAlignment(StringAlignment.Near);
			}
			else if(e.Button.Equals(this.CenterAlignmentButton))
			{
				this.setAlignment(StringAlignment.Center);
			}
			else if(e.Button.Equals(this.RightAlignmentButton))
			{
				
				this.setAlignment(StringAlignment.Far);
			}
		}

		private void setAlignment(StringAlignment alignment)
		{
			// Alignment, like the print style, changes only the focused report, while font and
			// colour change every report. Without a focused document nothing changes.
			if(this.documentManager.FocusedDocument == null)
				return;
			// FocusedDocument.Control is the Surface added in viewReports; Page.report leads back
			// to its report.
			Report report = ((Page)this.documentManager.FocusedDocument.Control).report;
			foreach(Data data in report.data)
				data.alignment = alignment;
			report.Surface.Refresh();
		}

		private void ReportsForm_Closed(object sender, System.EventArgs e)
		{			
			// Rebuilds Columns.xml on every close: a dataSet element per MyDataSet of every open
			// report, each table followed by an end_table marker, then the savedColumns list and
			// the closing markers that getColumnsRecords scans for.
			XmlDocument doc = new XmlDocument();
			XmlDeclaration dec = doc.CreateXmlDeclaration("1.0","","yes");
			doc.PrependChild(dec);
			
			XmlElement root = doc.CreateElement("Data");
			doc.AppendChild(root);
			
			foreach(Report report in viewedReports)
			{
				foreach(Data data in report.data)
				{
					if(data.GetType().Equals(typeof(MyDataSet)))
					{
						MyDataSet myDataSet = (MyDataSet) data;
						XmlElement dataSetElement = doc.CreateElement("dataSet");
						XmlAttribute dataSetAtt = doc.CreateAttribute("name");
						dataSetElement.Attributes.Append(dataSetAtt);
						dataSetElement.SetAttribute("name", myDataSet.dataset.DataSetName);
					
						// Tables are paired with tabelsColumns by index, the same pairing match
						// uses.
						for(int i = 0; i<myDataSet.tabelsColumns.Count; i++)
						{
							ColumnsCollection columnCollection = (ColumnsCollection)myDataSet.tabelsColumns[i];
							XmlElement tableElement = doc.CreateElement("table");
							XmlAttribute tableAtt = doc.CreateAttribute("name");
							tableElement.Attributes.Append(tableAtt);
							tableElement.SetAttribute("name",myDataSet.dataset.Tables[i].TableName);
						
							foreach(MyColumn col in columnCollection)
							{
								XmlElement colElement = doc.CreateElement("column");
								
								// attributes of the column
								XmlAttribute colAtt = doc.CreateAttribute("name");
								XmlAttribute widthAtt = doc.CreateAttribute("width");
								XmlAttribute fontFam = doc.CreateAttribute("fontFamily");
								XmlAttribute fontSiz = doc.CreateAttribute("fontSize");
								XmlAttribute fontSty = doc.CreateAttribute("fontStyle");
								XmlAttribute GC = doc.CreateAttribute("GColor");
								XmlAttribute RC = doc.CreateAttribute("RColor");
								XmlAttribute BC = doc.CreateAttribute("BColorB");
						
								colElement.Attributes.Append(colAtt);
								colElement.Attributes.Append(widthAtt);
								colElement.Attributes.Append(fontFam);
								colElement.Attributes.Append(fontSiz);
								colElement.Attributes.Append(fontSty);
								colElement.Attributes.Append(GC);
								colElement.Attributes.Append(RC);	
								colElement.Attributes.Append(BC);
								
								colElement.SetAttribute("name",col.name.ToString());
								colElement.SetAttribute("width",col.Width.ToString());
								// Only the family name, size and style text of the font are
								// stored; getFont maps the style text back.
								colElement.SetAttribute("fontFamily",col.font.FontFamily.GetName(0).ToString());
								colElement.SetAttribute("fontSize",col.font.Size.ToString());
								colElement.SetAttribute("fontStyle",col.font.Style.ToString());
								colElement.SetAttribute("GColor",col.color.G.ToString());
								colElement.SetAttribute("RColor",col.color.R.ToString());
								colElement.SetAttribute("BColor",col.color.B.ToString());
						
								tableElement.AppendChild(colElement);
							}
							XmlElement endTable = doc.CreateElement("end_table");
							dataSetElement.AppendChild(tableElement);
							dataSetElement.AppendChild(endTable);
						}
						root.AppendChild(dataSetElement);
						XmlElement endDs = doc.CreateElement("end_dataSet");
						root.AppendChild(endDs);
					}
				}				
			}
			XmlElement saveCols = doc.CreateElement("savedColumns");
			// savedColumns holds what was read in viewReports, not later edits; those are stored
			// in the dataSet section above, which getColumnsRecords prefers.
			foreach(MyColumn c in this.savedColumns)
			{
				XmlElement col = doc.CreateElement("savedColumn");
				
				// attributes of the column
				XmlAttribute dsAtt = doc.CreateAttribute("dataSet");
				XmlAttribute tableAtt = doc.CreateAttribute("table");
				XmlAttribute colAtt = doc.CreateAttribute("name");
				XmlAttribute widthAtt = doc.CreateAttribute("width");
				XmlAttribute fontFam = doc.CreateAttribute("fontFamily");
				XmlAttribute fontSiz = doc.CreateAttribute("fontSize");
				XmlAttribute fontSty = doc.CreateAttribute("fontStyle");
				XmlAttribute GC = doc.CreateAttribute("GColor");
				XmlAttribute RC = doc.CreateAttribute("RColor");
				XmlAttribute BC = doc.CreateAttribute("BCcolor");
						
				col.Attributes.Append(dsAtt);
				col.Attributes.Append(tableAtt);
				col.Attributes.Append(colAtt);
				col.Attributes.Append(widthAtt);
				col.Attributes.Append(fontFam);
				col.Attributes.Append(fontSiz);
				col.Attributes.Append(fontSty);
				col.Attributes.Append(GC);
				col.Attributes.Append(RC);
				col.Attributes.Append(BC);
				
				col.SetAttribute("dataSet",c.dsName);
				col.SetAttribute("table",c.tableName);
				col.SetAttribute("name",c.name.ToString());
				col.SetAttribute("width",c.Width.ToString());
				col.SetAttribute("fontFamily",c.font.FontFamily.GetName(0).ToString());
				col.SetAttribute("fontSize",c.font.Size.ToString());
				col.SetAttribute("fontStyle",c.font.Style.ToString());
				col.SetAttribute("GColor",c.color.G.ToString());
				col.SetAttribute("RColor",c.color.R.ToString());
				col.SetAttribute("BColor",c.color.B.ToString());
				saveCols.AppendChild(col);
			}
			root.AppendChild(saveCols);
			XmlElement endSaveCols = doc.CreateElement("end_savedColumns");
			root.AppendChild(endSaveCols);
			
			XmlElement endData = doc.CreateElement("end_Data");
			root.AppendChild(endData);
			
			// File.Create truncates any earlier file; the document is serialised to memory first
			// so the whole buffer goes out in one asynchronous write.
			file = File.Create(System.Windows.Forms.Application.StartupPath + @"\Columns.xml");	
			MemoryStream stream = new MemoryStream();
			doc.Save(stream);
			byte[] buffer = stream.ToArray();
			AsyncCallback callBack = new AsyncCallback(WritingCompleted);
			file.BeginWrite(buffer,0,buffer.Length,callBack,null);
		}

		private void WritingCompleted(IAsyncResult ar)
		{
			// Runs on the completion callback, after the write has finished.
			file.EndWrite(ar);
			file.Close();
		}
		
		private System.Drawing.Font getFont(string familyName, string fontSize, string fontStyle)
		{
			float size = (float)Convert.ToDouble(fontSize);
			System.Drawing.FontStyle style;
			// Combined styles such as Bold with Italic, which Font.Style.ToString writes as one
			// comma-separated text, and Underline or Strikeout all fall to Regular.
			switch(fontStyle)
			{
				case "Regular": style = FontStyle.Regular; break;
				case "Italic" : style = FontStyle.Italic; break;
				case "Bold"   : style = FontStyle.Bold; break;
				default       : style = FontStyle.Regular; break;
			}
			return new Font(familyName,size,style);
		}

		private Color getColor(string RColor,string GColor,string BColor)
		{
			// The close handler writes byte values, 0 to 255; Color.FromArgb throws an
			// ArgumentException outside that range.
			int red   = Convert.ToInt32(RColor);
			int green = Convert.ToInt32(GColor);
			int blue  = Convert.ToInt32(BColor);
			return Color.FromArgb(red,green,blue);
		}

		private void TablesStylesComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.documentManager.FocusedDocument == null)
				return;
			Report report = ((Page)this.documentManager.FocusedDocument.Control).report;
			
			// Picks the table writing style from the combo text, falling back to Normal for
			// anything else. No repaint happens here.
			switch(this.tablesPrintingStylesComboBox.SelectedItem.ToString())
			{
				case "Normal"  :
					report.style.mdsStyle = new NormalMDSWritingStyle();
					break;
				case "Table Per Page" :
					report.style.mdsStyle = new PSMDSWritingStyle();
					break;
				default :
					report.style.mdsStyle = new NormalMDSWritingStyle();
					break;
			}
		}

		// this method initializes the data sets comboBox each time we switch a document
		private void documentManager_FocusedDocumentChanged(object sender, System.EventArgs e)
		{
			// With no focused document the list stays empty and the combo is cleared. Selecting
			// the first name fires DSComboBox_SelectedIndexChanged, which refills the relations
			// and selects the first one in turn.
			ArrayList dsNames = new ArrayList();
			if(this.documentManager.FocusedDocument != null)
				dsNames = ((Page)this.documentManager.FocusedDocument.Control).report.getDsNames();
			this.DSComboBox.Items.Clear();
			foreach(string s in dsNames)
				DSComboBox.Items.Add(s);
			
			if(dsNames.Count >= 1)
				DSComboBox.SelectedItem = dsNames[0];
		}

		// when we switch relation of the data we need to change the style of the tables changing too.
		private void tablesRelationsComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Needs a selected data set, a selected relation and a focused document; otherwise
			// nothing changes.
			if(this.DSComboBox.SelectedItem != null && this.tablesRelationsComboBox.SelectedItem != null)
			{
				string ra = this.tablesRelationsComboBox.SelectedItem.ToString();
				string dsName = DSComboBox.SelectedItem.ToString();
				if(dsName != "" && this.documentManager.FocusedDocument != null)
				{
					Report report = ((Page)this.documentManager.FocusedDocument.Control).report;
					MyDataSet myDataSet = report.getMyDataSet(dsName);
					myDataSet.setActiveRelation(ra);
			
					// Any real relation forces Table Per Page, which fires the style handler and
					// sets PSMDSWritingStyle on the focused report, and locks the choice; Without
					// Relations unlocks it but keeps the current style.
					if(ra != "Without Relations")
					{
						this.tablesPrintingStylesComboBox.SelectedItem = "Table Per Page";
						this.tablesPrintingStylesComboBox.Enabled = false;
					}
					else
						this.tablesPrintingStylesComboBox.Enabled = true;

					report.Surface.Refresh();
				}
			}
		}

		// this method fills the comboBox with the relations of the DataSet selected by the user.
		private void DSComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Relations come first and Without Relations last, so SelectedIndex 0 picks the first
			// relation when one exists. For example relations A and B give A, B, Without Relations
			// with A selected, and a data set without relations selects Without Relations.
			this.tablesRelationsComboBox.Items.Clear();
			if(this.documentManager.FocusedDocument != null)
			{
				Report report = ((Page)this.documentManager.FocusedDocument.Control).report;
				System.Data.DataSet dataSet = report.getMyDataSet(DSComboBox.SelectedItem.ToString()).dataset;
				foreach(System.Data.DataRelation dataRelation in dataSet.Relations)
					tablesRelationsComboBox.Items.Add(dataRelation.RelationName);
			}
			this.tablesRelationsComboBox.Items.Add("Without Relations");
			this.tablesRelationsComboBox.SelectedIndex = 0;
		}

		
	} // end of class
}
