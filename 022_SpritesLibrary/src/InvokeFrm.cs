/*
 * Dialog for editing one InvokeSprite. The item picked in PortTypeComboBox decides which group of
 * controls is shown: field marks for Insert and Update, a condition for Retrieve and Delete,
 * variables for Initialize, process or CRUD parameters for Workflow and Crud, or a message for
 * Alert. Edits go into the grids and into the sprite's tables and fields. A grid cell gets its
 * value in one of two ways: from the shared context menu, whose hover events record a category and
 * a parent name and whose leaf click writes a dotted path, or from FormulaEditorFrm, which
 * receives the trees built by initMenu. tableIndex and currentRow carry the chosen target from a
 * right-click or button press to those menu and formula handlers. The type the formula editor
 * checks against comes from entity columns, process parameters or views and is mapped to C# names
 * by CSharpType.
 */
namespace SpritesLibrary
{
    using SpritesLibrary.DrawingSurfaceControl;
    using SpritesLibrary.FormulaEditor;
    using System;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;


    public class InvokeFrm : Form
    {
        private Label LblRetrieveName;
        private Label LblInvokeType1;
        private ContextMenu gridContextMenu;
        /// <summary>
        /// Public so the owner can bind it. The handlers read column 0 as the mark flag, column 1
        /// as the field name and column 2 as the assigned value.
        /// </summary>
        public DataGrid fieldsGrid;
        public CheckedListBox fieldsCLB;
        
        public ComboBox EntitiesComboBox;
        public ComboBox PortTypeComboBox;
        public TextBox InvokeNameTextBox;

        public TextBox condTextBox;
        private ArrayList Fields = new ArrayList();
        private Button OK_Button;
        /// <summary>
        /// The sprite being edited. The form reads the diagram, tables and name lists from it and
        /// writes variables, parameters, join data and chosen names back into it.
        /// </summary>
        private InvokeSprite invokeSprite;
        private IContainer components;


        /// <summary>
        /// Top-level entries of the grid context menu. initMenu passes them by ref to
        /// prepareMenuAndNodes, which fills their submenus, and then adds them to gridContextMenu.
        /// </summary>
        private MenuItem BE_MI, ret_MI, var_MI, param_MI;
        /// <summary>
        /// Root nodes handed to every FormulaEditorFrm opened from this form. Their texts are the
        /// same prefixes that handleGrandMenuSelection writes as the first segment of a picked
        /// path.
        /// </summary>
        private TreeNode BE_Node, ret_Node, var_Node, param_Node;
        /// <summary>
        /// Filled by prepareMenuAndNodes during initMenu and passed to FormulaEditorFrm together
        /// with the nodes. init replaces them with empty lists, so they are empty until initMenu
        /// runs.
        /// </summary>
        public ArrayList allVarsList, typesList;
        /// <summary>
        /// Path segments recorded when menu items are hovered. handleContextMenuSelection joins
        /// them with the clicked leaf, so hovering Retrieved, then Orders, then clicking Total
        /// gives "Rets.Orders.Total".
        /// </summary>
        private string grandMenu = "";
        private string parentMenu = "";
        /// <summary>
        /// Tells the menu and formula handlers which target receives a value: 1 is the fieldsGrid
        /// value column, 2 is txtValue, 3 is txtValue2, 4 is processParamsGrid and 5 is
        /// CRUDsParamsGrid. -1 means no target, and then nothing is written.
        /// </summary>
        private int tableIndex = -1;
        /// <summary>
        /// Grid row of the target cell. It is only read for targets 1, 4 and 5; the text-box
        /// targets ignore it.
        /// </summary>
        private int currentRow = -1;

        /// <summary>
        /// Entity names offered by the join dialog, both in its list and in its Add Table menu.
        /// When the list is empty, that menu shows a disabled Empty item instead.
        /// </summary>
        public ArrayList tablesNames = new ArrayList();
        private Label entitiesLabel;
        private Button formulaButton;
        private Label condLabel;
        public DataGrid varGrid;
        private Button joinButton;
        public ComboBox processesComboBox;
        private Label processesLabel;
        public CheckBox joinableCB;
        private GroupBox crudTypeGroupBox;
        public RadioButton entityCrudRadioButton;
        public RadioButton viewCrudRadioButton;
        public RadioButton relationalCrudRadioButton;
        public ListBox crudsListBox;
        public DataGrid processParamsGrid;
        /// <summary>
        /// Lists exposed for the owner. Of these, only entitiesCruds, viewsCruds and
        /// relationalCruds are read here, by the three crud-type radio handlers.
        /// </summary>
        public ArrayList paramsList = new ArrayList();
        public ArrayList retrievedList = new ArrayList();
        public ArrayList varList = new ArrayList();
        public ArrayList entitiesCruds = new ArrayList();
        public ArrayList viewsCruds = new ArrayList();
        public ArrayList relationalCruds = new ArrayList();
        public DataGrid reusedVarGrid;
        public DataGrid CRUDsParamsGrid;
        private Label crudNameLabel;
        public ArrayList reusedVarList = new ArrayList();
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabControl VarTabControl;
        public CheckBox IsDSRetCB;
        public Label portTypeLabel;
        private ToolTip RightClickToGetValue;
        public CheckBox isErrorMsgCB;
        public Label messageLabel;
        public TextBox messageTextbox;
        private TextBox txtVariable;
        public ComboBox cmbDataType;
        private TextBox txtSize;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button cmdGetFormula;
        private Button cmdSave;
        private Button cmdDelete;
        private TextBox txtValue;
        private Label lblValue;
        private TextBox txtValue2;
        public ComboBox cmbReusedVariable;
        private Label label4;
        private Label label5;
        private Button cmdGetFormula2;
        private Button cmdDelete2;
        private Button cmdSave2;
        private Button cmdUnMark;

        /// <summary>
        /// InitializeComponent must run before init, because init attaches handlers to grids that
        /// InitializeComponent creates. initMenu is called separately and must run once before the
        /// grid context menu is used.
        /// </summary>
        public InvokeFrm(InvokeSprite inv)
        {
            this.InitializeComponent();
            this.invokeSprite = inv;
            this.init();            
        }

        private void init()
        {
            // Only fieldsGrid gets its MouseDown handler here; the other grids get theirs in
            // InitializeComponent. All five grids share the tooltip handler.
            this.fieldsGrid.MouseDown += new MouseEventHandler(this.fieldsGrid_MouseDown);
            this.fieldsGrid.MouseMove += new MouseEventHandler(this.Grid_MouseMove);
            this.varGrid.MouseMove    += new MouseEventHandler(this.Grid_MouseMove);
            this.reusedVarGrid.MouseMove += new MouseEventHandler(this.Grid_MouseMove);
            this.processParamsGrid.MouseMove += new MouseEventHandler(this.Grid_MouseMove);
            this.CRUDsParamsGrid.MouseMove += new MouseEventHandler(this.Grid_MouseMove);

            // Starting menu items and nodes. initMenu passes them by ref to the sprite, so they
            // may be filled or replaced there.
            this.BE_MI = new MenuItem("Entities");            
            this.ret_MI = new MenuItem("Retrieved");
            this.var_MI = new MenuItem("Variables");
            this.param_MI = new MenuItem("Parameters");
            this.BE_Node = new TreeNode("Ents");
            this.ret_Node = new TreeNode("Rets");
            this.var_Node = new TreeNode("Vars");
            this.param_Node = new TreeNode("Params");
            this.allVarsList = new ArrayList();
            this.typesList = new ArrayList();
        }

        /// <summary>
        /// Disposing the designer container also disposes the tooltip, which was created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
         
        /// <summary>
        /// Builds the controls. Many groups share one area: EntitiesComboBox and processesComboBox
        /// share a spot, and fieldsGrid, fieldsCLB and processParamsGrid overlap. Most groups start
        /// hidden, so PortTypeComboBox's handler decides which group is visible. The grids that
        /// accept picked values get gridContextMenu. portTypeLabel sits where the hidden
        /// PortTypeComboBox is and shows its text. viewCrudRadioButton starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components   = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager a = new ComponentResourceManager(typeof(InvokeFrm));
            
            this.LblRetrieveName        = new System.Windows.Forms.Label();
            this.InvokeNameTextBox      = new System.Windows.Forms.TextBox();
            this.LblInvokeType1         = new System.Windows.Forms.Label();
            this.PortTypeComboBox       = new System.Windows.Forms.ComboBox();
            this.condTextBox            = new System.Windows.Forms.TextBox();
            this.formulaButton          = new System.Windows.Forms.Button();
            this.EntitiesComboBox       = new System.Windows.Forms.ComboBox();
            this.entitiesLabel          = new System.Windows.Forms.Label();
            this.OK_Button              = new System.Windows.Forms.Button();
            this.condLabel              = new System.Windows.Forms.Label();
            this.gridContextMenu        = new System.Windows.Forms.ContextMenu();
            this.fieldsGrid             = new System.Windows.Forms.DataGrid();
            this.fieldsCLB              = new System.Windows.Forms.CheckedListBox();
            this.varGrid                = new System.Windows.Forms.DataGrid();
            this.joinButton             = new System.Windows.Forms.Button();
            this.processesComboBox      = new System.Windows.Forms.ComboBox();
            this.processesLabel         = new System.Windows.Forms.Label();
            this.joinableCB             = new System.Windows.Forms.CheckBox();
            this.crudTypeGroupBox       = new System.Windows.Forms.GroupBox();
            this.relationalCrudRadioButton = new System.Windows.Forms.RadioButton();
            this.viewCrudRadioButton    = new System.Windows.Forms.RadioButton();
            this.entityCrudRadioButton  = new System.Windows.Forms.RadioButton();
            this.crudsListBox           = new System.Windows.Forms.ListBox();
            this.processParamsGrid      = new System.Windows.Forms.DataGrid();
            this.crudNameLabel          = new System.Windows.Forms.Label();
            this.reusedVarGrid          = new System.Windows.Forms.DataGrid();
            this.CRUDsParamsGrid        = new System.Windows.Forms.DataGrid();
            this.VarTabControl          = new System.Windows.Forms.TabControl();
            this.tabPage1               = new System.Windows.Forms.TabPage();
            this.cmdDelete              = new System.Windows.Forms.Button();
            this.cmdSave                = new System.Windows.Forms.Button();
            this.cmdGetFormula          = new System.Windows.Forms.Button();
            this.lblValue               = new System.Windows.Forms.Label();
            this.label3                 = new System.Windows.Forms.Label();
            this.label2                 = new System.Windows.Forms.Label();
            this.label1                 = new System.Windows.Forms.Label();
            this.txtValue               = new System.Windows.Forms.TextBox();
            this.txtSize                = new System.Windows.Forms.TextBox();
            this.cmbDataType            = new System.Windows.Forms.ComboBox();
            this.txtVariable            = new System.Windows.Forms.TextBox();
            this.tabPage2               = new System.Windows.Forms.TabPage();
            this.cmdDelete2             = new System.Windows.Forms.Button();
            this.cmdSave2               = new System.Windows.Forms.Button();
            this.cmdGetFormula2         = new System.Windows.Forms.Button();
            this.label5                 = new System.Windows.Forms.Label();
            this.label4                 = new System.Windows.Forms.Label();
            this.cmbReusedVariable      = new System.Windows.Forms.ComboBox();
            this.txtValue2              = new System.Windows.Forms.TextBox();
            this.IsDSRetCB = new System.Windows.Forms.CheckBox();
            this.portTypeLabel = new System.Windows.Forms.Label();
            this.RightClickToGetValue = new System.Windows.Forms.ToolTip(this.components);
            this.isErrorMsgCB = new System.Windows.Forms.CheckBox();
            this.messageLabel = new System.Windows.Forms.Label();
            this.messageTextbox = new System.Windows.Forms.TextBox();
            this.cmdUnMark = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.varGrid)).BeginInit();
            this.crudTypeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.processParamsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reusedVarGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CRUDsParamsGrid)).BeginInit();
            this.VarTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblRetrieveName
            // 
            this.LblRetrieveName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.LblRetrieveName.Location = new System.Drawing.Point(24, 24);
            this.LblRetrieveName.Name = "LblRetrieveName";
            this.LblRetrieveName.Size = new System.Drawing.Size(112, 16);
            this.LblRetrieveName.TabIndex = 0;
            this.LblRetrieveName.Text = "Invoke Name :";
            // 
            // InvokeNameTextBox
            // 
            this.InvokeNameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.InvokeNameTextBox.Location = new System.Drawing.Point(24, 48);
            this.InvokeNameTextBox.Name = "InvokeNameTextBox";
            this.InvokeNameTextBox.Size = new System.Drawing.Size(128, 20);
            this.InvokeNameTextBox.TabIndex = 1;
            this.InvokeNameTextBox.TextChanged += new System.EventHandler(this.InvokeNameTextBox_TextChanged);
            // 
            // LblInvokeType1
            // 
            this.LblInvokeType1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.LblInvokeType1.Location = new System.Drawing.Point(376, 24);
            this.LblInvokeType1.Name = "LblInvokeType1";
            this.LblInvokeType1.Size = new System.Drawing.Size(100, 16);
            this.LblInvokeType1.TabIndex = 2;
            this.LblInvokeType1.Text = "Type :";
            // 
            // PortTypeComboBox
            // 
            this.PortTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PortTypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.PortTypeComboBox.Items.AddRange(new object[] {
            "Retrieve",
            "Insert",
            "Update",
            "Delete",
            "Initialize",
            "Workflow",
            "Crud",
            "Exit",
            "Break",
            "Alert"});
            this.PortTypeComboBox.Location = new System.Drawing.Point(368, 48);
            this.PortTypeComboBox.Name = "PortTypeComboBox";
            this.PortTypeComboBox.Size = new System.Drawing.Size(128, 21);
            this.PortTypeComboBox.TabIndex = 3;
            this.PortTypeComboBox.Visible = false;
            this.PortTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.PortTypeComboBoxSelectedChangeedIndex);
            // 
            // condTextBox
            // 
            this.condTextBox.AcceptsReturn = true;
            this.condTextBox.BackColor = System.Drawing.Color.White;
            this.condTextBox.Location = new System.Drawing.Point(24, 344);
            this.condTextBox.Multiline = true;
            this.condTextBox.Name = "condTextBox";
            this.condTextBox.ReadOnly = true;
            this.condTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.condTextBox.Size = new System.Drawing.Size(376, 56);
            this.condTextBox.TabIndex = 6;
            this.condTextBox.Visible = false;
            // 
            // formulaButton
            // 
            this.formulaButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.formulaButton.Location = new System.Drawing.Point(400, 344);
            this.formulaButton.Name = "formulaButton";
            this.formulaButton.Size = new System.Drawing.Size(88, 56);
            this.formulaButton.TabIndex = 7;
            this.formulaButton.Text = "Get Formula";
            this.formulaButton.Visible = false;
            this.formulaButton.Click += new System.EventHandler(this.GetFormulaFromFormulaEditorClick);
            // 
            // EntitiesComboBox
            // 
            this.EntitiesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EntitiesComboBox.Location = new System.Drawing.Point(184, 104);
            this.EntitiesComboBox.Name = "EntitiesComboBox";
            this.EntitiesComboBox.Size = new System.Drawing.Size(128, 21);
            this.EntitiesComboBox.TabIndex = 8;
            this.EntitiesComboBox.Visible = false;
            this.EntitiesComboBox.SelectedIndexChanged += new System.EventHandler(this.EntitiesComboBox_SelectedIndexChanged);
            this.EntitiesComboBox.DropDown += new System.EventHandler(this.AdjustDropDownListWidth_DropDown);
            // 
            // entitiesLabel
            // 
            this.entitiesLabel.Location = new System.Drawing.Point(184, 80);
            this.entitiesLabel.Name = "entitiesLabel";
            this.entitiesLabel.Size = new System.Drawing.Size(112, 24);
            this.entitiesLabel.TabIndex = 9;
            this.entitiesLabel.Text = "Business Entity :";
            this.entitiesLabel.Visible = false;

            // 
            // OK_Button
            // 
            this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_Button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OK_Button.Location = new System.Drawing.Point(216, 424);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(75, 32);
            this.OK_Button.TabIndex = 10;
            this.OK_Button.Text = "OK";
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // condLabel
            // 
            this.condLabel.Location = new System.Drawing.Point(24, 317);
            this.condLabel.Name = "condLabel";
            this.condLabel.Size = new System.Drawing.Size(56, 16);
            this.condLabel.TabIndex = 12;
            this.condLabel.Text = "Condition:";
            this.condLabel.Visible = false;
            // 
            // fieldsGrid
            // 
            this.fieldsGrid.AlternatingBackColor = System.Drawing.Color.White;
            this.fieldsGrid.BackColor = System.Drawing.Color.White;
            this.fieldsGrid.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.fieldsGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fieldsGrid.CaptionBackColor = System.Drawing.Color.Silver;
            this.fieldsGrid.CaptionFont = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
            this.fieldsGrid.CaptionForeColor = System.Drawing.Color.Black;
            this.fieldsGrid.ContextMenu = this.gridContextMenu;
            this.fieldsGrid.DataMember = "";
            this.fieldsGrid.FlatMode = true;
            this.fieldsGrid.Font = new System.Drawing.Font("Courier New", 9F);
            this.fieldsGrid.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.fieldsGrid.GridLineColor = System.Drawing.Color.DarkGray;
            this.fieldsGrid.HeaderBackColor = System.Drawing.Color.Silver;
            this.fieldsGrid.HeaderFont = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
            this.fieldsGrid.HeaderForeColor = System.Drawing.Color.White;
            this.fieldsGrid.LinkColor = System.Drawing.Color.DarkGreen;
            this.fieldsGrid.Location = new System.Drawing.Point(24, 152);
            this.fieldsGrid.Name = "fieldsGrid";
            this.fieldsGrid.ParentRowsBackColor = System.Drawing.Color.Gainsboro;
            this.fieldsGrid.ParentRowsForeColor = System.Drawing.Color.Black;
            this.fieldsGrid.PreferredColumnWidth = 85;
            this.fieldsGrid.SelectionBackColor = System.Drawing.Color.DarkSeaGreen;
            this.fieldsGrid.SelectionForeColor = System.Drawing.Color.Black;
            this.fieldsGrid.Size = new System.Drawing.Size(472, 144);
            this.fieldsGrid.TabIndex = 13;
            this.fieldsGrid.Visible = false;
            // 
            // fieldsCLB
            // 
            this.fieldsCLB.CheckOnClick = true;
            this.fieldsCLB.Location = new System.Drawing.Point(176, 152);
            this.fieldsCLB.Name = "fieldsCLB";
            this.fieldsCLB.Size = new System.Drawing.Size(144, 139);
            this.fieldsCLB.TabIndex = 14;
            this.fieldsCLB.Visible = false;
            // 
            // varGrid
            // 
            this.varGrid.AlternatingBackColor = System.Drawing.Color.White;
            this.varGrid.BackColor = System.Drawing.Color.White;
            this.varGrid.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.varGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.varGrid.CaptionBackColor = System.Drawing.Color.Silver;
            this.varGrid.CaptionFont = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
            this.varGrid.CaptionForeColor = System.Drawing.Color.Black;
            this.varGrid.ContextMenu = this.gridContextMenu;
            this.varGrid.DataMember = "";
            this.varGrid.FlatMode = true;
            this.varGrid.Font = new System.Drawing.Font("Courier New", 9F);
            this.varGrid.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.varGrid.GridLineColor = System.Drawing.Color.DarkGray;
            this.varGrid.HeaderBackColor = System.Drawing.Color.Silver;
            this.varGrid.HeaderFont = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
            this.varGrid.HeaderForeColor = System.Drawing.Color.White;
            this.varGrid.LinkColor = System.Drawing.Color.DarkGreen;
            this.varGrid.Location = new System.Drawing.Point(8, 128);
            this.varGrid.Name = "varGrid";
            this.varGrid.ParentRowsBackColor = System.Drawing.Color.Gainsboro;
            this.varGrid.ParentRowsForeColor = System.Drawing.Color.Black;
            this.varGrid.SelectionBackColor = System.Drawing.Color.DarkSeaGreen;
            this.varGrid.SelectionForeColor = System.Drawing.Color.Black;
            this.varGrid.Size = new System.Drawing.Size(472, 144);
            this.varGrid.TabIndex = 15;
            this.varGrid.Visible = false;
            this.varGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fieldsGrid_MouseDown);
            this.varGrid.Click += new System.EventHandler(this.varGrid_Click);
            // 
            // joinButton
            // 
            this.joinButton.Enabled = false;
            this.joinButton.Location = new System.Drawing.Point(328, 248);
            this.joinButton.Name = "joinButton";
            this.joinButton.Size = new System.Drawing.Size(64, 40);
            this.joinButton.TabIndex = 16;
            this.joinButton.Text = "Join...";
            this.joinButton.Visible = false;
            this.joinButton.Click += new EventHandler(this.joinButton_Click);
            // 
            // processesComboBox
            // 
            this.processesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.processesComboBox.Location = new System.Drawing.Point(184, 104);
            this.processesComboBox.Name = "processesComboBox";
            this.processesComboBox.Size = new System.Drawing.Size(128, 21);
            this.processesComboBox.TabIndex = 17;
            this.processesComboBox.Visible = false;
            this.processesComboBox.SelectedIndexChanged += new System.EventHandler(this.processesComboBox_SelectedIndexChanged);
            this.processesComboBox.DropDown += new System.EventHandler(this.AdjustDropDownListWidth_DropDown);
            // 
            // processesLabel
            // 
            this.processesLabel.Location = new System.Drawing.Point(184, 80);
            this.processesLabel.Name = "processesLabel";
            this.processesLabel.Size = new System.Drawing.Size(112, 24);
            this.processesLabel.TabIndex = 18;
            this.processesLabel.Text = "Processes :";
            this.processesLabel.Visible = false;
            // 
            // joinableCB
            // 
            this.joinableCB.Location = new System.Drawing.Point(328, 184);
            this.joinableCB.Name = "joinableCB";
            this.joinableCB.Size = new System.Drawing.Size(128, 40);
            this.joinableCB.TabIndex = 19;
            this.joinableCB.Text = "Retrieve fields from more than one entity";
            this.joinableCB.CheckedChanged += new System.EventHandler(this.joinableCB_CheckedChanged);
            // 
            // crudTypeGroupBox
            // 
            this.crudTypeGroupBox.Controls.Add(this.relationalCrudRadioButton);
            this.crudTypeGroupBox.Controls.Add(this.viewCrudRadioButton);
            this.crudTypeGroupBox.Controls.Add(this.entityCrudRadioButton);
            this.crudTypeGroupBox.Location = new System.Drawing.Point(24, 128);
            this.crudTypeGroupBox.Name = "crudTypeGroupBox";
            this.crudTypeGroupBox.Size = new System.Drawing.Size(152, 128);
            this.crudTypeGroupBox.TabIndex = 20;
            this.crudTypeGroupBox.TabStop = false;
            this.crudTypeGroupBox.Text = "Crud Type :";
            this.crudTypeGroupBox.Visible = false;
            // 
            // relationalCrudRadioButton
            // 
            this.relationalCrudRadioButton.Location = new System.Drawing.Point(16, 104);
            this.relationalCrudRadioButton.Name = "relationalCrudRadioButton";
            this.relationalCrudRadioButton.Size = new System.Drawing.Size(128, 24);
            this.relationalCrudRadioButton.TabIndex = 2;
            this.relationalCrudRadioButton.Text = "Relational Crud";
            this.relationalCrudRadioButton.CheckedChanged += new System.EventHandler(this.relationalCrudRadioButton_CheckedChanged);
            // 
            // viewCrudRadioButton
            // 
            this.viewCrudRadioButton.Checked = true;
            this.viewCrudRadioButton.Location = new System.Drawing.Point(16, 64);
            this.viewCrudRadioButton.Name = "viewCrudRadioButton";
            this.viewCrudRadioButton.Size = new System.Drawing.Size(128, 24);
            this.viewCrudRadioButton.TabIndex = 1;
            this.viewCrudRadioButton.TabStop = true;
            this.viewCrudRadioButton.Text = "View Crud";
            this.viewCrudRadioButton.CheckedChanged += new System.EventHandler(this.viewCrudRadioButton_CheckedChanged);
            // 
            // entityCrudRadioButton
            // 
            this.entityCrudRadioButton.Location = new System.Drawing.Point(16, 24);
            this.entityCrudRadioButton.Name = "entityCrudRadioButton";
            this.entityCrudRadioButton.Size = new System.Drawing.Size(128, 24);
            this.entityCrudRadioButton.TabIndex = 0;
            this.entityCrudRadioButton.Text = "Entity Crud";
            this.entityCrudRadioButton.CheckedChanged += new System.EventHandler(this.entityCrudRadioButton_CheckedChanged);
            // 
            // crudsListBox
            // 
            this.crudsListBox.ColumnWidth = 300;
            this.crudsListBox.Location = new System.Drawing.Point(184, 128);
            this.crudsListBox.MultiColumn = true;
            this.crudsListBox.Name = "crudsListBox";
            this.crudsListBox.ScrollAlwaysVisible = true;
            this.crudsListBox.Size = new System.Drawing.Size(304, 134);
            this.crudsListBox.TabIndex = 21;
            this.crudsListBox.Visible = false;
            this.crudsListBox.SelectedIndexChanged += new System.EventHandler(this.crudsListBox_SelectedIndexChanged);
            // 
            // processParamsGrid
            // 
            this.processParamsGrid.AlternatingBackColor = System.Drawing.Color.White;
            this.processParamsGrid.BackColor = System.Drawing.Color.White;
            this.processParamsGrid.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.processParamsGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.processParamsGrid.CaptionBackColor = System.Drawing.Color.Silver;
            this.processParamsGrid.CaptionFont = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
            this.processParamsGrid.CaptionForeColor = System.Drawing.Color.Black;
            this.processParamsGrid.DataMember = "";
            this.processParamsGrid.FlatMode = true;
            this.processParamsGrid.Font = new System.Drawing.Font("Courier New", 9F);
            this.processParamsGrid.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.processParamsGrid.GridLineColor = System.Drawing.Color.DarkGray;
            this.processParamsGrid.HeaderBackColor = System.Drawing.Color.Silver;
            this.processParamsGrid.HeaderFont = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
            this.processParamsGrid.HeaderForeColor = System.Drawing.Color.White;
            this.processParamsGrid.LinkColor = System.Drawing.Color.DarkGreen;
            this.processParamsGrid.Location = new System.Drawing.Point(72, 144);
            this.processParamsGrid.Name = "processParamsGrid";
            this.processParamsGrid.ParentRowsBackColor = System.Drawing.Color.Gainsboro;
            this.processParamsGrid.ParentRowsForeColor = System.Drawing.Color.Black;
            this.processParamsGrid.SelectionBackColor = System.Drawing.Color.DarkSeaGreen;
            this.processParamsGrid.SelectionForeColor = System.Drawing.Color.Black;
            this.processParamsGrid.Size = new System.Drawing.Size(360, 152);
            this.processParamsGrid.TabIndex = 22;
            this.processParamsGrid.Visible = false;
            this.processParamsGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fieldsGrid_MouseDown);
            // 
            // crudNameLabel
            // 
            this.crudNameLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.crudNameLabel.Location = new System.Drawing.Point(144, 288);
            this.crudNameLabel.Name = "crudNameLabel";
            this.crudNameLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.crudNameLabel.Size = new System.Drawing.Size(360, 32);
            this.crudNameLabel.TabIndex = 23;
            // 
            // reusedVarGrid
            // 
            this.reusedVarGrid.AlternatingBackColor = System.Drawing.Color.White;
            this.reusedVarGrid.BackColor = System.Drawing.Color.White;
            this.reusedVarGrid.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.reusedVarGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.reusedVarGrid.CaptionBackColor = System.Drawing.Color.Silver;
            this.reusedVarGrid.CaptionFont = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
            this.reusedVarGrid.CaptionForeColor = System.Drawing.Color.Black;
            this.reusedVarGrid.ContextMenu = this.gridContextMenu;
            this.reusedVarGrid.DataMember = "";
            this.reusedVarGrid.FlatMode = true;
            this.reusedVarGrid.Font = new System.Drawing.Font("Courier New", 9F);
            this.reusedVarGrid.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.reusedVarGrid.GridLineColor = System.Drawing.Color.DarkGray;
            this.reusedVarGrid.HeaderBackColor = System.Drawing.Color.Silver;
            this.reusedVarGrid.HeaderFont = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
            this.reusedVarGrid.HeaderForeColor = System.Drawing.Color.White;
            this.reusedVarGrid.LinkColor = System.Drawing.Color.DarkGreen;
            this.reusedVarGrid.Location = new System.Drawing.Point(8, 120);
            this.reusedVarGrid.Name = "reusedVarGrid";
            this.reusedVarGrid.ParentRowsBackColor = System.Drawing.Color.Gainsboro;
            this.reusedVarGrid.ParentRowsForeColor = System.Drawing.Color.Black;
            this.reusedVarGrid.SelectionBackColor = System.Drawing.Color.DarkSeaGreen;
            this.reusedVarGrid.SelectionForeColor = System.Drawing.Color.Black;
            this.reusedVarGrid.Size = new System.Drawing.Size(472, 144);
            this.reusedVarGrid.TabIndex = 25;
            this.reusedVarGrid.Visible = false;
            this.reusedVarGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fieldsGrid_MouseDown);
            this.reusedVarGrid.Click += new System.EventHandler(this.reusedVarGrid_Click);
            // 
            // CRUDsParamsGrid
            // 
            this.CRUDsParamsGrid.AllowSorting = false;
            this.CRUDsParamsGrid.AlternatingBackColor = System.Drawing.Color.White;
            this.CRUDsParamsGrid.BackColor = System.Drawing.Color.White;
            this.CRUDsParamsGrid.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.CRUDsParamsGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CRUDsParamsGrid.CaptionBackColor = System.Drawing.Color.Silver;
            this.CRUDsParamsGrid.CaptionFont = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
            this.CRUDsParamsGrid.CaptionForeColor = System.Drawing.Color.Black;
            this.CRUDsParamsGrid.ContextMenu = this.gridContextMenu;
            this.CRUDsParamsGrid.DataMember = "";
            this.CRUDsParamsGrid.FlatMode = true;
            this.CRUDsParamsGrid.Font = new System.Drawing.Font("Courier New", 9F);
            this.CRUDsParamsGrid.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.CRUDsParamsGrid.GridLineColor = System.Drawing.Color.DarkGray;
            this.CRUDsParamsGrid.HeaderBackColor = System.Drawing.Color.Silver;
            this.CRUDsParamsGrid.HeaderFont = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
            this.CRUDsParamsGrid.HeaderForeColor = System.Drawing.Color.White;
            this.CRUDsParamsGrid.LinkColor = System.Drawing.Color.DarkGreen;
            this.CRUDsParamsGrid.Location = new System.Drawing.Point(24, 272);
            this.CRUDsParamsGrid.Name = "CRUDsParamsGrid";
            this.CRUDsParamsGrid.ParentRowsBackColor = System.Drawing.Color.Gainsboro;
            this.CRUDsParamsGrid.ParentRowsForeColor = System.Drawing.Color.Black;
            this.CRUDsParamsGrid.SelectionBackColor = System.Drawing.Color.DarkSeaGreen;
            this.CRUDsParamsGrid.SelectionForeColor = System.Drawing.Color.Black;
            this.CRUDsParamsGrid.Size = new System.Drawing.Size(472, 128);
            this.CRUDsParamsGrid.TabIndex = 26;
            this.CRUDsParamsGrid.Visible = false;
            this.CRUDsParamsGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fieldsGrid_MouseDown);
            // 
            // VarTabControl
            // 
            this.VarTabControl.Controls.Add(this.tabPage1);
            this.VarTabControl.Controls.Add(this.tabPage2);
            this.VarTabControl.Location = new System.Drawing.Point(8, 88);
            this.VarTabControl.Name = "VarTabControl";
            this.VarTabControl.SelectedIndex = 0;
            this.VarTabControl.Size = new System.Drawing.Size(504, 320);
            this.VarTabControl.TabIndex = 27;
            this.VarTabControl.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cmdDelete);
            this.tabPage1.Controls.Add(this.cmdSave);
            this.tabPage1.Controls.Add(this.cmdGetFormula);
            this.tabPage1.Controls.Add(this.lblValue);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtValue);
            this.tabPage1.Controls.Add(this.txtSize);
            this.tabPage1.Controls.Add(this.cmbDataType);
            this.tabPage1.Controls.Add(this.txtVariable);
            this.tabPage1.Controls.Add(this.varGrid);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(496, 294);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "New Variables";
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(368, 64);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(75, 23);
            this.cmdDelete.TabIndex = 26;
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(368, 32);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(75, 23);
            this.cmdSave.TabIndex = 25;
            this.cmdSave.Text = "Save";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdGetFormula
            // 
            this.cmdGetFormula.Location = new System.Drawing.Point(280, 88);
            this.cmdGetFormula.Name = "cmdGetFormula";
            this.cmdGetFormula.Size = new System.Drawing.Size(48, 24);
            this.cmdGetFormula.TabIndex = 24;
            this.cmdGetFormula.Text = ". . .";
            this.cmdGetFormula.Click += new System.EventHandler(this.cmdGetFormula_Click);
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(80, 88);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(56, 16);
            this.lblValue.TabIndex = 23;
            this.lblValue.Text = "Value";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(80, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 16);
            this.label3.TabIndex = 22;
            this.label3.Text = "Size";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(80, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 21;
            this.label2.Text = "Type";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(80, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 20;
            this.label1.Text = "Variable";
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.Enabled = false;
            this.txtValue.Location = new System.Drawing.Point(136, 88);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(144, 20);
            this.txtValue.TabIndex = 19;
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(136, 64);
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(144, 20);
            this.txtSize.TabIndex = 18;
            this.txtSize.Text = "50";
            // 
            // cmbDataType
            // 
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.Location = new System.Drawing.Point(136, 40);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(144, 21);
            this.cmbDataType.TabIndex = 17;
            // 
            // txtVariable
            // 
            this.txtVariable.Location = new System.Drawing.Point(136, 16);
            this.txtVariable.Name = "txtVariable";
            this.txtVariable.Size = new System.Drawing.Size(144, 20);
            this.txtVariable.TabIndex = 16;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cmdDelete2);
            this.tabPage2.Controls.Add(this.cmdSave2);
            this.tabPage2.Controls.Add(this.cmdGetFormula2);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.cmbReusedVariable);
            this.tabPage2.Controls.Add(this.txtValue2);
            this.tabPage2.Controls.Add(this.reusedVarGrid);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(496, 294);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Reused Variables";
            // 
            // cmdDelete2
            // 
            this.cmdDelete2.Location = new System.Drawing.Point(360, 72);
            this.cmdDelete2.Name = "cmdDelete2";
            this.cmdDelete2.Size = new System.Drawing.Size(75, 23);
            this.cmdDelete2.TabIndex = 32;
            this.cmdDelete2.Text = "Delete";
            this.cmdDelete2.Click += new System.EventHandler(this.cmdDelete2_Click);
            // 
            // cmdSave2
            // 
            this.cmdSave2.Location = new System.Drawing.Point(360, 40);
            this.cmdSave2.Name = "cmdSave2";
            this.cmdSave2.Size = new System.Drawing.Size(75, 23);
            this.cmdSave2.TabIndex = 31;
            this.cmdSave2.Text = "Save";
            this.cmdSave2.Click += new System.EventHandler(this.cmdSave2_Click);
            // 
            // cmdGetFormula2
            // 
            this.cmdGetFormula2.Location = new System.Drawing.Point(272, 64);
            this.cmdGetFormula2.Name = "cmdGetFormula2";
            this.cmdGetFormula2.Size = new System.Drawing.Size(48, 24);
            this.cmdGetFormula2.TabIndex = 30;
            this.cmdGetFormula2.Text = ". . .";
            this.cmdGetFormula2.Click += new System.EventHandler(this.cmdGetFormula2_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(80, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 16);
            this.label5.TabIndex = 29;
            this.label5.Text = "Value";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(80, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 28;
            this.label4.Text = "Variable";
            // 
            // cmbReusedVariable
            // 
            this.cmbReusedVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReusedVariable.Location = new System.Drawing.Point(128, 40);
            this.cmbReusedVariable.Name = "cmbReusedVariable";
            this.cmbReusedVariable.Size = new System.Drawing.Size(144, 21);
            this.cmbReusedVariable.TabIndex = 27;
            this.cmbReusedVariable.DropDown += new System.EventHandler(this.AdjustDropDownListWidth_DropDown);
            // 
            // txtValue2
            // 
            this.txtValue2.Enabled = false;
            this.txtValue2.Location = new System.Drawing.Point(128, 64);
            this.txtValue2.Name = "txtValue2";
            this.txtValue2.Size = new System.Drawing.Size(144, 20);
            this.txtValue2.TabIndex = 26;
            // 
            // IsDSRetCB
            // 
            this.IsDSRetCB.Location = new System.Drawing.Point(368, 88);
            this.IsDSRetCB.Name = "IsDSRetCB";
            this.IsDSRetCB.Size = new System.Drawing.Size(128, 24);
            this.IsDSRetCB.TabIndex = 28;
            this.IsDSRetCB.Text = "Produced as Output";
            this.IsDSRetCB.Visible = false;
            // 
            // portTypeLabel
            // 
            this.portTypeLabel.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.portTypeLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.portTypeLabel.Location = new System.Drawing.Point(368, 48);
            this.portTypeLabel.Name = "portTypeLabel";
            this.portTypeLabel.Size = new System.Drawing.Size(128, 20);
            this.portTypeLabel.TabIndex = 29;
            this.portTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // isErrorMsgCB
            // 
            this.isErrorMsgCB.Location = new System.Drawing.Point(380, 195);
            this.isErrorMsgCB.Name = "isErrorMsgCB";
            this.isErrorMsgCB.Size = new System.Drawing.Size(120, 24);
            this.isErrorMsgCB.TabIndex = 35;
            this.isErrorMsgCB.Text = "Error Message.";
            this.isErrorMsgCB.Visible = false;
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(20, 195);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(128, 24);
            this.messageLabel.TabIndex = 34;
            this.messageLabel.Text = "Message :";
            this.messageLabel.Visible = false;
            // 
            // messageTextbox
            // 
            this.messageTextbox.AcceptsReturn = true;
            this.messageTextbox.BackColor = System.Drawing.Color.White;
            this.messageTextbox.Location = new System.Drawing.Point(20, 219);
            this.messageTextbox.Multiline = true;
            this.messageTextbox.Name = "messageTextbox";
            this.messageTextbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.messageTextbox.Size = new System.Drawing.Size(480, 56);
            this.messageTextbox.TabIndex = 33;
            this.messageTextbox.Visible = false;
            // 
            // cmdUnMark
            // 
            this.cmdUnMark.Location = new System.Drawing.Point(380, 115);
            this.cmdUnMark.Name = "cmdUnMark";
            this.cmdUnMark.Size = new System.Drawing.Size(75, 23);
            this.cmdUnMark.TabIndex = 36;
            this.cmdUnMark.Text = "UnMark";
            this.cmdUnMark.Click += new System.EventHandler(this.cmdUnMark_Click);
            // 
            // InvokeFrm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(520, 470);
            this.ControlBox = false;            
            this.Controls.Add(this.cmdUnMark);
            this.Controls.Add(this.isErrorMsgCB);
            this.Controls.Add(this.messageTextbox);
            this.Controls.Add(this.condTextBox);
            this.Controls.Add(this.InvokeNameTextBox);            
            this.Controls.Add(this.IsDSRetCB);
            this.Controls.Add(this.VarTabControl);
            this.Controls.Add(this.CRUDsParamsGrid);
            this.Controls.Add(this.crudNameLabel);
            this.Controls.Add(this.fieldsCLB);
            this.Controls.Add(this.crudsListBox);
            this.Controls.Add(this.crudTypeGroupBox);
            this.Controls.Add(this.joinableCB);
            this.Controls.Add(this.joinButton);
            this.Controls.Add(this.condLabel);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.formulaButton);
            this.Controls.Add(this.LblInvokeType1);                        
            this.Controls.Add(this.LblRetrieveName);            
            this.Controls.Add(this.fieldsGrid);
            this.Controls.Add(this.processesLabel);
            this.Controls.Add(this.processParamsGrid);
            this.Controls.Add(this.processesComboBox);            
            this.Controls.Add(this.EntitiesComboBox);
            this.Controls.Add(this.entitiesLabel);
            this.Controls.Add(this.portTypeLabel);
            this.Controls.Add(this.PortTypeComboBox);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(a.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "InvokeFrm";
            this.Text = "Invoke Tool";                        
            ((System.ComponentModel.ISupportInitialize)(this.fieldsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.varGrid)).EndInit();
            this.crudTypeGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.processParamsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reusedVarGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CRUDsParamsGrid)).EndInit();
            this.VarTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

[STAThread]
private static void Main()
{
    System.Windows.Forms.Application.EnableVisualStyles();            
}

        private void GetFiedsFromBizEntClick(object sender, System.EventArgs e) {
            System.Windows.Forms.MessageBox.Show("This Button will get fields from view design");
                                                      
        }

        /// <summary>
        /// Asks the editor for a bool formula, because this text is the Retrieve, Delete or Update
        /// condition. condTextBox is read-only, so the user edits it through this dialog. Cancel
        /// leaves the text as it was.
        /// </summary>
        private void GetFormulaFromFormulaEditorClick(object sender, System.EventArgs e) {
            FormulaEditorFrm formula = new FormulaEditorFrm(var_Node, BE_Node, ret_Node, param_Node, allVarsList, typesList, "WorkFlow", "bool");
            formula.FormulaTextBox.Text = this.condTextBox.Text;
            if (formula.ShowDialog().Equals(DialogResult.OK))
                this.condTextBox.Text = formula.FormulaTextBox.Text;
        }              

        /// <summary>
        /// Each change first hides every optional control and then shows only the set for the
        /// chosen type. A control added to one of these sets must therefore also be hidden in
        /// ResetAllControlsToInvisible, or it will stay visible when the user switches type.
        /// </summary>
        private void PortTypeComboBoxSelectedChangeedIndex(object sender, System.EventArgs e) {

            this.ResetAllControlsToInvisible();

            // portTypeLabel mirrors the chosen type. The combo box itself starts hidden, so this
            // label is what the user sees.
            this.portTypeLabel.Text = PortTypeComboBox.SelectedItem.ToString();

            if (this.PortTypeComboBox.SelectedItem.ToString() == "Retrieve")
            {
                this.entitiesLabel.Visible = true;
                this.EntitiesComboBox.Visible = true;
                this.formulaButton.Visible = true;
                this.condTextBox.Visible = true;
                this.condLabel.Visible = true;
                this.fieldsCLB.Visible = true;
                this.joinButton.Visible = true;
                this.joinableCB.Visible = true;
                this.IsDSRetCB.Visible = true;
            }
            else if (this.PortTypeComboBox.SelectedItem.ToString() == "Delete")
            {
                this.entitiesLabel.Visible = true;
                this.EntitiesComboBox.Visible = true;
                this.formulaButton.Visible = true;
                this.condTextBox.Visible = true;
                this.condLabel.Visible = true;
            }
            else if (this.PortTypeComboBox.SelectedItem.ToString() == "Insert")
            {
                this.entitiesLabel.Visible = true;
                this.EntitiesComboBox.Visible = true;
                this.fieldsGrid.Visible = true;
                this.cmdUnMark.Visible = true;
            }
            else if (this.PortTypeComboBox.SelectedItem.ToString() == "Update")
            {
                this.entitiesLabel.Visible = true;
                this.EntitiesComboBox.Visible = true;
                this.fieldsGrid.Visible = true;
                this.formulaButton.Visible = true;
                this.condTextBox.Visible = true;
                this.condLabel.Visible = true;
                this.cmdUnMark.Visible = true;
            }
            else if (this.PortTypeComboBox.SelectedItem.ToString() == "Initialize")
            {
                this.VarTabControl.Visible = true;
                this.varGrid.Visible = true;
                this.reusedVarGrid.Visible = true;
            }
            else if (this.PortTypeComboBox.SelectedItem.ToString() == "Workflow")
            {
                // Workflow reuses entitiesLabel with a new caption. ResetAllControlsToInvisible
                // restores the caption on the next change.
                this.entitiesLabel.Visible = true;
                this.entitiesLabel.Text = "Process Name";
                this.processesLabel.Visible = true;
                this.processesComboBox.Visible = true;
                this.processParamsGrid.Visible = true;
                // The process list is rebuilt each time Workflow is chosen, so it follows the
                // surfaces that are open at that moment.
                this.processesComboBox.Items.Clear();

                DrawingSurface ds;
                // Each active drawing surface whose diagram is a process contributes its process
                // name; other surfaces are skipped.
                foreach (object obj in invokeSprite.area.diagram.activeControls)
                {
                    ds = (DrawingSurface)obj;
                    if (ds.diagram.IsProcess)
                        processesComboBox.Items.Add(ds.diagram.process.processName);
                }
            }
            else if (this.PortTypeComboBox.SelectedItem.ToString() == "Crud")
            {
                // Only the view crud option stays visible. Checking it raises CheckedChanged only
                // if it was unchecked; in that case viewCrudRadioButton_CheckedChanged loads
                // viewsCruds into crudsListBox. If it was already checked, the list keeps its
                // current items.
                this.crudTypeGroupBox.Visible = true;
                this.crudsListBox.Visible = true;
                this.crudNameLabel.Visible = false;
                this.CRUDsParamsGrid.Visible = true;
                this.entityCrudRadioButton.Visible   = false;
                this.relationalCrudRadioButton.Visible = false;
                this.viewCrudRadioButton.Checked = true;
            }
            else if (this.PortTypeComboBox.SelectedItem.ToString() == "Exit")
            {
               
            }
            else if (this.PortTypeComboBox.SelectedItem.ToString() == "Break")
            {

            }
            else if (this.PortTypeComboBox.SelectedItem.ToString() == "Alert")
            {
                // Alert shows only the message text and its error-message flag.
                this.messageLabel.Visible = true;
                this.messageTextbox.Visible = true;
                this.isErrorMsgCB.Visible = true;
            }
        }

        /// <summary>
        /// Besides hiding controls, this restores two defaults that other code changes:
        /// entitiesLabel's caption, which Workflow renames, and EntitiesComboBox.Enabled, which
        /// joinableCB_CheckedChanged clears.
        /// </summary>
        private void ResetAllControlsToInvisible()
        {
            this.entitiesLabel.Text = "Business Entity";
            this.entitiesLabel.Visible = false;
            this.EntitiesComboBox.Visible = false;
            this.EntitiesComboBox.Enabled = true;
            this.fieldsGrid.Visible = false;
            this.formulaButton.Visible = false;
            this.condTextBox.Visible = false;
            this.condLabel.Visible = false;
            this.fieldsCLB.Visible = false;
            this.varGrid.Visible = false;
            this.joinButton.Visible = false;
            this.joinableCB.Visible = false;
            this.processesLabel.Visible = false;
            this.processesComboBox.Visible = false;
            this.joinableCB.Visible = false;
            this.crudTypeGroupBox.Visible = false;
            this.crudsListBox.Visible = false;
            this.processParamsGrid.Visible = false;
            this.crudNameLabel.Visible = false;
            this.reusedVarGrid.Visible = false;
            this.CRUDsParamsGrid.Visible = false;            
            this.VarTabControl.Visible = false;
            this.IsDSRetCB.Visible = false;
            this.messageLabel.Visible = false;
            this.messageTextbox.Visible = false;
            this.isErrorMsgCB.Visible = false;
            this.cmdUnMark.Visible = false;
        }

        /// <summary>
        /// Builds the grid context menu. Hovering a top-level item sets grandMenu, hovering one of
        /// its submenus sets parentMenu, and clicking a leaf calls handleContextMenuSelection with
        /// those two segments. Parameters have no middle level, so param_MI's own hover sets both
        /// segments and its children are leaves. A last Get Formula item opens the editor for the
        /// current target. Each call adds all five items again, so it is meant to run once.
        /// </summary>
        public void initMenu()
        {
            invokeSprite.prepareMenuAndNodes(ref BE_MI, ref ret_MI, ref var_MI, ref param_MI, ref BE_Node, ref ret_Node, ref var_Node, ref param_Node, this.allVarsList,this.typesList);
            BE_MI.Select += new System.EventHandler(this.handleGrandMenuSelection);
            foreach (MenuItem mi in BE_MI.MenuItems)
            {
                mi.Select += new System.EventHandler(this.handleParentMenuSelection);
                foreach (MenuItem childMenu in mi.MenuItems)
                    childMenu.Click += new System.EventHandler(this.handleContextMenuSelection);
            }
            ret_MI.Select += new System.EventHandler(this.handleGrandMenuSelection);
            foreach (MenuItem mi in ret_MI.MenuItems)
            {
                mi.Select += new System.EventHandler(this.handleParentMenuSelection);
                foreach (MenuItem childMenu in mi.MenuItems)
                    childMenu.Click += new System.EventHandler(this.handleContextMenuSelection);
            }
            var_MI.Select += new System.EventHandler(this.handleGrandMenuSelection);
            foreach (MenuItem mi in var_MI.MenuItems)
            {
                mi.Select += new System.EventHandler(this.handleParentMenuSelection);
                foreach (MenuItem childMenu in mi.MenuItems)
                    childMenu.Click += new System.EventHandler(this.handleContextMenuSelection);
            }
            param_MI.Select += new System.EventHandler(this.handleGrandMenuSelection);
            param_MI.Select += new System.EventHandler(this.handleParentMenuSelection);
            foreach (MenuItem childMenu in param_MI.MenuItems)
                childMenu.Click += new System.EventHandler(this.handleContextMenuSelection);

            // Order of the items as the user sees them: the four categories, then Get Formula.
            gridContextMenu.MenuItems.Add(BE_MI);
            gridContextMenu.MenuItems.Add(ret_MI);
            gridContextMenu.MenuItems.Add(var_MI);
            gridContextMenu.MenuItems.Add(param_MI);
            gridContextMenu.MenuItems.Add("Get Formula...", new EventHandler(this.handleGettingFormula));
        }

        /// <summary>
        /// Fills the checklist with an "Identity" entry plus the entity's fields and re-checks any
        /// names found in invokeSprite.selectedFields. A null selection, such as after the list is
        /// cleared, is ignored.
        /// </summary>
        private void EntitiesComboBox_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (EntitiesComboBox.SelectedItem != null)
            {
                this.fieldsCLB.Items.Clear();
                ArrayList List = this.getFields(EntitiesComboBox.SelectedItem.ToString());
                this.fieldsCLB.Items.Add("Identity");
                foreach (object obj in List)
                    this.fieldsCLB.Items.Add(obj.ToString());

                foreach (Object obj in invokeSprite.selectedFields)
                    if (fieldsCLB.Items.Contains(obj))
                        fieldsCLB.SetItemChecked(fieldsCLB.Items.IndexOf(obj), true);

                // The sprite's field table is rebuilt only when the chosen entity differs from
                // invokeBE. Choosing the entity the sprite already has keeps its existing marks
                // and values.
                if (!EntitiesComboBox.SelectedItem.ToString().Equals(invokeSprite.invokeBE))
                {
                    invokeSprite.invokeBE = EntitiesComboBox.SelectedItem.ToString();
                    invokeSprite.datatable.Rows.Clear();
                    // Each row is [unmarked, field name, no value]. DataRowCollection.Add builds a
                    // new row from the array's current contents, so the same array can be reused
                    // for every field. "Identity" appears only in the checklist, not in this
                    // table.
                    object[] rowValues = new object[3];
                    rowValues[0] = false;
                    rowValues[2] = null;
                    foreach (object bOBJ in List)
                    {
                        rowValues[1] = bOBJ.ToString();
                        invokeSprite.datatable.Rows.Add(rowValues);
                    }
                }
            }
        }

        /// <summary>
        /// Scans every table in the diagram tree and collects column 0 of each row of the matching
        /// table's largetable, the column that GetFieldType compares with field names. An unknown
        /// name gives an empty list. Two tables with the same name would both add their rows.
        /// </summary>
        private ArrayList getFields(String BEName)
        {
            String s = "";
            ArrayList ab = new ArrayList();
            for (int ad = 0; ad < invokeSprite.area.diagram.tree.getAllTables().Count; ad++)
            {
                s = ((TableSprite)(invokeSprite.area.diagram.tree.getAllTables()[ad])).Name;
                if (s.Equals(BEName))
                {
                    for (int a = 0; a < ((TableSprite)(invokeSprite.area.diagram.tree.getAllTables()[ad])).largetable.Rows.Count; a++)
                        ab.Add(((TableSprite)(invokeSprite.area.diagram.tree.getAllTables()[ad])).largetable.Rows[a][0].ToString());
                }
            }
            return ab;
        }

        /// <summary>
        /// Shows "Right Click .." only over cells of each grid's value column and clears the tip
        /// elsewhere. The value column is 2 for fieldsGrid, 3 for varGrid and 1 for the other
        /// grids. Row &gt; -1 leaves out the column header and the empty area below the rows.
        /// </summary>
        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            bool containsCell = false;

            DataGrid.HitTestInfo hti = ((DataGrid)sender).HitTest(new Point(e.X, e.Y));

            if (((DataGrid)sender).Name == "fieldsGrid")
            {
                containsCell = (hti.Column == 2 && hti.Row > -1);                

                if (containsCell)
                    this.RightClickToGetValue.SetToolTip((DataGrid)sender, "Right Click ..");
                else
                    this.RightClickToGetValue.SetToolTip((DataGrid)sender,"");
            }
            else if (((DataGrid)sender).Name == "varGrid")
            {
                containsCell = (hti.Column == 3 && hti.Row > -1);                

                if (containsCell)
                    this.RightClickToGetValue.SetToolTip((DataGrid)sender, "Right Click ..");
                else
                    this.RightClickToGetValue.SetToolTip((DataGrid)sender , "");
            }
            else if (((DataGrid)sender).Name == "reusedVarGrid")
            {
                containsCell = (hti.Column == 1 && hti.Row > -1);

                if (containsCell)
                    this.RightClickToGetValue.SetToolTip((DataGrid)sender, "Right Click ..");
                else
                    this.RightClickToGetValue.SetToolTip((DataGrid)sender, "");
            }
            else if (((DataGrid)sender).Name == "processParamsGrid")
            {
                containsCell = (hti.Column == 1 && hti.Row > -1);

                if (containsCell)
                    this.RightClickToGetValue.SetToolTip((DataGrid)sender, "Right Click ..");
                else
                    this.RightClickToGetValue.SetToolTip((DataGrid)sender, "");
            }
            else if (((DataGrid)sender).Name == "CRUDsParamsGrid")
            {
                containsCell = (hti.Column == 1 && hti.Row > -1);

                if (containsCell)
                    this.RightClickToGetValue.SetToolTip((DataGrid)sender, "Right Click ..");
                else
                    this.RightClickToGetValue.SetToolTip((DataGrid)sender, "");
            }
        }

        /// <summary>
        /// Any mouse press clears tableIndex. A right press on a value cell of fieldsGrid,
        /// processParamsGrid or CRUDsParamsGrid records target 1, 4 or 5 and the row, moves the
        /// current cell there and attaches gridContextMenu. A right press anywhere else attaches an
        /// empty menu, so nothing is offered.
        /// </summary>
        private void fieldsGrid_MouseDown(object sender, MouseEventArgs e)
        {
            bool containsCell = false;
            this.tableIndex = -1;
            if (e.Button.Equals(MouseButtons.Right))
            {                
                DataGrid.HitTestInfo hti = ((DataGrid)sender).HitTest(new Point(e.X, e.Y));

                // varGrid and reusedVarGrid also send their presses here but match no branch, so
                // for them tableIndex stays -1. Their values are targeted through the ". . ."
                // buttons, which set targets 2 and 3.
                if (((DataGrid)sender).Name == "fieldsGrid")
                {
                    containsCell = (hti.Column == 2 && hti.Row > -1);

                    if (containsCell)
                    {
                        tableIndex = 1;
                        this.currentRow = hti.Row;
                        DataGridCell cell = new DataGridCell(this.currentRow,2);
                        ((DataGrid)sender).CurrentCell = cell;
                        ((DataGrid)sender).ContextMenu = this.gridContextMenu;
                    }
                    else
                        ((DataGrid)sender).ContextMenu = new ContextMenu();
                }
                else if (((DataGrid)sender).Name == "processParamsGrid")
                {
                    containsCell = (hti.Column == 1 && hti.Row > -1);

                    if (containsCell)
                    {
                        tableIndex = 4;
                        this.currentRow = hti.Row;
                        DataGridCell cell = new DataGridCell(this.currentRow, 1);
                        ((DataGrid)sender).CurrentCell = cell;
                        ((DataGrid)sender).ContextMenu = this.gridContextMenu;
                    }
                    else
                        ((DataGrid)sender).ContextMenu = new ContextMenu();
                }
                else if (((DataGrid)sender).Name == "CRUDsParamsGrid")
                {
                    containsCell = (hti.Column == 1 && hti.Row > -1);

                    if (containsCell)
                    {
                        tableIndex = 5;
                        this.currentRow = hti.Row;
                        DataGridCell cell = new DataGridCell(this.currentRow, 1);
                        ((DataGrid)sender).CurrentCell = cell;
                        ((DataGrid)sender).ContextMenu = this.gridContextMenu;
                    }
                    else
                        ((DataGrid)sender).ContextMenu = new ContextMenu();
                }
                
            }
        }

        /// <summary>
        /// Works out the target from a point instead of HitTest. It walks the rows of the sprite's
        /// five tables in a fixed order and tests the matching grid's value-cell bounds. The first
        /// hit sets tableIndex and currentRow, and a miss leaves tableIndex at -1.
        /// </summary>
        private bool valueColumnContains(Point point)
        {
            //fieldsGrid
            Rectangle rect;            
            for (int i = 0; i < invokeSprite.datatable.Rows.Count; i++)
            {
                rect = this.fieldsGrid.GetCellBounds(i, 2);
                if (rect.Contains(point))
                {
                    this.tableIndex = 1;
                    this.currentRow = i;
                    return true;
                }
            }
            

            for (int i = 0; i < invokeSprite.varDatatable.Rows.Count; i++)
            {
                rect = this.varGrid.GetCellBounds(i, 3);
                if (rect.Contains(point))
                {
                    this.tableIndex = 2;
                    this.currentRow = i;
                    return true;
                }
            }

            for (int i = 0; i < invokeSprite.reusedVarDatatable.Rows.Count; i++)
            {
                rect = this.reusedVarGrid.GetCellBounds(i, 1);
                if (rect.Contains(point))
                {
                    this.tableIndex = 3;
                    this.currentRow = i;
                    return true;
                }
            }

            for (int i = 0; i < invokeSprite.processParamsDatatable.Rows.Count; i++)
            {
                rect = this.processParamsGrid.GetCellBounds(i, 1);
                if (rect.Contains(point))
                {
                    this.tableIndex = 4;
                    this.currentRow = i;
                    return true;
                }
            }

            for (int i = 0; i < invokeSprite.CRUDsParamsDatatable.Rows.Count; i++)
            {
                rect = this.CRUDsParamsGrid.GetCellBounds(i, 1);
                if (rect.Contains(point))
                {
                    this.tableIndex = 5;
                    this.currentRow = i;
                    return true;
                }
            }

            this.tableIndex = -1;
            return false;
        }

        /// <summary>
        /// Turns the clicked leaf into a dotted path built from the segments recorded on hover.
        /// Parameters give two parts, such as "Params.Amount"; the other categories give three,
        /// such as "Ents.Customer.Name". The path is written to the target named by tableIndex.
        /// </summary>
        private void handleContextMenuSelection(object sender, System.EventArgs e)
        {
            ArrayList paramsToBeAdded = new ArrayList();

            MenuItem mi = (MenuItem)sender;
            String s;

            if (this.grandMenu.Equals("Params"))
                s = grandMenu + "." + mi.Text;
            else                s = grandMenu + "." + parentMenu + "." + mi.Text;

            // For fieldsGrid the row is also marked in column 0, so assigning a value marks the
            // field as used. cmdUnMark_Click undoes both.
            if (this.tableIndex == 1)
            {                
                fieldsGrid[this.currentRow, 0] = true;
                fieldsGrid[this.currentRow, 2] = s;
                fieldsGrid.PerformLayout();
            }
            else if (this.tableIndex == 2)
            {                
                this.txtValue.Text = s;
            }
            else if (this.tableIndex == 3)
            {
                this.txtValue2.Text = s;
            }
            else if (this.tableIndex == 4)
            {                
                this.processParamsGrid[this.currentRow, 1] = s;
                this.processParamsGrid.PerformLayout();
            }
            else if (this.tableIndex == 5)
            {
                this.CRUDsParamsGrid[this.currentRow, 1] = s;
                this.CRUDsParamsGrid.PerformLayout();
            }
            // fieldsGrid is repainted whatever the target was.
            fieldsGrid.Refresh();
            
        }

        /// <summary>
        /// Called on hover, not on click, so it records the last submenu the pointer passed over
        /// before the leaf was clicked.
        /// </summary>
        private void handleParentMenuSelection(object sender, System.EventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            this.parentMenu = mi.Text;
        }

        /// <summary>
        /// Maps the menu captions to the short prefixes that the root TreeNodes also use. An
        /// unknown caption is kept as it is.
        /// </summary>
        private void handleGrandMenuSelection(object sender, System.EventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            switch (mi.Text)
            {
                case "Entities" :
                    {
                    this.grandMenu = "Ents";   
                        break;
                    }
                case "Retrieved" :
                    {
                        this.grandMenu = "Rets";
                        break;
                    }
                case "Variables":
                    {
                        this.grandMenu = "Vars";
                        break;
                    }
                case "Parameters":
                    {
                        this.grandMenu = "Params";
                        break;
                    }
                default :
                    {
                        this.grandMenu = mi.Text;
                        break;
                    }
            }
        }

        /// <summary>
        /// Opens FormulaEditorFrm for the current target, filled with the current value, and asks
        /// for the type that value must have. The result is written back only on OK. If a check
        /// fails, a message is shown, or, for an empty CRUD parameter name, nothing at all happens.
        /// In both cases dr stays Cancel and nothing is written.
        /// </summary>
        private void handleGettingFormula(object sender, System.EventArgs e)
        {
            FormulaEditorFrm formula = null;
            DialogResult dr = DialogResult.Cancel;
            
            if (this.tableIndex == 1)
            {
                // The field's type is looked up in the sprite's BiznessEntity table. If that table
                // or field is not found, GetFieldType gives "object".
                TableSprite table = invokeSprite.area.diagram.tree.getTable(invokeSprite.BiznessEntity);
                string type = this.GetFieldType(table, this.fieldsGrid[this.currentRow, 1].ToString());
                formula = new FormulaEditorFrm(var_Node, BE_Node, ret_Node, param_Node, allVarsList, typesList, "WorkFlow", type);
                formula.FormulaTextBox.Text = fieldsGrid[this.currentRow, 2].ToString();
                dr = formula.ShowDialog();
            }
            else if (this.tableIndex == 2)
            {
                // The type comes from the variable's chosen designer type. For example, "Integer"
                // asks the editor for an int formula.
                string type = this.CSharpType(cmbDataType.SelectedItem.ToString());
                formula = new FormulaEditorFrm(var_Node, BE_Node, ret_Node, param_Node, allVarsList, typesList, "WorkFlow",type);
                formula.FormulaTextBox.Text = txtValue.Text;
                dr = formula.ShowDialog();
            }
            else if (this.tableIndex == 3)
            {
                if (cmbReusedVariable.SelectedItem == null)
                {
                    MessageBox.Show("You must choose the variable first");
                }
                else
                {
                    string type = "";                    

                    // The reused variable's name is split into category, parent and name.
                    // "Rets.Orders.Total" gives three parts. Four parts such as "Ents.T.a.b" keep
                    // "a.b" as the name. Two parts such as "Vars.x" have no parent.
                    string[] cat = cmbReusedVariable.SelectedItem.ToString().Split(new char[] { '.' });
                    if (cat.Length == 4)
                        type = this.getType(cat[0], cat[1], cat[2] + "." + cat[3]);
                    else if (cat.Length == 2)
                        type = this.getType(cat[0], "", cat[1]);
                    else
                        type = this.getType(cat[0], cat[1], cat[2]);
                    formula = new FormulaEditorFrm(var_Node, BE_Node, ret_Node, param_Node, allVarsList, typesList, "WorkFlow", type);
                    formula.FormulaTextBox.Text = this.txtValue2.Text;
                    dr = formula.ShowDialog();
                }
                
            }
            else if (this.tableIndex == 4)
            {
                // Column 0 of processParamsGrid holds the parameter name. An empty name means
                // there is no parameter in that row to assign a value to.
                if (this.processesComboBox.SelectedItem != null && this.processesComboBox.SelectedItem.ToString() != string.Empty)
                {
                    if (this.processParamsGrid[this.currentRow, 0].ToString() == "")                    
                    {
                        MessageBox.Show("No parameter to assign a value");
                    }
                    else
                    {
                        Process process = GetProcess(this.processesComboBox.SelectedItem.ToString());
                        // The parameter's type comes from column 1 of the process's own parameter
                        // table, mapped by CSharpType.
                        string type = this.GetParameterDataType(process, this.processParamsGrid[this.currentRow, 0].ToString()); ;
                        formula = new FormulaEditorFrm(var_Node, BE_Node, ret_Node, param_Node, allVarsList, typesList, "WorkFlow", type);
                        formula.FormulaTextBox.Text = this.processParamsGrid[this.currentRow, 1].ToString();
                        dr = formula.ShowDialog();
                    }                    
                }
                else
                {
                    MessageBox.Show("You must select a process First");
                }

            }
            else if (this.tableIndex == 5)
            {
                if (this.crudsListBox.SelectedItem != null)
                {
                    if (this.CRUDsParamsGrid[this.currentRow, 0].ToString() != "")
                    {
                        // The parameter's type is derived from the crud name and the view's
                        // entity; "ID" and "DetailXml" have fixed types.
                        string type = this.GetParameterDataTypeFromView(this.crudsListBox.SelectedItem.ToString(), this.CRUDsParamsGrid[this.currentRow, 0].ToString());
                        formula = new FormulaEditorFrm(var_Node, BE_Node, ret_Node, param_Node, allVarsList, typesList, "WorkFlow", type);
                        formula.FormulaTextBox.Text = this.CRUDsParamsGrid[this.currentRow, 1].ToString();
                        dr = formula.ShowDialog();
                    }
                    
                }
                else
                {
                    MessageBox.Show("Select CRUD from the list");
                }
            }

            // The result goes back to the same target that opened the editor, using the same rules
            // as a menu pick, including marking a fieldsGrid row.
            if (dr == DialogResult.OK)
            {
                String s = formula.FormulaTextBox.Text;
                if (this.tableIndex == 1)
                {                    
                    fieldsGrid[this.currentRow, 0] = true;
                    fieldsGrid[this.currentRow, 2] = s;
                    fieldsGrid.PerformLayout();
                }
                else if (this.tableIndex == 2)
                {                    
                    this.txtValue.Text = s;
                }
                else if (this.tableIndex == 3)
                {
                    this.txtValue2.Text = s;                    
                }
                else if (this.tableIndex == 4)
                {
                    this.processParamsGrid[this.currentRow, 1] = s;
                    this.processParamsGrid.PerformLayout();
                }
                else if (this.tableIndex == 5)
                {
                    this.CRUDsParamsGrid[this.currentRow, 1] = s;
                    this.CRUDsParamsGrid.PerformLayout();
                }
                fieldsGrid.Refresh();
            }
        }

        /// <summary>
        /// Opens the join designer on copies of the sprite's stored join state. The makeup table is
        /// bound to the designer's grid, and each stored table sprite is pointed at this diagram
        /// and at that table.
        /// </summary>
        private void joinButton_Click(object sender, EventArgs e)
        {
            JoinFrm frm = new JoinFrm(invokeSprite);
            frm.makeupGrid.DataSource = invokeSprite.makeupDatatable;

            foreach (Sprite sprite in invokeSprite.joinDiagram.sprites)                            
                if (sprite.getGarbedSprite().GetType().Equals(typeof(CLBTableSprite)))
                {
                    ((CLBTableSprite)sprite.getGarbedSprite()).setInvokeDiagram(invokeSprite.area.diagram);
                    ((CLBTableSprite)sprite.getGarbedSprite()).setMakupDataTable(invokeSprite.makeupDatatable);
                }
            String menuItemName;
            MenuItem mi;

            // The Add Table submenu and the entity list both come from tablesNames; each menu item
            // calls the form's handleTableSelection with its name.
            MenuItem tableAdder = new MenuItem("Add Table");

            if (tablesNames.Count == 0)
            {
                MenuItem dummy = new MenuItem("Empty");
                dummy.Enabled = false;
                tableAdder.MenuItems.Add(dummy);
            }
            else
                foreach (Object obj in tablesNames)
                {
                    frm.entitiesListBox.Items.Add(obj.ToString());
                    menuItemName = obj.ToString();
                    mi = new MenuItem(menuItemName, new EventHandler(frm.handleTableSelection));
                    tableAdder.MenuItems.Add(mi);
                }
		
            frm.contextMenu.MenuItems.Add(tableAdder);
            frm.surface.ContextMenu = frm.contextMenu;
            frm.surface.diagram.menu = frm.contextMenu;

            // The form's surface gets a new sprite collection. Sprites wrapped in a
            // RectGraberBorderDecoratorSprite are unwrapped, so the inner sprite is added, while
            // the wrapper's area is also pointed at the new surface. CLBTableSprite instances
            // rebuild their controls for that surface.
            frm.surface.diagram.sprites = new SpriteCollection();
            Sprite s;                   
            foreach (Sprite sprite in invokeSprite.joinDiagram.sprites)
            {               
                if (sprite.GetType().Equals(typeof(RectGraberBorderDecoratorSprite)))                
                    s = ((RectGraberBorderDecoratorSprite)sprite).sprite;
                else
                    s = sprite;

                sprite.area = frm.surface;
                if (s.GetType().Equals(typeof(CLBTableSprite)))                
                {
                    s.area = frm.surface;
                    ((CLBTableSprite)s).initComponents();
                }
                frm.surface.diagram.sprites.Add(s);
            }
            // After the modal dialog closes, the sprites on the join surface replace the stored
            // ones and the join string is read back from the form. This happens however the dialog
            // was closed, so changes made there are kept.
            frm.ShowDialog();
            invokeSprite.joinDiagram.sprites.Clear();
            invokeSprite.joinString = frm.getJoinString();
            frm.surface.NormalizeScrolls();
            foreach (Sprite sprite in frm.surface.diagram.sprites)
                invokeSprite.joinDiagram.sprites.Add(sprite);

        }

        private void InvokeNameTextBox_TextChanged(object sender, System.EventArgs e) {
        }

        /// <summary>
        /// Joining and picking a single entity exclude each other. When checked, the join button is
        /// enabled and the entity picker and field list are disabled; unchecking reverses this.
        /// </summary>
        private void joinableCB_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.joinableCB.Checked)
            {
                this.joinButton.Enabled = true;
                this.entitiesLabel.Enabled = false;
                this.EntitiesComboBox.Enabled = false;
                this.fieldsCLB.Enabled = false;
            }
            else
            {
                this.joinButton.Enabled = false;
                this.entitiesLabel.Enabled = true;
                this.EntitiesComboBox.Enabled = true;
                this.fieldsCLB.Enabled = true;
            }
        }

        /// <summary>
        /// Acts only when this button becomes checked, since CheckedChanged also fires when it
        /// loses its check. It refills the list and reselects invokeSprite.crudName if that name is
        /// present. Reselecting raises crudsListBox_SelectedIndexChanged, which rebuilds the
        /// parameter rows.
        /// </summary>
        private void entityCrudRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.entityCrudRadioButton.Checked)
            {
                this.crudsListBox.Items.Clear();
                foreach (Object obj in this.entitiesCruds)                
                    this.crudsListBox.Items.Add(obj);

                int index = this.crudsListBox.Items.IndexOf(invokeSprite.crudName);
                if (index != -1)
                    this.crudsListBox.SelectedItem = this.crudsListBox.Items[index];
            }
        }

        /// <summary>
        /// Sets the view button checked before testing it, so whenever this runs the list is filled
        /// with viewsCruds and the sprite's crud name is reselected if present.
        /// </summary>
        public void viewCrudRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.viewCrudRadioButton.Checked = true;

            if (this.viewCrudRadioButton.Checked)
            {
                this.crudsListBox.Items.Clear();
                foreach (Object obj in this.viewsCruds)
                    this.crudsListBox.Items.Add(obj);

                int index = this.crudsListBox.Items.IndexOf(invokeSprite.crudName);
                if (index != -1)
                    this.crudsListBox.SelectedItem = this.crudsListBox.Items[index];
            }
        }

        /// <summary>
        /// Same steps as the entity handler, using relationalCruds.
        /// </summary>
        private void relationalCrudRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.relationalCrudRadioButton.Checked)
            {
                this.crudsListBox.Items.Clear();
                foreach (Object obj in this.relationalCruds)
                    this.crudsListBox.Items.Add(obj);

                int index = this.crudsListBox.Items.IndexOf(invokeSprite.crudName);
                if (index != -1)
                    this.crudsListBox.SelectedItem = this.crudsListBox.Items[index];
            }
        }

        /// <summary>
        /// Acts only when the chosen process differs from invokeSprite.processName. It clears
        /// processParamsDatatable and adds one row per parameter of the first matching process.
        /// Choosing the same process again keeps values already assigned.
        /// </summary>
        private void processesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {            
            if (!invokeSprite.processName.Equals(processesComboBox.SelectedItem.ToString()))
            {
                invokeSprite.processName = processesComboBox.SelectedItem.ToString();
                invokeSprite.processParamsDatatable.Rows.Clear();
                ContainerSprite c;

                foreach (Object obj in invokeSprite.area.diagram.activeControls)
                {
                    c = ((DrawingSurfaceControl.DrawingSurface)obj).diagram;
                    if (c.IsProcess && c.process.processName.Equals(processesComboBox.SelectedItem.ToString()))
                    {
                        // Each row is [parameter name, empty value, the process row's column 4].
                        // The array is reused because each Add builds a new row from its current
                        // contents.
                        object[] rowValues = new object[3];                        
                        rowValues[1] = "";
                        for (int ad = 0; ad < c.process.datatable.Rows.Count; ad++)
                        {                            
                            rowValues[0] = c.process.datatable.Rows[ad][0];
                            rowValues[2] = c.process.datatable.Rows[ad][4];
                            invokeSprite.processParamsDatatable.Rows.Add(rowValues);
                        }
                        
                        break;
                    }
                }
            }                  
        }

        /// <summary>
        /// Rebuilds the parameter rows for the chosen crud. The crud name is an operation prefix
        /// plus a view name. For a MasterView "Order" with fields A and B, "addOrder" gives A, B,
        /// DetailXml; "editOrder" gives ID, A, B, DetailXml; "deleteOrder" gives only ID.
        /// </summary>
        private void crudsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = 0;
            this.crudNameLabel.Text = crudsListBox.SelectedItem.ToString();
            ArrayList list = new ArrayList();
            ((DataTable)this.CRUDsParamsGrid.DataSource).Rows.Clear();
            ViewSprite vs;
            
            foreach (Sprite sprite in invokeSprite.area.diagram.tree.getAllViews())
            {
                vs = (ViewSprite)sprite;
                // Only DataView and MasterView views produce crud names here; other views are
                // skipped.
                if (vs.viewType.Equals(ViewSprite.ViewType.DataView) || vs.viewType.Equals(ViewSprite.ViewType.MasterView))
                {
                    if (crudsListBox.SelectedItem.ToString() == "add" + vs.Name)
                    {
                        list.Clear();
                        list = this.GetFieldsParams(vs);
                        index = 0;
                        for (; index < list.Count; index++)
                        {
                            object[] rowValue = new object[1];
                            rowValue[0] = list[index].ToString();
                            ((DataTable)this.CRUDsParamsGrid.DataSource).Rows.Add(rowValue);
                        }
                        if (vs.viewType.Equals(ViewSprite.ViewType.MasterView))
                        {
                            ((DataTable)this.CRUDsParamsGrid.DataSource).Rows.Add("DetailXml");
                        }
                        this.CRUDsParamsGrid.Refresh();
                    }
                    else if (crudsListBox.SelectedItem.ToString() == "edit" + vs.Name)
                    {
                        list.Clear();  
                        list = this.GetFieldsParams(vs);
                        ((DataTable)this.CRUDsParamsGrid.DataSource).Rows.Add("ID");
                        index = 0;
                        for (; index < list.Count; index++)
                        {
                            object[] rowValue = new object[1];
                            rowValue[0] = list[index].ToString();
                            ((DataTable)this.CRUDsParamsGrid.DataSource).Rows.Add(rowValue);
                        }
                        if (vs.viewType.Equals(ViewSprite.ViewType.MasterView))
                        {
                            ((DataTable)this.CRUDsParamsGrid.DataSource).Rows.Add("DetailXml");
                        }
                        this.CRUDsParamsGrid.Refresh();
                    }
                    else if (crudsListBox.SelectedItem.ToString() == "delete" + vs.Name)
                    {
                        ((DataTable)this.CRUDsParamsGrid.DataSource).Rows.Add("ID");
                        this.CRUDsParamsGrid.Refresh();
                    }
                }
            }
            this.CRUDsParamsGrid.PerformLayout();
        }

        /// <summary>
        /// Searches this diagram's sprites, unwrapping each decorated one, for an InvokeSprite with
        /// the given name. It returns the first match, or null if there is none.
        /// </summary>
        private InvokeSprite getInvoke(string invokeName)
        {
            InvokeSprite invoke;
            foreach (Sprite sprite in invokeSprite.area.diagram.sprites)
            {
                if (sprite.getGarbedSprite().GetType().Equals(typeof(InvokeSprite)))
                {
                    invoke = (InvokeSprite)sprite.getGarbedSprite();
                    if (invoke.invokeName.Equals(invokeName))
                        return invoke;
                }
            }
            return null;
        }

        /// <summary>
        /// Goes to the sprite, which knows the types of entities, retrieved values, variables and
        /// parameters.
        /// </summary>
        private string getType(string categ, string parentName, string name)
        {
            return invokeSprite.getType(categ, parentName, name);
        }

        /// <summary>
        /// Maps designer type names to the C# names the formula editor checks against. For example,
        /// "Integer" becomes "int", "SmallInteger" becomes "System.Int16" and "Image" becomes
        /// "String". Matching is case-sensitive, and both "Bit" and "bit" are listed. Any other
        /// name gives an empty string.
        /// </summary>
        private string CSharpType(string DesignerType)
        {
            string tmpStr = DesignerType;
            switch (DesignerType)
            {
                case "String":
                    return "string";

                case "Integer":
                    return "int";

                case "Bit":
                    return "bool";

                case "bit":
                    return "bool";

                case "DateTime":
                    return "DateTime";

                case "Float":
                    return "double";

                case "SmallInteger":
                    return "System.Int16";

                case "BigInteger":
                    return "long";

                case "Date":
                    return "DateTime";

                case "Time":
                    return "DateTime";

                case "Image":
                    return "String";

                default:
                    return "";

            }
        }

        /// <summary>
        /// Adds a subscription of the CRUD list handler. Each added subscription runs the handler
        /// once more on every selection change.
        /// </summary>
        public void CRUDsListEventSubscribtion()
        {
            this.crudsListBox.SelectedIndexChanged += new EventHandler(this.crudsListBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Removes one subscription, so selection changes made while it is removed do not rebuild
        /// the parameter rows.
        /// </summary>
        public void CRUDsListEventUnSubscribtion()
        {
            this.crudsListBox.SelectedIndexChanged -= new EventHandler(this.crudsListBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Gets fields from a specific ViewSprite
        /// </summary>
        /// <param name="vs"> ViewSprite from target we will get fields </param>
        /// <returns> List of the view's field names </returns>
        private ArrayList GetFieldsParams(ViewSprite vs)
        {
            ArrayList list = new ArrayList();
            foreach (Object obj in vs.fieldsList)
            {
                list.Add(obj.ToString());
            }

            return list;
        }

        /// <summary>
        /// A null table or an unknown field gives "object". Otherwise the row whose column 0 equals
        /// the field name supplies its "Type" column, mapped by CSharpType.
        /// </summary>
        private string GetFieldType(TableSprite ts, string fieldName)
        {
            if (ts == null)
                return "object";

            for (int i = 0; i < ts.largetable.Rows.Count; i++)
                if (ts.largetable.Rows[i][0].ToString() == fieldName)
                    return this.CSharpType(ts.largetable.Rows[i]["Type"].ToString());
            
            return "object";
        }

        /// <summary>
        /// Finds the parameter by name in column 0 of the process table and maps its column 1 type.
        /// An unknown name gives "object".
        /// </summary>
        private string GetParameterDataType(Process process, string parameterName)
        {
            for (int i = 0; i < process.datatable.Rows.Count; i++)
                if (process.datatable.Rows[i][0].ToString() == parameterName)
                    return this.CSharpType(process.datatable.Rows[i][1].ToString());

            return "object";
        }

        /// <summary>
        /// "ID" is always a long and "DetailXml" a string; both are added by
        /// crudsListBox_SelectedIndexChanged rather than taken from the view. For other names the
        /// view is found by removing the prefix, so "editOrder" gives "Order", and the field's type
        /// is read from the view's entity table.
        /// </summary>
        private string GetParameterDataTypeFromView(string selectedCrudName, string parameterName)
        {
            if (parameterName == "ID")            
                return "long";            
            if (parameterName == "DetailXml")
                return "string";
           
            string viewName = "";
                if (selectedCrudName.StartsWith("add"))
                    viewName = selectedCrudName.Substring(3);
                else if (selectedCrudName.StartsWith("edit"))
                    viewName = selectedCrudName.Substring(4);
                else if (selectedCrudName.StartsWith("delete"))
                    viewName = selectedCrudName.Substring(6);

                ViewSprite vs = invokeSprite.area.diagram.tree.getView(viewName);
                
                if (vs != null)
                {                    
                    return this.GetFieldType(invokeSprite.area.diagram.tree.getTable(vs.BiznessEntity), parameterName);
                }
                
            
            return "object";
        }

        /// <summary>
        /// Returns the process of the first active surface that is a process with this name, or
        /// null if none matches.
        /// </summary>
        private Process GetProcess(string processName)
        {
            foreach (Object obj in invokeSprite.area.diagram.activeControls)
            {
                if (((DrawingSurface)obj).diagram.IsProcess && ((DrawingSurface)obj).diagram.process.processName == processName)                
                    return ((DrawingSurface)obj).diagram.process;                
            }
            
            return null;
        }

        /// <summary>
        /// Copies a typed pair into the reused table only when the value column is current, both
        /// cells are filled, and the current row index equals the row count. That index is the
        /// grid's new-row line: with 3 rows, it is index 3.
        /// </summary>
        public void TextBox_TextChanged(object sender, EventArgs e)
        {
            int currentIndex = this.reusedVarGrid.CurrentRowIndex;
            int recordsCount = ((DataTable)this.reusedVarGrid.DataSource).Rows.Count;
            object[] rowValues;                        

            if (this.reusedVarGrid.CurrentCell.ColumnNumber == 1 &&
                this.reusedVarGrid[currentIndex, 1].ToString() != ""
                && this.reusedVarGrid[currentIndex, 0].ToString() != "" &&
                currentIndex == recordsCount)
            {
                string s1 = this.reusedVarGrid[this.reusedVarGrid.CurrentRowIndex, 0].ToString();
                string s2 = this.reusedVarGrid[this.reusedVarGrid.CurrentRowIndex, 1].ToString();
                rowValues = new object[] { s1, s2 };
                ((DataTable)this.reusedVarGrid.DataSource).Rows.Add(rowValues);
                this.reusedVarGrid.PerformLayout();                
            }
        }

        /// <summary>
        /// Widens the drop-down list so the longest item fits; it never narrows it. When there are
        /// more items than MaxDropDownItems a scroll bar will show, so its width is added to each
        /// measured item. For example, 10 items with a limit of 8 add the bar width.
        /// </summary>
        public void AdjustDropDownListWidth_DropDown(object sender, EventArgs e)
        {            
            ComboBox combo = (ComboBox)sender;

            int width = combo.DropDownWidth;
            Graphics g = combo.CreateGraphics();
            Font font = combo.Font;

            int vertScrollBarWidth =
        (combo.Items.Count > combo.MaxDropDownItems)
        ? SystemInformation.VerticalScrollBarWidth : 0;

            int newWidth;
            foreach (string s in ((ComboBox)sender).Items)
            {
                newWidth = (int)g.MeasureString(s, font).Width + vertScrollBarWidth;
                if (width < newWidth)
                {
                    width = newWidth;
                }
            }

            combo.DropDownWidth = width;
        }

        #region -> Retrieve.GetValues ..

        /// <summary>
        /// Opens the shared menu at the button inside the New Variables tab and targets txtValue.
        /// </summary>
        private void cmdGetFormula_Click(object sender, System.EventArgs e)
        {            
            this.gridContextMenu.Show(tabPage1, ((Button)sender).Location);
            this.tableIndex = 2;
        }       

        /// <summary>
        /// With a highlighted row, the row is overwritten through the grid's DataView. Without one,
        /// a new row is added to varDatatable. Both paths validate first and clear txtValue
        /// afterwards.
        /// </summary>
        private void cmdSave_Click(object sender, System.EventArgs e)
        {
            object[] rowValues;            
            if (this.varGrid.CurrentRowIndex != -1 && this.varGrid.IsSelected(this.varGrid.CurrentRowIndex))
            {
                if (ValidateInputToVarGrid())
                {
                    rowValues = new object[] { this.txtVariable.Text, this.cmbDataType.SelectedItem.ToString(), this.txtSize.Text, this.txtValue.Text };
                    DataRow editedRow = ((DataView)this.varGrid.DataSource)[varGrid.CurrentRowIndex].Row;
                    String oldDataType = editedRow[1].ToString();
                    editedRow.ItemArray = rowValues;
                    varGrid.Refresh();
                    // A changed data type is reported to the sprite, so code that uses this
                    // variable can react. A rename alone is not reported.
                    if (oldDataType != cmbDataType.SelectedItem.ToString())
                    {
                        invokeSprite.VariableDataTypeChanged(invokeSprite.invokeName, txtVariable.Text);
                    }
                    txtValue.Text ="";
                }
            }
            else
            {
                if (ValidateInputToVarGrid())
                {
                    rowValues = new object[] { this.txtVariable.Text, this.cmbDataType.SelectedItem.ToString(), this.txtSize.Text, this.txtValue.Text };
                    invokeSprite.varDatatable.Rows.Add(rowValues);
                    varGrid.Refresh();
                    txtValue.Text = "";
                }
            }
        }

        /// <summary>
        /// Checks, in this order: the name is not used by another row (the highlighted row is
        /// skipped, so it can keep its own name), the name is not empty, it is an identifier and
        /// not a keyword, and the size is an integer. The value formula must also compile against
        /// the variable's C# type. Each failure shows its own message and returns false.
        /// </summary>
        private bool ValidateInputToVarGrid()
        {
            int rows = ((DataView)this.varGrid.DataSource).Table.Rows.Count;            

            for (int i = 0; i < rows; i++)
            {
                if (!this.varGrid.IsSelected(i))
                    if (((DataView)this.varGrid.DataSource)[i][0].ToString() == this.txtVariable.Text)
                    {
                        MessageBox.Show("Already Used Variable Name");
                        return false;
                    }
            }
            if (this.txtVariable.Text == string.Empty)
            {
                MessageBox.Show("Variable Name Does Not Allow Null");
                return false;
            }
            if (!invokeSprite.isIdentifire(this.txtVariable.Text) || invokeSprite.isKeyWord(this.txtVariable.Text))
            {
                MessageBox.Show("Not valid value for variable name");
                return false;
            }
            // A size that is not an integer is rejected for every type. A size of zero or less is
            // rejected only for "String", so "-5" passes for "Integer", while "0" for "String" and
            // "abc" for any type fail.
            try
            {
                int intSize = int.Parse(this.txtSize.Text);
                if ((this.cmbDataType.SelectedItem.ToString() == "String") && (Convert.ToInt32(this.txtSize.Text) <= 0))
                {
                    MessageBox.Show("Field Size for string data type must be larger than zero");
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("Field Size must be number of type integer,greater than zero for string type");
                return false;
            }
            // Fresh trees are built so the check sees the sprite's current variables without
            // changing the menu nodes this form holds.
            TreeNode BE_NODE = new TreeNode("Ents");
            TreeNode ret_NODE = new TreeNode("Rets");
            TreeNode var_NODE = new TreeNode("Vars");
            TreeNode param_NODE = new TreeNode("Params");
            ArrayList allVarList = new ArrayList();
            ArrayList typVarList = new ArrayList();
            
            invokeSprite.prepareNodes(ref BE_NODE, ref ret_NODE, ref var_NODE, ref param_NODE,allVarList,typVarList);
            FormulaEditorFrm form = new FormulaEditorFrm(var_NODE, BE_NODE, ret_NODE, param_NODE,allVarList,typVarList, "WorkFlow", "object");
            String formula = this.txtValue.Text;
            CompilerErrorCollection cec = form.getErrorsInFormula(formula, "WorkFlow", this.CSharpType(this.cmbDataType.SelectedItem.ToString()));
            
            if (cec.Count > 0)
            {
                MessageBox.Show("Error In Value Type");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads the highlighted row into the editors, so Save then overwrites that row instead of
        /// adding a new one.
        /// </summary>
        private void varGrid_Click(object sender, System.EventArgs e)
        {
            
            if (this.varGrid.CurrentRowIndex != -1 && this.varGrid.IsSelected(this.varGrid.CurrentRowIndex))
            {
                this.txtVariable.Text = this.varGrid[varGrid.CurrentRowIndex, 0].ToString();
                this.cmbDataType.SelectedItem = this.varGrid[this.varGrid.CurrentRowIndex, 1].ToString();
                this.txtSize.Text = this.varGrid[this.varGrid.CurrentRowIndex, 2].ToString();
                this.txtValue.Text = this.varGrid[this.varGrid.CurrentRowIndex, 3].ToString();
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            if (this.varGrid.CurrentRowIndex != -1 && this.varGrid.IsSelected(this.varGrid.CurrentRowIndex))
            {
                // The name is read before the row is removed because VariableDeleted needs it after
                // the row is gone.
                DataRow deletedRow = ((DataView)this.varGrid.DataSource)[varGrid.CurrentRowIndex].Row;
                string varName = deletedRow[0].ToString();
                this.invokeSprite.varDatatable.Rows.Remove(deletedRow);
                invokeSprite.VariableDeleted(invokeSprite.invokeName, varName);
                this.txtValue.Text = "";
            }
            else
                MessageBox.Show("you must highlight the variable you want to delete");
        }

        /// <summary>
        /// Opens the shared menu inside the Reused Variables tab and targets txtValue2.
        /// </summary>
        private void cmdGetFormula2_Click(object sender, System.EventArgs e)
        {            
            this.gridContextMenu.Show(tabPage2, ((Button)sender).Location);
            this.tableIndex = 3;
        }

        /// <summary>
        /// Loads the highlighted reused row into the editors, so Save then overwrites it.
        /// </summary>
        private void reusedVarGrid_Click(object sender, System.EventArgs e)
        {
            if (this.reusedVarGrid.CurrentRowIndex != -1 && this.reusedVarGrid.IsSelected(this.reusedVarGrid.CurrentRowIndex))
            {
                this.cmbReusedVariable.SelectedItem = this.reusedVarGrid[this.reusedVarGrid.CurrentRowIndex, 0].ToString();
                this.txtValue2.Text = this.reusedVarGrid[this.reusedVarGrid.CurrentRowIndex, 1].ToString();
            }
        }

        /// <summary>
        /// Same add-or-edit split as cmdSave_Click. Here the edit goes to the table row at the
        /// grid's index rather than through a DataView.
        /// </summary>
        private void cmdSave2_Click(object sender, System.EventArgs e)
        {
            object[] rowValues;
            if (this.reusedVarGrid.CurrentRowIndex != -1 && this.reusedVarGrid.IsSelected(this.reusedVarGrid.CurrentRowIndex))
            {
                if (ValidateInputToReusedVarGrid())
                {
                    rowValues = new object[] { this.cmbReusedVariable.SelectedItem.ToString(), this.txtValue2.Text };
                    invokeSprite.reusedVarDatatable.Rows[reusedVarGrid.CurrentRowIndex].ItemArray = rowValues;
                    reusedVarGrid.Refresh();
                    this.txtValue2.Text = "";
                    
                }
            }
            else
            {
                if (ValidateInputToReusedVarGrid())
                {
                    rowValues = new object[] { this.cmbReusedVariable.SelectedItem.ToString(), this.txtValue2.Text };
                    this.invokeSprite.reusedVarDatatable.Rows.Add(rowValues);
                    this.reusedVarGrid.Refresh();
                    this.txtValue2.Text = "";
                }
            }

        }

        /// <summary>
        /// A variable must be chosen, and the value formula must compile against that variable's
        /// type, which is looked up from its dotted name.
        /// </summary>
        private bool ValidateInputToReusedVarGrid()
        {
            if (this.cmbReusedVariable.SelectedItem == null)
            {
                MessageBox.Show("You must select a variable");
                return false;
            }
            TreeNode BE_NODE = new TreeNode("Ents");
            TreeNode ret_NODE = new TreeNode("Rets");
            TreeNode var_NODE = new TreeNode("Vars");
            TreeNode param_NODE = new TreeNode("Params");
            ArrayList allVarList = new ArrayList();
            ArrayList typVarList = new ArrayList();

            invokeSprite.prepareNodes(ref BE_NODE, ref ret_NODE, ref var_NODE, ref param_NODE, allVarList, typVarList);
            FormulaEditorFrm form = new FormulaEditorFrm(var_NODE, BE_NODE, ret_NODE, param_NODE, allVarList, typVarList, "WorkFlow", "object");

            string type = "";
            // The split keeps at most three parts, so "Ents.T.a.b" gives the name "a.b", the same
            // result handleGettingFormula gets from its four-part case.
            string[] cat = this.cmbReusedVariable.SelectedItem.ToString().Split(new char[] { '.' }, 3);
            if (cat.Length == 2)            
                type = this.getType(cat[0], "", cat[1]);            
            else
                type = this.getType(cat[0], cat[1], cat[2]);

            String formula = this.txtValue2.Text;
            CompilerErrorCollection cec = form.getErrorsInFormula(formula, "WorkFlow", type);

            if (cec.Count > 0)
            {
                MessageBox.Show("Error In Value Type");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes the highlighted reused row. Unlike cmdDelete_Click, no notification is sent to
        /// the sprite.
        /// </summary>
        private void cmdDelete2_Click(object sender, System.EventArgs e)
        {
            if (this.reusedVarGrid.CurrentRowIndex != -1 && this.reusedVarGrid.IsSelected(this.reusedVarGrid.CurrentRowIndex))
            {
                this.invokeSprite.reusedVarDatatable.Rows.RemoveAt(this.reusedVarGrid.CurrentRowIndex);
                this.txtValue2.Text = "";
            }
            else
                MessageBox.Show("you must highlight the variable you want to delete");
        }


        #endregion

        /// <summary>
        /// Clears the mark and the value of the highlighted field. These are the two columns that a
        /// menu pick or a formula sets for target 1.
        /// </summary>
        private void cmdUnMark_Click(object sender, System.EventArgs e)
        {
            if (this.fieldsGrid.CurrentRowIndex != -1 && this.fieldsGrid.IsSelected(this.fieldsGrid.CurrentRowIndex))
            {
                if (((DataTable)this.fieldsGrid.DataSource).Rows.Count >= this.fieldsGrid.CurrentRowIndex)
                {
                    ((DataTable)this.fieldsGrid.DataSource).Rows[this.fieldsGrid.CurrentRowIndex][0] = false;
                    ((DataTable)this.fieldsGrid.DataSource).Rows[this.fieldsGrid.CurrentRowIndex][2] = "";
                }
            }
            else
            {
                MessageBox.Show("HighLight the field you want to UnMark");
            }
        }

        private void OK_Button_Click(object sender, System.EventArgs e)
        {
        }
    }
}
