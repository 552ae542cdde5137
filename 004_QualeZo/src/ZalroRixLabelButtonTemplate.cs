/*
 * Generates the C# source of a WinForms navigation user control named LabelButton, emitting it
 * line by line through a write callback. Run and RunExe differ only in where the text goes: a
 * LabelButton.cs file under a given folder, or an in-memory workspace whose output is returned.
 * WriteLabelButtonSource emits the class top to bottom and calls the paint and mouse helpers in
 * the order their members appear in the output. At several points the global right-to-left setting
 * picks between mirrored variants of a line, so the same generator yields left-to-right and
 * right-to-left layouts.
 */
using System;
using System.Collections;

namespace QualeZo
{
	/// <summary>
	/// Generates the source code of the LabelButton navigation control.
	/// </summary>
	public class ZalroRixLabelButtonTemplate
	{
		/// <summary>
		/// Dictionary built by the chosen constructor from the tree view and settings.
		/// </summary>
		private CaltaVio.SystemDic SysDic;
		private SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
		/// <summary>
		/// Settings data kept as passed in; each constructor stores it along with the tree view.
		/// </summary>
		private ArrayList[] factorySettingsData;

		/// <summary>
		/// The three constructors differ only in which GetSysDic overload they call, passing along
		/// whatever extra template, progress, project and executor data they receive.
		/// </summary>
		public ZalroRixLabelButtonTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary dictionary = new CaltaVio.FactorySystemDictionary();
			SysDic = dictionary.GetSysDic(treeView, factorySettingsData);
		}

		public ZalroRixLabelButtonTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary dictionary = new CaltaVio.FactorySystemDictionary();
			SysDic = dictionary.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
		}

		public ZalroRixLabelButtonTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary dictionary = new CaltaVio.FactorySystemDictionary();
			SysDic = dictionary.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
		}

		/// <summary>
		/// Read again at every branch that consults it, so each mirrored line reflects the setting
		/// at the moment that line is written.
		/// </summary>
		private static bool IsRightToLeft
		{
			get { return SystemDictionary.Internationalization.RightToLeft == 1; }
		}

		/// <summary>
		/// The folder path is given without a trailing separator, because one backslash is
		/// appended; a path already ending in a backslash ends up with two. Exceptions from writing
		/// reach the caller unchanged.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			generation_path_to_go += "\\";
			CodeModifierLib.WorkSpace workSpace = new CodeModifierLib.WorkSpace(generation_path_to_go + "LabelButton.cs");
			WriteLabelButtonSource(text => workSpace.Write(text));
			workSpace.Close();
		}

		/// <summary>
		/// On success, returns the workspace's OutputCode. On any exception, returns a three-item
		/// list instead: a fixed marker string, the exception message and its stack trace.
		/// </summary>
		public ArrayList RunExe()
		{
			CodeModifierLib.EXEWorkSpace workSpace = new CodeModifierLib.EXEWorkSpace();
			try
			{
				workSpace.StartNewWorkSpace("LabelButton.cs");
				WriteLabelButtonSource(text => workSpace.Write(text));
				workSpace.Close();
			}
			catch (Exception ex)
			{
				ArrayList error = new ArrayList();
				error.Add("#$* Exception Occured *$#");
				error.Add(ex.Message);
				error.Add(ex.StackTrace);
				return error;
			}
			return workSpace.OutputCode;
		}

		/// <summary>
		/// Appends CRLF to every line and calls write once per line, so an empty string becomes a
		/// blank line in the output.
		/// </summary>
		private static void WriteLines(Action<string> write, params string[] lines)
		{
			foreach (string line in lines)
			{
				write(line + "\r\n");
			}
		}

		/// <summary>
		/// Emits the complete file: usings, fields, properties, constructor, Dispose,
		/// InitializeComponent, the paint and mouse members, and finally the Click handler and the
		/// closing braces. Every brace opened here or in the helpers must be closed in this order,
		/// or the generated file will not compile.
		/// </summary>
		private static void WriteLabelButtonSource(Action<string> write)
		{
			WriteLines(write,
				"",
				"using System;",
				"using System.Collections;",
				"using System.ComponentModel;",
				"using System.Drawing;",
				"using System.Data;",
				"using System.Windows.Forms;",
				"using System.Drawing.Drawing2D;",
				"using System.Threading ;",
				"using System.Globalization;",
				"",
				"namespace NavigationControls",
				"{",
				"\t/// <summary>",
				"\t/// Summary description for LabelButton.",
				"\t/// </summary>",
				"\tpublic class LabelButton : System.Windows.Forms.UserControl",
				"\t{",
				"\t\tprivate System.Windows.Forms.PictureBox PicImage;",
				"",
				"\t\t/// <summary>",
				"\t\t/// Required designer variable.",
				"\t\t/// </summary>",
				"\t\tprivate System.ComponentModel.Container components = null;",
				"\t\tprivate bool removeBorder = true;",
				"\t\tprivate System.Windows.Forms.Form m_form;",
				"\t\tprivate int lIndex = 0;",
				"",
				"");

			// In the generated class, LabelText is stored in the control's Name, so the text drawn
			// by the paint code is whatever Name holds. The designer code sets that to
			// "LabelButton" until the property is assigned.
			WriteLines(write,
				"\t\tpublic string LabelText",
				"\t\t{",
				"\t\t\tset",
				"\t\t\t{",
				"\t\t\t\tthis.Name = value ;",
				"\t\t\t}",
				"\t\t\tget",
				"\t\t\t{",
				"\t\t\t\treturn this.Name;",
				"\t\t\t}",
				"\t\t}",
				"",
				"\t\tpublic Image Image",
				"\t\t{",
				"\t\t\tset",
				"\t\t\t{",
				"\t\t\t\tthis.PicImage.Image = value;",
				"\t\t\t}",
				"\t\t\tget",
				"\t\t\t{",
				"\t\t\t\treturn this.PicImage.Image;",
				"\t\t\t}",
				"\t\t}",
				"",
				"\t\tpublic int LabelIndex",
				"\t\t{",
				"\t\t\tset",
				"\t\t\t{",
				"\t\t\t\tlIndex = value;",
				"\t\t\t}",
				"\t\t\tget",
				"\t\t\t{",
				"\t\t\t\treturn lIndex;",
				"\t\t\t}",
				"\t\t}",
				"");

			WriteLines(write,
				"\t\tpublic LabelButton()",
				"\t\t{",
				"\t\t\t// This call is required by the Windows.Forms Form Designer.",
				"\t\t\tInitializeComponent();",
				"",
				"\t\t\t// TODO: Add any initialization after the InitializeComponent call",
				"",
				"\t\t}",
				"",
				"\t\t/// <summary>",
				"\t\t/// Clean up any resources being used.",
				"\t\t/// </summary>",
				"\t\tprotected override void Dispose( bool disposing )",
				"\t\t{",
				"\t\t\tif( disposing )",
				"\t\t\t{",
				"\t\t\t\tif(components != null)",
				"\t\t\t\t{",
				"\t\t\t\t\tcomponents.Dispose();",
				"\t\t\t\t}",
				"\t\t\t}",
				"\t\t\tbase.Dispose( disposing );",
				"\t\t}",
				"");

			// Builds the generated InitializeComponent body; the picture box's X position is
			// chosen by the right-to-left branch that follows.
			WriteLines(write,
				"\t\t#region Component Designer generated code",
				"\t\t/// <summary>",
				"\t\t/// Required method for Designer support - do not modify",
				"\t\t/// the contents of this method with the code editor.",
				"\t\t/// </summary>",
				"\t\tprivate void InitializeComponent()",
				"\t\t{",
				"\t\t\tthis.PicImage = new System.Windows.Forms.PictureBox();",
				"\t\t\tthis.SuspendLayout();",
				"\t\t\t//",
				"\t\t\t// PicImage",
				"\t\t\t//",
				"\t\t\tthis.PicImage.BackColor = System.Drawing.Color.Transparent;");
			// The control is 170 wide and the picture box 25 wide. At x=126 the image spans
			// 126–151, leaving 19 px to the right edge; at x=10 it sits 10 px from the left edge.
			// This places the icon at the reading-start side.
			if (IsRightToLeft)
			{
				WriteLines(write, "\t\tthis.PicImage.Location = new System.Drawing.Point(126, 0);");
			}
			else
			{
				WriteLines(write, "\t\tthis.PicImage.Location = new System.Drawing.Point(10, 0);");
			}
			// Wires Click, Paint, MouseEnter and MouseLeave to handlers emitted later by this
			// method and its helpers, so those handler names must stay in step.
			WriteLines(write,
				"",
				"\t\t\tthis.PicImage.Name = \"PicImage\";",
				"\t\t\tthis.PicImage.Size = new System.Drawing.Size(25, 25);",
				"\t\t\tthis.PicImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;",
				"\t\t\tthis.PicImage.TabIndex = 2;",
				"\t\t\tthis.PicImage.TabStop = false;",
				"\t\t\t",
				"\t\t\t//",
				"\t\t\t// LabelButton",
				"\t\t\t//",
				"\t\t\tthis.BackColor = System.Drawing.SystemColors.Control;",
				"\t\t\tthis.Controls.Add(this.PicImage);",
				"\t\t\tthis.Cursor = System.Windows.Forms.Cursors.Hand;",
				"\t\t\tthis.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));",
				"\t\t\tthis.Name = \"LabelButton\";",
				"\t\t\tthis.Size = new System.Drawing.Size(170, 25);",
				"\t\t\tthis.Click += new System.EventHandler(this.LabelButton_Click);",
				"\t\t\tthis.Paint += new System.Windows.Forms.PaintEventHandler(this.LabelButton_Paint);",
				"\t\t\tthis.MouseEnter += new System.EventHandler(this.LabelButton_MouseEnter);",
				"\t\t\tthis.MouseLeave += new System.EventHandler(this.LabelButton_MouseLeave);",
				"\t\t\tthis.ResumeLayout(false);",
				"",
				"\t\t}",
				"\t\t#endregion",
				"",
				"\t\t");

			// Paint handler, mouse overrides and OnPaint are written between InitializeComponent
			// and the Click handler, which closes the class.
			WriteLabelButtonPaint(write);
			WriteMouseHandlers(write);
			WriteOnPaint(write);

			// The generated Click handler closes the first MDI child of m_form that is a
			// NavigationForm. It then opens a new NavigationForm built from the control's Tag cast
			// to MenuItem, with m_form as its MDI parent. Any exception raised on this path is
			// caught and ignored.
			WriteLines(write,
				"\t\tprivate void LabelButton_Click(object sender, System.EventArgs e)",
				"\t\t{",
				"\t\t\ttry",
				"\t\t\t{",
				"\t\t\t\tforeach(Form f in this.m_form.MdiChildren)",
				"\t\t\t\t{",
				"\t\t\t\t\tif(f is NavigationControls.NavigationForm)",
				"\t\t\t\t\t{",
				"\t\t\t\t\t\tf.Close();",
				"\t\t\t\t\t\tbreak;",
				"\t\t\t\t\t}",
				"\t\t\t\t}",
				"\t\t\t\tNavigationForm nf = new NavigationForm((MenuItem) this.Tag);",
				"\t\t\t\tnf.MdiParent = this.m_form;",
				"\t\t\t\tnf.Show();",
				"\t\t\t}",
				"\t\t\tcatch(Exception ex)",
				"\t\t\t{;}",
				"\t\t}",
				"\t}",
				"}");
		}

		/// <summary>
		/// The generated handler paints three horizontal gradient bands: rows 0–5 in the Nav
		/// colours, rows 5 to the bottom in the Frm colours, and a 5-row Nav band starting at row
		/// 21. The label text is drawn between the second and third bands.
		/// </summary>
		private static void WriteLabelButtonPaint(Action<string> write)
		{
			WriteLines(write,
				"\t\tpublic void LabelButton_Paint(object sender, System.Windows.Forms.PaintEventArgs e)",
				"\t\t{");
			// Right-to-left swaps the two gradient colours so the gradient runs the opposite way
			// across the width. The same swap is repeated for each band.
			if (IsRightToLeft)
			{
				WriteLines(write,
					"        LinearGradientBrush GBrush = new LinearGradientBrush(",
					"\t\t\t\tnew Point(0, 0),",
					"\t\t\t\tnew Point(this.Width, 0), WinUI.Theme.NavColor1,WinUI.Theme.NavColor2);");
			}
			else
			{
				WriteLines(write,
					"\t\tLinearGradientBrush GBrush = new LinearGradientBrush(",
					"\t\t\t\tnew Point(0, 0),",
					"\t\t\t\tnew Point(this.Width, 0),WinUI.Theme.NavColor2,WinUI.Theme.NavColor1);");
			}
			WriteLines(write,
				"\t\t\t",
				"\t\t\tRectangle rect = new Rectangle(0,0,this.Width,5);",
				"\t\t\t// Fill with gradient",
				"\t\t\te.Graphics.FillRectangle(GBrush, rect);",
				"\t\t\t//************************************************************");
			if (IsRightToLeft)
			{
				WriteLines(write,
					"       LinearGradientBrush GBrush1 = new LinearGradientBrush(new Point(0, 5),",
					"\t\t\t\tnew Point(this.Width, 5),WinUI.Theme.FrmColor1,WinUI.Theme.FrmColor2);");
			}
			else
			{
				WriteLines(write,
					"\t\tLinearGradientBrush GBrush1 = new LinearGradientBrush(new Point(0, 5),",
					"\t\t\t\tnew Point(this.Width, 5),WinUI.Theme.FrmColor2, WinUI.Theme.FrmColor1);");
			}
			// The text rectangle's top is Height/2 − Font.Height/2; with Height 25 and, say, a
			// Font.Height of 14, that is 12 − 7 = 5 by integer division. Horizontal centring comes
			// from StringAlignment.Center across the full width.
			WriteLines(write,
				"\t\t\t",
				"\t\t\tRectangle rect1 = new Rectangle(0,5,this.Width ,this.Height);",
				"\t\t\t// Fill with gradient",
				"\t\t\te.Graphics.FillRectangle(GBrush1, rect1);",
				"\t\t\t//***************write",
				"\t\t\tSolidBrush drawBrush = new SolidBrush(WinUI.Theme.FrmForeD);",
				"\t\t\tStringFormat sf = new StringFormat();",
				"\t\t\t// align with center",
				"\t\t\tsf.Alignment = StringAlignment.Center;",
				"\t\t\t// set rectangle bound text",
				"\t\t\tRectangleF rectF = new",
				"\t\t\t\tRectangleF(0,this.Height/2-Font.Height/2,this.Width,this.Height);",
				"\t\t\t// output string",
				"\t\t\te.Graphics.DrawString(LabelText, this.Font, drawBrush, rectF, sf);",
				"\t\t\t//***************write");
			// For the default height of 25, the band from row 21 with height 5 reaches row 26, the
			// last row of it falling outside the control.
			if (IsRightToLeft)
			{
				WriteLines(write,
					"       LinearGradientBrush GBrush2 = new LinearGradientBrush(",
					"\t\t\t\tnew Point(0, 21),",
					"\t\t\t\tnew Point(this.Width, 21), WinUI.Theme.NavColor1 ,WinUI.Theme.NavColor2);");
			}
			else
			{
				WriteLines(write,
					"\t\tLinearGradientBrush GBrush2 = new LinearGradientBrush(",
					"\t\t\t\tnew Point(0, 21),",
					"\t\t\t\tnew Point(this.Width, 21),WinUI.Theme.NavColor2, WinUI.Theme.NavColor1);");
			}
			WriteLines(write,
				"\t\t\t",
				"\t\t\tRectangle rect2 = new Rectangle(0,21,this.Width,5);",
				"\t\t\t// Fill with gradient",
				"\t\t\te.Graphics.FillRectangle(GBrush2, rect2);",
				"\t\t}",
				"",
				"\t\t",
				"\t\t");
		}

		/// <summary>
		/// The generated overrides flip removeBorder and call Invalidate, so the next OnPaint knows
		/// whether the pointer is over the control. The two event handlers forward to those
		/// overrides.
		/// </summary>
		private static void WriteMouseHandlers(Action<string> write)
		{
			WriteLines(write,
				"\t\tprotected override void OnMouseLeave(EventArgs e)",
				"\t\t{",
				"\t\t\tremoveBorder = true;",
				"\t\t\tthis.Invalidate();",
				"\t\t}",
				"",
				"\t\tprotected override void OnMouseEnter(EventArgs e)",
				"\t\t{",
				"\t\t\tremoveBorder = false;",
				"\t\t\tthis.Invalidate();",
				"\t\t}",
				"",
				"\t\tprivate void LabelButton_MouseEnter(object sender, System.EventArgs e)",
				"\t\t{",
				"\t\t\tOnMouseEnter(e);",
				"\t\t}",
				"",
				"\t\tprivate void LabelButton_MouseLeave(object sender, System.EventArgs e)",
				"\t\t{",
				"\t\t\tOnMouseLeave(e);",
				"\t\t}");
		}

		/// <summary>
		/// The generated OnPaint calls base.OnPaint first, which raises Paint and runs
		/// LabelButton_Paint. Only afterwards, while the pointer is over the control, does it
		/// overlay a white-to-LstBack gradient from row 5 down and redraw the centred text. The
		/// overlay therefore covers the normal background rather than being covered by it.
		/// </summary>
		private static void WriteOnPaint(Action<string> write)
		{
			WriteLines(write,
				"\t\tprotected override void OnPaint(PaintEventArgs e)",
				"\t\t{",
				"\t\t\tbase.OnPaint(e);",
				"",
				"",
				"\t\t\t\tif (!removeBorder)",
				"            {");
			// As in the paint handler, right-to-left reverses the gradient's colour order so the
			// highlight fades toward the opposite side.
			if (IsRightToLeft)
			{
				WriteLines(write,
					"                LinearGradientBrush GBrush1 = new LinearGradientBrush(new Point(0, 5),",
					"                    new Point(this.Width, 5), WinUI.Theme.LstBack, Color.White);");
			}
			else
			{
				WriteLines(write,
					"\t\t        LinearGradientBrush GBrush1 = new LinearGradientBrush(new Point(0, 5),",
					"\t\t\t\t\tnew Point(this.Width, 5),Color.White, WinUI.Theme.LstBack);");
			}
			WriteLines(write,
				"                Rectangle rect1 = new Rectangle(0, 5, this.Width, this.Height);",
				"                // Fill with gradient",
				"                e.Graphics.FillRectangle(GBrush1, rect1);",
				"                SolidBrush drawBrush = new SolidBrush(WinUI.Theme.FrmForeD);",
				"                StringFormat sf = new StringFormat();",
				"                // align with center",
				"                sf.Alignment = StringAlignment.Center;",
				"                // set rectangle bound text",
				"                RectangleF rectF = new",
				"                    RectangleF(0, this.Height / 2 - Font.Height / 2, this.Width, this.Height);",
				"                // output string",
				"                e.Graphics.DrawString(LabelText, this.Font, drawBrush, rectF, sf);",
				"            }",
				"\t\t\t",
				"\t\t}",
				"");
		}
	}
}
