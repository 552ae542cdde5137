/*
 * Generates the C# source of a WinUI report-settings dialog by writing it out one line at a time.
 * The dialog is a Form with a header picture, a footer section holding page, date and image check
 * boxes plus a footer picture, and OK and Close buttons. Run streams this text to
 * ReportSettings.cs in a caller-given folder through WorkSpace. RunExe writes the same lines into
 * an EXEWorkSpace and returns its OutputCode, or a three-item error list if anything throws. A
 * constructor runs first and builds SysDic through FactorySystemDictionary. In both methods,
 * SystemDictionary.Internationalization.RightToLeft chooses, control by control, between
 * right-to-left text with RightToLeft.Yes and English text with RightToLeft.No and mirrored check
 * box positions.
 */
using System;
using System.Windows.Forms;

using CaltaVio;
using SpritesLibrary.DrawingSurfaceControl;
using System.Collections;
using ProgressForms;
using CodeModifierLib;
using System.IO;

namespace QualeZo
{
    /// <summary>
    /// Holds the inputs for one generation and offers two outputs of one form source: a file on
    /// disk from Run and an in-memory result from RunExe. In both output methods the language
    /// choice comes from the static SystemDictionary.Internationalization, not from the SysDic
    /// field.
    /// </summary>
    public class BizForgeReportSettingsTemplate
    {
        /// <summary>
        /// Built by FactorySystemDictionary.GetSysDic in every constructor. Which GetSysDic
        /// overload fills it depends on how many extra settings lists the caller passes to the
        /// constructor.
        /// </summary>
        SystemDic SysDic;
        /// <summary>
        /// Caller's tree view. It is stored before the factory call, and GetSysDic then receives it
        /// through this.treeView.
        /// </summary>
        SpriteTreeView treeView;
        /// <summary>
        /// Array of ArrayLists holding factory settings. It is stored and then forwarded to
        /// GetSysDic together with the tree view.
        /// </summary>
        System.Collections.ArrayList[] factorySettingsData;
        /// <summary>
        /// Smallest constructor. It stores the tree view and factory settings, then asks a fresh
        /// FactorySystemDictionary for a SysDic built from just those two values. The fields are
        /// assigned before GetSysDic is called because the call reads them back through this.
        /// </summary>
        public BizForgeReportSettingsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary factorySystemDictionary = new FactorySystemDictionary();
            this.SysDic = factorySystemDictionary.GetSysDic(this.treeView, this.factorySettingsData);
        }
        /// <summary>
        /// Also passes template settings and a progress form to the factory. These two arguments go
        /// straight to GetSysDic and are not kept on the instance, so only the returned SysDic
        /// carries their effect forward.
        /// </summary>
        public BizForgeReportSettingsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary FactorySystemDictionary = new FactorySystemDictionary();
            this.SysDic = FactorySystemDictionary.GetSysDic(this.treeView, this.factorySettingsData, templateSettingsData, progreesFrm);
        }
        /// <summary>
        /// Widest constructor: it also forwards project info and executor settings to GetSysDic. As
        /// in the other constructors, only treeView, factorySettingsData and the resulting SysDic
        /// are kept on the instance.
        /// </summary>
        public BizForgeReportSettingsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary FactorySystemDictionary = new FactorySystemDictionary();
            this.SysDic = FactorySystemDictionary.GetSysDic(this.treeView, this.factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }
        /// <summary>
        /// Writes the dialog source to ReportSettings.cs inside generation_path_to_go. Nothing in
        /// this method catches exceptions, so a failure to create or write the file reaches the
        /// caller. RunExe behaves differently and turns failures into an error list.
        /// </summary>
        public void Run(string generation_path_to_go)
        {
            // Appends a backslash so the folder and file name form one path. For example, Out
            // becomes Out\ plus ReportSettings.cs, which is Out\ReportSettings.cs.
            generation_path_to_go += "\\";
            #region Code
            // Every Write below ends its text with an explicit carriage return and line feed, so
            // the emitted file always has Windows line endings. ws is closed only after the final
            // closing brace of the namespace has been written.
            WorkSpace ws = new WorkSpace(generation_path_to_go + "ReportSettings.cs");
            ws.Write("using System;\r\n");
            ws.Write("using System.Collections.Generic;\r\n");
            ws.Write("using System.ComponentModel;\r\n");
            ws.Write("using System.Data;\r\n");
            ws.Write("using System.Drawing;\r\n");
            ws.Write("using System.Drawing.Drawing2D ;\r\n");
            ws.Write("using System.Text;\r\n");
            ws.Write("using System.Windows.Forms;\r\n");
            ws.Write("using System.IO;\r\n");
            ws.Write("\r\n");
            // The generated class sits in namespace WinUI and uses Language and Theme with no
            // qualifier. It therefore compiles only in a project where those two types can be
            // reached from WinUI.
            ws.Write("namespace WinUI\r\n");
            ws.Write("{\r\n");
            ws.Write("    public class ReportSettings : Form\r\n");
            ws.Write("    {\r\n");
            // Declares eleven control fields plus an OpenFileDialog. Each must be constructed in
            // the emitted InitializeComponent, because the emitted handlers use every one of them
            // without null checks.
            ws.Write("        private System.Windows.Forms.GroupBox groupBox1;\r\n");
            ws.Write("        private System.Windows.Forms.GroupBox groupBox2;\r\n");
            ws.Write("        private System.Windows.Forms.Button cmdBrowse;\r\n");
            ws.Write("        private System.Windows.Forms.PictureBox headerPic;\r\n");
            ws.Write("        private System.Windows.Forms.CheckBox chkPage;\r\n");
            ws.Write("        private System.Windows.Forms.Button cmdOK;\r\n");
            ws.Write("        private System.Windows.Forms.Button cmdClose;\r\n");
            ws.Write("        private System.Windows.Forms.Button cmdBrowse2;\r\n");
            ws.Write("        private System.Windows.Forms.CheckBox chkImg;\r\n");
            ws.Write("        private System.Windows.Forms.CheckBox chkDate;\r\n");
            ws.Write("        private System.Windows.Forms.PictureBox footerPic;\r\n");
            ws.Write("        private OpenFileDialog openFileDialog1;\r\n");
            ws.Write("        \r\n");
            ws.Write("        private System.ComponentModel.IContainer components = null;\r\n");
            ws.Write("\r\n");
            ws.Write(" public ReportSettings()\r\n");
            ws.Write("        {\r\n");
            ws.Write("            InitializeComponent();\r\n");
            ws.Write("        }\r\n");
            ws.Write("\r\n");
            ws.Write("\r\n");
            ws.Write("        /// <summary>\r\n");
            ws.Write("        /// Clean up any resources being used.\r\n");
            ws.Write("        /// </summary>\r\n");
            ws.Write("        /// <param name=\"disposing\">true if managed resources should be disposed; otherwise, false.</param>\r\n");
            // Emits the usual designer disposal pattern. The emitted code leaves components null
            // and never assigns it, so the guarded components.Dispose call is skipped and only
            // base.Dispose runs.
            ws.Write("        protected override void Dispose(bool disposing)\r\n");
            ws.Write("        {\r\n");
            ws.Write("            if (disposing && (components != null))\r\n");
            ws.Write("            {\r\n");
            ws.Write("                components.Dispose();\r\n");
            ws.Write("            }\r\n");
            ws.Write("            base.Dispose(disposing);\r\n");
            ws.Write("        }\r\n");
            ws.Write("  #region Windows Form Designer generated code\r\n");
            ws.Write("\r\n");
            ws.Write("        /// <summary>\r\n");
            ws.Write("        /// Required method for Designer support - do not modify\r\n");
            ws.Write("        /// the contents of this method with the code editor.\r\n");
            ws.Write("        /// </summary>\r\n");
            ws.Write("        private void InitializeComponent()\r\n");
            ws.Write("        {\r\n");
            ws.Write("            \r\n");
            // All controls are constructed before any property is set. This way, later lines such
            // as groupBox1.Controls.Add(this.cmdBrowse) never receive a null child.
            ws.Write("            this.groupBox1 = new System.Windows.Forms.GroupBox();\r\n");
            ws.Write("            this.cmdBrowse = new System.Windows.Forms.Button();\r\n");
            ws.Write("            this.groupBox2 = new System.Windows.Forms.GroupBox();\r\n");
            ws.Write("            this.cmdBrowse2 = new System.Windows.Forms.Button();\r\n");
            ws.Write("            this.chkImg = new System.Windows.Forms.CheckBox();\r\n");
            ws.Write("            this.chkDate = new System.Windows.Forms.CheckBox();\r\n");
            ws.Write("            this.footerPic = new System.Windows.Forms.PictureBox();\r\n");
            ws.Write("            this.headerPic = new System.Windows.Forms.PictureBox();\r\n");
            ws.Write("            this.chkPage = new System.Windows.Forms.CheckBox();\r\n");
            ws.Write("            this.cmdOK = new System.Windows.Forms.Button();\r\n");
            ws.Write("            this.cmdClose = new System.Windows.Forms.Button();\r\n");
            ws.Write("            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();\r\n");
            // Each SuspendLayout and BeginInit emitted here is matched by a ResumeLayout or
            // EndInit near the end of InitializeComponent. Adding another container or picture box
            // means emitting both halves of its pair.
            ws.Write("            this.groupBox1.SuspendLayout();\r\n");
            ws.Write("            ((System.ComponentModel.ISupportInitialize)(this.headerPic)).BeginInit();\r\n");
            ws.Write("            this.groupBox2.SuspendLayout();\r\n");
            ws.Write("            ((System.ComponentModel.ISupportInitialize)(this.footerPic)).BeginInit();\r\n");
            ws.Write("            this.SuspendLayout();\r\n");
            ws.Write("            //\r\n");
            ws.Write("            // groupBox1\r\n");
            ws.Write("            //\r\n");
            ws.Write("            this.groupBox1.BackColor = System.Drawing.Color.Transparent;\r\n");
            ws.Write("            this.groupBox1.Controls.Add(this.cmdBrowse);\r\n");
            ws.Write("            this.groupBox1.Controls.Add(this.headerPic);\r\n");
            // Header group geometry: it starts at y 6 and is 153 high, so it ends at 159. That
            // leaves a 6 pixel gap before the footer group at y 165.
            ws.Write("            this.groupBox1.Location = new System.Drawing.Point(12, 6);\r\n");
            ws.Write("            this.groupBox1.Name = \"groupBox1\";\r\n");
            ws.Write("            this.groupBox1.Size = new System.Drawing.Size(504, 153);\r\n");
            ws.Write("            this.groupBox1.TabIndex = 7;\r\n");
            ws.Write("            this.groupBox1.TabStop = false;\r\n");
            // Every language branch compares the flag with exactly 1, and any other value,
            // including 0 or 2, takes the English left-to-right branch. The flag is read again at
            // each branch, so it has to stay fixed during one call or the output would mix both
            // layouts.
            if (SystemDictionary.Internationalization.RightToLeft == 1)
            {
                // Right-to-left branch: it writes the non-English group title verbatim into the
                // generated source and sets RightToLeft.Yes so the group's children are mirrored.
                ws.Write("\t\t\tthis.groupBox1.Text = \"رأس الصفحة\";\r\n");
                ws.Write("            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
            }
            else
            {
                // English branch: RightToLeft.No keeps the group's children in their written
                // left-to-right placement.
                ws.Write("\t\t \tthis.groupBox1.Text = \"Header\";\r\n");
                ws.Write("\t\t \tthis.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
            }
            ws.Write("            \r\n");
            ws.Write("            //\r\n");
            ws.Write("            // cmdBrowse\r\n");
            ws.Write("            //\r\n");
            // Bottom and Right anchors hold the button at a fixed distance from the group's
            // lower-right corner. Since the group never moves relative to the fixed dialog, this
            // mainly pins its placement.
            ws.Write("            this.cmdBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));\r\n");
            ws.Write("            this.cmdBrowse.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
            // At x 425 and 65 wide, the button ends at 490, the same right edge as headerPic (15
            // plus 475). At y 116 it sits below the picture, which ends at 19 plus 88, which is
            // 107.
            ws.Write("            this.cmdBrowse.Location = new System.Drawing.Point(425, 116);\r\n");
            ws.Write("            this.cmdBrowse.Name = \"cmdBrowse\";\r\n");
            ws.Write("            this.cmdBrowse.Size = new System.Drawing.Size(65, 26);\r\n");
            ws.Write("            this.cmdBrowse.TabIndex = 15;\r\n");
            if (SystemDictionary.Internationalization.RightToLeft == 1)
            {
                ws.Write("            this.cmdBrowse.Text = \"اختيـار\";\r\n");
            }
            else
            {
                ws.Write("            this.cmdBrowse.Text = \"Browse\";\r\n");
            }
          
            // Wires the emitted cmdBrowse_Click handler. The handler name in this string must
            // match the method written after the designer region, or the generated file will not
            // compile.
            ws.Write("            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);\r\n");
            ws.Write("            //\r\n");
            ws.Write("            // headerPic\r\n");
            ws.Write("            //\r\n");
            ws.Write("            this.headerPic.Location = new System.Drawing.Point(15, 19);\r\n");
            ws.Write("            this.headerPic.Name = \"headerPic\";\r\n");
            ws.Write("            this.headerPic.Size = new System.Drawing.Size(475, 88);\r\n");
            ws.Write("            this.headerPic.TabIndex = 0;\r\n");
            ws.Write("            this.headerPic.TabStop = false;\r\n");
            // StretchImage scales any picked image to fill the 475 by 88 box, so the header
            // preview does not keep the image's aspect ratio.
            ws.Write("            this.headerPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;\r\n");
            ws.Write("            \r\n");
            ws.Write("            //\r\n");
            ws.Write("            // groupBox2\r\n");
            ws.Write("            //\r\n");
            ws.Write("            this.groupBox2.BackColor = System.Drawing.Color.Transparent;\r\n");
            ws.Write("            this.groupBox2.Controls.Add(this.cmdBrowse2);\r\n");
            ws.Write("            this.groupBox2.Controls.Add(this.chkImg);\r\n");
            ws.Write("            this.groupBox2.Controls.Add(this.chkDate);\r\n");
            ws.Write("            this.groupBox2.Controls.Add(this.footerPic);\r\n");
            ws.Write("            this.groupBox2.Controls.Add(this.chkPage);\r\n");
            // Footer group geometry: y 165 plus a height of 160 ends at 325, which is above the OK
            // and Close buttons at y 334.
            ws.Write("            this.groupBox2.Location = new System.Drawing.Point(12, 165);\r\n");
            ws.Write("            this.groupBox2.Name = \"groupBox2\";\r\n");
            ws.Write("            this.groupBox2.Size = new System.Drawing.Size(504, 160);\r\n");
            ws.Write("            this.groupBox2.TabIndex = 8;\r\n");
            ws.Write("            this.groupBox2.TabStop = false;\r\n");
            // Both branches write the same English footer title. Only the RightToLeft value
            // differs between them, and the English branch also adds a blank line.
            if (SystemDictionary.Internationalization.RightToLeft == 1)
            {
                ws.Write("            this.groupBox2.Text = \"Footer\";\r\n");
                ws.Write("            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
            }
            else
            {
                ws.Write("            this.groupBox2.Text = \"Footer\";\r\n");
                ws.Write("            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                ws.Write("            \r\n");
            }

            
            ws.Write("            //\r\n");
            ws.Write("            // cmdBrowse2\r\n");
            ws.Write("            //\r\n");
            ws.Write("            this.cmdBrowse2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));\r\n");
            // cmdBrowse2 starts disabled, and only the emitted chkImg_CheckedChanged handler
            // enables it. A footer image can therefore be picked only while the Image box is
            // checked.
            ws.Write("            this.cmdBrowse2.Enabled = false;\r\n");
            ws.Write("            this.cmdBrowse2.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
            // Placed at y 125 with height 26, so it ends at 151, inside the 160 pixel group. It
            // sits below footerPic, which ends at 55 plus 64, which is 119.
            ws.Write("            this.cmdBrowse2.Location = new System.Drawing.Point(425, 125);\r\n");
            ws.Write("            this.cmdBrowse2.Name = \"cmdBrowse2\";\r\n");
            ws.Write("            this.cmdBrowse2.Size = new System.Drawing.Size(65, 26);\r\n");
            ws.Write("            this.cmdBrowse2.TabIndex = 18;\r\n");
            if (SystemDictionary.Internationalization.RightToLeft == 1)
            {
                ws.Write("            this.cmdBrowse2.Text = \"اختيـار\";\r\n");
            }
            else
            {
                ws.Write("            this.cmdBrowse2.Text = \"Browse\";\r\n");
            }
            ws.Write("            this.cmdBrowse2.Click += new System.EventHandler(this.cmdBrowse2_Click);\r\n");
            ws.Write("            //\r\n");
            ws.Write("            // chkImg\r\n");
            ws.Write("            //\r\n");
            ws.Write("            this.chkImg.AutoSize = true;\r\n");
            // This is the right-to-left position of chkImg. The English branch below writes a
            // second Location line later, and because the later assignment wins when the generated
            // code runs, x 175 replaces 254 there.
            ws.Write("            this.chkImg.Location = new System.Drawing.Point(254, 32);\r\n");
            ws.Write("            this.chkImg.Name = \"chkImg\";\r\n");
            ws.Write("            this.chkImg.Size = new System.Drawing.Size(55, 17);\r\n");
            ws.Write("            this.chkImg.TabIndex = 2;\r\n");
            if (SystemDictionary.Internationalization.RightToLeft == 1)
            {
                ws.Write("            this.chkImg.Text = \"Image\";\r\n");
                ws.Write("            this.chkImg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
          
            }
            else
            {
                ws.Write("            this.chkImg.Text = \"Image\";\r\n");
                ws.Write("            this.chkImg.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                // The English layout mirrors the three check boxes across the group. In
                // right-to-left order they run Page 414, Date 337, Image 254; in left-to-right
                // order they run Page 15, Date 98, Image 175. Either way, Page comes first in
                // reading order.
                ws.Write("            this.chkImg.Location = new System.Drawing.Point(175, 32);\r\n");
     
            }
            ws.Write("            this.chkImg.UseVisualStyleBackColor = true;\r\n");            
         
            // Hooks CheckedChanged, which also fires when ReportSettings_Load sets chkImg.Checked
            // to true from saved settings. The footer browse button is therefore enabled on load
            // as well as after a click.
            ws.Write("            this.chkImg.CheckedChanged += new System.EventHandler(this.chkImg_CheckedChanged);\r\n");
            ws.Write("            // chkDate\r\n");
            ws.Write("            //\r\n");
            ws.Write("            this.chkDate.AutoSize = true;\r\n");
            // The date box's default x 337 is overridden to 98 by the English branch, in the same
            // way as chkImg. Its right-to-left caption differs from the English one, unlike the
            // image box.
            ws.Write("            this.chkDate.Location = new System.Drawing.Point(337, 32);\r\n");
            ws.Write("            this.chkDate.Name = \"chkDate\";\r\n");
            ws.Write("            this.chkDate.Size = new System.Drawing.Size(49, 17);\r\n");
            ws.Write("            this.chkDate.TabIndex = 1;\r\n");
            if (SystemDictionary.Internationalization.RightToLeft == 1)
            {
                ws.Write("            this.chkDate.Text = \"التاريخ\";\r\n");
                ws.Write("            this.chkDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
            }
            else
            {
                ws.Write("            this.chkDate.Text = \"Date\";\r\n");
                ws.Write("            this.chkDate.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                ws.Write("            this.chkDate.Location = new System.Drawing.Point(98, 32);\r\n");
            }
            ws.Write("            this.chkDate.UseVisualStyleBackColor = true;\r\n");
            ws.Write("            //\r\n");
            ws.Write("            // footerPic\r\n");
            ws.Write("            //\r\n");
            // footerPic sits below the check boxes. They start at y 32 and are 17 high, ending at
            // 49, and the picture starts at 55.
            ws.Write("            this.footerPic.Location = new System.Drawing.Point(15, 55);\r\n");
            ws.Write("            this.footerPic.Name = \"footerPic\";\r\n");
            ws.Write("            this.footerPic.Size = new System.Drawing.Size(475, 64);\r\n");
            ws.Write("            this.footerPic.TabIndex = 16;\r\n");
            ws.Write("            this.footerPic.TabStop = false;\r\n");
            ws.Write("            this.footerPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;\r\n");
            ws.Write("            \r\n");
            ws.Write("            //\r\n");
            ws.Write("            // chkPage\r\n");
            ws.Write("            //\r\n");
            // With AutoSize on, each check box sizes itself to its caption at run time, so the
            // Size lines written for the three boxes are only starting values.
            ws.Write("            this.chkPage.AutoSize = true;\r\n");
            ws.Write("            this.chkPage.Location = new System.Drawing.Point(414, 32);\r\n");
            ws.Write("            this.chkPage.Name = \"chkPage\";\r\n");
            ws.Write("            this.chkPage.Size = new System.Drawing.Size(51, 17);\r\n");
            ws.Write("            this.chkPage.TabIndex = 0;\r\n");
            if (SystemDictionary.Internationalization.RightToLeft == 1)
            {
                ws.Write("            this.chkPage.Text = \"رقم الصفحة\";\r\n");
                ws.Write("            this.chkPage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
            }
            else
            {
                ws.Write("            this.chkPage.Text = \"Page No.\";\r\n");
                ws.Write("            this.chkPage.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                // x 15 in the English layout matches the left inset of both picture boxes, which
                // lines up Page No. with the left edge of the footer image.
                ws.Write("            this.chkPage.Location = new System.Drawing.Point(15, 32 );\r\n");
            }
            ws.Write("            this.chkPage.UseVisualStyleBackColor = true;\r\n");
            ws.Write("            //\r\n");
            ws.Write("            // cmdOK\r\n");
            ws.Write("            //\r\n");
            ws.Write("            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));\r\n");
            ws.Write("            this.cmdOK.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
            // OK is at x 266 and Close at x 184, both 65 wide. Close ends at 249, leaving a 17
            // pixel gap before OK. Both sit at y 334 and end at 360, inside the 371 pixel client
            // height.
            ws.Write("            this.cmdOK.Location = new System.Drawing.Point(266, 334);\r\n");
            ws.Write("            this.cmdOK.Name = \"cmdOK\";\r\n");
            ws.Write("            this.cmdOK.Size = new System.Drawing.Size(65, 26);\r\n");
            ws.Write("            this.cmdOK.TabIndex = 13;\r\n");
            if (SystemDictionary.Internationalization.RightToLeft == 1)
            {
                ws.Write("            this.cmdOK.Text = \"موافـق\";\r\n");
            }
            else
            {
                ws.Write("            this.cmdOK.Text = \"OK\";\r\n");
            }
           
            ws.Write("            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);\r\n");
            ws.Write("            //\r\n");
            ws.Write("            // cmdClose\r\n");
            ws.Write("            //\r\n");
            ws.Write("            this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));\r\n");
            ws.Write("            this.cmdClose.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
            ws.Write("            this.cmdClose.Location = new System.Drawing.Point(184, 334);\r\n");
            ws.Write("            this.cmdClose.Name = \"cmdClose\";\r\n");
            // cmdClose gets RightToLeft.Yes outside any language branch, so it keeps that value in
            // the English layout as well.
            ws.Write("            this.cmdClose.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
            ws.Write("            this.cmdClose.Size = new System.Drawing.Size(65, 26);\r\n");
            ws.Write("            this.cmdClose.TabIndex = 12;\r\n");
            if (SystemDictionary.Internationalization.RightToLeft == 1)
            {
                ws.Write("            this.cmdClose.Text = \"خـروج\";\r\n");
            }
            else
            {
                ws.Write("            this.cmdClose.Text = \"Close\";\r\n");
            }
            ws.Write("            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);\r\n");
            ws.Write("            //\r\n");
            ws.Write("            // openFileDialog1\r\n");
            ws.Write("            //\r\n");
            // The dialog's starting FileName is the literal text openFileDialog1. The browse
            // handlers change only the Filter before showing the dialog.
            ws.Write("            this.openFileDialog1.FileName = \"openFileDialog1\";\r\n");
            ws.Write("            //\r\n");
            ws.Write("            // ReportSettings\r\n");
            ws.Write("            //\r\n");
            // Font-based autoscaling with a 6 by 13 base lets the 528 by 371 client area and all
            // control positions scale with the system font.
            ws.Write("            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);\r\n");
            ws.Write("            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;\r\n");
            ws.Write("            this.ClientSize = new System.Drawing.Size(528, 371);\r\n");
            // With no control box and a FixedDialog border, the form's own code closes it only
            // through cmdOK_Click and cmdClose_Click, and both of these call this.Close.
            ws.Write("            this.ControlBox = false;\r\n");
            ws.Write("            this.Controls.Add(this.cmdOK);\r\n");
            ws.Write("            this.Controls.Add(this.cmdClose);\r\n");
            ws.Write("            this.Controls.Add(this.groupBox2);\r\n");
            ws.Write("            this.Controls.Add(this.groupBox1);\r\n");
            ws.Write("            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;\r\n");
            ws.Write("            this.Name = \"ReportSettings\";\r\n");
            ws.Write("            this.ShowInTaskbar = false;\r\n");
            // Form title and overall direction follow the same flag. RightToLeft on the form is
            // inherited by children that do not set their own value.
            if (SystemDictionary.Internationalization.RightToLeft == 1)
            {
                ws.Write("             this.Text = \"اعدادات التقرير\";\r\n");
                ws.Write("            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
            }
            else
            {
                ws.Write("            this.Text = \"Report Settings\";\r\n");
                ws.Write("            this.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
            }
            // Load fills the controls from saved settings and Paint draws the background. Both
            // handler names must match the methods emitted after the designer region.
            ws.Write("            this.Load += new System.EventHandler(this.ReportSettings_Load);\r\n");
            ws.Write("            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ReportSettings_Paint);\r\n");
            // Closes the layout and init pairs opened at the top of the method. groupBox2, which
            // holds the AutoSize check boxes, additionally gets PerformLayout before the form
            // resumes.
            ws.Write("            this.groupBox1.ResumeLayout(false);\r\n");
            ws.Write("            ((System.ComponentModel.ISupportInitialize)(this.headerPic)).EndInit();\r\n");
            ws.Write("            this.groupBox2.ResumeLayout(false);\r\n");
            ws.Write("            this.groupBox2.PerformLayout();\r\n");
            ws.Write("            ((System.ComponentModel.ISupportInitialize)(this.footerPic)).EndInit();\r\n");
            ws.Write("            this.ResumeLayout(false);\r\n");
            ws.Write("\r\n");
            ws.Write("        }\r\n");
            ws.Write("\r\n");
            ws.Write("        #endregion\r\n");
            ws.Write("\r\n");
            ws.Write("        private void cmdBrowse_Click(object sender, EventArgs e)\r\n");
            ws.Write("        {\r\n");
            // The filter offers bitmap, JPEG and GIF as separate entries, so the dialog lists one
            // file type at a time.
            ws.Write("\t\t\topenFileDialog1.Filter =  \"Bitmap File (*.bmp)|*.bmp|Jpeg File (*.jpg)|*.jpg|Gif File (*.gif)|*.gif\";\r\n");
            ws.Write("\t\t\tif (openFileDialog1.ShowDialog() == DialogResult.OK)\r\n");
            ws.Write("\t\t\t{\r\n");
            // Loads the chosen file into a Bitmap for the preview. It also records the path in
            // ImageLocation, which cmdOK_Click later reads as the copy source.
            ws.Write("                headerPic.Image = new Bitmap(openFileDialog1.FileName.ToString());\r\n");
            ws.Write("                headerPic.ImageLocation = openFileDialog1.FileName.ToString();\r\n");
            // After the dialog, resets the working directory to the application's base directory.
            // The paths that cmdOK_Click builds from GetCurrentDirectory then point there, not at
            // whatever folder was browsed.
            ws.Write("\t\t\t    System.Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;\r\n");
            ws.Write("\r\n");
            ws.Write("\t\t\t}\r\n");
            ws.Write("        }\r\n");
            ws.Write("\r\n");
            ws.Write("        private void cmdBrowse2_Click(object sender, EventArgs e)\r\n");
            ws.Write("        {\r\n");
            ws.Write("           \r\n");
            ws.Write("            openFileDialog1.Filter = \"Bitmap File (*.bmp)|*.bmp|Jpeg File (*.jpg)|*.jpg|Gif File (*.gif)|*.gif\";\r\n");
            ws.Write("            if (openFileDialog1.ShowDialog() == DialogResult.OK)\r\n");
            ws.Write("            {\r\n");
            // Same steps as the header handler, but for footerPic. It is reachable only while
            // cmdBrowse2 is enabled, that is, while Image is checked.
            ws.Write("                footerPic.Image = new Bitmap(openFileDialog1.FileName.ToString());\r\n");
            ws.Write("                footerPic.ImageLocation = openFileDialog1.FileName.ToString();\r\n");
            ws.Write("                System.Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;\r\n");
            ws.Write("\r\n");
            ws.Write("            }\r\n");
            ws.Write("        }\r\n");
            ws.Write("\r\n");
            ws.Write("        private void cmdOK_Click(object sender, EventArgs e)\r\n");
            ws.Write("        {\r\n");
            ws.Write("           try\r\n");
            ws.Write("            {\r\n");
            // Copies each picked image into the working directory as header.jpg or footer.jpg,
            // overwriting earlier copies. File.Copy copies bytes unchanged, so the target ends in
            // .jpg whatever the source format was.
            ws.Write("                if (headerPic.ImageLocation != \"\")\r\n");
            ws.Write("                    File.Copy(headerPic.ImageLocation, System.IO.Directory.GetCurrentDirectory() + \"\\\\header.jpg\", true);\r\n");
            ws.Write("                if (footerPic.ImageLocation != \"\")\r\n");
            ws.Write("                    File.Copy(footerPic.ImageLocation, System.IO.Directory.GetCurrentDirectory() + \"\\\\footer.jpg\", true);\r\n");
            ws.Write("                    \r\n");
            ws.Write("            }\r\n");
            // Any copy failure is caught and ignored here, and the method still goes on to write
            // the settings line.
            ws.Write("            catch\r\n");
            ws.Write("            {\r\n");
            ws.Write("            }\r\n");
            // Builds one semicolon-separated line: header path, page flag, date flag, image flag,
            // footer path. The flags are lowercase true or false. With Page and Image checked,
            // Date unchecked and working directory D, the line is
            // D\header.jpg;true;false;true;D\footer.jpg. Both paths are written even if no copy
            // took place.
            ws.Write("            string str = System.IO.Directory.GetCurrentDirectory() + \"\\\\header.jpg;\" + chkPage.Checked.ToString().ToLower() + \";\" + chkDate.Checked.ToString().ToLower() + \";\" + chkImg.Checked.ToString().ToLower() + \";\" + System.IO.Directory.GetCurrentDirectory() + \"\\\\footer.jpg\";\r\n");
            // WriteAllLines replaces ReportSettings.txt on each OK, so the file holds exactly one
            // settings line. The form closes only after the write has succeeded.
            ws.Write("            File.WriteAllLines(System.IO.Directory.GetCurrentDirectory() + \"\\\\ReportSettings.txt\", new string[] { str });\r\n");
            ws.Write("            this.Close();\r\n");
            ws.Write("        }\r\n");
            ws.Write("\r\n");
            // Closes without copying or writing anything, so the previous ReportSettings.txt and
            // image copies stay as they were.
            ws.Write("        private void cmdClose_Click(object sender, EventArgs e)\r\n");
            ws.Write("        {\r\n");
            ws.Write("            this.Close();\r\n");
            ws.Write("        }\r\n");
            ws.Write("\r\n");
            // Keeps cmdBrowse2.Enabled equal to chkImg.Checked after every change of the check
            // box.
            ws.Write("        private void chkImg_CheckedChanged(object sender, EventArgs e)\r\n");
            ws.Write("        {\r\n");
            ws.Write("            if (chkImg.Checked)\r\n");
            ws.Write("            {\r\n");
            ws.Write("                cmdBrowse2.Enabled = true;\r\n");
            ws.Write("            }\r\n");
            ws.Write("            else\r\n");
            ws.Write("            {\r\n");
            ws.Write("                cmdBrowse2.Enabled = false ;\r\n");
            ws.Write("            }\r\n");
            ws.Write("        }\r\n");
            ws.Write("\r\n");
            // Language.LoadReportSettings runs outside the try, so an exception it throws is not
            // caught here. Inside the try, a failing assignment stops the block at that line and
            // leaves the later controls at their designer defaults.
            ws.Write("        private void ReportSettings_Load(object sender, EventArgs e)\r\n");
            ws.Write("        {\r\n");
            ws.Write("                Language.LoadReportSettings();\r\n");
            ws.Write("\r\n");
            ws.Write("                try\r\n");
            ws.Write("                {\r\n");
            ws.Write("                    headerPic.ImageLocation = Language.HeaderPicture;\r\n");
            ws.Write("                    chkPage.Checked = Language.ShowPage;\r\n");
            ws.Write("                    chkDate.Checked = Language.ShowDate ;\r\n");
            ws.Write("                    chkImg.Checked = Language.ShowImage ;\r\n");
            // footerPic gets a path only when the saved Image flag is true. Setting chkImg.Checked
            // just before has already enabled cmdBrowse2 through CheckedChanged.
            ws.Write("                    if (chkImg.Checked)\r\n");
            ws.Write("                        footerPic.ImageLocation = Language.FooterPicture ;\r\n");
            ws.Write("                }\r\n");
            ws.Write("                catch\r\n");
            ws.Write("                {\r\n");
            ws.Write("                }\r\n");
            ws.Write("\r\n");
            ws.Write("        }\r\n");
            // Fills the whole form, width by height, with a horizontal gradient from
            // Theme.FrmColor1 at the left to FrmColor2 at the right. Both group boxes have
            // transparent back colors, so the gradient shows through them.
            ws.Write("        private void ReportSettings_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n");
            ws.Write("        {\r\n");
            ws.Write("\r\n");
            ws.Write("            LinearGradientBrush GBrush = new LinearGradientBrush(\r\n");
            ws.Write("                 new Point(0, 0),\r\n");
            ws.Write("                 new Point(this.Width, 0), Theme.FrmColor1, Theme.FrmColor2);\r\n");
            ws.Write("\r\n");
            ws.Write("            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);\r\n");
            ws.Write("            // Fill with gradient\r\n");
            ws.Write("            e.Graphics.FillRectangle(GBrush, rect);\r\n");
            ws.Write("\r\n");
            ws.Write("        }\r\n");
            ws.Write("\r\n");
            ws.Write("        \r\n");
            ws.Write("        \r\n");
            ws.Write("    }\r\n");
            ws.Write("}\r\n");
            // Closes the workspace after the namespace's closing brace has been written, ending
            // the output file.
            ws.Close();
            #endregion
        }
        /// <summary>
        /// Produces the same form source as Run, with the same language branches, but into an
        /// EXEWorkSpace instead of a file in a folder the caller chooses. On success it returns
        /// ew.OutputCode. Any exception returns a new list instead, and the caller tells the two
        /// results apart by the first element.
        /// </summary>
        public System.Collections.ArrayList RunExe()
        {
            EXEWorkSpace ew = new CodeModifierLib.EXEWorkSpace();
            try
            {
                // Opens the workspace under the name ReportSettings.cs, the same file name that
                // Run writes to disk.
                ew.StartNewWorkSpace("ReportSettings.cs");

                #region EXE Code
                // From here the emitted text runs in step with Run's. A change to the form in one
                // method has to be made in the other too, or the two outputs will differ.
                ew.Write("using System;\r\n");
                ew.Write("using System.Collections.Generic;\r\n");
                ew.Write("using System.ComponentModel;\r\n");
                ew.Write("using System.Data;\r\n");
                ew.Write("using System.Drawing;\r\n");
                ew.Write("using System.Drawing.Drawing2D ;\r\n");
                ew.Write("using System.Text;\r\n");
                ew.Write("using System.Windows.Forms;\r\n");
                ew.Write("using System.IO;\r\n");
                ew.Write("\r\n");
                ew.Write("namespace WinUI\r\n");
                ew.Write("{\r\n");
                ew.Write("    public class ReportSettings : Form\r\n");
                ew.Write("    {\r\n");
                ew.Write("        private System.Windows.Forms.GroupBox groupBox1;\r\n");
                ew.Write("        private System.Windows.Forms.GroupBox groupBox2;\r\n");
                ew.Write("        private System.Windows.Forms.Button cmdBrowse;\r\n");
                ew.Write("        private System.Windows.Forms.PictureBox headerPic;\r\n");
                ew.Write("        private System.Windows.Forms.CheckBox chkPage;\r\n");
                ew.Write("        private System.Windows.Forms.Button cmdOK;\r\n");
                ew.Write("        private System.Windows.Forms.Button cmdClose;\r\n");
                ew.Write("        private System.Windows.Forms.Button cmdBrowse2;\r\n");
                ew.Write("        private System.Windows.Forms.CheckBox chkImg;\r\n");
                ew.Write("        private System.Windows.Forms.CheckBox chkDate;\r\n");
                ew.Write("        private System.Windows.Forms.PictureBox footerPic;\r\n");
                ew.Write("        private OpenFileDialog openFileDialog1;\r\n");
                ew.Write("        \r\n");
                ew.Write("        private System.ComponentModel.IContainer components = null;\r\n");
                ew.Write("\r\n");
                ew.Write(" public ReportSettings()\r\n");
                ew.Write("        {\r\n");
                ew.Write("            InitializeComponent();\r\n");
                ew.Write("        }\r\n");
                ew.Write("\r\n");
                ew.Write("\r\n");
                ew.Write("        /// <summary>\r\n");
                ew.Write("        /// Clean up any resources being used.\r\n");
                ew.Write("        /// </summary>\r\n");
                ew.Write("        /// <param name=\"disposing\">true if managed resources should be disposed; otherwise, false.</param>\r\n");
                ew.Write("        protected override void Dispose(bool disposing)\r\n");
                ew.Write("        {\r\n");
                ew.Write("            if (disposing && (components != null))\r\n");
                ew.Write("            {\r\n");
                ew.Write("                components.Dispose();\r\n");
                ew.Write("            }\r\n");
                ew.Write("            base.Dispose(disposing);\r\n");
                ew.Write("        }\r\n");
                ew.Write("  #region Windows Form Designer generated code\r\n");
                ew.Write("\r\n");
                ew.Write("        /// <summary>\r\n");
                ew.Write("        /// Required method for Designer support - do not modify\r\n");
                ew.Write("        /// the contents of this method with the code editor.\r\n");
                ew.Write("        /// </summary>\r\n");
                ew.Write("        private void InitializeComponent()\r\n");
                ew.Write("        {\r\n");
                ew.Write("            \r\n");
                ew.Write("            this.groupBox1 = new System.Windows.Forms.GroupBox();\r\n");
                ew.Write("            this.cmdBrowse = new System.Windows.Forms.Button();\r\n");
                ew.Write("            this.groupBox2 = new System.Windows.Forms.GroupBox();\r\n");
                ew.Write("            this.cmdBrowse2 = new System.Windows.Forms.Button();\r\n");
                ew.Write("            this.chkImg = new System.Windows.Forms.CheckBox();\r\n");
                ew.Write("            this.chkDate = new System.Windows.Forms.CheckBox();\r\n");
                ew.Write("            this.footerPic = new System.Windows.Forms.PictureBox();\r\n");
                ew.Write("            this.headerPic = new System.Windows.Forms.PictureBox();\r\n");
                ew.Write("            this.chkPage = new System.Windows.Forms.CheckBox();\r\n");
                ew.Write("            this.cmdOK = new System.Windows.Forms.Button();\r\n");
                ew.Write("            this.cmdClose = new System.Windows.Forms.Button();\r\n");
                ew.Write("            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();\r\n");
                ew.Write("            this.groupBox1.SuspendLayout();\r\n");
                ew.Write("            ((System.ComponentModel.ISupportInitialize)(this.headerPic)).BeginInit();\r\n");
                ew.Write("            this.groupBox2.SuspendLayout();\r\n");
                ew.Write("            ((System.ComponentModel.ISupportInitialize)(this.footerPic)).BeginInit();\r\n");
                ew.Write("            this.SuspendLayout();\r\n");
                ew.Write("            //\r\n");
                ew.Write("            // groupBox1\r\n");
                ew.Write("            //\r\n");
                ew.Write("            this.groupBox1.BackColor = System.Drawing.Color.Transparent;\r\n");
                ew.Write("            this.groupBox1.Controls.Add(this.cmdBrowse);\r\n");
                ew.Write("            this.groupBox1.Controls.Add(this.headerPic);\r\n");
                ew.Write("            this.groupBox1.Location = new System.Drawing.Point(12, 6);\r\n");
                ew.Write("            this.groupBox1.Name = \"groupBox1\";\r\n");
                ew.Write("            this.groupBox1.Size = new System.Drawing.Size(504, 153);\r\n");
                ew.Write("            this.groupBox1.TabIndex = 7;\r\n");
                ew.Write("            this.groupBox1.TabStop = false;\r\n");
                // Same language switch as in Run, read again at every branch. Only a value of
                // exactly 1 selects the right-to-left texts.
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ew.Write("\t\t\tthis.groupBox1.Text = \"رأس الصفحة\";\r\n");
                    ew.Write("            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                }
                else
                {
                    ew.Write("\t\t \tthis.groupBox1.Text = \"Header\";\r\n");
                    ew.Write("\t\t \tthis.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                }
                ew.Write("            \r\n");
                ew.Write("            //\r\n");
                ew.Write("            // cmdBrowse\r\n");
                ew.Write("            //\r\n");
                ew.Write("            this.cmdBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                ew.Write("            this.cmdBrowse.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
                ew.Write("            this.cmdBrowse.Location = new System.Drawing.Point(425, 116);\r\n");
                ew.Write("            this.cmdBrowse.Name = \"cmdBrowse\";\r\n");
                ew.Write("            this.cmdBrowse.Size = new System.Drawing.Size(65, 26);\r\n");
                ew.Write("            this.cmdBrowse.TabIndex = 15;\r\n");
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ew.Write("            this.cmdBrowse.Text = \"اختيـار\";\r\n");
                }
                else
                {
                    ew.Write("            this.cmdBrowse.Text = \"Browse\";\r\n");
                }

                // As in Run, the handler names in these wiring strings must match the methods
                // emitted after the designer region, or the generated code will not compile.
                ew.Write("            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);\r\n");
                ew.Write("            //\r\n");
                ew.Write("            // headerPic\r\n");
                ew.Write("            //\r\n");
                ew.Write("            this.headerPic.Location = new System.Drawing.Point(15, 19);\r\n");
                ew.Write("            this.headerPic.Name = \"headerPic\";\r\n");
                ew.Write("            this.headerPic.Size = new System.Drawing.Size(475, 88);\r\n");
                ew.Write("            this.headerPic.TabIndex = 0;\r\n");
                ew.Write("            this.headerPic.TabStop = false;\r\n");
                ew.Write("            this.headerPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;\r\n");
                ew.Write("            \r\n");
                ew.Write("            //\r\n");
                ew.Write("            // groupBox2\r\n");
                ew.Write("            //\r\n");
                ew.Write("            this.groupBox2.BackColor = System.Drawing.Color.Transparent;\r\n");
                ew.Write("            this.groupBox2.Controls.Add(this.cmdBrowse2);\r\n");
                ew.Write("            this.groupBox2.Controls.Add(this.chkImg);\r\n");
                ew.Write("            this.groupBox2.Controls.Add(this.chkDate);\r\n");
                ew.Write("            this.groupBox2.Controls.Add(this.footerPic);\r\n");
                ew.Write("            this.groupBox2.Controls.Add(this.chkPage);\r\n");
                ew.Write("            this.groupBox2.Location = new System.Drawing.Point(12, 165);\r\n");
                ew.Write("            this.groupBox2.Name = \"groupBox2\";\r\n");
                ew.Write("            this.groupBox2.Size = new System.Drawing.Size(504, 160);\r\n");
                ew.Write("            this.groupBox2.TabIndex = 8;\r\n");
                ew.Write("            this.groupBox2.TabStop = false;\r\n");
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ew.Write("            this.groupBox2.Text = \"Footer\";\r\n");
                    ew.Write("            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                }
                else
                {
                    ew.Write("            this.groupBox2.Text = \"Footer\";\r\n");
                    ew.Write("            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                    ew.Write("            \r\n");
                }


                ew.Write("            //\r\n");
                ew.Write("            // cmdBrowse2\r\n");
                ew.Write("            //\r\n");
                ew.Write("            this.cmdBrowse2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                // Starts disabled here as well, and only the emitted chkImg_CheckedChanged handler
                // enables it.
                ew.Write("            this.cmdBrowse2.Enabled = false;\r\n");
                ew.Write("            this.cmdBrowse2.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
                ew.Write("            this.cmdBrowse2.Location = new System.Drawing.Point(425, 125);\r\n");
                ew.Write("            this.cmdBrowse2.Name = \"cmdBrowse2\";\r\n");
                ew.Write("            this.cmdBrowse2.Size = new System.Drawing.Size(65, 26);\r\n");
                ew.Write("            this.cmdBrowse2.TabIndex = 18;\r\n");
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ew.Write("            this.cmdBrowse2.Text = \"اختيـار\";\r\n");
                }
                else
                {
                    ew.Write("            this.cmdBrowse2.Text = \"Browse\";\r\n");
                }
                ew.Write("            this.cmdBrowse2.Click += new System.EventHandler(this.cmdBrowse2_Click);\r\n");
                ew.Write("            //\r\n");
                ew.Write("            // chkImg\r\n");
                ew.Write("            //\r\n");
                ew.Write("            this.chkImg.AutoSize = true;\r\n");
                ew.Write("            this.chkImg.Location = new System.Drawing.Point(254, 32);\r\n");
                ew.Write("            this.chkImg.Name = \"chkImg\";\r\n");
                ew.Write("            this.chkImg.Size = new System.Drawing.Size(55, 17);\r\n");
                ew.Write("            this.chkImg.TabIndex = 2;\r\n");
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ew.Write("            this.chkImg.Text = \"Image\";\r\n");
                    ew.Write("            this.chkImg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");

                }
                else
                {
                    ew.Write("            this.chkImg.Text = \"Image\";\r\n");
                    ew.Write("            this.chkImg.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                    // English override for chkImg: the later Location line moves it from x 254 to
                    // 175, mirroring the right-to-left order.
                    ew.Write("            this.chkImg.Location = new System.Drawing.Point(175, 32);\r\n");

                }
                ew.Write("            this.chkImg.UseVisualStyleBackColor = true;\r\n");

                ew.Write("            this.chkImg.CheckedChanged += new System.EventHandler(this.chkImg_CheckedChanged);\r\n");
                ew.Write("            // chkDate\r\n");
                ew.Write("            //\r\n");
                ew.Write("            this.chkDate.AutoSize = true;\r\n");
                ew.Write("            this.chkDate.Location = new System.Drawing.Point(337, 32);\r\n");
                ew.Write("            this.chkDate.Name = \"chkDate\";\r\n");
                ew.Write("            this.chkDate.Size = new System.Drawing.Size(49, 17);\r\n");
                ew.Write("            this.chkDate.TabIndex = 1;\r\n");
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ew.Write("            this.chkDate.Text = \"التاريخ\";\r\n");
                    ew.Write("            this.chkDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                }
                else
                {
                    ew.Write("            this.chkDate.Text = \"Date\";\r\n");
                    ew.Write("            this.chkDate.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                    ew.Write("            this.chkDate.Location = new System.Drawing.Point(98, 32);\r\n");
                }
                ew.Write("            this.chkDate.UseVisualStyleBackColor = true;\r\n");
                ew.Write("            //\r\n");
                ew.Write("            // footerPic\r\n");
                ew.Write("            //\r\n");
                ew.Write("            this.footerPic.Location = new System.Drawing.Point(15, 55);\r\n");
                ew.Write("            this.footerPic.Name = \"footerPic\";\r\n");
                ew.Write("            this.footerPic.Size = new System.Drawing.Size(475, 64);\r\n");
                ew.Write("            this.footerPic.TabIndex = 16;\r\n");
                ew.Write("            this.footerPic.TabStop = false;\r\n");
                ew.Write("            this.footerPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;\r\n");
                ew.Write("            \r\n");
                ew.Write("            //\r\n");
                ew.Write("            // chkPage\r\n");
                ew.Write("            //\r\n");
                ew.Write("            this.chkPage.AutoSize = true;\r\n");
                ew.Write("            this.chkPage.Location = new System.Drawing.Point(414, 32);\r\n");
                ew.Write("            this.chkPage.Name = \"chkPage\";\r\n");
                ew.Write("            this.chkPage.Size = new System.Drawing.Size(51, 17);\r\n");
                ew.Write("            this.chkPage.TabIndex = 0;\r\n");
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ew.Write("            this.chkPage.Text = \"رقم الصفحة\";\r\n");
                    ew.Write("            this.chkPage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                }
                else
                {
                    ew.Write("            this.chkPage.Text = \"Page No.\";\r\n");
                    ew.Write("            this.chkPage.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                    ew.Write("            this.chkPage.Location = new System.Drawing.Point(15, 32 );\r\n");
                }
                ew.Write("            this.chkPage.UseVisualStyleBackColor = true;\r\n");
                ew.Write("            //\r\n");
                ew.Write("            // cmdOK\r\n");
                ew.Write("            //\r\n");
                ew.Write("            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                ew.Write("            this.cmdOK.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
                ew.Write("            this.cmdOK.Location = new System.Drawing.Point(266, 334);\r\n");
                ew.Write("            this.cmdOK.Name = \"cmdOK\";\r\n");
                ew.Write("            this.cmdOK.Size = new System.Drawing.Size(65, 26);\r\n");
                ew.Write("            this.cmdOK.TabIndex = 13;\r\n");
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ew.Write("            this.cmdOK.Text = \"موافـق\";\r\n");
                }
                else
                {
                    ew.Write("            this.cmdOK.Text = \"OK\";\r\n");
                }

                ew.Write("            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);\r\n");
                ew.Write("            //\r\n");
                ew.Write("            // cmdClose\r\n");
                ew.Write("            //\r\n");
                ew.Write("            this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                ew.Write("            this.cmdClose.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
                ew.Write("            this.cmdClose.Location = new System.Drawing.Point(184, 334);\r\n");
                ew.Write("            this.cmdClose.Name = \"cmdClose\";\r\n");
                // Written unconditionally, as in Run, so Close keeps RightToLeft.Yes in both
                // layouts.
                ew.Write("            this.cmdClose.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                ew.Write("            this.cmdClose.Size = new System.Drawing.Size(65, 26);\r\n");
                ew.Write("            this.cmdClose.TabIndex = 12;\r\n");
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ew.Write("            this.cmdClose.Text = \"خـروج\";\r\n");
                }
                else
                {
                    ew.Write("            this.cmdClose.Text = \"Close\";\r\n");
                }
                ew.Write("            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);\r\n");
                ew.Write("            //\r\n");
                ew.Write("            // openFileDialog1\r\n");
                ew.Write("            //\r\n");
                ew.Write("            this.openFileDialog1.FileName = \"openFileDialog1\";\r\n");
                ew.Write("            //\r\n");
                ew.Write("            // ReportSettings\r\n");
                ew.Write("            //\r\n");
                ew.Write("            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);\r\n");
                ew.Write("            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;\r\n");
                ew.Write("            this.ClientSize = new System.Drawing.Size(528, 371);\r\n");
                ew.Write("            this.ControlBox = false;\r\n");
                ew.Write("            this.Controls.Add(this.cmdOK);\r\n");
                ew.Write("            this.Controls.Add(this.cmdClose);\r\n");
                ew.Write("            this.Controls.Add(this.groupBox2);\r\n");
                ew.Write("            this.Controls.Add(this.groupBox1);\r\n");
                ew.Write("            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;\r\n");
                ew.Write("            this.Name = \"ReportSettings\";\r\n");
                ew.Write("            this.ShowInTaskbar = false;\r\n");
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ew.Write("             this.Text = \"اعدادات التقرير\";\r\n");
                    ew.Write("            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                }
                else
                {
                    ew.Write("            this.Text = \"Report Settings\";\r\n");
                    ew.Write("            this.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                }
                ew.Write("            this.Load += new System.EventHandler(this.ReportSettings_Load);\r\n");
                ew.Write("            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ReportSettings_Paint);\r\n");
                ew.Write("            this.groupBox1.ResumeLayout(false);\r\n");
                ew.Write("            ((System.ComponentModel.ISupportInitialize)(this.headerPic)).EndInit();\r\n");
                ew.Write("            this.groupBox2.ResumeLayout(false);\r\n");
                ew.Write("            this.groupBox2.PerformLayout();\r\n");
                ew.Write("            ((System.ComponentModel.ISupportInitialize)(this.footerPic)).EndInit();\r\n");
                ew.Write("            this.ResumeLayout(false);\r\n");
                ew.Write("\r\n");
                ew.Write("        }\r\n");
                ew.Write("\r\n");
                ew.Write("        #endregion\r\n");
                ew.Write("\r\n");
                ew.Write("        private void cmdBrowse_Click(object sender, EventArgs e)\r\n");
                ew.Write("        {\r\n");
                ew.Write("\t\t\topenFileDialog1.Filter =  \"Bitmap File (*.bmp)|*.bmp|Jpeg File (*.jpg)|*.jpg|Gif File (*.gif)|*.gif\";\r\n");
                ew.Write("\t\t\tif (openFileDialog1.ShowDialog() == DialogResult.OK)\r\n");
                ew.Write("\t\t\t{\r\n");
                ew.Write("                headerPic.Image = new Bitmap(openFileDialog1.FileName.ToString());\r\n");
                ew.Write("                headerPic.ImageLocation = openFileDialog1.FileName.ToString();\r\n");
                ew.Write("\t\t\t    System.Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;\r\n");
                ew.Write("\r\n");
                ew.Write("\t\t\t}\r\n");
                ew.Write("        }\r\n");
                ew.Write("\r\n");
                ew.Write("        private void cmdBrowse2_Click(object sender, EventArgs e)\r\n");
                ew.Write("        {\r\n");
                ew.Write("           \r\n");
                ew.Write("            openFileDialog1.Filter = \"Bitmap File (*.bmp)|*.bmp|Jpeg File (*.jpg)|*.jpg|Gif File (*.gif)|*.gif\";\r\n");
                ew.Write("            if (openFileDialog1.ShowDialog() == DialogResult.OK)\r\n");
                ew.Write("            {\r\n");
                ew.Write("                footerPic.Image = new Bitmap(openFileDialog1.FileName.ToString());\r\n");
                ew.Write("                footerPic.ImageLocation = openFileDialog1.FileName.ToString();\r\n");
                ew.Write("                System.Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;\r\n");
                ew.Write("\r\n");
                ew.Write("            }\r\n");
                ew.Write("        }\r\n");
                ew.Write("\r\n");
                ew.Write("        private void cmdOK_Click(object sender, EventArgs e)\r\n");
                ew.Write("        {\r\n");
                ew.Write("           try\r\n");
                ew.Write("            {\r\n");
                ew.Write("                if (headerPic.ImageLocation != \"\")\r\n");
                ew.Write("                    File.Copy(headerPic.ImageLocation, System.IO.Directory.GetCurrentDirectory() + \"\\\\header.jpg\", true);\r\n");
                ew.Write("                if (footerPic.ImageLocation != \"\")\r\n");
                ew.Write("                    File.Copy(footerPic.ImageLocation, System.IO.Directory.GetCurrentDirectory() + \"\\\\footer.jpg\", true);\r\n");
                ew.Write("                    \r\n");
                ew.Write("            }\r\n");
                ew.Write("            catch\r\n");
                ew.Write("            {\r\n");
                ew.Write("            }\r\n");
                // Same settings line format as Run's: header path, three lowercase flags, then
                // footer path, joined by semicolons.
                ew.Write("            string str = System.IO.Directory.GetCurrentDirectory() + \"\\\\header.jpg;\" + chkPage.Checked.ToString().ToLower() + \";\" + chkDate.Checked.ToString().ToLower() + \";\" + chkImg.Checked.ToString().ToLower() + \";\" + System.IO.Directory.GetCurrentDirectory() + \"\\\\footer.jpg\";\r\n");
                ew.Write("            File.WriteAllLines(System.IO.Directory.GetCurrentDirectory() + \"\\\\ReportSettings.txt\", new string[] { str });\r\n");
                ew.Write("            this.Close();\r\n");
                ew.Write("        }\r\n");
                ew.Write("\r\n");
                ew.Write("        private void cmdClose_Click(object sender, EventArgs e)\r\n");
                ew.Write("        {\r\n");
                ew.Write("            this.Close();\r\n");
                ew.Write("        }\r\n");
                ew.Write("\r\n");
                ew.Write("        private void chkImg_CheckedChanged(object sender, EventArgs e)\r\n");
                ew.Write("        {\r\n");
                ew.Write("            if (chkImg.Checked)\r\n");
                ew.Write("            {\r\n");
                ew.Write("                cmdBrowse2.Enabled = true;\r\n");
                ew.Write("            }\r\n");
                ew.Write("            else\r\n");
                ew.Write("            {\r\n");
                ew.Write("                cmdBrowse2.Enabled = false ;\r\n");
                ew.Write("            }\r\n");
                ew.Write("        }\r\n");
                ew.Write("\r\n");
                ew.Write("        private void ReportSettings_Load(object sender, EventArgs e)\r\n");
                ew.Write("        {\r\n");
                ew.Write("                Language.LoadReportSettings();\r\n");
                ew.Write("\r\n");
                ew.Write("                try\r\n");
                ew.Write("                {\r\n");
                ew.Write("                    headerPic.ImageLocation = Language.HeaderPicture;\r\n");
                ew.Write("                    chkPage.Checked = Language.ShowPage;\r\n");
                ew.Write("                    chkDate.Checked = Language.ShowDate ;\r\n");
                ew.Write("                    chkImg.Checked = Language.ShowImage ;\r\n");
                ew.Write("                    if (chkImg.Checked)\r\n");
                ew.Write("                        footerPic.ImageLocation = Language.FooterPicture ;\r\n");
                ew.Write("                }\r\n");
                ew.Write("                catch\r\n");
                ew.Write("                {\r\n");
                ew.Write("                }\r\n");
                ew.Write("\r\n");
                ew.Write("        }\r\n");
                ew.Write("        private void ReportSettings_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n");
                ew.Write("        {\r\n");
                ew.Write("\r\n");
                ew.Write("            LinearGradientBrush GBrush = new LinearGradientBrush(\r\n");
                ew.Write("                 new Point(0, 0),\r\n");
                ew.Write("                 new Point(this.Width, 0), Theme.FrmColor1, Theme.FrmColor2);\r\n");
                ew.Write("\r\n");
                ew.Write("            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);\r\n");
                ew.Write("            // Fill with gradient\r\n");
                ew.Write("            e.Graphics.FillRectangle(GBrush, rect);\r\n");
                ew.Write("\r\n");
                ew.Write("        }\r\n");
                ew.Write("\r\n");
                ew.Write("        \r\n");
                ew.Write("        \r\n");
                ew.Write("    }\r\n");
                ew.Write("}\r\n");
                ew.Close();

                #endregion
            }
            catch (Exception e)
            {
                // Error result: a three-item list that starts with the marker string, followed by
                // the exception message and stack trace. The marker lets a caller tell this list
                // apart from generated output.
                ArrayList exerr = new ArrayList();
                exerr.Add("#$* Exception Occured *$#");
                exerr.Add(e.Message);
                exerr.Add(e.StackTrace);
                return exerr;
            }
            // Reached only if every Write and the Close succeeded; the result is whatever the
            // workspace exposes as OutputCode.
            return ew.OutputCode;
        }


    }
}
