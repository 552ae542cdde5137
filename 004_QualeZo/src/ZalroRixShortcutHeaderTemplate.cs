/*
 * Writes the C# source of a Windows Forms user control, ShortcutHeader in the NavigationControls
 * namespace, whose mainMenu setter turns menu items marked with a trailing asterisk into clickable
 * shortcut labels over a gradient background with a logo. A constructor first builds the settings
 * object SysDic through FactorySystemDictionary. Run then writes the text into ShortcutHeader.cs
 * in a given folder, while RunExe writes the same text through an EXEWorkSpace and returns its
 * OutputCode, or an error list if anything throws. Only two generation-time values change the
 * emitted text: Internationalization.RightToLeft positions the logo, and SysDic.Executor chooses
 * where the logo image comes from. Both methods issue the same sequence of Write calls, so the
 * order of those calls is the layout of the generated file.
 */
using System;
using System.Collections;
 using CodeModifierLib;
using SpritesLibrary.DrawingSurfaceControl;
using ProgressForms;
using System.IO;

namespace QualeZo
{
	/// <summary>
	/// Generates the source code of the ShortcutHeader user control.
	/// </summary>
	public class ZalroRixShortcutHeaderTemplate
	{

		/// <summary>
		/// Settings object built once by the constructor through FactorySystemDictionary. Both
		/// generator methods read its Executor value while emitting the logo code, so it must be
		/// set before Run or RunExe is called; each of the three constructors sets it.
		/// </summary>
		private CaltaVio.SystemDic SysDic;
        /// <summary>
        /// The tree view and factory settings given to the constructor are kept here; the same
        /// values are also handed to GetSysDic when the settings object is built.
        /// </summary>
        private SpriteTreeView treeView;
        private System.Collections.ArrayList[] factorySettingsData;
		
		/// <summary>
		/// Shortest overload: the settings object is derived from the tree view and the factory
		/// settings alone. Whatever GetSysDic derives from these inputs is what later decides the
		/// Executor branch in the emitted code.
		/// </summary>
		public ZalroRixShortcutHeaderTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            // A new factory is created for each generator instance and is only used to obtain
            // SysDic; it is not kept afterwards.
            CaltaVio.FactorySystemDictionary factSysDic = new CaltaVio.FactorySystemDictionary();
            this.SysDic = factSysDic.GetSysDic(treeView, factorySettingsData);
		}
        /// <summary>
        /// Adds template settings and a progress form, which go straight to the matching GetSysDic
        /// overload; this class does not use them itself.
        /// </summary>
        public ZalroRixShortcutHeaderTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factSysDic = new CaltaVio.FactorySystemDictionary();
            this.SysDic = factSysDic.GetSysDic(treeView, factorySettingsData,templateSettingsData, progreesFrm);
		}
        /// <summary>
        /// Fullest overload, which also forwards project info and executor settings to GetSysDic.
        /// The three overloads set the two fields the same way and differ only in which GetSysDic
        /// overload they call.
        /// </summary>
        public ZalroRixShortcutHeaderTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm , ArrayList ProjectInfo ,  ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factSysDic = new CaltaVio.FactorySystemDictionary();
            this.SysDic = factSysDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }

        /// <summary>
        /// Writes the ShortcutHeader source into ShortcutHeader.cs under the given folder through a
        /// WorkSpace and returns nothing. Unlike RunExe there is no try block here, so any
        /// exception from the workspace or from the settings reached during writing goes straight
        /// to the caller.
        /// </summary>
        public void Run(string generation_path_to_go)
        {
         
            // The separator is appended unconditionally, so the folder is expected without a
            // trailing backslash: C:\out gives C:\out\ShortcutHeader.cs, while C:\out\ would give
            // a doubled separator in the path.
            generation_path_to_go += "\\";

            // Every Write call below appends to this one workspace in order, so moving a call
            // moves that text in the generated file. Close at the end has to come after the last
            // Write.
            WorkSpace ProcessBar = new WorkSpace(generation_path_to_go + "ShortcutHeader.cs");
			
			// Usings of the generated file; System.Drawing.Drawing2D is needed there because the
			// emitted paint handlers use LinearGradientBrush and LinearGradientMode.
			ProcessBar.Write("using System;\r\n");
            ProcessBar.Write("using System.Collections;\r\n");
            ProcessBar.Write("using System.ComponentModel;\r\n");
            ProcessBar.Write("using System.Drawing;\r\n");
            ProcessBar.Write("using System.Data;\r\n");
            ProcessBar.Write("using System.Windows.Forms;\r\n");
            ProcessBar.Write("using System.Drawing.Drawing2D;\r\n");
            ProcessBar.Write("\r\n");
            ProcessBar.Write("namespace NavigationControls\r\n");
            ProcessBar.Write("{\r\n");
            ProcessBar.Write("\t/// <summary>\r\n");
            ProcessBar.Write("\t/// Summary description for ShortcutHeader.\r\n");
            ProcessBar.Write("\t/// </summary>\r\n");
            // The emitted class derives from UserControl and refers to WinUI.Theme colours in
            // several places, so the project that compiles the output must provide a WinUI.Theme
            // type with those members.
            ProcessBar.Write("\tpublic class ShortcutHeader : System.Windows.Forms.UserControl\r\n");
            ProcessBar.Write("\t{\r\n");
            ProcessBar.Write("\t\t\r\n");
            // Emitted state shared by the generated mainMenu setter and FillToolBarButtons:
            // _mirrored picks the docking side, menuCounter numbers shortcuts for their images,
            // and x holds the horizontal offset at which the next splitter or caption is placed.
            ProcessBar.Write("        private bool _mirrored = false ;\r\n");
            ProcessBar.Write("        private int menuCounter = 0;\r\n");
            ProcessBar.Write("        private int x = 0;\r\n");
            ProcessBar.Write("        private PictureBox pictureBox1;\r\n");
            ProcessBar.Write("\r\n");
            ProcessBar.Write("\t\t/// <summary>\r\n");
            ProcessBar.Write("\t\t/// Required designer variable.\r\n");
            ProcessBar.Write("\t\t/// </summary>\r\n");
            ProcessBar.Write("\t\tprivate System.ComponentModel.Container components = null;\r\n");
            ProcessBar.Write("\r\n");
            // The emitted constructor only calls InitializeComponent, so the logo picture box is
            // the only child control until a menu is assigned.
            ProcessBar.Write("\t\tpublic ShortcutHeader()\r\n");
            ProcessBar.Write("\t\t{\r\n");
            ProcessBar.Write("\t\t\t// This call is required by the Windows.Forms Form Designer.\r\n");
            ProcessBar.Write("\t\t\tInitializeComponent();\r\n");
            ProcessBar.Write("\r\n");
            ProcessBar.Write("\t\t\t// TODO: Add any initialization after the InitializeComponent call\r\n");
            ProcessBar.Write("\r\n");
            ProcessBar.Write("\t\t}\r\n");
            // The emitted Mirrored setter just stores the flag. It affects only shortcuts created
            // by a later mainMenu assignment, so users of the generated control set Mirrored
            // before assigning the menu.
            ProcessBar.Write("        public bool Mirrored\r\n");
            ProcessBar.Write("        {\r\n");
            ProcessBar.Write("            get\r\n");
            ProcessBar.Write("            {\r\n");
            ProcessBar.Write("                return _mirrored;\r\n");
            ProcessBar.Write("            }\r\n");
            ProcessBar.Write("            set\r\n");
            ProcessBar.Write("            {\r\n");
            ProcessBar.Write("               \r\n");
            ProcessBar.Write("                    _mirrored = value;\r\n");
            ProcessBar.Write("               \r\n");
            ProcessBar.Write("            }\r\n");
            ProcessBar.Write("        }\r\n");
            // The emitted mainMenu property has a setter only. A non-null menu adds shortcut
            // labels for marked items; null clears every child control and puts a logo back.
            ProcessBar.Write("        public MainMenu mainMenu\r\n");
            ProcessBar.Write("        {\r\n");
            ProcessBar.Write("            set\r\n");
            ProcessBar.Write("            {\r\n");
            ProcessBar.Write("                \r\n");
            ProcessBar.Write("                if (value != null)\r\n");
            ProcessBar.Write("                {\r\n");
            // menuCounter restarts at 0 on each non-null assignment, so image numbering begins
            // again at T0.gif for the new menu.
            ProcessBar.Write("                menuCounter = 0;\r\n");
            ProcessBar.Write("                string[] images = System.IO.Directory.GetFiles(System.IO.Directory.GetCurrentDirectory(), \"*.*\");\r\n");
            ProcessBar.Write("                foreach (MenuItem mi in ((MainMenu)value).MenuItems)\r\n");
            ProcessBar.Write("                {\r\n");
            // The last character is read before the separator test, so every menu item, separators
            // included, needs non-empty Text; an empty Text makes the emitted code throw
            // IndexOutOfRangeException here.
            ProcessBar.Write("                     char lastChar = mi.Text[mi.Text.Length-1];\r\n");
            ProcessBar.Write("                    \r\n");
            // Only visible, non-separator items whose text ends in an asterisk become shortcuts:
            // Open* qualifies, while Open and - do not, and a hidden Open* is skipped as well.
            ProcessBar.Write("                     if (mi.Text != \"-\" && lastChar == '*' && mi.Visible == true )\r\n");
            ProcessBar.Write("                     {\r\n");
            ProcessBar.Write("                        \r\n");
            // Each shortcut is a pair of labels: a 10 by 40 splitter that paints a gradient strip,
            // followed by an 80 by 16 caption, both docked to the same side.
            ProcessBar.Write("                         System.Windows.Forms.Label picSpliter = new System.Windows.Forms.Label();\r\n");
            ProcessBar.Write("                         picSpliter.BackColor = System.Drawing.Color.Transparent;\r\n");
            ProcessBar.Write("                         if (_mirrored)\r\n");
            ProcessBar.Write("                         {\r\n");
            // In mirrored mode the position is measured from the right edge as this.Width - x, and
            // docking to the right stacks the pairs from the right side of the header.
            ProcessBar.Write("                             picSpliter.Location = new System.Drawing.Point(this.Width - x, 0);\r\n");
            ProcessBar.Write("                             picSpliter.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
            ProcessBar.Write("                         }\r\n");
            ProcessBar.Write("                         else\r\n");
            ProcessBar.Write("                         {\r\n");
            ProcessBar.Write("                             picSpliter.Location = new System.Drawing.Point(x, 0);\r\n");
            ProcessBar.Write("                             picSpliter.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
            ProcessBar.Write("                         }\r\n");
            ProcessBar.Write("                         picSpliter.Name = \"picSp\" + mi.Name;\r\n");
            ProcessBar.Write("                         picSpliter.Size = new System.Drawing.Size(10, 40);\r\n");
            ProcessBar.Write("                         picSpliter.TabStop = false;\r\n");
            ProcessBar.Write("                         picSpliter.Paint += new System.Windows.Forms.PaintEventHandler(picSpliter_Paint);\r\n");
            // x advances first by the splitter width of 10 and later by the caption width.
            // Unmirrored, from x = 0: splitter at 0, x becomes 10, caption at (10, 46), x becomes
            // 90, and the next splitter goes to 90. Since Dock is also set, the docking layout
            // rather than these Locations decides where the controls finally appear.
            ProcessBar.Write("                         x = x + 10;\r\n");
            ProcessBar.Write("                                             \r\n");
            // Caption label: bold Tahoma 8.25 point in the theme foreground colour, with a hand
            // cursor and text aligned to the bottom centre so the image can sit above it.
            ProcessBar.Write("                         System.Windows.Forms.Label picLabel = new Label();\r\n");
            ProcessBar.Write("                         picLabel.BackColor = System.Drawing.Color.Transparent  ;\r\n");
            ProcessBar.Write("                         picLabel.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
            ProcessBar.Write("                         picLabel.ForeColor = WinUI.Theme.FrmForeD;\r\n");
            ProcessBar.Write("                         if (_mirrored)\r\n");
            ProcessBar.Write("                         {\r\n");
            ProcessBar.Write("                             picLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Right)));\r\n");
            ProcessBar.Write("                             picLabel.Location = new System.Drawing.Point(this.Width - x, 46);\r\n");
            ProcessBar.Write("                             picLabel.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
            ProcessBar.Write("                         }\r\n");
            ProcessBar.Write("                         else\r\n");
            ProcessBar.Write("                         {\r\n");
            ProcessBar.Write("                             picLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Left)));\r\n");
            ProcessBar.Write("                             picLabel.Location = new System.Drawing.Point(x, 46);\r\n");
            ProcessBar.Write("                             picLabel.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
            ProcessBar.Write("                         }\r\n");
            ProcessBar.Write("                         picLabel.Name = \"lbl\" + mi.Name;\r\n");
            ProcessBar.Write("                         picLabel.Cursor = Cursors.Hand;\r\n");
            ProcessBar.Write("                         picLabel.Size = new System.Drawing.Size(80, 16);\r\n");
            ProcessBar.Write("                         picLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;\r\n");
            // The asterisk is only a marker: Replace removes every asterisk in the text, so Save*
            // shows as Save and an asterisk inside the text would vanish too.
            ProcessBar.Write("                         picLabel.Text = mi.Text.Replace(\"*\", \"\");\r\n");
            // For the first eleven shortcuts, counter values 0 to 10 load T0.gif to T10.gif by
            // relative path from the working directory; from the twelfth on, captions show text
            // only. The Bitmap constructor throws when such a file cannot be opened, so these
            // files must be present where the generated program runs.
            ProcessBar.Write("                         if (menuCounter < 11)\r\n");
            ProcessBar.Write("                         {\r\n");
            ProcessBar.Write("                             Bitmap bmp = new Bitmap(\"T\" + menuCounter.ToString() + \".gif\");\r\n");
            ProcessBar.Write("                             picLabel.Image = bmp;\r\n");
            ProcessBar.Write("                         }\r\n");
            // Tag keeps the MenuItem itself, so the emitted click handler can forward the click
            // without looking the item up again.
            ProcessBar.Write("                         picLabel.Tag = mi;\r\n");
            // Width is already 80 because Size was set above, so together with the splitter each
            // shortcut moves x on by 90.
            ProcessBar.Write("                         x += picLabel.Width;\r\n");
            ProcessBar.Write("                         picLabel.MouseLeave += new System.EventHandler(picLabel_MouseLeave);\r\n");
            ProcessBar.Write("                         picLabel.Click += new System.EventHandler(picLabel_Click);\r\n");
            ProcessBar.Write("                         picLabel.MouseHover += new System.EventHandler(picLabel_MouseHover);\r\n");
            // The splitter is added before its caption, so within Controls every caption directly
            // follows its own splitter.
            ProcessBar.Write("                         this.Controls.Add(picSpliter);\r\n");
            ProcessBar.Write("                         this.Controls.Add(picLabel);\r\n");
            // menuCounter grows only when a shortcut is actually created; because
            // FillToolBarButtons shares the field, the numbering continues through submenus in
            // depth-first order.
            ProcessBar.Write("                         menuCounter++;\r\n");
            ProcessBar.Write("                     }\r\n");
            // Called for every top-level item, marked or not, so a marked item deep in a submenu
            // still becomes a shortcut even when its parents carry no marker.
            ProcessBar.Write("                     FillToolBarButtons(mi);\r\n");
            ProcessBar.Write("                }\r\n");
            ProcessBar.Write("             }\r\n");
            ProcessBar.Write("              else\r\n");
            ProcessBar.Write("                {\r\n");
            // Null menu path: Clear removes all shortcut labels together with the picture box
            // created in InitializeComponent, and a new local PictureBox is then built and added,
            // leaving only the logo.
            ProcessBar.Write("                    this.Controls.Clear();\r\n");
            ProcessBar.Write("                    PictureBox pictureBox1 = new System.Windows.Forms.PictureBox();\r\n");
            // Decided at generation time, not in the emitted code: when
            // Internationalization.RightToLeft equals 1 the logo is placed at (0, 0) without
            // docking, otherwise it is docked to the right. InitializeComponent below uses the
            // same test, so the logo keeps its side after a null assignment.
            if (SystemDictionary.Internationalization.RightToLeft == 1)
            {
                ProcessBar.Write("\t            pictureBox1.Location = new System.Drawing.Point(0, 0);\r\n");
            }else
            {
            ProcessBar.Write("                     pictureBox1.Location = new System.Drawing.Point(this.Width, 0);\r\n");
            ProcessBar.Write("                     pictureBox1.Dock = DockStyle.Right;\r\n");
            }
            ProcessBar.Write("                    pictureBox1.Name = \"pictureBox1\";\r\n");
            // The 120 by 56 logo fits within the 60-pixel height that InitializeComponent gives
            // the control.
            ProcessBar.Write("                    pictureBox1.Size = new System.Drawing.Size(120, 56);\r\n");
            ProcessBar.Write("                    pictureBox1.TabIndex = 0;\r\n");
            ProcessBar.Write("                    pictureBox1.TabStop = false;\r\n");
            // The executor setting decides how the generated control loads its logo. With
            // "EXEGeneration", it reads logo.gif relative to the working directory at run time, so
            // that file must ship next to the executable. With any other value, it uses the logo
            // resource compiled into the DalrorenStudioTestProject project. This branch appears
            // twice per generator method and all copies must match.
            if (SysDic.Executor == "EXEGeneration")
            {
            ProcessBar.Write("\t\t  pictureBox1.Image = new Bitmap(\"logo.gif\");\r\n");
            }
            else 
            {
            ProcessBar.Write("        pictureBox1.Image = global::DalrorenStudioTestProject.Properties.Resources.logo;\r\n");
            }
            ProcessBar.Write("                  \r\n");
            // The new picture box becomes the only child; the field pictureBox1 still refers to
            // the one removed by Clear.
            ProcessBar.Write("                    this.Controls.Add(pictureBox1 );\r\n");
            ProcessBar.Write("                }\r\n");
            ProcessBar.Write("            }\r\n");
            ProcessBar.Write("        }\r\n");
            ProcessBar.Write("\t\t/// <summary>\r\n");
            ProcessBar.Write("\t\t/// Clean up any resources being used.\r\n");
            ProcessBar.Write("\t\t/// </summary>\r\n");
            // Emitted dispose pattern: components is disposed only when disposing is true and it
            // is not null, and base.Dispose is always called afterwards.
            ProcessBar.Write("\t\tprotected override void Dispose( bool disposing )\r\n");
            ProcessBar.Write("\t\t{\r\n");
            ProcessBar.Write("\t\t\tif( disposing )\r\n");
            ProcessBar.Write("\t\t\t{\r\n");
            ProcessBar.Write("\t\t\t\tif(components != null)\r\n");
            ProcessBar.Write("\t\t\t\t{\r\n");
            ProcessBar.Write("\t\t\t\t\tcomponents.Dispose();\r\n");
            ProcessBar.Write("\t\t\t\t}\r\n");
            ProcessBar.Write("\t\t\t}\r\n");
            ProcessBar.Write("\t\t\tbase.Dispose( disposing );\r\n");
            ProcessBar.Write("\t\t}\r\n");
            ProcessBar.Write("\r\n");
            ProcessBar.Write("\t\t#region Component Designer generated code\r\n");
            ProcessBar.Write("\t\t/// <summary>\r\n");
            ProcessBar.Write("\t\t/// Required method for Designer support - do not modify\r\n");
            ProcessBar.Write("\t\t/// the contents of this method with the code editor.\r\n");
            ProcessBar.Write("\t\t/// </summary>\r\n");
            // The emitted InitializeComponent creates the field pictureBox1 and sets up the header
            // itself; it runs once, from the constructor.
            ProcessBar.Write("\t\tprivate void InitializeComponent()\r\n");
            ProcessBar.Write("\t\t{\r\n");
            ProcessBar.Write("            this.pictureBox1 = new System.Windows.Forms.PictureBox();\r\n");
            // BeginInit and SuspendLayout hold back initialisation and layout while properties are
            // set; the matching EndInit and ResumeLayout(false) are written at the end of this
            // method and must stay paired with these two calls.
            ProcessBar.Write("            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();\r\n");
            ProcessBar.Write("            this.SuspendLayout();\r\n");
            ProcessBar.Write("            //\r\n");
            ProcessBar.Write("            // pictureBox1\r\n");
            ProcessBar.Write("            //\r\n");
            // The same RightToLeft test as in the null-menu path, applied here to the initial
            // layout of the logo.
            if (SystemDictionary.Internationalization.RightToLeft == 1)
            {
           ProcessBar.Write("\t\t\tthis.pictureBox1.Location = new System.Drawing.Point(0, 0);\r\n");
            }else
            {
            ProcessBar.Write("            this.pictureBox1.Location = new System.Drawing.Point(this.Width, 0);\r\n");
            ProcessBar.Write("            this.pictureBox1.Dock = DockStyle.Right;\r\n");
            }
            ProcessBar.Write("            \r\n");
            ProcessBar.Write("            this.pictureBox1.Name = \"pictureBox1\";\r\n");
            ProcessBar.Write("            this.pictureBox1.Size = new System.Drawing.Size(120, 56);\r\n");
            ProcessBar.Write("            this.pictureBox1.TabIndex = 0;\r\n");
            ProcessBar.Write("            this.pictureBox1.TabStop = false;\r\n");
            // The emitted line has no this. prefix, but inside InitializeComponent it still
            // assigns the field, because that method declares no local named pictureBox1.
            if (SysDic.Executor == "EXEGeneration")
            {
            ProcessBar.Write("\t\t  pictureBox1.Image = new Bitmap(\"logo.gif\");\r\n");
            }
            else 
            {
            ProcessBar.Write("        pictureBox1.Image = global::DalrorenStudioTestProject.Properties.Resources.logo;\r\n");
            }
            ProcessBar.Write("            //\r\n");
            ProcessBar.Write("            // ShortcutHeader\r\n");
            ProcessBar.Write("            //\r\n");
            // The system control colour is only a fallback, since the Paint handler wired below
            // fills the whole surface with a gradient.
            ProcessBar.Write("            this.BackColor = System.Drawing.SystemColors.Control;\r\n");
            ProcessBar.Write("            this.Controls.Add(this.pictureBox1);\r\n");
            ProcessBar.Write("            this.Name = \"ShortcutHeader\";\r\n");
            // Emitted default size of 1128 by 60; the paint handlers size their rectangles from
            // the header's Width and Height, so these numbers flow into the splitter example
            // further down.
            ProcessBar.Write("            this.Size = new System.Drawing.Size(1128, 60);\r\n");
            // The background handler is attached here, so the gradient is drawn from construction
            // on, before any menu is assigned.
            ProcessBar.Write("            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ShortcutHeader_Paint);\r\n");
            ProcessBar.Write("            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();\r\n");
            ProcessBar.Write("            this.ResumeLayout(false);\r\n");
            ProcessBar.Write("\r\n");
            ProcessBar.Write("\t\t}\r\n");
            ProcessBar.Write("\t\t#endregion\r\n");
            // The emitted FillToolBarButtons applies the same shortcut rules to the children of
            // one item and then recurses into each child, so the whole menu tree is visited
            // depth-first. It shares x, menuCounter and _mirrored with the setter, so nested
            // shortcuts continue the same row.
            ProcessBar.Write("        private void FillToolBarButtons(MenuItem subMenu)\r\n");
            ProcessBar.Write("        {\r\n");
            ProcessBar.Write("            \r\n");
            // Items with no children end the recursion, because their MenuItems collection is
            // empty and the loop body never runs.
            ProcessBar.Write("            foreach (MenuItem mi in ((MenuItem)subMenu).MenuItems)\r\n");
            ProcessBar.Write("                {\r\n");
            ProcessBar.Write("                    \r\n");
            // The same non-empty Text requirement as at the top level applies to every nested
            // item, separators included.
            ProcessBar.Write("                    char lastChar = mi.Text[mi.Text.Length - 1];\r\n");
            ProcessBar.Write("                    if (mi.Text != \"-\" && lastChar == '*'&& mi.Visible == true)\r\n");
            ProcessBar.Write("                    {\r\n");
            ProcessBar.Write("                        System.Windows.Forms.Label picSpliter = new System.Windows.Forms.Label();\r\n");
            ProcessBar.Write("                        picSpliter.BackColor = System.Drawing.Color.Transparent;\r\n");
            ProcessBar.Write("                        if (_mirrored)\r\n");
            ProcessBar.Write("                        {\r\n");
            ProcessBar.Write("                            picSpliter.Location = new System.Drawing.Point(this.Width - x, 0);\r\n");
            ProcessBar.Write("                            picSpliter.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
            ProcessBar.Write("                           \r\n");
            ProcessBar.Write("                        }\r\n");
            ProcessBar.Write("                        else\r\n");
            ProcessBar.Write("                        {\r\n");
            ProcessBar.Write("                            picSpliter.Location = new System.Drawing.Point(x, 0);\r\n");
            ProcessBar.Write("                            picSpliter.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
            ProcessBar.Write("                            \r\n");
            ProcessBar.Write("                        }\r\n");
            ProcessBar.Write("                        picSpliter.Name = \"picSp\" + mi.Name;\r\n");
            ProcessBar.Write("                        picSpliter.Size = new System.Drawing.Size(10, 40);\r\n");
            ProcessBar.Write("                        picSpliter.TabStop = false;\r\n");
            ProcessBar.Write("                        picSpliter.Paint += new System.Windows.Forms.PaintEventHandler(picSpliter_Paint);\r\n");
            ProcessBar.Write("                        x = x + 10;\r\n");
            ProcessBar.Write("\r\n");
            ProcessBar.Write("                        System.Windows.Forms.Label picLabel = new Label();\r\n");
            ProcessBar.Write("                        picLabel.BackColor = System.Drawing.Color.Transparent;\r\n");
            ProcessBar.Write("                        picLabel.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
            ProcessBar.Write("                        picLabel.ForeColor = WinUI.Theme.FrmForeD;\r\n");
            // Here the cursor is set before the side-dependent block rather than after it; the
            // caption ends up with the same properties as at the top level.
            ProcessBar.Write("                        picLabel.Cursor = Cursors.Hand;\r\n");
            ProcessBar.Write("                        if (_mirrored)\r\n");
            ProcessBar.Write("                        {\r\n");
            ProcessBar.Write("                            picLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Right )));\r\n");
            ProcessBar.Write("                            picLabel.Location = new System.Drawing.Point(this.Width - x, 46);\r\n");
            ProcessBar.Write("                            picLabel.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
            ProcessBar.Write("                        }\r\n");
            ProcessBar.Write("                        else\r\n");
            ProcessBar.Write("                        {\r\n");
            ProcessBar.Write("                            picLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Left)));\r\n");
            ProcessBar.Write("                            picLabel.Location = new System.Drawing.Point(x, 46);\r\n");
            ProcessBar.Write("                            picLabel.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
            ProcessBar.Write("                        }\r\n");
            ProcessBar.Write("                         \r\n");
            ProcessBar.Write("                        picLabel.Name = \"lbl\" + mi.Name;\r\n");
            ProcessBar.Write("                        picLabel.Size = new System.Drawing.Size(80, 16);\r\n");
            // As at the top level, the image is loaded only for the first eleven shortcuts.
            ProcessBar.Write("                        if (menuCounter < 11)\r\n");
            ProcessBar.Write("                        {\r\n");
            ProcessBar.Write("                            Bitmap bmp = new Bitmap(\"T\" + menuCounter.ToString() + \".gif\");\r\n");
            ProcessBar.Write("                            picLabel.Image = bmp;\r\n");
            ProcessBar.Write("                        }\r\n");
            ProcessBar.Write("                        picLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;\r\n");
            ProcessBar.Write("                        picLabel.Text = mi.Text.Replace(\"*\", \"\");\r\n");
            // As at the top level, x moves on by 10 for the splitter and 80 for the caption, so
            // each nested shortcut also takes 90 pixels of the row.
            ProcessBar.Write("                        x += picLabel.Width;\r\n");
            ProcessBar.Write("                        picLabel.Tag = mi;\r\n");
            ProcessBar.Write("                        picLabel.MouseLeave += new System.EventHandler(picLabel_MouseLeave);\r\n");
            ProcessBar.Write("                        picLabel.Click += new System.EventHandler(picLabel_Click);\r\n");
            ProcessBar.Write("                        picLabel.MouseHover += new System.EventHandler(picLabel_MouseHover);\r\n");
            ProcessBar.Write("                        this.Controls.Add(picSpliter);\r\n");
            ProcessBar.Write("                        this.Controls.Add(picLabel);\r\n");
            ProcessBar.Write("                        \r\n");
            ProcessBar.Write("                        menuCounter++;\r\n");
            ProcessBar.Write("                    }\r\n");
            // Recursion runs for every child, marked or not, so the call depth equals the depth of
            // the menu tree.
            ProcessBar.Write("                    FillToolBarButtons(mi);\r\n");
            ProcessBar.Write("                }\r\n");
            ProcessBar.Write("            \r\n");
            ProcessBar.Write("        }\r\n");
            // Emitted background painter: a gradient from WinUI.Theme.ShrtColor at y = 0 to white
            // at y = Height, filling the whole client area on every paint.
            ProcessBar.Write("\t\tprivate void ShortcutHeader_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n");
            ProcessBar.Write("\t\t{\r\n");
            ProcessBar.Write("        LinearGradientBrush GBrush = new LinearGradientBrush(\r\n");
            ProcessBar.Write("\t\t\t\tnew Point(0, 0),\r\n");
            ProcessBar.Write("\t\t\t\tnew Point(0,this.Height ), WinUI.Theme.ShrtColor,Color.FromArgb(255,255,255));\r\n");
            ProcessBar.Write("\t\t\t\r\n");
            // The rectangle covers the full control, so nothing of the BackColor set in
            // InitializeComponent shows through.
            ProcessBar.Write("\t\t\tRectangle rect = new Rectangle(0,0,this.Width,this.Height);\r\n");
            ProcessBar.Write("\t\t\t// Fill with gradient\r\n");
            ProcessBar.Write("\t\t\te.Graphics.FillRectangle(GBrush, rect);\r\n");
            ProcessBar.Write("\t\t}\r\n");
            // Each splitter label uses this handler. Inside it, this is the ShortcutHeader rather
            // than the splitter, so the gradient rectangle is sized from the header while drawing
            // goes to the splitter's own Graphics.
            ProcessBar.Write("        private void picSpliter_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n");
            ProcessBar.Write("        {\r\n");
            ProcessBar.Write("\r\n");
            // With the default 1128 by 60 header the rectangle is (8, 5, 1058, 50) in splitter
            // coordinates; only its part inside the 10-pixel-wide splitter, columns 8 and 9, can
            // show.
            ProcessBar.Write("            Rectangle rect = new Rectangle(8, 5, this.Width-70, this.Height-10);\r\n");
            // LinearGradientBrush needs a rectangle with positive width and height, so this holds
            // only while the header is wider than 70 and taller than 10 pixels.
            ProcessBar.Write("            LinearGradientBrush GBrush = new LinearGradientBrush(rect , WinUI.Theme.NavColor2, Color.White,LinearGradientMode.Vertical  );\r\n");
            ProcessBar.Write("            \r\n");
            ProcessBar.Write("            // Fill with gradient\r\n");
            ProcessBar.Write("            e.Graphics.FillRectangle(GBrush, rect);\r\n");
            ProcessBar.Write("        }\r\n");
            // Emitted click handler: it relies on sender being one of the caption labels created
            // above, whose Tag holds a MenuItem.
            ProcessBar.Write("        private void picLabel_Click(object sender, System.EventArgs e)\r\n");
            ProcessBar.Write("        {\r\n");
            ProcessBar.Write("           \r\n");
            // PerformClick raises the menu item's Click event, so the shortcut runs exactly what
            // choosing that item from the menu would run.
            ProcessBar.Write("            ((MenuItem)((Label)sender).Tag).PerformClick();\r\n");
            ProcessBar.Write("        }\r\n");
            ProcessBar.Write("       \r\n");
            ProcessBar.Write("        \r\n");
            // Undoes the hover look: no border, a transparent background, and a repaint so the
            // change shows at once.
            ProcessBar.Write("        private void picLabel_MouseLeave(object sender, System.EventArgs e)\r\n");
            ProcessBar.Write("        {\r\n");
            ProcessBar.Write("            ((Label)sender).BorderStyle = System.Windows.Forms.BorderStyle.None;\r\n");
            ProcessBar.Write("            ((Label)sender).BackColor = System.Drawing.Color.Transparent;\r\n");
            ProcessBar.Write("            ((Label)sender).Invalidate();\r\n");
            ProcessBar.Write("        }\r\n");
            // Hover look: a single border and the theme hover colour. MouseHover fires only after
            // the pointer has rested on the label, so the highlight appears with a short delay,
            // while the MouseLeave handler removes it immediately.
            ProcessBar.Write("        private void picLabel_MouseHover(object sender, System.EventArgs e)\r\n");
            ProcessBar.Write("        {\r\n");
            ProcessBar.Write("            ((Label)sender).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;\r\n");
            ProcessBar.Write("            ((Label)sender).BackColor = WinUI.Theme.LabelBtnHover;\r\n");
            ProcessBar.Write("            ((Label)sender).Invalidate();\r\n");
            ProcessBar.Write("           \r\n");
            ProcessBar.Write("        }\r\n");
            ProcessBar.Write("      \r\n");
            // These two braces close the emitted class and namespace; any member added to the
            // generated control has to be written before them.
            ProcessBar.Write("\t}\r\n");
            ProcessBar.Write("}\r\n");
            ProcessBar.Write("\r\n");



            // Close ends the output only when every Write before it has succeeded, because nothing
            // in Run catches an exception.
            ProcessBar.Close();
           
        }

        /// <summary>
        /// Writes the same ShortcutHeader text as Run, but through an EXEWorkSpace, and returns the
        /// workspace's OutputCode. When anything throws, a three-element list is returned instead,
        /// so callers check the first element for the marker string before treating the result as
        /// code.
        /// </summary>
        public ArrayList RunExe()
        {
            // Declared outside the try so that OutputCode can still be read after the block ends.
            EXEWorkSpace workSpace = new EXEWorkSpace();
            
            try
            {
                // The workspace is started with a bare file name; unlike Run, no output folder is
                // involved here.
                workSpace.StartNewWorkSpace("ShortcutHeader.cs");

                // From here to the final closing brace the emitted text matches Run call for call,
                // so a change to the generated control has to be made in both methods to keep the
                // two outputs the same.
                workSpace.Write("using System;\r\n");
                workSpace.Write("using System.Collections;\r\n");
                workSpace.Write("using System.ComponentModel;\r\n");
                workSpace.Write("using System.Drawing;\r\n");
                workSpace.Write("using System.Data;\r\n");
                workSpace.Write("using System.Windows.Forms;\r\n");
                workSpace.Write("using System.Drawing.Drawing2D;\r\n");
                workSpace.Write("\r\n");
                workSpace.Write("namespace NavigationControls\r\n");
                workSpace.Write("{\r\n");
                workSpace.Write("\t/// <summary>\r\n");
                workSpace.Write("\t/// Summary description for ShortcutHeader.\r\n");
                workSpace.Write("\t/// </summary>\r\n");
                workSpace.Write("\tpublic class ShortcutHeader : System.Windows.Forms.UserControl\r\n");
                workSpace.Write("\t{\r\n");
                workSpace.Write("\t\t\r\n");
                workSpace.Write("        private bool _mirrored = false ;\r\n");
                workSpace.Write("        private int menuCounter = 0;\r\n");
                workSpace.Write("        private int x = 0;\r\n");
                workSpace.Write("        private PictureBox pictureBox1;\r\n");
                workSpace.Write("\r\n");
                workSpace.Write("\t\t/// <summary>\r\n");
                workSpace.Write("\t\t/// Required designer variable.\r\n");
                workSpace.Write("\t\t/// </summary>\r\n");
                workSpace.Write("\t\tprivate System.ComponentModel.Container components = null;\r\n");
                workSpace.Write("\r\n");
                workSpace.Write("\t\tpublic ShortcutHeader()\r\n");
                workSpace.Write("\t\t{\r\n");
                workSpace.Write("\t\t\t// This call is required by the Windows.Forms Form Designer.\r\n");
                workSpace.Write("\t\t\tInitializeComponent();\r\n");
                workSpace.Write("\r\n");
                workSpace.Write("\t\t\t// TODO: Add any initialization after the InitializeComponent call\r\n");
                workSpace.Write("\r\n");
                workSpace.Write("\t\t}\r\n");
                workSpace.Write("        public bool Mirrored\r\n");
                workSpace.Write("        {\r\n");
                workSpace.Write("            get\r\n");
                workSpace.Write("            {\r\n");
                workSpace.Write("                return _mirrored;\r\n");
                workSpace.Write("            }\r\n");
                workSpace.Write("            set\r\n");
                workSpace.Write("            {\r\n");
                workSpace.Write("               \r\n");
                workSpace.Write("                    _mirrored = value;\r\n");
                workSpace.Write("               \r\n");
                workSpace.Write("            }\r\n");
                workSpace.Write("        }\r\n");
                workSpace.Write("        public MainMenu mainMenu\r\n");
                workSpace.Write("        {\r\n");
                workSpace.Write("            set\r\n");
                workSpace.Write("            {\r\n");
                workSpace.Write("                \r\n");
                workSpace.Write("                if (value != null)\r\n");
                workSpace.Write("                {\r\n");
                workSpace.Write("                menuCounter = 0;\r\n");
                // The emitted line lists the files of the working directory; the mainMenu setter
                // makes no further use of that list.
                workSpace.Write("                string[] images = System.IO.Directory.GetFiles(System.IO.Directory.GetCurrentDirectory(), \"*.*\");\r\n");
                workSpace.Write("                foreach (MenuItem mi in ((MainMenu)value).MenuItems)\r\n");
                workSpace.Write("                {\r\n");
                workSpace.Write("                     char lastChar = mi.Text[mi.Text.Length-1];\r\n");
                workSpace.Write("                    \r\n");
                workSpace.Write("                     if (mi.Text != \"-\" && lastChar == '*' && mi.Visible == true )\r\n");
                workSpace.Write("                     {\r\n");
                workSpace.Write("                        \r\n");
                workSpace.Write("                         System.Windows.Forms.Label picSpliter = new System.Windows.Forms.Label();\r\n");
                workSpace.Write("                         picSpliter.BackColor = System.Drawing.Color.Transparent;\r\n");
                workSpace.Write("                         if (_mirrored)\r\n");
                workSpace.Write("                         {\r\n");
                workSpace.Write("                             picSpliter.Location = new System.Drawing.Point(this.Width - x, 0);\r\n");
                workSpace.Write("                             picSpliter.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
                workSpace.Write("                         }\r\n");
                workSpace.Write("                         else\r\n");
                workSpace.Write("                         {\r\n");
                workSpace.Write("                             picSpliter.Location = new System.Drawing.Point(x, 0);\r\n");
                workSpace.Write("                             picSpliter.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
                workSpace.Write("                         }\r\n");
                workSpace.Write("                         picSpliter.Name = \"picSp\" + mi.Name;\r\n");
                workSpace.Write("                         picSpliter.Size = new System.Drawing.Size(10, 40);\r\n");
                workSpace.Write("                         picSpliter.TabStop = false;\r\n");
                workSpace.Write("                         picSpliter.Paint += new System.Windows.Forms.PaintEventHandler(picSpliter_Paint);\r\n");
                workSpace.Write("                         x = x + 10;\r\n");
                workSpace.Write("                                             \r\n");
                workSpace.Write("                         System.Windows.Forms.Label picLabel = new Label();\r\n");
                workSpace.Write("                         picLabel.BackColor = System.Drawing.Color.Transparent  ;\r\n");
                workSpace.Write("                         picLabel.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
                workSpace.Write("                         picLabel.ForeColor = WinUI.Theme.FrmForeD;\r\n");
                workSpace.Write("                         if (_mirrored)\r\n");
                workSpace.Write("                         {\r\n");
                workSpace.Write("                             picLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Right)));\r\n");
                workSpace.Write("                             picLabel.Location = new System.Drawing.Point(this.Width - x, 46);\r\n");
                workSpace.Write("                             picLabel.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
                workSpace.Write("                         }\r\n");
                workSpace.Write("                         else\r\n");
                workSpace.Write("                         {\r\n");
                workSpace.Write("                             picLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Left)));\r\n");
                workSpace.Write("                             picLabel.Location = new System.Drawing.Point(x, 46);\r\n");
                workSpace.Write("                             picLabel.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
                workSpace.Write("                         }\r\n");
                workSpace.Write("                         picLabel.Name = \"lbl\" + mi.Name;\r\n");
                workSpace.Write("                         picLabel.Cursor = Cursors.Hand;\r\n");
                workSpace.Write("                         picLabel.Size = new System.Drawing.Size(80, 16);\r\n");
                workSpace.Write("                         picLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;\r\n");
                workSpace.Write("                         picLabel.Text = mi.Text.Replace(\"*\", \"\");\r\n");
                // Same numbering as in Run: shortcuts 0 to 10 get T0.gif to T10.gif, and any
                // shortcut beyond that gets no image.
                workSpace.Write("                         if (menuCounter < 11)\r\n");
                workSpace.Write("                         {\r\n");
                workSpace.Write("                             Bitmap bmp = new Bitmap(\"T\" + menuCounter.ToString() + \".gif\");\r\n");
                workSpace.Write("                             picLabel.Image = bmp;\r\n");
                workSpace.Write("                         }\r\n");
                workSpace.Write("                         picLabel.Tag = mi;\r\n");
                workSpace.Write("                         x += picLabel.Width;\r\n");
                workSpace.Write("                         picLabel.MouseLeave += new System.EventHandler(picLabel_MouseLeave);\r\n");
                workSpace.Write("                         picLabel.Click += new System.EventHandler(picLabel_Click);\r\n");
                workSpace.Write("                         picLabel.MouseHover += new System.EventHandler(picLabel_MouseHover);\r\n");
                workSpace.Write("                         this.Controls.Add(picSpliter);\r\n");
                workSpace.Write("                         this.Controls.Add(picLabel);\r\n");
                workSpace.Write("                         menuCounter++;\r\n");
                workSpace.Write("                     }\r\n");
                // As in Run, every top-level item is walked into, so nested marked items become
                // shortcuts as well.
                workSpace.Write("                     FillToolBarButtons(mi);\r\n");
                workSpace.Write("                }\r\n");
                workSpace.Write("             }\r\n");
                workSpace.Write("              else\r\n");
                workSpace.Write("                {\r\n");
                // Null menu path, identical to Run: all children are cleared and a single logo
                // picture box is rebuilt.
                workSpace.Write("                    this.Controls.Clear();\r\n");
                workSpace.Write("                    PictureBox pictureBox1 = new System.Windows.Forms.PictureBox();\r\n");
                // Both generation-time choices, RightToLeft here and Executor just below, are read
                // from the same sources as in Run, so both methods emit the same text for the same
                // settings.
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    workSpace.Write("\t            pictureBox1.Location = new System.Drawing.Point(0, 0);\r\n");
                }
                else
                {
                    workSpace.Write("                     pictureBox1.Location = new System.Drawing.Point(this.Width, 0);\r\n");
                    workSpace.Write("                     pictureBox1.Dock = DockStyle.Right;\r\n");
                }
                workSpace.Write("                    pictureBox1.Name = \"pictureBox1\";\r\n");
                workSpace.Write("                    pictureBox1.Size = new System.Drawing.Size(120, 56);\r\n");
                workSpace.Write("                    pictureBox1.TabIndex = 0;\r\n");
                workSpace.Write("                    pictureBox1.TabStop = false;\r\n");
                // Must match the Executor branch in InitializeComponent further down, otherwise
                // the logo source would change after a null assignment.
                if (SysDic.Executor == "EXEGeneration")
                {
                    workSpace.Write("\t\t  pictureBox1.Image = new Bitmap(\"logo.gif\");\r\n");
                }
                else
                {
                    workSpace.Write("        pictureBox1.Image = global::DalrorenStudioTestProject.Properties.Resources.logo;\r\n");
                }
                workSpace.Write("                  \r\n");
                workSpace.Write("                    this.Controls.Add(pictureBox1 );\r\n");
                workSpace.Write("                }\r\n");
                workSpace.Write("            }\r\n");
                workSpace.Write("        }\r\n");
                workSpace.Write("\t\t/// <summary>\r\n");
                workSpace.Write("\t\t/// Clean up any resources being used.\r\n");
                workSpace.Write("\t\t/// </summary>\r\n");
                workSpace.Write("\t\tprotected override void Dispose( bool disposing )\r\n");
                workSpace.Write("\t\t{\r\n");
                workSpace.Write("\t\t\tif( disposing )\r\n");
                workSpace.Write("\t\t\t{\r\n");
                workSpace.Write("\t\t\t\tif(components != null)\r\n");
                workSpace.Write("\t\t\t\t{\r\n");
                workSpace.Write("\t\t\t\t\tcomponents.Dispose();\r\n");
                workSpace.Write("\t\t\t\t}\r\n");
                workSpace.Write("\t\t\t}\r\n");
                workSpace.Write("\t\t\tbase.Dispose( disposing );\r\n");
                workSpace.Write("\t\t}\r\n");
                workSpace.Write("\r\n");
                workSpace.Write("\t\t#region Component Designer generated code\r\n");
                workSpace.Write("\t\t/// <summary>\r\n");
                workSpace.Write("\t\t/// Required method for Designer support - do not modify\r\n");
                workSpace.Write("\t\t/// the contents of this method with the code editor.\r\n");
                workSpace.Write("\t\t/// </summary>\r\n");
                workSpace.Write("\t\tprivate void InitializeComponent()\r\n");
                workSpace.Write("\t\t{\r\n");
                // Emitted InitializeComponent, the same as in Run: it creates the field picture
                // box, sizes the header to 1128 by 60 and attaches the background painter.
                workSpace.Write("            this.pictureBox1 = new System.Windows.Forms.PictureBox();\r\n");
                workSpace.Write("            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();\r\n");
                workSpace.Write("            this.SuspendLayout();\r\n");
                workSpace.Write("            //\r\n");
                workSpace.Write("            // pictureBox1\r\n");
                workSpace.Write("            //\r\n");
                // Same RightToLeft test as in the null-menu path above.
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    workSpace.Write("\t\t\tthis.pictureBox1.Location = new System.Drawing.Point(0, 0);\r\n");
                }
                else
                {
                    workSpace.Write("            this.pictureBox1.Location = new System.Drawing.Point(this.Width, 0);\r\n");
                    workSpace.Write("            this.pictureBox1.Dock = DockStyle.Right;\r\n");
                }
                workSpace.Write("            \r\n");
                workSpace.Write("            this.pictureBox1.Name = \"pictureBox1\";\r\n");
                workSpace.Write("            this.pictureBox1.Size = new System.Drawing.Size(120, 56);\r\n");
                workSpace.Write("            this.pictureBox1.TabIndex = 0;\r\n");
                workSpace.Write("            this.pictureBox1.TabStop = false;\r\n");
                // As in Run, the emitted assignment has no this. prefix and still targets the
                // field inside InitializeComponent.
                if (SysDic.Executor == "EXEGeneration")
                {
                    workSpace.Write("\t\t  pictureBox1.Image = new Bitmap(\"logo.gif\");\r\n");
                }
                else
                {
                    workSpace.Write("        pictureBox1.Image = global::DalrorenStudioTestProject.Properties.Resources.logo;\r\n");
                }
                workSpace.Write("            //\r\n");
                workSpace.Write("            // ShortcutHeader\r\n");
                workSpace.Write("            //\r\n");
                workSpace.Write("            this.BackColor = System.Drawing.SystemColors.Control;\r\n");
                workSpace.Write("            this.Controls.Add(this.pictureBox1);\r\n");
                workSpace.Write("            this.Name = \"ShortcutHeader\";\r\n");
                workSpace.Write("            this.Size = new System.Drawing.Size(1128, 60);\r\n");
                workSpace.Write("            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ShortcutHeader_Paint);\r\n");
                workSpace.Write("            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();\r\n");
                workSpace.Write("            this.ResumeLayout(false);\r\n");
                workSpace.Write("\r\n");
                workSpace.Write("\t\t}\r\n");
                workSpace.Write("\t\t#endregion\r\n");
                // Emitted recursive walk, identical to Run; it shares x, menuCounter and _mirrored
                // with the setter.
                workSpace.Write("        private void FillToolBarButtons(MenuItem subMenu)\r\n");
                workSpace.Write("        {\r\n");
                workSpace.Write("            \r\n");
                workSpace.Write("            foreach (MenuItem mi in ((MenuItem)subMenu).MenuItems)\r\n");
                workSpace.Write("                {\r\n");
                workSpace.Write("                    \r\n");
                workSpace.Write("                    char lastChar = mi.Text[mi.Text.Length - 1];\r\n");
                workSpace.Write("                    if (mi.Text != \"-\" && lastChar == '*'&& mi.Visible == true)\r\n");
                workSpace.Write("                    {\r\n");
                workSpace.Write("                        System.Windows.Forms.Label picSpliter = new System.Windows.Forms.Label();\r\n");
                workSpace.Write("                        picSpliter.BackColor = System.Drawing.Color.Transparent;\r\n");
                workSpace.Write("                        if (_mirrored)\r\n");
                workSpace.Write("                        {\r\n");
                workSpace.Write("                            picSpliter.Location = new System.Drawing.Point(this.Width - x, 0);\r\n");
                workSpace.Write("                            picSpliter.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
                workSpace.Write("                           \r\n");
                workSpace.Write("                        }\r\n");
                workSpace.Write("                        else\r\n");
                workSpace.Write("                        {\r\n");
                workSpace.Write("                            picSpliter.Location = new System.Drawing.Point(x, 0);\r\n");
                workSpace.Write("                            picSpliter.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
                workSpace.Write("                            \r\n");
                workSpace.Write("                        }\r\n");
                workSpace.Write("                        picSpliter.Name = \"picSp\" + mi.Name;\r\n");
                workSpace.Write("                        picSpliter.Size = new System.Drawing.Size(10, 40);\r\n");
                workSpace.Write("                        picSpliter.TabStop = false;\r\n");
                workSpace.Write("                        picSpliter.Paint += new System.Windows.Forms.PaintEventHandler(picSpliter_Paint);\r\n");
                workSpace.Write("                        x = x + 10;\r\n");
                workSpace.Write("\r\n");
                workSpace.Write("                        System.Windows.Forms.Label picLabel = new Label();\r\n");
                workSpace.Write("                        picLabel.BackColor = System.Drawing.Color.Transparent;\r\n");
                workSpace.Write("                        picLabel.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
                workSpace.Write("                        picLabel.ForeColor = WinUI.Theme.FrmForeD;\r\n");
                workSpace.Write("                        picLabel.Cursor = Cursors.Hand;\r\n");
                workSpace.Write("                        if (_mirrored)\r\n");
                workSpace.Write("                        {\r\n");
                workSpace.Write("                            picLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Right )));\r\n");
                workSpace.Write("                            picLabel.Location = new System.Drawing.Point(this.Width - x, 46);\r\n");
                workSpace.Write("                            picLabel.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
                workSpace.Write("                        }\r\n");
                workSpace.Write("                        else\r\n");
                workSpace.Write("                        {\r\n");
                workSpace.Write("                            picLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Left)));\r\n");
                workSpace.Write("                            picLabel.Location = new System.Drawing.Point(x, 46);\r\n");
                workSpace.Write("                            picLabel.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
                workSpace.Write("                        }\r\n");
                workSpace.Write("                         \r\n");
                workSpace.Write("                        picLabel.Name = \"lbl\" + mi.Name;\r\n");
                workSpace.Write("                        picLabel.Size = new System.Drawing.Size(80, 16);\r\n");
                workSpace.Write("                        if (menuCounter < 11)\r\n");
                workSpace.Write("                        {\r\n");
                workSpace.Write("                            Bitmap bmp = new Bitmap(\"T\" + menuCounter.ToString() + \".gif\");\r\n");
                workSpace.Write("                            picLabel.Image = bmp;\r\n");
                workSpace.Write("                        }\r\n");
                workSpace.Write("                        picLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;\r\n");
                workSpace.Write("                        picLabel.Text = mi.Text.Replace(\"*\", \"\");\r\n");
                workSpace.Write("                        x += picLabel.Width;\r\n");
                workSpace.Write("                        picLabel.Tag = mi;\r\n");
                workSpace.Write("                        picLabel.MouseLeave += new System.EventHandler(picLabel_MouseLeave);\r\n");
                workSpace.Write("                        picLabel.Click += new System.EventHandler(picLabel_Click);\r\n");
                workSpace.Write("                        picLabel.MouseHover += new System.EventHandler(picLabel_MouseHover);\r\n");
                workSpace.Write("                        this.Controls.Add(picSpliter);\r\n");
                workSpace.Write("                        this.Controls.Add(picLabel);\r\n");
                workSpace.Write("                        \r\n");
                workSpace.Write("                        menuCounter++;\r\n");
                workSpace.Write("                    }\r\n");
                workSpace.Write("                    FillToolBarButtons(mi);\r\n");
                workSpace.Write("                }\r\n");
                workSpace.Write("            \r\n");
                workSpace.Write("        }\r\n");
                // Emitted background gradient, identical to Run: ShrtColor at the top blending to
                // white at the bottom edge.
                workSpace.Write("\t\tprivate void ShortcutHeader_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n");
                workSpace.Write("\t\t{\r\n");
                workSpace.Write("        LinearGradientBrush GBrush = new LinearGradientBrush(\r\n");
                workSpace.Write("\t\t\t\tnew Point(0, 0),\r\n");
                workSpace.Write("\t\t\t\tnew Point(0,this.Height ), WinUI.Theme.ShrtColor,Color.FromArgb(255,255,255));\r\n");
                workSpace.Write("\t\t\t\r\n");
                workSpace.Write("\t\t\tRectangle rect = new Rectangle(0,0,this.Width,this.Height);\r\n");
                workSpace.Write("\t\t\t// Fill with gradient\r\n");
                workSpace.Write("\t\t\te.Graphics.FillRectangle(GBrush, rect);\r\n");
                workSpace.Write("\t\t}\r\n");
                workSpace.Write("        private void picSpliter_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n");
                workSpace.Write("        {\r\n");
                workSpace.Write("\r\n");
                // Same splitter rectangle as in Run: with the default header size it is (8, 5,
                // 1058, 50), and the header must be wider than 70 and taller than 10 pixels for
                // the brush.
                workSpace.Write("            Rectangle rect = new Rectangle(8, 5, this.Width-70, this.Height-10);\r\n");
                workSpace.Write("            LinearGradientBrush GBrush = new LinearGradientBrush(rect , WinUI.Theme.NavColor2, Color.White,LinearGradientMode.Vertical  );\r\n");
                workSpace.Write("            \r\n");
                workSpace.Write("            // Fill with gradient\r\n");
                workSpace.Write("            e.Graphics.FillRectangle(GBrush, rect);\r\n");
                workSpace.Write("        }\r\n");
                workSpace.Write("        private void picLabel_Click(object sender, System.EventArgs e)\r\n");
                workSpace.Write("        {\r\n");
                workSpace.Write("           \r\n");
                // Forwards a caption click to the MenuItem kept in its Tag, as in Run.
                workSpace.Write("            ((MenuItem)((Label)sender).Tag).PerformClick();\r\n");
                workSpace.Write("        }\r\n");
                workSpace.Write("       \r\n");
                workSpace.Write("        \r\n");
                workSpace.Write("        private void picLabel_MouseLeave(object sender, System.EventArgs e)\r\n");
                workSpace.Write("        {\r\n");
                workSpace.Write("            ((Label)sender).BorderStyle = System.Windows.Forms.BorderStyle.None;\r\n");
                workSpace.Write("            ((Label)sender).BackColor = System.Drawing.Color.Transparent;\r\n");
                workSpace.Write("            ((Label)sender).Invalidate();\r\n");
                workSpace.Write("        }\r\n");
                workSpace.Write("        private void picLabel_MouseHover(object sender, System.EventArgs e)\r\n");
                workSpace.Write("        {\r\n");
                workSpace.Write("            ((Label)sender).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;\r\n");
                workSpace.Write("            ((Label)sender).BackColor = WinUI.Theme.LabelBtnHover;\r\n");
                workSpace.Write("            ((Label)sender).Invalidate();\r\n");
                workSpace.Write("           \r\n");
                workSpace.Write("        }\r\n");
                workSpace.Write("      \r\n");
                workSpace.Write("\t}\r\n");
                workSpace.Write("}\r\n");
                workSpace.Write("\r\n");

                // Close sits inside the try, so a failure while closing is also reported through
                // the error list rather than thrown.
                workSpace.Close();

            }
            catch (Exception e)
            {
                // Error result: element 0 is the marker string, element 1 the exception message
                // and element 2 its stack trace. No OutputCode is returned in this case, even if
                // some text was already written.
                ArrayList doneArray = new ArrayList();
                doneArray.Add("#$* Exception Occured *$#");
                doneArray.Add(e.Message);
                doneArray.Add(e.StackTrace);

                return doneArray;

            }

            // Reached only when no exception occurred; the returned list is whatever the
            // EXEWorkSpace collected for ShortcutHeader.cs.
            return workSpace.OutputCode;

        }
      
	}
}
