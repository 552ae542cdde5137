/*
 * Generates the C# source of a WinForms NavigationForm class, a page that lays out one button per
 * visible leaf item of a menu and, when a button is clicked, fires the matching menu item. Each
 * constructor asks CaltaVio.FactorySystemDictionary for a SysDic built from the tree view and the
 * settings it is given. Run writes the generated text through a WorkSpace opened on
 * NavigationForm.cs in a caller-given folder. RunExe writes the same text through an EXEWorkSpace
 * and returns its OutputCode, or an error list if anything throws. While writing, both methods
 * pick between text variants using SystemDictionary.Internationalization.RightToLeft and
 * SysDic.Executor.
 */
using System;
using System.Windows.Forms;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using ProgressForms;
using SystemDictionary;
using CaltaVio;
using CodeModifierLib;
namespace QualeZo
{
    /// <summary>
    /// Summary description for BizForgeNavigationFormTemplate.
    /// </summary>
    public class BizForgeNavigationFormTemplate
    {
        /// <summary>
        /// Built by every constructor; the only member read from it here is Executor, which decides
        /// how the generated form loads its background picture.
        /// </summary>
        private CaltaVio.SystemDic SysDic;
        /// <summary>
        /// Tree view handed in by the caller and passed on to the dictionary factory.
        /// </summary>
        private SpriteTreeView treeView;
        /// <summary>
        /// Array of settings lists passed with the tree view to the dictionary factory.
        /// </summary>
        private System.Collections.ArrayList[] factorySettingsData;

        /// <summary>
        /// Shortest overload: builds SysDic from the tree view and factory settings alone.
        /// </summary>
        public BizForgeNavigationFormTemplate(SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary fsd = new CaltaVio.FactorySystemDictionary();
            SysDic = fsd.GetSysDic(treeView,factorySettingsData);
        }
        /// <summary>
        /// Adds template settings and a progress form to what the factory receives; the tree view
        /// and factory settings are stored exactly as in the shorter overload.
        /// </summary>
        public BizForgeNavigationFormTemplate(SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData,System.Collections.ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary fsd = new CaltaVio.FactorySystemDictionary();
            SysDic = fsd.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm);
        }
        /// <summary>
        /// Fullest overload: forwards all six arguments, including project info and executor
        /// settings, to the factory in one GetSysDic call.
        /// </summary>
        public BizForgeNavigationFormTemplate(SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData,System.Collections.ArrayList templateSettingsData, ProgressFrm2 progreesFrm,System.Collections.ArrayList ProjectInfo,System.Collections.ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary fsd = new CaltaVio.FactorySystemDictionary();
            SysDic = fsd.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }

        /// <summary>
        /// Writes the generated NavigationForm source into the folder named by
        /// generation_path_to_go. The text is produced by a fixed run of Write calls in order, so
        /// moving a Write moves that text in the output file.
        /// </summary>
        public void Run (string generation_path_to_go)
        {
            // A separator is always appended, so "C:\out" becomes "C:\out\" and the target is
            // "C:\out\NavigationForm.cs"; a path that already ends in a backslash gets a second
            // one.
            generation_path_to_go +="\\";	

            // The file name is fixed, so every Run in the same folder targets the same
            // NavigationForm.cs; the workspace stays open until Close at the end of the method.
            WorkSpace cspace = new WorkSpace (generation_path_to_go + "NavigationForm.cs");

  // Every generated line ends in "\r\n", and tabs inside the strings set the indentation of the
  // output.
  cspace.Write("\r\n");
  cspace.Write("using System;\r\n");
  cspace.Write("using System.Drawing;\r\n");
  cspace.Write("using System.Collections;\r\n");
  cspace.Write("using System.ComponentModel;\r\n");
  cspace.Write("using System.Windows.Forms;\r\n");
  cspace.Write("\r\n");
  cspace.Write("namespace NavigationControls\r\n");
  cspace.Write("{\r\n");
  cspace.Write("\t/// <summary>\r\n");
  cspace.Write("\t/// Summary description for NavigationForm.\r\n");
  cspace.Write("\t/// </summary>\r\n");
  cspace.Write("\tpublic class NavigationForm : System.Windows.Forms.Form\r\n");
  cspace.Write("\t{\r\n");
  cspace.Write("\t\t\r\n");
  cspace.Write("\t    private NavigationControls.NavigationHeader navigationHeader1;\r\n");
  cspace.Write("\t\tprivate System.Windows.Forms.PictureBox pictureBox1;\r\n");
  cspace.Write("\t\tprivate System.ComponentModel.IContainer components;\r\n");
  // In the generated class these three fields are static, so the leaf numbering, the numbering
  // flag and the list of visited menu items are shared by all NavigationForm instances in the
  // generated program.
  cspace.Write("\t\tstatic int golbalCounter = 0;\r\n");
  cspace.Write("\t\tstatic bool add = false;\r\n");
  cspace.Write("        static ArrayList _mainManuItems = new ArrayList();\r\n");
  cspace.Write("\t\t\r\n");
  cspace.Write("\t\tprivate MenuItem menuItem;\r\n");
  cspace.Write("\r\n");
  cspace.Write("\t\tpublic NavigationForm()\r\n");
  cspace.Write("\t\t{\r\n");
  cspace.Write("\t\t\t//\r\n");
  cspace.Write("\t\t\t// Required for Windows Form Designer support\r\n");
  cspace.Write("\t\t\t//\r\n");
  cspace.Write("\t\t\tInitializeComponent();\r\n");
  cspace.Write("\r\n");
  cspace.Write("\t\t\t//\r\n");
  cspace.Write("\t\t\t// TODO: Add any constructor code after InitializeComponent call\r\n");
  cspace.Write("\t\t\t//\r\n");
  cspace.Write("\t\t}\r\n");
  cspace.Write("\r\n");
  // Generated constructor taking a menu item: with a non-null item it numbers the menu once,
  // builds the buttons for that item and shows its text in the header; with null it only wires the
  // header back to the form.
  cspace.Write("\t\tpublic NavigationForm(MenuItem mi)\r\n");
  cspace.Write("\t\t{\r\n");
  cspace.Write("\t\t\t//\r\n");
  cspace.Write("\t\t\t// Required for Windows Form Designer support\r\n");
  cspace.Write("\t\t\t//\r\n");
  cspace.Write("\t\t\tInitializeComponent();\r\n");
  cspace.Write("\r\n");
  cspace.Write("\t\t\t//\r\n");
  cspace.Write("\t\t\t// TODO: Add any constructor code after InitializeComponent call\r\n");
  cspace.Write("\t\t\t//\r\n");
  cspace.Write("\t\t\tif (mi != null)\r\n");
  cspace.Write("\t\t\t{\r\n");
  // The add flag makes numbering happen once per run of the generated program.
  // UpdateNavigationForm also sets add, so if it runs first on a form built with null, the menu is
  // never numbered.
  cspace.Write("\t\t\t\t if (!add)\r\n");
  cspace.Write("\t\t\t\t{\r\n");
  // Numbering starts from the whole main menu that owns the item, not just from the item itself,
  // so every form sees the same numbers.
  cspace.Write("\t\t\t\t\tMenuCounter(mi.GetMainMenu().MenuItems);\r\n");
  cspace.Write("\t\t\t\t\tadd = true;\r\n");
  cspace.Write("\t\t\t\t}\r\n");
  cspace.Write("\t\t\t\tUpdateNavigationForm(mi);\r\n");
  // Asterisks are removed from the menu text before it is shown in the header label.
  cspace.Write("\t\t\t\tthis.navigationHeader1.label.Text  = mi.Text.Replace(\"*\",\"\");\r\n");
  cspace.Write("\t\t\t}\r\n");
  cspace.Write("\t\t\tthis.navigationHeader1.MainForm = this;\r\n");
  cspace.Write("\t\t\t\r\n");
  cspace.Write("\t\t}\r\n");
  // Generated depth-first walk. Each visible item with no children gets the running golbalCounter
  // in its Tag; every other item, including an invisible leaf, is recursed into. For File{Open,
  // Save} and Help{About}, Open gets 0, Save 1 and About 2. An invisible leaf recurses into its
  // empty collection and gets no Tag.
  cspace.Write("        public void MenuCounter(Menu.MenuItemCollection   mn)\r\n");
  cspace.Write("        {\r\n");
  cspace.Write("            foreach (MenuItem mi in mn)\r\n");
  cspace.Write("            {\r\n");
  cspace.Write("                if (mi.MenuItems.Count == 0 && mi.Visible == true)\r\n");
  cspace.Write("                {\r\n");
  cspace.Write("                    mi.Tag = golbalCounter;\r\n");
  cspace.Write("                    golbalCounter++;\r\n");
  cspace.Write("                   \r\n");
  cspace.Write("                }\r\n");
  cspace.Write("                else\r\n");
  cspace.Write("                {\r\n");
  cspace.Write("                    MenuCounter(mi.MenuItems);\r\n");
  cspace.Write("                }\r\n");
  cspace.Write("            }\r\n");
  cspace.Write("        }\r\n");
  cspace.Write("\r\n");
  // Generated method that remembers the item in the shared list, then starts panel layout with
  // counter 0, so the button grid of each form begins at the first slot.
  cspace.Write("        public void UpdateNavigationForm(MenuItem mi)\r\n");
  cspace.Write("\t\t{\r\n");
  cspace.Write("\t\t\tthis.menuItem = mi;\r\n");
  cspace.Write("            int counter = 0;\r\n");
  cspace.Write("            int lineNo = 1;\r\n");
  // Contains keeps the shared list free of duplicates when the same menu item opens several forms.
  cspace.Write("            if (!_mainManuItems.Contains(mi))\r\n");
  cspace.Write("            {\r\n");
  cspace.Write("                _mainManuItems.Add(mi);\r\n");
  cspace.Write("                add = true;\r\n");
  cspace.Write("            }\r\n");
  cspace.Write("\r\n");
  cspace.Write("            if (mi.MenuItems.Count > 0)\r\n");
  cspace.Write("           \tCreatePanels(mi,ref counter,ref lineNo );\r\n");
  cspace.Write("                 \r\n");
  cspace.Write("\t\t}\r\n");
  cspace.Write("\r\n");
  // Generated recursive builder. counter is passed by ref, so buttons found in nested submenus
  // continue the same count rather than restarting at 0. lineNo is passed along but not read by
  // the generated body.
  cspace.Write("        public void CreatePanels(MenuItem mix, ref int counter,ref int lineNo)\r\n");
  cspace.Write("        {\r\n");
  cspace.Write("          \r\n");
  // The file list is taken from the current directory of the running program, so button images
  // depend on where that program is started from.
  cspace.Write("            string[] images = System.IO.Directory.GetFiles(System.IO.Directory.GetCurrentDirectory(), \"*.*\");\r\n");
  cspace.Write("            foreach (MenuItem subMix in mix.MenuItems)\r\n");
  cspace.Write("\t\t\t{\r\n");
  // Only visible leaves become buttons; any other item, visible or not, falls to the else branch
  // and is searched for leaves.
  cspace.Write("                if (subMix.Visible == true && subMix.MenuItems.Count == 0)\r\n");
  cspace.Write("\t\t\t\t{\r\n");
  cspace.Write("\t\t\t\t\t\t\r\n");
  cspace.Write("\t\t\t\t\tPanelButton cmd = new PanelButton();\r\n");
  cspace.Write("\t\t\t\t\tforeach(string str in images)\r\n");
  cspace.Write("\t\t\t\t\t{\r\n");
  // The file name is the text after the last backslash with its last four characters removed,
  // which strips a dot plus a three-letter extension. For a leaf whose Tag is 2, a file named
  // "2.gif" matches and "2.gif" is then loaded as the button image.
  cspace.Write("\t\t\t\t\t\tstring[] parts = str.Split('\\\\');\r\n");
  cspace.Write("\t\t\t\t\t\tstring fileName = parts[parts.Length-1];\r\n");
  cspace.Write("\t\t\t\t\t\tfileName = fileName.Substring(0, fileName.Length-4);\r\n");
  cspace.Write("\t\t\t\t\t\tstring subMix_text = subMix.Text;\r\n");
  cspace.Write("\r\n");
  cspace.Write("                        if (subMix.Tag != null && subMix.Tag.ToString() == fileName)\r\n");
  cspace.Write("\t\t\t\t\t\t{\r\n");
  cspace.Write("                            try\r\n");
  cspace.Write("                            {\r\n");
  cspace.Write("\r\n");
  // The image path is always the Tag plus ".gif", whatever extension the matched file had, and any
  // load error is swallowed, leaving the button without an image.
  cspace.Write("                                Bitmap bmp = new Bitmap(subMix.Tag.ToString() + \".gif\");\r\n");
  cspace.Write("                                cmd.Image = bmp;\r\n");
  cspace.Write("                            }\r\n");
  cspace.Write("                            catch (Exception ex) { ;}\r\n");
  cspace.Write("\t\t\t\t\t\t}\r\n");
  cspace.Write("\t\t\t\t\t}\r\n");
  cspace.Write("\t\t\t\t\tthis.SuspendLayout();\r\n");
  cspace.Write("\t\t\t\t\tcmd.ButtonText = subMix.Text.Replace(\"*\",\"\");\r\n");
  cspace.Write("\t\t\t\t\tcmd.Font = new System.Drawing.Font(\"Tahoma\", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
  // Buttons go into two rows of eight: counter 0 to 7 on the row at y 35, counter 8 to 15 on the
  // row at y 160. From 16 on no Location is written, so those buttons keep their default position.
  cspace.Write("                  \tif (counter >= 0 && counter <=7)\r\n");
  cspace.Write("                    {\r\n");
	  // The text direction is checked while generating, so only one of the two Location lines ends
	  // up in the output file.
	  if (SystemDictionary.Internationalization.RightToLeft == 1)
	  {
  // Right-to-left places buttons from the right edge. Counter 0 gives x = Width − 8 − 285 = Width
  // − 293, and counter 1 gives Width − 398, a step of 105 per button.
  cspace.Write("                    cmd.Location = new System.Drawing.Point(this.Width - (105 * counter + 8) - 285, 35);\r\n");
	  }else{
  // Left-to-right: x = 105 × counter + 8, so counter 3 lands at x 323 on the first row.
  cspace.Write("                    cmd.Location = new System.Drawing.Point(105*counter + 8, 35 );\r\n");
	  }
  cspace.Write("\t\t\t\t\t}\r\n");
  cspace.Write("\t\t\t\t\telse if (counter >=8 && counter <= 15)\r\n");
  cspace.Write("\t\t\t\t\t{\r\n");
	  if (SystemDictionary.Internationalization.RightToLeft == 1)
	  {
  // The second row reuses the first row's x values by subtracting 8 from the counter; counter 9
  // gets x = Width − 113 − 285.
  cspace.Write("                    cmd.Location = new System.Drawing.Point(this.Width - (105 * (counter - 8) + 8) - 285, 160);\r\n");
	  }else{
  // Counter 10 gives 105 × 2 + 8 = 218 at y 160, directly below the button for counter 2.
  cspace.Write("                    cmd.Location = new System.Drawing.Point(105*(counter - 8)+8 , 160 );\r\n");
	  }
  cspace.Write("                    }\r\n");
  // The name carries the running counter, and the Tag holds the menu item itself so CmdHandler can
  // fire it when clicked.
  cspace.Write("\t\t\t\t\tcmd.Name = \"cmd\"+counter.ToString();\r\n");
  cspace.Write("\t\t\t\t\tcmd.BackColor = WinUI.Theme.PnlBack;\r\n");
  cspace.Write("                    cmd.Size = new System.Drawing.Size(104, 120);\r\n");
  cspace.Write("\t\t\t\t\tcmd.Tag = subMix;\r\n");
  cspace.Write("\t\t\t\t\tcmd.Click += new System.EventHandler(this.CmdHandler);\r\n");
  cspace.Write("\t\t\t\t\tthis.Controls.Add(cmd);\r\n");
  cspace.Write("\r\n");
  cspace.Write("\t\t\t\t\tthis.ResumeLayout(false);\r\n");
  // Incremented only when a button is actually made, so the grid slots stay packed with no gaps
  // for skipped items.
  cspace.Write("\t\t\t\t\tcounter++;\r\n");
  cspace.Write("                               \r\n");
  cspace.Write("\t\t\t\t}\r\n");
  cspace.Write("                \r\n");
  cspace.Write("            else\r\n");
  cspace.Write("            {\r\n");
  cspace.Write("                    CreatePanels(subMix ,ref counter,ref lineNo  );\r\n");
  cspace.Write("            }\r\n");
  cspace.Write("\t\t\t\r\n");
  cspace.Write("           }\r\n");
  cspace.Write("        }\r\n");
  cspace.Write("\t\t\r\n");
  cspace.Write("\r\n");
  // Generated handler that expects a LinkLabel whose Tag is a MenuItem and runs that item's click.
  cspace.Write("\t\tprivate void LinkHandler(object sender, System.EventArgs e)\r\n");
  cspace.Write("\t\t{\r\n");
  cspace.Write("\t\t\t((MenuItem)((LinkLabel) sender).Tag).PerformClick();\r\n");
  cspace.Write("\t\t}\r\n");
  cspace.Write("\r\n");
  // Generated click handler for the panel buttons; it casts the Tag set in CreatePanels back to
  // MenuItem and calls PerformClick.
  cspace.Write("\t\tprivate void CmdHandler(object sender, System.EventArgs e)\r\n");
  cspace.Write("\t\t{\r\n");
  cspace.Write("\t\t\t((MenuItem)((PanelButton) sender).Tag).PerformClick();\r\n");
  cspace.Write("\t\t}\r\n");
  cspace.Write("\r\n");
  cspace.Write("\t\t/// <summary>\r\n");
  cspace.Write("\t\t/// Clean up any resources being used.\r\n");
  cspace.Write("\t\t/// </summary>\r\n");
  // Standard generated Dispose: releases the component container when disposing, then defers to
  // the base form.
  cspace.Write("\t\tprotected override void Dispose( bool disposing )\r\n");
  cspace.Write("\t\t{\r\n");
  cspace.Write("\t\t\tif( disposing )\r\n");
  cspace.Write("\t\t\t{\r\n");
  cspace.Write("\t\t\t\tif(components != null)\r\n");
  cspace.Write("\t\t\t\t{\r\n");
  cspace.Write("\t\t\t\t\tcomponents.Dispose();\r\n");
  cspace.Write("\t\t\t\t}\r\n");
  cspace.Write("\t\t\t}\r\n");
  cspace.Write("\t\t\tbase.Dispose( disposing );\r\n");
  cspace.Write("\t\t}\r\n");
  cspace.Write("\r\n");
  cspace.Write("\t\t#region Windows Form Designer generated code\r\n");
  cspace.Write("\t\t/// <summary>\r\n");
  cspace.Write("\t\t/// Required method for Designer support - do not modify\r\n");
  cspace.Write("\t\t/// the contents of this method with the code editor.\r\n");
  cspace.Write("\t\t/// </summary>\r\n");
  // Generated designer-style setup that creates the header and picture box, sets their layout, and
  // adds them to the form between SuspendLayout and ResumeLayout.
  cspace.Write("\t\tprivate void InitializeComponent()\r\n");
  cspace.Write("\t\t{\r\n");
  cspace.Write("\t\t\tthis.components = new System.ComponentModel.Container();\r\n");
  cspace.Write("\t\t\tSystem.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NavigationForm));\r\n");
  cspace.Write("\r\n");
  cspace.Write("\t\t\tthis.navigationHeader1 = new NavigationControls.NavigationHeader();\r\n");
  cspace.Write("            this.pictureBox1 = new System.Windows.Forms.PictureBox();\r\n");
  cspace.Write("\t\t\tthis.SuspendLayout();\r\n");
  cspace.Write("\r\n");
  cspace.Write("\r\n");
  cspace.Write("\t\t\t//\r\n");
  cspace.Write("\t\t\t// navigationHeader1\r\n");
  cspace.Write("\t\t\t//\r\n");
  cspace.Write("\t\t\tthis.navigationHeader1.Dock = System.Windows.Forms.DockStyle.Top;\r\n");
  cspace.Write("\t\t\tthis.navigationHeader1.Location = new System.Drawing.Point(0, 0);\r\n");
  cspace.Write("\t\t\tthis.navigationHeader1.MainForm = null;\r\n");
  cspace.Write("\t\t\tthis.navigationHeader1.Name = \"navigationHeader1\";\r\n");
	  // The right-to-left branch ends with tabs and no newline, while the other branch begins with
	  // one. The next Write starts with "\r\n", so both variants come out as separate lines.
	  if (SystemDictionary.Internationalization.RightToLeft == 1)
	  {
  cspace.Write("\t\t\tthis.navigationHeader1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
  cspace.Write("\t\t\t");
	  }else{
  cspace.Write("\r\n\t\t    this.navigationHeader1.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
  
	  }
  // The header width of 1282 matches the client width set further down, and Dock Top keeps it
  // across the top edge.
  cspace.Write("\r\n\t\t\tthis.navigationHeader1.Size = new System.Drawing.Size(1282, 29);\r\n");
  cspace.Write("\t\t\tthis.navigationHeader1.TabIndex = 11;\r\n");
  cspace.Write("\t\t\t\r\n");
  cspace.Write("\t\t\t//\r\n");
  cspace.Write("\t\t\t// pictureBox1\r\n");
  cspace.Write("\t\t\t//\r\n");
  cspace.Write("\t\t\tthis.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));\r\n");
  cspace.Write("\t\t\tthis.pictureBox1.BackColor = System.Drawing.Color.Transparent;\r\n");
	  // An Executor of "EXEGeneration" makes the generated form read bg.gif from a file when it
	  // runs. Any other value makes it use the bg image compiled into the project's resources.
	  if (SysDic.Executor == "EXEGeneration"){
  cspace.Write("\r\n\t\t  pictureBox1.Image = new Bitmap(\"bg.gif\");\r\n");
      }else{
  cspace.Write("\r\n        pictureBox1.Image = global::DalrorenStudioTestProject.Properties.Resources.bg;\r\n");
      }
  // The picture box starts at (0, 542), anchored to the bottom-left.
  cspace.Write("\r\n\t\t\tthis.pictureBox1.Location = new System.Drawing.Point(0, 542);\r\n");
  cspace.Write("\t\t\tthis.pictureBox1.Name = \"pictureBox1\";\r\n");
  cspace.Write("\t\t\tthis.pictureBox1.Size = new System.Drawing.Size(216, 184);\r\n");
  cspace.Write("\t\t\tthis.pictureBox1.TabIndex = 1;\r\n");
  cspace.Write("\t\t\tthis.pictureBox1.TabStop = false;\r\n");
  cspace.Write("\t\t\t//\r\n");
  cspace.Write("\t\t\t// NavigationForm\r\n");
  cspace.Write("\t\t\t//\r\n");
  cspace.Write("\t\t\tthis.AutoScaleBaseSize = new System.Drawing.Size(5, 13);\r\n");
  cspace.Write("\t\t\tthis.BackColor = System.Drawing.Color.White;\r\n");
  cspace.Write("\t\t\tthis.ClientSize = new System.Drawing.Size(1282, 725);\r\n");
  cspace.Write("\t\t\tthis.Controls.Add(this.navigationHeader1);\r\n");
  cspace.Write("\t\t\tthis.Controls.Add(this.pictureBox1);\r\n");
  cspace.Write("\t\t\r\n");
  cspace.Write("\t\t\tthis.Name = \"NavigationForm\";\r\n");
		  // Only the left-to-right variant moves the picture box, to Width − 350 at the same
		  // height. In right-to-left output it stays at x 0.
		  if (SystemDictionary.Internationalization.RightToLeft == 1)
		  {
  cspace.Write("\r\n\t\t    this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
		  }else{
  cspace.Write("\r\n\t\t    this.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
  cspace.Write("\t\t    this.pictureBox1.Location = new System.Drawing.Point(this.Width- 350, 542);\r\n");
		  }
  cspace.Write("\r\n\t\t\tthis.Text = \"NavigationForm\";\r\n");
  // The generated form opens maximized, so its runtime width differs from the 1282 design width
  // used in the layout lines.
  cspace.Write("\t\t\tthis.WindowState = System.Windows.Forms.FormWindowState.Maximized;\r\n");
  cspace.Write("\t\t\tthis.ResumeLayout(false);\r\n");
  cspace.Write("\r\n");
  cspace.Write("\t\t}\r\n");
  cspace.Write("\t\t#endregion\r\n");
  cspace.Write("\r\n");
  cspace.Write("\t}\r\n");
  cspace.Write("}\r\n");
  cspace.Write("\r\n");
    
            // Closes the workspace after the last Write; nothing is written through cspace after
            // this point.
            cspace.Close();
        }


        /// <summary>
        /// Produces the same NavigationForm text as Run, but through an EXEWorkSpace named
        /// NavigationForm.cs. It returns the workspace's OutputCode, or a three-item error list if
        /// any step throws. The Write sequence copies Run's, so a change to the generated class has
        /// to be made in both methods.
        /// </summary>
        public System.Collections.ArrayList RunExe()
        {
            EXEWorkSpace ew = new EXEWorkSpace();
            try
            {
            // Starting the workspace is inside the try, so a failure here is also returned as the
            // error list instead of propagating.
            ew.StartNewWorkSpace("NavigationForm.cs");
  ew.Write("\r\n");
  ew.Write("using System;\r\n");
  ew.Write("using System.Drawing;\r\n");
  ew.Write("using System.Collections;\r\n");
  ew.Write("using System.ComponentModel;\r\n");
  ew.Write("using System.Windows.Forms;\r\n");
  ew.Write("\r\n");
  ew.Write("namespace NavigationControls\r\n");
  ew.Write("{\r\n");
  ew.Write("\t/// <summary>\r\n");
  ew.Write("\t/// Summary description for NavigationForm.\r\n");
  ew.Write("\t/// </summary>\r\n");
  ew.Write("\tpublic class NavigationForm : System.Windows.Forms.Form\r\n");
  ew.Write("\t{\r\n");
  ew.Write("\t\t\r\n");
  ew.Write("\t    private NavigationControls.NavigationHeader navigationHeader1;\r\n");
  ew.Write("\t\tprivate System.Windows.Forms.PictureBox pictureBox1;\r\n");
  ew.Write("\t\tprivate System.ComponentModel.IContainer components;\r\n");
  ew.Write("\t\tstatic int golbalCounter = 0;\r\n");
  ew.Write("\t\tstatic bool add = false;\r\n");
  ew.Write("        static ArrayList _mainManuItems = new ArrayList();\r\n");
  ew.Write("\t\t\r\n");
  ew.Write("\t\tprivate MenuItem menuItem;\r\n");
  ew.Write("\r\n");
  ew.Write("\t\tpublic NavigationForm()\r\n");
  ew.Write("\t\t{\r\n");
  ew.Write("\t\t\t//\r\n");
  ew.Write("\t\t\t// Required for Windows Form Designer support\r\n");
  ew.Write("\t\t\t//\r\n");
  ew.Write("\t\t\tInitializeComponent();\r\n");
  ew.Write("\r\n");
  ew.Write("\t\t\t//\r\n");
  ew.Write("\t\t\t// TODO: Add any constructor code after InitializeComponent call\r\n");
  ew.Write("\t\t\t//\r\n");
  ew.Write("\t\t}\r\n");
  ew.Write("\r\n");
  ew.Write("\t\tpublic NavigationForm(MenuItem mi)\r\n");
  ew.Write("\t\t{\r\n");
  ew.Write("\t\t\t//\r\n");
  ew.Write("\t\t\t// Required for Windows Form Designer support\r\n");
  ew.Write("\t\t\t//\r\n");
  ew.Write("\t\t\tInitializeComponent();\r\n");
  ew.Write("\r\n");
  ew.Write("\t\t\t//\r\n");
  ew.Write("\t\t\t// TODO: Add any constructor code after InitializeComponent call\r\n");
  ew.Write("\t\t\t//\r\n");
  ew.Write("\t\t\tif (mi != null)\r\n");
  ew.Write("\t\t\t{\r\n");
  ew.Write("\t\t\t\t if (!add)\r\n");
  ew.Write("\t\t\t\t{\r\n");
  ew.Write("\t\t\t\t\tMenuCounter(mi.GetMainMenu().MenuItems);\r\n");
  ew.Write("\t\t\t\t\tadd = true;\r\n");
  ew.Write("\t\t\t\t}\r\n");
  ew.Write("\t\t\t\tUpdateNavigationForm(mi);\r\n");
  ew.Write("\t\t\t\tthis.navigationHeader1.label.Text  = mi.Text.Replace(\"*\",\"\");\r\n");
  ew.Write("\t\t\t}\r\n");
  ew.Write("\t\t\tthis.navigationHeader1.MainForm = this;\r\n");
  ew.Write("\t\t\t\r\n");
  ew.Write("\t\t}\r\n");
  ew.Write("        public void MenuCounter(Menu.MenuItemCollection   mn)\r\n");
  ew.Write("        {\r\n");
  ew.Write("            foreach (MenuItem mi in mn)\r\n");
  ew.Write("            {\r\n");
  ew.Write("                if (mi.MenuItems.Count == 0 && mi.Visible == true)\r\n");
  ew.Write("                {\r\n");
  ew.Write("                    mi.Tag = golbalCounter;\r\n");
  ew.Write("                    golbalCounter++;\r\n");
  ew.Write("                   \r\n");
  ew.Write("                }\r\n");
  ew.Write("                else\r\n");
  ew.Write("                {\r\n");
  ew.Write("                    MenuCounter(mi.MenuItems);\r\n");
  ew.Write("                }\r\n");
  ew.Write("            }\r\n");
  ew.Write("        }\r\n");
  ew.Write("\r\n");
  ew.Write("        public void UpdateNavigationForm(MenuItem mi)\r\n");
  ew.Write("\t\t{\r\n");
  ew.Write("\t\t\tthis.menuItem = mi;\r\n");
  ew.Write("            int counter = 0;\r\n");
  ew.Write("            int lineNo = 1;\r\n");
  ew.Write("            if (!_mainManuItems.Contains(mi))\r\n");
  ew.Write("            {\r\n");
  ew.Write("                _mainManuItems.Add(mi);\r\n");
  ew.Write("                add = true;\r\n");
  ew.Write("            }\r\n");
  ew.Write("\r\n");
  ew.Write("            if (mi.MenuItems.Count > 0)\r\n");
  ew.Write("           \tCreatePanels(mi,ref counter,ref lineNo );\r\n");
  ew.Write("                 \r\n");
  ew.Write("\t\t}\r\n");
  ew.Write("\r\n");
  ew.Write("        public void CreatePanels(MenuItem mix, ref int counter,ref int lineNo)\r\n");
  ew.Write("        {\r\n");
  ew.Write("          \r\n");
  ew.Write("            string[] images = System.IO.Directory.GetFiles(System.IO.Directory.GetCurrentDirectory(), \"*.*\");\r\n");
  ew.Write("            foreach (MenuItem subMix in mix.MenuItems)\r\n");
  ew.Write("\t\t\t{\r\n");
  ew.Write("                if (subMix.Visible == true && subMix.MenuItems.Count == 0)\r\n");
  ew.Write("\t\t\t\t{\r\n");
  ew.Write("\t\t\t\t\t\t\r\n");
  ew.Write("\t\t\t\t\tPanelButton cmd = new PanelButton();\r\n");
  ew.Write("\t\t\t\t\tforeach(string str in images)\r\n");
  ew.Write("\t\t\t\t\t{\r\n");
  ew.Write("\t\t\t\t\t\tstring[] parts = str.Split('\\\\');\r\n");
  ew.Write("\t\t\t\t\t\tstring fileName = parts[parts.Length-1];\r\n");
  ew.Write("\t\t\t\t\t\tfileName = fileName.Substring(0, fileName.Length-4);\r\n");
  ew.Write("\t\t\t\t\t\tstring subMix_text = subMix.Text;\r\n");
  ew.Write("\r\n");
  ew.Write("                        if (subMix.Tag != null && subMix.Tag.ToString() == fileName)\r\n");
  ew.Write("\t\t\t\t\t\t{\r\n");
  ew.Write("                            try\r\n");
  ew.Write("                            {\r\n");
  ew.Write("\r\n");
  ew.Write("                                Bitmap bmp = new Bitmap(subMix.Tag.ToString() + \".gif\");\r\n");
  ew.Write("                                cmd.Image = bmp;\r\n");
  ew.Write("                            }\r\n");
  ew.Write("                            catch (Exception ex) { ;}\r\n");
  ew.Write("\t\t\t\t\t\t}\r\n");
  ew.Write("\t\t\t\t\t}\r\n");
  ew.Write("\t\t\t\t\tthis.SuspendLayout();\r\n");
  ew.Write("\t\t\t\t\tcmd.ButtonText = subMix.Text.Replace(\"*\",\"\");\r\n");
  ew.Write("\t\t\t\t\tcmd.Font = new System.Drawing.Font(\"Tahoma\", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
  ew.Write("                  \tif (counter >= 0 && counter <=7)\r\n");
  ew.Write("                    {\r\n");
		  // As in Run, the direction check happens during generation and emits only one Location
		  // formula per row.
		  if (SystemDictionary.Internationalization.RightToLeft == 1)
		  {
  ew.Write("                    cmd.Location = new System.Drawing.Point(this.Width - (105 * counter + 8) - 285, 35);\r\n");
		  }else{
  ew.Write("                    cmd.Location = new System.Drawing.Point(105*counter + 8, 35 );\r\n");
		  }
  ew.Write("\t\t\t\t\t}\r\n");
  ew.Write("\t\t\t\t\telse if (counter >=8 && counter <= 15)\r\n");
  ew.Write("\t\t\t\t\t{\r\n");
		  if (SystemDictionary.Internationalization.RightToLeft == 1)
		  {
  ew.Write("                    cmd.Location = new System.Drawing.Point(this.Width - (105 * (counter - 8) + 8) - 285, 160);\r\n");
		  }else{
  ew.Write("                    cmd.Location = new System.Drawing.Point(105*(counter - 8)+8 , 160 );\r\n");
		  }
  ew.Write("                    }\r\n");
  ew.Write("\t\t\t\t\tcmd.Name = \"cmd\"+counter.ToString();\r\n");
  ew.Write("\t\t\t\t\tcmd.BackColor = WinUI.Theme.PnlBack;\r\n");
  ew.Write("                    cmd.Size = new System.Drawing.Size(104, 120);\r\n");
  ew.Write("\t\t\t\t\tcmd.Tag = subMix;\r\n");
  ew.Write("\t\t\t\t\tcmd.Click += new System.EventHandler(this.CmdHandler);\r\n");
  ew.Write("\t\t\t\t\tthis.Controls.Add(cmd);\r\n");
  ew.Write("\r\n");
  ew.Write("\t\t\t\t\tthis.ResumeLayout(false);\r\n");
  ew.Write("\t\t\t\t\tcounter++;\r\n");
  ew.Write("                               \r\n");
  ew.Write("\t\t\t\t}\r\n");
  ew.Write("                \r\n");
  ew.Write("            else\r\n");
  ew.Write("            {\r\n");
  ew.Write("                    CreatePanels(subMix ,ref counter,ref lineNo  );\r\n");
  ew.Write("            }\r\n");
  ew.Write("\t\t\t\r\n");
  ew.Write("           }\r\n");
  ew.Write("        }\r\n");
  ew.Write("\t\t\r\n");
  ew.Write("\r\n");
  ew.Write("\t\tprivate void LinkHandler(object sender, System.EventArgs e)\r\n");
  ew.Write("\t\t{\r\n");
  ew.Write("\t\t\t((MenuItem)((LinkLabel) sender).Tag).PerformClick();\r\n");
  ew.Write("\t\t}\r\n");
  ew.Write("\r\n");
  ew.Write("\t\tprivate void CmdHandler(object sender, System.EventArgs e)\r\n");
  ew.Write("\t\t{\r\n");
  ew.Write("\t\t\t((MenuItem)((PanelButton) sender).Tag).PerformClick();\r\n");
  ew.Write("\t\t}\r\n");
  ew.Write("\r\n");
  ew.Write("\t\t/// <summary>\r\n");
  ew.Write("\t\t/// Clean up any resources being used.\r\n");
  ew.Write("\t\t/// </summary>\r\n");
  ew.Write("\t\tprotected override void Dispose( bool disposing )\r\n");
  ew.Write("\t\t{\r\n");
  ew.Write("\t\t\tif( disposing )\r\n");
  ew.Write("\t\t\t{\r\n");
  ew.Write("\t\t\t\tif(components != null)\r\n");
  ew.Write("\t\t\t\t{\r\n");
  ew.Write("\t\t\t\t\tcomponents.Dispose();\r\n");
  ew.Write("\t\t\t\t}\r\n");
  ew.Write("\t\t\t}\r\n");
  ew.Write("\t\t\tbase.Dispose( disposing );\r\n");
  ew.Write("\t\t}\r\n");
  ew.Write("\r\n");
  ew.Write("\t\t#region Windows Form Designer generated code\r\n");
  ew.Write("\t\t/// <summary>\r\n");
  ew.Write("\t\t/// Required method for Designer support - do not modify\r\n");
  ew.Write("\t\t/// the contents of this method with the code editor.\r\n");
  ew.Write("\t\t/// </summary>\r\n");
  ew.Write("\t\tprivate void InitializeComponent()\r\n");
  ew.Write("\t\t{\r\n");
  ew.Write("\t\t\tthis.components = new System.ComponentModel.Container();\r\n");
  ew.Write("\t\t\tSystem.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NavigationForm));\r\n");
  ew.Write("\r\n");
  ew.Write("\t\t\tthis.navigationHeader1 = new NavigationControls.NavigationHeader();\r\n");
  ew.Write("            this.pictureBox1 = new System.Windows.Forms.PictureBox();\r\n");
  ew.Write("\t\t\tthis.SuspendLayout();\r\n");
  ew.Write("\r\n");
  ew.Write("\r\n");
  ew.Write("\t\t\t//\r\n");
  ew.Write("\t\t\t// navigationHeader1\r\n");
  ew.Write("\t\t\t//\r\n");
  ew.Write("\t\t\tthis.navigationHeader1.Dock = System.Windows.Forms.DockStyle.Top;\r\n");
  ew.Write("\t\t\tthis.navigationHeader1.Location = new System.Drawing.Point(0, 0);\r\n");
  ew.Write("\t\t\tthis.navigationHeader1.MainForm = null;\r\n");
  ew.Write("\t\t\tthis.navigationHeader1.Name = \"navigationHeader1\";\r\n");
		  // Same direction choice for the header as in Run; the trailing tabs and the leading
		  // "\r\n" of the next Write again keep the lines apart.
		  if (SystemDictionary.Internationalization.RightToLeft == 1)
		  {
  ew.Write("\t\t\tthis.navigationHeader1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
  ew.Write("\t\t\t");
		  }else{
  ew.Write("\r\n\t\t    this.navigationHeader1.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
  
		  }
  ew.Write("\r\n\t\t\tthis.navigationHeader1.Size = new System.Drawing.Size(1282, 29);\r\n");
  ew.Write("\t\t\tthis.navigationHeader1.TabIndex = 11;\r\n");
  ew.Write("\t\t\t\r\n");
  ew.Write("\t\t\t//\r\n");
  ew.Write("\t\t\t// pictureBox1\r\n");
  ew.Write("\t\t\t//\r\n");
  ew.Write("\t\t\tthis.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));\r\n");
  ew.Write("\t\t\tthis.pictureBox1.BackColor = System.Drawing.Color.Transparent;\r\n");
		  // Same executor test as in Run: "EXEGeneration" selects the file-based bg.gif and any
		  // other value selects the resource image.
		  if (SysDic.Executor == "EXEGeneration"){
  ew.Write("\r\n\t\t  pictureBox1.Image = new Bitmap(\"bg.gif\");\r\n");
          }else{
  ew.Write("\r\n        pictureBox1.Image = global::DalrorenStudioTestProject.Properties.Resources.bg;\r\n");
          }
  ew.Write("\r\n\t\t\tthis.pictureBox1.Location = new System.Drawing.Point(0, 542);\r\n");
  ew.Write("\t\t\tthis.pictureBox1.Name = \"pictureBox1\";\r\n");
  ew.Write("\t\t\tthis.pictureBox1.Size = new System.Drawing.Size(216, 184);\r\n");
  ew.Write("\t\t\tthis.pictureBox1.TabIndex = 1;\r\n");
  ew.Write("\t\t\tthis.pictureBox1.TabStop = false;\r\n");
  ew.Write("\t\t\t//\r\n");
  ew.Write("\t\t\t// NavigationForm\r\n");
  ew.Write("\t\t\t//\r\n");
  ew.Write("\t\t\tthis.AutoScaleBaseSize = new System.Drawing.Size(5, 13);\r\n");
  ew.Write("\t\t\tthis.BackColor = System.Drawing.Color.White;\r\n");
  ew.Write("\t\t\tthis.ClientSize = new System.Drawing.Size(1282, 725);\r\n");
  ew.Write("\t\t\tthis.Controls.Add(this.navigationHeader1);\r\n");
  ew.Write("\t\t\tthis.Controls.Add(this.pictureBox1);\r\n");
  ew.Write("\t\t\r\n");
  ew.Write("\t\t\tthis.Name = \"NavigationForm\";\r\n");
		  if (SystemDictionary.Internationalization.RightToLeft == 1)
		  {
  ew.Write("\r\n\t\t    this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
		  }else{
  ew.Write("\r\n\t\t    this.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
  ew.Write("\t\t    this.pictureBox1.Location = new System.Drawing.Point(this.Width- 350, 542);\r\n");
		  }
  ew.Write("\r\n\t\t\tthis.Text = \"NavigationForm\";\r\n");
  ew.Write("\t\t\tthis.WindowState = System.Windows.Forms.FormWindowState.Maximized;\r\n");
  ew.Write("\t\t\tthis.ResumeLayout(false);\r\n");
  ew.Write("\r\n");
  ew.Write("\t\t}\r\n");
  ew.Write("\t\t#endregion\r\n");
  ew.Write("\r\n");
  ew.Write("\t}\r\n");
  ew.Write("}\r\n");
  ew.Write("\r\n");
    
            // The workspace is closed before OutputCode is read after the try block.
            ew.Close();
            }
            catch (System.Exception ex)
            {
            // Error shape: item 0 is a fixed marker string callers can test for, item 1 the
            // exception message, item 2 its stack trace.
            System.Collections.ArrayList array = new System.Collections.ArrayList();
            array.Add("#$* Exception Occured *$#");
            array.Add(ex.Message);
	        array.Add(ex.StackTrace);
            return array;
            }
            // Reached only when no exception was thrown; whatever the EXEWorkSpace holds as
            // OutputCode is handed back as is.
            return ew.OutputCode;
        }
    }
}
