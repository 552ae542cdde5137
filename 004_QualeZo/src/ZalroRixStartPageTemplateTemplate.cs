/*
 * Generates the C# source of a Windows Forms client (a main MDI form, a login dialog and a
 * business-layer class) from a menu dictionary built at construction. Each constructor asks a
 * FactorySystemDictionary for SysDic. Run and RunExe then drive the same three private writers,
 * which push text through delegates, so one body of generator code serves both a per-file
 * workspace and a single EXEWorkSpace whose OutputCode is returned. The main-form writer flattens
 * the menu tree into two parallel lists and walks them repeatedly to declare, build, nest and wire
 * menu items. A static right-to-left setting, read at each branch, switches layout, docking and
 * the language of generated messages.
 */
using System;
using System.Collections;

namespace QualeZo
{
	/// <summary>
	/// Its fields are set only by the constructors, so an instance can serve either output path.
	/// </summary>
	public class ZalroRixStartPageTemplateTemplate
	{
		/// <summary>
		/// Dictionary that every writer reads menus from; whichever constructor runs sets it, and
		/// nothing in this class reassigns it afterwards.
		/// </summary>
		private CaltaVio.SystemDic SysDic;
		/// <summary>
		/// Kept from the constructor arguments alongside SysDic; the writers in this class read
		/// only SysDic.
		/// </summary>
		private SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
		private ArrayList[] factorySettingsData;

		/// <summary>
		/// Builds SysDic from the tree view and factory settings alone. The overloads differ only
		/// in how many inputs they forward to GetSysDic, so any difference in output comes from
		/// what that factory returns.
		/// </summary>
		public ZalroRixStartPageTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factoryDictionary = new CaltaVio.FactorySystemDictionary();
			SysDic = factoryDictionary.GetSysDic(treeView, factorySettingsData);
		}

		/// <summary>
		/// Same as the two-argument form, but also forwards template settings and a progress form
		/// to GetSysDic.
		/// </summary>
		public ZalroRixStartPageTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factoryDictionary = new CaltaVio.FactorySystemDictionary();
			SysDic = factoryDictionary.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
		}

		/// <summary>
		/// Widest overload: it also forwards project info and executor settings to the factory.
		/// </summary>
		public ZalroRixStartPageTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factoryDictionary = new CaltaVio.FactorySystemDictionary();
			SysDic = factoryDictionary.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
		}

		/// <summary>
		/// True when the internationalization setting equals 1. It is read afresh at every branch,
		/// so each branch sees whatever value the static setting holds when that branch is reached.
		/// </summary>
		private static bool IsRightToLeft
		{
			get { return SystemDictionary.Internationalization.RightToLeft == 1; }
		}

		/// <summary>
		/// Unboxes one entry of the flattened ArrayList. It throws InvalidCastException if the
		/// entry is not a SystemDictionary.Menu, and ArgumentOutOfRangeException if the index is
		/// outside the list.
		/// </summary>
		private static SystemDictionary.Menu MenuAt(ArrayList menus, int index)
		{
			return (SystemDictionary.Menu)menus[index];
		}

		/// <summary>
		/// Writes MainFrm.cs, Login.cs and BLMain.cs into the given folder, one workspace per file,
		/// closing each before the next opens. Exceptions are not caught here, so a failure in a
		/// later file leaves the earlier files already written and closed.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			// Appended unconditionally, so C:\out becomes C:\out\ and the first file is
			// C:\out\MainFrm.cs; file names are concatenated directly after it.
			generation_path_to_go += "\\";

			CodeModifierLib.WorkSpace mainFormSpace = new CodeModifierLib.WorkSpace(generation_path_to_go + "MainFrm.cs");
			// Only the main form takes evaluateWrite: its dictionary-derived names, captions and
			// form names go through EvaluateWrite, while fixed template text goes through Write.
			WriteMainForm(text => mainFormSpace.Write(text), value => mainFormSpace.EvaluateWrite(value));
			mainFormSpace.Close();

			// The login form and business layer are template text plus right-to-left choices only,
			// so they receive just the plain write delegate.
			CodeModifierLib.WorkSpace loginSpace = new CodeModifierLib.WorkSpace(generation_path_to_go + "Login.cs");
			WriteLoginForm(text => loginSpace.Write(text));
			loginSpace.Close();

			CodeModifierLib.WorkSpace businessSpace = new CodeModifierLib.WorkSpace(generation_path_to_go + "BLMain.cs");
			WriteBusinessLayer(text => businessSpace.Write(text));
			businessSpace.Close();
		}

		/// <summary>
		/// Produces the same three files as Run, but in one EXEWorkSpace, and returns its
		/// OutputCode. On any exception it instead returns a three-element list of a marker string,
		/// the message and the stack trace, so callers must check the first element to tell an
		/// error from output.
		/// </summary>
		public ArrayList RunExe()
		{
			CodeModifierLib.EXEWorkSpace workSpace = new CodeModifierLib.EXEWorkSpace();
			try
			{
				// StartNewWorkSpace must come before each file's writes and Close after them,
				// matching the per-file order Run follows with separate workspaces.
				workSpace.StartNewWorkSpace("MainFrm.cs");
				WriteMainForm(text => workSpace.Write(text), value => workSpace.EvaluateWrite(value));
				workSpace.Close();

				workSpace.StartNewWorkSpace("Login.cs");
				WriteLoginForm(text => workSpace.Write(text));
				workSpace.Close();

				workSpace.StartNewWorkSpace("BLMain.cs");
				WriteBusinessLayer(text => workSpace.Write(text));
				workSpace.Close();
			}
			catch (Exception ex)
			{
				// Whatever the workspace had already produced is dropped; only this error list
				// reaches the caller.
				ArrayList error = new ArrayList();
				error.Add("#$* Exception Occured *$#");
				error.Add(ex.Message);
				error.Add(ex.StackTrace);
				return error;
			}
			// Reached only when all three files were written without an exception.
			return workSpace.OutputCode;
		}

		/// <summary>
		/// Depth-first, pre-order flattening: each menu is appended before its children, and
		/// indexList receives the menu's position among its siblings. Both lists therefore stay the
		/// same length, and entry i in one describes entry i in the other. Example: top menus A
		/// (children A0, A1) and B give menus [A, A0, A1, B] and indexes [0, 0, 1, 1].
		/// </summary>
		private void PrepareMenuArray(ref ArrayList menusArray, ref ArrayList indexList, SystemDictionary.Menu menu, int index)
		{
			menusArray.Add(menu);
			indexList.Add(index);
			// Recursion goes as deep as the menu tree; a menu with an empty Menus list adds only
			// itself.
			for (int i = 0; i < menu.Menus.Count; i++)
			{
				PrepareMenuArray(ref menusArray, ref indexList, menu.Menus[i], i);
			}
		}

		/// <summary>
		/// Emits MainFrm.cs in one forward pass. The order of write calls is the order of the
		/// generated text, so moving a block moves it in the output. The flattened list is walked
		/// once each to declare fields, construct items, configure and nest them, write click
		/// handlers, write load-time permission checks, and fill a commented-out toolbar handler.
		/// </summary>
		private void WriteMainForm(Action<string> write, Action<object> evaluateWrite)
		{
			// The using list includes InteropServices for the display-settings P/Invoke appended
			// at the end, and BLProvider for the BLMain class that WriteBusinessLayer generates.
			write("using System;\r\n" +
				"using System.Drawing;\r\n" +
				"using System.Collections;\r\n" +
				"using System.ComponentModel;\r\n" +
				"using System.Windows.Forms;\r\n" +
				"using System.Runtime.InteropServices;\r\n" +
				"using System.Data;\r\n" +
				"using BLProvider;\r\n" +
				"\r\n" +
				"namespace WinUI\r\n" +
				"{\r\n" +
				"\t/// <summary>\r\n" +
				"\t/// Summary description for Form1.\r\n" +
				"\t/// </summary>\r\n" +
				"\tpublic class MainFrm : System.Windows.Forms.Form\r\n" +
				"\t{\r\n" +
				"\t\t\r\n" +
				"\t\tprivate System.Windows.Forms.MainMenu mainMenu;\r\n" +
				"\t\tpublic NavigationControls.ShortcutHeader shortcutHeader1;\r\n" +
				"\r\n");

			// Set per parent inside the nesting pass below; its starting value is never read
			// before being overwritten.
			int childLevel = 0;
			ArrayList menus = new ArrayList();
			ArrayList menuIndexes = new ArrayList();
			// Each top-level menu is given sibling index i, so its index entry matches its
			// position in SysDic.Menus.
			for (int i = 0; i < SysDic.Menus.Count; i++)
			{
				PrepareMenuArray(ref menus, ref menuIndexes, SysDic.Menus[i], i);
			}

			// One MenuItem field per flattened entry, so a menu at any depth becomes a named field
			// of the generated form. Menu names therefore have to be valid, distinct C#
			// identifiers for the output to compile.
			for (int i = 0; i < menus.Count; i++)
			{
				write("\t\tprivate System.Windows.Forms.MenuItem ");
				evaluateWrite(MenuAt(menus, i).Name);
				write(";\r\n");
			}

			// The generated constructor checks the screen resolution and loads the theme before
			// InitializeComponent, then links the navigator to the form and to its MDI child
			// activation event.
			write("\r\n\t\tprivate static string UserID;\r\n" +
				"\t\t\r\n" +
				"\t\tpublic NavigationControls.Navigator navigator;\r\n" +
				"\t\tprivate System.Windows.Forms.Splitter splitter;\r\n" +
				"\t\tprivate int XRes = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;\r\n" +
				"        private int YRes = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;\r\n" +
				"        private bool DidResChange = false;\r\n" +
				"\r\n" +
				"\r\n" +
				"\r\n" +
				"\r\n" +
				"\t\t/// <summary>\r\n" +
				"\t\t/// Required designer variable.\r\n" +
				"\t\t/// </summary>\r\n" +
				"\t\tprivate System.ComponentModel.Container components = null;\r\n" +
				"\r\n" +
				"\t\tpublic MainFrm()\r\n" +
				"\t\t{\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\t// Required for Windows Form Designer support\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\tApplication.EnableVisualStyles();\r\n" +
				"\t\t\tCheckScreenResolution();\r\n" +
				"\t\t\tTheme.GetDefaultTheme();\r\n" +
				"\t\t\tInitializeComponent();\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\t// TODO: Add any constructor code after InitializeComponent call\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\t\r\n" +
				"\t\t\tthis.navigator.MainForm = this;\r\n" +
				"\t\t\tthis.MdiChildActivate += new EventHandler(this.navigator.MainForm_MdiChildActivate);\r\n");
			// The mirrored flag is written after InitializeComponent in the generated constructor,
			// when shortcutHeader1 already exists.
			if (IsRightToLeft)
			{
				write("\r\n\t\t\tthis.shortcutHeader1.Mirrored = true;\r\n");
			}
			else
			{
				write("\r\n\t\t\tthis.shortcutHeader1.Mirrored = false;\r\n");
			}
			// Ends the generated constructor, writes Dispose, and starts InitializeComponent,
			// which creates the navigator, splitter, header and main menu before the menu items.
			write("\r\n            this.shortcutHeader1.mainMenu = this.mainMenu;\r\n" +
				"\t\t\t\r\n" +
				"\r\n" +
				"\t\t}\r\n" +
				"\r\n" +
				"\t\t/// <summary>\r\n" +
				"\t\t/// Clean up any resources being used.\r\n" +
				"\t\t/// </summary>\r\n" +
				"\t\tprotected override void Dispose( bool disposing )\r\n" +
				"\t\t{\r\n" +
				"\t\t\tif( disposing )\r\n" +
				"\t\t\t{\r\n" +
				"\t\t\t\tif (components != null)\r\n" +
				"\t\t\t\t{\r\n" +
				"\t\t\t\t\tcomponents.Dispose();\r\n" +
				"\t\t\t\t}\r\n" +
				"\t\t\t}\r\n" +
				"\t\t\tbase.Dispose( disposing );\r\n" +
				"\t\t}\r\n" +
				"\t\t#region Windows Form Designer generated code\r\n" +
				"\t\t/// <summary>\r\n" +
				"\t\t/// Required method for Designer support - do not modify\r\n" +
				"\t\t/// the contents of this method with the code editor.\r\n" +
				"\t\t/// </summary>\r\n" +
				"\t\tprivate void InitializeComponent()\r\n" +
				"\t\t{\r\n" +
				"\t\t\tthis.navigator = new NavigationControls.Navigator();\r\n" +
				"\t\t\tthis.splitter = new System.Windows.Forms.Splitter();\r\n" +
				"\t\t\tthis.shortcutHeader1 = new NavigationControls.ShortcutHeader();\r\n" +
				"\t\t\tthis.mainMenu = new System.Windows.Forms.MainMenu();\r\n");

			// Every item must be constructed before the AddRange calls below, because those calls
			// reference these fields.
			for (int i = 0; i < menus.Count; i++)
			{
				write("\r\n\t\t\tthis.");
				evaluateWrite(MenuAt(menus, i).Name);
				write(" = new System.Windows.Forms.MenuItem();\r\n");
			}

			write("\r\n\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\t// mainMenu1\r\n" +
				"\t\t\t//\r\n");
			// In right-to-left mode the RightToLeft assignment is emitted as a comment, so the
			// generated code leaves the property unset there; otherwise it is set to No.
			if (IsRightToLeft)
			{
				write("\r\n\t\t\t//this.mainMenu.RightToLeft = RightToLeft.Yes;\r\n");
			}
			else
			{
				write("\r\n\t\t\tthis.mainMenu.RightToLeft = RightToLeft.No;\r\n");
			}

			// With no top-level menus, no AddRange is emitted and the main menu stays empty; the
			// generated load handler then opens a NavigationForm with null.
			if (SysDic.Menus.Count > 0)
			{
				write("\r\n\t\t\tthis.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]{\r\n");
				for (int i = 0; i < SysDic.Menus.Count; i++)
				{
					evaluateWrite(SysDic.Menus[i].Name);
					// Names are separated by commas with none after the last: for top menus A, B,
					// C the output is A,B,C.
					if (i < SysDic.Menus.Count - 1)
					{
						write(",");
					}
				}
				write("\r\n\t\t\t});\r\n");
			}

			// Configures each item. Index is the sibling position recorded by PrepareMenuArray and
			// Text is the display name. A Click handler is wired only for menus with a FormName,
			// the same condition the handler pass uses.
			for (int i = 0; i < menus.Count; i++)
			{
				SystemDictionary.Menu menu = MenuAt(menus, i);
				write("\r\n\t\t\t//\r\n" +
					"\t\t\t// ");
				evaluateWrite(menu.Name);
				write(";\r\n" +
					"\t\t\t//\r\n" +
					"\t\t\tthis.");
				evaluateWrite(menu.Name);
				write(".Name = \"");
				evaluateWrite(menu.Name);
				write("\";\r\n" +
					"\t\t\tthis.");
				evaluateWrite(menu.Name);
				write(".Index = ");
				// Index values are boxed ints turned into text; in the earlier example this writes
				// 1 for A1.
				evaluateWrite(menuIndexes[i].ToString());
				write(";\r\n" +
					"\t\t\tthis.");
				evaluateWrite(menu.Name);
				write(".Text = \"");
				evaluateWrite(menu.DisplayName);
				write("\";\r\n");
				// The handler name is the menu name plus _Click, and the handler pass below tests
				// the same FormName condition, so every wired handler is also written.
				if (menu.FormName != null)
				{
					write("\r\n\t\t\tthis.");
					evaluateWrite(menu.Name);
					write(".Click += new System.EventHandler(this.");
					evaluateWrite(menu.Name);
					write("_Click);\r\n");
				}
				// In pre-order, an entry with sibling index 0 directly after menu i can only be
				// menu i's first child, so this test detects that menu i has children. That
				// child's Level becomes childLevel, and the scan below collects the entries at
				// that level.
				if (i < menus.Count - 1 && (int)menuIndexes[i + 1] == 0)
				{
					childLevel = MenuAt(menus, i + 1).Level;
					write("\r\n\t\t\tthis.");
					evaluateWrite(menu.Name);
					write(".MenuItems.AddRange(new System.Windows.Forms.MenuItem[]{\r\n");
					// Scans forward from the first child and writes every entry whose Level equals
					// childLevel, skipping entries at other levels. It stops early only through
					// the break test below.
					for (int j = i + 1; j < menuIndexes.Count; j++)
					{
						if (MenuAt(menus, j).Level == childLevel)
						{
							write("\r\n\t\t\t");
							// The first child is at i + 1, so every later match is preceded by a
							// comma.
							if (j != i + 1)
							{
								write(",");
							}
							evaluateWrite(MenuAt(menus, j).Name);
						}
						// Stops once the next entry is shallower than the children, provided
						// either the entry after it has index 0 (the start of a new child list) or
						// the sibling indexes stop running consecutively. The j < Count - 2 guard
						// keeps the j + 2 lookup in range. Example with Levels 1 for A and B, 2
						// for A0, A1 and B0, and indexes [0,0,1,1,0] for A, A0, A1, B, B0: for A,
						// at j = 2 entry B has Level 1 < 2 and B0 has index 0, so the scan stops
						// after A0,A1.
						if (j < menuIndexes.Count - 2
							&& ((int)menuIndexes[j + 2] == 0 || (int)menuIndexes[j + 1] != (int)menuIndexes[j] + 1)
							&& MenuAt(menus, j + 1).Level < childLevel)
						{
							break;
						}
					}
					write("\r\n\t\t\t});\r\n");
				}
			}

			// In right-to-left mode the navigator and splitter dock Right instead of Left, and the
			// navigator's RightToLeft is Yes.
			write("\r\n\t\t\t //\r\n" +
				"            // shortcutHeader1\r\n" +
				"            //\r\n" +
				"            this.shortcutHeader1.BackColor = System.Drawing.SystemColors.Control;\r\n" +
				"            this.shortcutHeader1.Dock = System.Windows.Forms.DockStyle.Top;\r\n" +
				"            this.shortcutHeader1.Location = new System.Drawing.Point(0, 0);\r\n" +
				"            this.shortcutHeader1.Name = \"shortcutHeader1\";\r\n" +
				"            this.shortcutHeader1.Size = new System.Drawing.Size(584, 60);\r\n" +
				"            this.shortcutHeader1.TabIndex = 20;\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\t// navigator\r\n" +
				"\t\t\t//\r\n");
			if (IsRightToLeft)
			{
				write("\r\n\t\t\tthis.navigator.Dock = System.Windows.Forms.DockStyle.Right;\r\n" +
					"\t\t\tthis.navigator.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
			}
			else
			{
				write("\r\n            this.navigator.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n" +
					"\t\t\tthis.navigator.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
			}
			write("\r\n\t\t\t\r\n" +
				"\t\t\tthis.navigator.Location = new System.Drawing.Point(432, 51);\r\n" +
				"\t\t\tthis.navigator.Name = \"navigator\";\r\n" +
				"\t\t\tthis.navigator.Size = new System.Drawing.Size(160, 486);\r\n" +
				"\t\t\tthis.navigator.TabIndex = 12;\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\t// splitter\r\n" +
				"\t\t\t//\r\n");
			if (IsRightToLeft)
			{
				write("\r\n\t\t\tthis.splitter.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
			}
			else
			{
				write("\r\n            this.splitter.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
			}
			// The rest of InitializeComponent and the entry point. The form is an MDI container
			// whose Load event runs MainFrm_Load, which handles login and the permission checks.
			write("\r\n\t\t\tthis.splitter.Location = new System.Drawing.Point(429, 51);\r\n" +
				"\t\t\tthis.splitter.Name = \"splitter\";\r\n" +
				"\t\t\tthis.splitter.Size = new System.Drawing.Size(3, 486);\r\n" +
				"\t\t\tthis.splitter.TabIndex = 13;\r\n" +
				"\t\t\tthis.splitter.TabStop = false;\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\t// MainFrm\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\tthis.AutoScaleBaseSize = new System.Drawing.Size(5, 13);\r\n" +
				"\t\t\tthis.ClientSize = new System.Drawing.Size(950,650);//584, 326);\r\n" +
				"\t\t\t//this.Controls.Add(this.splitter);\r\n" +
				"\t\t\tthis.Controls.Add(this.navigator);\r\n" +
				"\t\t\tthis.Controls.Add(this.shortcutHeader1);\r\n" +
				"\t\t\tthis.IsMdiContainer = true;\r\n" +
				"\t\t\tthis.Menu = this.mainMenu;\r\n" +
				"\t\t\tthis.Name = \"MainFrm\";\r\n" +
				"\t\t\tthis.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n" +
				"\t\t\tthis.Text = \"\";\r\n" +
				"\t\t\tthis.WindowState = System.Windows.Forms.FormWindowState.Maximized;\r\n" +
				"\t\t\tthis.Load += new System.EventHandler(this.MainFrm_Load);\r\n" +
				"\r\n" +
				"\t\t}\r\n" +
				"\t\t#endregion\r\n" +
				"\r\n" +
				"\t\t/// <summary>\r\n" +
				"\t\t/// The main entry point for the application.\r\n" +
				"\t\t/// </summary>\r\n" +
				"\t\t[STAThread]\r\n" +
				"\t\tstatic void Main()\r\n" +
				"\t\t{\r\n" +
				"\t\t\tApplication.Run(new MainFrm());\r\n" +
				"\t\t}\r\n");

			// One Click handler per menu with a FormName. Each generated handler looks up the
			// permission ID by menu name, then asks GetPermissionsFromName for this user. It opens
			// the form only when the first cell reads True, and otherwise shows the returned
			// MessageText.
			for (int i = 0; i < menus.Count; i++)
			{
				SystemDictionary.Menu menu = MenuAt(menus, i);
				if (menu.FormName != null)
				{
					write("\r\n\t\tprivate void ");
					evaluateWrite(menu.Name);
					write("_Click(object sender, System.EventArgs e)\r\n" +
						"\t\t{\r\n" +
						"\t\t\tDataSet ds = new DataSet();\r\n" +
						"\t\t\tBLMain bl = new BLMain();\r\n" +
						"\t\t\tds = bl.GetPermissionID(\"");
					evaluateWrite(menu.Name);
					write("\");\r\n" +
						"\t\t\tlong PermissionID = (long) ds.Tables[0].Rows[0][0];\r\n" +
						"\t\t\tds = bl.GetPermissionsFromName(UserID,\"");
					evaluateWrite(menu.Name);
					write("\",\"\");\r\n" +
						"\t\t\tif (ds.Tables[0].Rows[0][0].ToString() == \"True\")\r\n" +
						"\t\t\t{\r\n" +
						"\t\t\t\t");
					evaluateWrite(menu.FormName);
					write(" frm = new ");
					evaluateWrite(menu.FormName);
					write("();\r\n");
					// Form names containing Report are shown modally with ShowDialog; all others
					// become MDI children of the main form. This is a substring test, so
					// SalesReportView also counts as a report.
					if (menu.FormName.IndexOf("Report") == -1)
					{
						write("\r\n\t\t\t\tfrm.MdiParent = this;\r\n" +
							"\t\t\t\tfrm.Show();\r\n");
					}
					else
					{
						write("\r\n\t\t\t\tfrm.ShowDialog();\r\n");
					}
					write("\r\n\t\t\t}\r\n" +
						"\t\t\telse\r\n" +
						"\t\t\t{\r\n" +
						"\t\t\t\tMessageBox.Show(ds.Tables[0].Rows[0][\"MessageText\"].ToString());\r\n" +
						"\t\t\t}\r\n" +
						"\t\t}\r\n");
				}
			}

			// The generated Load handler shows Login in a loop until a login succeeds or the
			// dialog is cancelled. The Tables.Count check has no braces, so the later else pairs
			// with the Users row-count check. If the result has no tables, neither branch runs and
			// the dialog is shown again.
			write("\r\n\t\tprivate void MainFrm_Load(object sender, System.EventArgs e)\r\n" +
				"\t\t{\r\n" +
				"\t\t    DataSet ds = new DataSet();\r\n" +
				"\t\t\tBLMain bl = new BLMain();\r\n" +
				"\t\t\tlong PermissionID =0;\r\n" +
				"\t\t\t\r\n" +
				"\t\t\tLogin frm = new Login();\r\n" +
				"\t\t\tbool LOGIN = false;\r\n" +
				"\t\t\twhile (!LOGIN)\r\n" +
				"\t\t\t{\r\n" +
				"\t\t\t\tif (frm.ShowDialog() == DialogResult.OK)\r\n" +
				"\t\t\t\t{\r\n" +
				"\t\t\t\t\tds = bl.GetLoginInfo(frm.txtUserName.Text,frm.txtPSWD.Text);\r\n" +
				"\t\t\t\t\tif (ds.Tables.Count > 0)\r\n" +
				"\t\t\t\t\tif (ds.Tables[\"Users\"].Rows.Count > 0)\r\n" +
				"\t\t\t\t\t{\r\n" +
				"\t\t\t\t\t\tif (ds.Tables[\"Users\"].Rows[0][\"RoleID\"].ToString() != \"\")\r\n" +
				"                        {\r\n" +
				"                            LOGIN = true;\r\n" +
				"                            UserID = ds.Tables[\"Users\"].Rows[0][\"ID\"].ToString();\r\n");
			// After a successful login, the form's RightToLeft follows the flag as it stood at
			// generation time.
			if (IsRightToLeft)
			{
				write("\r\n\t\t\t\t\t\tthis.RightToLeft = RightToLeft.Yes;\r\n");
			}
			else
			{
				write("\r\n                        this.RightToLeft = RightToLeft.No;\r\n");
			}
			write("\r\n               ");

			// After login, each menu item whose permission check does not return True is hidden.
			// Only menus with a FormName are checked, so parent menus without forms stay visible.
			for (int i = 0; i < menus.Count; i++)
			{
				SystemDictionary.Menu menu = MenuAt(menus, i);
				if (menu.FormName != null)
				{
					write("\r\n\t\t\tds = bl.GetPermissionID(\"");
					evaluateWrite(menu.Name);
					write("\");\r\n" +
						"\t\t    PermissionID = (long) ds.Tables[0].Rows[0][0];\r\n" +
						"\t\t\tds = bl.GetPermissionsFromName(UserID,\"");
					evaluateWrite(menu.Name);
					write("\",\"\");\r\n" +
						"\t\t\tif (ds.Tables[0].Rows[0][0].ToString() != \"True\")\r\n" +
						"\t\t\t{\r\n" +
						"\t\t\t\t");
					evaluateWrite(menu.Name);
					write(".Visible = false;\r\n" +
						"\t\t\t}\r\n" +
						"\t\t\r\n");
				}
			}

			// Rebinds the header to the menu after items may have been hidden, then opens a
			// NavigationForm for the first top-level item, or with null when there is none. The
			// else that follows belongs to the RoleID check: a user found without a role gets a
			// message and the login loop repeats.
			write("\r\n            this.shortcutHeader1.mainMenu = null;\r\n" +
				"            this.shortcutHeader1.mainMenu = this.mainMenu;\r\n" +
				"            this.navigator.MainForm = this;\r\n" +
				"                        if (this.mainMenu.MenuItems.Count != 0)\r\n" +
				"                        {\r\n" +
				"                            NavigationControls.NavigationForm nf = new NavigationControls.NavigationForm(this.mainMenu.MenuItems[0]);\r\n" +
				"                            nf.MdiParent = this;\r\n" +
				"                            nf.Show();\r\n" +
				"                        }\r\n" +
				"                        else\r\n" +
				"                        {\r\n" +
				"                            NavigationControls.NavigationForm nf = new NavigationControls.NavigationForm(null);\r\n" +
				"                            nf.MdiParent = this;\r\n" +
				"                            nf.Show();\r\n" +
				"                        }\r\n" +
				"                    }\r\n" +
				"                    else\r\n" +
				"                    {\r\n");
			// Arabic message in right-to-left mode, English otherwise.
			if (IsRightToLeft)
			{
				write("\r\n                       MessageBox.Show(\"هذا المستخدم لا يندرج تحت أي وظيفة\");\r\n");
			}
			else
			{
				write("\r\n                       MessageBox.Show(\"This user does not belong to any role.\");\r\n");
			}
			write("\r\n                    }\r\n" +
				"\r\n" +
				"\r\n" +
				"\t\t\t\t\t}\r\n" +
				"\t\t\t\t\telse\r\n" +
				"\t\t\t\t\t{\r\n");
			// Shown when GetLoginInfo returns no Users rows; the loop then shows the login dialog
			// again.
			if (IsRightToLeft)
			{
				write("\r\n\t\t\t\t\t\tMessageBox.Show(\"خطأ في معلومات الدخول\");\r\n");
			}
			else
			{
				write("\r\n                       MessageBox.Show(\"Invalid Username or Password \");\r\n");
			}
			// Cancelling the login dialog ends the loop, restores any changed resolution and
			// closes the main form. CheckScreenResolution switches only when the width is below
			// 1024 and the height below 768. CResolution uses its first argument as width, so
			// FixHeight's 1024 becomes the width. DidResChange keeps RestoreScreenResolution from
			// acting unless a switch happened, and OnClosing calls it on every close.
			write("\r\n\t\t\t\t\t}\r\n" +
				"\t\t\t\t}\r\n" +
				"\t\t\t\telse\r\n" +
				"\t\t\t\t{\r\n" +
				"\t\t\t\t\tLOGIN = true;\r\n" +
				"\t\t\t\t\tRestoreScreenResolution();\r\n" +
				"\t\t\t\t\tthis.Close();\r\n" +
				"\t\t\t\t}\r\n" +
				"\t\t\t}\r\n" +
				"\t\t\t\t\t\r\n" +
				"\t\t\t\r\n" +
				"\r\n" +
				"\t\t}\r\n" +
				"\t\t\r\n" +
				"\t\tpublic static string GetUserID()\r\n" +
				"\t\t{\r\n" +
				"\t\t\treturn UserID;\r\n" +
				"\t\t}\r\n" +
				"\t\tprotected override void OnClosing(CancelEventArgs e)\r\n" +
				"        {\r\n" +
				"            RestoreScreenResolution();\r\n" +
				"        }\r\n" +
				"        public void CheckScreenResolution()\r\n" +
				"        {\r\n" +
				"            //Check Screen resolution\r\n" +
				"\r\n" +
				"            int FixHeight = 1024;\r\n" +
				"            int FixWidth = 768;\r\n" +
				"\r\n" +
				"            if (XRes < 1024 && YRes < 768)\r\n" +
				"            {\r\n" +
				"                \r\n" +
				"                this.WindowState = System.Windows.Forms.FormWindowState.Minimized;\r\n" +
				"                CResolution ChangeRes = new CResolution(FixHeight, FixWidth);\r\n" +
				"                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;\r\n" +
				"                DidResChange = true;\r\n" +
				"\r\n" +
				"            }\r\n" +
				"        }\r\n" +
				"        public void RestoreScreenResolution()\r\n" +
				"        {\r\n" +
				"            //Restore Screen Resolution\r\n" +
				"            if (DidResChange)\r\n" +
				"            {\r\n" +
				"                \r\n" +
				"                CResolution ChangeRes = new CResolution(XRes, YRes);\r\n" +
				"            }\r\n" +
				"\r\n" +
				"        }\r\n" +
				"\r\n" +
				"       \r\n" +
				"\t/*private void mirroredToolbar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)\r\n" +
				"\t\t{\r\n" +
				"\t\t\tswitch(mirroredToolbar.Buttons.IndexOf(e.Button))\r\n" +
				"\t\t\t{\r\n");

			// Fills a commented-out toolbar handler. Only menus whose DisplayName contains an
			// asterisk and that have a FormName get a case, and the case label is the menu's
			// position i in the flattened list. The text sits inside a block comment, so it does
			// not affect compilation.
			for (int i = 0; i < menus.Count; i++)
			{
				SystemDictionary.Menu menu = MenuAt(menus, i);
				if (menu.DisplayName.IndexOf("*") != -1 && menu.FormName != null)
				{
					write("\r\n\r\n" +
						"\t\t\t\tcase ");
					// The int position is passed to evaluateWrite as an object, unlike the string
					// names elsewhere.
					evaluateWrite(i);
					write(" :\r\n" +
						"\t\t\t\t{\r\n" +
						"\t\t\t\t\tDataSet ds = new DataSet();\r\n" +
						"\t\t\t\t\tBLMain bl = new BLMain();\r\n" +
						"\t\t\t\t\tds = bl.GetPermissionID(\"");
					evaluateWrite(menu.Name);
					write("\");\r\n" +
						"\t\t\t\t\tlong PermissionID = (long) ds.Tables[0].Rows[0][0];\r\n" +
						"\t\t\t\t\tds = bl.GetPermissionsFromName(UserID,\"");
					evaluateWrite(menu.Name);
					write("\",\"\");\r\n" +
						"\t\t\t\t\tif (ds.Tables[0].Rows[0][0].ToString() == \"True\")\r\n" +
						"\t\t\t\t\t{\r\n" +
						"\t\t\t\t\t\t");
					evaluateWrite(menu.FormName);
					write(" frm = new ");
					evaluateWrite(menu.FormName);
					write("();\r\n" +
						"\t\t\t\t\t\tfrm.MdiParent = this;\r\n" +
						"\t\t\t\t\t\tfrm.Show();\r\n" +
						"\t\t\t\t\t}\r\n" +
						"\t\t\t\t\telse\r\n" +
						"\t\t\t\t\t{\r\n" +
						"\t\t\t\t\t\tMessageBox.Show(ds.Tables[0].Rows[0][\"MessageText\"].ToString());\r\n" +
						"\t\t\t\t\t}\r\n" +
						"\t\t\t\t}\r\n" +
						"\t\t\t\t\tbreak ;\r\n");
				}
			}

			// Closes the comment, the class and the namespace, then appends a sequential-layout
			// DEVMODE1 struct and the user32 imports CResolution uses. CResolution reads the
			// current mode with ENUM_CURRENT_SETTINGS and sets the requested width and height. It
			// tests the change with CDS_TEST and applies it with CDS_UPDATEREGISTRY only if the
			// test does not return DISP_CHANGE_FAILED, reporting a restart or failure by message
			// box. dmSize comes from Marshal.SizeOf so the API receives the struct's size.
			write("\r\n                   default:\r\n" +
				"\t\t\t       break;\r\n" +
				"\t\t\t}\r\n" +
				"\t\t}*/\r\n" +
				"\t\r\n" +
				"\t}\r\n" +
				"}\r\n" +
				"\r\n" +
				"[StructLayout(LayoutKind.Sequential)]\r\n" +
				"public struct DEVMODE1\r\n" +
				"{\r\n" +
				"\t[MarshalAs(UnmanagedType.ByValTStr,SizeConst=32)] public string dmDeviceName;\r\n" +
				"\tpublic short  dmSpecVersion;\r\n" +
				"\tpublic short  dmDriverVersion;\r\n" +
				"\tpublic short  dmSize;\r\n" +
				"\tpublic short  dmDriverExtra;\r\n" +
				"\tpublic int    dmFields;\r\n" +
				"\r\n" +
				"\tpublic short dmOrientation;\r\n" +
				"\tpublic short dmPaperSize;\r\n" +
				"\tpublic short dmPaperLength;\r\n" +
				"\tpublic short dmPaperWidth;\r\n" +
				"\r\n" +
				"\tpublic short dmScale;\r\n" +
				"\tpublic short dmCopies;\r\n" +
				"\tpublic short dmDefaultSource;\r\n" +
				"\tpublic short dmPrintQuality;\r\n" +
				"\tpublic short dmColor;\r\n" +
				"\tpublic short dmDuplex;\r\n" +
				"\tpublic short dmYResolution;\r\n" +
				"\tpublic short dmTTOption;\r\n" +
				"\tpublic short dmCollate;\r\n" +
				"\t[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string dmFormName;\r\n" +
				"\tpublic short dmLogPixels;\r\n" +
				"\tpublic short dmBitsPerPel;\r\n" +
				"\tpublic int   dmPelsWidth;\r\n" +
				"\tpublic int   dmPelsHeight;\r\n" +
				"\r\n" +
				"\tpublic int   dmDisplayFlags;\r\n" +
				"\tpublic int   dmDisplayFrequency;\r\n" +
				"\r\n" +
				"\tpublic int   dmICMMethod;\r\n" +
				"\tpublic int   dmICMIntent;\r\n" +
				"\tpublic int   dmMediaType;\r\n" +
				"\tpublic int   dmDitherType;\r\n" +
				"\tpublic int   dmReserved1;\r\n" +
				"\tpublic int   dmReserved2;\r\n" +
				"\r\n" +
				"\tpublic int   dmPanningWidth;\r\n" +
				"\tpublic int   dmPanningHeight;\r\n" +
				"};\r\n" +
				"\r\n" +
				"\r\n" +
				"\r\n" +
				"class User_32\r\n" +
				"{\r\n" +
				"\t[DllImport(\"user32.dll\")]\r\n" +
				"\tpublic static extern int EnumDisplaySettings (string deviceName, int modeNum, ref DEVMODE1 devMode );\r\n" +
				"\t[DllImport(\"user32.dll\")]\r\n" +
				"\tpublic static extern int ChangeDisplaySettings(ref DEVMODE1 devMode, int flags);\r\n" +
				"\r\n" +
				"\tpublic const int ENUM_CURRENT_SETTINGS = -1;\r\n" +
				"\tpublic const int CDS_UPDATEREGISTRY = 0x01;\r\n" +
				"\tpublic const int CDS_TEST = 0x02;\r\n" +
				"\tpublic const int DISP_CHANGE_SUCCESSFUL = 0;\r\n" +
				"\tpublic const int DISP_CHANGE_RESTART = 1;\r\n" +
				"\tpublic const int DISP_CHANGE_FAILED = -1;\r\n" +
				"}\r\n" +
				"\r\n" +
				"\r\n" +
				"namespace WinUI\r\n" +
				"{\r\n" +
				"\tpublic class CResolution\r\n" +
				"\t{\r\n" +
				"\t\tpublic CResolution(int a,int b)\r\n" +
				"\t\t{\r\n" +
				"\t\t\tScreen screen = Screen.PrimaryScreen;\r\n" +
				"\t\t\t\r\n" +
				"\t\t\t\r\n" +
				"\t\t\tint iWidth =a;\r\n" +
				"\t\t\tint iHeight =b;\r\n" +
				"\t\t\t\r\n" +
				"\r\n" +
				"\t\t\tDEVMODE1 dm = new DEVMODE1();\r\n" +
				"\t\t\tdm.dmDeviceName = new String (new char[32]);\r\n" +
				"\t\t\tdm.dmFormName = new String (new char[32]);\r\n" +
				"\t\t\tdm.dmSize = (short)Marshal.SizeOf (dm);\r\n" +
				"\r\n" +
				"\t\t\tif (0 != User_32.EnumDisplaySettings (null, User_32.ENUM_CURRENT_SETTINGS, ref dm))\r\n" +
				"\t\t\t{\r\n" +
				"\t\t\t\t\r\n" +
				"\t\t\t\tdm.dmPelsWidth = iWidth;\r\n" +
				"\t\t\t\tdm.dmPelsHeight = iHeight;\r\n" +
				"\r\n" +
				"\t\t\t\tint iRet = User_32.ChangeDisplaySettings (ref dm, User_32.CDS_TEST);\r\n" +
				"\r\n" +
				"\t\t\t\tif (iRet == User_32.DISP_CHANGE_FAILED)\r\n" +
				"\t\t\t\t{\r\n" +
				"\t\t\t\t\tMessageBox.Show(\"Unable to process your request\");\r\n" +
				"\t\t\t\t\tMessageBox.Show(\"Description: Unable To Process Your Request. Sorry For This Inconvenience.\",\"Information\",MessageBoxButtons.OK,MessageBoxIcon.Information);\r\n" +
				"\t\t\t\t}\r\n" +
				"\t\t\t\telse\r\n" +
				"\t\t\t\t{\r\n" +
				"\t\t\t\t\tiRet = User_32.ChangeDisplaySettings (ref dm, User_32.CDS_UPDATEREGISTRY);\r\n" +
				"\r\n" +
				"\t\t\t\t\tswitch (iRet)\r\n" +
				"\t\t\t\t\t{\r\n" +
				"\t\t\t\t\t\tcase User_32.DISP_CHANGE_SUCCESSFUL:\r\n" +
				"\t\t\t\t\t\t{\r\n" +
				"\t\t\t\t\t\t\tbreak;\r\n" +
				"\r\n" +
				"\t\t\t\t\t\t\t//successfull change\r\n" +
				"\t\t\t\t\t\t}\r\n" +
				"\t\t\t\t\t\tcase User_32.DISP_CHANGE_RESTART:\r\n" +
				"\t\t\t\t\t\t{\r\n" +
				"\t\t\t\t\t\t\t\r\n" +
				"\t\t\t\t\t\t\tMessageBox.Show(\"Description: You Need To Reboot For The Change To Happen.\\n If You Feel Any Problem After Rebooting Your Machine\\nThen Try To Change Resolution In Safe Mode.\",\"Information\",MessageBoxButtons.OK,MessageBoxIcon.Information);\r\n" +
				"\t\t\t\t\t\t\tbreak;\r\n" +
				"\t\t\t\t\t\t\t//windows 9x series you have to restart\r\n" +
				"\t\t\t\t\t\t}\r\n" +
				"\t\t\t\t\t\tdefault:\r\n" +
				"\t\t\t\t\t\t{\r\n" +
				"\t\t\t\t\t\t\t\r\n" +
				"\t\t\t\t\t\t\tMessageBox.Show(\"Description: Failed To Change The Resolution.\",\"Information\",MessageBoxButtons.OK,MessageBoxIcon.Information);\r\n" +
				"\t\t\t\t\t\t\tbreak;\r\n" +
				"\t\t\t\t\t\t\t//failed to change\r\n" +
				"\t\t\t\t\t\t}\r\n" +
				"\t\t\t\t\t}\r\n" +
				"\t\t\t\t}\r\n" +
				"\t\t\t\t\r\n" +
				"\t\t\t}\r\n" +
				"\t\t}\r\n" +
				"\t}\r\n" +
				"}\r\n");
		}

		/// <summary>
		/// Emits Login.cs. The text boxes are public because MainFrm_Load reads txtUserName and
		/// txtPSWD after ShowDialog. button1 returns OK and button2 Cancel, the results that loop
		/// tests, and Enter in the password box also sets OK.
		/// </summary>
		private void WriteLoginForm(Action<string> write)
		{
			write("\r\nusing System;\r\n" +
				"using System.Drawing;\r\n" +
				"using System.Collections;\r\n" +
				"using System.ComponentModel;\r\n" +
				"using System.Windows.Forms;\r\n" +
				"using System.Data;\r\n" +
				"using BLProvider;\r\n" +
				"using System.Drawing.Drawing2D;\r\n" +
				"\r\n" +
				"\r\n" +
				"namespace WinUI\r\n" +
				"{\r\n" +
				"\t/// <summary>\r\n" +
				"\t/// Summary description for FrmPSWD.\r\n" +
				"\t/// </summary>\r\n" +
				"\tpublic class Login : System.Windows.Forms.Form\r\n" +
				"\t{\r\n" +
				"\t\tprivate System.Windows.Forms.Label label1;\r\n" +
				"\t\tprivate System.Windows.Forms.Label label2;\r\n" +
				"\t\tprivate System.Windows.Forms.Button button1;\r\n" +
				"\t\tpublic System.Windows.Forms.TextBox txtUserName;\r\n" +
				"\t\tpublic System.Windows.Forms.TextBox txtPSWD;\r\n" +
				"\t\tprivate System.Windows.Forms.Button button2;\r\n" +
				"\t\tprivate System.Windows.Forms.Label label3;\r\n" +
				"\t\tprivate System.Windows.Forms.Panel panel1;\r\n" +
				"\t\tprivate NavigationControls.NavigationHeader navigationHeader;\r\n" +
				"\r\n" +
				"\t\t/// <summary>\r\n" +
				"\t\t/// Required designer variable.\r\n" +
				"\t\t/// </summary>\r\n" +
				"\t\tprivate System.ComponentModel.Container components = null;\r\n" +
				"\r\n" +
				"\t\tpublic Login()\r\n" +
				"\t\t{\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\t// Required for Windows Form Designer support\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\tInitializeComponent();\r\n" +
				"\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\t// TODO: Add any constructor code after InitializeComponent call\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\tthis.navigationHeader.MainForm = this;\r\n" +
				"\t\t\tthis.navigationHeader.label.Text = this.Text;\r\n" +
				"\r\n" +
				"\t\t}\r\n" +
				"\r\n" +
				"\t\t/// <summary>\r\n" +
				"\t\t/// Clean up any resources being used.\r\n" +
				"\t\t/// </summary>\r\n" +
				"\t\tprotected override void Dispose( bool disposing )\r\n" +
				"\t\t{\r\n" +
				"\t\t\tif( disposing )\r\n" +
				"\t\t\t{\r\n" +
				"\t\t\t\tif(components != null)\r\n" +
				"\t\t\t\t{\r\n" +
				"\t\t\t\t\tcomponents.Dispose();\r\n" +
				"\t\t\t\t}\r\n" +
				"\t\t\t}\r\n" +
				"\t\t\tbase.Dispose( disposing );\r\n" +
				"\t\t}\r\n" +
				"\r\n" +
				"\t\t#region Windows Form Designer generated code\r\n" +
				"\t\t/// <summary>\r\n" +
				"\t\t/// Required method for Designer support - do not modify\r\n" +
				"\t\t/// the contents of this method with the code editor.\r\n" +
				"\t\t/// </summary>\r\n" +
				"\t\tprivate void InitializeComponent()\r\n" +
				"\t\t{\r\n" +
				"\t\t\tthis.label1 = new System.Windows.Forms.Label();\r\n" +
				"\t\t\tthis.label2 = new System.Windows.Forms.Label();\r\n" +
				"\t\t\tthis.txtUserName = new System.Windows.Forms.TextBox();\r\n" +
				"\t\t\tthis.txtPSWD = new System.Windows.Forms.TextBox();\r\n" +
				"\t\t\tthis.button1 = new System.Windows.Forms.Button();\r\n" +
				"\t\t\tthis.button2 = new System.Windows.Forms.Button();\r\n" +
				"\t\t\tthis.label3 = new System.Windows.Forms.Label();\r\n" +
				"\t\t\tthis.panel1 = new System.Windows.Forms.Panel();\r\n" +
				"\t\t\tthis.navigationHeader = new NavigationControls.NavigationHeader();\r\n" +
				"\t\t\tthis.SuspendLayout();\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\t// label1\r\n" +
				"\t\t\t//\r\n" +
				"\r\n" +
				"\t\t\tthis.label1.BackColor = System.Drawing.Color.Transparent;\r\n" +
				"\t\t\tthis.label1.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n" +
				"\t\t\tthis.label1.ForeColor = Theme.FrmForeD;\r\n" +
				"\t\t\tthis.label1.Name = \"label1\";\r\n" +
				"\t\t\tthis.label1.Size = new System.Drawing.Size(120, 23);\r\n" +
				"\t\t\tthis.label1.TabIndex = 0;\r\n");
			// Right-to-left mode moves controls explicitly rather than mirroring them: labels go
			// from x 23 to x 200 and text boxes from x 136 to x 64, so each label stays on the
			// opposite side of its box.
			if (IsRightToLeft)
			{
				write("\r\n\t\t\tthis.label1.Text = \"اسم المسـتـخدم\";\r\n" +
					"\t\t\tthis.label1.Location = new System.Drawing.Point(200, 64);\r\n");
			}
			else
			{
				write("\r\n\t\t\tthis.label1.Text = \"User Name\";\r\n" +
					"\t\t\tthis.label1.Location = new System.Drawing.Point(23, 64);\r\n");
			}
			write("\r\n\t\t\tthis.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\t// label2\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\tthis.label2.BackColor = System.Drawing.Color.Transparent;\r\n" +
				"\t\t\tthis.label2.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n" +
				"\t\t\tthis.label2.ForeColor = Theme.FrmForeD;\r\n" +
				"\t\t\tthis.label2.Name = \"label2\";\r\n" +
				"\t\t\tthis.label2.Size = new System.Drawing.Size(120, 23);\r\n" +
				"\t\t\tthis.label2.TabIndex = 1;\r\n");
			if (IsRightToLeft)
			{
				write("\r\n\t\t\tthis.label2.Text = \"كلمة السـر\";\r\n" +
					"\t\t\tthis.label2.Location = new System.Drawing.Point(200, 96);\r\n");
			}
			else
			{
				write("\r\n\t\t\tthis.label2.Text = \"PassWord\";\r\n" +
					"\t\t\tthis.label2.Location = new System.Drawing.Point(23, 96);\r\n");
			}
			write("\r\n\t\t\tthis.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\t// txtUserName\r\n" +
				"\t\t\t//\r\n" +
				"\r\n" +
				"\t\t\tthis.txtUserName.BackColor = System.Drawing.Color.White;\r\n");
			if (IsRightToLeft)
			{
				write("\r\n\t\t\tthis.txtUserName.Location = new System.Drawing.Point(64, 64);\r\n");
			}
			else
			{
				write("\r\n            this.txtUserName.Location = new System.Drawing.Point(136, 64);\r\n");
			}
			write("\r\n\t\t\tthis.txtUserName.Name = \"txtUserName\";\r\n" +
				"\t\t\tthis.txtUserName.Size = new System.Drawing.Size(136, 20);\r\n" +
				"\t\t\tthis.txtUserName.TabIndex = 2;\r\n" +
				"\t\t\tthis.txtUserName.Text = \"\";\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\t// txtPSWD\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\tthis.txtPSWD.BackColor = System.Drawing.Color.White;\r\n");
			if (IsRightToLeft)
			{
				write("\r\n\t\t\tthis.txtPSWD.Location = new System.Drawing.Point(64, 96);\r\n");
			}
			else
			{
				write("\r\n\t\t\tthis.txtPSWD.Location = new System.Drawing.Point(136, 96);\r\n");
			}
			write("\r\n\t\t\tthis.txtPSWD.Name = \"txtPSWD\";\r\n" +
				"\t\t\tthis.txtPSWD.PasswordChar = '*';\r\n" +
				"\t\t\tthis.txtPSWD.Size = new System.Drawing.Size(136, 20);\r\n" +
				"\t\t\tthis.txtPSWD.TabIndex = 3;\r\n" +
				"\t\t\tthis.txtPSWD.Text = \"\";\r\n" +
				"\t\t\tthis.txtPSWD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPSWD_KeyDown);\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\t// button1\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\tthis.button1.BackColor = Theme.FrmForeD;\r\n" +
				"\t\t\tthis.button1.DialogResult = System.Windows.Forms.DialogResult.OK;\r\n" +
				"\t\t\tthis.button1.Font = new System.Drawing.Font(\"Tahoma\", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n" +
				"\t\t\tthis.button1.ForeColor = Theme.FrmForeL;\r\n" +
				"\t\t\tthis.button1.Name = \"button1\";\r\n" +
				"\t\t\tthis.button1.Size = new System.Drawing.Size(88, 24);\r\n" +
				"\t\t\tthis.button1.TabIndex = 4;\r\n");
			// The buttons trade places between modes: Enter is at x 56 and Exit at x 176
			// left-to-right, and the reverse in right-to-left, so Enter is leftmost in one mode
			// and rightmost in the other.
			if (IsRightToLeft)
			{
				write("\r\n\t\t\tthis.button1.Text = \"دخول\";\r\n" +
					"\t\t\tthis.button1.Location = new System.Drawing.Point(176, 152);\r\n");
			}
			else
			{
				write("\r\n\t\t\tthis.button1.Text = \"Enter\";\r\n" +
					"\t\t\tthis.button1.Location = new System.Drawing.Point(56, 152);\r\n");
			}
			write("\r\n\t\t\t//\r\n" +
				"\t\t\t// button2\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\tthis.button2.BackColor = Theme.FrmForeD;\r\n" +
				"\t\t\tthis.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;\r\n" +
				"\t\t\tthis.button2.Font = new System.Drawing.Font(\"Tahoma\", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n" +
				"\t\t\tthis.button2.ForeColor = Theme.FrmForeL;\r\n" +
				"\t\t\tthis.button2.Name = \"button2\";\r\n" +
				"\t\t\tthis.button2.Size = new System.Drawing.Size(88, 24);\r\n" +
				"\t\t\tthis.button2.TabIndex = 5;\r\n");
			if (IsRightToLeft)
			{
				write("\r\n\t\t\tthis.button2.Text = \"خروج\";\r\n" +
					"\t\t\tthis.button2.Location = new System.Drawing.Point(56, 152);\r\n");
			}
			else
			{
				write("\r\n\t\t\tthis.button2.Text = \"Exit\";\r\n" +
					"\t\t\tthis.button2.Location = new System.Drawing.Point(176, 152);\r\n");
			}
			write("\r\n\t\t\t//\r\n" +
				"\t\t\t// panel1\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\tthis.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(248)), ((System.Byte)(231)));\r\n" +
				"\t\t\tthis.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;\r\n" +
				"\t\t\tthis.panel1.Location = new System.Drawing.Point(0, 24);\r\n" +
				"\t\t\tthis.panel1.Name = \"panel1\";\r\n" +
				"\t\t\tthis.panel1.Size = new System.Drawing.Size(322, 200);\r\n" +
				"\t\t\tthis.panel1.TabIndex = 7;\r\n" +
				"\t\t\tthis.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\t// navigationHeader\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\tthis.navigationHeader.Dock = System.Windows.Forms.DockStyle.Top;\r\n" +
				"\t\t\tthis.navigationHeader.Location = new System.Drawing.Point(0, 0);\r\n" +
				"\t\t\tthis.navigationHeader.MainForm = null;\r\n" +
				"\t\t\tthis.navigationHeader.Name = \"navigationHeader\";\r\n");
			if (IsRightToLeft)
			{
				write("\r\n\t\t\tthis.navigationHeader.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
			}
			else
			{
				write("\r\n\t\t\tthis.navigationHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
			}
			write("\r\n            this.navigationHeader.Size = new System.Drawing.Size(322, 29);\r\n" +
				"\t\t\tthis.navigationHeader.TabIndex = 8;\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\t// Login\r\n" +
				"\t\t\t//\r\n" +
				"\t\t\tthis.AutoScaleBaseSize = new System.Drawing.Size(5, 13);\r\n" +
				"\t\t\tthis.BackColor = System.Drawing.Color.White;\r\n" +
				"\t\t\tthis.ClientSize = new System.Drawing.Size(322, 224);\r\n" +
				"\t\t\tthis.Controls.Add(this.navigationHeader);\r\n" +
				"\t\t\tthis.Controls.Add(this.button2);\r\n" +
				"\t\t\tthis.Controls.Add(this.button1);\r\n" +
				"\t\t\tthis.Controls.Add(this.txtPSWD);\r\n" +
				"\t\t\tthis.Controls.Add(this.txtUserName);\r\n" +
				"\t\t\tthis.Controls.Add(this.label2);\r\n" +
				"\t\t\tthis.Controls.Add(this.label1);\r\n" +
				"\t\t\tthis.Controls.Add(this.panel1);\r\n" +
				"\t\t\tthis.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;\r\n" +
				"\t\t\tthis.MaximizeBox = false;\r\n" +
				"\t\t\tthis.MinimizeBox = false;\r\n" +
				"\t\t\tthis.Name = \"Login\";\r\n");
			// The title and direction follow the flag; the generated constructor copies the title
			// to the header label after InitializeComponent.
			if (IsRightToLeft)
			{
				write("\r\n\t\t\tthis.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n" +
					"\t\t\tthis.Text = \"دخــول\";\r\n");
			}
			else
			{
				write("\r\n\t\t\tthis.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n" +
					"\t\t\tthis.Text = \"Login\";\r\n");
			}
			write("\r\n\t\t\tthis.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;\r\n" +
				"\t\t\tthis.Paint += new System.Windows.Forms.PaintEventHandler(this.Login_Paint);\r\n" +
				"\t\t\tthis.ResumeLayout(false);\r\n" +
				"\r\n" +
				"\t\t}\r\n" +
				"\t\t#endregion\r\n" +
				"\t\tprivate void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n" +
				"\t\t{\r\n");
			// Both paint handlers fill with a horizontal gradient whose colour order reverses with
			// the flag: FrmColor1 to FrmColor2 left-to-right, and FrmColor2 to FrmColor1 in
			// right-to-left mode. The right-to-left strings end without a newline because the next
			// write starts with one.
			if (IsRightToLeft)
			{
				write("\r\n           LinearGradientBrush GBrush = new LinearGradientBrush(\r\n" +
					"\t\t\t\tnew Point(0, 0),\r\n" +
					"\t\t\t\tnew Point(this.Width, 0), Theme.FrmColor2 ,Theme.FrmColor1);");
			}
			else
			{
				write("\r\n\t\tLinearGradientBrush GBrush = new LinearGradientBrush(\r\n" +
					"\t\t\t\tnew Point(0, 0),\r\n" +
					"\t\t\t\tnew Point(this.Width, 0),Theme.FrmColor1, Theme.FrmColor2);\r\n");
			}
			write("\r\n\t\t\tRectangle rect = new Rectangle(0,0,this.Width,this.Height);\r\n" +
				"\t\t\t// Fill with gradient\r\n" +
				"\t\t\te.Graphics.FillRectangle(GBrush, rect);\r\n" +
				"\t\t}\r\n" +
				"\t\tprivate void txtPSWD_KeyDown(object sender, KeyEventArgs e)\r\n" +
				"        {\r\n" +
				"            if (e.KeyCode == Keys.Enter )\r\n" +
				"            this.DialogResult = DialogResult.OK;\r\n" +
				"        }\r\n" +
				"        private void Login_Paint(object sender, PaintEventArgs e)\r\n" +
				"        {\r\n");
			if (IsRightToLeft)
			{
				write("\r\n           LinearGradientBrush GBrush = new LinearGradientBrush(\r\n" +
					"\t\t\t\tnew Point(0, 0),\r\n" +
					"\t\t\t\tnew Point(this.Width, 0),Theme.FrmColor2,Theme.FrmColor1);");
			}
			else
			{
				write("\r\n\t\tLinearGradientBrush GBrush = new LinearGradientBrush(\r\n" +
					"\t\t\t\tnew Point(0, 0),\r\n" +
					"\t\t\t\tnew Point(this.Width, 0),Theme.FrmColor1, Theme.FrmColor2);\r\n");
			}
			write("\r\n            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);\r\n" +
				"            // Fill with gradient\r\n" +
				"            e.Graphics.FillRectangle(GBrush, rect);\r\n" +
				"        }\r\n" +
				"\r\n" +
				"\t}\r\n" +
				"\r\n" +
				"}\r\n");
		}

		private void WriteBusinessLayer(Action<string> write)
		{
			// GetLoginInfo passes the table name Users, the same name MainFrm_Load looks up in its
			// result, while the permission results are read by table index 0.
			write("\r\nusing System;\r\n" +
				"using System.Data;\r\n" +
				"using System.Data.SqlClient;\r\n" +
				"using DataAccessProvider;\r\n" +
				"namespace BLProvider\r\n" +
				"{\r\n" +
				"\tpublic class BLMain\r\n" +
				"\t{\r\n" +
				"\t\tpublic DataSet GetPermissions(params object[] paramValues)\r\n" +
				"\t\t{\r\n" +
				"\t\t\tDPLayer dp = new DPLayer();\r\n" +
				"\r\n" +
				"\t\t\tstring[] paramNames = new string[]{\"@UserID\",\"@PermissionID\",\"@ParamsList\"};\r\n" +
				"\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt,SqlDbType.NVarChar};\r\n" +
				"\t\t\tint[] paramSizes = new int[]{0,0,1000};\r\n" +
				"\r\n" +
				"\t\t\tstring tableName = \"Permissions\";\r\n" +
				"\t\t\tstring SPName = \"PermissionValidator\";\r\n" +
				"\r\n" +
				"\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n" +
				"\t\t}\r\n" +
				"\t\tpublic DataSet GetPermissionsFromName(params object[] paramValues)\r\n" +
				"\t\t{\r\n" +
				"\t\t\tDPLayer dp = new DPLayer();\r\n" +
				"\r\n" +
				"\t\t\tstring[] paramNames = new string[]{\"@UserID\",\"@PermissionName\",\"@ParamsList\"};\r\n" +
				"\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.NVarChar,SqlDbType.NVarChar};\r\n" +
				"\t\t\tint[] paramSizes = new int[]{0,100,4000};\r\n" +
				"\r\n" +
				"\t\t\tstring tableName = \"Permissions\";\r\n" +
				"\t\t\tstring SPName = \"PermissionValidatorName\";\r\n" +
				"\r\n" +
				"\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n" +
				"\r\n" +
				"\t\t}\r\n" +
				"\t\tpublic DataSet GetPermissionID(params object[] paramValues)\r\n" +
				"\t\t{\r\n" +
				"\t\t\tDPLayer dp = new DPLayer();\r\n" +
				"\r\n" +
				"\t\t\tstring[] paramNames = new string[]{\"@PermissionName\"};\r\n" +
				"\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.NVarChar};\r\n" +
				"\t\t\tint[] paramSizes = new int[]{100};\r\n" +
				"\r\n" +
				"\t\t\tstring tableName = \"Permissions\";\r\n" +
				"\t\t\tstring SPName = \"GetPermissionID\";\r\n" +
				"\r\n" +
				"\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n" +
				"\t\t}\r\n" +
				"\t\tpublic DataSet GetLoginInfo(params object[] paramValues)\r\n" +
				"\t\t{\r\n" +
				"\t\t\tDPLayer dp = new DPLayer();\r\n" +
				"\r\n" +
				"\t\t\tstring[] paramNames = new string[]{\"@UName\",\"@PSWD\"};\r\n" +
				"\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.NVarChar,SqlDbType.NVarChar};\r\n" +
				"\t\t\tint[] paramSizes = new int[]{50,50};\r\n" +
				"\r\n" +
				"\t\t\tstring SPName = \"GetLoginInfo\";\r\n" +
				"\t\t\tstring tableName = \"Users\";\r\n" +
				"\r\n" +
				"\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n" +
				"\t\t}\r\n" +
				"\t}\r\n" +
				"}\r\n");
		}
	}
}
