/*
 * Generates the C# source of a Windows Forms user control named Navigator in the
 * NavigationControls namespace. Run writes that source to Navigator.cs under a given folder, while
 * RunExe collects it through an in-memory workspace and returns it. Each constructor builds a
 * system dictionary from the tree view and settings lists through
 * CaltaVio.FactorySystemDictionary. The emitting methods read only the static
 * SystemDictionary.Internationalization.RightToLeft flag, which fixes label texts, control
 * direction and gradient colour order at generation time. Both emitters write the same text in the
 * same order, so a change to the generated control must be made in both. The generated control
 * shows one LabelButton per visible top-level menu item of its host form, plus a list box of open
 * MDI child forms that it keeps current through MdiChildActivate and each child's Closed event.
 */
namespace QualeZo
{
	/// <summary>
	/// Holds the tree view and factory settings it was built with, plus the dictionary the factory
	/// returns. Run and RunExe leave these fields untouched and open a fresh workspace on every
	/// call, so either can be called repeatedly on one instance.
	/// </summary>
	public class ZalroRixNavigatorTemplate
	{
		/// <summary>
		/// Built once, by whichever constructor ran. Each overload passes a different set of
		/// arguments to GetSysDic, so the contents depend on the overload used.
		/// </summary>
		private CaltaVio.SystemDic SysDic; 
		private SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
		/// <summary>
		/// Holds the same array reference the caller passed, so changes the caller makes to these
		/// lists later are visible through this field.
		/// </summary>
		System.Collections.ArrayList[] factorySettingsData; 
		
		/// <summary>
		/// Shortest overload: only the tree view and the factory settings reach GetSysDic.
		/// </summary>
		public ZalroRixNavigatorTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,System.Collections.ArrayList [] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView,factorySettingsData);
		}
		
		/// <summary>
		/// Also forwards the template settings and the progress form to GetSysDic. Neither is
		/// stored on this instance, so they matter only during construction.
		/// </summary>
		public ZalroRixNavigatorTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,System.Collections.ArrayList [] factorySettingsData,System.Collections.ArrayList templateSettingsData,ProgressForms.ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm);
		}

	    /// <summary>
	    /// Widest overload: adds project info and executor settings to the GetSysDic call. As in
	    /// the other overloads, only treeView and factorySettingsData are kept in fields.
	    /// </summary>
	    public ZalroRixNavigatorTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,System.Collections.ArrayList [] factorySettingsData,System.Collections.ArrayList templateSettingsData,ProgressForms.ProgressFrm2 progreesFrm,System.Collections.ArrayList ProjectInfo,System.Collections.ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm,ProjectInfo,executorSettingsData);
		}
		
		/// <summary>
		/// Writes the control's source straight to a file, one SW.Write per chunk, in the order the
		/// chunks must appear. Nothing is returned. There is no catch here, so an exception from
		/// the workspace leaves this method before SW.Close is called.
		/// </summary>
		public void Run(string generation_path_to_go)
        {
            // Adds the separator so the file name can be appended; for example, a folder value of
            // "gen" yields "gen\Navigator.cs".
            generation_path_to_go += "\\";
		    // The workspace is opened on the full path when it is constructed, and every later
		    // Write appends to it until Close.
		    CodeModifierLib.WorkSpace SW=new CodeModifierLib.WorkSpace(generation_path_to_go+"Navigator.cs");
			// The emitted text uses CRLF line ends and literal tabs throughout, so each tab or
			// "\r\n" written here is exactly what appears in the generated file.
			SW.Write("\r\n"); 
			SW.Write("using System;\r\n");
			SW.Write("using System.Collections;\r\n");
			SW.Write("using System.ComponentModel;\r\n");
			SW.Write("using System.Drawing;\r\n");
			SW.Write("using System.Data;\r\n");
			SW.Write("using System.Windows.Forms;\r\n");
			SW.Write("using System.Drawing.Drawing2D;\r\n");
			SW.Write("using System.Threading ;\r\n");
			SW.Write("using System.Globalization;\r\n");
			SW.Write("\r\n"); 
			// LabelButton_Click in the emitted class refers to NavigationControls.NavigationForm
			// and uses NavigationForm unqualified, so the generated class relies on that type
			// being in this same namespace.
			SW.Write("namespace NavigationControls\r\n"); 
			SW.Write("{\r\n"); 
			SW.Write("\t/// <summary>\r\n"); 
			SW.Write("\t/// Summary description for Navigator.\r\n"); 
			SW.Write("\t/// </summary>\r\n"); 
			SW.Write("\tpublic class Navigator : System.Windows.Forms.UserControl\r\n"); 
			SW.Write("\t{\r\n"); 
			// This static counter is shadowed by a local of the same name inside the MainForm
			// setter. The setter's image numbering therefore starts at zero on every assignment
			// and never touches this field.
			SW.Write("\t\tstatic int counter=0;\r\n"); 
			SW.Write("\t\tprivate System.Windows.Forms.ImageList imageList;\r\n"); 
			SW.Write("\t\tprivate System.Windows.Forms.Button closeBttn;\r\n"); 
			SW.Write("\t\tpublic System.Windows.Forms.ListBox listBox;\r\n"); 
			SW.Write("\t\tprivate System.Windows.Forms.Label navLabel;\r\n"); 
			SW.Write("\t\tprivate System.Windows.Forms.Label winLabel;\r\n"); 
			SW.Write("\t\tprivate System.ComponentModel.IContainer components;\r\n"); 
			SW.Write("\r\n"); 
			// Emitted as a comment line, so the constant is not part of the compiled control.
			SW.Write("\t\t////////\t\tconst int WS_EX_LAYOUTRTL = 0x400000;\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t/// <summary>\r\n"); 
			SW.Write("\t\t/// This is in a hack to get around the order of events problem.  <br/>\r\n"); 
			SW.Write("\t\t/// When an MDI child is closed, the MdiChildActivate event doesn't tell you\r\n"); 
			SW.Write("\t\t/// what is happening (is child activating, openning or closing).  So, when\r\n"); 
			SW.Write("\t\t/// a form is first activated we monitor the Closed event for the form.  When\r\n"); 
			SW.Write("\t\t/// the form is Closed, we get an event notification, but the MdiActivate event\r\n"); 
			SW.Write("\t\t/// occurs again.  The problem is that the closed form is still included in the\r\n"); 
			SW.Write("\t\t/// list of MdiChildren, even though it has been closed.  This list is used\r\n"); 
			SW.Write("\t\t/// to hold a ref to a closed form, so that when the MdiChildActivate event occurs\r\n"); 
			SW.Write("\t\t/// we can check to see whether a form should really be included in the MdiChildItems\r\n"); 
			SW.Write("\t\t/// displayed in the menu.\r\n"); 
			SW.Write("\t\t/// </summary>\r\n"); 
			SW.Write("\t\tprivate ArrayList m_closedForms = new ArrayList();\r\n"); 
			SW.Write("\t\tbool skipSelection = false;\r\n"); 
			// height counts the menu buttons already placed and drives their vertical position in
			// the MainForm setter.
			SW.Write("\t\tprivate int height = 0;\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t// the form that owns the navigator\r\n"); 
			// Assigned only by the MainForm setter, and only with a non-null form. BuildMdiList
			// (through MainForm) and LabelButton_Click both read it.
			SW.Write("\t\tprivate System.Windows.Forms.Form m_form;\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t/// <summary>\r\n"); 
			SW.Write("\t\t/// for maintaining order\r\n"); 
			SW.Write("\t\t/// </summary>\r\n"); 
			// m_mdiItems receives the forms collected by BuildMdiList, while m_menuItems below
			// receives the forms RenderMdiList actually adds to the list box.
			SW.Write("\t\tprivate ArrayList m_mdiItems = new ArrayList();\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t/// <summary>\r\n"); 
			SW.Write("\t\t/// for maintaining order\r\n"); 
			SW.Write("\t\t/// </summary>\r\n"); 
			SW.Write("\t\tprivate ArrayList m_menuItems = new ArrayList();\r\n"); 
			SW.Write("\t\t\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t/// <summary>\r\n"); 
			SW.Write("\t\t/// to find the menuitem by form - used when a form closes\r\n"); 
			SW.Write("\t\t/// </summary>\r\n"); 
			SW.Write("\t\tprivate Hashtable m_menuItemsHash = new Hashtable();\r\n"); 
			// One field is reused for every button the setter creates. After the loop it refers
			// only to the last button; the others are reachable through Controls.
			SW.Write("\t\tprivate LabelButton LabelBtn ;\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t/// <summary>\r\n"); 
			SW.Write("\t\t/// The Form that owns the navigator\r\n"); 
			SW.Write("\t\t/// </summary>\r\n"); 
			// The setter does all of the menu-button layout. A null value is ignored entirely and
			// leaves m_form as it was. Any other value replaces the form, is passed to
			// WinUI.Updator, and produces one button per visible top-level menu item.
			SW.Write("\t\tpublic System.Windows.Forms.Form MainForm\r\n"); 
			SW.Write("\t\t{\r\n"); 
			SW.Write("\t\t\tget { return m_form; }\r\n"); 
			SW.Write("\t\t\tset{\r\n"); 
			SW.Write("\t\t\t if (value != null)\r\n"); 
			SW.Write("                \r\n"); 
			SW.Write("\t\t\t\t{\r\n"); 
			// When a user ID exists, the control is emptied and rebuilt and height returns to
			// zero, so the buttons start again at the top. Without a user ID, height keeps its
			// earlier value, and new buttons are placed below any from an earlier assignment.
			SW.Write("\t\t\t\t   if (WinUI.MainFrm.GetUserID() != null)\r\n"); 
			SW.Write("\t\t\t\t\t\t{\r\n"); 
			SW.Write("\t\t\t\t\t\t\tthis.Controls.Clear();\r\n"); 
			SW.Write("\t\t\t\t\t\t\tNavigatorControls();\r\n"); 
			SW.Write("\t\t\t\t\t\t\theight = 0;\r\n"); 
			SW.Write("\t\t\t\t\t\t}\r\n"); 
			// The form must be stored before the loop, because the loop reads m_form.Menu.
			SW.Write("\t\t\t\t\tm_form = value;\r\n"); 
			SW.Write("\t\t\t\t\tWinUI.Updator.MainForm = value;\r\n"); 
			SW.Write("\t\t\t\t\tint counter = 0 ;\r\n"); 
			// The file list is read once, before the loop, from the process's current directory.
			// Image lookup therefore depends on that directory at the moment MainForm is set.
			SW.Write("\t\t\t\t\tstring[] images = System.IO.Directory.GetFiles(System.IO.Directory.GetCurrentDirectory(), \"*.*\");\r\n"); 
			// Requires the host form to have a Menu. Each visible top-level item becomes one
			// button. Hidden items are skipped without advancing counter or height.
			SW.Write("\t\t\t\t\tforeach(MenuItem mi in m_form.Menu.MenuItems)\r\n"); 
			SW.Write("\t\t\t\t\t{\r\n"); 
			SW.Write("\t\t\t\t\t if (mi.Visible)\r\n"); 
			SW.Write("\t\t\t\t\t\t\t{\r\n"); 
			SW.Write("\t\t\t\t\t\tLabelBtn = new LabelButton();\r\n"); 
			// Asterisks are removed from the menu text before it becomes the button label.
			SW.Write("\t\t\t\t\t\tLabelBtn.LabelText = mi.Text.Replace(\"*\",\"\");\r\n"); 
			SW.Write("\t\t\t\t\t\tLabelBtn.ForeColor = WinUI.Theme.FrmForeD;\r\n"); 
			// Each button sits 26 pixels below the previous one, starting at y = 50: the first is
			// at 50, the second at 76, the third at 102.
			SW.Write("\t\t\t\t\t\tLabelBtn.Location = new System.Drawing.Point(0, 50 + 26*height);\r\n"); 
			SW.Write("\t\t\t\t\t\theight = height + 1;\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t\t\t\t\tforeach(string str in images)\r\n"); 
			SW.Write("\t\t\t\t\t\t{\r\n"); 
			// There are two escaping layers here. The generator string holds four backslashes, and
			// the generated source gets '\\', which compiles to one backslash character. The path
			// is therefore split on directory separators, and the last part is the bare file name.
			SW.Write("\t\t\t\t\t\t\tstring[] parts = str.Split('\\\\');\r\n"); 
			SW.Write("\t\t\t\t\t\t\tstring fileName = parts[parts.Length-1];\r\n"); 
			// Dropping the last four characters removes a dot plus a three-letter extension:
			// "menu2.gif" becomes "menu2".
			SW.Write("\t\t\t\t\t\t\tfileName = fileName.Substring(0, fileName.Length-4);\r\n"); 
			SW.Write("\t\t\t\t\t\t\t\r\n"); 
			// counter advances only for visible items, so a button's image is chosen by its
			// position among visible items. With menus File (visible), Tools (hidden) and Help
			// (visible), Help is number 1 and uses menu1.gif.
			SW.Write("\t\t\t\t\t\t\tif(\"menu\"+counter == fileName)\r\n"); 
			SW.Write("\t\t\t\t\t\t\t{\r\n"); 
			// The bitmap is loaded from the rebuilt name plus ".gif", relative to the current
			// directory. The first match ends the search for this button.
			SW.Write("\t\t\t\t\t\t\t\tBitmap bmp = new Bitmap(fileName+\".gif\");\r\n"); 
			SW.Write("\t\t\t\t\t\t\t\tthis.imageList.Images.Add(bmp);\r\n"); 
			SW.Write("\t\t\t\t\t\t\t\tLabelBtn.Image = bmp;\r\n"); 
			SW.Write("\t\t\t\t\t\t\t\tbreak;\r\n"); 
			SW.Write("\t\t\t\t\t\t\t}\r\n"); 
			SW.Write("\t\t\t\t\t\t}\r\n"); 
			// The menu item travels in Tag; LabelButton_Click casts Tag back to MenuItem to build
			// the NavigationForm.
			SW.Write("\t\t\t\t\t\tLabelBtn.Tag = mi;\r\n"); 
			// LabelIndex holds the same visible-item number that was used for the image lookup.
			SW.Write("\t\t\t\t\t\tLabelBtn.LabelIndex = counter;\r\n"); 
			SW.Write("\t\t\t\t\t\tLabelBtn.Click += new System.EventHandler(LabelButton_Click);\r\n"); 
			SW.Write("\t\t\t\t\t\tcounter++;\r\n"); 
			SW.Write("\t\t\t\t\t\tthis.Controls.Add(LabelBtn);\r\n"); 
			SW.Write("\t\t\t\t\t}\r\n"); 
			SW.Write("\t\t\t\t\t}\r\n"); 
			SW.Write("\t\t\t\t}\r\n"); 
			SW.Write("\t\t\t}\r\n"); 
			SW.Write("\t\t}\r\n"); 
			SW.Write("\r\n"); 
			// InitializeComponent must run first, because DisplayMember is set on the list box
			// that it creates.
			SW.Write("\t\tpublic Navigator()\r\n"); 
			SW.Write("\t\t{\r\n"); 
			SW.Write("\t\t\t// This call is required by the Windows.Forms Form Designer.\r\n"); 
			SW.Write("\t\t\t\r\n"); 
			SW.Write("\t\t\tInitializeComponent();\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t\t// TODO: Add any initialization after the InitializeComponent call\r\n"); 
			SW.Write("\t\t\r\n"); 
			// List items are Form objects, so DisplayMember "Text" makes the list show each form's
			// caption.
			SW.Write("\t\t\tthis.listBox.DisplayMember = \"Text\";\r\n"); 
			SW.Write("\t\t\t//this.listView.Visible = false;\r\n"); 
			SW.Write("\t\t}\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t/// <summary>\r\n"); 
			SW.Write("\t\t/// Clean up any resources being used.\r\n"); 
			SW.Write("\t\t/// </summary>\r\n"); 
			// Standard designer dispose pattern: the container, together with the image list
			// registered on it, is disposed only when disposing is true.
			SW.Write("\t\tprotected override void Dispose( bool disposing )\r\n"); 
			SW.Write("\t\t{\r\n"); 
			SW.Write("\t\t\tif( disposing )\r\n"); 
			SW.Write("\t\t\t{\r\n"); 
			SW.Write("\t\t\t\tif(components != null)\r\n"); 
			SW.Write("\t\t\t\t{\r\n"); 
			SW.Write("\t\t\t\t\tcomponents.Dispose();\r\n"); 
			SW.Write("\t\t\t\t}\r\n"); 
			SW.Write("\t\t\t}\r\n"); 
			SW.Write("\t\t\tbase.Dispose( disposing );\r\n"); 
			SW.Write("\t\t}\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t#region Component Designer generated code\r\n"); 
			SW.Write("\t\t/// <summary>\r\n"); 
			SW.Write("\t\t/// Required method for Designer support - do not modify\r\n"); 
			SW.Write("\t\t/// the contents of this method with the code editor.\r\n"); 
			SW.Write("\t\t/// </summary>\r\n"); 
			// The container must exist before the image list, whose constructor registers it with
			// components so that Dispose releases it.
			SW.Write("\t\tprivate void InitializeComponent()\r\n"); 
			SW.Write("\t\t{\r\n"); 
			SW.Write("\t\t\tthis.components = new System.ComponentModel.Container();\r\n"); 
			SW.Write("\t\t\tthis.navLabel = new System.Windows.Forms.Label();\r\n"); 
			SW.Write("\t\t\tthis.winLabel = new System.Windows.Forms.Label();\r\n"); 
			SW.Write("\t\t\tthis.listBox = new System.Windows.Forms.ListBox();\r\n"); 
			SW.Write("\t\t\tthis.imageList = new System.Windows.Forms.ImageList(this.components);\r\n"); 
			SW.Write("\t\t\tthis.closeBttn = new System.Windows.Forms.Button();\r\n"); 
			// Layout is suspended while the children are configured, and it is resumed without an
			// immediate layout pass at the end of this method.
			SW.Write("\t\t\tthis.SuspendLayout();\r\n"); 
			SW.Write("\t\t\t//\r\n"); 
			SW.Write("\t\t\t// navLabel\r\n"); 
			SW.Write("\t\t\t//\r\n"); 
			// Transparent backgrounds on the labels and the close button let the gradient painted
			// by Navigator_Paint show behind them.
			SW.Write("\t\t\tthis.navLabel.BackColor = System.Drawing.Color.Transparent;\r\n"); 
			SW.Write("\t\t\tthis.navLabel.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n"); 
			SW.Write("\t\t\tthis.navLabel.ForeColor = WinUI.Theme.FrmForeL;\r\n"); 
			SW.Write("\t\t\tthis.navLabel.Location = new System.Drawing.Point(40, 8);\r\n"); 
			SW.Write("\t\t\tthis.navLabel.Name = \"navLabel\";\r\n"); 
			SW.Write("\t\t\tthis.navLabel.Size = new System.Drawing.Size(100, 16);\r\n"); 
			SW.Write("\t\t\tthis.navLabel.TabIndex = 1;\r\n"); 
			// The direction switch is read at generation time, not when the control runs, so the
			// generated file holds only one of the two texts. Only the value 1 selects the
			// right-to-left text; any other value selects English.
			if(SystemDictionary.Internationalization.RightToLeft == 1)
            {
			SW.Write("            this.navLabel.Text = \"المستـكـشــف\";\r\n");
			}
			else
			{
			SW.Write("            this.navLabel.Text = \"Navigators\";\r\n");
			}
			SW.Write("\t\t\tthis.navLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n"); 
			SW.Write("\t\t\t//\r\n"); 
			SW.Write("\t\t\t// winLabel\r\n"); 
			SW.Write("\t\t\t//\r\n"); 
			SW.Write("\t\t\tthis.winLabel.BackColor = System.Drawing.Color.Transparent;\r\n"); 
			SW.Write("\t\t\tthis.winLabel.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n"); 
			SW.Write("\t\t\tthis.winLabel.ForeColor = WinUI.Theme.FrmForeL;\r\n"); 
			SW.Write("\t\t\tthis.winLabel.Location = new System.Drawing.Point(40, 216);\r\n"); 
			SW.Write("\t\t\tthis.winLabel.Name = \"winLabel\";\r\n"); 
			SW.Write("\t\t\tthis.winLabel.Size = new System.Drawing.Size(100, 16);\r\n"); 
			SW.Write("\t\t\tthis.winLabel.TabIndex = 2;\r\n"); 
			// This tab-only write has no line end. The text chosen next begins with "\r\n", which
			// closes it as a whitespace line before the Text assignment.
			SW.Write("\t\t\t");
			if(SystemDictionary.Internationalization.RightToLeft == 1)
            {
			SW.Write("\r\n            this.winLabel.Text = \"النوافذ المفـتـوحـة\";\r\n");
            }
            else
            {
			SW.Write("\r\n            this.winLabel.Text = \"Open Windows\";\r\n");
            }
			// The leading "\r\n" follows a line that has already ended, so the generated file gets
			// a blank line here.
			SW.Write("\r\n\t\t\tthis.winLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n"); 
			SW.Write("\t\t\t//\r\n"); 
			SW.Write("\t\t\t// listBox\r\n"); 
			SW.Write("\t\t\t//\r\n"); 
			SW.Write("\t\t\tthis.listBox.BackColor = WinUI.Theme.LstBack;\r\n"); 
			SW.Write("\t\t\tthis.listBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;\r\n"); 
			SW.Write("\t\t\tthis.listBox.ForeColor =  WinUI.Theme.FrmForeD;\r\n"); 
			// This is only a starting position. OnLayout moves the list box to (24, 296) whenever
			// layout runs, so these coordinates hold only until the first layout pass.
			SW.Write("\t\t\tthis.listBox.Location = new System.Drawing.Point(24, 240);\r\n"); 
			SW.Write("\t\t\tthis.listBox.Name = \"listBox\";\r\n"); 
			SW.Write("\t\t\tthis.listBox.Size = new System.Drawing.Size(125, 145);\r\n"); 
			SW.Write("\t\t\tthis.listBox.TabIndex = 3;\r\n"); 
			if(SystemDictionary.Internationalization.RightToLeft == 1)
            {
			// Matches the control-level direction emitted further down, so the list reads in the
			// same direction as the rest of the control.
			SW.Write("\r\n\t\t\tthis.listBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
            }
            else
            {
			SW.Write("\r\n           this.listBox.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
            }
			SW.Write("\r\n\t\t\tthis.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);\r\n"); 
			SW.Write("\t\t\t//\r\n"); 
			SW.Write("\t\t\t// imageList\r\n"); 
			SW.Write("\t\t\t//\r\n"); 
			// Images added to this list are held at 25 by 25 pixels.
			SW.Write("\t\t\tthis.imageList.ImageSize = new System.Drawing.Size(25, 25);\r\n"); 
			SW.Write("\t\t\tthis.imageList.TransparentColor = System.Drawing.Color.Transparent;\r\n"); 
			SW.Write("\t\t\t//\r\n"); 
			SW.Write("\t\t\t// closeBttn\r\n"); 
			SW.Write("\t\t\t//\r\n"); 
			SW.Write("\t\t\tthis.closeBttn.BackColor = System.Drawing.Color.Transparent;\r\n"); 
			SW.Write("\t\t\tthis.closeBttn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;\r\n"); 
			SW.Write("\t\t\tthis.closeBttn.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 5.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n"); 
			SW.Write("\t\t\tthis.closeBttn.ForeColor = System.Drawing.Color.White;\r\n"); 
			SW.Write("\t\t\tthis.closeBttn.Location = new System.Drawing.Point(152, 8);\r\n"); 
			SW.Write("\t\t\tthis.closeBttn.Name = \"closeBttn\";\r\n"); 
			SW.Write("\t\t\tthis.closeBttn.Size = new System.Drawing.Size(16, 16);\r\n"); 
			SW.Write("\t\t\tthis.closeBttn.TabIndex = 5;\r\n"); 
			SW.Write("\t\t\tthis.closeBttn.Text = \"X\";\r\n"); 
			SW.Write("\t\t\tthis.closeBttn.Click += new System.EventHandler(this.closeBttn_Click);\r\n"); 
			SW.Write("\t\t\t//\r\n"); 
			SW.Write("\t\t\t// Navigator\r\n"); 
			SW.Write("\t\t\t//\r\n"); 
			// Emitted as a comment, so the close button is configured but not added to Controls
			// here; OnLayout still positions it.
			SW.Write("\t\t\t//this.Controls.Add(this.closeBttn);\r\n"); 
			SW.Write("\t\t\tthis.Controls.Add(this.listBox);\r\n"); 
			SW.Write("\t\t\tthis.Controls.Add(this.winLabel);\r\n"); 
			SW.Write("\t\t\tthis.Controls.Add(this.navLabel);\r\n"); 
			SW.Write("\t\t\tthis.Name = \"Navigator\";\r\n"); 
			// The control's own direction, also fixed at generation time. OnLayout reads it back
			// at run time to choose its branch.
			if(SystemDictionary.Internationalization.RightToLeft == 1)
            {
			SW.Write("\r\n\t\t\tthis.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
            }
            else
            {
			SW.Write("\r\n           this.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
            }
			// 170 by 512 pixels. OnLayout's right-to-left widths and x offsets are computed from
			// this.Width.
			SW.Write("\r\n\t\t\tthis.Size = new System.Drawing.Size(170, 512);\r\n"); 
			// The Paint handler fills the whole client area with the gradient emitted below.
			SW.Write("\t\t\tthis.Paint += new System.Windows.Forms.PaintEventHandler(this.Navigator_Paint);\r\n"); 
			SW.Write("\t\t\tthis.ResumeLayout(false);\r\n"); 
			SW.Write("\r\n");
			SW.Write("\t\t}\r\n"); 
			SW.Write("\t\t#endregion\r\n"); 
			SW.Write("\r\n");
			SW.Write("\r\n");
			// Called from the MainForm setter right after Controls.Clear. Its final Controls.Add
			// calls use the fields, so the list box from InitializeComponent, with its items and
			// selection handler, returns to the control together with both labels. The setter then
			// adds the menu buttons after them.
			SW.Write("         private void NavigatorControls()\r\n"); 
			SW.Write("        {\r\n"); 
			SW.Write("            Label navLabel = new System.Windows.Forms.Label();\r\n"); 
			SW.Write("            Label winLabel = new System.Windows.Forms.Label();\r\n"); 
			SW.Write("            ListBox listBox = new System.Windows.Forms.ListBox();\r\n"); 
			SW.Write("            ImageList imageList = new System.Windows.Forms.ImageList(this.components);\r\n"); 
			SW.Write("           \r\n"); 
			SW.Write("            navLabel.BackColor = System.Drawing.Color.Transparent;\r\n"); 
			SW.Write("            navLabel.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n"); 
			SW.Write("            navLabel.ForeColor = WinUI.Theme.FrmForeL;\r\n"); 
			SW.Write("            navLabel.Location = new System.Drawing.Point(40, 8);\r\n"); 
			SW.Write("            navLabel.Name = \"navLabel\";\r\n"); 
			SW.Write("            navLabel.Size = new System.Drawing.Size(100, 16);\r\n"); 
			SW.Write("            navLabel.TabIndex = 1;\r\n"); 
			// Same generation-time choice as in InitializeComponent. Both places read the same
			// flag, so the label text does not change when the setter rebuilds the control.
			if(SystemDictionary.Internationalization.RightToLeft == 1)
            {
			SW.Write("\r\n            this.navLabel.Text = \"المستـكـشــف\";\r\n");
            }
            else
			{
			SW.Write("\r\n            this.navLabel.Text = \"Navigators\";\r\n");
			}
			SW.Write("\r\n            navLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n"); 
			SW.Write("            winLabel.BackColor = System.Drawing.Color.Transparent;\r\n"); 
			SW.Write("            winLabel.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n"); 
			SW.Write("            winLabel.ForeColor = WinUI.Theme.FrmForeL;\r\n"); 
			SW.Write("            winLabel.Location = new System.Drawing.Point(40, 216);\r\n"); 
			SW.Write("            winLabel.Name = \"winLabel\";\r\n"); 
			SW.Write("            winLabel.Size = new System.Drawing.Size(100, 16);\r\n"); 
			SW.Write("            winLabel.TabIndex = 2;\r\n"); 
			SW.Write("\t\t\t");
			if(SystemDictionary.Internationalization.RightToLeft == 1)
            {
			SW.Write("\r\n            this.winLabel.Text = \"النوافذ المفـتـوحـة\";\r\n");
            }
            else
            {
			SW.Write("\r\n            this.winLabel.Text = \"Open Windows\";\r\n");
            }
			SW.Write("\r\n            winLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n"); 
			SW.Write("            listBox.BackColor = WinUI.Theme.LstBack;\r\n"); 
			SW.Write("            listBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;\r\n"); 
			SW.Write("            listBox.ForeColor = WinUI.Theme.FrmForeD;\r\n"); 
			SW.Write("            listBox.Location = new System.Drawing.Point(24, 240);\r\n"); 
			SW.Write("            listBox.Name = \"listBox\";\r\n");
			SW.Write("            listBox.Size = new System.Drawing.Size(125, 145);\r\n"); 
			SW.Write("            listBox.TabIndex = 3;\r\n"); 
			if(SystemDictionary.Internationalization.RightToLeft == 1)
            {
			SW.Write("\r\n\t\t\tthis.listBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
            }
            else
			{
			SW.Write("\r\n           this.listBox.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
			}
			SW.Write("\r\n            listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);\r\n"); 
			SW.Write("            imageList.ImageSize = new System.Drawing.Size(25, 25);\r\n"); 
			SW.Write("            imageList.TransparentColor = System.Drawing.Color.Transparent;\r\n"); 
			SW.Write("\r\n"); 
			// Added in the same order as in InitializeComponent: list box first, then the two
			// labels.
			SW.Write("            this.Controls.Add(this.listBox);\r\n"); 
			SW.Write("            this.Controls.Add(this.winLabel);\r\n"); 
			SW.Write("            this.Controls.Add(this.navLabel);\r\n"); 
			SW.Write("        }\r\n"); 
			SW.Write("\r\n");
			SW.Write("\r\n");
			// Only hides the control. Nothing is disposed, so setting Visible back to true
			// restores it with its list intact.
			SW.Write("\t\tprivate void closeBttn_Click(object sender, System.EventArgs e)\r\n"); 
			SW.Write("\t\t{\r\n"); 
			SW.Write("\t\t\tthis.Visible=false;\r\n"); 
			SW.Write("\t\t}\r\n"); 
			SW.Write("\r\n"); 
			// Runs on each layout pass. The right-to-left branch positions children relative to
			// the right edge, but the three Location assignments after both branches run every
			// time and replace the x and y of the list box and labels. With Width 170, the list
			// box first gets bounds (20, 344, 130, h), then its location becomes (24, 296) while
			// its width of 130 stays.
			SW.Write("\t\tprotected override void OnLayout(LayoutEventArgs levent)\r\n"); 
			SW.Write("\t\t{\r\n"); 
			SW.Write("\t\t\tif(this.RightToLeft == RightToLeft.Yes)\r\n"); 
			SW.Write("\t\t\t{\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t\t\tthis.closeBttn.SetBounds(5, 5, this.closeBttn.Width, this.closeBttn.Height);\r\n"); 
			SW.Write("\t\t\t\tthis.listBox.SetBounds(20, 344, this.Width-40, this.listBox.Height);\r\n"); 
			// Right-aligned with a 35-pixel margin: with Width 170 and a label width of 100, x =
			// 170 - 35 - 100 = 35.
			SW.Write("\t\t\t\tthis.navLabel.SetBounds(this.Width - 35 - this.navLabel.Width, 25, this.navLabel.Width, this.navLabel.Height);\r\n"); 
			SW.Write("\t\t\t\tthis.winLabel.SetBounds(this.Width - 35 - this.winLabel.Width, 320, this.winLabel.Width, this.winLabel.Height);\r\n"); 
			SW.Write("\t\t\t}\r\n"); 
			SW.Write("\t\t\telse\r\n"); 
			SW.Write("\t\t\t{\r\n"); 
			// Left-to-right keeps the close button 5 pixels from the right edge: with Width 170
			// and a button width of 16, x = 149.
			SW.Write("\t\t\t\tthis.closeBttn.SetBounds(this.Width - 5 - this.closeBttn.Width, 5, this.closeBttn.Width, this.closeBttn.Height);\r\n"); 
			SW.Write("\t\t\t\t//this.listBox.SetBounds(5, 248, this.Width-10, this.listBox.Height);\r\n"); 
			SW.Write("\t\t\t\t//this.navLabel.SetBounds(5, 16, this.navLabel.Width, this.navLabel.Height);\r\n"); 
			SW.Write("\t\t\t\t//this.winLabel.SetBounds(5, 224, this.winLabel.Width, this.winLabel.Height);\r\n"); 
			SW.Write("\t\t\t}\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t\t\r\n"); 
			// These fixed locations apply in both directions and are where the labels and list box
			// end up after every layout.
			SW.Write("\t\t\tthis.winLabel.Location = new System.Drawing.Point(40, 272);\r\n"); 
			SW.Write("\t\t\tthis.navLabel.Location = new System.Drawing.Point(31, 8);\r\n"); 
			SW.Write("\t\t\tthis.listBox.Location = new System.Drawing.Point(24, 296);\r\n"); 
			SW.Write("\t\t}\r\n");
			// The handler written next is wrapped in a block comment, so only the short handler
			// after it is compiled into the generated class.
			SW.Write("         // Having error in handling Selection choice in Search form(Tags problem)\r\n"); 
			SW.Write("\t\t/*private void listBox_SelectedIndexChanged(object sender, System.EventArgs e)\r\n"); 
			SW.Write("\t\t{\r\n"); 
			SW.Write("\t\t\tint counter = 0;\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t\tif(this.listBox.SelectedIndex != -1)\r\n"); 
			SW.Write("\t\t\t{\r\n"); 
			SW.Write("\t\t\t\tint selectedIndex = this.listBox.SelectedIndex;\r\n"); 
			SW.Write("\t\t\t\tif(!skipSelection)\r\n"); 
			SW.Write("\t\t\t\t{\r\n"); 
			SW.Write("\t\t\t\t\tif(((Form) this.listBox.Items[selectedIndex]).Tag != null)\r\n"); 
			SW.Write("\t\t\t\t\t{\r\n"); 
			SW.Write("\t\t\t\t\t\t((Form)((Form) this.listBox.Items[selectedIndex]).Tag).BringToFront();\r\n"); 
			SW.Write("\t\t\t\t\t\tforeach(object o in this.m_mdiItems)\r\n"); 
			SW.Write("\t\t\t\t\t\t{\r\n"); 
			SW.Write("\t\t\t\t\t\t\tSystem.Windows.Forms.Form childForm = (System.Windows.Forms.Form) o;\r\n"); 
			SW.Write("\t\t\t\t\t\t\tif(childForm == (Form)((Form) this.listBox.Items[selectedIndex]).Tag)\r\n"); 
			SW.Write("\t\t\t\t\t\t\t{selectedIndex = counter;}\r\n"); 
			SW.Write("\t\t\t\t\t\t\tcounter++;\r\n"); 
			SW.Write("\t\t\t\t\t\t}\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t\t\t\t}\r\n"); 
			SW.Write("\t\t\t\t\telse\r\n"); 
			SW.Write("\t\t\t\t\t{\r\n"); 
			SW.Write("\t\t\t\t\t\t((System.Windows.Forms.Form) this.listBox.Items[selectedIndex]).BringToFront();\r\n"); 
			SW.Write("\t\t\t\t\t}\r\n"); 
			SW.Write("\t\t\t\t\tskipSelection = true;\r\n"); 
			SW.Write("\t\t\t\t\tthis.listBox.SelectedIndex = selectedIndex;\r\n"); 
			SW.Write("\t\t\t\t\tskipSelection = false;\r\n"); 
			SW.Write("\t\t\t\t}\r\n"); 
			SW.Write("\t\t\t}\r\n"); 
			SW.Write("\t\t}*/\r\n"); 
			// A SelectedIndex of -1 means nothing is selected, which also happens while entries
			// are being removed. Otherwise the selected form is brought to the front. The items
			// are Form objects placed there by RenderMdiList, so the cast holds.
			SW.Write("private void listBox_SelectedIndexChanged(object sender, System.EventArgs e)\r\n"); 
			SW.Write("\t\t{\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t\tif(this.listBox.SelectedIndex != -1)\r\n"); 
			SW.Write("\t\t\t{\r\n"); 
			SW.Write("\t\t\t\t((System.Windows.Forms.Form) this.listBox.Items[this.listBox.SelectedIndex]).BringToFront();\r\n"); 
			SW.Write("\t\t\t}\r\n");
			SW.Write("\t\t\t\t\t\r\n"); 
			SW.Write("\t\t}\r\n"); 
			SW.Write("\t\t/// <summary>\r\n"); 
			SW.Write("\t\t/// Called when an MdiChild is activated, openned or closed in the MainForm\r\n"); 
			SW.Write("\t\t/// </summary>\r\n"); 
			SW.Write("\t\t/// <param name=\"o\"></param>\r\n"); 
			SW.Write("\t\t/// <param name=\"e\"></param>\r\n"); 
			// Rebuilds the open-window list from scratch. Nothing in the generated class
			// subscribes this handler, so the host must attach it to the main form's
			// MdiChildActivate. Old list-box entries must be removed before m_menuItems is
			// cleared, because the removal walks m_menuItems; clearing first would leave stale
			// entries in the list box.
			SW.Write("\t\tpublic void MainForm_MdiChildActivate(object o, EventArgs e)\r\n"); 
			SW.Write("\t\t{\r\n"); 
			SW.Write("\t\t\tRemoveMdiChildrenMenuItems();\r\n"); 
			SW.Write("\t\t\tm_mdiItems.Clear();\r\n"); 
			SW.Write("\t\t\tm_menuItems.Clear();\r\n"); 
			SW.Write("\t\t\tm_menuItemsHash.Clear();\r\n"); 
			SW.Write("\t\t\tBuildMdiList();\r\n"); 
			SW.Write("\t\t\tRenderMdiList();\r\n"); 
			SW.Write("\t\t}\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t/// <summary>\r\n"); 
			SW.Write("\t\t/// Takes care of populating the list of MdiChild MenuItems that should\r\n"); 
			SW.Write("\t\t/// be rendered\r\n"); 
			SW.Write("\t\t/// </summary>\r\n");
			// Collects the forms that should be listed, and requires MainForm to be set because it
			// reads MainForm.MdiChildren. A form found in m_closedForms is skipped once and
			// dropped from that list. For example, with MdiChildren A and B and B just closed,
			// m_mdiItems becomes A and m_closedForms loses B.
			SW.Write("\t\tprivate void BuildMdiList()\r\n"); 
			SW.Write("\t\t{\r\n"); 
			SW.Write("\t\t\tforeach (System.Windows.Forms.Form mdiChild in MainForm.MdiChildren)\r\n"); 
			SW.Write("\t\t\t{\r\n"); 
			SW.Write("\t\t\t\t// see note above explaining the purpose of the m_closedForm list\r\n"); 
			SW.Write("\t\t\t\tif (m_closedForms.Contains(mdiChild))\r\n"); 
			SW.Write("\t\t\t\t{\r\n"); 
			SW.Write("\t\t\t\t\t// form won't included in MdiList so remove form and let it be GC'd\r\n"); 
			SW.Write("\t\t\t\t\tm_closedForms.Remove(mdiChild);\r\n"); 
			SW.Write("\t\t\t\t}\r\n"); 
			SW.Write("\t\t\t\telse if (!m_mdiItems.Contains(mdiChild))\r\n"); 
			SW.Write("\t\t\t\t\tm_mdiItems.Add(mdiChild);\r\n"); 
			SW.Write("\t\t\t}\r\n"); 
			SW.Write("\t\t}\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t/// <summary>\r\n"); 
			SW.Write("\t\t/// Takes care of actually adding the MdiChild MenuItems to the Listbox items\r\n"); 
			SW.Write("\t\t/// </summary>\r\n");
			// Adds every collected form to the list box and to both tracking collections. The
			// Closed handler is removed before it is added, so repeated renders leave exactly one
			// subscription per form rather than one per render.
			SW.Write("\t\tprivate void RenderMdiList()\r\n"); 
			SW.Write("\t\t{\r\n"); 
			// When no child forms remain, nothing is added, so after the removal in
			// MainForm_MdiChildActivate the list box shows no open windows.
			SW.Write("\t\t\tif (m_mdiItems.Count > 0)\r\n"); 
			SW.Write("\t\t\t{\r\n"); 
			SW.Write("\t\t\t\tint pos = 1;\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t\t\tforeach (Object o in m_mdiItems)\r\n"); 
			SW.Write("\t\t\t\t{\r\n"); 
			SW.Write("\t\t\t\t\tSystem.Windows.Forms.Form childForm = (System.Windows.Forms.Form) o;\r\n"); 
			SW.Write("\t\t\t\t\tchildForm.Closed -= new EventHandler(mdiChildForm_Closing);\r\n"); 
			SW.Write("\t\t\t\t\tchildForm.Closed += new EventHandler(mdiChildForm_Closing);\r\n"); 
			SW.Write("\t\t\t\t\t\r\n"); 
			SW.Write("\t\t\t\t\t// add to main menu item\r\n"); 
			SW.Write("\t\t\t\t\tthis.listBox.Items.Add( childForm );\r\n"); 
			SW.Write("\t\t\t\t\t// save so we can clear later\r\n"); 
			SW.Write("\t\t\t\t\tm_menuItems.Add(childForm);\r\n"); 
			SW.Write("\t\t\t\t\t// save so when form closes we can remove menuitem\r\n"); 
			// Keyed and valued by the same form; mdiChildForm_Closing uses the key to find the
			// list entry to remove.
			SW.Write("\t\t\t\t\tm_menuItemsHash[childForm] = childForm;\r\n"); 
			SW.Write("\t\t\t\t}\r\n"); 
			SW.Write("\t\t\t}\r\n"); 
			SW.Write("\t\t}\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t/// <summary>\r\n"); 
			SW.Write("\t\t/// Clears out the current MdiChild items.  This is done so that the list can be rerender.\r\n"); 
			SW.Write("\t\t/// This is a bit brut force, and should be optimized\r\n"); 
			SW.Write("\t\t/// </summary>\r\n");
			// Removes every entry recorded in m_menuItems from the list box. The guard checks
			// m_mdiItems rather than m_menuItems; both are filled by RenderMdiList and trimmed by
			// mdiChildForm_Closing.
			SW.Write("\t\tprivate void RemoveMdiChildrenMenuItems()\r\n"); 
			SW.Write("\t\t{\r\n"); 
			SW.Write("\t\t\tif (m_mdiItems != null && m_mdiItems.Count > 0)\r\n"); 
			SW.Write("\t\t\t{\r\n"); 
			SW.Write("\t\t\t\tforeach (Object o in m_menuItems)\r\n"); 
			SW.Write("\t\t\t\t{\r\n"); 
			SW.Write("\t\t\t\t\tthis.listBox.Items.Remove((System.Windows.Forms.Form)o);\r\n"); 
			SW.Write("\t\r\n"); 
			SW.Write("\t\t\t\t}\r\n"); 
			SW.Write("\t\t\t\tthis.listBox.Refresh();\r\n"); 
			SW.Write("\t\t\t}\r\n"); 
			SW.Write("\t\t}\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("\t\t/// <summary>\r\n"); 
			SW.Write("\t\t/// Handles processing for when a Form closes.\r\n"); 
			SW.Write("\t\t/// </summary>\r\n"); 
			SW.Write("\t\t/// <param name=\"sender\"></param>\r\n"); 
			SW.Write("\t\t/// <param name=\"e\"></param>\r\n"); 
			// Runs when a listed child closes. The form goes into m_closedForms because the next
			// MdiChildActivate still finds it in MdiChildren, and BuildMdiList then skips it. Its
			// list entry and tracking records are removed, and its Closed subscription is dropped.
			SW.Write("\t\tprivate void mdiChildForm_Closing(object sender, EventArgs e)\r\n"); 
			SW.Write("\t\t{\r\n"); 
			SW.Write("\t\t\tSystem.Windows.Forms.Form frm = (System.Windows.Forms.Form) sender;\r\n"); 
			SW.Write("\t\t\tm_closedForms.Add(frm);\r\n"); 
			SW.Write("\t\t\tm_mdiItems.Remove(frm);\r\n"); 
			// Only forms that RenderMdiList recorded have a hash entry. For any other form, only
			// the steps outside this block run.
			SW.Write("\t\t\tif (m_menuItemsHash.ContainsKey(frm))\r\n"); 
			SW.Write("\t\t\t{\r\n"); 
			SW.Write("\t\t\t\tSystem.Windows.Forms.Form mi = (System.Windows.Forms.Form) m_menuItemsHash[frm];\r\n"); 
			SW.Write("\t\t\t\tthis.listBox.Items.Remove(mi);\r\n"); 
			SW.Write("\t\t\t\tfrm.Closed -= new EventHandler(mdiChildForm_Closing);\r\n"); 
			SW.Write("\t\t\t\tm_menuItems.Remove(m_menuItemsHash[frm]);\r\n"); 
			SW.Write("\t\t\t}\r\n"); 
			SW.Write("\t\t \tm_menuItemsHash.Remove(frm);\r\n"); 
			SW.Write("\r\n"); 
			SW.Write("                        // Dev-----------Fixing Closing Bug-----\r\n"); 
			SW.Write("                        //RenderMdiList();\r\n"); 
			// Removes the form by reference once more, which also covers a form that was listed
			// but not found in m_menuItemsHash.
			SW.Write("                        this.listBox.Items.Remove(frm);\r\n"); 
			SW.Write("\t\t}\r\n"); 
			SW.Write("\r\n"); 
			// The gradient runs horizontally from x = 0 to the control's width. In right-to-left
			// output, NavColor1 is at the left edge and NavColor2 at the right. Left-to-right
			// output swaps them, so the colour sequence is mirrored along with the layout.
			SW.Write("\t\tprivate void Navigator_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n"); 
			SW.Write("\t\t{\r\n"); 
			SW.Write("\t\t\t\r\n"); 
			if(SystemDictionary.Internationalization.RightToLeft == 1)
            {
			SW.Write("\r\n          LinearGradientBrush GBrush = new LinearGradientBrush(\r\n"); 
			SW.Write("\t\t\t\tnew Point(0, 0),\r\n"); 
			SW.Write("\t\t\t\tnew Point(this.Width, 0),  WinUI.Theme.NavColor1,WinUI.Theme.NavColor2);\r\n"); 
            }
            else
            {
			SW.Write("\r\n\t\tLinearGradientBrush GBrush = new LinearGradientBrush(\r\n"); 
			SW.Write("\t\t\t\tnew Point(0, 0),\r\n"); 
			SW.Write("\t\t\t\tnew Point(this.Width, 0),WinUI.Theme.NavColor2, WinUI.Theme.NavColor1);\r\n"); 
            }
			SW.Write("\r\n\r\n");
			SW.Write("\t\t\tRectangle rect = new Rectangle(0,0,this.Width,this.Height);\r\n"); 
			SW.Write("\t\t\t// Fill with gradient\r\n"); 
			SW.Write("\t\t\te.Graphics.FillRectangle(GBrush, rect);\r\n"); 
			SW.Write("\t\t}\r\n"); 
			SW.Write("\r\n"); 
			// Opens the navigation window for the clicked menu button. The first existing
			// NavigationForm child found is closed, and no more than one. A new form is then built
			// from the MenuItem kept in the button's Tag and shown inside m_form, which the
			// MainForm setter must already have set.
			SW.Write("\t\tprivate void LabelButton_Click(object sender, System.EventArgs e)\r\n"); 
			SW.Write("\t\t{\r\n"); 
			SW.Write("\t\t\t\r\n"); 
			SW.Write("\t\t\ttry\r\n"); 
			SW.Write("\t\t\t{\r\n"); 
			SW.Write("\t\t\t\tforeach(Form f in this.m_form.MdiChildren)\r\n"); 
			SW.Write("\t\t\t\t{\r\n"); 
			SW.Write("\t\t\t\t\tif(f is NavigationControls.NavigationForm)\r\n"); 
			SW.Write("\t\t\t\t\t{\r\n"); 
			SW.Write("\t\t\t\t\t\tf.Close();\r\n"); 
			SW.Write("\t\t\t\t\t\tbreak;\r\n"); 
			SW.Write("\t\t\t\t\t}\r\n"); 
			SW.Write("\t\t\t\t}\r\n"); 
			SW.Write("\t\t\t\tNavigationForm nf = new NavigationForm((MenuItem)((LabelButton)sender).Tag);\r\n"); 
			SW.Write("\t\t\t\tnf.MdiParent = this.m_form;\r\n"); 
			SW.Write("\t\t\t\tnf.Show();\r\n"); 
			SW.Write("\t\t\t}\r\n"); 
			SW.Write("\t\t\tcatch(Exception ex)\r\n"); 
			SW.Write("\t\t\t{;}\r\n"); 
			SW.Write("\t\t}\r\n"); 
			SW.Write("\t}\r\n"); 
			SW.Write("}\r\n"); 
			// Ends the file session; it is reached only when every write above has completed.
			SW.Close();
		}

		/// <summary>
		/// Produces the same control source as Run, write for write, but into an EXEWorkSpace
		/// rather than a file, and returns what the workspace collected. On any exception it
		/// returns a three-item list instead, whose first element is a marker string, followed by
		/// the message and the stack trace.
		/// </summary>
		public System.Collections.ArrayList RunExe()
        {
		    CodeModifierLib.EXEWorkSpace SW=new CodeModifierLib.EXEWorkSpace();
		    try
		    {
		        // The workspace is started under the bare name Navigator.cs; no destination folder
		        // is involved, unlike Run.
		        SW.StartNewWorkSpace("Navigator.cs");
			    SW.Write("\r\n"); 
			    SW.Write("using System;\r\n");
			    SW.Write("using System.Collections;\r\n");
			    SW.Write("using System.ComponentModel;\r\n");
			    SW.Write("using System.Drawing;\r\n");
			    SW.Write("using System.Data;\r\n");
			    SW.Write("using System.Windows.Forms;\r\n");
			    SW.Write("using System.Drawing.Drawing2D;\r\n");
			    SW.Write("using System.Threading ;\r\n");
			    SW.Write("using System.Globalization;\r\n");
			    SW.Write("\r\n"); 
			    SW.Write("namespace NavigationControls\r\n"); 
			    SW.Write("{\r\n"); 
			    SW.Write("\t/// <summary>\r\n"); 
			    SW.Write("\t/// Summary description for Navigator.\r\n"); 
			    SW.Write("\t/// </summary>\r\n"); 
			    SW.Write("\tpublic class Navigator : System.Windows.Forms.UserControl\r\n"); 
			    SW.Write("\t{\r\n"); 
			    SW.Write("\t\tstatic int counter=0;\r\n"); 
			    SW.Write("\t\tprivate System.Windows.Forms.ImageList imageList;\r\n"); 
			    SW.Write("\t\tprivate System.Windows.Forms.Button closeBttn;\r\n"); 
			    SW.Write("\t\tpublic System.Windows.Forms.ListBox listBox;\r\n"); 
			    SW.Write("\t\tprivate System.Windows.Forms.Label navLabel;\r\n"); 
			    SW.Write("\t\tprivate System.Windows.Forms.Label winLabel;\r\n"); 
			    SW.Write("\t\tprivate System.ComponentModel.IContainer components;\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t////////\t\tconst int WS_EX_LAYOUTRTL = 0x400000;\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t/// <summary>\r\n"); 
			    SW.Write("\t\t/// This is in a hack to get around the order of events problem.  <br/>\r\n"); 
			    SW.Write("\t\t/// When an MDI child is closed, the MdiChildActivate event doesn't tell you\r\n"); 
			    SW.Write("\t\t/// what is happening (is child activating, openning or closing).  So, when\r\n"); 
			    SW.Write("\t\t/// a form is first activated we monitor the Closed event for the form.  When\r\n"); 
			    SW.Write("\t\t/// the form is Closed, we get an event notification, but the MdiActivate event\r\n"); 
			    SW.Write("\t\t/// occurs again.  The problem is that the closed form is still included in the\r\n"); 
			    SW.Write("\t\t/// list of MdiChildren, even though it has been closed.  This list is used\r\n"); 
			    SW.Write("\t\t/// to hold a ref to a closed form, so that when the MdiChildActivate event occurs\r\n"); 
			    SW.Write("\t\t/// we can check to see whether a form should really be included in the MdiChildItems\r\n"); 
			    SW.Write("\t\t/// displayed in the menu.\r\n"); 
			    SW.Write("\t\t/// </summary>\r\n"); 
			    SW.Write("\t\tprivate ArrayList m_closedForms = new ArrayList();\r\n"); 
			    SW.Write("\t\tbool skipSelection = false;\r\n"); 
			    SW.Write("\t\tprivate int height = 0;\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t// the form that owns the navigator\r\n"); 
			    SW.Write("\t\tprivate System.Windows.Forms.Form m_form;\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t/// <summary>\r\n"); 
			    SW.Write("\t\t/// for maintaining order\r\n"); 
			    SW.Write("\t\t/// </summary>\r\n"); 
			    SW.Write("\t\tprivate ArrayList m_mdiItems = new ArrayList();\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t/// <summary>\r\n"); 
			    SW.Write("\t\t/// for maintaining order\r\n"); 
			    SW.Write("\t\t/// </summary>\r\n"); 
			    SW.Write("\t\tprivate ArrayList m_menuItems = new ArrayList();\r\n"); 
			    SW.Write("\t\t\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t/// <summary>\r\n"); 
			    SW.Write("\t\t/// to find the menuitem by form - used when a form closes\r\n"); 
			    SW.Write("\t\t/// </summary>\r\n"); 
			    SW.Write("\t\tprivate Hashtable m_menuItemsHash = new Hashtable();\r\n"); 
			    SW.Write("\t\tprivate LabelButton LabelBtn ;\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t/// <summary>\r\n"); 
			    SW.Write("\t\t/// The Form that owns the navigator\r\n"); 
			    SW.Write("\t\t/// </summary>\r\n"); 
			    SW.Write("\t\tpublic System.Windows.Forms.Form MainForm\r\n"); 
			    SW.Write("\t\t{\r\n"); 
			    SW.Write("\t\t\tget { return m_form; }\r\n"); 
			    SW.Write("\t\t\tset{\r\n"); 
			    SW.Write("\t\t\t if (value != null)\r\n"); 
			    SW.Write("                \r\n"); 
			    SW.Write("\t\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t   if (WinUI.MainFrm.GetUserID() != null)\r\n"); 
			    SW.Write("\t\t\t\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t\t\t\tthis.Controls.Clear();\r\n"); 
			    SW.Write("\t\t\t\t\t\t\tNavigatorControls();\r\n"); 
			    SW.Write("\t\t\t\t\t\t\theight = 0;\r\n"); 
			    SW.Write("\t\t\t\t\t\t}\r\n"); 
			    SW.Write("\t\t\t\t\tm_form = value;\r\n"); 
			    SW.Write("\t\t\t\t\tWinUI.Updator.MainForm = value;\r\n"); 
			    SW.Write("\t\t\t\t\tint counter = 0 ;\r\n"); 
			    SW.Write("\t\t\t\t\tstring[] images = System.IO.Directory.GetFiles(System.IO.Directory.GetCurrentDirectory(), \"*.*\");\r\n"); 
			    SW.Write("\t\t\t\t\tforeach(MenuItem mi in m_form.Menu.MenuItems)\r\n"); 
			    SW.Write("\t\t\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t\t if (mi.Visible)\r\n"); 
			    SW.Write("\t\t\t\t\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t\t\tLabelBtn = new LabelButton();\r\n"); 
			    SW.Write("\t\t\t\t\t\tLabelBtn.LabelText = mi.Text.Replace(\"*\",\"\");\r\n"); 
			    SW.Write("\t\t\t\t\t\tLabelBtn.ForeColor = WinUI.Theme.FrmForeD;\r\n"); 
			    SW.Write("\t\t\t\t\t\tLabelBtn.Location = new System.Drawing.Point(0, 50 + 26*height);\r\n"); 
			    SW.Write("\t\t\t\t\t\theight = height + 1;\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t\t\t\t\tforeach(string str in images)\r\n"); 
			    SW.Write("\t\t\t\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t\t\t\tstring[] parts = str.Split('\\\\');\r\n"); 
			    SW.Write("\t\t\t\t\t\t\tstring fileName = parts[parts.Length-1];\r\n"); 
			    SW.Write("\t\t\t\t\t\t\tfileName = fileName.Substring(0, fileName.Length-4);\r\n"); 
			    SW.Write("\t\t\t\t\t\t\t\r\n"); 
			    SW.Write("\t\t\t\t\t\t\tif(\"menu\"+counter == fileName)\r\n"); 
			    SW.Write("\t\t\t\t\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t\t\t\t\tBitmap bmp = new Bitmap(fileName+\".gif\");\r\n"); 
			    SW.Write("\t\t\t\t\t\t\t\tthis.imageList.Images.Add(bmp);\r\n"); 
			    SW.Write("\t\t\t\t\t\t\t\tLabelBtn.Image = bmp;\r\n"); 
			    SW.Write("\t\t\t\t\t\t\t\tbreak;\r\n"); 
			    SW.Write("\t\t\t\t\t\t\t}\r\n"); 
			    SW.Write("\t\t\t\t\t\t}\r\n"); 
			    SW.Write("\t\t\t\t\t\tLabelBtn.Tag = mi;\r\n"); 
			    SW.Write("\t\t\t\t\t\tLabelBtn.LabelIndex = counter;\r\n"); 
			    SW.Write("\t\t\t\t\t\tLabelBtn.Click += new System.EventHandler(LabelButton_Click);\r\n"); 
			    SW.Write("\t\t\t\t\t\tcounter++;\r\n"); 
			    SW.Write("\t\t\t\t\t\tthis.Controls.Add(LabelBtn);\r\n"); 
			    SW.Write("\t\t\t\t\t}\r\n"); 
			    SW.Write("\t\t\t\t\t}\r\n"); 
			    SW.Write("\t\t\t\t}\r\n"); 
			    SW.Write("\t\t\t}\r\n"); 
			    SW.Write("\t\t}\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\tpublic Navigator()\r\n"); 
			    SW.Write("\t\t{\r\n"); 
			    SW.Write("\t\t\t// This call is required by the Windows.Forms Form Designer.\r\n"); 
			    SW.Write("\t\t\t\r\n"); 
			    SW.Write("\t\t\tInitializeComponent();\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t\t// TODO: Add any initialization after the InitializeComponent call\r\n"); 
			    SW.Write("\t\t\r\n"); 
			    SW.Write("\t\t\tthis.listBox.DisplayMember = \"Text\";\r\n"); 
			    SW.Write("\t\t\t//this.listView.Visible = false;\r\n"); 
			    SW.Write("\t\t}\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t/// <summary>\r\n"); 
			    SW.Write("\t\t/// Clean up any resources being used.\r\n"); 
			    SW.Write("\t\t/// </summary>\r\n"); 
			    SW.Write("\t\tprotected override void Dispose( bool disposing )\r\n"); 
			    SW.Write("\t\t{\r\n"); 
			    SW.Write("\t\t\tif( disposing )\r\n"); 
			    SW.Write("\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\tif(components != null)\r\n"); 
			    SW.Write("\t\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t\tcomponents.Dispose();\r\n"); 
			    SW.Write("\t\t\t\t}\r\n"); 
			    SW.Write("\t\t\t}\r\n"); 
			    SW.Write("\t\t\tbase.Dispose( disposing );\r\n"); 
			    SW.Write("\t\t}\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t#region Component Designer generated code\r\n"); 
			    SW.Write("\t\t/// <summary>\r\n"); 
			    SW.Write("\t\t/// Required method for Designer support - do not modify\r\n"); 
			    SW.Write("\t\t/// the contents of this method with the code editor.\r\n"); 
			    SW.Write("\t\t/// </summary>\r\n"); 
			    SW.Write("\t\tprivate void InitializeComponent()\r\n"); 
			    SW.Write("\t\t{\r\n"); 
			    SW.Write("\t\t\tthis.components = new System.ComponentModel.Container();\r\n"); 
			    SW.Write("\t\t\tthis.navLabel = new System.Windows.Forms.Label();\r\n"); 
			    SW.Write("\t\t\tthis.winLabel = new System.Windows.Forms.Label();\r\n"); 
			    SW.Write("\t\t\tthis.listBox = new System.Windows.Forms.ListBox();\r\n"); 
			    SW.Write("\t\t\tthis.imageList = new System.Windows.Forms.ImageList(this.components);\r\n"); 
			    SW.Write("\t\t\tthis.closeBttn = new System.Windows.Forms.Button();\r\n"); 
			    SW.Write("\t\t\tthis.SuspendLayout();\r\n"); 
			    SW.Write("\t\t\t//\r\n"); 
			    SW.Write("\t\t\t// navLabel\r\n"); 
			    SW.Write("\t\t\t//\r\n"); 
			    SW.Write("\t\t\tthis.navLabel.BackColor = System.Drawing.Color.Transparent;\r\n"); 
			    SW.Write("\t\t\tthis.navLabel.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n"); 
			    SW.Write("\t\t\tthis.navLabel.ForeColor = WinUI.Theme.FrmForeL;\r\n"); 
			    SW.Write("\t\t\tthis.navLabel.Location = new System.Drawing.Point(40, 8);\r\n"); 
			    SW.Write("\t\t\tthis.navLabel.Name = \"navLabel\";\r\n"); 
			    SW.Write("\t\t\tthis.navLabel.Size = new System.Drawing.Size(100, 16);\r\n"); 
			    SW.Write("\t\t\tthis.navLabel.TabIndex = 1;\r\n"); 
			    // Both methods read the same static flag here, so for any one flag value Run and
			    // RunExe emit the same label text.
			    if(SystemDictionary.Internationalization.RightToLeft == 1)
			    {
			    SW.Write("            this.navLabel.Text = \"المستـكـشــف\";\r\n");
			    }
			    else
			    {
			    SW.Write("            this.navLabel.Text = \"Navigators\";\r\n");
			    }
			    SW.Write("\t\t\tthis.navLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n"); 
			    SW.Write("\t\t\t//\r\n"); 
			    SW.Write("\t\t\t// winLabel\r\n"); 
			    SW.Write("\t\t\t//\r\n"); 
			    SW.Write("\t\t\tthis.winLabel.BackColor = System.Drawing.Color.Transparent;\r\n"); 
			    SW.Write("\t\t\tthis.winLabel.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n"); 
			    SW.Write("\t\t\tthis.winLabel.ForeColor = WinUI.Theme.FrmForeL;\r\n"); 
			    SW.Write("\t\t\tthis.winLabel.Location = new System.Drawing.Point(40, 216);\r\n"); 
			    SW.Write("\t\t\tthis.winLabel.Name = \"winLabel\";\r\n"); 
			    SW.Write("\t\t\tthis.winLabel.Size = new System.Drawing.Size(100, 16);\r\n"); 
			    SW.Write("\t\t\tthis.winLabel.TabIndex = 2;\r\n"); 
			    SW.Write("\t\t\t");
			    if(SystemDictionary.Internationalization.RightToLeft == 1)
			    {
			    SW.Write("\r\n            this.winLabel.Text = \"النوافذ المفـتـوحـة\";\r\n");
			    }
			    else
			    {
			    SW.Write("\r\n            this.winLabel.Text = \"Open Windows\";\r\n");
			    }
			    SW.Write("\r\n\t\t\tthis.winLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n"); 
			    SW.Write("\t\t\t//\r\n"); 
			    SW.Write("\t\t\t// listBox\r\n"); 
			    SW.Write("\t\t\t//\r\n"); 
			    SW.Write("\t\t\tthis.listBox.BackColor = WinUI.Theme.LstBack;\r\n"); 
			    SW.Write("\t\t\tthis.listBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;\r\n"); 
			    SW.Write("\t\t\tthis.listBox.ForeColor =  WinUI.Theme.FrmForeD;\r\n"); 
			    SW.Write("\t\t\tthis.listBox.Location = new System.Drawing.Point(24, 240);\r\n"); 
			    SW.Write("\t\t\tthis.listBox.Name = \"listBox\";\r\n"); 
			    SW.Write("\t\t\tthis.listBox.Size = new System.Drawing.Size(125, 145);\r\n"); 
			    SW.Write("\t\t\tthis.listBox.TabIndex = 3;\r\n"); 
			    if(SystemDictionary.Internationalization.RightToLeft == 1)
			    {
			    SW.Write("\r\n\t\t\tthis.listBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
			    }
			    else
			    {
			    SW.Write("\r\n           this.listBox.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
			    }
			    SW.Write("\r\n\t\t\tthis.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);\r\n"); 
			    SW.Write("\t\t\t//\r\n"); 
			    SW.Write("\t\t\t// imageList\r\n"); 
			    SW.Write("\t\t\t//\r\n"); 
			    SW.Write("\t\t\tthis.imageList.ImageSize = new System.Drawing.Size(25, 25);\r\n"); 
			    SW.Write("\t\t\tthis.imageList.TransparentColor = System.Drawing.Color.Transparent;\r\n"); 
			    SW.Write("\t\t\t//\r\n"); 
			    SW.Write("\t\t\t// closeBttn\r\n"); 
			    SW.Write("\t\t\t//\r\n"); 
			    SW.Write("\t\t\tthis.closeBttn.BackColor = System.Drawing.Color.Transparent;\r\n"); 
			    SW.Write("\t\t\tthis.closeBttn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;\r\n"); 
			    SW.Write("\t\t\tthis.closeBttn.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 5.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n"); 
			    SW.Write("\t\t\tthis.closeBttn.ForeColor = System.Drawing.Color.White;\r\n"); 
			    SW.Write("\t\t\tthis.closeBttn.Location = new System.Drawing.Point(152, 8);\r\n"); 
			    SW.Write("\t\t\tthis.closeBttn.Name = \"closeBttn\";\r\n"); 
			    SW.Write("\t\t\tthis.closeBttn.Size = new System.Drawing.Size(16, 16);\r\n"); 
			    SW.Write("\t\t\tthis.closeBttn.TabIndex = 5;\r\n"); 
			    SW.Write("\t\t\tthis.closeBttn.Text = \"X\";\r\n"); 
			    SW.Write("\t\t\tthis.closeBttn.Click += new System.EventHandler(this.closeBttn_Click);\r\n"); 
			    SW.Write("\t\t\t//\r\n"); 
			    SW.Write("\t\t\t// Navigator\r\n"); 
			    SW.Write("\t\t\t//\r\n"); 
			    SW.Write("\t\t\t//this.Controls.Add(this.closeBttn);\r\n"); 
			    SW.Write("\t\t\tthis.Controls.Add(this.listBox);\r\n"); 
			    SW.Write("\t\t\tthis.Controls.Add(this.winLabel);\r\n"); 
			    SW.Write("\t\t\tthis.Controls.Add(this.navLabel);\r\n"); 
			    SW.Write("\t\t\tthis.Name = \"Navigator\";\r\n"); 
			    if(SystemDictionary.Internationalization.RightToLeft == 1)
			    {
			    SW.Write("\r\n\t\t\tthis.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
			    }
			    else
			    {
			    SW.Write("\r\n           this.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
			    }
			    SW.Write("\r\n\t\t\tthis.Size = new System.Drawing.Size(170, 512);\r\n"); 
			    SW.Write("\t\t\tthis.Paint += new System.Windows.Forms.PaintEventHandler(this.Navigator_Paint);\r\n"); 
			    SW.Write("\t\t\tthis.ResumeLayout(false);\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t}\r\n"); 
			    SW.Write("\t\t#endregion\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("         private void NavigatorControls()\r\n"); 
			    SW.Write("        {\r\n"); 
			    SW.Write("            Label navLabel = new System.Windows.Forms.Label();\r\n"); 
			    SW.Write("            Label winLabel = new System.Windows.Forms.Label();\r\n"); 
			    SW.Write("            ListBox listBox = new System.Windows.Forms.ListBox();\r\n"); 
			    SW.Write("            ImageList imageList = new System.Windows.Forms.ImageList(this.components);\r\n"); 
			    SW.Write("           \r\n"); 
			    SW.Write("            navLabel.BackColor = System.Drawing.Color.Transparent;\r\n"); 
			    SW.Write("            navLabel.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n"); 
			    SW.Write("            navLabel.ForeColor = WinUI.Theme.FrmForeL;\r\n"); 
			    SW.Write("            navLabel.Location = new System.Drawing.Point(40, 8);\r\n"); 
			    SW.Write("            navLabel.Name = \"navLabel\";\r\n"); 
			    SW.Write("            navLabel.Size = new System.Drawing.Size(100, 16);\r\n"); 
			    SW.Write("            navLabel.TabIndex = 1;\r\n"); 
			    if(SystemDictionary.Internationalization.RightToLeft == 1)
			    {
			    SW.Write("\r\n            this.navLabel.Text = \"المستـكـشــف\";\r\n");
			    }
			    else
			    {
			    SW.Write("\r\n            this.navLabel.Text = \"Navigators\";\r\n");
			    }
			    SW.Write("\r\n            navLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n"); 
			    SW.Write("            winLabel.BackColor = System.Drawing.Color.Transparent;\r\n"); 
			    SW.Write("            winLabel.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n"); 
			    SW.Write("            winLabel.ForeColor = WinUI.Theme.FrmForeL;\r\n"); 
			    SW.Write("            winLabel.Location = new System.Drawing.Point(40, 216);\r\n"); 
			    SW.Write("            winLabel.Name = \"winLabel\";\r\n"); 
			    SW.Write("            winLabel.Size = new System.Drawing.Size(100, 16);\r\n"); 
			    SW.Write("            winLabel.TabIndex = 2;\r\n"); 
			    SW.Write("\t\t\t");
			    if(SystemDictionary.Internationalization.RightToLeft == 1)
			    {
			    SW.Write("\r\n            this.winLabel.Text = \"النوافذ المفـتـوحـة\";\r\n");
			    }
			    else
			    {
			    SW.Write("\r\n            this.winLabel.Text = \"Open Windows\";\r\n");
			    }
			    SW.Write("\r\n            winLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n"); 
			    SW.Write("            listBox.BackColor = WinUI.Theme.LstBack;\r\n"); 
			    SW.Write("            listBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;\r\n"); 
			    SW.Write("            listBox.ForeColor = WinUI.Theme.FrmForeD;\r\n"); 
			    SW.Write("            listBox.Location = new System.Drawing.Point(24, 240);\r\n"); 
			    SW.Write("            listBox.Name = \"listBox\";\r\n");
			    SW.Write("            listBox.Size = new System.Drawing.Size(125, 145);\r\n"); 
			    SW.Write("            listBox.TabIndex = 3;\r\n"); 
			    if(SystemDictionary.Internationalization.RightToLeft == 1)
			    {
			    SW.Write("\r\n\t\t\tthis.listBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
			    }
			    else
			    {
			    SW.Write("\r\n           this.listBox.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
			    }
			    SW.Write("\r\n            listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);\r\n"); 
			    SW.Write("            imageList.ImageSize = new System.Drawing.Size(25, 25);\r\n"); 
			    SW.Write("            imageList.TransparentColor = System.Drawing.Color.Transparent;\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("            this.Controls.Add(this.listBox);\r\n"); 
			    SW.Write("            this.Controls.Add(this.winLabel);\r\n"); 
			    SW.Write("            this.Controls.Add(this.navLabel);\r\n"); 
			    SW.Write("        }\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\tprivate void closeBttn_Click(object sender, System.EventArgs e)\r\n"); 
			    SW.Write("\t\t{\r\n"); 
			    SW.Write("\t\t\tthis.Visible=false;\r\n"); 
			    SW.Write("\t\t}\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\tprotected override void OnLayout(LayoutEventArgs levent)\r\n"); 
			    SW.Write("\t\t{\r\n"); 
			    SW.Write("\t\t\tif(this.RightToLeft == RightToLeft.Yes)\r\n"); 
			    SW.Write("\t\t\t{\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t\t\tthis.closeBttn.SetBounds(5, 5, this.closeBttn.Width, this.closeBttn.Height);\r\n"); 
			    SW.Write("\t\t\t\tthis.listBox.SetBounds(20, 344, this.Width-40, this.listBox.Height);\r\n"); 
			    SW.Write("\t\t\t\tthis.navLabel.SetBounds(this.Width - 35 - this.navLabel.Width, 25, this.navLabel.Width, this.navLabel.Height);\r\n"); 
			    SW.Write("\t\t\t\tthis.winLabel.SetBounds(this.Width - 35 - this.winLabel.Width, 320, this.winLabel.Width, this.winLabel.Height);\r\n"); 
			    SW.Write("\t\t\t}\r\n"); 
			    SW.Write("\t\t\telse\r\n"); 
			    SW.Write("\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\tthis.closeBttn.SetBounds(this.Width - 5 - this.closeBttn.Width, 5, this.closeBttn.Width, this.closeBttn.Height);\r\n"); 
			    SW.Write("\t\t\t\t//this.listBox.SetBounds(5, 248, this.Width-10, this.listBox.Height);\r\n"); 
			    SW.Write("\t\t\t\t//this.navLabel.SetBounds(5, 16, this.navLabel.Width, this.navLabel.Height);\r\n"); 
			    SW.Write("\t\t\t\t//this.winLabel.SetBounds(5, 224, this.winLabel.Width, this.winLabel.Height);\r\n"); 
			    SW.Write("\t\t\t}\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t\t\r\n"); 
			    SW.Write("\t\t\tthis.winLabel.Location = new System.Drawing.Point(40, 272);\r\n"); 
			    SW.Write("\t\t\tthis.navLabel.Location = new System.Drawing.Point(31, 8);\r\n"); 
			    SW.Write("\t\t\tthis.listBox.Location = new System.Drawing.Point(24, 296);\r\n"); 
			    SW.Write("\t\t}\r\n"); 
			    SW.Write("         // Having error in handling Selection choice in Search form(Tags problem)\r\n"); 
			    SW.Write("\t\t/*private void listBox_SelectedIndexChanged(object sender, System.EventArgs e)\r\n"); 
			    SW.Write("\t\t{\r\n"); 
			    SW.Write("\t\t\tint counter = 0;\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t\tif(this.listBox.SelectedIndex != -1)\r\n"); 
			    SW.Write("\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\tint selectedIndex = this.listBox.SelectedIndex;\r\n"); 
			    SW.Write("\t\t\t\tif(!skipSelection)\r\n"); 
			    SW.Write("\t\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t\tif(((Form) this.listBox.Items[selectedIndex]).Tag != null)\r\n"); 
			    SW.Write("\t\t\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t\t\t((Form)((Form) this.listBox.Items[selectedIndex]).Tag).BringToFront();\r\n"); 
			    SW.Write("\t\t\t\t\t\tforeach(object o in this.m_mdiItems)\r\n"); 
			    SW.Write("\t\t\t\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t\t\t\tSystem.Windows.Forms.Form childForm = (System.Windows.Forms.Form) o;\r\n"); 
			    SW.Write("\t\t\t\t\t\t\tif(childForm == (Form)((Form) this.listBox.Items[selectedIndex]).Tag)\r\n"); 
			    SW.Write("\t\t\t\t\t\t\t{selectedIndex = counter;}\r\n"); 
			    SW.Write("\t\t\t\t\t\t\tcounter++;\r\n"); 
			    SW.Write("\t\t\t\t\t\t}\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t\t\t\t}\r\n"); 
			    SW.Write("\t\t\t\t\telse\r\n"); 
			    SW.Write("\t\t\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t\t\t((System.Windows.Forms.Form) this.listBox.Items[selectedIndex]).BringToFront();\r\n"); 
			    SW.Write("\t\t\t\t\t}\r\n"); 
			    SW.Write("\t\t\t\t\tskipSelection = true;\r\n"); 
			    SW.Write("\t\t\t\t\tthis.listBox.SelectedIndex = selectedIndex;\r\n"); 
			    SW.Write("\t\t\t\t\tskipSelection = false;\r\n"); 
			    SW.Write("\t\t\t\t}\r\n"); 
			    SW.Write("\t\t\t}\r\n"); 
			    SW.Write("\t\t}*/\r\n"); 
			    SW.Write("private void listBox_SelectedIndexChanged(object sender, System.EventArgs e)\r\n"); 
			    SW.Write("\t\t{\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t\tif(this.listBox.SelectedIndex != -1)\r\n"); 
			    SW.Write("\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t((System.Windows.Forms.Form) this.listBox.Items[this.listBox.SelectedIndex]).BringToFront();\r\n"); 
			    SW.Write("\t\t\t}\r\n");
			    SW.Write("\t\t\t\t\t\r\n"); 
			    SW.Write("\t\t}\r\n"); 
			    SW.Write("\t\t/// <summary>\r\n"); 
			    SW.Write("\t\t/// Called when an MdiChild is activated, openned or closed in the MainForm\r\n"); 
			    SW.Write("\t\t/// </summary>\r\n"); 
			    SW.Write("\t\t/// <param name=\"o\"></param>\r\n"); 
			    SW.Write("\t\t/// <param name=\"e\"></param>\r\n"); 
			    SW.Write("\t\tpublic void MainForm_MdiChildActivate(object o, EventArgs e)\r\n"); 
			    SW.Write("\t\t{\r\n"); 
			    SW.Write("\t\t\tRemoveMdiChildrenMenuItems();\r\n"); 
			    SW.Write("\t\t\tm_mdiItems.Clear();\r\n"); 
			    SW.Write("\t\t\tm_menuItems.Clear();\r\n"); 
			    SW.Write("\t\t\tm_menuItemsHash.Clear();\r\n"); 
			    SW.Write("\t\t\tBuildMdiList();\r\n"); 
			    SW.Write("\t\t\tRenderMdiList();\r\n"); 
			    SW.Write("\t\t}\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t/// <summary>\r\n"); 
			    SW.Write("\t\t/// Takes care of populating the list of MdiChild MenuItems that should\r\n"); 
			    SW.Write("\t\t/// be rendered\r\n"); 
			    SW.Write("\t\t/// </summary>\r\n");
			    SW.Write("\t\tprivate void BuildMdiList()\r\n"); 
			    SW.Write("\t\t{\r\n"); 
			    // MainForm must be set before the host raises MdiChildActivate, because this loop
			    // reads MainForm.MdiChildren and m_form starts out null.
			    SW.Write("\t\t\tforeach (System.Windows.Forms.Form mdiChild in MainForm.MdiChildren)\r\n"); 
			    SW.Write("\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t// see note above explaining the purpose of the m_closedForm list\r\n"); 
			    SW.Write("\t\t\t\tif (m_closedForms.Contains(mdiChild))\r\n"); 
			    SW.Write("\t\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t\t// form won't included in MdiList so remove form and let it be GC'd\r\n"); 
			    SW.Write("\t\t\t\t\tm_closedForms.Remove(mdiChild);\r\n"); 
			    SW.Write("\t\t\t\t}\r\n"); 
			    SW.Write("\t\t\t\telse if (!m_mdiItems.Contains(mdiChild))\r\n"); 
			    SW.Write("\t\t\t\t\tm_mdiItems.Add(mdiChild);\r\n"); 
			    SW.Write("\t\t\t}\r\n"); 
			    SW.Write("\t\t}\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t/// <summary>\r\n"); 
			    SW.Write("\t\t/// Takes care of actually adding the MdiChild MenuItems to the Listbox items\r\n"); 
			    SW.Write("\t\t/// </summary>\r\n");
			    SW.Write("\t\tprivate void RenderMdiList()\r\n"); 
			    SW.Write("\t\t{\r\n"); 
			    SW.Write("\t\t\tif (m_mdiItems.Count > 0)\r\n"); 
			    SW.Write("\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\tint pos = 1;\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t\t\tforeach (Object o in m_mdiItems)\r\n"); 
			    SW.Write("\t\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t\tSystem.Windows.Forms.Form childForm = (System.Windows.Forms.Form) o;\r\n"); 
			    SW.Write("\t\t\t\t\tchildForm.Closed -= new EventHandler(mdiChildForm_Closing);\r\n"); 
			    SW.Write("\t\t\t\t\tchildForm.Closed += new EventHandler(mdiChildForm_Closing);\r\n"); 
			    SW.Write("\t\t\t\t\t\r\n"); 
			    SW.Write("\t\t\t\t\t// add to main menu item\r\n"); 
			    SW.Write("\t\t\t\t\tthis.listBox.Items.Add( childForm );\r\n"); 
			    SW.Write("\t\t\t\t\t// save so we can clear later\r\n"); 
			    SW.Write("\t\t\t\t\tm_menuItems.Add(childForm);\r\n"); 
			    SW.Write("\t\t\t\t\t// save so when form closes we can remove menuitem\r\n"); 
			    SW.Write("\t\t\t\t\tm_menuItemsHash[childForm] = childForm;\r\n"); 
			    SW.Write("\t\t\t\t}\r\n"); 
			    SW.Write("\t\t\t}\r\n"); 
			    SW.Write("\t\t}\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t/// <summary>\r\n"); 
			    SW.Write("\t\t/// Clears out the current MdiChild items.  This is done so that the list can be rerender.\r\n"); 
			    SW.Write("\t\t/// This is a bit brut force, and should be optimized\r\n"); 
			    SW.Write("\t\t/// </summary>\r\n");
			    SW.Write("\t\tprivate void RemoveMdiChildrenMenuItems()\r\n"); 
			    SW.Write("\t\t{\r\n"); 
			    SW.Write("\t\t\tif (m_mdiItems != null && m_mdiItems.Count > 0)\r\n"); 
			    SW.Write("\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\tforeach (Object o in m_menuItems)\r\n"); 
			    SW.Write("\t\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t\tthis.listBox.Items.Remove((System.Windows.Forms.Form)o);\r\n"); 
			    SW.Write("\t\r\n"); 
			    SW.Write("\t\t\t\t}\r\n"); 
			    SW.Write("\t\t\t\tthis.listBox.Refresh();\r\n"); 
			    SW.Write("\t\t\t}\r\n"); 
			    SW.Write("\t\t}\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\t/// <summary>\r\n"); 
			    SW.Write("\t\t/// Handles processing for when a Form closes.\r\n"); 
			    SW.Write("\t\t/// </summary>\r\n"); 
			    SW.Write("\t\t/// <param name=\"sender\"></param>\r\n"); 
			    SW.Write("\t\t/// <param name=\"e\"></param>\r\n"); 
			    SW.Write("\t\tprivate void mdiChildForm_Closing(object sender, EventArgs e)\r\n"); 
			    SW.Write("\t\t{\r\n"); 
			    SW.Write("\t\t\tSystem.Windows.Forms.Form frm = (System.Windows.Forms.Form) sender;\r\n"); 
			    SW.Write("\t\t\tm_closedForms.Add(frm);\r\n"); 
			    SW.Write("\t\t\tm_mdiItems.Remove(frm);\r\n"); 
			    SW.Write("\t\t\tif (m_menuItemsHash.ContainsKey(frm))\r\n"); 
			    SW.Write("\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\tSystem.Windows.Forms.Form mi = (System.Windows.Forms.Form) m_menuItemsHash[frm];\r\n"); 
			    SW.Write("\t\t\t\tthis.listBox.Items.Remove(mi);\r\n"); 
			    SW.Write("\t\t\t\tfrm.Closed -= new EventHandler(mdiChildForm_Closing);\r\n"); 
			    SW.Write("\t\t\t\tm_menuItems.Remove(m_menuItemsHash[frm]);\r\n"); 
			    SW.Write("\t\t\t}\r\n"); 
			    SW.Write("\t\t \tm_menuItemsHash.Remove(frm);\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("                        // Dev-----------Fixing Closing Bug-----\r\n"); 
			    SW.Write("                        //RenderMdiList();\r\n"); 
			    SW.Write("                        this.listBox.Items.Remove(frm);\r\n"); 
			    SW.Write("\t\t}\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\tprivate void Navigator_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n"); 
			    SW.Write("\t\t{\r\n"); 
			    SW.Write("\t\t\t\r\n"); 
			    if(SystemDictionary.Internationalization.RightToLeft == 1)
			    {
			    SW.Write("\r\n          LinearGradientBrush GBrush = new LinearGradientBrush(\r\n"); 
			    SW.Write("\t\t\t\tnew Point(0, 0),\r\n"); 
			    SW.Write("\t\t\t\tnew Point(this.Width, 0),  WinUI.Theme.NavColor1,WinUI.Theme.NavColor2);\r\n"); 
			    }
			    else
			    {
			    SW.Write("\r\n\t\tLinearGradientBrush GBrush = new LinearGradientBrush(\r\n"); 
			    SW.Write("\t\t\t\tnew Point(0, 0),\r\n"); 
			    SW.Write("\t\t\t\tnew Point(this.Width, 0),WinUI.Theme.NavColor2, WinUI.Theme.NavColor1);\r\n"); 
			    }
			    SW.Write("\r\n\r\n");
			    SW.Write("\t\t\tRectangle rect = new Rectangle(0,0,this.Width,this.Height);\r\n"); 
			    SW.Write("\t\t\t// Fill with gradient\r\n"); 
			    SW.Write("\t\t\te.Graphics.FillRectangle(GBrush, rect);\r\n"); 
			    SW.Write("\t\t}\r\n"); 
			    SW.Write("\r\n"); 
			    SW.Write("\t\tprivate void LabelButton_Click(object sender, System.EventArgs e)\r\n"); 
			    SW.Write("\t\t{\r\n"); 
			    SW.Write("\t\t\t\r\n"); 
			    SW.Write("\t\t\ttry\r\n"); 
			    SW.Write("\t\t\t{\r\n"); 
			    // m_form is read directly here; it is assigned only through the MainForm setter,
			    // and only with a non-null form.
			    SW.Write("\t\t\t\tforeach(Form f in this.m_form.MdiChildren)\r\n"); 
			    SW.Write("\t\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t\tif(f is NavigationControls.NavigationForm)\r\n"); 
			    SW.Write("\t\t\t\t\t{\r\n"); 
			    SW.Write("\t\t\t\t\t\tf.Close();\r\n"); 
			    SW.Write("\t\t\t\t\t\tbreak;\r\n"); 
			    SW.Write("\t\t\t\t\t}\r\n"); 
			    SW.Write("\t\t\t\t}\r\n"); 
			    SW.Write("\t\t\t\tNavigationForm nf = new NavigationForm((MenuItem)((LabelButton)sender).Tag);\r\n"); 
			    SW.Write("\t\t\t\tnf.MdiParent = this.m_form;\r\n"); 
			    SW.Write("\t\t\t\tnf.Show();\r\n"); 
			    SW.Write("\t\t\t}\r\n"); 
			    SW.Write("\t\t\tcatch(Exception ex)\r\n"); 
			    SW.Write("\t\t\t{;}\r\n"); 
			    SW.Write("\t\t}\r\n"); 
			    SW.Write("\t}\r\n"); 
			    SW.Write("}\r\n"); 
			    // Close sits inside the try, so a failure while closing is also returned as the
			    // warning list.
			    SW.Close();
	        }
            catch(System.Exception x)
            {
                // Warning list layout: index 0 is the marker, index 1 the exception message, index
                // 2 the stack trace.
                System.Collections.ArrayList tempWarning=new System.Collections.ArrayList();
                tempWarning.Add("#$* Exception Occured *$#");
                tempWarning.Add(x.Message);
                tempWarning.Add(x.StackTrace);
                return tempWarning;
            }
            // Reached only after Close has succeeded; returns whatever the workspace accumulated
            // as its output.
            return SW.OutputCode;
		}		
	}
}
