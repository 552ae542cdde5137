/*
 * Generates the C# source of a WinForms UserControl named ShortcutHeader, in the
 * NavigationControls namespace, by writing it out piece by piece as string literals. Each
 * constructor asks FactorySystemDictionary for a SysDic built from the tree view and settings it
 * receives. That SysDic and the static SystemDictionary.Internationalization.RightToLeft value are
 * the only inputs that change the emitted text. Run writes the text to ShortcutHeader.cs under a
 * given folder through a WorkSpace. RunExe writes the same text into an EXEWorkSpace and returns
 * its OutputCode, or a three-item error list if writing throws.
 */
using System;
using System.IO;
using CaltaVio;
using ProgressForms;
using System.Collections;
using CodeModifierLib;
using SpritesLibrary.DrawingSurfaceControl;

namespace QualeZo
{
	/// <summary>
	/// Run and RunExe do not reassign any field of the instance. As long as the static RightToLeft
	/// value stays the same, repeated calls emit the same text.
	/// </summary>
	public class ZalroRixShortcutHeaderTemplate
	{
		/// <summary>
		/// Built once in each constructor by FactorySystemDictionary.GetSysDic. The generators read
		/// only its Executor value, which decides how the emitted code loads the logo image.
		/// </summary>
		private SystemDic SysDic;
        /// <summary>
        /// Kept from the constructor arguments and forwarded to GetSysDic. Run and RunExe do not
        /// read this field or factorySettingsData themselves.
        /// </summary>
        private SpriteTreeView treeView;
        /// <summary>
        /// An array of lists in whatever shape GetSysDic expects. This class passes it through
        /// without indexing into it.
        /// </summary>
        private ArrayList[] factorySettingsData;
		 /// <summary>
		 /// Shortest overload: SysDic comes from the tree view and factory settings alone. The
		 /// factory call takes the parameters directly, so assigning the fields first does not
		 /// change its result.
		 /// </summary>
		 public ZalroRixShortcutHeaderTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
            this.treeView = treeView;
             this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary FSD = new FactorySystemDictionary();
            this.SysDic = FSD.GetSysDic(treeView, factorySettingsData);
		}

		/// <summary>
		/// Also forwards template settings and the progress form to GetSysDic. This class keeps no
		/// reference to either after the call.
		/// </summary>
		public ZalroRixShortcutHeaderTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary FSD = new FactorySystemDictionary();
			SysDic = FSD.GetSysDic(treeView, factorySettingsData, templateSettingsData,progreesFrm);
		}

		/// <summary>
		/// Fullest overload, which also forwards project information and executor settings to
		/// GetSysDic. As with the other overloads, the SysDic.Executor that results decides the
		/// logo-loading line in both generators.
		/// </summary>
		public ZalroRixShortcutHeaderTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary FSD = new FactorySystemDictionary();
			SysDic = FSD.GetSysDic(treeView, factorySettingsData, templateSettingsData,progreesFrm,ProjectInfo, executorSettingsData);
		}

		/// <summary>
		/// Writes the generated control to disk. The folder gets a backslash and ShortcutHeader.cs
		/// appended, so "C:\Out" becomes "C:\Out\ShortcutHeader.cs". Exceptions thrown while
		/// writing reach the caller, unlike in RunExe.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			// The separator is appended unconditionally. A folder passed with a trailing backslash
			// therefore ends up with two in a row.
			generation_path_to_go = generation_path_to_go +"\\";
			// The workspace is opened on the full target path before any text is written, and
			// every following Write goes to it.
			WorkSpace ws = new WorkSpace(generation_path_to_go+"ShortcutHeader.cs");
            // Each Write appends literal text with explicit \r\n endings. The emitted file's
            // layout comes only from these strings. A fragment with no line ending, such as the
            // indentation-only writes, runs straight into the next written line.
            ws.Write("using System;\r\n");
            ws.Write("using System.Collections;\r\n");
            ws.Write("using System.ComponentModel;\r\n");
            ws.Write("using System.Drawing;\r\n");
            ws.Write("using System.Data;\r\n");
            ws.Write("using System.Windows.Forms;\r\n");
            ws.Write("using System.Drawing.Drawing2D;\r\n");
            // The emitted class name matches both the ShortcutHeader.cs file name and the Name
            // assigned in the emitted InitializeComponent. Renaming it means changing all three
            // together.
            ws.Write("namespace NavigationControls\r\n");
            ws.Write("{\r\n");
            ws.Write("\t/// <summary>\r\n");
            ws.Write("\t/// Summary description for ShortcutHeader.\r\n");
            ws.Write("\t/// </summary>\r\n");
            // Deriving from UserControl gives the generated type its Controls collection, Width
            // and Height, and the Paint event that the emitted handlers rely on.
            ws.Write("\tpublic class ShortcutHeader : System.Windows.Forms.UserControl\r\n");
            ws.Write("\t{\r\n");
            ws.Write("\t\t");
            // Read at generation time, not when the emitted control runs. A value of 1 bakes an
            // undocked logo at the left into both the null-menu branch and InitializeComponent;
            // any other value docks the logo to the right. It has no bearing on the Mirrored flag
            // that the emitted control uses for its shortcut labels.
            int rtl = SystemDictionary.Internationalization.RightToLeft;
            // In the emitted control, _mirrored chooses right-side placement of shortcuts and
            // menuCounter numbers shortcuts to pick their icons. x is the running horizontal
            // offset that the mainMenu setter and FillToolBarButtons share.
            ws.Write("        private bool _mirrored = false ;\r\n");
            ws.Write("        private int menuCounter = 0;\r\n");
            ws.Write("        private int x = 0;\r\n");
            ws.Write("        private PictureBox pictureBox1;\r\n");
            ws.Write("\t\t/// <summary>\r\n");
            ws.Write("\t\t/// Required designer variable.\r\n");
            ws.Write("\t\t/// </summary>\r\n");
            ws.Write("\t\tprivate System.ComponentModel.Container components = null;\r\n");
            ws.Write("\t\tpublic ShortcutHeader()\r\n");
            ws.Write("\t\t{\r\n");
            ws.Write("\t\t\t// This call is required by the Windows.Forms Form Designer.\r\n");
            ws.Write("\t\t\tInitializeComponent();\r\n");
            ws.Write("\t\t\t// TODO: Add any initialization after the InitializeComponent call\r\n");
            ws.Write("\t\t}\r\n");
            // The emitted Mirrored property only stores the flag and lays nothing out. It takes
            // effect on the next mainMenu assignment, so it must be set before the menu is
            // assigned for the shortcuts to be placed from the right.
            ws.Write("        public bool Mirrored\r\n");
            ws.Write("        {\r\n");
            ws.Write("            get\r\n");
            ws.Write("            {\r\n");
            ws.Write("                return _mirrored;\r\n");
            ws.Write("            }\r\n");
            ws.Write("            set\r\n");
            ws.Write("            {\r\n");
            ws.Write("               ");
            ws.Write("                    _mirrored = value;\r\n");
            ws.Write("               ");
            ws.Write("            }\r\n");
            ws.Write("        }\r\n");
            // The emitted mainMenu property is write-only and is the control's entry point.
            // Assigning a menu builds the shortcut strip. Assigning null replaces every child
            // control with a single logo picture box.
            ws.Write("        public MainMenu mainMenu\r\n");
            ws.Write("        {\r\n");
            ws.Write("            set\r\n");
            ws.Write("            {\r\n");
            ws.Write("                ");
            ws.Write("                if (value != null)\r\n");
            ws.Write("                {\r\n");
            // Only menuCounter is reset on each assignment. The value of x and the existing child
            // controls are kept, so a later non-null assignment adds shortcuts after those already
            // present, with offsets continuing from the previous x.
            ws.Write("                menuCounter = 0;\r\n");
            ws.Write("                string[] images = System.IO.Directory.GetFiles(System.IO.Directory.GetCurrentDirectory(), \"*.*\");\r\n");
            // Top-level items are walked in menu order. Every item, starred or not, is then passed
            // to FillToolBarButtons, so starred items at any depth become shortcuts even when
            // their parents are not starred.
            ws.Write("                foreach (MenuItem mi in ((MainMenu)value).MenuItems)\r\n");
            ws.Write("                {\r\n");
            // The last character is read before any of the tests that follow. An item whose Text
            // is empty makes this index throw IndexOutOfRangeException out of the setter.
            ws.Write("                     char lastChar = mi.Text[mi.Text.Length-1];\r\n");
            ws.Write("                    ");
            // An item becomes a shortcut only when its text ends in '*', it is not the "-"
            // separator, and Visible is true. For example, "Open*" qualifies, while "Open" and a
            // hidden "Open*" do not.
            ws.Write("                     if (mi.Text != \"-\" && lastChar == '*' && mi.Visible == true )\r\n");
            ws.Write("                     {\r\n");
            ws.Write("                        ");
            // Each shortcut is a pair: a transparent 10-by-40 splitter label drawn by
            // picSpliter_Paint, then the clickable text label. x advances by 10 after the splitter
            // and by the label's width after the label. Not mirrored, the first shortcut puts its
            // splitter at x 0 and its label at (10, 46), leaving x at 90. The second puts its
            // splitter at 90 and its label at (100, 46), leaving x at 180.
            ws.Write("                         System.Windows.Forms.Label picSpliter = new System.Windows.Forms.Label();\r\n");
            ws.Write("                         picSpliter.BackColor = System.Drawing.Color.Transparent;\r\n");
            // When mirrored, the same offset is measured back from the right edge as Width - x,
            // and both labels dock Right instead of Left. With the default Width of 1128, the
            // first splitter is placed at 1128 and its label at 1118.
            ws.Write("                         if (_mirrored)\r\n");
            ws.Write("                         {\r\n");
            ws.Write("                             picSpliter.Location = new System.Drawing.Point(this.Width - x, 0);\r\n");
            ws.Write("                             picSpliter.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
            ws.Write("                         }\r\n");
            ws.Write("                         else\r\n");
            ws.Write("                         {\r\n");
            ws.Write("                             picSpliter.Location = new System.Drawing.Point(x, 0);\r\n");
            ws.Write("                             picSpliter.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
            ws.Write("                         }\r\n");
            // Child names are built from the menu item's Name, with "picSp" for the splitter and
            // "lbl" for the label. Two items that share a Name therefore give child controls the
            // same name.
            ws.Write("                         picSpliter.Name = \"picSp\" + mi.Name;\r\n");
            ws.Write("                         picSpliter.Size = new System.Drawing.Size(10, 40);\r\n");
            ws.Write("                         picSpliter.TabStop = false;\r\n");
            ws.Write("                         picSpliter.Paint += new System.Windows.Forms.PaintEventHandler(picSpliter_Paint);\r\n");
            ws.Write("                         x = x + 10;\r\n");
            ws.Write("                                             ");
            ws.Write("                         System.Windows.Forms.Label picLabel = new Label();\r\n");
            ws.Write("                         picLabel.BackColor = System.Drawing.Color.Transparent  ;\r\n");
            ws.Write("                         picLabel.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
            // Colours come from WinUI.Theme in the generated project. FrmForeD is used here, and
            // ShrtColor, NavColor2 and LabelBtnHover further down, so that class has to exist
            // wherever the emitted file is compiled.
            ws.Write("                         picLabel.ForeColor = WinUI.Theme.FrmForeD;\r\n");
            ws.Write("                         if (_mirrored)\r\n");
            ws.Write("                         {\r\n");
            // Dock is assigned after Anchor. A docked WinForms control is laid out by its Dock
            // value, so the Anchor set here does not decide its final position.
            ws.Write("                             picLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Right)));\r\n");
            ws.Write("                             picLabel.Location = new System.Drawing.Point(this.Width - x, 46);\r\n");
            ws.Write("                             picLabel.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
            ws.Write("                         }\r\n");
            ws.Write("                         else\r\n");
            ws.Write("                         {\r\n");
            ws.Write("                             picLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Left)));\r\n");
            ws.Write("                             picLabel.Location = new System.Drawing.Point(x, 46);\r\n");
            ws.Write("                             picLabel.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
            ws.Write("                         }\r\n");
            ws.Write("                         picLabel.Name = \"lbl\" + mi.Name;\r\n");
            ws.Write("                         picLabel.Cursor = Cursors.Hand;\r\n");
            ws.Write("                         picLabel.Size = new System.Drawing.Size(80, 16);\r\n");
            ws.Write("                         picLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;\r\n");
            // Every asterisk is removed, not only the trailing marker: "Save*" is shown as "Save"
            // and "A*B*" as "AB".
            ws.Write("                         picLabel.Text = mi.Text.Replace(\"*\", \"\");\r\n");
            // Icons run from T0.gif to T10.gif and are opened by relative path, so they resolve
            // against the process's current directory. A missing file makes the Bitmap constructor
            // throw. The counter is shared with FillToolBarButtons, and the recursion runs before
            // the loop moves on. So a starred top item gets T0, a starred child of it gets T1, and
            // the next starred top item gets T2.
            ws.Write("                         if (menuCounter < 11)\r\n");
            ws.Write("                         {\r\n");
            ws.Write("                             Bitmap bmp = new Bitmap(\"T\" + menuCounter.ToString() + \".gif\");\r\n");
            ws.Write("                             picLabel.Image = bmp;\r\n");
            ws.Write("                         }\r\n");
            // Tag keeps the MenuItem, so that picLabel_Click can raise that item's own Click event
            // later.
            ws.Write("                         picLabel.Tag = mi;\r\n");
            ws.Write("                         x += picLabel.Width;\r\n");
            ws.Write("                         picLabel.MouseLeave += new System.EventHandler(picLabel_MouseLeave);\r\n");
            ws.Write("                         picLabel.Click += new System.EventHandler(picLabel_Click);\r\n");
            ws.Write("                         picLabel.MouseHover += new System.EventHandler(picLabel_MouseHover);\r\n");
            ws.Write("                         this.Controls.Add(picSpliter);\r\n");
            ws.Write("                         this.Controls.Add(picLabel);\r\n");
            // The count grows only for shortcuts actually created. Hidden items, separators and
            // unstarred items do not use up icon numbers.
            ws.Write("                         menuCounter++;\r\n");
            ws.Write("                     }\r\n");
            ws.Write("                     FillToolBarButtons(mi);\r\n");
            ws.Write("                }\r\n");
            ws.Write("             }\r\n");
            ws.Write("              else\r\n");
            ws.Write("                {\r\n");
            // A null menu removes every child control, including earlier shortcut labels, and adds
            // back one 234-by-60 logo box. That box is a new local variable, not the pictureBox1
            // field that InitializeComponent created.
            ws.Write("                    this.Controls.Clear();\r\n");
            ws.Write("                    PictureBox pictureBox1 = new System.Windows.Forms.PictureBox();\r\n");
            // The generator picks one of two emitted placements from rtl. With 1, the logo sits at
            // (0, 0) with no docking; otherwise it is docked to the right edge.
            if (rtl == 1)
            {
                ws.Write("\t            pictureBox1.Location = new System.Drawing.Point(0, 0);\r\n");
            }
            else
            {
                // this.Width in the emitted line is the control's width at the moment null is
                // assigned. The Dock setting on the next line then decides where the box actually
                // ends up.
                ws.Write("                     pictureBox1.Location = new System.Drawing.Point(this.Width, 0);\r\n");
                ws.Write("                     pictureBox1.Dock = DockStyle.Right;\r\n");
            }
            ws.Write("                    pictureBox1.Name = \"pictureBox1\";\r\n");
            ws.Write("                    pictureBox1.Size = new System.Drawing.Size(234, 60);\r\n");
            ws.Write("                    pictureBox1.TabIndex = 0;\r\n");
            ws.Write("                    pictureBox1.TabStop = false;\r\n");
            // An exact, case-sensitive comparison. Only "EXEGeneration" emits code that loads
            // logo.gif from the current directory at run time. Every other Executor value, null
            // included, emits a reference to a logo resource compiled into the generated project.
            if (SysDic.Executor == "EXEGeneration")
            {
                ws.Write("\t\t  pictureBox1.Image = new Bitmap(\"logo.gif\");\r\n");
            }
            else
            {
                ws.Write("        pictureBox1.Image = global::DalrorenStudioTestProject.Properties.Resources.logo;\r\n");
            }
            ws.Write("                  ");
            ws.Write("                    this.Controls.Add(pictureBox1 );\r\n");
            ws.Write("                }\r\n");
            ws.Write("            }\r\n");
            ws.Write("        }\r\n");
            ws.Write("\t\t/// <summary>\r\n");
            ws.Write("\t\t/// Clean up any resources being used.\r\n");
            ws.Write("\t\t/// </summary>\r\n");
            // The emitted Dispose follows the usual designer pattern. The emitted code never
            // assigns components anything but null, so in practice only base.Dispose does work.
            ws.Write("\t\tprotected override void Dispose( bool disposing )\r\n");
            ws.Write("\t\t{\r\n");
            ws.Write("\t\t\tif( disposing )\r\n");
            ws.Write("\t\t\t{\r\n");
            ws.Write("\t\t\t\tif(components != null)\r\n");
            ws.Write("\t\t\t\t{\r\n");
            ws.Write("\t\t\t\t\tcomponents.Dispose();\r\n");
            ws.Write("\t\t\t\t}\r\n");
            ws.Write("\t\t\t}\r\n");
            ws.Write("\t\t\tbase.Dispose( disposing );\r\n");
            ws.Write("\t\t}\r\n");
            ws.Write("\t\t#region Component Designer generated code\r\n");
            ws.Write("\t\t/// <summary>\r\n");
            ws.Write("\t\t/// Required method for Designer support - do not modify\r\n");
            ws.Write("\t\t/// the contents of this method with the code editor.\r\n");
            ws.Write("\t\t/// </summary>\r\n");
            // The emitted InitializeComponent gives the control its starting shape: a 1128-by-60
            // surface, a 120-by-56 logo, and the gradient painter hooked to Paint.
            // BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the property settings, so
            // layout runs after they are all applied.
            ws.Write("\t\tprivate void InitializeComponent()\r\n");
            ws.Write("\t\t{\r\n");
            ws.Write("            this.pictureBox1 = new System.Windows.Forms.PictureBox();\r\n");
            ws.Write("            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();\r\n");
            ws.Write("            this.SuspendLayout();\r\n");
            ws.Write("            //\r\n");
            ws.Write("            // pictureBox1\r\n");
            ws.Write("            //\r\n");
            // The same rtl choice as in the null-menu branch, baked here into the constructor
            // path. The logo starts at the left when rtl is 1 and is docked right otherwise.
            if (rtl == 1)
            {
                ws.Write("\t\t\tthis.pictureBox1.Location = new System.Drawing.Point(0, 0);\r\n");
            }
            else
            {
                ws.Write("            this.pictureBox1.Location = new System.Drawing.Point(this.Width, 0);\r\n");
                ws.Write("            this.pictureBox1.Dock = DockStyle.Right;\r\n");
            }
            ws.Write("            ");
            ws.Write("            this.pictureBox1.Name = \"pictureBox1\";\r\n");
            ws.Write("            this.pictureBox1.Size = new System.Drawing.Size(120, 56);\r\n");
            ws.Write("            this.pictureBox1.TabIndex = 0;\r\n");
            ws.Write("            this.pictureBox1.TabStop = false;\r\n");
            // Repeats the Executor test so that the logo created by the constructor is loaded the
            // same way as the one the null-menu branch creates.
            if (SysDic.Executor == "EXEGeneration")
            {
                ws.Write("\t\t  pictureBox1.Image = new Bitmap(\"logo.gif\");\r\n");
            }
            else
            {
                ws.Write("        pictureBox1.Image = global::DalrorenStudioTestProject.Properties.Resources.logo;\r\n");
            }
            ws.Write("            //\r\n");
            ws.Write("            // ShortcutHeader\r\n");
            ws.Write("            //\r\n");
            ws.Write("            this.BackColor = System.Drawing.SystemColors.Control;\r\n");
            ws.Write("            this.Controls.Add(this.pictureBox1);\r\n");
            ws.Write("            this.Name = \"ShortcutHeader\";\r\n");
            // 1128 by 60 is only the starting size. The mirrored placement Width - x uses whatever
            // width the control has when the menu is assigned.
            ws.Write("            this.Size = new System.Drawing.Size(1128, 60);\r\n");
            // The gradient background is drawn by ShortcutHeader_Paint, which covers BackColor.
            // Without this hookup only the plain system control colour would show.
            ws.Write("            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ShortcutHeader_Paint);\r\n");
            ws.Write("            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();\r\n");
            ws.Write("            this.ResumeLayout(false);\r\n");
            ws.Write("\t\t}\r\n");
            ws.Write("\t\t#endregion\r\n");
            // The emitted FillToolBarButtons repeats the top-level loop body for the children of
            // one item, then calls itself on each child. This gives a depth-first, pre-order walk
            // of the whole menu tree, with recursion as deep as the menu nesting. It shares x and
            // menuCounter with the setter, so shortcuts from all levels form one continuous row.
            ws.Write("        private void FillToolBarButtons(MenuItem subMenu)\r\n");
            ws.Write("        {\r\n");
            ws.Write("            ");
            ws.Write("            foreach (MenuItem mi in ((MenuItem)subMenu).MenuItems)\r\n");
            ws.Write("                {\r\n");
            ws.Write("                    ");
            ws.Write("                    char lastChar = mi.Text[mi.Text.Length - 1];\r\n");
            // The same three-part filter as at the top level, and the same throw for a child whose
            // Text is empty.
            ws.Write("                    if (mi.Text != \"-\" && lastChar == '*'&& mi.Visible == true)\r\n");
            ws.Write("                    {\r\n");
            ws.Write("                        System.Windows.Forms.Label picSpliter = new System.Windows.Forms.Label();\r\n");
            ws.Write("                        picSpliter.BackColor = System.Drawing.Color.Transparent;\r\n");
            ws.Write("                        if (_mirrored)\r\n");
            ws.Write("                        {\r\n");
            ws.Write("                            picSpliter.Location = new System.Drawing.Point(this.Width - x, 0);\r\n");
            ws.Write("                            picSpliter.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
            ws.Write("                           ");
            ws.Write("                        }\r\n");
            ws.Write("                        else\r\n");
            ws.Write("                        {\r\n");
            ws.Write("                            picSpliter.Location = new System.Drawing.Point(x, 0);\r\n");
            ws.Write("                            picSpliter.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
            ws.Write("                            ");
            ws.Write("                        }\r\n");
            ws.Write("                        picSpliter.Name = \"picSp\" + mi.Name;\r\n");
            ws.Write("                        picSpliter.Size = new System.Drawing.Size(10, 40);\r\n");
            ws.Write("                        picSpliter.TabStop = false;\r\n");
            ws.Write("                        picSpliter.Paint += new System.Windows.Forms.PaintEventHandler(picSpliter_Paint);\r\n");
            ws.Write("                        x = x + 10;\r\n");
            ws.Write("                        System.Windows.Forms.Label picLabel = new Label();\r\n");
            ws.Write("                        picLabel.BackColor = System.Drawing.Color.Transparent;\r\n");
            ws.Write("                        picLabel.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
            ws.Write("                        picLabel.ForeColor = WinUI.Theme.FrmForeD;\r\n");
            // The properties are set in a slightly different order from the top-level branch, but
            // each label ends up with the same cursor, font, colours, size and placement rules.
            ws.Write("                        picLabel.Cursor = Cursors.Hand;\r\n");
            ws.Write("                        if (_mirrored)\r\n");
            ws.Write("                        {\r\n");
            ws.Write("                            picLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Right )));\r\n");
            ws.Write("                            picLabel.Location = new System.Drawing.Point(this.Width - x, 46);\r\n");
            ws.Write("                            picLabel.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
            ws.Write("                        }\r\n");
            ws.Write("                        else\r\n");
            ws.Write("                        {\r\n");
            ws.Write("                            picLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Left)));\r\n");
            ws.Write("                            picLabel.Location = new System.Drawing.Point(x, 46);\r\n");
            ws.Write("                            picLabel.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
            ws.Write("                        }\r\n");
            ws.Write("                         ");
            ws.Write("                        picLabel.Name = \"lbl\" + mi.Name;\r\n");
            ws.Write("                        picLabel.Size = new System.Drawing.Size(80, 16);\r\n");
            // As in the top-level loop, a starred submenu entry loads T{menuCounter}.gif only for
            // the first eleven shortcuts. Later entries get a label with no image.
            ws.Write("                        if (menuCounter < 11)\r\n");
            ws.Write("                        {\r\n");
            ws.Write("                            Bitmap bmp = new Bitmap(\"T\" + menuCounter.ToString() + \".gif\");\r\n");
            ws.Write("                            picLabel.Image = bmp;\r\n");
            ws.Write("                        }\r\n");
            ws.Write("                        picLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;\r\n");
            ws.Write("                        picLabel.Text = mi.Text.Replace(\"*\", \"\");\r\n");
            // Width is read after Size has set it to 80, so x advances by 80 per label at this
            // level too, plus the 10 already added for the splitter.
            ws.Write("                        x += picLabel.Width;\r\n");
            ws.Write("                        picLabel.Tag = mi;\r\n");
            ws.Write("                        picLabel.MouseLeave += new System.EventHandler(picLabel_MouseLeave);\r\n");
            ws.Write("                        picLabel.Click += new System.EventHandler(picLabel_Click);\r\n");
            ws.Write("                        picLabel.MouseHover += new System.EventHandler(picLabel_MouseHover);\r\n");
            ws.Write("                        this.Controls.Add(picSpliter);\r\n");
            ws.Write("                        this.Controls.Add(picLabel);\r\n");
            ws.Write("                        ");
            ws.Write("                        menuCounter++;\r\n");
            ws.Write("                    }\r\n");
            ws.Write("                    FillToolBarButtons(mi);\r\n");
            ws.Write("                }\r\n");
            ws.Write("            ");
            ws.Write("        }\r\n");
            // The emitted background painter fills the whole client rectangle on every Paint. It
            // uses a vertical linear gradient from WinUI.Theme.ShrtColor at the top edge to opaque
            // white at Height.
            ws.Write("\t\tprivate void ShortcutHeader_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n");
            ws.Write("\t\t{\r\n");
            ws.Write("        LinearGradientBrush GBrush = new LinearGradientBrush(\r\n");
            ws.Write("\t\t\t\tnew Point(0, 0),\r\n");
            ws.Write("\t\t\t\tnew Point(0,this.Height ), WinUI.Theme.ShrtColor,Color.FromArgb(255,255,255));\r\n");
            ws.Write("\t\t\t");
            ws.Write("\t\t\tRectangle rect = new Rectangle(0,0,this.Width,this.Height);\r\n");
            ws.Write("\t\t\t// Fill with gradient\r\n");
            ws.Write("\t\t\te.Graphics.FillRectangle(GBrush, rect);\r\n");
            ws.Write("\t\t}\r\n");
            // This handler is attached to every splitter label, but inside it this refers to the
            // ShortcutHeader. The rectangle therefore comes from the header's size: at 1128 by 60
            // it is 1058 by 50, starting at (8, 5). e.Graphics belongs to the splitter, so only
            // the part inside the splitter's own bounds is drawn, graded from NavColor2 at the top
            // to white.
            ws.Write("        private void picSpliter_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n");
            ws.Write("        {\r\n");
            ws.Write("            Rectangle rect = new Rectangle(8, 5, this.Width-70, this.Height-10);\r\n");
            ws.Write("            LinearGradientBrush GBrush = new LinearGradientBrush(rect , WinUI.Theme.NavColor2, Color.White,LinearGradientMode.Vertical  );\r\n");
            ws.Write("            ");
            ws.Write("            // Fill with gradient\r\n");
            ws.Write("            e.Graphics.FillRectangle(GBrush, rect);\r\n");
            ws.Write("        }\r\n");
            // Every label carries its MenuItem in Tag. PerformClick raises that item's Click
            // event, so clicking a shortcut runs the same handler as choosing the menu entry.
            ws.Write("        private void picLabel_Click(object sender, System.EventArgs e)\r\n");
            ws.Write("        {\r\n");
            ws.Write("           ");
            ws.Write("            ((MenuItem)((Label)sender).Tag).PerformClick();\r\n");
            ws.Write("        }\r\n");
            ws.Write("       ");
            ws.Write("        ");
            // The emitted hover pair works together. MouseHover gives the label a single-line
            // border and the theme hover colour; MouseLeave returns it to no border and a
            // transparent background. Invalidate forces the repaint in both cases.
            ws.Write("        private void picLabel_MouseLeave(object sender, System.EventArgs e)\r\n");
            ws.Write("        {\r\n");
            ws.Write("            ((Label)sender).BorderStyle = System.Windows.Forms.BorderStyle.None;\r\n");
            ws.Write("            ((Label)sender).BackColor = System.Drawing.Color.Transparent;\r\n");
            ws.Write("            ((Label)sender).Invalidate();\r\n");
            ws.Write("        }\r\n");
            ws.Write("        private void picLabel_MouseHover(object sender, System.EventArgs e)\r\n");
            ws.Write("        {\r\n");
            ws.Write("            ((Label)sender).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;\r\n");
            ws.Write("            ((Label)sender).BackColor = WinUI.Theme.LabelBtnHover;\r\n");
            ws.Write("            ((Label)sender).Invalidate();\r\n");
            ws.Write("           ");
            ws.Write("        }\r\n");
            ws.Write("      ");
            ws.Write("\t}\r\n");
            ws.Write("}\r\n");
			// Reached only if every Write succeeded. An exception earlier in Run leaves the method
			// before the workspace is closed.
			ws.Close();
		}

		/// <summary>
		/// An in-memory version of Run. It returns ws.OutputCode when every write succeeds. If
		/// anything inside the try throws, it catches the exception and instead returns a new list
		/// holding the marker "#$* Exception Occured *$#", then the message, then the stack trace.
		/// Callers tell the two outcomes apart by inspecting the returned list.
		/// </summary>
		public ArrayList RunExe()
		{
            // Created outside the try. An exception from the EXEWorkSpace constructor itself
            // therefore reaches the caller instead of becoming the error list.
            EXEWorkSpace ws = new EXEWorkSpace();
            try
            {
                // Called before the first Write, naming the ShortcutHeader.cs unit that the
                // following writes fill.
                ws.StartNewWorkSpace("ShortcutHeader.cs");
                ws.Write("using System;\r\n");
                ws.Write("using System.Collections;\r\n");
                ws.Write("using System.ComponentModel;\r\n");
                ws.Write("using System.Drawing;\r\n");
                ws.Write("using System.Data;\r\n");
                ws.Write("using System.Windows.Forms;\r\n");
                ws.Write("using System.Drawing.Drawing2D;\r\n");
                ws.Write("namespace NavigationControls\r\n");
                ws.Write("{\r\n");
                ws.Write("\t/// <summary>\r\n");
                ws.Write("\t/// Summary description for ShortcutHeader.\r\n");
                ws.Write("\t/// </summary>\r\n");
                ws.Write("\tpublic class ShortcutHeader : System.Windows.Forms.UserControl\r\n");
                ws.Write("\t{\r\n");
                ws.Write("\t\t");
                // Read inside the try, so a failure while reading this static value is also
                // reported through the error list. From here on the emitted text matches Run's,
                // and a change to the generated control has to be made in both methods to keep
                // their outputs alike.
                int rtl = SystemDictionary.Internationalization.RightToLeft;
                ws.Write("        private bool _mirrored = false ;\r\n");
                ws.Write("        private int menuCounter = 0;\r\n");
                ws.Write("        private int x = 0;\r\n");
                ws.Write("        private PictureBox pictureBox1;\r\n");
                ws.Write("\t\t/// <summary>\r\n");
                ws.Write("\t\t/// Required designer variable.\r\n");
                ws.Write("\t\t/// </summary>\r\n");
                ws.Write("\t\tprivate System.ComponentModel.Container components = null;\r\n");
                ws.Write("\t\tpublic ShortcutHeader()\r\n");
                ws.Write("\t\t{\r\n");
                ws.Write("\t\t\t// This call is required by the Windows.Forms Form Designer.\r\n");
                ws.Write("\t\t\tInitializeComponent();\r\n");
                ws.Write("\t\t\t// TODO: Add any initialization after the InitializeComponent call\r\n");
                ws.Write("\t\t}\r\n");
                ws.Write("        public bool Mirrored\r\n");
                ws.Write("        {\r\n");
                ws.Write("            get\r\n");
                ws.Write("            {\r\n");
                ws.Write("                return _mirrored;\r\n");
                ws.Write("            }\r\n");
                ws.Write("            set\r\n");
                ws.Write("            {\r\n");
                ws.Write("               ");
                ws.Write("                    _mirrored = value;\r\n");
                ws.Write("               ");
                ws.Write("            }\r\n");
                ws.Write("        }\r\n");
                ws.Write("        public MainMenu mainMenu\r\n");
                ws.Write("        {\r\n");
                ws.Write("            set\r\n");
                ws.Write("            {\r\n");
                ws.Write("                ");
                ws.Write("                if (value != null)\r\n");
                ws.Write("                {\r\n");
                // As in Run, only the icon counter restarts on each assignment. Offsets and
                // existing shortcuts carry over.
                ws.Write("                menuCounter = 0;\r\n");
                ws.Write("                string[] images = System.IO.Directory.GetFiles(System.IO.Directory.GetCurrentDirectory(), \"*.*\");\r\n");
                // The same walk as in Run: top-level items first, each followed by a recursive
                // pass over its children.
                ws.Write("                foreach (MenuItem mi in ((MainMenu)value).MenuItems)\r\n");
                ws.Write("                {\r\n");
                ws.Write("                     char lastChar = mi.Text[mi.Text.Length-1];\r\n");
                ws.Write("                    ");
                ws.Write("                     if (mi.Text != \"-\" && lastChar == '*' && mi.Visible == true )\r\n");
                ws.Write("                     {\r\n");
                ws.Write("                        ");
                ws.Write("                         System.Windows.Forms.Label picSpliter = new System.Windows.Forms.Label();\r\n");
                ws.Write("                         picSpliter.BackColor = System.Drawing.Color.Transparent;\r\n");
                ws.Write("                         if (_mirrored)\r\n");
                ws.Write("                         {\r\n");
                ws.Write("                             picSpliter.Location = new System.Drawing.Point(this.Width - x, 0);\r\n");
                ws.Write("                             picSpliter.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
                ws.Write("                         }\r\n");
                ws.Write("                         else\r\n");
                ws.Write("                         {\r\n");
                ws.Write("                             picSpliter.Location = new System.Drawing.Point(x, 0);\r\n");
                ws.Write("                             picSpliter.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
                ws.Write("                         }\r\n");
                ws.Write("                         picSpliter.Name = \"picSp\" + mi.Name;\r\n");
                ws.Write("                         picSpliter.Size = new System.Drawing.Size(10, 40);\r\n");
                ws.Write("                         picSpliter.TabStop = false;\r\n");
                ws.Write("                         picSpliter.Paint += new System.Windows.Forms.PaintEventHandler(picSpliter_Paint);\r\n");
                ws.Write("                         x = x + 10;\r\n");
                ws.Write("                                             ");
                ws.Write("                         System.Windows.Forms.Label picLabel = new Label();\r\n");
                ws.Write("                         picLabel.BackColor = System.Drawing.Color.Transparent  ;\r\n");
                ws.Write("                         picLabel.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
                ws.Write("                         picLabel.ForeColor = WinUI.Theme.FrmForeD;\r\n");
                ws.Write("                         if (_mirrored)\r\n");
                ws.Write("                         {\r\n");
                ws.Write("                             picLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Right)));\r\n");
                ws.Write("                             picLabel.Location = new System.Drawing.Point(this.Width - x, 46);\r\n");
                ws.Write("                             picLabel.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
                ws.Write("                         }\r\n");
                ws.Write("                         else\r\n");
                ws.Write("                         {\r\n");
                ws.Write("                             picLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Left)));\r\n");
                ws.Write("                             picLabel.Location = new System.Drawing.Point(x, 46);\r\n");
                ws.Write("                             picLabel.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
                ws.Write("                         }\r\n");
                ws.Write("                         picLabel.Name = \"lbl\" + mi.Name;\r\n");
                ws.Write("                         picLabel.Cursor = Cursors.Hand;\r\n");
                ws.Write("                         picLabel.Size = new System.Drawing.Size(80, 16);\r\n");
                ws.Write("                         picLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;\r\n");
                ws.Write("                         picLabel.Text = mi.Text.Replace(\"*\", \"\");\r\n");
                // The same limit of eleven icons applies, numbered in the depth-first order of the
                // shortcuts created.
                ws.Write("                         if (menuCounter < 11)\r\n");
                ws.Write("                         {\r\n");
                ws.Write("                             Bitmap bmp = new Bitmap(\"T\" + menuCounter.ToString() + \".gif\");\r\n");
                ws.Write("                             picLabel.Image = bmp;\r\n");
                ws.Write("                         }\r\n");
                ws.Write("                         picLabel.Tag = mi;\r\n");
                ws.Write("                         x += picLabel.Width;\r\n");
                ws.Write("                         picLabel.MouseLeave += new System.EventHandler(picLabel_MouseLeave);\r\n");
                ws.Write("                         picLabel.Click += new System.EventHandler(picLabel_Click);\r\n");
                ws.Write("                         picLabel.MouseHover += new System.EventHandler(picLabel_MouseHover);\r\n");
                ws.Write("                         this.Controls.Add(picSpliter);\r\n");
                ws.Write("                         this.Controls.Add(picLabel);\r\n");
                ws.Write("                         menuCounter++;\r\n");
                ws.Write("                     }\r\n");
                ws.Write("                     FillToolBarButtons(mi);\r\n");
                ws.Write("                }\r\n");
                ws.Write("             }\r\n");
                ws.Write("              else\r\n");
                ws.Write("                {\r\n");
                ws.Write("                    this.Controls.Clear();\r\n");
                ws.Write("                    PictureBox pictureBox1 = new System.Windows.Forms.PictureBox();\r\n");
                // The same generation-time rtl choice as in Run, deciding whether the null-menu
                // logo is docked right.
                if (rtl == 1)
                {
                    ws.Write("\t            pictureBox1.Location = new System.Drawing.Point(0, 0);\r\n");
                }
                else
                {
                    ws.Write("                     pictureBox1.Location = new System.Drawing.Point(this.Width, 0);\r\n");
                    ws.Write("                     pictureBox1.Dock = DockStyle.Right;\r\n");
                }
                ws.Write("                    pictureBox1.Name = \"pictureBox1\";\r\n");
                ws.Write("                    pictureBox1.Size = new System.Drawing.Size(234, 60);\r\n");
                ws.Write("                    pictureBox1.TabIndex = 0;\r\n");
                ws.Write("                    pictureBox1.TabStop = false;\r\n");
                // The same Executor test as in Run. Here too, only "EXEGeneration" emits the
                // run-time load of logo.gif from disk.
                if (SysDic.Executor == "EXEGeneration")
                {
                    ws.Write("\t\t  pictureBox1.Image = new Bitmap(\"logo.gif\");\r\n");
                }
                else
                {
                    ws.Write("        pictureBox1.Image = global::DalrorenStudioTestProject.Properties.Resources.logo;\r\n");
                }
                ws.Write("                  ");
                ws.Write("                    this.Controls.Add(pictureBox1 );\r\n");
                ws.Write("                }\r\n");
                ws.Write("            }\r\n");
                ws.Write("        }\r\n");
                ws.Write("\t\t/// <summary>\r\n");
                ws.Write("\t\t/// Clean up any resources being used.\r\n");
                ws.Write("\t\t/// </summary>\r\n");
                ws.Write("\t\tprotected override void Dispose( bool disposing )\r\n");
                ws.Write("\t\t{\r\n");
                ws.Write("\t\t\tif( disposing )\r\n");
                ws.Write("\t\t\t{\r\n");
                ws.Write("\t\t\t\tif(components != null)\r\n");
                ws.Write("\t\t\t\t{\r\n");
                ws.Write("\t\t\t\t\tcomponents.Dispose();\r\n");
                ws.Write("\t\t\t\t}\r\n");
                ws.Write("\t\t\t}\r\n");
                ws.Write("\t\t\tbase.Dispose( disposing );\r\n");
                ws.Write("\t\t}\r\n");
                ws.Write("\t\t#region Component Designer generated code\r\n");
                ws.Write("\t\t/// <summary>\r\n");
                ws.Write("\t\t/// Required method for Designer support - do not modify\r\n");
                ws.Write("\t\t/// the contents of this method with the code editor.\r\n");
                ws.Write("\t\t/// </summary>\r\n");
                ws.Write("\t\tprivate void InitializeComponent()\r\n");
                ws.Write("\t\t{\r\n");
                ws.Write("            this.pictureBox1 = new System.Windows.Forms.PictureBox();\r\n");
                ws.Write("            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();\r\n");
                ws.Write("            this.SuspendLayout();\r\n");
                ws.Write("            //\r\n");
                ws.Write("            // pictureBox1\r\n");
                ws.Write("            //\r\n");
                // As in Run, the placement of the starting logo in the constructor path follows
                // rtl.
                if (rtl == 1)
                {
                    ws.Write("\t\t\tthis.pictureBox1.Location = new System.Drawing.Point(0, 0);\r\n");
                }
                else
                {
                    ws.Write("            this.pictureBox1.Location = new System.Drawing.Point(this.Width, 0);\r\n");
                    ws.Write("            this.pictureBox1.Dock = DockStyle.Right;\r\n");
                }
                ws.Write("            ");
                ws.Write("            this.pictureBox1.Name = \"pictureBox1\";\r\n");
                ws.Write("            this.pictureBox1.Size = new System.Drawing.Size(120, 56);\r\n");
                ws.Write("            this.pictureBox1.TabIndex = 0;\r\n");
                ws.Write("            this.pictureBox1.TabStop = false;\r\n");
                // Repeats the Executor test for the constructor-path logo, so both logo boxes load
                // their image the same way.
                if (SysDic.Executor == "EXEGeneration")
                {
                    ws.Write("\t\t  pictureBox1.Image = new Bitmap(\"logo.gif\");\r\n");
                }
                else
                {
                    ws.Write("        pictureBox1.Image = global::DalrorenStudioTestProject.Properties.Resources.logo;\r\n");
                }
                ws.Write("            //\r\n");
                ws.Write("            // ShortcutHeader\r\n");
                ws.Write("            //\r\n");
                ws.Write("            this.BackColor = System.Drawing.SystemColors.Control;\r\n");
                ws.Write("            this.Controls.Add(this.pictureBox1);\r\n");
                ws.Write("            this.Name = \"ShortcutHeader\";\r\n");
                ws.Write("            this.Size = new System.Drawing.Size(1128, 60);\r\n");
                ws.Write("            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ShortcutHeader_Paint);\r\n");
                ws.Write("            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();\r\n");
                ws.Write("            this.ResumeLayout(false);\r\n");
                ws.Write("\t\t}\r\n");
                ws.Write("\t\t#endregion\r\n");
                // The emitted recursive walk is identical to Run's and shares x and menuCounter
                // with the setter.
                ws.Write("        private void FillToolBarButtons(MenuItem subMenu)\r\n");
                ws.Write("        {\r\n");
                ws.Write("            ");
                ws.Write("            foreach (MenuItem mi in ((MenuItem)subMenu).MenuItems)\r\n");
                ws.Write("                {\r\n");
                ws.Write("                    ");
                ws.Write("                    char lastChar = mi.Text[mi.Text.Length - 1];\r\n");
                ws.Write("                    if (mi.Text != \"-\" && lastChar == '*'&& mi.Visible == true)\r\n");
                ws.Write("                    {\r\n");
                ws.Write("                        System.Windows.Forms.Label picSpliter = new System.Windows.Forms.Label();\r\n");
                ws.Write("                        picSpliter.BackColor = System.Drawing.Color.Transparent;\r\n");
                ws.Write("                        if (_mirrored)\r\n");
                ws.Write("                        {\r\n");
                ws.Write("                            picSpliter.Location = new System.Drawing.Point(this.Width - x, 0);\r\n");
                ws.Write("                            picSpliter.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
                ws.Write("                           ");
                ws.Write("                        }\r\n");
                ws.Write("                        else\r\n");
                ws.Write("                        {\r\n");
                ws.Write("                            picSpliter.Location = new System.Drawing.Point(x, 0);\r\n");
                ws.Write("                            picSpliter.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
                ws.Write("                            ");
                ws.Write("                        }\r\n");
                ws.Write("                        picSpliter.Name = \"picSp\" + mi.Name;\r\n");
                ws.Write("                        picSpliter.Size = new System.Drawing.Size(10, 40);\r\n");
                ws.Write("                        picSpliter.TabStop = false;\r\n");
                ws.Write("                        picSpliter.Paint += new System.Windows.Forms.PaintEventHandler(picSpliter_Paint);\r\n");
                ws.Write("                        x = x + 10;\r\n");
                ws.Write("                        System.Windows.Forms.Label picLabel = new Label();\r\n");
                ws.Write("                        picLabel.BackColor = System.Drawing.Color.Transparent;\r\n");
                ws.Write("                        picLabel.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
                ws.Write("                        picLabel.ForeColor = WinUI.Theme.FrmForeD;\r\n");
                ws.Write("                        picLabel.Cursor = Cursors.Hand;\r\n");
                ws.Write("                        if (_mirrored)\r\n");
                ws.Write("                        {\r\n");
                ws.Write("                            picLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Right )));\r\n");
                ws.Write("                            picLabel.Location = new System.Drawing.Point(this.Width - x, 46);\r\n");
                ws.Write("                            picLabel.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
                ws.Write("                        }\r\n");
                ws.Write("                        else\r\n");
                ws.Write("                        {\r\n");
                ws.Write("                            picLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Left)));\r\n");
                ws.Write("                            picLabel.Location = new System.Drawing.Point(x, 46);\r\n");
                ws.Write("                            picLabel.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
                ws.Write("                        }\r\n");
                ws.Write("                         ");
                ws.Write("                        picLabel.Name = \"lbl\" + mi.Name;\r\n");
                ws.Write("                        picLabel.Size = new System.Drawing.Size(80, 16);\r\n");
                // As in Run, the submenu walk loads T{menuCounter}.gif only within the eleven-icon
                // limit.
                ws.Write("                        if (menuCounter < 11)\r\n");
                ws.Write("                        {\r\n");
                ws.Write("                            Bitmap bmp = new Bitmap(\"T\" + menuCounter.ToString() + \".gif\");\r\n");
                ws.Write("                            picLabel.Image = bmp;\r\n");
                ws.Write("                        }\r\n");
                ws.Write("                        picLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;\r\n");
                ws.Write("                        picLabel.Text = mi.Text.Replace(\"*\", \"\");\r\n");
                ws.Write("                        x += picLabel.Width;\r\n");
                ws.Write("                        picLabel.Tag = mi;\r\n");
                ws.Write("                        picLabel.MouseLeave += new System.EventHandler(picLabel_MouseLeave);\r\n");
                ws.Write("                        picLabel.Click += new System.EventHandler(picLabel_Click);\r\n");
                ws.Write("                        picLabel.MouseHover += new System.EventHandler(picLabel_MouseHover);\r\n");
                ws.Write("                        this.Controls.Add(picSpliter);\r\n");
                ws.Write("                        this.Controls.Add(picLabel);\r\n");
                ws.Write("                        ");
                ws.Write("                        menuCounter++;\r\n");
                ws.Write("                    }\r\n");
                ws.Write("                    FillToolBarButtons(mi);\r\n");
                ws.Write("                }\r\n");
                ws.Write("            ");
                ws.Write("        }\r\n");
                // The gradient and splitter painters emitted here match Run's text, including the
                // splitter rectangle being sized from the header.
                ws.Write("\t\tprivate void ShortcutHeader_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n");
                ws.Write("\t\t{\r\n");
                ws.Write("        LinearGradientBrush GBrush = new LinearGradientBrush(\r\n");
                ws.Write("\t\t\t\tnew Point(0, 0),\r\n");
                ws.Write("\t\t\t\tnew Point(0,this.Height ), WinUI.Theme.ShrtColor,Color.FromArgb(255,255,255));\r\n");
                ws.Write("\t\t\t");
                ws.Write("\t\t\tRectangle rect = new Rectangle(0,0,this.Width,this.Height);\r\n");
                ws.Write("\t\t\t// Fill with gradient\r\n");
                ws.Write("\t\t\te.Graphics.FillRectangle(GBrush, rect);\r\n");
                ws.Write("\t\t}\r\n");
                ws.Write("        private void picSpliter_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n");
                ws.Write("        {\r\n");
                ws.Write("            Rectangle rect = new Rectangle(8, 5, this.Width-70, this.Height-10);\r\n");
                ws.Write("            LinearGradientBrush GBrush = new LinearGradientBrush(rect , WinUI.Theme.NavColor2, Color.White,LinearGradientMode.Vertical  );\r\n");
                ws.Write("            ");
                ws.Write("            // Fill with gradient\r\n");
                ws.Write("            e.Graphics.FillRectangle(GBrush, rect);\r\n");
                ws.Write("        }\r\n");
                ws.Write("        private void picLabel_Click(object sender, System.EventArgs e)\r\n");
                ws.Write("        {\r\n");
                ws.Write("           ");
                ws.Write("            ((MenuItem)((Label)sender).Tag).PerformClick();\r\n");
                ws.Write("        }\r\n");
                ws.Write("       ");
                ws.Write("        ");
                ws.Write("        private void picLabel_MouseLeave(object sender, System.EventArgs e)\r\n");
                ws.Write("        {\r\n");
                ws.Write("            ((Label)sender).BorderStyle = System.Windows.Forms.BorderStyle.None;\r\n");
                ws.Write("            ((Label)sender).BackColor = System.Drawing.Color.Transparent;\r\n");
                ws.Write("            ((Label)sender).Invalidate();\r\n");
                ws.Write("        }\r\n");
                ws.Write("        private void picLabel_MouseHover(object sender, System.EventArgs e)\r\n");
                ws.Write("        {\r\n");
                ws.Write("            ((Label)sender).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;\r\n");
                ws.Write("            ((Label)sender).BackColor = WinUI.Theme.LabelBtnHover;\r\n");
                ws.Write("            ((Label)sender).Invalidate();\r\n");
                ws.Write("           ");
                ws.Write("        }\r\n");
                ws.Write("      ");
                ws.Write("\t}\r\n");
                ws.Write("}\r\n");
                // Closes the workspace only on the success path. The catch block returns without
                // closing it.
                ws.Close();
            }
            catch (Exception e)
            {
                // The list is built fresh, with the fixed marker first, then e.Message, then
                // e.StackTrace. Whatever ws had collected before the exception is not returned.
                ArrayList errorInfo = new ArrayList();
                errorInfo.Add("#$* Exception Occured *$#");
                errorInfo.Add(e.Message);
                errorInfo.Add(e.StackTrace);
                return errorInfo;
            }
			// Reached only when the whole try block has completed, after StartNewWorkSpace, every
			// Write and Close have run.
			return ws.OutputCode;
		}
	}
}
