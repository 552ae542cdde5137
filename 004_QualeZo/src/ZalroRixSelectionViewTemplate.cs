/*
 * Generates the C# source of a Windows Forms selection dialog for every form in a system
 * dictionary that has both a Selection view and a Search view. The constructors build that
 * dictionary through FactorySystemDictionary from the tree view and settings lists, and it is the
 * only state Run and RunExe read afterwards. Run writes each generated class to its own .cs file
 * under a given folder through WorkSpace. RunExe writes the same text into one EXEWorkSpace and
 * returns the collected output, or a three-entry error list if anything throws. The emitted dialog
 * loads a master table and a detail table and links them with a DataRelation. It renames their
 * columns from the views' display names and lets the user copy detail rows into a list view and
 * remove them again.
 */
using System;
using System.Collections;
using CodeModifierLib;
using CaltaVio;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using System.Data;
using ProgressForms;


namespace QualeZo
{
	/// <summary>
	/// Holds one system dictionary built at construction and turns it into selection-dialog source,
	/// either as files on disk (Run) or as in-memory output (RunExe). Nothing is generated until
	/// one of those two methods is called.
	/// </summary>
	public class ZalroRixSelectionViewTemplate
	{
	/// <summary>
	/// The form and view model that every generation pass walks. It is set once by whichever
	/// constructor runs and is never replaced, so generating from a different dictionary needs a
	/// new instance.
	/// </summary>
	SystemDic SysDic;
    /// <summary>
    /// treeView and factorySettingsData are stored as given; Run and RunExe only see them through
    /// the dictionary the factory built from them.
    /// </summary>
    SpriteTreeView treeView;
    ArrayList[] factorySettingsData;

    /// <summary>
    /// Shortest overload: the dictionary is built from the tree view and the factory settings
    /// alone. The other overloads pass their extra arguments straight through to the matching
    /// GetSysDic overload.
    /// </summary>
    public ZalroRixSelectionViewTemplate(SpriteTreeView treeView , ArrayList [] factorySettingsData)
    {
        this.treeView = treeView;
        this.factorySettingsData = factorySettingsData;
        FactorySystemDictionary factory = new FactorySystemDictionary();
       this.SysDic = factory.GetSysDic(treeView , factorySettingsData );
 
   }

    /// <summary>
    /// Adds template settings and a progress form, both handed unchanged to GetSysDic; this class
    /// never calls the progress form itself.
    /// </summary>
    public ZalroRixSelectionViewTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
    {
        this.treeView = treeView;
        this.factorySettingsData = factorySettingsData;
        FactorySystemDictionary factory = new FactorySystemDictionary();
        this.SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
    }

    /// <summary>
    /// Fullest overload, which also forwards project info and executor settings to GetSysDic; field
    /// setup is the same as in the other two constructors.
    /// </summary>
    public ZalroRixSelectionViewTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData , ArrayList templateSettingsData, ProgressFrm2 progreesFrm , ArrayList ProjectInfo , ArrayList executorSettingsData)
    {
        this.treeView = treeView;
        this.factorySettingsData = factorySettingsData;
        FactorySystemDictionary factory = new FactorySystemDictionary();
        this.SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
    }

    /// <summary>
    /// Writes one .cs file per qualifying form into generation_path_to_go, named after the form.
    /// For example, folder Out and form PickForm give Out\PickForm.cs. Exceptions are not caught
    /// here, so a failure part way leaves the files of forms already closed in place.
    /// </summary>
    public void Run(String generation_path_to_go)
    {
        // A separator is appended unconditionally because the file name is concatenated straight
        // onto the path, so a path that already ends in a backslash gets a doubled separator.
        generation_path_to_go = generation_path_to_go + "\\";
  // Reassigned for each qualifying form and closed at the end of that form's text, so each
  // WorkSpace covers exactly one output file.
  WorkSpace output = null;
  // Flags reset for every form; 1 means at least one view of that type was seen on the current
  // form.
  int selection =0;
  int search = 0;
        
  for(int i=0 ; i<SysDic.Forms.Count ; i++)
  {
      selection = 0;
      search = 0;
   // The form named ForAttachedViews is skipped, as is any form with no views, before its views
   // are even scanned.
   if( SysDic.Forms[i].Name!="ForAttachedViews" && SysDic.Forms[i].Views.Count > 0)
   {
      // One full pass sets the flags, so view order does not matter and a second view of the same
      // type leaves its flag at 1.
      for(int j=0 ; j<SysDic.Forms[i].Views.Count ; j++)
      {
       if(SysDic.Forms[i].Views[j].Type == "Selection")
           selection = 1;
       if(SysDic.Forms[i].Views[j].Type == "Search")
           search = 1;
      }
  
      // Only forms with both view types produce output. A form with two Search views and no
      // Selection view writes nothing, and neither does one with only Selection views.
      if(selection==1 && search==1)
      {
  // The file is named from the form name alone, so two forms with the same name would target the
  // same path.
  output  = new WorkSpace(generation_path_to_go+SysDic.Forms[i].Name+".cs");
  // Usings of the generated file; BLProvider has to supply the BLProductCategories class that the
  // emitted LoadAllContracts instantiates.
  output.Write("using System;\r\n");
  output.Write("using System.Drawing;\r\n");
  output.Write("using System.Collections;\r\n");
  output.Write("using System.ComponentModel;\r\n");
  output.Write("using System.Windows.Forms;\r\n");
  output.Write("using System.Data;\r\n");
  output.Write("using BLProvider;\r\n");
  output.Write("\r\n");
  output.Write("namespace WinUI\r\n");
  output.Write("{\r\n");
  output.Write("	/// <summary>\r\n");
  // EvaluateWrite inserts model values into the emitted text; here the form name fills the summary
  // comment.
  output.Write("	/// Summary description for ");  output.EvaluateWrite(SysDic.Forms[i].Name);  output.Write(".\r\n");
  output.Write("	/// </summary>\r\n");
  // The form name becomes the class name, so it must be a valid C# identifier for the output to
  // compile. The same name is reused for the constructor, the Name property and the Load handler
  // below.
  output.Write("	public class ");  output.EvaluateWrite(SysDic.Forms[i].Name);  output.Write(" : System.Windows.Forms.Form\r\n");
  output.Write("	{\r\n");
  output.Write("\r\n");

  // These declarations and the InitializeComponent block below are emitted for the first Selection
  // view only, so each member is declared and set up once.
  for(int j=0 ; j<SysDic.Forms[i].Views.Count ; j++)
  { 
if(SysDic.Forms[i].Views[j].Type == "Selection")
   {

  // These fields are shared by the emitted methods. myDataSet is filled in LoadAllContracts and
  // read again by btnAdd_Click. listOfIds keeps the first-column value of each row already copied
  // to the list view, so a row is not added twice.
  output.Write("\r\n		private System.Windows.Forms.Button btnAdd;\r\n");
  output.Write("		private System.Windows.Forms.Button btnDelete;\r\n");
  output.Write("		private System.Windows.Forms.Label lblFromName;\r\n");
  output.Write("		private System.Windows.Forms.Label lblToName;\r\n");
  output.Write("		private System.Windows.Forms.Button btnOk;\r\n");
  output.Write("		private System.Windows.Forms.Button btnCancel;\r\n");
  output.Write("		private System.Windows.Forms.DataGrid dtgridFrom;\r\n");
  // mID backs the public ID property and is the only argument passed to the business-layer query
  // on Load. A caller must set ID before the dialog is shown, otherwise the query runs with 0.
  output.Write("		private long mID;\r\n");
  output.Write("		private string flag;\r\n");
  output.Write("		DataSet myDataSet;\r\n");
  output.Write("		bool testIds = false;\r\n");
  output.Write("		ArrayList listOfIds = new ArrayList();\r\n");
  output.Write("		private System.Windows.Forms.ListView listVewTo;\r\n");
  break;
}
}

  // components stays null in the emitted code, which is why the emitted Dispose checks it before
  // disposing.
  output.Write("\r\n\r\n");
  output.Write("		/// <summary>\r\n");
  output.Write("		/// Required designer variable.\r\n");
  output.Write("		/// </summary>\r\n");
  output.Write("		private System.ComponentModel.Container components = null;\r\n");
  output.Write("		\r\n");
  // The emitted constructor does nothing but call InitializeComponent, so the controls exist
  // before the Load event runs the data loading.
  output.Write("		public ");  output.EvaluateWrite(SysDic.Forms[i].Name);  output.Write("()\r\n");
  output.Write("		{\r\n");
  output.Write("			//\r\n");
  output.Write("			// Required for Windows Form Designer support\r\n");
  output.Write("			//\r\n");
  output.Write("			InitializeComponent();\r\n");
  output.Write("\r\n");
  output.Write("			//\r\n");
  output.Write("			// TODO: Add any constructor code after InitializeComponent call\r\n");
  output.Write("			//\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		/// <summary>\r\n");
  output.Write("		/// Clean up any resources being used.\r\n");
  output.Write("		/// </summary>\r\n");
  output.Write("		protected override void Dispose( bool disposing )\r\n");
  output.Write("		{\r\n");
  output.Write("			if( disposing )\r\n");
  output.Write("			{\r\n");
  output.Write("				if (components != null)\r\n");
  output.Write("				{\r\n");
  output.Write("					components.Dispose();\r\n");
  output.Write("				}\r\n");
  output.Write("			}\r\n");
  output.Write("			base.Dispose( disposing );\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		public long ID\r\n");
  output.Write("		{\r\n");
  output.Write("			get\r\n");
  output.Write("			{\r\n");
  output.Write("				return mID;\r\n");
  output.Write("			}\r\n");
  output.Write("			set\r\n");
  output.Write("			{\r\n");
  output.Write("				mID = value;\r\n");
  output.Write("			}\r\n");
  output.Write("			\r\n");
  output.Write("		}\r\n");
  output.Write("		public string Flag\r\n");
  output.Write("		{\r\n");
  output.Write("			get\r\n");
  output.Write("			{\r\n");
  output.Write("				return flag;\r\n");
  output.Write("			}\r\n");
  output.Write("			set\r\n");
  output.Write("			{\r\n");
  output.Write("				flag = value;\r\n");
  output.Write("			}\r\n");
  output.Write("			\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  // Everything up to the matching endregion is laid out in the shape the Windows Forms designer
  // expects for InitializeComponent.
  output.Write("		#region Windows Form Designer generated code\r\n");
  output.Write("		/// <summary>\r\n");
  output.Write("		/// Required method for Designer support - do not modify\r\n");
  output.Write("		/// the contents of this method with the code editor.\r\n");
  output.Write("		/// </summary>\r\n");
  output.Write("		private void InitializeComponent()\r\n");
  output.Write("		{\r\n");

  for(int j=0 ; j<SysDic.Forms[i].Views.Count ; j++)
  { 
if(SysDic.Forms[i].Views[j].Type == "Selection")
   {
  
  // Controls are created first, then the grid's BeginInit and SuspendLayout are emitted. The
  // matching EndInit and ResumeLayout(false) close this same block, so the pairs stay balanced
  // whenever the block is emitted.
  output.Write("\r\n			this.btnAdd= new System.Windows.Forms.Button();\r\n");
  output.Write("			this.btnDelete= new System.Windows.Forms.Button();\r\n");
  output.Write("			this.lblFromName= new System.Windows.Forms.Label();\r\n");
  output.Write("			this.lblToName= new System.Windows.Forms.Label();\r\n");
  output.Write("			this.btnOk= new System.Windows.Forms.Button();\r\n");
  output.Write("			this.btnCancel= new System.Windows.Forms.Button();\r\n");
  output.Write("			this.dtgridFrom= new System.Windows.Forms.DataGrid();\r\n");
  output.Write("			this.listVewTo= new System.Windows.Forms.ListView();\r\n");
  output.Write("			((System.ComponentModel.ISupportInitialize)(this.dtgridFrom)).BeginInit();\r\n");
  output.Write("			this.SuspendLayout();\r\n");
  output.Write("			//\r\n");
  output.Write("			// btnAdd\r\n");
  output.Write("			//\r\n");
  output.Write("			this.btnAdd.Location = new System.Drawing.Point(264, 184);\r\n");
  output.Write("			this.btnAdd.Name = \"btnAdd\";\r\n");
  output.Write("			this.btnAdd.Size = new System.Drawing.Size(40, 23);\r\n");
  output.Write("			this.btnAdd.TabIndex = 1;\r\n");
  output.Write("			this.btnAdd.Text = \">>\";\r\n");
  // Handler names wired here (btnAdd_Click, btnDelete_Click, btnOk_Click, btnCancel_Click) must
  // match the method names emitted further down. Renaming only one side makes the generated file
  // fail to compile.
  output.Write("			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);\r\n");
  output.Write("			//\r\n");
  output.Write("			// btnDelete\r\n");
  output.Write("			//\r\n");
  output.Write("			this.btnDelete.Location = new System.Drawing.Point(264, 224);\r\n");
  output.Write("			this.btnDelete.Name = \"btnDelete\";\r\n");
  output.Write("			this.btnDelete.Size = new System.Drawing.Size(40, 23);\r\n");
  output.Write("			this.btnDelete.TabIndex = 2;\r\n");
  output.Write("			this.btnDelete.Text = \"<<\";\r\n");
  output.Write("			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);\r\n");
  output.Write("			//\r\n");
  output.Write("			// lblFromName\r\n");
  output.Write("			//\r\n");
  output.Write("			this.lblFromName.Location = new System.Drawing.Point(112, 32);\r\n");
  output.Write("			this.lblFromName.Name = \"lblFromName\";\r\n");
  output.Write("			this.lblFromName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
  output.Write("			this.lblFromName.TabIndex = 4;\r\n");
  output.Write("			this.lblFromName.Text = \"العقود\";\r\n");
  output.Write("			//\r\n");
  output.Write("			// lblToName\r\n");
  output.Write("			//\r\n");
  output.Write("			this.lblToName.Location = new System.Drawing.Point(448, 32);\r\n");
  output.Write("			this.lblToName.Name = \"lblToName\";\r\n");
  output.Write("			this.lblToName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
  output.Write("			this.lblToName.TabIndex = 5;\r\n");
  output.Write("			this.lblToName.Text = \"المواد\";\r\n");
  output.Write("			//\r\n");
  output.Write("			// btnOk\r\n");
  output.Write("			//\r\n");
  output.Write("			this.btnOk.Location = new System.Drawing.Point(136, 432);\r\n");
  output.Write("			this.btnOk.Name = \"btnOk\";\r\n");
  output.Write("			this.btnOk.TabIndex = 8;\r\n");
  output.Write("			this.btnOk.Text = \"OK\";\r\n");
  output.Write("			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);\r\n");
  output.Write("			//\r\n");
  output.Write("			// btnCancel\r\n");
  output.Write("			//\r\n");
  output.Write("			this.btnCancel.Location = new System.Drawing.Point(352, 432);\r\n");
  output.Write("			this.btnCancel.Name = \"btnCancel\";\r\n");
  output.Write("			this.btnCancel.TabIndex = 9;\r\n");
  output.Write("			this.btnCancel.Text = \"Cancel\";\r\n");
  output.Write("			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);\r\n");
  output.Write("			//\r\n");
  output.Write("			// dtgridFrom\r\n");
  output.Write("			//\r\n");
  output.Write("			this.dtgridFrom.DataMember = \"\";\r\n");
  output.Write("			this.dtgridFrom.HeaderForeColor = System.Drawing.SystemColors.ControlText;\r\n");
  // The grid spans x 16 to 232 and the list view x 336 to 552, leaving the gap at x 264 for the
  // 40-pixel add and delete buttons, all inside the 584-wide client area set below.
  output.Write("			this.dtgridFrom.Location = new System.Drawing.Point(16, 64);\r\n");
  output.Write("			this.dtgridFrom.Name = \"dtgridFrom\";\r\n");
  output.Write("			this.dtgridFrom.Size = new System.Drawing.Size(216, 344);\r\n");
  output.Write("			this.dtgridFrom.TabIndex = 10;\r\n");
  output.Write("			//\r\n");
  output.Write("			// listVewTo\r\n");
  output.Write("			//\r\n");
  output.Write("			this.listVewTo.AllowDrop = true;\r\n");
  output.Write("			this.listVewTo.GridLines = true;\r\n");
  output.Write("			this.listVewTo.Location = new System.Drawing.Point(336, 64);\r\n");
  output.Write("			this.listVewTo.Name = \"listVewTo\";\r\n");
  output.Write("			this.listVewTo.Size = new System.Drawing.Size(216, 344);\r\n");
  output.Write("			this.listVewTo.TabIndex = 11;\r\n");
  // Details view is what makes the column headers added in CreateListViewFromDataSet and the
  // subitems added per row visible.
  output.Write("			this.listVewTo.View = System.Windows.Forms.View.Details;\r\n");
  output.Write("			//\r\n");
  output.Write("			// ");  output.EvaluateWrite(SysDic.Forms[i].Name);  output.Write("\r\n			//\r\n");
  output.Write("			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);\r\n");
  output.Write("			this.ClientSize = new System.Drawing.Size(584, 470);\r\n");
  output.Write("			this.Controls.Add(this.listVewTo);\r\n");
  output.Write("			this.Controls.Add(this.dtgridFrom);\r\n");
  output.Write("			this.Controls.Add(this.btnCancel);\r\n");
  output.Write("			this.Controls.Add(this.btnOk);\r\n");
  output.Write("			this.Controls.Add(this.lblToName);\r\n");
  output.Write("			this.Controls.Add(this.lblFromName);\r\n");
  output.Write("			this.Controls.Add(this.btnDelete);\r\n");
  output.Write("			this.Controls.Add(this.btnAdd);\r\n");
  output.Write("			this.Name = \"");  output.EvaluateWrite(SysDic.Forms[i].Name);  output.Write("\";\r\n");
  output.Write("			this.Text = \"Selection View\";\r\n");
  // The Load handler name is the form name plus _Load, matching the method emitted for it further
  // down.
  output.Write("			this.Load += new System.EventHandler(this.");  output.EvaluateWrite(SysDic.Forms[i].Name);  output.Write("_Load);\r\n");
  output.Write("			((System.ComponentModel.ISupportInitialize)(this.dtgridFrom)).EndInit();\r\n");
  output.Write("			this.ResumeLayout(false);\r\n");
  // Leaving after the first Selection view keeps InitializeComponent from creating and adding the
  // controls twice on forms with several Selection views.
  break;
}
}

  // Closes InitializeComponent and the designer region; the event handlers follow as ordinary
  // members.
  output.Write("\r\n\r\n");
  output.Write("		}\r\n");
  output.Write("		#endregion\r\n");
  output.Write("\r\n");
  // The emitted add handler copies the detail row under the grid's current position into
  // listVewTo, unless its first-column value is already in listOfIds.
  output.Write("		private void btnAdd_Click(object sender, System.EventArgs e)\r\n");
  output.Write("		{\r\n");
  // Reset on every click, so a duplicate found on an earlier click does not block the next row.
  output.Write("			testIds = false;\r\n");
  output.Write("			try\r\n");
  output.Write("			{\r\n");
  output.Write("				\r\n");
  output.Write("				//int PraIndex = dtgridFrom.CurrentRowIndex;\r\n");
  // The binding path is the grid's DataMember text, a dot, then the relation name used in
  // LoadAllContracts. If either string changes in one place alone, the lookup no longer reaches
  // the detail list.
  output.Write("					CurrencyManager cm = (CurrencyManager)dtgridFrom.BindingContext[dtgridFrom.DataSource, \"عقود البيع.اظهار تفاصيل الاتفاقيه\"];\r\n");
  // cm.Position is the current row of the detail list reached through the relation; it is then
  // used as the row index for dtgridFrom's cell indexer.
  output.Write("				int childIndx = cm.Position;\r\n");
  output.Write("            \r\n");
  // Linear duplicate check comparing string forms, so values that print the same count as equal
  // even if their types differ.
  output.Write("				for(int k =0; k < listOfIds.Count; k++)\r\n");
  output.Write("				{\r\n");
  output.Write("					if(listOfIds[k].ToString() == dtgridFrom[childIndx,0].ToString())\r\n");
  output.Write("					{\r\n");
  output.Write("						testIds = true;\r\n");
  output.Write("						break;\r\n");
  output.Write("					}\r\n");
  output.Write("				}\r\n");
  output.Write("				if(!testIds)\r\n");
  output.Write("				{\r\n");
  output.Write("					//Create ListViewItem\r\n");
  // The item text is cell 0, the same value recorded in listOfIds. The delete handler later relies
  // on that when it removes ids by item text.
  output.Write("						System.Windows.Forms.ListViewItem itmp = new System.Windows.Forms.ListViewItem(dtgridFrom[childIndx,0].ToString());\r\n");
  output.Write("\r\n");
  output.Write("					//Modify Some of the Items Properties\r\n");
  output.Write("					itmp.BackColor = System.Drawing.Color.Gold;\r\n");
  output.Write("					itmp.ForeColor = System.Drawing.Color.Black;\r\n");
  output.Write("					//Add the id of the selected item\r\n");
  output.Write("					listOfIds.Add(dtgridFrom[childIndx,0]);\r\n");
  // Subitems start at column 1 because column 0 is already the item text. For a detail table with
  // 4 columns, columns 1 to 3 become three subitems under the four headers
  // CreateListViewFromDataSet added.
  output.Write("					for(int i =1; i < myDataSet.Tables[1].Columns.Count ; i++)\r\n");
  output.Write("					{\r\n");
  output.Write("						itmp.SubItems.Add(dtgridFrom[childIndx,i].ToString());\r\n");
  output.Write("					}\r\n");
  output.Write("					\r\n");
  output.Write("					//Add Parent Item to listVewTo Control\r\n");
  output.Write("					listVewTo.Items.Add(itmp);\r\n");
  output.Write("				}\r\n");
  output.Write("			}\r\n");
  // The emitted catch takes any exception, such as having no current row, and shows a message
  // instead of failing the click.
  output.Write("			catch\r\n");
  output.Write("			{\r\n");
  output.Write("				MessageBox.Show(\"Please select the Items that you want to add\");\r\n");
  output.Write("			}\r\n");
  output.Write("			\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		private void btnCancel_Click(object sender, System.EventArgs e)\r\n");
  output.Write("		{\r\n");
  output.Write("			this.Close();\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  // Load runs GetDataFromDbToFillForm, which runs LoadAllContracts, so all data loading happens
  // once when the form is first shown.
  output.Write("		private void ");  output.EvaluateWrite(SysDic.Forms[i].Name);  output.Write("_Load(object sender, System.EventArgs e)\r\n");
  output.Write("		{\r\n");
  output.Write("			GetDataFromDbToFillForm();\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		private void GetDataFromDbToFillForm()\r\n");
  output.Write("		{\r\n");
  output.Write("			LoadAllContracts();\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		private void LoadAllContracts()\r\n");
  output.Write("		{\r\n");
  output.Write("			\r\n");
  output.Write("			BLProductCategories bl = new BLProductCategories();\r\n");
  // The query's method name is a fixed prefix followed by the name of the form's first view,
  // whatever its type. For example, a first view named Orders emits
  // bl.GetAllContractsAndDetailsByCustomerIdOrders(this.mID), and BLProductCategories must define
  // that method.
  output.Write("			myDataSet = bl.GetAllContractsAndDetailsByCustomerId");  output.EvaluateWrite(SysDic.Forms[i].Views[0].Name);  output.Write("(this.mID);\r\n");

  output.Write("			DataRelation dataRelation;\r\n");
  output.Write("			DataColumn dataColumn1 = new DataColumn();\r\n");
  output.Write("			DataColumn dataColumn2 = new DataColumn();\r\n");
  // The master key is looked up by the literal name ID in table 0, so the business-layer query
  // must return a column with exactly that name there.
  output.Write("			dataColumn1 = myDataSet.Tables[0].Columns[\"ID\"];\r\n");

  // Picks the detail-side column for the relation: a relational field of a Selection view whose
  // RelationType is MasterDetail and whose related entity has the same ID as a Search view's
  // entity.
  for(int j=0 ; j<SysDic.Forms[i].Views.Count ; j++)
     { 
if(SysDic.Forms[i].Views[j].Type == "Selection")
   {
       for(int k=0 ; k<SysDic.Forms[i].Views[j].Fields.Count ; k++)
       {
           if(SysDic.Forms[i].Views[j].Fields[k].IsRelational && SysDic.Forms[i].Views[j].Fields[k].RelationType == "MasterDetail")
           {
      for(int m=0 ; m<SysDic.Forms[i].Views.Count ; m++)
      {
    if(SysDic.Forms[i].Views[m].Type == "Search")
    { 
// One assignment is emitted per matching field and Search view pair, so with several matches the
// last one emitted wins at run time. With none, dataColumn2 stays the unattached DataColumn
// created above.
if(SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.ID == SysDic.Forms[i].Views[m].ViewBizEntity.ID)
 {
  // The detail column is looked up by the field's Name in table 1, before any renaming, so the
  // returned DataSet must use the model's field names for that column.
  output.Write("\r\n			dataColumn2 = myDataSet.Tables[1].Columns[\"");
  output.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name); output.Write("\"];\r\n");
}
}
}
}
}
}
}

  output.Write("\r\n\r\n");
  output.Write("			\r\n");
  // The relation runs from the master ID column to the chosen detail column, and its name is the
  // part after the dot in btnAdd_Click's binding path.
  output.Write("			dataRelation = new DataRelation(\"اظهار تفاصيل الاتفاقيه\", dataColumn1, dataColumn2);\r\n");
  output.Write("			//add the relation object to the data set\r\n");
  output.Write("			myDataSet.Relations.Add(dataRelation);\r\n");
  // Renaming runs after the relation is built, since its columns are looked up by their original
  // names, and before the grid is bound, so the grid headers and the list-view columns use the
  // display names.
  output.Write("			myDataSet = PopulateDataGrid(myDataSet);\r\n");
  output.Write("			//set up the grid's view and member data and display it\r\n");
  output.Write("			DataViewManager DataSetView  = myDataSet.DefaultViewManager;\r\n");
  // Binding to the DefaultViewManager with DataMember set to the master table shows the master
  // rows in the grid, and their detail rows are reached through the relation.
  output.Write("			dtgridFrom.DataSource = DataSetView;\r\n");
  output.Write("			dtgridFrom.DataMember = \"عقود البيع\";\r\n");
  output.Write("\r\n");
  // Headers are built after renaming, so the list view shows the same display names as the grid.
  output.Write("			CreateListViewFromDataSet(myDataSet);\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  // Renames columns by position. Column 0 of each table gets a fixed header, and column k+1 gets
  // the display name of field k of the matching view.
  output.Write("		private DataSet PopulateDataGrid(DataSet ds)\r\n");
  output.Write("		{\r\n");
  // Both tables get the same header for column 0; the columns live in different tables, so the
  // names do not collide.
  output.Write("		ds.Tables[0].Columns[0].ColumnName = \"الرقم\";\r\n");
  output.Write("		ds.Tables[1].Columns[0].ColumnName = \"الرقم\";\r\n");

  // Search view fields name the master table's columns. A Search view with fields A and B renames
  // Columns[1] to A's DisplayName and Columns[2] to B's.
  for(int j=0 ; j<SysDic.Forms[i].Views.Count ; j++)
     { 
if(SysDic.Forms[i].Views[j].Type == "Search")
   {
       for(int k=0 ; k<SysDic.Forms[i].Views[j].Fields.Count ; k++)
       {
  // The index is written as a literal, so the generated code fixes the column order. A table with
  // fewer columns than the view has fields plus one throws IndexOutOfRangeException when the
  // dialog loads.
  output.Write("\r\n		ds.Tables[0].Columns[");  output.EvaluateWrite(k+1);  output.Write("].ColumnName = \"");  output.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);  output.Write("\";\r\n");
  }
}
}

  // Selection view fields name the detail table's columns the same way, with field k landing on
  // Columns[k+1].
  for(int j=0 ; j<SysDic.Forms[i].Views.Count ; j++)
     { 
if(SysDic.Forms[i].Views[j].Type == "Selection")
   {
       for(int k=0 ; k<SysDic.Forms[i].Views[j].Fields.Count ; k++)
       {
  output.Write("\r\n		ds.Tables[1].Columns[");  output.EvaluateWrite(k+1);  output.Write("].ColumnName = \"");  output.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);  output.Write("\";\r\n");
  }
}
}

  // The same DataSet object is changed in place and returned, so reassigning myDataSet in
  // LoadAllContracts keeps the reference that the relation and the grid use.
  output.Write("\r\n		return ds;\r\n");
  output.Write("\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("\r\n");
  // Adds one left-aligned, 100-pixel header per detail column, in column order; it runs once per
  // Load, so the headers are not duplicated.
  output.Write("		private void CreateListViewFromDataSet(DataSet myDataSet)\r\n");
  output.Write("		{\r\n");
  output.Write("			for (int i =0; i < myDataSet.Tables[1].Columns.Count; i++)\r\n");
  output.Write("			{\r\n");
  output.Write("				listVewTo.Columns.Add(myDataSet.Tables[1].Columns[i].ColumnName, 100, HorizontalAlignment.Left);\r\n");
  output.Write("			}\r\n");
  output.Write("\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		private void btnDelete_Click(object sender, System.EventArgs e)\r\n");
  output.Write("		{\r\n");
  // Iterates from the end because removing an item from Items also drops it from SelectedItems.
  // Going backwards keeps the indices of the items still to be removed valid.
  output.Write("			for(int i = listVewTo.SelectedItems.Count - 1 ; i >= 0; i--)\r\n");
  output.Write("			{\r\n");
  // The id is removed before the item, by the item's text, which btnAdd_Click set from the same
  // cell it stored in listOfIds.
  output.Write("				RemoveFromIdsList(listVewTo.SelectedItems[i].Text);\r\n");
  output.Write("				ListViewItem li = listVewTo.SelectedItems[i];\r\n");
  output.Write("				listVewTo.Items.Remove(li);\r\n");
  output.Write("				\r\n");
  output.Write("			}\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		private void RemoveFromIdsList(string ItemID)\r\n");
  output.Write("		{\r\n");
  // -1 marks not found; only the first matching id is removed, and a missing id leaves listOfIds
  // unchanged.
  output.Write("			int x = -1;\r\n");
  output.Write("			for(int i = 0; i < listOfIds.Count; i++)\r\n");
  output.Write("			{\r\n");
  output.Write("				if(listOfIds[i].ToString() == ItemID)\r\n");
  output.Write("				{\r\n");
  output.Write("					x = i;\r\n");
  output.Write("					break;\r\n");
  output.Write("				}\r\n");
  output.Write("			}\r\n");
  output.Write("			if(x != -1)\r\n");
  output.Write("			{\r\n");
  output.Write("				listOfIds.RemoveAt(x);\r\n");
  output.Write("			}\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		private void button3_Click(object sender, System.EventArgs e)\r\n");
  output.Write("		{\r\n");
  output.Write("			\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		private void btnOk_Click(object sender, System.EventArgs e)\r\n");
  output.Write("		{\r\n");
  // Setting DialogResult lets a caller that used ShowDialog see OK after Close; Cancel closes
  // without setting it.
  output.Write("			this.DialogResult = DialogResult.OK;\r\n");
  output.Write("			this.Close();\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("	\r\n");
  output.Write("	}\r\n");
  output.Write("}\r\n");
  output.Write("\r\n");
  // Closing here finishes this form's file before the loop moves on to the next form.
  output.Close();
}
}
}
	}


    /// <summary>
    /// Produces the same form text as Run, but collects it in an EXEWorkSpace instead of folder
    /// files. It returns output.OutputCode on success, or an error list whose first entry is a
    /// marker string.
    /// </summary>
    public ArrayList RunExe()
	{

 // A single EXEWorkSpace is shared by all forms; each qualifying form starts its own entry through
 // StartNewWorkSpace.
 EXEWorkSpace output  = new EXEWorkSpace();
  // The try covers the whole loop, so an exception on any form discards the collected output and
  // returns the error list instead.
  try
  {
  int selection =0;
  int search = 0;
        
  // Same form filter as Run: ForAttachedViews and view-less forms are skipped, and output needs
  // both a Selection and a Search view.
  for(int i=0 ; i<SysDic.Forms.Count ; i++)
  {
      selection = 0;
      search = 0;
   if( SysDic.Forms[i].Name!="ForAttachedViews" && SysDic.Forms[i].Views.Count > 0)
   {
      for(int j=0 ; j<SysDic.Forms[i].Views.Count ; j++)
      {
       if(SysDic.Forms[i].Views[j].Type == "Selection")
           selection = 1;
       if(SysDic.Forms[i].Views[j].Type == "Search")
           search = 1;
      }
  
      if(selection==1 && search==1)
      {
  // Only the file name is given, with no folder, since the text stays in memory rather than being
  // written to a path here.
  output.StartNewWorkSpace(SysDic.Forms[i].Name+".cs");
  output.Write("using System;\r\n");
  output.Write("using System.Drawing;\r\n");
  output.Write("using System.Collections;\r\n");
  output.Write("using System.ComponentModel;\r\n");
  output.Write("using System.Windows.Forms;\r\n");
  output.Write("using System.Data;\r\n");
  output.Write("using BLProvider;\r\n");
  output.Write("\r\n");
  output.Write("namespace WinUI\r\n");
  output.Write("{\r\n");
  output.Write("	/// <summary>\r\n");
  output.Write("	/// Summary description for ");  output.EvaluateWrite(SysDic.Forms[i].Name);  output.Write(".\r\n");
  output.Write("	/// </summary>\r\n");
  output.Write("	public class ");  output.EvaluateWrite(SysDic.Forms[i].Name);  output.Write(" : System.Windows.Forms.Form\r\n");
  output.Write("	{\r\n");
  output.Write("\r\n");

  // Same one-time declaration block as in Run, cut short after the first Selection view.
  for(int j=0 ; j<SysDic.Forms[i].Views.Count ; j++)
  { 
if(SysDic.Forms[i].Views[j].Type == "Selection")
   {

  output.Write("\r\n		private System.Windows.Forms.Button btnAdd;\r\n");
  output.Write("		private System.Windows.Forms.Button btnDelete;\r\n");
  output.Write("		private System.Windows.Forms.Label lblFromName;\r\n");
  output.Write("		private System.Windows.Forms.Label lblToName;\r\n");
  output.Write("		private System.Windows.Forms.Button btnOk;\r\n");
  output.Write("		private System.Windows.Forms.Button btnCancel;\r\n");
  output.Write("		private System.Windows.Forms.DataGrid dtgridFrom;\r\n");
  output.Write("		private long mID;\r\n");
  output.Write("		private string flag;\r\n");
  output.Write("		DataSet myDataSet;\r\n");
  output.Write("		bool testIds = false;\r\n");
  output.Write("		ArrayList listOfIds = new ArrayList();\r\n");
  output.Write("		private System.Windows.Forms.ListView listVewTo;\r\n");
  break;
}
}

  output.Write("\r\n\r\n");
  output.Write("		/// <summary>\r\n");
  output.Write("		/// Required designer variable.\r\n");
  output.Write("		/// </summary>\r\n");
  output.Write("		private System.ComponentModel.Container components = null;\r\n");
  output.Write("		\r\n");
  output.Write("		public ");  output.EvaluateWrite(SysDic.Forms[i].Name);  output.Write("()\r\n");
  output.Write("		{\r\n");
  output.Write("			//\r\n");
  output.Write("			// Required for Windows Form Designer support\r\n");
  output.Write("			//\r\n");
  output.Write("			InitializeComponent();\r\n");
  output.Write("\r\n");
  output.Write("			//\r\n");
  output.Write("			// TODO: Add any constructor code after InitializeComponent call\r\n");
  output.Write("			//\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		/// <summary>\r\n");
  output.Write("		/// Clean up any resources being used.\r\n");
  output.Write("		/// </summary>\r\n");
  output.Write("		protected override void Dispose( bool disposing )\r\n");
  output.Write("		{\r\n");
  output.Write("			if( disposing )\r\n");
  output.Write("			{\r\n");
  output.Write("				if (components != null)\r\n");
  output.Write("				{\r\n");
  output.Write("					components.Dispose();\r\n");
  output.Write("				}\r\n");
  output.Write("			}\r\n");
  output.Write("			base.Dispose( disposing );\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		public long ID\r\n");
  output.Write("		{\r\n");
  output.Write("			get\r\n");
  output.Write("			{\r\n");
  output.Write("				return mID;\r\n");
  output.Write("			}\r\n");
  output.Write("			set\r\n");
  output.Write("			{\r\n");
  output.Write("				mID = value;\r\n");
  output.Write("			}\r\n");
  output.Write("			\r\n");
  output.Write("		}\r\n");
  output.Write("		public string Flag\r\n");
  output.Write("		{\r\n");
  output.Write("			get\r\n");
  output.Write("			{\r\n");
  output.Write("				return flag;\r\n");
  output.Write("			}\r\n");
  output.Write("			set\r\n");
  output.Write("			{\r\n");
  output.Write("				flag = value;\r\n");
  output.Write("			}\r\n");
  output.Write("			\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		#region Windows Form Designer generated code\r\n");
  output.Write("		/// <summary>\r\n");
  output.Write("		/// Required method for Designer support - do not modify\r\n");
  output.Write("		/// the contents of this method with the code editor.\r\n");
  output.Write("		/// </summary>\r\n");
  output.Write("		private void InitializeComponent()\r\n");
  output.Write("		{\r\n");

  // The control setup is likewise emitted only for the first Selection view, keeping each control
  // created and added once.
  for(int j=0 ; j<SysDic.Forms[i].Views.Count ; j++)
  { 
if(SysDic.Forms[i].Views[j].Type == "Selection")
   {
  
  output.Write("\r\n			this.btnAdd= new System.Windows.Forms.Button();\r\n");
  output.Write("			this.btnDelete= new System.Windows.Forms.Button();\r\n");
  output.Write("			this.lblFromName= new System.Windows.Forms.Label();\r\n");
  output.Write("			this.lblToName= new System.Windows.Forms.Label();\r\n");
  output.Write("			this.btnOk= new System.Windows.Forms.Button();\r\n");
  output.Write("			this.btnCancel= new System.Windows.Forms.Button();\r\n");
  output.Write("			this.dtgridFrom= new System.Windows.Forms.DataGrid();\r\n");
  output.Write("			this.listVewTo= new System.Windows.Forms.ListView();\r\n");
  output.Write("			((System.ComponentModel.ISupportInitialize)(this.dtgridFrom)).BeginInit();\r\n");
  output.Write("			this.SuspendLayout();\r\n");
  output.Write("			//\r\n");
  output.Write("			// btnAdd\r\n");
  output.Write("			//\r\n");
  output.Write("			this.btnAdd.Location = new System.Drawing.Point(264, 184);\r\n");
  output.Write("			this.btnAdd.Name = \"btnAdd\";\r\n");
  output.Write("			this.btnAdd.Size = new System.Drawing.Size(40, 23);\r\n");
  output.Write("			this.btnAdd.TabIndex = 1;\r\n");
  output.Write("			this.btnAdd.Text = \">>\";\r\n");
  output.Write("			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);\r\n");
  output.Write("			//\r\n");
  output.Write("			// btnDelete\r\n");
  output.Write("			//\r\n");
  output.Write("			this.btnDelete.Location = new System.Drawing.Point(264, 224);\r\n");
  output.Write("			this.btnDelete.Name = \"btnDelete\";\r\n");
  output.Write("			this.btnDelete.Size = new System.Drawing.Size(40, 23);\r\n");
  output.Write("			this.btnDelete.TabIndex = 2;\r\n");
  output.Write("			this.btnDelete.Text = \"<<\";\r\n");
  output.Write("			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);\r\n");
  output.Write("			//\r\n");
  output.Write("			// lblFromName\r\n");
  output.Write("			//\r\n");
  output.Write("			this.lblFromName.Location = new System.Drawing.Point(112, 32);\r\n");
  output.Write("			this.lblFromName.Name = \"lblFromName\";\r\n");
  output.Write("			this.lblFromName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
  output.Write("			this.lblFromName.TabIndex = 4;\r\n");
  output.Write("			this.lblFromName.Text = \"العقود\";\r\n");
  output.Write("			//\r\n");
  output.Write("			// lblToName\r\n");
  output.Write("			//\r\n");
  output.Write("			this.lblToName.Location = new System.Drawing.Point(448, 32);\r\n");
  output.Write("			this.lblToName.Name = \"lblToName\";\r\n");
  output.Write("			this.lblToName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
  output.Write("			this.lblToName.TabIndex = 5;\r\n");
  output.Write("			this.lblToName.Text = \"المواد\";\r\n");
  output.Write("			//\r\n");
  output.Write("			// btnOk\r\n");
  output.Write("			//\r\n");
  output.Write("			this.btnOk.Location = new System.Drawing.Point(136, 432);\r\n");
  output.Write("			this.btnOk.Name = \"btnOk\";\r\n");
  output.Write("			this.btnOk.TabIndex = 8;\r\n");
  output.Write("			this.btnOk.Text = \"OK\";\r\n");
  output.Write("			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);\r\n");
  output.Write("			//\r\n");
  output.Write("			// btnCancel\r\n");
  output.Write("			//\r\n");
  output.Write("			this.btnCancel.Location = new System.Drawing.Point(352, 432);\r\n");
  output.Write("			this.btnCancel.Name = \"btnCancel\";\r\n");
  output.Write("			this.btnCancel.TabIndex = 9;\r\n");
  output.Write("			this.btnCancel.Text = \"Cancel\";\r\n");
  output.Write("			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);\r\n");
  output.Write("			//\r\n");
  output.Write("			// dtgridFrom\r\n");
  output.Write("			//\r\n");
  output.Write("			this.dtgridFrom.DataMember = \"\";\r\n");
  output.Write("			this.dtgridFrom.HeaderForeColor = System.Drawing.SystemColors.ControlText;\r\n");
  output.Write("			this.dtgridFrom.Location = new System.Drawing.Point(16, 64);\r\n");
  output.Write("			this.dtgridFrom.Name = \"dtgridFrom\";\r\n");
  output.Write("			this.dtgridFrom.Size = new System.Drawing.Size(216, 344);\r\n");
  output.Write("			this.dtgridFrom.TabIndex = 10;\r\n");
  output.Write("			//\r\n");
  output.Write("			// listVewTo\r\n");
  output.Write("			//\r\n");
  output.Write("			this.listVewTo.AllowDrop = true;\r\n");
  output.Write("			this.listVewTo.GridLines = true;\r\n");
  output.Write("			this.listVewTo.Location = new System.Drawing.Point(336, 64);\r\n");
  output.Write("			this.listVewTo.Name = \"listVewTo\";\r\n");
  output.Write("			this.listVewTo.Size = new System.Drawing.Size(216, 344);\r\n");
  output.Write("			this.listVewTo.TabIndex = 11;\r\n");
  output.Write("			this.listVewTo.View = System.Windows.Forms.View.Details;\r\n");
  output.Write("			//\r\n");
  output.Write("			// ");  output.EvaluateWrite(SysDic.Forms[i].Name);  output.Write("\r\n			//\r\n");
  output.Write("			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);\r\n");
  output.Write("			this.ClientSize = new System.Drawing.Size(584, 470);\r\n");
  output.Write("			this.Controls.Add(this.listVewTo);\r\n");
  output.Write("			this.Controls.Add(this.dtgridFrom);\r\n");
  output.Write("			this.Controls.Add(this.btnCancel);\r\n");
  output.Write("			this.Controls.Add(this.btnOk);\r\n");
  output.Write("			this.Controls.Add(this.lblToName);\r\n");
  output.Write("			this.Controls.Add(this.lblFromName);\r\n");
  output.Write("			this.Controls.Add(this.btnDelete);\r\n");
  output.Write("			this.Controls.Add(this.btnAdd);\r\n");
  output.Write("			this.Name = \"");  output.EvaluateWrite(SysDic.Forms[i].Name);  output.Write("\";\r\n");
  output.Write("			this.Text = \"Selection View\";\r\n");
  output.Write("			this.Load += new System.EventHandler(this.");  output.EvaluateWrite(SysDic.Forms[i].Name);  output.Write("_Load);\r\n");
  output.Write("			((System.ComponentModel.ISupportInitialize)(this.dtgridFrom)).EndInit();\r\n");
  output.Write("			this.ResumeLayout(false);\r\n");
  break;
}
}

  output.Write("\r\n\r\n");
  output.Write("		}\r\n");
  output.Write("		#endregion\r\n");
  output.Write("\r\n");
  output.Write("		private void btnAdd_Click(object sender, System.EventArgs e)\r\n");
  output.Write("		{\r\n");
  output.Write("			testIds = false;\r\n");
  output.Write("			try\r\n");
  output.Write("			{\r\n");
  output.Write("				\r\n");
  output.Write("				//int PraIndex = dtgridFrom.CurrentRowIndex;\r\n");
  // Same binding path as in Run; it must agree with the relation name and grid DataMember emitted
  // later in this method.
  output.Write("					CurrencyManager cm = (CurrencyManager)dtgridFrom.BindingContext[dtgridFrom.DataSource, \"عقود البيع.اظهار تفاصيل الاتفاقيه\"];\r\n");
  output.Write("				int childIndx = cm.Position;\r\n");
  output.Write("            \r\n");
  output.Write("				for(int k =0; k < listOfIds.Count; k++)\r\n");
  output.Write("				{\r\n");
  output.Write("					if(listOfIds[k].ToString() == dtgridFrom[childIndx,0].ToString())\r\n");
  output.Write("					{\r\n");
  output.Write("						testIds = true;\r\n");
  output.Write("						break;\r\n");
  output.Write("					}\r\n");
  output.Write("				}\r\n");
  output.Write("				if(!testIds)\r\n");
  output.Write("				{\r\n");
  output.Write("					//Create ListViewItem\r\n");
  output.Write("						System.Windows.Forms.ListViewItem itmp = new System.Windows.Forms.ListViewItem(dtgridFrom[childIndx,0].ToString());\r\n");
  output.Write("\r\n");
  output.Write("					//Modify Some of the Items Properties\r\n");
  output.Write("					itmp.BackColor = System.Drawing.Color.Gold;\r\n");
  output.Write("					itmp.ForeColor = System.Drawing.Color.Black;\r\n");
  output.Write("					//Add the id of the selected item\r\n");
  output.Write("					listOfIds.Add(dtgridFrom[childIndx,0]);\r\n");
  output.Write("					for(int i =1; i < myDataSet.Tables[1].Columns.Count ; i++)\r\n");
  output.Write("					{\r\n");
  output.Write("						itmp.SubItems.Add(dtgridFrom[childIndx,i].ToString());\r\n");
  output.Write("					}\r\n");
  output.Write("					\r\n");
  output.Write("					//Add Parent Item to listVewTo Control\r\n");
  output.Write("					listVewTo.Items.Add(itmp);\r\n");
  output.Write("				}\r\n");
  output.Write("			}\r\n");
  output.Write("			catch\r\n");
  output.Write("			{\r\n");
  output.Write("				MessageBox.Show(\"Please select the Items that you want to add\");\r\n");
  output.Write("			}\r\n");
  output.Write("			\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		private void btnCancel_Click(object sender, System.EventArgs e)\r\n");
  output.Write("		{\r\n");
  output.Write("			this.Close();\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		private void ");  output.EvaluateWrite(SysDic.Forms[i].Name);  output.Write("_Load(object sender, System.EventArgs e)\r\n");
  output.Write("		{\r\n");
  output.Write("			GetDataFromDbToFillForm();\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		private void GetDataFromDbToFillForm()\r\n");
  output.Write("		{\r\n");
  output.Write("			LoadAllContracts();\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		private void LoadAllContracts()\r\n");
  output.Write("		{\r\n");
  output.Write("			\r\n");
  output.Write("			BLProductCategories bl = new BLProductCategories();\r\n");
  // The query name again ends with the first view's name, independent of that view's type.
  output.Write("			myDataSet = bl.GetAllContractsAndDetailsByCustomerId");  output.EvaluateWrite(SysDic.Forms[i].Views[0].Name);  output.Write("(this.mID);\r\n");

  output.Write("			DataRelation dataRelation;\r\n");
  output.Write("			DataColumn dataColumn1 = new DataColumn();\r\n");
  output.Write("			DataColumn dataColumn2 = new DataColumn();\r\n");
  output.Write("			dataColumn1 = myDataSet.Tables[0].Columns[\"ID\"];\r\n");

  // Same detail-column search as in Run; with several matches the last emitted assignment is the
  // one that takes effect.
  for(int j=0 ; j<SysDic.Forms[i].Views.Count ; j++)
     { 
if(SysDic.Forms[i].Views[j].Type == "Selection")
   {
       for(int k=0 ; k<SysDic.Forms[i].Views[j].Fields.Count ; k++)
       {
           if(SysDic.Forms[i].Views[j].Fields[k].IsRelational && SysDic.Forms[i].Views[j].Fields[k].RelationType == "MasterDetail")
           {
      for(int m=0 ; m<SysDic.Forms[i].Views.Count ; m++)
      {
    if(SysDic.Forms[i].Views[m].Type == "Search")
    { 
if(SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.ID == SysDic.Forms[i].Views[m].ViewBizEntity.ID)
 {
  output.Write("\r\n			dataColumn2 = myDataSet.Tables[1].Columns[\"");
  output.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name); output.Write("\"];\r\n");
}
}
}
}
}
}
}

  output.Write("\r\n\r\n");
  output.Write("			\r\n");
  output.Write("			dataRelation = new DataRelation(\"اظهار تفاصيل الاتفاقيه\", dataColumn1, dataColumn2);\r\n");
  output.Write("			//add the relation object to the data set\r\n");
  output.Write("			myDataSet.Relations.Add(dataRelation);\r\n");
  // Renaming after the relation and before binding follows the same order as in Run, for the same
  // reasons.
  output.Write("			myDataSet = PopulateDataGrid(myDataSet);\r\n");
  output.Write("			//set up the grid's view and member data and display it\r\n");
  output.Write("			DataViewManager DataSetView  = myDataSet.DefaultViewManager;\r\n");
  output.Write("			dtgridFrom.DataSource = DataSetView;\r\n");
  output.Write("			dtgridFrom.DataMember = \"عقود البيع\";\r\n");
  output.Write("\r\n");
  output.Write("			CreateListViewFromDataSet(myDataSet);\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		private DataSet PopulateDataGrid(DataSet ds)\r\n");
  output.Write("		{\r\n");
  output.Write("		ds.Tables[0].Columns[0].ColumnName = \"الرقم\";\r\n");
  output.Write("		ds.Tables[1].Columns[0].ColumnName = \"الرقم\";\r\n");

  // Master columns from 1 upward take Search view display names in field order, as in Run.
  for(int j=0 ; j<SysDic.Forms[i].Views.Count ; j++)
     { 
if(SysDic.Forms[i].Views[j].Type == "Search")
   {
       for(int k=0 ; k<SysDic.Forms[i].Views[j].Fields.Count ; k++)
       {
  output.Write("\r\n		ds.Tables[0].Columns[");  output.EvaluateWrite(k+1);  output.Write("].ColumnName = \"");  output.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);  output.Write("\";\r\n");
  }
}
}

  // Detail columns from 1 upward take Selection view display names in field order.
  for(int j=0 ; j<SysDic.Forms[i].Views.Count ; j++)
     { 
if(SysDic.Forms[i].Views[j].Type == "Selection")
   {
       for(int k=0 ; k<SysDic.Forms[i].Views[j].Fields.Count ; k++)
       {
  output.Write("\r\n		ds.Tables[1].Columns[");  output.EvaluateWrite(k+1);  output.Write("].ColumnName = \"");  output.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);  output.Write("\";\r\n");
  }
}
}

  output.Write("\r\n		return ds;\r\n");
  output.Write("\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("\r\n");
  output.Write("		private void CreateListViewFromDataSet(DataSet myDataSet)\r\n");
  output.Write("		{\r\n");
  output.Write("			for (int i =0; i < myDataSet.Tables[1].Columns.Count; i++)\r\n");
  output.Write("			{\r\n");
  output.Write("				listVewTo.Columns.Add(myDataSet.Tables[1].Columns[i].ColumnName, 100, HorizontalAlignment.Left);\r\n");
  output.Write("			}\r\n");
  output.Write("\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		private void btnDelete_Click(object sender, System.EventArgs e)\r\n");
  output.Write("		{\r\n");
  output.Write("			for(int i = listVewTo.SelectedItems.Count - 1 ; i >= 0; i--)\r\n");
  output.Write("			{\r\n");
  output.Write("				RemoveFromIdsList(listVewTo.SelectedItems[i].Text);\r\n");
  output.Write("				ListViewItem li = listVewTo.SelectedItems[i];\r\n");
  output.Write("				listVewTo.Items.Remove(li);\r\n");
  output.Write("				\r\n");
  output.Write("			}\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		private void RemoveFromIdsList(string ItemID)\r\n");
  output.Write("		{\r\n");
  output.Write("			int x = -1;\r\n");
  output.Write("			for(int i = 0; i < listOfIds.Count; i++)\r\n");
  output.Write("			{\r\n");
  output.Write("				if(listOfIds[i].ToString() == ItemID)\r\n");
  output.Write("				{\r\n");
  output.Write("					x = i;\r\n");
  output.Write("					break;\r\n");
  output.Write("				}\r\n");
  output.Write("			}\r\n");
  output.Write("			if(x != -1)\r\n");
  output.Write("			{\r\n");
  output.Write("				listOfIds.RemoveAt(x);\r\n");
  output.Write("			}\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		private void button3_Click(object sender, System.EventArgs e)\r\n");
  output.Write("		{\r\n");
  output.Write("			\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("		private void btnOk_Click(object sender, System.EventArgs e)\r\n");
  output.Write("		{\r\n");
  output.Write("			this.DialogResult = DialogResult.OK;\r\n");
  output.Write("			this.Close();\r\n");
  output.Write("		}\r\n");
  output.Write("\r\n");
  output.Write("	\r\n");
  output.Write("	}\r\n");
  output.Write("}\r\n");
  output.Write("\r\n");
  // Ends this form's entry in the shared EXEWorkSpace before the next form starts one.
  output.Close();
}
}
}
  }
  catch(Exception e)
  {
      // Error result: the marker string, then the exception message, then its stack trace. A
      // caller can tell it apart from normal output by checking the first entry.
      ArrayList param = new ArrayList();
      param.Add("#$* Exception Occured *$#");
      param.Add(e.Message);
      param.Add(e.StackTrace);
      return param;
  }

     // Reached only when every form was emitted without an exception; holds whatever the
     // EXEWorkSpace collected across all forms.
     return(output.OutputCode);


	}
}
}
