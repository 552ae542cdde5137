/*
 * Generates the C# source of a WinForms header control named NavigationHeader, either into a file
 * on disk or into an in-memory workspace whose output is returned. The output has a close button,
 * a small picture and a bold label. Each constructor builds a system dictionary from the tree view
 * and settings arrays, then Run or RunExe emits the same text line by line. The only branch taken
 * at generation time is the label text, chosen from the process-wide
 * Internationalization.RightToLeft flag, so the choice is baked into the emitted source. Run
 * writes the file and lets exceptions escape; RunExe catches them and returns them as a list.
 */
using System;
using CodeModifierLib;
using System.Collections;
using System.Diagnostics;
using SystemDictionary;

using ProgressForms;

using Sprity = SpritesLibrary.DrawingSurfaceControl;
using System.Windows.Forms;

using CaltaVio;
namespace QualeZo
{
	/// <summary>
	/// Holds the inputs given at construction and writes one fixed control class; callers pick Run
	/// for a disk file or RunExe for returned code.
	/// </summary>
	public class ZalroRixNavigationHeaderTemplate
	{
		/// <summary>
		/// Built by FactorySystemDictionary in every constructor; neither Run nor RunExe reads it.
		/// </summary>
		private CaltaVio.SystemDic SysDic;
		private Sprity.SpriteTreeView treeView;
		/// <summary>
		/// Array of settings lists handed through to the dictionary factory; kept as given, not
		/// copied.
		/// </summary>
		private ArrayList[] factorySettingsData;
		/// <summary>
		/// Smallest overload: the dictionary is built from the tree view and factory settings only,
		/// with no template settings or progress form.
		/// </summary>
		public ZalroRixNavigationHeaderTemplate(Sprity.SpriteTreeView treeView,ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary fsysdic = new FactorySystemDictionary();
			this.SysDic = fsysdic.GetSysDic(treeView,factorySettingsData);
		}
		/// <summary>
		/// Adds template settings and a progress form, both passed straight to GetSysDic; nothing
		/// else is stored from them.
		/// </summary>
		public ZalroRixNavigationHeaderTemplate(Sprity.SpriteTreeView treeView,ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm){
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary fsysdic = new FactorySystemDictionary();
			this.SysDic = fsysdic.GetSysDic(treeView,factorySettingsData, templateSettingsData, progreesFrm);
		}
		/// <summary>
		/// Fullest overload, also forwarding project info and executor settings to GetSysDic; the
		/// three overloads differ only in which GetSysDic overload they call.
		/// </summary>
		public ZalroRixNavigationHeaderTemplate(Sprity.SpriteTreeView treeView,ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm,ArrayList  ProjectInfo, ArrayList executorSettingsData){
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary fsysdic = new FactorySystemDictionary();
			this.SysDic = fsysdic.GetSysDic(treeView,factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
		}
		/// <summary>
		/// Writes NavigationHeader.cs into the given folder; no try/catch here, so a failure from
		/// WorkSpace or any Write reaches the caller and may leave the file partly written.
		/// </summary>
		public void Run (string generation_path_to_go)
		{
			// A separator is always appended, so a folder given as "gen" yields
			// "gen\NavigationHeader.cs"; a path that already ends in a backslash gets a second
			// one.
			generation_path_to_go = generation_path_to_go + "\\";
			// The output file name is fixed, so each run into the same folder targets the same
			// file.
			WorkSpace ws = new WorkSpace(generation_path_to_go + "NavigationHeader.cs");

			// Every emitted line carries an explicit CRLF, so the generated file keeps Windows
			// line endings whatever this method is called on.
			ws.Write("\r\n");
			ws.Write("using System;\r\n");
			ws.Write("using System.Collections;\r\n");
			ws.Write("using System.ComponentModel;\r\n");
			ws.Write("using System.Drawing;\r\n");
			ws.Write("using System.Data;\r\n");
			ws.Write("using System.Windows.Forms;\r\n");
			ws.Write("using System.Drawing.Drawing2D ;\r\n");
			ws.Write("\r\n");
			ws.Write("namespace NavigationControls\r\n");
			ws.Write("{\r\n");
			ws.Write("	/// <summary>\r\n");
			ws.Write("	/// Summary description for NavigationHeader.\r\n");
			ws.Write("	/// </summary>\r\n");
			// The emitted class derives from UserControl; its text below matches RunExe line for
			// line, so an edit here must be repeated there to keep both outputs the same.
			ws.Write("	public class NavigationHeader : System.Windows.Forms.UserControl\r\n");
			ws.Write("	{\r\n");
			// m_form is read back by OnLayout and by the close handler; it stays null until a user
			// of the generated control sets MainForm.
			ws.Write("		// the form that owns the navigator\r\n");
			ws.Write("		private System.Windows.Forms.Form m_form;\r\n");
			ws.Write("\r\n");
			ws.Write("		private System.Windows.Forms.Button closeBttn;\r\n");
			ws.Write("		private System.Windows.Forms.PictureBox picture;\r\n");
			ws.Write("		public System.Windows.Forms.Label label;\r\n");
			ws.Write("		\r\n");
			ws.Write("		public Image Image\r\n");
			ws.Write("		{\r\n");
			ws.Write("			get	{return this.picture.Image;}\r\n");
			ws.Write("			set	{this.picture.Image = value;}\r\n");
			ws.Write("		}\r\n");
			ws.Write("\r\n");
			ws.Write("		/// <summary>\r\n");
			ws.Write("		/// Required designer variable.\r\n");
			ws.Write("		/// </summary>\r\n");
			ws.Write("		private System.ComponentModel.Container components = null;\r\n");
			ws.Write("\r\n");
			ws.Write("		public System.Windows.Forms.Form MainForm\r\n");
			ws.Write("		{\r\n");
			ws.Write("			get { return m_form; }\r\n");
			ws.Write("			set\r\n");
			ws.Write("			{\r\n");
			ws.Write("				m_form = value;\r\n");
			ws.Write("			}\r\n");
			ws.Write("		}\r\n");
			// The generated constructor only calls InitializeComponent, so every child control
			// exists before any property or layout code runs.
			ws.Write("		public NavigationHeader()\r\n");
			ws.Write("		{\r\n");
			ws.Write("			// This call is required by the Windows.Forms Form Designer.\r\n");
			ws.Write("			InitializeComponent();\r\n");
			ws.Write("\r\n");
			ws.Write("			// TODO: Add any initialization after the InitializeComponent call\r\n");
			ws.Write("\r\n");
			ws.Write("		}\r\n");
			ws.Write("\r\n");
			ws.Write("		/// <summary>\r\n");
			ws.Write("		/// Clean up any resources being used.\r\n");
			ws.Write("		/// </summary>\r\n");
			ws.Write("		protected override void Dispose( bool disposing )\r\n");
			ws.Write("		{\r\n");
			ws.Write("			if( disposing )\r\n");
			ws.Write("			{\r\n");
			ws.Write("				if(components != null)\r\n");
			ws.Write("				{\r\n");
			ws.Write("					components.Dispose();\r\n");
			ws.Write("				}\r\n");
			ws.Write("			}\r\n");
			ws.Write("			base.Dispose( disposing );\r\n");
			ws.Write("		}\r\n");
			ws.Write("\r\n");
			ws.Write("		#region Component Designer generated code\r\n");
			ws.Write("		/// <summary>\r\n");
			ws.Write("		/// Required method for Designer support - do not modify\r\n");
			ws.Write("		/// the contents of this method with the code editor.\r\n");
			ws.Write("		/// </summary>\r\n");
			// The generated InitializeComponent creates the three children, sets fixed design
			// positions, then adds them and hooks Paint; those fixed positions are later replaced
			// by OnLayout.
			ws.Write("		private void InitializeComponent()\r\n");
			ws.Write("		{\r\n");
			ws.Write("			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NavigationHeader));\r\n");
			ws.Write("			this.closeBttn = new System.Windows.Forms.Button();\r\n");
			ws.Write("			this.picture = new System.Windows.Forms.PictureBox();\r\n");
			ws.Write("			this.label = new System.Windows.Forms.Label();\r\n");
			ws.Write("			this.SuspendLayout();\r\n");
			ws.Write("			//\r\n");
			ws.Write("			// closeBttn\r\n");
			ws.Write("			//\r\n");
			// Anchoring the button to top, bottom and right, and the picture and label to the
			// left, lets them follow resizes between layout passes.
			ws.Write("			this.closeBttn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)\r\n");
			ws.Write("				| System.Windows.Forms.AnchorStyles.Right)));\r\n");
			ws.Write("			this.closeBttn.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
			ws.Write("			this.closeBttn.Location = new System.Drawing.Point(640, 6);\r\n");
			ws.Write("			this.closeBttn.Name = \"closeBttn\";\r\n");
			ws.Write("			this.closeBttn.Size = new System.Drawing.Size(32, 20);\r\n");
			ws.Write("			this.closeBttn.TabIndex = 0;\r\n");
			ws.Write("			this.closeBttn.Text = \"X\";\r\n");
			ws.Write("			this.closeBttn.Click += new System.EventHandler(this.closeBttn_Click);\r\n");
			ws.Write("			//\r\n");
			ws.Write("			// picture\r\n");
			ws.Write("			//\r\n");
			ws.Write("			this.picture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)\r\n");
			ws.Write("				| System.Windows.Forms.AnchorStyles.Left)));\r\n");
			ws.Write("			this.picture.BackColor = System.Drawing.Color.Transparent;\r\n");
			ws.Write("			this.picture.Location = new System.Drawing.Point(16, 8);\r\n");
			ws.Write("			this.picture.Name = \"picture\";\r\n");
			ws.Write("			this.picture.Size = new System.Drawing.Size(16, 16);\r\n");
			ws.Write("			this.picture.TabIndex = 1;\r\n");
			ws.Write("			this.picture.TabStop = false;\r\n");
			ws.Write("			//\r\n");
			ws.Write("			// label\r\n");
			ws.Write("			//\r\n");
			ws.Write("			this.label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)\r\n");
			ws.Write("				| System.Windows.Forms.AnchorStyles.Left)));\r\n");
			ws.Write("			this.label.BackColor = System.Drawing.Color.Transparent;\r\n");
			ws.Write("			this.label.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
			// The generated code refers to WinUI.Theme, so it compiles only in a project where
			// that type and its FrmForeL, Header1, Header2 and FrmForeD members are reachable.
			ws.Write("			this.label.ForeColor = WinUI.Theme.FrmForeL;\r\n");
			ws.Write("			this.label.Location = new System.Drawing.Point(48, 8);\r\n");
			ws.Write("			this.label.Name = \"label\";\r\n");
			ws.Write("			this.label.Size = new System.Drawing.Size(160, 16);\r\n");
			ws.Write("			this.label.TabIndex = 2;\r\n");
			// Checked once per generation: when the global flag is 1 the right-to-left label text
			// is emitted, otherwise the English text; the generated control never switches at run
			// time.
			if (SystemDictionary.Internationalization.RightToLeft == 1)
			{
				ws.Write("			this.label.Text = \"المستـكـشــف\";\r\n");

			}
			else
			{
				ws.Write("		    this.label.Text = \"Customer Navigator\";\r\n");
			}
			ws.Write("			//\r\n");
			ws.Write("			// NavigationHeader\r\n");
			ws.Write("			//\r\n");
			// The children are added before the control's own name, size and Paint handler are
			// set, all inside the SuspendLayout/ResumeLayout pair opened above.
			ws.Write("			this.Controls.Add(this.label);\r\n");
			ws.Write("			this.Controls.Add(this.picture);\r\n");
			ws.Write("			this.Controls.Add(this.closeBttn);\r\n");
			ws.Write("			this.Name = \"NavigationHeader\";\r\n");
			// The control is always made right-to-left here, regardless of the generation-time
			// flag, so OnLayout takes its right-to-left branch unless a user changes RightToLeft
			// later.
			ws.Write("			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
			ws.Write("			this.Size = new System.Drawing.Size(680, 29);\r\n");
			ws.Write("			this.Paint += new System.Windows.Forms.PaintEventHandler(this.NavigationHeader_Paint);\r\n");
			ws.Write("			this.ResumeLayout(false);\r\n");
			ws.Write("\r\n");
			ws.Write("		}\r\n");
			ws.Write("		#endregion\r\n");
			ws.Write("\r\n");
			// The emitted OnPaintBackground is empty, so no default background is erased; the
			// Paint handler's full-size gradient is what fills the control.
			ws.Write("		protected override void OnPaintBackground(PaintEventArgs pevent)\r\n");
			ws.Write("		{\r\n");
			ws.Write("			\r\n");
			ws.Write("		}\r\n");
			ws.Write("\r\n");
			// The generated OnLayout places every child from the current width on each layout pass
			// instead of keeping the design-time coordinates.
			ws.Write("		protected override void OnLayout(LayoutEventArgs levent)\r\n");
			ws.Write("		{\r\n");
			ws.Write("			if(this.RightToLeft == RightToLeft.Yes)\r\n");
			ws.Write("			{\r\n");
			// Right-to-left trace at the design size 680 with a 16-wide picture and 160-wide
			// label: button at x=5, picture at 680-5-16=659, label at 659-10-160=489, all at y=7
			// except the button at y=5.
			ws.Write("				this.closeBttn.SetBounds(5, 5, this.closeBttn.Width, this.closeBttn.Height);\r\n");
			ws.Write("				this.picture.SetBounds(this.Size.Width - 5 - this.picture.Width, 7, this.picture.Width, this.picture.Height);\r\n");
			ws.Write("				this.label.SetBounds( this.Size.Width - 5 - this.picture.Width-10 - this.label.Width, 7, this.label.Width, this.label.Height);\r\n");
			ws.Write("			}\r\n");
			ws.Write("			else\r\n");
			ws.Write("			{\r\n");
			// Left-to-right trace at width 680 with a 32-wide button: button at 680-5-32=643,
			// picture at x=5, label at 5+16+10=31, picture and label at y=10.
			ws.Write("				this.closeBttn.SetBounds(this.Size.Width - 5 - this.closeBttn.Width, 5, this.closeBttn.Width, this.closeBttn.Height);\r\n");
			ws.Write("				this.picture.SetBounds(5, 10, this.picture.Width, this.picture.Height);\r\n");
			ws.Write("				this.label.SetBounds(5+this.picture.Width+10, 10, this.label.Width, this.label.Height);\r\n");
			ws.Write("			}\r\n");
			// The close button is hidden only when an owner form is set and its Name is exactly
			// "NavigationForm"; with no owner it stays visible.
			ws.Write("			if (m_form != null)\r\n");
			ws.Write("                if (m_form.Name == \"NavigationForm\")\r\n");
			ws.Write("                    this.closeBttn.Visible = false;\r\n");
			ws.Write("		}\r\n");
			// The generated Paint handler fills the whole client rectangle with a vertical
			// gradient, then strokes a border over the same rectangle.
			ws.Write("        private void NavigationHeader_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n");
			ws.Write("		{\r\n");
			ws.Write("		\r\n");
			// In the designer fixed HTML colours are used, so the control can be drawn without the
			// running theme; at run time the WinUI.Theme colours are used instead.
			ws.Write("			if (this.DesignMode)\r\n");
			ws.Write("            {\r\n");
			ws.Write("                LinearGradientBrush GBrush = new LinearGradientBrush(\r\n");
			ws.Write("                new Point(0, 0),\r\n");
			ws.Write("                new Point(0, this.Height), ColorTranslator.FromHtml(\"#ff609fd0\"), ColorTranslator.FromHtml(\"#ff025cab\"));\r\n");
			ws.Write("                Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);\r\n");
			ws.Write("                // Fill with gradient\r\n");
			ws.Write("                e.Graphics.FillRectangle(GBrush, rect);\r\n");
			ws.Write("                e.Graphics.DrawRectangle(new Pen(ColorTranslator.FromHtml(\"#ff162981\")), rect);\r\n");
			ws.Write("            }\r\n");
			ws.Write("            else\r\n");
			ws.Write("            {\r\n");
			// Run-time branch: the gradient runs from Header1 at the top to Header2 at the bottom,
			// with a FrmForeD border.
			ws.Write("				LinearGradientBrush GBrush = new LinearGradientBrush(\r\n");
			ws.Write("					new Point(0, 0),\r\n");
			ws.Write("					new Point(0,this.Height),  WinUI.Theme.Header1, WinUI.Theme.Header2);\r\n");
			ws.Write("				Rectangle rect = new Rectangle(0,0,this.Width,this.Height);\r\n");
			ws.Write("				// Fill with gradient\r\n");
			ws.Write("				e.Graphics.FillRectangle(GBrush, rect);\r\n");
			ws.Write("				e.Graphics.DrawRectangle(new Pen(WinUI.Theme.FrmForeD ), rect);\r\n");
			ws.Write("            }\r\n");
			ws.Write("			\r\n");
			ws.Write("		}\r\n");
			// Closes the owner form only when MainForm was set; with no owner the click does
			// nothing.
			ws.Write("		private void closeBttn_Click(object sender, System.EventArgs e)\r\n");
			ws.Write("		{\r\n");
			ws.Write("			if(this.m_form != null)\r\n");
			ws.Write("			this.m_form.Close();\r\n");
			ws.Write("		}\r\n");
			ws.Write("	}\r\n");
			ws.Write("}\r\n");

			// Close follows the last Write, so the file is complete only after the whole class has
			// been emitted.
			ws.Close();


		}
		/// <summary>
		/// Emits the same class into an EXEWorkSpace and returns its OutputCode; on any exception
		/// it returns a three-item list instead.
		/// </summary>
		public ArrayList RunExe()
		{

			// Created outside the try so that OutputCode can still be read after the try block
			// ends.
			EXEWorkSpace ee = new EXEWorkSpace();

			try
			{
    		// Named like the file Run writes, so both paths identify the output as
    		// NavigationHeader.cs.
    		ee.StartNewWorkSpace("NavigationHeader.cs");
			ee.Write("\r\n");
			ee.Write("using System;\r\n");
			ee.Write("using System.Collections;\r\n");
			ee.Write("using System.ComponentModel;\r\n");
			ee.Write("using System.Drawing;\r\n");
			ee.Write("using System.Data;\r\n");
			ee.Write("using System.Windows.Forms;\r\n");
			ee.Write("using System.Drawing.Drawing2D ;\r\n");
			ee.Write("\r\n");
			ee.Write("namespace NavigationControls\r\n");
			ee.Write("{\r\n");
			ee.Write("	/// <summary>\r\n");
			ee.Write("	/// Summary description for NavigationHeader.\r\n");
			ee.Write("	/// </summary>\r\n");
			ee.Write("	public class NavigationHeader : System.Windows.Forms.UserControl\r\n");
			ee.Write("	{\r\n");
			ee.Write("		// the form that owns the navigator\r\n");
			ee.Write("		private System.Windows.Forms.Form m_form;\r\n");
			ee.Write("\r\n");
			ee.Write("		private System.Windows.Forms.Button closeBttn;\r\n");
			ee.Write("		private System.Windows.Forms.PictureBox picture;\r\n");
			ee.Write("		public System.Windows.Forms.Label label;\r\n");
			ee.Write("		\r\n");
			ee.Write("		public Image Image\r\n");
			ee.Write("		{\r\n");
			ee.Write("			get	{return this.picture.Image;}\r\n");
			ee.Write("			set	{this.picture.Image = value;}\r\n");
			ee.Write("		}\r\n");
			ee.Write("\r\n");
			ee.Write("		/// <summary>\r\n");
			ee.Write("		/// Required designer variable.\r\n");
			ee.Write("		/// </summary>\r\n");
			ee.Write("		private System.ComponentModel.Container components = null;\r\n");
			ee.Write("\r\n");
			ee.Write("		public System.Windows.Forms.Form MainForm\r\n");
			ee.Write("		{\r\n");
			ee.Write("			get { return m_form; }\r\n");
			ee.Write("			set\r\n");
			ee.Write("			{\r\n");
			ee.Write("				m_form = value;\r\n");
			ee.Write("			}\r\n");
			ee.Write("		}\r\n");
			ee.Write("		public NavigationHeader()\r\n");
			ee.Write("		{\r\n");
			ee.Write("			// This call is required by the Windows.Forms Form Designer.\r\n");
			ee.Write("			InitializeComponent();\r\n");
			ee.Write("\r\n");
			ee.Write("			// TODO: Add any initialization after the InitializeComponent call\r\n");
			ee.Write("\r\n");
			ee.Write("		}\r\n");
			ee.Write("\r\n");
			ee.Write("		/// <summary>\r\n");
			ee.Write("		/// Clean up any resources being used.\r\n");
			ee.Write("		/// </summary>\r\n");
			ee.Write("		protected override void Dispose( bool disposing )\r\n");
			ee.Write("		{\r\n");
			ee.Write("			if( disposing )\r\n");
			ee.Write("			{\r\n");
			ee.Write("				if(components != null)\r\n");
			ee.Write("				{\r\n");
			ee.Write("					components.Dispose();\r\n");
			ee.Write("				}\r\n");
			ee.Write("			}\r\n");
			ee.Write("			base.Dispose( disposing );\r\n");
			ee.Write("		}\r\n");
			ee.Write("\r\n");
			ee.Write("		#region Component Designer generated code\r\n");
			ee.Write("		/// <summary>\r\n");
			ee.Write("		/// Required method for Designer support - do not modify\r\n");
			ee.Write("		/// the contents of this method with the code editor.\r\n");
			ee.Write("		/// </summary>\r\n");
			ee.Write("		private void InitializeComponent()\r\n");
			ee.Write("		{\r\n");
			ee.Write("			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NavigationHeader));\r\n");
			ee.Write("			this.closeBttn = new System.Windows.Forms.Button();\r\n");
			ee.Write("			this.picture = new System.Windows.Forms.PictureBox();\r\n");
			ee.Write("			this.label = new System.Windows.Forms.Label();\r\n");
			ee.Write("			this.SuspendLayout();\r\n");
			ee.Write("			//\r\n");
			ee.Write("			// closeBttn\r\n");
			ee.Write("			//\r\n");
			ee.Write("			this.closeBttn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)\r\n");
			ee.Write("				| System.Windows.Forms.AnchorStyles.Right)));\r\n");
			ee.Write("			this.closeBttn.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
			ee.Write("			this.closeBttn.Location = new System.Drawing.Point(640, 6);\r\n");
			ee.Write("			this.closeBttn.Name = \"closeBttn\";\r\n");
			ee.Write("			this.closeBttn.Size = new System.Drawing.Size(32, 20);\r\n");
			ee.Write("			this.closeBttn.TabIndex = 0;\r\n");
			ee.Write("			this.closeBttn.Text = \"X\";\r\n");
			ee.Write("			this.closeBttn.Click += new System.EventHandler(this.closeBttn_Click);\r\n");
			ee.Write("			//\r\n");
			ee.Write("			// picture\r\n");
			ee.Write("			//\r\n");
			ee.Write("			this.picture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)\r\n");
			ee.Write("				| System.Windows.Forms.AnchorStyles.Left)));\r\n");
			ee.Write("			this.picture.BackColor = System.Drawing.Color.Transparent;\r\n");
			ee.Write("			this.picture.Location = new System.Drawing.Point(16, 8);\r\n");
			ee.Write("			this.picture.Name = \"picture\";\r\n");
			ee.Write("			this.picture.Size = new System.Drawing.Size(16, 16);\r\n");
			ee.Write("			this.picture.TabIndex = 1;\r\n");
			ee.Write("			this.picture.TabStop = false;\r\n");
			ee.Write("			//\r\n");
			ee.Write("			// label\r\n");
			ee.Write("			//\r\n");
			ee.Write("			this.label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)\r\n");
			ee.Write("				| System.Windows.Forms.AnchorStyles.Left)));\r\n");
			ee.Write("			this.label.BackColor = System.Drawing.Color.Transparent;\r\n");
			ee.Write("			this.label.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
			ee.Write("			this.label.ForeColor = WinUI.Theme.FrmForeL;\r\n");
			ee.Write("			this.label.Location = new System.Drawing.Point(48, 8);\r\n");
			ee.Write("			this.label.Name = \"label\";\r\n");
			ee.Write("			this.label.Size = new System.Drawing.Size(160, 16);\r\n");
			ee.Write("			this.label.TabIndex = 2;\r\n");
			// Same generation-time choice as in Run, read from the same global flag, so both paths
			// emit the same label text for the same setting.
			if (SystemDictionary.Internationalization.RightToLeft == 1)
			{
				ee.Write("			this.label.Text = \"المستـكـشــف\";\r\n");

			}
			else
			{
				ee.Write("		    this.label.Text = \"Customer Navigator\";\r\n");
			}
			ee.Write("			//\r\n");
			ee.Write("			// NavigationHeader\r\n");
			ee.Write("			//\r\n");
			ee.Write("			this.Controls.Add(this.label);\r\n");
			ee.Write("			this.Controls.Add(this.picture);\r\n");
			ee.Write("			this.Controls.Add(this.closeBttn);\r\n");
			ee.Write("			this.Name = \"NavigationHeader\";\r\n");
			// As in Run, the emitted control is always set right-to-left, whatever the flag above
			// chose for the label.
			ee.Write("			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
			ee.Write("			this.Size = new System.Drawing.Size(680, 29);\r\n");
			ee.Write("			this.Paint += new System.Windows.Forms.PaintEventHandler(this.NavigationHeader_Paint);\r\n");
			ee.Write("			this.ResumeLayout(false);\r\n");
			ee.Write("\r\n");
			ee.Write("		}\r\n");
			ee.Write("		#endregion\r\n");
			ee.Write("\r\n");
			ee.Write("		protected override void OnPaintBackground(PaintEventArgs pevent)\r\n");
			ee.Write("		{\r\n");
			ee.Write("			\r\n");
			ee.Write("		}\r\n");
			ee.Write("\r\n");
			// Identical emitted layout code to Run; with a 680 width the traces given there hold
			// here too.
			ee.Write("		protected override void OnLayout(LayoutEventArgs levent)\r\n");
			ee.Write("		{\r\n");
			ee.Write("			if(this.RightToLeft == RightToLeft.Yes)\r\n");
			ee.Write("			{\r\n");
			ee.Write("				this.closeBttn.SetBounds(5, 5, this.closeBttn.Width, this.closeBttn.Height);\r\n");
			ee.Write("				this.picture.SetBounds(this.Size.Width - 5 - this.picture.Width, 7, this.picture.Width, this.picture.Height);\r\n");
			ee.Write("				this.label.SetBounds( this.Size.Width - 5 - this.picture.Width-10 - this.label.Width, 7, this.label.Width, this.label.Height);\r\n");
			ee.Write("			}\r\n");
			ee.Write("			else\r\n");
			ee.Write("			{\r\n");
			ee.Write("				this.closeBttn.SetBounds(this.Size.Width - 5 - this.closeBttn.Width, 5, this.closeBttn.Width, this.closeBttn.Height);\r\n");
			ee.Write("				this.picture.SetBounds(5, 10, this.picture.Width, this.picture.Height);\r\n");
			ee.Write("				this.label.SetBounds(5+this.picture.Width+10, 10, this.label.Width, this.label.Height);\r\n");
			ee.Write("			}\r\n");
			ee.Write("			if (m_form != null)\r\n");
			ee.Write("                if (m_form.Name == \"NavigationForm\")\r\n");
			ee.Write("                    this.closeBttn.Visible = false;\r\n");
			ee.Write("		}\r\n");
			ee.Write("        private void NavigationHeader_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n");
			ee.Write("		{\r\n");
			ee.Write("		\r\n");
			ee.Write("			if (this.DesignMode)\r\n");
			ee.Write("            {\r\n");
			ee.Write("                LinearGradientBrush GBrush = new LinearGradientBrush(\r\n");
			ee.Write("                new Point(0, 0),\r\n");
			ee.Write("                new Point(0, this.Height), ColorTranslator.FromHtml(\"#ff609fd0\"), ColorTranslator.FromHtml(\"#ff025cab\"));\r\n");
			ee.Write("                Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);\r\n");
			ee.Write("                // Fill with gradient\r\n");
			ee.Write("                e.Graphics.FillRectangle(GBrush, rect);\r\n");
			ee.Write("                e.Graphics.DrawRectangle(new Pen(ColorTranslator.FromHtml(\"#ff162981\")), rect);\r\n");
			ee.Write("            }\r\n");
			ee.Write("            else\r\n");
			ee.Write("            {\r\n");
			ee.Write("				LinearGradientBrush GBrush = new LinearGradientBrush(\r\n");
			ee.Write("					new Point(0, 0),\r\n");
			ee.Write("					new Point(0,this.Height),  WinUI.Theme.Header1, WinUI.Theme.Header2);\r\n");
			ee.Write("				Rectangle rect = new Rectangle(0,0,this.Width,this.Height);\r\n");
			ee.Write("				// Fill with gradient\r\n");
			ee.Write("				e.Graphics.FillRectangle(GBrush, rect);\r\n");
			ee.Write("				e.Graphics.DrawRectangle(new Pen(WinUI.Theme.FrmForeD ), rect);\r\n");
			ee.Write("            }\r\n");
			ee.Write("			\r\n");
			ee.Write("		}\r\n");
			ee.Write("		private void closeBttn_Click(object sender, System.EventArgs e)\r\n");
			ee.Write("		{\r\n");
			ee.Write("			if(this.m_form != null)\r\n");
			ee.Write("			this.m_form.Close();\r\n");
			ee.Write("		}\r\n");
			ee.Write("	}\r\n");
			ee.Write("}\r\n");


				// Reached only when every Write succeeded; if any Write throws, control goes to
				// the catch and Close is not called.
				ee.Close();

				
			} 
			catch (Exception e) 
			{
				// The error list replaces the normal result, so callers get one ArrayList type in
				// both cases and must inspect its contents to tell them apart.
				ArrayList returnedErros = new ArrayList();

				// The first item is a fixed marker string that callers can compare against to
				// detect failure; the message and stack trace follow at indexes 1 and 2.
				returnedErros.Add("#$* Exception Occured *$#");
				returnedErros.Add(e.Message);
				returnedErros.Add(e.StackTrace);
				return returnedErros;
			}
			// On success the workspace's OutputCode is returned as is, after Close has run.
			return ee.OutputCode;

		}
	}
}
