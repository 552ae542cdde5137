/*
 * Emits the C# source of a WinForms UserControl named PanelButton. The control is a clickable tile
 * that shows an image above a centred caption and draws a one-pixel bevel while the pointer is
 * over it. Each constructor stores the tree view and factory settings, then asks a
 * FactorySystemDictionary for a system dictionary; the three overloads differ only in how many
 * extra settings they pass along. Run writes the source to PanelButton.cs under a caller-given
 * folder through a WorkSpace. RunExe writes the same text into an EXEWorkSpace and returns its
 * collected output instead of a file path. The emitted text lives in two separate, line-for-line
 * identical runs of Write calls, so any change to the generated control has to be made in both
 * methods.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using CodeModifierLib;
using CaltaVio;
using SpritesLibrary.DrawingSurfaceControl;
using System.Windows.Forms;
using ProgressForms;

namespace QualeZo
{
	/// <summary>
	/// a template generator for the PanelButton navigation control with winforms as its UI.
	/// </summary>
	public class ZalroRixPanelButtonTemplate
	{
		// our main System Dictionary
		private SystemDic SysDic;
		/// <summary>
		/// Kept from the constructor and passed to GetSysDic when the system dictionary is built.
		/// </summary>
		private SpriteTreeView treeView;
		/// <summary>
		/// One ArrayList per settings group, stored by reference as given and forwarded to
		/// GetSysDic without any check here.
		/// </summary>
		private ArrayList[] factorySettingsData;

		/// <summary>
		/// Shortest overload: builds the system dictionary from the tree view and factory settings
		/// alone. The fields are assigned before GetSysDic runs, and GetSysDic receives
		/// this.treeView, so the stored tree view and the one passed on are the same object.
		/// </summary>
		public ZalroRixPanelButtonTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
																													
			// populate the System Dictionary
			FactorySystemDictionary factoryDic = new FactorySystemDictionary();
			this.SysDic = factoryDic.GetSysDic(this.treeView,factorySettingsData);
		}

		/// <summary>
		/// Adds template settings and a ProgressFrm2 to the GetSysDic call. The progress form is
		/// only forwarded and never kept in a field, so this class holds no reference to it after
		/// construction.
		/// </summary>
		public ZalroRixPanelButtonTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData,
			ArrayList templateSettingsData,ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
																													
			// populate the System Dictionary
			FactorySystemDictionary factoryDic = new FactorySystemDictionary();
			this.SysDic = factoryDic.GetSysDic(this.treeView,
				factorySettingsData,
				templateSettingsData,progreesFrm);
		}

		/// <summary>
		/// Fullest overload: also forwards project information and executor settings, in the order
		/// factory settings, template settings, progress form, project info, executor settings.
		/// </summary>
		public ZalroRixPanelButtonTemplate(SpriteTreeView treeView,
			ArrayList[] factorySettingsData,ArrayList templateSettingsData,
			ProgressFrm2 progreesFrm,ArrayList ProjectInfo,ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			
			
			// populate the System Dictionary
			FactorySystemDictionary factoryDic = new FactorySystemDictionary();
			this.SysDic = factoryDic.GetSysDic(this.treeView,
				factorySettingsData,templateSettingsData,
				progreesFrm,ProjectInfo,executorSettingsData);
		}

		/// <summary>
		/// Writes the generated control to disk. A backslash is appended to the folder before the
		/// file name, so C:\out becomes C:\out\PanelButton.cs, and an empty string becomes
		/// \PanelButton.cs, which Windows resolves against the root of the current drive. Nothing
		/// is caught here, so a failure while creating or writing the WorkSpace reaches the caller.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			generation_path_to_go += "\\";
			WorkSpace space = new WorkSpace(generation_path_to_go+"PanelButton.cs");
						
			// Every Write appends its text verbatim. Each generated line ends in \r\n and is
			// indented with tabs, so the file has Windows line endings whatever platform runs the
			// generator.
			space.Write("using System;\r\n");
			space.Write("using System.Collections;\r\n");
			space.Write("using System.ComponentModel;\r\n");
			space.Write("using System.Drawing;\r\n");
			space.Write("using System.Data;\r\n");
			space.Write("using System.Windows.Forms;\r\n");
			space.Write("\r\n");
			space.Write("namespace NavigationControls\r\n");
			space.Write("{\r\n");
			space.Write("\t/// <summary>\r\n");
			space.Write("\t/// Summary description for PanelButton.\r\n");
			space.Write("\t/// </summary>\r\n");
			space.Write("\tpublic class PanelButton : System.Windows.Forms.UserControl\r\n");
			space.Write("\t{\r\n");
			// removeBorder starts true, so a freshly created button paints its flat, single-colour
			// outline until the pointer first enters it.
			space.Write("\t\tprivate bool removeBorder = true;\r\n");
			space.Write("\t\tprivate System.Windows.Forms.PictureBox image;\r\n");
			// The caption label is emitted public while the picture box stays private, so code
			// using the generated control can reach the label directly as well as through
			// ButtonText.
			space.Write("\t\tpublic System.Windows.Forms.Label text;\r\n");
			space.Write("\t\t/// <summary>\r\n");
			space.Write("\t\t/// Required designer variable.\r\n");
			space.Write("\t\t/// </summary>\r\n");
			space.Write("\t\tprivate System.ComponentModel.Container components = null;\r\n");
			space.Write("\t\t\r\n");
			// ButtonText and Image are pass-through properties: they read and write the child
			// label's Text and the picture box's Image, so the control itself stores neither
			// value.
			space.Write("\t\tpublic string ButtonText\r\n");
			space.Write("\t\t{\r\n");
			space.Write("\t\t\tset\r\n");
			space.Write("\t\t\t{\r\n");
			space.Write("\t\t\t\tthis.text.Text = value;\r\n");
			space.Write("\t\t\t}\r\n");
			space.Write("\t\t\tget\r\n");
			space.Write("\t\t\t{\r\n");
			space.Write("\t\t\t\treturn this.text.Text;\r\n");
			space.Write("\t\t\t}\r\n");
			space.Write("\t\t}\r\n");
			space.Write("\r\n");
			space.Write("\t\tpublic Image Image\r\n");
			space.Write("\t\t{\r\n");
			space.Write("\t\t\tset\r\n");
			space.Write("\t\t\t{\r\n");
			space.Write("\t\t\t\tthis.image.Image = value;\r\n");
			space.Write("\t\t\t}\r\n");
			space.Write("\t\t\tget\r\n");
			space.Write("\t\t\t{\r\n");
			space.Write("\t\t\t\treturn this.image.Image;\r\n");
			space.Write("\t\t\t}\r\n");
			space.Write("\t\t}\r\n");
			space.Write("\r\n");
			space.Write("\r\n");
			space.Write("\t\tpublic PanelButton()\r\n");
			space.Write("\t\t{\r\n");
			space.Write("\t\t\t// This call is required by the Windows.Forms Form Designer.\r\n");
			space.Write("\t\t\tInitializeComponent();\r\n");
			space.Write("\r\n");
			space.Write("\t\t\t// TODO: Add any initialization after the InitializeComponent call\r\n");
			space.Write("\r\n");
			space.Write("\t\t}\r\n");
			space.Write("\r\n");
			space.Write("\t\t/// <summary>\r\n");
			space.Write("\t\t/// Clean up any resources being used.\r\n");
			space.Write("\t\t/// </summary>\r\n");
			space.Write("\t\tprotected override void Dispose( bool disposing )\r\n");
			space.Write("\t\t{\r\n");
			space.Write("\t\t\tif( disposing )\r\n");
			space.Write("\t\t\t{\r\n");
			space.Write("\t\t\t\tif(components != null)\r\n");
			space.Write("\t\t\t\t{\r\n");
			space.Write("\t\t\t\t\tcomponents.Dispose();\r\n");
			space.Write("\t\t\t\t}\r\n");
			space.Write("\t\t\t}\r\n");
			space.Write("\t\t\tbase.Dispose( disposing );\r\n");
			space.Write("\t\t}\r\n");
			space.Write("\r\n");
			space.Write("\t\t#region Component Designer generated code\r\n");
			space.Write("\t\t/// <summary>\r\n");
			space.Write("\t\t/// Required method for Designer support - do not modify\r\n");
			space.Write("\t\t/// the contents of this method with the code editor.\r\n");
			space.Write("\t\t/// </summary>\r\n");
			space.Write("\t\tprivate void InitializeComponent()\r\n");
			space.Write("\t\t{\r\n");
			// The generated InitializeComponent creates both children before SuspendLayout and
			// sets their properties before ResumeLayout(false). The handler wiring further down
			// needs both children to exist first.
			space.Write("\t\t\tthis.text = new System.Windows.Forms.Label();\r\n");
			space.Write("\t\t\tthis.image = new System.Windows.Forms.PictureBox();\r\n");
			space.Write("\t\t\tthis.SuspendLayout();\r\n");
			space.Write("\t\t\t//\r\n");
			space.Write("\t\t\t// text\r\n");
			space.Write("\t\t\t//\r\n");
			space.Write("\t\t\tthis.text.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
			// The generated code takes its colours from WinUI.Theme, so the project that compiles
			// PanelButton.cs has to provide that type; none of the emitted using lines refer to
			// it.
			space.Write("\t\t\tthis.text.ForeColor = WinUI.Theme.FrmForeD;\r\n");
			space.Write("\t\t\tthis.text.Location = new System.Drawing.Point(0, 88);\r\n");
			space.Write("\t\t\tthis.text.Name = \"text\";\r\n");
			space.Write("\t\t\tthis.text.Size = new System.Drawing.Size(101, 26);\r\n");
			space.Write("\t\t\tthis.text.TabIndex = 3;\r\n");
			space.Write("\t\t\tthis.text.Text = \"label1\";\r\n");
			space.Write("\t\t\tthis.text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
			// Each child forwards its Click, MouseEnter and MouseLeave to handlers emitted further
			// down, so hovering over or clicking the label or image acts on the control as a
			// whole.
			space.Write("\t\t\tthis.text.Click += new System.EventHandler(this.text_Click);\r\n");
			space.Write("\t\t\tthis.text.MouseEnter += new System.EventHandler(this.text_MouseEnter);\r\n");
			space.Write("\t\t\tthis.text.MouseLeave += new System.EventHandler(this.text_MouseLeave);\r\n");
			space.Write("\t\t\t//\r\n");
			space.Write("\t\t\t// image\r\n");
			space.Write("\t\t\t//\r\n");
			space.Write("\t\t\tthis.image.Location = new System.Drawing.Point(16, 8);\r\n");
			space.Write("\t\t\tthis.image.Name = \"image\";\r\n");
			space.Write("\t\t\tthis.image.Size = new System.Drawing.Size(80, 72);\r\n");
			space.Write("\t\t\tthis.image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;\r\n");
			space.Write("\t\t\tthis.image.TabIndex = 2;\r\n");
			space.Write("\t\t\tthis.image.TabStop = false;\r\n");
			space.Write("\t\t\tthis.image.Click += new System.EventHandler(this.image_Click);\r\n");
			space.Write("\t\t\tthis.image.MouseEnter += new System.EventHandler(this.image_MouseEnter);\r\n");
			space.Write("\t\t\tthis.image.MouseLeave += new System.EventHandler(this.image_MouseLeave);\r\n");
			space.Write("\t\t\t//\r\n");
			space.Write("\t\t\t// PanelButton\r\n");
			space.Write("\t\t\t//\r\n");
			space.Write("\t\t\tthis.Controls.Add(this.text);\r\n");
			space.Write("\t\t\tthis.Controls.Add(this.image);\r\n");
			space.Write("\t\t\tthis.Cursor = System.Windows.Forms.Cursors.Hand;\r\n");
			space.Write("\t\t\tthis.Name = \"PanelButton\";\r\n");
			// The designer size is 104 by 120, and the children's designer bounds are only
			// starting points, because OnLayout recentres them whenever layout runs.
			space.Write("\t\t\tthis.Size = new System.Drawing.Size(104, 120);\r\n");
			space.Write("\t\t\tthis.ResumeLayout(false);\r\n");
			space.Write("\r\n");
			space.Write("\t\t}\r\n");
			space.Write("\t\t#endregion\r\n");
			// The emitted OnPaint draws four one-pixel lines on the control's edges: top and left
			// with lightPen, right and bottom with darkPen. Width-1 and Height-1 keep the lines
			// inside the client area, so a 104 by 120 control gets its right edge at x 103 and its
			// bottom edge at y 119.
			space.Write("\t\tprotected override void OnPaint(PaintEventArgs e)\r\n");
			space.Write("\t\t{\r\n");
			space.Write("\t\t\tbase.OnPaint(e);\r\n");
			space.Write("\r\n");
			// While the pointer is over the control, removeBorder is false, so the right and
			// bottom edges use FrmForeD against a FrmForeL top and left, and the outline reads as
			// a raised bevel.
			space.Write("\t\t\tif(!removeBorder)\r\n");
			space.Write("\t\t\t{\r\n");
			space.Write("\t\t\t\tPen darkPen = new Pen(WinUI.Theme.FrmForeD,1);//Color.FromArgb(22, 41, 129)\r\n");
			space.Write("\t\t\t\tPen lightPen = new Pen(WinUI.Theme.FrmForeL,1);\r\n");
			space.Write("\t\t\t\te.Graphics.DrawLine(lightPen, 0, 0, this.Width-1, 0);\r\n");
			space.Write("\t\t\t\te.Graphics.DrawLine(lightPen, 0, 0, 0, this.Height-1);\r\n");
			space.Write("\t\t\t\te.Graphics.DrawLine(darkPen, this.Width-1, 0, this.Width-1, this.Height-1);\r\n");
			space.Write("\t\t\t\te.Graphics.DrawLine(darkPen, 0, this.Height-1, this.Width-1, this.Height-1);\r\n");
			space.Write("\t\t\t}\r\n");
			space.Write("\r\n");
			// When removeBorder is true, both pens use FrmForeL, so all four edges share one
			// colour. The two conditions are opposites, so exactly one outline is drawn per paint.
			space.Write("\t\t\tif(removeBorder)\r\n");
			space.Write("\t\t\t{\r\n");
			space.Write("\t\t\t\tPen darkPen = new Pen(WinUI.Theme.FrmForeL,1);\r\n");
			space.Write("\t\t\t\tPen lightPen = new Pen(WinUI.Theme.FrmForeL,1);\r\n");
			space.Write("\t\t\t\te.Graphics.DrawLine(lightPen, 0, 0, this.Width-1, 0);\r\n");
			space.Write("\t\t\t\te.Graphics.DrawLine(lightPen, 0, 0, 0, this.Height-1);\r\n");
			space.Write("\t\t\t\te.Graphics.DrawLine(darkPen, this.Width-1, 0, this.Width-1, this.Height-1);\r\n");
			space.Write("\t\t\t\te.Graphics.DrawLine(darkPen, 0, this.Height-1, this.Width-1, this.Height-1);\r\n");
			space.Write("\t\t\t}\r\n");
			space.Write("\t\t}\r\n");
			space.Write("\r\n");
			// The emitted mouse overrides only flip removeBorder and call Invalidate, which queues
			// a repaint so the OnPaint above redraws the outline for the new state.
			space.Write("\t\tprotected override void OnMouseLeave(EventArgs e)\r\n");
			space.Write("\t\t{\r\n");
			space.Write("\t\t\tremoveBorder = true;\r\n");
			space.Write("\t\t\tthis.Invalidate();\r\n");
			space.Write("\t\t}\r\n");
			space.Write("\r\n");
			space.Write("\t\tprotected override void OnMouseEnter(EventArgs e)\r\n");
			space.Write("\t\t{\r\n");
			space.Write("\t\t\tremoveBorder = false;\r\n");
			space.Write("\t\t\tthis.Invalidate();\r\n");
			space.Write("\t\t}\r\n");
			space.Write("\r\n");
			// The emitted OnLayout centres the image horizontally and centres the image, a 6-pixel
			// gap and the label vertically as one block. The label line runs first, so it reads
			// image.Bottom from the image's current bounds. With the designer values (image at y
			// 8, height 72, bottom 80), the label goes to x (104-101)/2 = 1 by integer division
			// and y 86. The image then goes to x (104-80)/2 = 12 and y (120-(72+26+6))/2 = 8.
			space.Write("\t\tprotected override void OnLayout(LayoutEventArgs levent)\r\n");
			space.Write("\t\t{\r\n");
			space.Write("\t\t\tthis.text.SetBounds((this.Width-this.text.Width)/2, this.image.Bottom+6, this.text.Width, this.text.Height);\r\n");
			space.Write("\t\t\tthis.image.SetBounds((this.Width-this.image.Width)/2, (this.Height-(this.image.Height+this.text.Height+6))/2, this.image.Width, this.image.Height);\r\n");
			space.Write("\t\t}\r\n");
			space.Write("\r\n");
			// These four handlers route the children's hover events into the control's own
			// OnMouseEnter and OnMouseLeave overrides. Hovering over the label or image therefore
			// sets removeBorder just as hovering over the bare control does.
			space.Write("\t\tprivate void image_MouseEnter(object sender, System.EventArgs e)\r\n");
			space.Write("\t\t{\r\n");
			space.Write("\t\t\tOnMouseEnter(e);\r\n");
			space.Write("\t\t}\r\n");
			space.Write("\r\n");
			space.Write("\t\tprivate void image_MouseLeave(object sender, System.EventArgs e)\r\n");
			space.Write("\t\t{\r\n");
			space.Write("\t\t\tOnMouseLeave(e);\r\n");
			space.Write("\t\t}\r\n");
			space.Write("\r\n");
			space.Write("\t\tprivate void text_MouseEnter(object sender, System.EventArgs e)\r\n");
			space.Write("\t\t{\r\n");
			space.Write("\t\t\tOnMouseEnter(e);\r\n");
			space.Write("\t\t}\r\n");
			space.Write("\r\n");
			space.Write("\t\tprivate void text_MouseLeave(object sender, System.EventArgs e)\r\n");
			space.Write("\t\t{\r\n");
			space.Write("\t\t\tOnMouseLeave(e);\r\n");
			space.Write("\t\t}\r\n");
			space.Write("\r\n");
			// Clicks on either child call the control's OnClick, so handlers attached to
			// PanelButton.Click fire whichever part of the tile is clicked.
			space.Write("\t\tprivate void image_Click(object sender, System.EventArgs e)\r\n");
			space.Write("\t\t{\r\n");
			space.Write("\t\t\tthis.OnClick(e);\r\n");
			space.Write("\t\t}\r\n");
			space.Write("\r\n");
			space.Write("\t\tprivate void text_Click(object sender, System.EventArgs e)\r\n");
			space.Write("\t\t{\r\n");
			space.Write("\t\t\tthis.OnClick(e);\r\n");
			space.Write("\t\t}\r\n");
			space.Write("\t}\r\n");
			space.Write("}\r\n");
			// Close comes after the namespace's closing brace, so the written file holds a
			// complete compilation unit once this method returns normally.
			space.Close();
		}

		/// <summary>
		/// Runs Template &amp; returns output...
		/// </summary>
		public ArrayList RunExe()
		{
			// Builds the same PanelButton source as Run but collects it in an EXEWorkSpace rather
			// than a caller-chosen folder. The workspace is created outside the try, so only
			// failures from StartNewWorkSpace onward are turned into the error list below.
			EXEWorkSpace exeSpace = new EXEWorkSpace();
			
			try
			{	
				// The file name matches the one Run writes. No folder is passed here, so where the
				// text ends up is decided inside EXEWorkSpace.
				exeSpace.StartNewWorkSpace("PanelButton.cs");
				
			// From here to the final closing brace, the text is character-for-character the same
			// as in Run. An edit made in only one of the two methods makes the written file and
			// the returned output differ.
			exeSpace.Write("using System;\r\n");
			exeSpace.Write("using System.Collections;\r\n");
			exeSpace.Write("using System.ComponentModel;\r\n");
			exeSpace.Write("using System.Drawing;\r\n");
			exeSpace.Write("using System.Data;\r\n");
			exeSpace.Write("using System.Windows.Forms;\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("namespace NavigationControls\r\n");
			exeSpace.Write("{\r\n");
			exeSpace.Write("\t/// <summary>\r\n");
			exeSpace.Write("\t/// Summary description for PanelButton.\r\n");
			exeSpace.Write("\t/// </summary>\r\n");
			exeSpace.Write("\tpublic class PanelButton : System.Windows.Forms.UserControl\r\n");
			exeSpace.Write("\t{\r\n");
			// The initial flag value is part of the emitted text, so the returned code also starts
			// in the flat-outline state.
			exeSpace.Write("\t\tprivate bool removeBorder = true;\r\n");
			exeSpace.Write("\t\tprivate System.Windows.Forms.PictureBox image;\r\n");
			exeSpace.Write("\t\tpublic System.Windows.Forms.Label text;\r\n");
			exeSpace.Write("\t\t/// <summary>\r\n");
			exeSpace.Write("\t\t/// Required designer variable.\r\n");
			exeSpace.Write("\t\t/// </summary>\r\n");
			exeSpace.Write("\t\tprivate System.ComponentModel.Container components = null;\r\n");
			exeSpace.Write("\t\t\r\n");
			exeSpace.Write("\t\tpublic string ButtonText\r\n");
			exeSpace.Write("\t\t{\r\n");
			exeSpace.Write("\t\t\tset\r\n");
			exeSpace.Write("\t\t\t{\r\n");
			exeSpace.Write("\t\t\t\tthis.text.Text = value;\r\n");
			exeSpace.Write("\t\t\t}\r\n");
			exeSpace.Write("\t\t\tget\r\n");
			exeSpace.Write("\t\t\t{\r\n");
			exeSpace.Write("\t\t\t\treturn this.text.Text;\r\n");
			exeSpace.Write("\t\t\t}\r\n");
			exeSpace.Write("\t\t}\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\t\tpublic Image Image\r\n");
			exeSpace.Write("\t\t{\r\n");
			exeSpace.Write("\t\t\tset\r\n");
			exeSpace.Write("\t\t\t{\r\n");
			exeSpace.Write("\t\t\t\tthis.image.Image = value;\r\n");
			exeSpace.Write("\t\t\t}\r\n");
			exeSpace.Write("\t\t\tget\r\n");
			exeSpace.Write("\t\t\t{\r\n");
			exeSpace.Write("\t\t\t\treturn this.image.Image;\r\n");
			exeSpace.Write("\t\t\t}\r\n");
			exeSpace.Write("\t\t}\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\t\tpublic PanelButton()\r\n");
			exeSpace.Write("\t\t{\r\n");
			exeSpace.Write("\t\t\t// This call is required by the Windows.Forms Form Designer.\r\n");
			exeSpace.Write("\t\t\tInitializeComponent();\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\t\t\t// TODO: Add any initialization after the InitializeComponent call\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\t\t}\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\t\t/// <summary>\r\n");
			exeSpace.Write("\t\t/// Clean up any resources being used.\r\n");
			exeSpace.Write("\t\t/// </summary>\r\n");
			exeSpace.Write("\t\tprotected override void Dispose( bool disposing )\r\n");
			exeSpace.Write("\t\t{\r\n");
			exeSpace.Write("\t\t\tif( disposing )\r\n");
			exeSpace.Write("\t\t\t{\r\n");
			exeSpace.Write("\t\t\t\tif(components != null)\r\n");
			exeSpace.Write("\t\t\t\t{\r\n");
			exeSpace.Write("\t\t\t\t\tcomponents.Dispose();\r\n");
			exeSpace.Write("\t\t\t\t}\r\n");
			exeSpace.Write("\t\t\t}\r\n");
			exeSpace.Write("\t\t\tbase.Dispose( disposing );\r\n");
			exeSpace.Write("\t\t}\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\t\t#region Component Designer generated code\r\n");
			exeSpace.Write("\t\t/// <summary>\r\n");
			exeSpace.Write("\t\t/// Required method for Designer support - do not modify\r\n");
			exeSpace.Write("\t\t/// the contents of this method with the code editor.\r\n");
			exeSpace.Write("\t\t/// </summary>\r\n");
			exeSpace.Write("\t\tprivate void InitializeComponent()\r\n");
			exeSpace.Write("\t\t{\r\n");
			// Same construction order as in Run: both children exist before SuspendLayout, and the
			// event wiring that follows depends on that.
			exeSpace.Write("\t\t\tthis.text = new System.Windows.Forms.Label();\r\n");
			exeSpace.Write("\t\t\tthis.image = new System.Windows.Forms.PictureBox();\r\n");
			exeSpace.Write("\t\t\tthis.SuspendLayout();\r\n");
			exeSpace.Write("\t\t\t//\r\n");
			exeSpace.Write("\t\t\t// text\r\n");
			exeSpace.Write("\t\t\t//\r\n");
			exeSpace.Write("\t\t\tthis.text.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
			exeSpace.Write("\t\t\tthis.text.ForeColor = WinUI.Theme.FrmForeD;\r\n");
			exeSpace.Write("\t\t\tthis.text.Location = new System.Drawing.Point(0, 88);\r\n");
			exeSpace.Write("\t\t\tthis.text.Name = \"text\";\r\n");
			exeSpace.Write("\t\t\tthis.text.Size = new System.Drawing.Size(101, 26);\r\n");
			exeSpace.Write("\t\t\tthis.text.TabIndex = 3;\r\n");
			exeSpace.Write("\t\t\tthis.text.Text = \"label1\";\r\n");
			exeSpace.Write("\t\t\tthis.text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
			exeSpace.Write("\t\t\tthis.text.Click += new System.EventHandler(this.text_Click);\r\n");
			exeSpace.Write("\t\t\tthis.text.MouseEnter += new System.EventHandler(this.text_MouseEnter);\r\n");
			exeSpace.Write("\t\t\tthis.text.MouseLeave += new System.EventHandler(this.text_MouseLeave);\r\n");
			exeSpace.Write("\t\t\t//\r\n");
			exeSpace.Write("\t\t\t// image\r\n");
			exeSpace.Write("\t\t\t//\r\n");
			exeSpace.Write("\t\t\tthis.image.Location = new System.Drawing.Point(16, 8);\r\n");
			exeSpace.Write("\t\t\tthis.image.Name = \"image\";\r\n");
			exeSpace.Write("\t\t\tthis.image.Size = new System.Drawing.Size(80, 72);\r\n");
			exeSpace.Write("\t\t\tthis.image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;\r\n");
			exeSpace.Write("\t\t\tthis.image.TabIndex = 2;\r\n");
			exeSpace.Write("\t\t\tthis.image.TabStop = false;\r\n");
			exeSpace.Write("\t\t\tthis.image.Click += new System.EventHandler(this.image_Click);\r\n");
			exeSpace.Write("\t\t\tthis.image.MouseEnter += new System.EventHandler(this.image_MouseEnter);\r\n");
			exeSpace.Write("\t\t\tthis.image.MouseLeave += new System.EventHandler(this.image_MouseLeave);\r\n");
			exeSpace.Write("\t\t\t//\r\n");
			exeSpace.Write("\t\t\t// PanelButton\r\n");
			exeSpace.Write("\t\t\t//\r\n");
			exeSpace.Write("\t\t\tthis.Controls.Add(this.text);\r\n");
			exeSpace.Write("\t\t\tthis.Controls.Add(this.image);\r\n");
			exeSpace.Write("\t\t\tthis.Cursor = System.Windows.Forms.Cursors.Hand;\r\n");
			exeSpace.Write("\t\t\tthis.Name = \"PanelButton\";\r\n");
			exeSpace.Write("\t\t\tthis.Size = new System.Drawing.Size(104, 120);\r\n");
			exeSpace.Write("\t\t\tthis.ResumeLayout(false);\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\t\t}\r\n");
			exeSpace.Write("\t\t#endregion\r\n");
			// The bevel drawing matches Run's edge for edge, including the shared FrmForeL colour
			// when removeBorder is true.
			exeSpace.Write("\t\tprotected override void OnPaint(PaintEventArgs e)\r\n");
			exeSpace.Write("\t\t{\r\n");
			exeSpace.Write("\t\t\tbase.OnPaint(e);\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\t\t\tif(!removeBorder)\r\n");
			exeSpace.Write("\t\t\t{\r\n");
			exeSpace.Write("\t\t\t\tPen darkPen = new Pen(WinUI.Theme.FrmForeD,1);//Color.FromArgb(22, 41, 129)\r\n");
			exeSpace.Write("\t\t\t\tPen lightPen = new Pen(WinUI.Theme.FrmForeL,1);\r\n");
			exeSpace.Write("\t\t\t\te.Graphics.DrawLine(lightPen, 0, 0, this.Width-1, 0);\r\n");
			exeSpace.Write("\t\t\t\te.Graphics.DrawLine(lightPen, 0, 0, 0, this.Height-1);\r\n");
			exeSpace.Write("\t\t\t\te.Graphics.DrawLine(darkPen, this.Width-1, 0, this.Width-1, this.Height-1);\r\n");
			exeSpace.Write("\t\t\t\te.Graphics.DrawLine(darkPen, 0, this.Height-1, this.Width-1, this.Height-1);\r\n");
			exeSpace.Write("\t\t\t}\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\t\t\tif(removeBorder)\r\n");
			exeSpace.Write("\t\t\t{\r\n");
			exeSpace.Write("\t\t\t\tPen darkPen = new Pen(WinUI.Theme.FrmForeL,1);\r\n");
			exeSpace.Write("\t\t\t\tPen lightPen = new Pen(WinUI.Theme.FrmForeL,1);\r\n");
			exeSpace.Write("\t\t\t\te.Graphics.DrawLine(lightPen, 0, 0, this.Width-1, 0);\r\n");
			exeSpace.Write("\t\t\t\te.Graphics.DrawLine(lightPen, 0, 0, 0, this.Height-1);\r\n");
			exeSpace.Write("\t\t\t\te.Graphics.DrawLine(darkPen, this.Width-1, 0, this.Width-1, this.Height-1);\r\n");
			exeSpace.Write("\t\t\t\te.Graphics.DrawLine(darkPen, 0, this.Height-1, this.Width-1, this.Height-1);\r\n");
			exeSpace.Write("\t\t\t}\r\n");
			exeSpace.Write("\t\t}\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\t\tprotected override void OnMouseLeave(EventArgs e)\r\n");
			exeSpace.Write("\t\t{\r\n");
			exeSpace.Write("\t\t\tremoveBorder = true;\r\n");
			exeSpace.Write("\t\t\tthis.Invalidate();\r\n");
			exeSpace.Write("\t\t}\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\t\tprotected override void OnMouseEnter(EventArgs e)\r\n");
			exeSpace.Write("\t\t{\r\n");
			exeSpace.Write("\t\t\tremoveBorder = false;\r\n");
			exeSpace.Write("\t\t\tthis.Invalidate();\r\n");
			exeSpace.Write("\t\t}\r\n");
			exeSpace.Write("\r\n");
			// Same centring arithmetic as in Run, including the label being placed from the
			// image's bounds before the image itself is moved.
			exeSpace.Write("\t\tprotected override void OnLayout(LayoutEventArgs levent)\r\n");
			exeSpace.Write("\t\t{\r\n");
			exeSpace.Write("\t\t\tthis.text.SetBounds((this.Width-this.text.Width)/2, this.image.Bottom+6, this.text.Width, this.text.Height);\r\n");
			exeSpace.Write("\t\t\tthis.image.SetBounds((this.Width-this.image.Width)/2, (this.Height-(this.image.Height+this.text.Height+6))/2, this.image.Width, this.image.Height);\r\n");
			exeSpace.Write("\t\t}\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\t\tprivate void image_MouseEnter(object sender, System.EventArgs e)\r\n");
			exeSpace.Write("\t\t{\r\n");
			exeSpace.Write("\t\t\tOnMouseEnter(e);\r\n");
			exeSpace.Write("\t\t}\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\t\tprivate void image_MouseLeave(object sender, System.EventArgs e)\r\n");
			exeSpace.Write("\t\t{\r\n");
			exeSpace.Write("\t\t\tOnMouseLeave(e);\r\n");
			exeSpace.Write("\t\t}\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\t\tprivate void text_MouseEnter(object sender, System.EventArgs e)\r\n");
			exeSpace.Write("\t\t{\r\n");
			exeSpace.Write("\t\t\tOnMouseEnter(e);\r\n");
			exeSpace.Write("\t\t}\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\t\tprivate void text_MouseLeave(object sender, System.EventArgs e)\r\n");
			exeSpace.Write("\t\t{\r\n");
			exeSpace.Write("\t\t\tOnMouseLeave(e);\r\n");
			exeSpace.Write("\t\t}\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\t\tprivate void image_Click(object sender, System.EventArgs e)\r\n");
			exeSpace.Write("\t\t{\r\n");
			exeSpace.Write("\t\t\tthis.OnClick(e);\r\n");
			exeSpace.Write("\t\t}\r\n");
			exeSpace.Write("\r\n");
			exeSpace.Write("\t\tprivate void text_Click(object sender, System.EventArgs e)\r\n");
			exeSpace.Write("\t\t{\r\n");
			exeSpace.Write("\t\t\tthis.OnClick(e);\r\n");
			exeSpace.Write("\t\t}\r\n");
			exeSpace.Write("\t}\r\n");
			exeSpace.Write("}\r\n");
				
				// Close sits inside the try, so a failure while closing also comes back as the
				// error list rather than as an exception.
				exeSpace.Close();
			}
			catch(Exception ex)
			{
				// On any exception the method returns a three-item list instead of output: a fixed
				// marker string, the exception message and the stack trace. Callers tell failure
				// from success by checking the first item for that marker.
				ArrayList errorOutPut = new ArrayList();
				errorOutPut.Add("#$* Exception Occured *$#"); 
				errorOutPut.Add(ex.Message);
				errorOutPut.Add(ex.StackTrace);

				// Returning here bypasses OutputCode, so none of the text written before the
				// failure is passed back.
				return errorOutPut; 
			}
			// Reached only when every Write and the Close succeeded. The result is whatever
			// EXEWorkSpace gathered as OutputCode, read after Close.
			return exeSpace.OutputCode;
		}
	}
}
