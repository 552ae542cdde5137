/*
 * Emits the C# source of a WinForms form named ActualSizeForm, which shows one image at its own
 * pixel size. Run writes that source as a file into a caller-given folder through a WorkSpace, and
 * RunExe writes the same text into an EXEWorkSpace and returns its OutputCode. If RunExe fails, it
 * returns a three-item error list instead. Each constructor first builds a SystemDic through
 * FactorySystemDictionary from the tree view and settings it is given, so that work happens before
 * Run or RunExe is called. The emitted form keeps a static closed flag. Its Load handler clears
 * the flag, its FormClosed handler sets it again, and CanShow reports it, so callers can see
 * whether an instance is currently open.
 */
using System;
using CodeModifierLib;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using System.Collections;
using CaltaVio;
using ProgressForms;

namespace QualeZo
{
    /// <summary>
    /// Generator for the ActualSizeForm source text. The constructor overload chosen decides which
    /// GetSysDic overload builds SysDic.
    /// </summary>
    public class BizForgeActualSizeFormTemplate
    {
        /// <summary>
        /// Filled once per instance by FactorySystemDictionary.GetSysDic in whichever constructor
        /// runs.
        /// </summary>
        SystemDic SysDic;
        SpriteTreeView treeView;
        /// <summary>
        /// Array of settings lists, kept as given and also forwarded to GetSysDic.
        /// </summary>
        ArrayList[] factorySettingsData;
        /// <summary>
        /// Smallest overload: only the tree view and the factory settings reach GetSysDic.
        /// </summary>
        public BizForgeActualSizeFormTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary f = new FactorySystemDictionary();
            SysDic = f.GetSysDic(treeView, factorySettingsData);
        }
        /// <summary>
        /// Adds the template settings and a progress form, both forwarded unchanged to the matching
        /// GetSysDic overload.
        /// </summary>
        public BizForgeActualSizeFormTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary f = new FactorySystemDictionary();
            SysDic = f.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }
        /// <summary>
        /// Widest overload: the project info and executor settings are passed to GetSysDic as well.
        /// </summary>
        public BizForgeActualSizeFormTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary f = new FactorySystemDictionary();
            SysDic = f.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }
        /// <summary>
        /// Writes the generated form to disk. The backslash is appended unconditionally, so a
        /// folder "C:\out" gives "C:\out\ActualSizeForm .cs", while "C:\out\" gives
        /// "C:\out\\ActualSizeForm .cs".
        /// </summary>
        public void Run(string generation_path_to_go)
        {
            #region Evaluating Variables
            #region PWS Variables
            WorkSpace pws_ActualSizeForm__cs_;
            #endregion
            #endregion
            generation_path_to_go = generation_path_to_go + "\\";
            #region Writing PWS ActualSizeForm .cs
            // The file name is built as "ActualSizeForm " + ".cs", so it contains a space before
            // the extension.
            pws_ActualSizeForm__cs_ = new WorkSpace(generation_path_to_go + "ActualSizeForm " + ".cs");
            #region Steps
            #region Step 0
            // The emitted usings include ReportsLibrary, Common and BLProvider, so the project
            // that compiles the output must reference them.
            pws_ActualSizeForm__cs_.Write("using System;\r\n");
            pws_ActualSizeForm__cs_.Write("using System.Collections.Generic;\r\n");
            pws_ActualSizeForm__cs_.Write("using System.ComponentModel;\r\n");
            pws_ActualSizeForm__cs_.Write("using System.Data;\r\n");
            pws_ActualSizeForm__cs_.Write("using System.Drawing;\r\n");
            pws_ActualSizeForm__cs_.Write("using System.Text;\r\n");
            pws_ActualSizeForm__cs_.Write("using System.Windows.Forms;\r\n");
            pws_ActualSizeForm__cs_.Write("using System.IO;\r\n");
            pws_ActualSizeForm__cs_.Write("using ReportsLibrary;\r\n");
            pws_ActualSizeForm__cs_.Write("using Common;\r\n");
            pws_ActualSizeForm__cs_.Write("using System.Runtime.InteropServices;\r\n");
            pws_ActualSizeForm__cs_.Write("using BLProvider;\r\n");
            #endregion
            #region Step 1
            // The generated class lives in namespace WinUI.
            pws_ActualSizeForm__cs_.Write("namespace WinUI\r\n");
            pws_ActualSizeForm__cs_.Write("{\r\n");
            #endregion
            #region Step 2
            // Declared partial, yet this one emitted file carries both the designer part and the
            // event logic.
            pws_ActualSizeForm__cs_.Write("    public partial class ActualSizeForm : Form\r\n");
            pws_ActualSizeForm__cs_.Write("    {\r\n");
            #endregion
            #region Step 3
            // closed is emitted as static and starts true, so one flag is shared by every
            // ActualSizeForm instance and means "none open" until some instance loads.
            pws_ActualSizeForm__cs_.Write("        private System.Windows.Forms.PictureBox imgPicture;\r\n");
            pws_ActualSizeForm__cs_.Write("        private Image PicFile;\r\n");
            pws_ActualSizeForm__cs_.Write("        public  static  bool closed = true;\r\n");
            #endregion
            #region Step 4
            
            // The emitted constructor only stores the image after InitializeComponent. The image
            // is not put into the picture box until the Load event fires.
            pws_ActualSizeForm__cs_.Write("        public ActualSizeForm(Image PicFile)\r\n");
            pws_ActualSizeForm__cs_.Write("        {\r\n");
            pws_ActualSizeForm__cs_.Write("            InitializeComponent();\r\n");
            // Written without a line break, so these spaces end up in front of the assignment on
            // the same emitted line.
            pws_ActualSizeForm__cs_.Write("            ");
            pws_ActualSizeForm__cs_.Write("            this.PicFile = PicFile;\r\n");
            pws_ActualSizeForm__cs_.Write("        }\r\n");
            #endregion
            #region Step 5
            pws_ActualSizeForm__cs_.Write("        /// <summary>\r\n");
            pws_ActualSizeForm__cs_.Write("        /// Required designer variable.\r\n");
            pws_ActualSizeForm__cs_.Write("        /// </summary>\r\n");
            // Designer container field; it stays null because the emitted InitializeComponent
            // never assigns it, so Dispose skips components.Dispose().
            pws_ActualSizeForm__cs_.Write("        private System.ComponentModel.IContainer components = null;\r\n");
            #endregion
            #region Step 6
            pws_ActualSizeForm__cs_.Write("        /// <summary>\r\n");
            pws_ActualSizeForm__cs_.Write("        /// Clean up any resources being used.\r\n");
            pws_ActualSizeForm__cs_.Write("        /// </summary>\r\n");
            pws_ActualSizeForm__cs_.Write("        /// <param name=\"disposing\">true if managed resources should be disposed; otherwise, false.</param>\r\n");
            // Standard designer Dispose: it releases components only when disposing is true, then
            // always calls the base Form.Dispose.
            pws_ActualSizeForm__cs_.Write("        protected override void Dispose(bool disposing)\r\n");
            pws_ActualSizeForm__cs_.Write("        {\r\n");
            pws_ActualSizeForm__cs_.Write("            if (disposing && (components != null))\r\n");
            pws_ActualSizeForm__cs_.Write("            {\r\n");
            pws_ActualSizeForm__cs_.Write("                components.Dispose();\r\n");
            pws_ActualSizeForm__cs_.Write("            }\r\n");
            pws_ActualSizeForm__cs_.Write("            base.Dispose(disposing);\r\n");
            pws_ActualSizeForm__cs_.Write("        }\r\n");
            #endregion
            #region Step 7
            // Opens the designer region that Step 10 closes. The two writes must stay paired or
            // the emitted file will not compile.
            pws_ActualSizeForm__cs_.Write("        #region Windows Form Designer generated code\r\n");
            pws_ActualSizeForm__cs_.Write("        /// <summary>\r\n");
            pws_ActualSizeForm__cs_.Write("        /// Required method for Designer support - do not modify\r\n");
            pws_ActualSizeForm__cs_.Write("        /// the contents of this method with the code editor.\r\n");
            pws_ActualSizeForm__cs_.Write("        /// </summary>\r\n");
            pws_ActualSizeForm__cs_.Write("        private void InitializeComponent()\r\n");
            pws_ActualSizeForm__cs_.Write("        {\r\n");
            // BeginInit and SuspendLayout here pair with EndInit and ResumeLayout at the end of
            // the emitted method. Property setup between them runs without intermediate layout
            // passes.
            pws_ActualSizeForm__cs_.Write("            this.imgPicture = new System.Windows.Forms.PictureBox();\r\n");
            pws_ActualSizeForm__cs_.Write("            ((System.ComponentModel.ISupportInitialize)(this.imgPicture)).BeginInit();\r\n");
            pws_ActualSizeForm__cs_.Write("            this.SuspendLayout();\r\n");
            pws_ActualSizeForm__cs_.Write("            //\r\n");
            pws_ActualSizeForm__cs_.Write("            // imgPicture\r\n");
            pws_ActualSizeForm__cs_.Write("            //\r\n");
            // The picture box fills the form. Its 699 by 378 design size matches the initial
            // ClientSize and is replaced on Load when an image is supplied.
            pws_ActualSizeForm__cs_.Write("            this.imgPicture.Dock = System.Windows.Forms.DockStyle.Fill;\r\n");
            pws_ActualSizeForm__cs_.Write("            this.imgPicture.Location = new System.Drawing.Point(0, 0);\r\n");
            pws_ActualSizeForm__cs_.Write("            this.imgPicture.Name = \"imgPicture\";\r\n");
            pws_ActualSizeForm__cs_.Write("            this.imgPicture.Size = new System.Drawing.Size(699, 378);\r\n");
            pws_ActualSizeForm__cs_.Write("            this.imgPicture.TabIndex = 1;\r\n");
            pws_ActualSizeForm__cs_.Write("            this.imgPicture.TabStop = false;\r\n");
            pws_ActualSizeForm__cs_.Write("            //\r\n");
            pws_ActualSizeForm__cs_.Write("            // ActualSizeForm\r\n");
            pws_ActualSizeForm__cs_.Write("            //\r\n");
            // AutoScroll is on and FixedDialog stops the user from resizing, while TopMost keeps
            // the window above other windows.
            pws_ActualSizeForm__cs_.Write("            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;\r\n");
            pws_ActualSizeForm__cs_.Write("            this.AutoScroll = true;\r\n");
            pws_ActualSizeForm__cs_.Write("            this.ClientSize = new System.Drawing.Size(699, 378);\r\n");
            pws_ActualSizeForm__cs_.Write("            this.Controls.Add(this.imgPicture);\r\n");
            pws_ActualSizeForm__cs_.Write("            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;\r\n");
            pws_ActualSizeForm__cs_.Write("            this.MaximizeBox = false;\r\n");
            pws_ActualSizeForm__cs_.Write("            this.MinimizeBox = false;\r\n");
            pws_ActualSizeForm__cs_.Write("            this.Name = \"ActualSizeForm\";\r\n");
            pws_ActualSizeForm__cs_.Write("            this.ShowInTaskbar = false;\r\n");
            pws_ActualSizeForm__cs_.Write("            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;\r\n");
            pws_ActualSizeForm__cs_.Write("            this.Text = \"Actual Size Form\";\r\n");
            pws_ActualSizeForm__cs_.Write("            this.TopMost = true;\r\n");
            
            // Wiring FormClosed is what sets the shared closed flag back to true; without it
            // CanShow would stay false after the first form had loaded.
            pws_ActualSizeForm__cs_.Write("            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ActualSizeForm_FormClosed);\r\n");
            
            #region Paste Button Events
            // An indentation-only write with no line break, so the Load wiring below shares this
            // emitted line.
            pws_ActualSizeForm__cs_.Write("           ");
            // Hooks the Load handler that applies the image and marks the form as open.
            pws_ActualSizeForm__cs_.Write("            this.Load += new System.EventHandler(this.ActualSizeForm_Load);\r\n");
            #endregion
            // Closes the init and layout block opened at the top. ResumeLayout(false) resumes
            // layout without forcing an immediate layout pass.
            pws_ActualSizeForm__cs_.Write("            ((System.ComponentModel.ISupportInitialize)(this.imgPicture)).EndInit();\r\n");
            pws_ActualSizeForm__cs_.Write("            this.ResumeLayout(false);\r\n");
            pws_ActualSizeForm__cs_.Write("        }\r\n");
            #endregion
            #region Step 10
            // Closes the emitted designer region opened in Step 7.
            pws_ActualSizeForm__cs_.Write("        #endregion\r\n");
            #endregion
           

            #region Step 12.6
            // The emitted Load handler copies the image into a new Bitmap of the same size,
            // centres it and sizes the client area to it, so a 1024 by 768 image gives a 1024 by
            // 768 client area. closed = false sits outside the null check, so the form counts as
            // open even without an image.
            pws_ActualSizeForm__cs_.Write("        private void ActualSizeForm_Load(object sender, EventArgs e)\r\n");
            pws_ActualSizeForm__cs_.Write("        {\r\n");
            pws_ActualSizeForm__cs_.Write("            if (PicFile != null)\r\n");
            pws_ActualSizeForm__cs_.Write("            {\r\n");
            pws_ActualSizeForm__cs_.Write("                imgPicture.Image = new Bitmap(PicFile, PicFile.Size);\r\n");
            pws_ActualSizeForm__cs_.Write("                imgPicture.SizeMode = PictureBoxSizeMode.CenterImage;\r\n");
            pws_ActualSizeForm__cs_.Write("                this.ClientSize = imgPicture.Image.Size ;\r\n");
            // This emitted closing brace is indented with tabs rather than spaces, unlike the
            // lines around it.
            pws_ActualSizeForm__cs_.Write("			}\r\n");
            pws_ActualSizeForm__cs_.Write("                closed = false;\r\n");
            pws_ActualSizeForm__cs_.Write("          ");
           
            pws_ActualSizeForm__cs_.Write("        }\r\n");
           
            // The emitted CanShow returns the static flag. Once any instance has loaded, every
            // instance answers false until one raises FormClosed, which sets the shared flag to
            // true for all.
            pws_ActualSizeForm__cs_.Write("        public  bool CanShow()\r\n");
            pws_ActualSizeForm__cs_.Write("        {\r\n");
            pws_ActualSizeForm__cs_.Write("            if (closed)\r\n");
            pws_ActualSizeForm__cs_.Write("            {\r\n");
            pws_ActualSizeForm__cs_.Write("                return true;\r\n");
            pws_ActualSizeForm__cs_.Write("            }\r\n");
            pws_ActualSizeForm__cs_.Write("            else\r\n");
            pws_ActualSizeForm__cs_.Write("            {\r\n");
            pws_ActualSizeForm__cs_.Write("                return false;\r\n");
            pws_ActualSizeForm__cs_.Write("            }\r\n");
            pws_ActualSizeForm__cs_.Write("        }\r\n");
            // The emitted FormClosed handler resets the shared flag, so CanShow returns true
            // again.
            pws_ActualSizeForm__cs_.Write("        private void ActualSizeForm_FormClosed(object sender, FormClosedEventArgs e)\r\n");
            pws_ActualSizeForm__cs_.Write("        {\r\n");
            pws_ActualSizeForm__cs_.Write("            closed = true;\r\n");
            pws_ActualSizeForm__cs_.Write("        }\r\n");
            #endregion
            #region Step 14
            // Closes the emitted class and then the namespace, matching Steps 2 and 1.
            pws_ActualSizeForm__cs_.Write("    }\r\n");
            pws_ActualSizeForm__cs_.Write("}\r\n");
            #endregion
            #endregion
            // Closes the workspace after the final brace has been written. Run has no try block,
            // so an exception from any Write escapes to the caller.
            pws_ActualSizeForm__cs_.Close();
            #endregion
        }

        /// <summary>
        /// Produces the same form text in memory and returns ews.OutputCode on success. If anything
        /// inside the try throws, it returns a new list holding a marker string, the exception
        /// message and the stack trace, in that order.
        /// </summary>
        public ArrayList RunExe()
        {
            #region Evaluating Variables
            #region EWS Variables
            EXEWorkSpace ews;
            #endregion
            #endregion
            #region Writing EWS ActualSizeForm .cs
            // Created before the try so the final return after the catch can still reach
            // ews.OutputCode.
            ews = new EXEWorkSpace();
            try{
            // Given only the file name, with the same embedded space as Run, and no folder, unlike
            // Run.
            ews.StartNewWorkSpace("ActualSizeForm " + ".cs");
            #region Steps
            #region Step 0
            // From here to Step 14 the text matches Run's character for character. A change to the
            // generated form has to be made in both methods or the two outputs will differ.
            ews.Write("using System;\r\n");
            ews.Write("using System.Collections.Generic;\r\n");
            ews.Write("using System.ComponentModel;\r\n");
            ews.Write("using System.Data;\r\n");
            ews.Write("using System.Drawing;\r\n");
            ews.Write("using System.Text;\r\n");
            ews.Write("using System.Windows.Forms;\r\n");
            ews.Write("using System.IO;\r\n");
            ews.Write("using ReportsLibrary;\r\n");
            ews.Write("using Common;\r\n");
            ews.Write("using System.Runtime.InteropServices;\r\n");
            ews.Write("using BLProvider;\r\n");
            #endregion
            #region Step 1
            ews.Write("namespace WinUI\r\n");
            ews.Write("{\r\n");
            #endregion
            #region Step 2
            ews.Write("    public partial class ActualSizeForm : Form\r\n");
            ews.Write("    {\r\n");
            #endregion
            #region Step 3
            ews.Write("        private System.Windows.Forms.PictureBox imgPicture;\r\n");
            ews.Write("        private Image PicFile;\r\n");
            ews.Write("        public  static  bool closed = true;\r\n");
            #endregion
            #region Step 4

            // Same emitted constructor as Run: the image is stored after InitializeComponent and
            // applied only on Load.
            ews.Write("        public ActualSizeForm(Image PicFile)\r\n");
            ews.Write("        {\r\n");
            ews.Write("            InitializeComponent();\r\n");
            ews.Write("            ");
            ews.Write("            this.PicFile = PicFile;\r\n");
            ews.Write("        }\r\n");
            #endregion
            #region Step 5
            ews.Write("        /// <summary>\r\n");
            ews.Write("        /// Required designer variable.\r\n");
            ews.Write("        /// </summary>\r\n");
            ews.Write("        private System.ComponentModel.IContainer components = null;\r\n");
            #endregion
            #region Step 6
            ews.Write("        /// <summary>\r\n");
            ews.Write("        /// Clean up any resources being used.\r\n");
            ews.Write("        /// </summary>\r\n");
            ews.Write("        /// <param name=\"disposing\">true if managed resources should be disposed; otherwise, false.</param>\r\n");
            ews.Write("        protected override void Dispose(bool disposing)\r\n");
            ews.Write("        {\r\n");
            ews.Write("            if (disposing && (components != null))\r\n");
            ews.Write("            {\r\n");
            ews.Write("                components.Dispose();\r\n");
            ews.Write("            }\r\n");
            ews.Write("            base.Dispose(disposing);\r\n");
            ews.Write("        }\r\n");
            #endregion
            #region Step 7
            ews.Write("        #region Windows Form Designer generated code\r\n");
            ews.Write("        /// <summary>\r\n");
            ews.Write("        /// Required method for Designer support - do not modify\r\n");
            ews.Write("        /// the contents of this method with the code editor.\r\n");
            ews.Write("        /// </summary>\r\n");
            ews.Write("        private void InitializeComponent()\r\n");
            ews.Write("        {\r\n");
            ews.Write("            this.imgPicture = new System.Windows.Forms.PictureBox();\r\n");
            ews.Write("            ((System.ComponentModel.ISupportInitialize)(this.imgPicture)).BeginInit();\r\n");
            ews.Write("            this.SuspendLayout();\r\n");
            ews.Write("            //\r\n");
            ews.Write("            // imgPicture\r\n");
            ews.Write("            //\r\n");
            ews.Write("            this.imgPicture.Dock = System.Windows.Forms.DockStyle.Fill;\r\n");
            ews.Write("            this.imgPicture.Location = new System.Drawing.Point(0, 0);\r\n");
            ews.Write("            this.imgPicture.Name = \"imgPicture\";\r\n");
            ews.Write("            this.imgPicture.Size = new System.Drawing.Size(699, 378);\r\n");
            ews.Write("            this.imgPicture.TabIndex = 1;\r\n");
            ews.Write("            this.imgPicture.TabStop = false;\r\n");
            ews.Write("            //\r\n");
            ews.Write("            // ActualSizeForm\r\n");
            ews.Write("            //\r\n");
            ews.Write("            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;\r\n");
            ews.Write("            this.AutoScroll = true;\r\n");
            ews.Write("            this.ClientSize = new System.Drawing.Size(699, 378);\r\n");
            ews.Write("            this.Controls.Add(this.imgPicture);\r\n");
            ews.Write("            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;\r\n");
            ews.Write("            this.MaximizeBox = false;\r\n");
            ews.Write("            this.MinimizeBox = false;\r\n");
            ews.Write("            this.Name = \"ActualSizeForm\";\r\n");
            ews.Write("            this.ShowInTaskbar = false;\r\n");
            ews.Write("            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;\r\n");
            ews.Write("            this.Text = \"Actual Size Form\";\r\n");
            ews.Write("            this.TopMost = true;\r\n");
           
            // FormClosed wiring, needed here too so the emitted form resets the shared closed
            // flag.
            ews.Write("            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ActualSizeForm_FormClosed);\r\n");
          
            #region Paste Button Events
            ews.Write("           ");
            ews.Write("            this.Load += new System.EventHandler(this.ActualSizeForm_Load);\r\n");
            #endregion
            ews.Write("            ((System.ComponentModel.ISupportInitialize)(this.imgPicture)).EndInit();\r\n");
            ews.Write("            this.ResumeLayout(false);\r\n");
            ews.Write("        }\r\n");
            #endregion
            #region Step 10
            ews.Write("        #endregion\r\n");
            #endregion

            #region Step 12.6
            // Same emitted Load handler as Run, with closed = false again outside the null check.
            ews.Write("        private void ActualSizeForm_Load(object sender, EventArgs e)\r\n");
            ews.Write("        {\r\n");
            ews.Write("            if (PicFile != null)\r\n");
            ews.Write("            {\r\n");
            ews.Write("                imgPicture.Image = new Bitmap(PicFile, PicFile.Size);\r\n");
            ews.Write("                imgPicture.SizeMode = PictureBoxSizeMode.CenterImage;\r\n");
            ews.Write("                this.ClientSize = imgPicture.Image.Size ;\r\n");
            ews.Write("			}\r\n");
            ews.Write("                closed = false;\r\n");
            ews.Write("          ");

            ews.Write("        }\r\n");

            // Same emitted CanShow, reading the static flag shared by all instances.
            ews.Write("        public  bool CanShow()\r\n");
            ews.Write("        {\r\n");
            ews.Write("            if (closed)\r\n");
            ews.Write("            {\r\n");
            ews.Write("                return true;\r\n");
            ews.Write("            }\r\n");
            ews.Write("            else\r\n");
            ews.Write("            {\r\n");
            ews.Write("                return false;\r\n");
            ews.Write("            }\r\n");
            ews.Write("        }\r\n");
            ews.Write("        private void ActualSizeForm_FormClosed(object sender, FormClosedEventArgs e)\r\n");
            ews.Write("        {\r\n");
            ews.Write("            closed = true;\r\n");
            ews.Write("        }\r\n");
            #endregion
            #region Step 14
            ews.Write("    }\r\n");
            ews.Write("}\r\n");
            #endregion
            #endregion
            // Close is inside the try, so an exception it raises is also turned into the error
            // list instead of propagating.
            ews.Close();
            }catch(Exception e)
            {
                // Error result: item 0 is the fixed marker text, item 1 the message and item 2 the
                // stack trace. A caller can tell this apart from generated code only by inspecting
                // the contents.
                ArrayList err = new ArrayList();
                err.Add("#$* Exception Occured *$#");
                err.Add(e.Message);
                err.Add(e.StackTrace);
                return err;
            }
            #endregion
            // Reached only when the whole try block completed, so OutputCode holds the output of
            // the finished workspace.
            return ews.OutputCode;
        }
    }
}
