/*
 * Generates the C# source of a Windows Forms user control, NoBorderFlatButton in the
 * NavigationControls namespace. The control shows a 24x24 picture above a centred caption and
 * paints a raised one-pixel border only while the pointer is over it. The same source text is
 * produced in two ways: Run writes it to a file in a given folder through WorkSpace, and RunExe
 * builds it in an EXEWorkSpace and returns that workspace's OutputCode, or a three-item error list
 * if any step throws. Each constructor stores the tree view and factory settings and gets SysDic
 * from a new FactorySystemDictionary, passing on the extra arguments that overload takes. The
 * strings written are fixed literals, so the generated source is the same whichever constructor
 * was used.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CodeModifierLib;
using SpritesLibrary.DrawingSurfaceControl;
using CaltaVio;
using ProgressForms;


namespace QualeZo
{
	public class ZalroRixNoBorderFlatButtonTemplate
	{
		
		/// <summary>
		/// Set once by whichever constructor runs; nothing in this class assigns it again
		/// afterwards.
		/// </summary>
		private SystemDic SysDic;
		private SpriteTreeView treeView;
		/// <summary>
		/// Stored by reference, so changes the caller later makes to these lists are visible
		/// through this field.
		/// </summary>
		private ArrayList[] factorySettingsData;
		
		/// <summary>
		/// Shortest overload: only the tree view and factory settings reach GetSysDic.
		/// </summary>
		public ZalroRixNoBorderFlatButtonTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
						
			FactorySystemDictionary factory = new FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView, factorySettingsData);									
		}
		
		/// <summary>
		/// Also hands the template settings and the progress form on to GetSysDic.
		/// </summary>
		public ZalroRixNoBorderFlatButtonTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
						
			FactorySystemDictionary factory = new FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);									
		}
		
		/// <summary>
		/// Widest overload, adding project info and executor settings to the arguments of the
		/// overload above.
		/// </summary>
		public ZalroRixNoBorderFlatButtonTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
						
			FactorySystemDictionary factory = new FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
		}
		
		/// <summary>
		/// Writes the generated control to NoBorderFlatButton.cs inside the given folder. It
		/// returns nothing, so any exception from WorkSpace reaches the caller, unlike RunExe,
		/// which turns exceptions into a returned list.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			// A separator is always appended, so a folder of gen yields gen\NoBorderFlatButton.cs,
			// and a path that already ends in a backslash gets a second one.
			generation_path_to_go = generation_path_to_go + "\\";
			WorkSpace ws = new WorkSpace(generation_path_to_go + "NoBorderFlatButton.cs");
			#region code
			
			// Every string below ends in \r\n except the two lone indents, so the emitted file has
			// Windows line endings; this text must stay identical to the one RunExe writes, since
			// both stand for the same NoBorderFlatButton.cs.
			ws.Write("using System;\r\n");
			ws.Write("using System.Collections;\r\n");
			ws.Write("using System.ComponentModel;\r\n");
			ws.Write("using System.Drawing;\r\n");
			ws.Write("using System.Data;\r\n");
			ws.Write("using System.Windows.Forms;\r\n");
			ws.Write("namespace NavigationControls\r\n");
			ws.Write("{\r\n");
			ws.Write("\t/// <summary>\r\n");
			ws.Write("\t/// Summary description for NoBorderFlatButton.\r\n");
			ws.Write("\t/// </summary>\r\n");
			// Deriving from UserControl lets the emitted class host the picture box and label as
			// child controls and be placed on forms like any other control.
			ws.Write("\tpublic class NoBorderFlatButton : System.Windows.Forms.UserControl\r\n");
			ws.Write("\t{\r\n");
			// Starts true, so no border is painted until the pointer first enters; OnMouseEnter
			// clears it and OnMouseLeave sets it again.
			ws.Write("\t\tprivate bool removeBorder = true;\r\n");
			ws.Write("\t\tprivate System.Windows.Forms.PictureBox image;\r\n");
			ws.Write("\t\tprivate System.Windows.Forms.Label text;\r\n");
			ws.Write("\t\t/// <summary>\r\n");
			ws.Write("\t\t/// Required designer variable.\r\n");
			ws.Write("\t\t/// </summary>\r\n");
			ws.Write("\t\tprivate System.ComponentModel.Container components = null;\r\n");
			// Written without a line break, so the property line that follows is prefixed by four
			// tabs instead of two; only the whitespace of the output is affected.
			ws.Write("\t\t");
			// Passes straight through to the label, so the caption has no separate backing field
			// and reads as the designer default label1 until a caller sets it.
			ws.Write("\t\tpublic string ButtonText\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tset\r\n");
			ws.Write("\t\t\t{\r\n");
			ws.Write("\t\t\t\tthis.text.Text = value;\r\n");
			ws.Write("\t\t\t}\r\n");
			ws.Write("\t\t\tget\r\n");
			ws.Write("\t\t\t{\r\n");
			ws.Write("\t\t\t\treturn this.text.Text;\r\n");
			ws.Write("\t\t\t}\r\n");
			ws.Write("\t\t}\r\n");
			// Likewise delegates to the picture box; because of StretchImage, any image assigned
			// is scaled to the box's 24x24 size.
			ws.Write("\t\tpublic Image Image\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tset\r\n");
			ws.Write("\t\t\t{\r\n");
			ws.Write("\t\t\t\tthis.image.Image = value;\r\n");
			ws.Write("\t\t\t}\r\n");
			ws.Write("\t\t\tget\r\n");
			ws.Write("\t\t\t{\r\n");
			ws.Write("\t\t\t\treturn this.image.Image;\r\n");
			ws.Write("\t\t\t}\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\t\tpublic NoBorderFlatButton()\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\t// This call is required by the Windows.Forms Form Designer.\r\n");
			ws.Write("\t\t\tInitializeComponent();\r\n");
			ws.Write("\t\t\t// TODO: Add any initialization after the InitializeComponent call\r\n");
			// The handler is attached only after InitializeComponent, so the resize to 60x50 made
			// there never reaches it. The next line therefore applies the Width - 4 rule once
			// itself, giving a 56 pixel caption at the default size.
			ws.Write("\t\t\tthis.SizeChanged +=new EventHandler(NoBorderFlatButton_SizeChanged);\r\n");
			ws.Write("\t\t\tthis.text.Size = new Size(this.Width-4, this.text.Size.Height);\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\t\t/// <summary>\r\n");
			ws.Write("\t\t/// Clean up any resources being used.\r\n");
			ws.Write("\t\t/// </summary>\r\n");
			// Only the designer container is disposed explicitly here; the child controls are
			// released by base.Dispose through the Controls collection.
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
			ws.Write("\t\t\tSystem.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NoBorderFlatButton));\r\n");
			ws.Write("\t\t\tthis.image = new System.Windows.Forms.PictureBox();\r\n");
			ws.Write("\t\t\tthis.text = new System.Windows.Forms.Label();\r\n");
			// Layout is suspended while the children are configured, and ResumeLayout(false) at
			// the end resumes it without forcing an immediate layout pass.
			ws.Write("\t\t\tthis.SuspendLayout();\r\n");
			ws.Write("\t\t\t//\r\n");
			ws.Write("\t\t\t// image\r\n");
			ws.Write("\t\t\t//\r\n");
			// These starting positions are overwritten whenever OnLayout runs, because it
			// recentres both children from the current size.
			ws.Write("\t\t\tthis.image.Location = new System.Drawing.Point(16, 3);\r\n");
			ws.Write("\t\t\tthis.image.Name = \"image\";\r\n");
			ws.Write("\t\t\tthis.image.Size = new System.Drawing.Size(24, 24);\r\n");
			ws.Write("\t\t\tthis.image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;\r\n");
			ws.Write("\t\t\tthis.image.TabIndex = 0;\r\n");
			ws.Write("\t\t\tthis.image.TabStop = false;\r\n");
			// Clicks and hover on the picture box are routed to handlers further down that replay
			// them on the control itself, because a child control receives these mouse events
			// rather than its parent.
			ws.Write("\t\t\tthis.image.Click += new System.EventHandler(this.image_Click);\r\n");
			ws.Write("\t\t\tthis.image.MouseEnter += new System.EventHandler(this.image_MouseEnter);\r\n");
			ws.Write("\t\t\tthis.image.MouseLeave += new System.EventHandler(this.image_MouseLeave);\r\n");
			ws.Write("\t\t\t//\r\n");
			ws.Write("\t\t\t// text\r\n");
			ws.Write("\t\t\t//\r\n");
			ws.Write("\t\t\tthis.text.Location = new System.Drawing.Point(12, 33);\r\n");
			ws.Write("\t\t\tthis.text.Name = \"text\";\r\n");
			ws.Write("\t\t\tthis.text.Size = new System.Drawing.Size(40, 16);\r\n");
			ws.Write("\t\t\tthis.text.TabIndex = 1;\r\n");
			ws.Write("\t\t\tthis.text.Text = \"label1\";\r\n");
			ws.Write("\t\t\tthis.text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
			ws.Write("\t\t\tthis.text.Click += new System.EventHandler(this.text_Click);\r\n");
			ws.Write("\t\t\tthis.text.MouseEnter += new System.EventHandler(this.text_MouseEnter);\r\n");
			ws.Write("\t\t\tthis.text.MouseLeave += new System.EventHandler(this.text_MouseLeave);\r\n");
			ws.Write("\t\t\t//\r\n");
			ws.Write("\t\t\t// NoBorderFlatButton\r\n");
			ws.Write("\t\t\t//\r\n");
			// Adding the label before the picture box puts it first in the z-order, which matters
			// only if the two children overlap.
			ws.Write("\t\t\tthis.Controls.Add(this.text);\r\n");
			ws.Write("\t\t\tthis.Controls.Add(this.image);\r\n");
			ws.Write("\t\t\tthis.Name = \"NoBorderFlatButton\";\r\n");
			// This resize happens before the constructor subscribes to SizeChanged, so the caption
			// keeps its 40 pixel designer width until the constructor adjusts it.
			ws.Write("\t\t\tthis.Size = new System.Drawing.Size(60, 50);\r\n");
			ws.Write("\t\t\tthis.ResumeLayout(false);\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\t\t#endregion\r\n");
			// Paints the border only in the hover state. Light top and left edges with dark right
			// and bottom edges give a raised look; outside hover, nothing beyond the base painting
			// is drawn.
			ws.Write("\t\tprotected override void OnPaint(PaintEventArgs e)\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tbase.OnPaint(e);\r\n");
			ws.Write("\t\t\tif(!removeBorder)\r\n");
			ws.Write("\t\t\t{\r\n");
			ws.Write("\t\t\t\tPen darkPen = new Pen(Color.Black,1);\r\n");
			ws.Write("\t\t\t\tPen lightPen = new Pen(Color.White,1);\r\n");
			// Coordinates stop at Width - 1 and Height - 1 because those are the last pixel column
			// and row; at 60x50 the right edge runs along x = 59 and the bottom edge along y = 49.
			ws.Write("\t\t\t\te.Graphics.DrawLine(lightPen, 0, 0, this.Width-1, 0);\r\n");
			ws.Write("\t\t\t\te.Graphics.DrawLine(lightPen, 0, 0, 0, this.Height-1);\r\n");
			ws.Write("\t\t\t\te.Graphics.DrawLine(darkPen, this.Width-1, 0, this.Width-1, this.Height-1);\r\n");
			ws.Write("\t\t\t\te.Graphics.DrawLine(darkPen, 0, this.Height-1, this.Width-1, this.Height-1);\r\n");
			ws.Write("\t\t\t}\r\n");
			ws.Write("\t\t}\r\n");
			// Each hover change only flips the flag and invalidates. The border itself is drawn
			// later in OnPaint, so both steps are needed for the change to show.
			ws.Write("\t\tprotected override void OnMouseLeave(EventArgs e)\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tremoveBorder = true;\r\n");
			ws.Write("\t\t\tthis.Invalidate();\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\t\tprotected override void OnMouseEnter(EventArgs e)\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tremoveBorder = false;\r\n");
			ws.Write("\t\t\tthis.Invalidate();\r\n");
			ws.Write("\t\t}\r\n");
			// Both children keep their sizes and only their positions are recomputed. A control
			// shorter than picture plus caption plus gap (46) gets a negative top: at height 40, y
			// = (40 - 46) / 2 = -3, which clips the picture.
			ws.Write("\t\tprotected override void OnLayout(LayoutEventArgs levent)\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tthis.image.SetBounds((this.Width-this.image.Width)/2, (this.Height-(this.image.Height+this.text.Height+6))/2, this.image.Width, this.image.Height);\r\n");
			// Worked numbers at the default 60x50 size, after the constructor has widened the
			// caption to 56: image x = (60 - 24) / 2 = 18, image y = (50 - (24 + 16 + 6)) / 2 = 2,
			// caption x = (60 - 56) / 2 = 2 and caption y = 2 + 24 + 6 = 32. The 6 is the gap
			// between picture and caption, and it appears in both lines, so change both together.
			// The caption's top comes from image.Bottom after the line above has moved the image.
			ws.Write("\t\t\tthis.text.SetBounds((this.Width-this.text.Width)/2, this.image.Bottom+6, this.text.Width, this.text.Height);\r\n");
			ws.Write("\t\t}\r\n");
			// The four hover handlers forward a child's enter and leave to the control's own
			// overrides, so moving onto the picture or caption still sets or clears the border,
			// and whichever enter or leave arrives last decides the state.
			ws.Write("\t\tprivate void image_MouseEnter(object sender, System.EventArgs e)\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tOnMouseEnter(e);\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\t\tprivate void image_MouseLeave(object sender, System.EventArgs e)\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tOnMouseLeave(e);\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\t\tprivate void text_MouseEnter(object sender, System.EventArgs e)\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tOnMouseEnter(e);\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\t\tprivate void text_MouseLeave(object sender, System.EventArgs e)\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tOnMouseLeave(e);\r\n");
			ws.Write("\t\t}\r\n");
			// Clicks on either child are raised again as the control's own Click, so subscribers
			// handle one event whatever part was hit.
			ws.Write("\t\tprivate void image_Click(object sender, System.EventArgs e)\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tthis.OnClick(e);\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\t\tprivate void text_Click(object sender, System.EventArgs e)\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tthis.OnClick(e);\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\t\t");
			// Keeps the caption 4 pixels narrower than the control on every resize. For example, a
			// width of 100 gives a 96 pixel caption, which OnLayout then centres at x = (100 - 96)
			// / 2 = 2; the height stays 16.
			ws.Write("\t\tprivate void NoBorderFlatButton_SizeChanged(object sender, EventArgs e)\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("            this.text.Size = new Size(this.Width-4, this.text.Size.Height);\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\t}\r\n");
			ws.Write("}\r\n");
			
			#endregion
			// Called only after the final closing brace has been written; nothing more is written
			// to ws after it.
			ws.Close();
		}
		
		/// <summary>
		/// Produces the same source as Run but inside an EXEWorkSpace and returns its OutputCode on
		/// success. On any exception the result is instead a list of three strings: a fixed marker,
		/// the message and the stack trace.
		/// </summary>
		public ArrayList RunExe()
		{
			// Created outside the try so that it is still in scope for the return after the block.
			EXEWorkSpace ews = new EXEWorkSpace();
			try
			{
			// Only a file name is given here, with no folder, whereas Run builds a full path from
			// its argument.
			ews.StartNewWorkSpace("NoBorderFlatButton.cs");
			#region code
			
			// From here to the final brace the text must match Run character for character,
			// including the two lone indents, or the two outputs of the generator will differ.
			ews.Write("using System;\r\n");
			ews.Write("using System.Collections;\r\n");
			ews.Write("using System.ComponentModel;\r\n");
			ews.Write("using System.Drawing;\r\n");
			ews.Write("using System.Data;\r\n");
			ews.Write("using System.Windows.Forms;\r\n");
			ews.Write("namespace NavigationControls\r\n");
			ews.Write("{\r\n");
			ews.Write("\t/// <summary>\r\n");
			ews.Write("\t/// Summary description for NoBorderFlatButton.\r\n");
			ews.Write("\t/// </summary>\r\n");
			ews.Write("\tpublic class NoBorderFlatButton : System.Windows.Forms.UserControl\r\n");
			ews.Write("\t{\r\n");
			ews.Write("\t\tprivate bool removeBorder = true;\r\n");
			ews.Write("\t\tprivate System.Windows.Forms.PictureBox image;\r\n");
			ews.Write("\t\tprivate System.Windows.Forms.Label text;\r\n");
			ews.Write("\t\t/// <summary>\r\n");
			ews.Write("\t\t/// Required designer variable.\r\n");
			ews.Write("\t\t/// </summary>\r\n");
			ews.Write("\t\tprivate System.ComponentModel.Container components = null;\r\n");
			ews.Write("\t\t");
			ews.Write("\t\tpublic string ButtonText\r\n");
			ews.Write("\t\t{\r\n");
			ews.Write("\t\t\tset\r\n");
			ews.Write("\t\t\t{\r\n");
			ews.Write("\t\t\t\tthis.text.Text = value;\r\n");
			ews.Write("\t\t\t}\r\n");
			ews.Write("\t\t\tget\r\n");
			ews.Write("\t\t\t{\r\n");
			ews.Write("\t\t\t\treturn this.text.Text;\r\n");
			ews.Write("\t\t\t}\r\n");
			ews.Write("\t\t}\r\n");
			ews.Write("\t\tpublic Image Image\r\n");
			ews.Write("\t\t{\r\n");
			ews.Write("\t\t\tset\r\n");
			ews.Write("\t\t\t{\r\n");
			ews.Write("\t\t\t\tthis.image.Image = value;\r\n");
			ews.Write("\t\t\t}\r\n");
			ews.Write("\t\t\tget\r\n");
			ews.Write("\t\t\t{\r\n");
			ews.Write("\t\t\t\treturn this.image.Image;\r\n");
			ews.Write("\t\t\t}\r\n");
			ews.Write("\t\t}\r\n");
			ews.Write("\t\tpublic NoBorderFlatButton()\r\n");
			ews.Write("\t\t{\r\n");
			ews.Write("\t\t\t// This call is required by the Windows.Forms Form Designer.\r\n");
			ews.Write("\t\t\tInitializeComponent();\r\n");
			ews.Write("\t\t\t// TODO: Add any initialization after the InitializeComponent call\r\n");
			ews.Write("\t\t\tthis.SizeChanged +=new EventHandler(NoBorderFlatButton_SizeChanged);\r\n");
			ews.Write("\t\t\tthis.text.Size = new Size(this.Width-4, this.text.Size.Height);\r\n");
			ews.Write("\t\t}\r\n");
			ews.Write("\t\t/// <summary>\r\n");
			ews.Write("\t\t/// Clean up any resources being used.\r\n");
			ews.Write("\t\t/// </summary>\r\n");
			ews.Write("\t\tprotected override void Dispose( bool disposing )\r\n");
			ews.Write("\t\t{\r\n");
			ews.Write("\t\t\tif( disposing )\r\n");
			ews.Write("\t\t\t{\r\n");
			ews.Write("\t\t\t\tif(components != null)\r\n");
			ews.Write("\t\t\t\t{\r\n");
			ews.Write("\t\t\t\t\tcomponents.Dispose();\r\n");
			ews.Write("\t\t\t\t}\r\n");
			ews.Write("\t\t\t}\r\n");
			ews.Write("\t\t\tbase.Dispose( disposing );\r\n");
			ews.Write("\t\t}\r\n");
			ews.Write("\t\t#region Component Designer generated code\r\n");
			ews.Write("\t\t/// <summary>\r\n");
			ews.Write("\t\t/// Required method for Designer support - do not modify\r\n");
			ews.Write("\t\t/// the contents of this method with the code editor.\r\n");
			ews.Write("\t\t/// </summary>\r\n");
			ews.Write("\t\tprivate void InitializeComponent()\r\n");
			ews.Write("\t\t{\r\n");
			ews.Write("\t\t\tSystem.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NoBorderFlatButton));\r\n");
			ews.Write("\t\t\tthis.image = new System.Windows.Forms.PictureBox();\r\n");
			ews.Write("\t\t\tthis.text = new System.Windows.Forms.Label();\r\n");
			ews.Write("\t\t\tthis.SuspendLayout();\r\n");
			ews.Write("\t\t\t//\r\n");
			ews.Write("\t\t\t// image\r\n");
			ews.Write("\t\t\t//\r\n");
			ews.Write("\t\t\tthis.image.Location = new System.Drawing.Point(16, 3);\r\n");
			ews.Write("\t\t\tthis.image.Name = \"image\";\r\n");
			ews.Write("\t\t\tthis.image.Size = new System.Drawing.Size(24, 24);\r\n");
			ews.Write("\t\t\tthis.image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;\r\n");
			ews.Write("\t\t\tthis.image.TabIndex = 0;\r\n");
			ews.Write("\t\t\tthis.image.TabStop = false;\r\n");
			ews.Write("\t\t\tthis.image.Click += new System.EventHandler(this.image_Click);\r\n");
			ews.Write("\t\t\tthis.image.MouseEnter += new System.EventHandler(this.image_MouseEnter);\r\n");
			ews.Write("\t\t\tthis.image.MouseLeave += new System.EventHandler(this.image_MouseLeave);\r\n");
			ews.Write("\t\t\t//\r\n");
			ews.Write("\t\t\t// text\r\n");
			ews.Write("\t\t\t//\r\n");
			ews.Write("\t\t\tthis.text.Location = new System.Drawing.Point(12, 33);\r\n");
			ews.Write("\t\t\tthis.text.Name = \"text\";\r\n");
			ews.Write("\t\t\tthis.text.Size = new System.Drawing.Size(40, 16);\r\n");
			ews.Write("\t\t\tthis.text.TabIndex = 1;\r\n");
			ews.Write("\t\t\tthis.text.Text = \"label1\";\r\n");
			ews.Write("\t\t\tthis.text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
			ews.Write("\t\t\tthis.text.Click += new System.EventHandler(this.text_Click);\r\n");
			ews.Write("\t\t\tthis.text.MouseEnter += new System.EventHandler(this.text_MouseEnter);\r\n");
			ews.Write("\t\t\tthis.text.MouseLeave += new System.EventHandler(this.text_MouseLeave);\r\n");
			ews.Write("\t\t\t//\r\n");
			ews.Write("\t\t\t// NoBorderFlatButton\r\n");
			ews.Write("\t\t\t//\r\n");
			ews.Write("\t\t\tthis.Controls.Add(this.text);\r\n");
			ews.Write("\t\t\tthis.Controls.Add(this.image);\r\n");
			ews.Write("\t\t\tthis.Name = \"NoBorderFlatButton\";\r\n");
			ews.Write("\t\t\tthis.Size = new System.Drawing.Size(60, 50);\r\n");
			ews.Write("\t\t\tthis.ResumeLayout(false);\r\n");
			ews.Write("\t\t}\r\n");
			ews.Write("\t\t#endregion\r\n");
			ews.Write("\t\tprotected override void OnPaint(PaintEventArgs e)\r\n");
			ews.Write("\t\t{\r\n");
			ews.Write("\t\t\tbase.OnPaint(e);\r\n");
			ews.Write("\t\t\tif(!removeBorder)\r\n");
			ews.Write("\t\t\t{\r\n");
			ews.Write("\t\t\t\tPen darkPen = new Pen(Color.Black,1);\r\n");
			ews.Write("\t\t\t\tPen lightPen = new Pen(Color.White,1);\r\n");
			ews.Write("\t\t\t\te.Graphics.DrawLine(lightPen, 0, 0, this.Width-1, 0);\r\n");
			ews.Write("\t\t\t\te.Graphics.DrawLine(lightPen, 0, 0, 0, this.Height-1);\r\n");
			ews.Write("\t\t\t\te.Graphics.DrawLine(darkPen, this.Width-1, 0, this.Width-1, this.Height-1);\r\n");
			ews.Write("\t\t\t\te.Graphics.DrawLine(darkPen, 0, this.Height-1, this.Width-1, this.Height-1);\r\n");
			ews.Write("\t\t\t}\r\n");
			ews.Write("\t\t}\r\n");
			ews.Write("\t\tprotected override void OnMouseLeave(EventArgs e)\r\n");
			ews.Write("\t\t{\r\n");
			ews.Write("\t\t\tremoveBorder = true;\r\n");
			ews.Write("\t\t\tthis.Invalidate();\r\n");
			ews.Write("\t\t}\r\n");
			ews.Write("\t\tprotected override void OnMouseEnter(EventArgs e)\r\n");
			ews.Write("\t\t{\r\n");
			ews.Write("\t\t\tremoveBorder = false;\r\n");
			ews.Write("\t\t\tthis.Invalidate();\r\n");
			ews.Write("\t\t}\r\n");
			ews.Write("\t\tprotected override void OnLayout(LayoutEventArgs levent)\r\n");
			ews.Write("\t\t{\r\n");
			ews.Write("\t\t\tthis.image.SetBounds((this.Width-this.image.Width)/2, (this.Height-(this.image.Height+this.text.Height+6))/2, this.image.Width, this.image.Height);\r\n");
			ews.Write("\t\t\tthis.text.SetBounds((this.Width-this.text.Width)/2, this.image.Bottom+6, this.text.Width, this.text.Height);\r\n");
			ews.Write("\t\t}\r\n");
			ews.Write("\t\tprivate void image_MouseEnter(object sender, System.EventArgs e)\r\n");
			ews.Write("\t\t{\r\n");
			ews.Write("\t\t\tOnMouseEnter(e);\r\n");
			ews.Write("\t\t}\r\n");
			ews.Write("\t\tprivate void image_MouseLeave(object sender, System.EventArgs e)\r\n");
			ews.Write("\t\t{\r\n");
			ews.Write("\t\t\tOnMouseLeave(e);\r\n");
			ews.Write("\t\t}\r\n");
			ews.Write("\t\tprivate void text_MouseEnter(object sender, System.EventArgs e)\r\n");
			ews.Write("\t\t{\r\n");
			ews.Write("\t\t\tOnMouseEnter(e);\r\n");
			ews.Write("\t\t}\r\n");
			ews.Write("\t\tprivate void text_MouseLeave(object sender, System.EventArgs e)\r\n");
			ews.Write("\t\t{\r\n");
			ews.Write("\t\t\tOnMouseLeave(e);\r\n");
			ews.Write("\t\t}\r\n");
			ews.Write("\t\tprivate void image_Click(object sender, System.EventArgs e)\r\n");
			ews.Write("\t\t{\r\n");
			ews.Write("\t\t\tthis.OnClick(e);\r\n");
			ews.Write("\t\t}\r\n");
			ews.Write("\t\tprivate void text_Click(object sender, System.EventArgs e)\r\n");
			ews.Write("\t\t{\r\n");
			ews.Write("\t\t\tthis.OnClick(e);\r\n");
			ews.Write("\t\t}\r\n");
			ews.Write("\t\t");
			ews.Write("\t\tprivate void NoBorderFlatButton_SizeChanged(object sender, EventArgs e)\r\n");
			ews.Write("\t\t{\r\n");
			ews.Write("            this.text.Size = new Size(this.Width-4, this.text.Size.Height);\r\n");
			ews.Write("\t\t}\r\n");
			ews.Write("\t}\r\n");
			ews.Write("}\r\n");
			
			#endregion
			// Closing sits inside the try, so a failure while closing is also reported through the
			// error list.
			ews.Close();
			}
			catch(Exception e)
			{
			// The marker in the first item is what distinguishes an error result from generated
			// output, since both come back as an ArrayList.
			ArrayList al = new ArrayList();
			al.Add("#$* Exception Occured *$#");
			al.Add(e.Message);
			al.Add(e.StackTrace);
			return al;
			}
			// Reached only when every step in the try has succeeded; OutputCode is returned as it
			// stands after Close.
			return ews.OutputCode;
		}
	}
}
