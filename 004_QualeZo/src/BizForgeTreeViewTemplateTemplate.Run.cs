/*
 * Writes one C# source file for each form whose first view is of type Structure. Each file holds
 * two Windows Forms classes: a tree browser named after the form, and an input dialog named after
 * the form plus Input. Run walks SysDic.Forms, opens a WorkSpace on the output path and streams
 * fixed text with Write and model-derived values with EvaluateWrite, so the calls must run in
 * exactly the order the text must appear. SystemDictionary.Internationalization.RightToLeft
 * chooses captions, anchors and positions throughout. The two classes cooperate at run time
 * through the input form's Flag, ID, ParentID, OK, NodeName and InputResponse members.
 */
using System;

using CodeModifierLib;
using WorkFlowEngine;

namespace QualeZo
{
		public partial class BizForgeTreeViewTemplateTemplate
		{
            /// <summary>
            /// Takes the output folder and returns nothing. Each qualifying form yields one file
            /// named after the form inside that folder, opened and closed within a single pass of
            /// the form loop.
            /// </summary>
            public void Run(string generation_path_to_go)
		    {
			    // A backslash is appended so that form names can be concatenated straight onto the
			    // folder. For example, C:\out becomes C:\out\, and a form named Dept is written to
			    // C:\out\Dept.cs.
			    generation_path_to_go = generation_path_to_go + @"\";
				// iii indexes the form being generated. Almost every model lookup below reads
				// SysDic.Forms[iii], and most of them read its first view, Views[0].
				for(int iii = 0;iii < SysDic.Forms.Count ; iii++)
				{
					// Skips the form named ATTACHED_VIEWS_FORM, forms with no views, and forms
					// whose first view is not a Structure view. Views.Count is tested before
					// Views[0] is read, and && short-circuits, so a form without views never
					// reaches the index. Every later use of Views[0] relies on this filter.
					if(SysDic.Forms[iii].Name != "ATTACHED_VIEWS_FORM"  && SysDic.Forms[iii].Views.Count!=0 && (SysDic.Forms[iii].Views[0].Type == "Structure" ) )
					{
						// This single WorkSpace receives both emitted classes for the form. It is
						// closed only after the last fragment, at the end of this block.
						WorkSpace ws= new WorkSpace(generation_path_to_go + SysDic.Forms[iii].Name + ".cs");
                        // Horizontal offsets used only by the input form's grid layout: shift2 is
                        // added to each control's x and shift1 is subtracted from each label's x.
                        int shift1,shift2;
               
                // With right-to-left both offsets are zero, so in each column the label sits to
                // the right of its control. Otherwise controls move right by 88 and labels left by
                // 128. Worked for column index 0 in left-to-right: control x = 40 + 0 + 88 = 128
                // and label x = 168 - 128 = 40, so the 88-wide label ends exactly where the
                // control starts. In right-to-left the 128-wide control at 40 ends at 168, where
                // the label begins.
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                shift1 = 0 ;
                shift2 = 0 ;
                }
                else
                {
                shift1 =128 ;
                shift2 = 88 ;
                }


					// Opens the tree form class. System.Data supplies the DataSet used by every
					// handler, Drawing2D supplies the gradient brush used in Paint, and
					// InteropServices supplies the DllImport attribute needed by the two user32
					// functions declared next.
					ws.Write(@"using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using Common;
using System.Drawing.Drawing2D;
using BLProvider;

namespace WinUI
{

	public class " );
					// The form name is written raw as the class name. It must therefore be a valid
					// C# identifier, and it is reused as the prefix of the input class name and of
					// the Load and Paint handler names.
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					// The two constants and the two imported functions exist for panel1_MouseDown,
					// which lets the user drag the window by its panel. The fixed controls
					// declared here are the tree, three flat action buttons, an exit button, the
					// navigation header and the panel.
					ws.Write(@" : System.Windows.Forms.Form
	{
		public const int WM_NCLBUTTONDOWN = 0xA1;
		public const int HT_CAPTION = 0x2;

		[DllImportAttribute(""user32.dll"")]
		public static extern int SendMessage(IntPtr hWnd,
			int Msg, int wParam, int lParam);
		[DllImportAttribute(""user32.dll"")]
		public static extern bool ReleaseCapture();


		private System.Windows.Forms.TreeView trvData;
		private NavigationControls.NoBorderFlatButton cmdAdd;
		private NavigationControls.NoBorderFlatButton cmdDelete;
		private NavigationControls.NoBorderFlatButton cmdEdit;
		private System.Windows.Forms.Button cmdExit;
		private NavigationControls.NavigationHeader navigationHeader;
		private System.Windows.Forms.Panel panel1;
");
// Declares one Button field, cmd plus the command name, for each command of type Others. The same
// filter and the same naming are repeated in the loops that create, configure, add and handle
// these buttons, so all of them must produce identical names.
for(int ii=0;ii< SysDic.Forms[iii].Views[0].Commands.Count ;ii++)
{
 if(  SysDic.Forms[iii].Views[0].Commands[ii].Type=="Others" )
{
					ws.Write(@"
		private System.Windows.Forms.Button cmd");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@";
");
}
}

					// Flag defaults to "NormalMode". The input form's label click handlers set
					// Flag to "SelectMode" on any Structure form they open, and tree forms written
					// by this method are such forms.
					ws.Write(@"
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		private string flag = ""NormalMode"";
		public string Flag
		{
			get
			{
				return flag;
			}
			set
			{
				flag = value;
			}
		}


		public " );


					// The constructor calls InitializeComponent before touching navigationHeader,
					// because that header is created inside InitializeComponent and this.Text is
					// assigned there. Reversing the two steps would dereference a null header and
					// copy an empty caption.
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// TODO: Add any constructor code after InitializeComponent call
			//
			this.navigationHeader.MainForm = this;
			this.navigationHeader.label.Text = this.Text;

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdAdd = new NavigationControls.NoBorderFlatButton();
			this.cmdDelete = new NavigationControls.NoBorderFlatButton();
			this.cmdEdit = new NavigationControls.NoBorderFlatButton();
			this.cmdExit = new System.Windows.Forms.Button();
			this.navigationHeader = new NavigationControls.NavigationHeader();
			this.trvData = new System.Windows.Forms.TreeView();
			this.panel1 = new System.Windows.Forms.Panel();
");
// Creates the Others buttons in the same order their fields were declared. They are configured
// further on, after the three fixed action buttons.
for(int ii=0;ii< SysDic.Forms[iii].Views[0].Commands.Count ;ii++)
{
 if(  SysDic.Forms[iii].Views[0].Commands[ii].Type=="Others" )
{
					ws.Write(@"
			this.cmd");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@" = new System.Windows.Forms.Button();
");
}
}

					// Layout is suspended on the panel and the form before any property is set. It
					// is resumed at the end of InitializeComponent, so the control bounds below
					// are applied in one pass.
					ws.Write(@"
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			//
			// cmdAdd
			//
");
					// When Executor is "EXEGeneration", the emitted code loads the button image
					// from a gif file in the working directory at run time. Otherwise it
					// references a compiled resource of the target project's Properties.Resources
					// class. The same choice is repeated for cmdEdit and cmdDelete.
					if(SysDic.Executor=="EXEGeneration")
					{
						ws.Write(
@"
		  this.cmdAdd.Image = new Bitmap(""cmdAdd.gif"");
");
					}
					else
					{
						ws.Write(@"
          this.cmdAdd.Image = global::DalrorenStudioTestProject.Properties.Resources.cmdAdd;
"
						);
					}

					// Size, back colour and tab index are the same in both text directions.
					// Caption, location and anchor follow below.
					ws.Write(@"
			this.cmdAdd.Name = ""cmdAdd"";
			this.cmdAdd.Size = new System.Drawing.Size(60, 50);
		    this.cmdAdd.BackColor = Theme.DataBtnBack;
			this.cmdAdd.TabIndex = 8;
");
					// In right-to-left the button shows an Arabic caption at x = 16 anchored
					// Top|Left. Otherwise it shows "Add" at x = 576 anchored Top|Right. Add, Edit
					// and Delete are stacked at y = 80, 144 and 208, 64 pixels apart, on the side
					// opposite the tree panel.
					if(SystemDictionary.Internationalization.RightToLeft==1)
						ws.Write(@"
			this.cmdAdd.ButtonText = ""اضافة"";
			this.cmdAdd.Location = new System.Drawing.Point(16, 80);
			this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
");
					else
						ws.Write(@"
			this.cmdAdd.ButtonText = ""Add"";
			this.cmdAdd.Location = new System.Drawing.Point(576, 80);
			this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
");
					// Every fixed button is wired to a handler that is written further down in the
					// tree class. Handler names here and there must stay identical.
					ws.Write(@"
			this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
			//
			// cmdEdit
			//
");
					// Same image-source choice as cmdAdd, using the cmdEdit picture.
					if(SysDic.Executor=="EXEGeneration")
					{
						ws.Write(
@"
		  this.cmdEdit.Image = new Bitmap(""cmdEdit.gif"");
");
					}
					else
					{
						ws.Write(@"
          this.cmdEdit.Image = global::DalrorenStudioTestProject.Properties.Resources.cmdEdit;
"
						);
					}
					// cmdEdit gets the same size and back colour as cmdAdd, and tab index 11.
					ws.Write(@"
		    this.cmdEdit.BackColor = Theme.DataBtnBack;
			this.cmdEdit.Name = ""cmdEdit"";
			this.cmdEdit.Size = new System.Drawing.Size(60, 50);
			this.cmdEdit.TabIndex = 11;
");
	// Edit sits one step below Add, at y = 144, on the same side chosen by text direction.
	if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
			this.cmdEdit.ButtonText = ""تعديل"";
			this.cmdEdit.Location = new System.Drawing.Point(16, 144);
			this.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
");
	else
					ws.Write(@"
			this.cmdEdit.ButtonText = ""Edit"";
			this.cmdEdit.Location = new System.Drawing.Point(576, 144);
			this.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
");

					// Properties of cmdDelete are emitted before its image, unlike Add and Edit;
					// the order of property assignments does not change the result.
					ws.Write(@"
			this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
			//
			// cmdDelete
			//
			this.cmdDelete.Name = ""cmdDelete"";
		    this.cmdDelete.BackColor =Theme.DataBtnBack;
			this.cmdDelete.Size = new System.Drawing.Size(60, 50);
			this.cmdDelete.TabIndex = 10;
");

					// Same image-source choice as cmdAdd, using the cmdDelete picture.
					if(SysDic.Executor=="EXEGeneration")
					{
						ws.Write(
@"
		  this.cmdDelete.Image = new Bitmap(""cmdDelete.gif"");
");
					}
					else
					{
						ws.Write(@"
          this.cmdDelete.Image = global::DalrorenStudioTestProject.Properties.Resources.cmdDelete;
"
						);
					}
								// Delete is the lowest fixed button, at y = 208. The Others
								// buttons are placed below it.
								if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
			this.cmdDelete.ButtonText = ""حذف"";
			this.cmdDelete.Location = new System.Drawing.Point(16, 208);
			this.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
");
								else
					ws.Write(@"
			this.cmdDelete.ButtonText = ""Delete"";
			this.cmdDelete.Location = new System.Drawing.Point(576, 208);
			this.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
");
					// cmdExit is later added to panel1, not to the form, so its location is
					// relative to the panel's top-left corner.
					ws.Write(@"
			this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
			//
			// cmdExit
			//
	        this.cmdExit.BackColor = Theme.FrmForeD;
			this.cmdExit.Font = new System.Drawing.Font(""Microsoft Sans Serif"", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.cmdExit.ForeColor = Theme.FrmForeL;
			this.cmdExit.Name = ""cmdExit"";
			this.cmdExit.Size = new System.Drawing.Size(64, 24);
			this.cmdExit.TabIndex = 4;
");
					
					// In right-to-left the exit button sits at x = 24 inside the panel with the
					// default anchor. Otherwise it sits at x = 432 anchored Top|Right, so it stays
					// at the panel's right edge when the panel stretches.
					if(SystemDictionary.Internationalization.RightToLeft==1)
						ws.Write(@"
			this.cmdExit.Text = ""خروج"";
			this.cmdExit.Location = new System.Drawing.Point(24, 16);
");
					else	
						ws.Write(@"
			this.cmdExit.Text = ""Exit"";
			this.cmdExit.Location = new System.Drawing.Point(432, 16);
			this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
");

					// Wires the exit handler, which simply closes the form.
					ws.Write(@"
			this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
");

// Counts Others buttons placed so far. It starts at 1 so that the first one lands at y = 248, one
// 40-pixel step below cmdDelete at 208.
int otherBtnIndex = 1;

					ws.Write(@"

");		
// Caption overrides. These assignments are emitted after the built-in captions, so at run time the
// DisplayName of an Add, Edit or Delete command replaces the default text. If several commands
// share a type, the last one emitted wins. Commands of other types write nothing here.
for (int ii=0 ; ii< SysDic.Forms[iii].Views[0].Commands.Count;ii++)
{
	 if( SysDic.Forms[iii].Views[0].Commands[ii].Type=="Add" )
		{

					ws.Write(@"
         this.cmdAdd.ButtonText = """);
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].DisplayName);
					ws.Write(@""";
");
		}

		if(SysDic.Forms[iii].Views[0].Commands[ii].Type=="Edit")
		{
					ws.Write(@"
         this.cmdEdit.ButtonText = """);
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].DisplayName);
					ws.Write(@""";
");
		}
		 if( SysDic.Forms[iii].Views[0].Commands[ii].Type=="Delete" )
		{
					ws.Write(@"
         this.cmdDelete.ButtonText = """);
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].DisplayName);
					ws.Write(@""";
");
	   }
}

					// Spacer between the caption overrides and the Others button setup in the
					// emitted text.
					ws.Write(@"


");
// Configures each Others button. Its x is 576 in both text directions, its y advances by 40 per
// Others button, and its caption is the command's DisplayName.
for (int ii=0 ; ii< SysDic.Forms[iii].Views[0].Commands.Count;ii++)
{	
if(  SysDic.Forms[iii].Views[0].Commands[ii].Type=="Others"){
					ws.Write(@"
			//
			// cmd");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@"
			//
	        this.cmd");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@".BackColor = Theme.DataBtnBack;
			this.cmd");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@".Font = new System.Drawing.Font(""Microsoft Sans Serif"", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.cmd");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@".ForeColor = Theme.FrmForeD;
			this.cmd");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@".Location = new System.Drawing.Point(576, ");
					// Worked y values: the first Others button gives 208 + 40×1 = 248, the second
					// 288 and the third 328.
					ws.EvaluateWrite(208+40*otherBtnIndex);
					
					ws.Write(@");
			this.cmd");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@".Name = ""cmd");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@""";
			this.cmd");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@".Size = new System.Drawing.Size(96, 32);
			this.cmd");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@".TabIndex = ");
					// TabIndex uses the command's position in the whole Commands list, not its
					// rank among Others buttons. With commands [Add, Print], for example, Print
					// gets 5 + 1 = 6, while its y is still 248.
					ws.EvaluateWrite(5+ii);
					ws.Write(@";
			this.cmd");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@".Text = """);
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].DisplayName);
					ws.Write(@""";
			this.cmd");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@".Click += new System.EventHandler(this.cmd");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@"_Click);
");
// Advanced only inside the Others branch, so other command types leave no vertical gaps.
otherBtnIndex= otherBtnIndex+1;
}}

					// The header is docked to the top of the form. Its RightToLeft follows the
					// global setting.
					ws.Write(@"
			//
			// navigationHeader
			//
			this.navigationHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.navigationHeader.Location = new System.Drawing.Point(0, 0);
			this.navigationHeader.MainForm = null;
			this.navigationHeader.Name = ""navigationHeader"";
");
						// The header's RightToLeft is Yes only when the setting is 1; every other
						// value gives No.
						if(SystemDictionary.Internationalization.RightToLeft==1)
							ws.Write(@"
		this.navigationHeader.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
");
						else
							ws.Write(@"
		this.navigationHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;
");
					// The tree is anchored to all four sides of panel1, and panel1 to all four
					// sides of the form. When the form is maximised, both stretch together.
					ws.Write(@"
			this.navigationHeader.Size = new System.Drawing.Size(650, 29);
			this.navigationHeader.TabIndex = 7;
			//
			// trvData
			//
			this.trvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.trvData.ImageIndex = -1;
			this.trvData.Location = new System.Drawing.Point(24, 56);
			this.trvData.Name = ""trvData"";
			this.trvData.SelectedImageIndex = -1;
			this.trvData.Size = new System.Drawing.Size(472, 384);
			this.trvData.TabIndex = 6;
			//
			// panel1
			//

			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = Theme.PnlBack;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.cmdExit);
			this.panel1.Controls.Add(this.trvData);
");
							// The panel's x leaves room for the action buttons. In right-to-left
							// the buttons end at 16 + 60 = 76 and the panel starts at 104. In
							// left-to-right the 528-wide panel at 24 ends at 552, before the
							// buttons at 576.
							if(SystemDictionary.Internationalization.RightToLeft==1)
								ws.Write(@"
			this.panel1.Location = new System.Drawing.Point(104, 48);
");
							else
								ws.Write(@"
           	this.panel1.Location = new System.Drawing.Point(24, 48);
");
	
					// MouseDown on the panel starts a window drag. The comment header that follows
					// is finished with the form name.
					ws.Write(@"
			this.panel1.Name = ""panel1"";
			this.panel1.Size = new System.Drawing.Size(528, 454);
			this.panel1.TabIndex = 6;
			this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
			//
			// ");


					// Form-level setup. The fixed action buttons, header and panel are children of
					// the form itself, while the tree and the exit button live inside panel1.
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(235)), ((System.Byte)(226)));
			this.ClientSize = new System.Drawing.Size(650, 536);
			this.Controls.Add(this.cmdEdit);
			this.Controls.Add(this.cmdDelete);
			this.Controls.Add(this.cmdAdd);
			this.Controls.Add(this.navigationHeader);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
");
// Others buttons are also added straight to the form, next to the fixed action buttons.
for ( int ii=0 ; ii<SysDic.Forms[iii].Views[0].Commands.Count ; ii++)
{	if(SysDic.Forms[iii].Views[0].Commands[ii].Type=="Others")
	{

					ws.Write(@"
			this.Controls.Add(this.cmd");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@");
");
	}
}

					// Name and Text are both the raw form name. The constructor later copies this
					// Text into the header label.
					ws.Write(@"
			this.Name = """);

					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@""";
			this.Text = """);


					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@""";
");

					// Mirrors the form layout when the setting is 1.
					if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
");
					else
						ws.Write(@"
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
");

					// The form starts maximised, hides its control box and taskbar entry, and
					// wires Load and Paint to handlers named after the form.
					ws.Write(@"
			this.ShowInTaskbar = false;
			this.ControlBox = false;
            this.MinimizeBox = false;
           // this.MaximizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.");


					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.");


					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"_Paint);
			
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void " );
					// Load only calls FillTree. FillTree clears the nodes, then asks GetTree with
					// -1 for the root rows. -1 means "no parent" across both classes: cmdAdd_Click
					// passes it as ParentID for a first root, and frm_FormClosed tests it to add a
					// node at top level.
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"_Load(object sender, System.EventArgs e)
		{
			FillTree();
		}
		private void FillTree()
		{
			DataSet ds = new DataSet();
			trvData.Nodes.Clear();
				BL");
					// The business class is always BL followed by the view's entity name. The tree
					// query is GetTree followed by the same name.
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@" bl = new BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@"();
			ds = bl.GetTree");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@"(-1);
			
			for (int i = 0 ; i < ds.Tables[0].Rows.Count ; i++)
			{
				TreeData trv = new TreeData();
				trv.ID = (long) ds.Tables[0].Rows[i][""ID""];
" );
		// Looks for self-referencing lookup fields: a LookUp relation whose related entity is the
		// view's own entity. Such a column holds the parent ID and is read into PID. This loop has
		// no break, so one PID line is written per such field and the last one wins at run time.
		// The generator's i here is unrelated to the i inside the emitted text, which is the
		// emitted row index.
		for (int i =0; i < SysDic.Forms[iii].Views[0].ViewBizEntity.Fields.Count; i++)

		{
			if(SysDic.Forms[iii].Views[0].ViewBizEntity.Fields[i].IsRelational  && SysDic.Forms[iii].Views[0].ViewBizEntity.Fields[i].RelationType=="LookUp")
				if(SysDic.Forms[iii].Views[0].ViewBizEntity.Fields[i].RelatedBizEntity.ID == SysDic.Forms[iii].Views[0].ViewBizEntity.ID)
				{
					ws.Write(@"
				trv.PID =(long) ds.Tables[0].Rows[i][""");
				ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Fields[i].Name);
				ws.Write(@"""];
");
}
}
		// The node caption comes from the entity's MainField column when one is defined, otherwise
		// from the ID column. Both are converted with ToString.
		if(SysDic.Forms[iii].Views[0].ViewBizEntity.MainField != null)
				{
					ws.Write(@"
					trv.Value = ds.Tables[0].Rows[i][""");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.MainField.Name);
					ws.Write(@"""].ToString();
");
				}
				else
				{
					ws.Write(@"
				trv.Value = ds.Tables[0].Rows[i][""ID""].ToString();
");
				}
					// Each root is added, then filled recursively. Loading N nodes costs N + 1
					// GetTree calls: one for the roots plus one per node asking for its children.
					ws.Write(@"
				trv.Text = trv.Value;
				trvData.Nodes.Add(trv);
				FillTreeViewNodes(trv);
			}

			
		}
		private void FillTreeViewNodes(TreeData trData)
		{
			DataSet ds = new DataSet();
				BL");
					// FillTreeViewNodes asks GetTree for the children of trData.ID and recurses
					// into each child. Recursion ends at nodes whose query returns no rows.
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@" bl = new BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@"();
			ds = bl.GetTree");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@"(trData.ID);
			for (int i = 0 ; i < ds.Tables[0].Rows.Count ; i++)
			{
				TreeData trv = new TreeData();
				trv.ID = (long) ds.Tables[0].Rows[i][""ID""];
");
		// Same PID lookup as in FillTree, but this loop stops at the first self-referencing field.
		for (int i =0; i < SysDic.Forms[iii].Views[0].ViewBizEntity.Fields.Count; i++)

		{
			if(SysDic.Forms[iii].Views[0].ViewBizEntity.Fields[i].IsRelational  && SysDic.Forms[iii].Views[0].ViewBizEntity.Fields[i].RelationType=="LookUp")

				if(SysDic.Forms[iii].Views[0].ViewBizEntity.Fields[i].RelatedBizEntity.ID == SysDic.Forms[iii].Views[0].ViewBizEntity.ID)
				{
					ws.Write(@"
				trv.PID = (long) ds.Tables[0].Rows[i][""");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Fields[i].Name);
					ws.Write(@"""];
");
					// Leaves the field loop after the first self-referencing lookup field, so only
					// one PID line is written.
					break;
				}
			}
			// Same caption rule as for roots: MainField when defined, otherwise ID.
			if(SysDic.Forms[iii].Views[0].ViewBizEntity.MainField != null)
				{
					ws.Write(@"
			        trv.Value = ds.Tables[0].Rows[i][""");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.MainField.Name);
					ws.Write(@"""].ToString();
");
				}
				else
				{
					ws.Write(@"
				trv.Value = ds.Tables[0].Rows[i][""ID""].ToString();
");
				}
					// Closes FillTreeViewNodes and opens cmdAdd_Click. The click checks three
					// cases in order: empty tree, no selection, or a selected parent.
					ws.Write(@"
				trv.Text = trv.Value;
				trData.Nodes.Add(trv);
				FillTreeViewNodes(trv);
				
			}
			
		}
		private void cmdAdd_Click(object sender,System.EventArgs e)
		{
			DataSet ds = new DataSet();
			TreeData ParentTreeNode = new TreeData();
			if (trvData.Nodes.Count == 0)
			{
				" );
					// With an empty tree, the first record becomes a root with ParentID -1 and no
					// selection is needed. The input form is stored in this.Tag and its Closed
					// event goes to frm_FormClosed, which reads it back from Tag. Show is
					// modeless, so the outcome is handled only when that form closes.
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"Input ib = new ");
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"Input();
				ib.Closed += new EventHandler(frm_FormClosed);
				ib.Flag = ""Add"";
				ib.ParentID = -1;
				ib.MdiParent = this.MdiParent;
				this.Tag = ib;
				ib.Show();
				
			}
			else if (trvData.SelectedNode == null)
			{
");
				// With existing nodes but no selection, the user is told to choose a level to add
				// under. The right-to-left setting picks the language of the message.
				if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
				MessageBox.Show(""الرجاء إختيار الدرجة التي تريد الاضافة تحتها"");
");
				else
					ws.Write(@"
				MessageBox.Show(""Please Choose the level under which you want to add"");
");
					ws.Write(@"
			}
			else
			{
				" );
					// With a selection, the new record's ParentID is the selected node's ID, and
					// frm_FormClosed later adds the new node under that same selected node.
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"Input ib = new ");
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"Input();
				ib.Closed += new EventHandler(frm_FormClosed);
				ParentTreeNode = (TreeData)trvData.SelectedNode;
				ib.Flag = ""Add"";
				ib.ParentID = ParentTreeNode.ID;
				ib.MdiParent = this.MdiParent;
				this.Tag = ib;
				ib.Show();
				
				
			}
			
		}
		private void cmdEdit_Click(object sender,System.EventArgs e)
		{
			DataSet ds = new DataSet();
			TreeData SelectedTreeNode = new TreeData();
			SelectedTreeNode = (TreeData)trvData.SelectedNode;
			if( trvData.SelectedNode == null)
			{
");
									// cmdEdit_Click refuses to open without a selection. The
									// message language again follows the text direction.
									if(SystemDictionary.Internationalization.RightToLeft==1)
				ws.Write(@"
				MessageBox.Show(""عليك الاختيار أولا"");
");
									else
				ws.Write(@"
				MessageBox.Show(""You must make a selection first"");
");
					ws.Write(@"
			}
			else
			{

				" );
					// Editing passes the node's own ID and its PID as ParentID, with Flag "Edit".
					// The input form uses Flag to choose PopulateForm and the Edit branch of its
					// OK handler.
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"Input ib = new ");
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"Input();
				ib.Closed += new EventHandler(frm_FormClosed);
				ib.Flag = ""Edit"";
				ib.ID = SelectedTreeNode.ID;
				ib.ParentID = SelectedTreeNode.PID;
				ib.MdiParent = this.MdiParent;
				this.Tag = ib;
				ib.Show();
				
			}
			

		}
		private void cmdDelete_Click(object sender,System.EventArgs e)
		{
			DataSet ds = new DataSet();
			TreeData SelectedTreeNode = new TreeData();
			if( trvData.SelectedNode == null)
			{
");
												// cmdDelete_Click needs a selection, then asks
												// ValidateDelete, then asks the user to confirm.
												// Deletion happens only when all three pass.
												if(SystemDictionary.Internationalization.RightToLeft==1)
				ws.Write(@"
				MessageBox.Show(""عليك الاختيار أولا"");
");
												else
				ws.Write(@"
				MessageBox.Show(""You must make a selection first"");
");
					ws.Write(@"
			}
			else
			{
				if (ValidateDelete())
				{
");

					// The confirmation is a Yes/No warning box. Any answer other than Yes leaves
					// the data untouched.
					if(SystemDictionary.Internationalization.RightToLeft==1)
						ws.Write(@"
						if (MessageBox.Show(""هل أنت متأكد من أنك تريد الحذف؟"",""تحذير"",MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.Yes)
					{
");
					else
						ws.Write(@"
						if (MessageBox.Show(""Are you sure you want to delete this item?"",""Warning"",MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.Yes)
					{
");
					// The delete call is named after the view, Delete plus Views[0].Name, while
					// the business class is named after the entity. Both names must exist in the
					// business layer.
					ws.Write(@"
						SelectedTreeNode = (TreeData) trvData.SelectedNode;
							BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@" bl = new BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@"();
						ds = bl.Delete");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Name);
					ws.Write(@"(SelectedTreeNode.ID);
");
// Success message in the language chosen by text direction.
if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
					MessageBox.Show(""تم الحذف بنجاح"");
");
else
					ws.Write(@"
					MessageBox.Show(""Deleted Successfully..."");
");
			
						// After deletion, only the node is removed locally and the tree is not
						// reloaded. A root is removed from the tree's own nodes.
						ws.Write(@"
						TreeNode parent = SelectedTreeNode.Parent;
						if(parent != null)
							{parent.Nodes.Remove(SelectedTreeNode);}
						else
							{trvData.Nodes.Remove(SelectedTreeNode);}
						this.Refresh();
					}
				}
				else
				{
");
					// ValidateDelete returned false: the user is told the item is in use
					// elsewhere, and nothing is removed.
					if(SystemDictionary.Internationalization.RightToLeft==1)
						ws.Write(@"
					MessageBox.Show(""لا تستطيع حذف هذا العنصر لأنه مستخدم في أماكن أخرى"");
");
					else
						ws.Write(@"
					MessageBox.Show(""You can not delete this item;it is used in the system"");
");
					// Closes cmdDelete_Click and writes cmdExit_Click, which only closes the form.
					ws.Write(@"

				}
			}
			
		}
		private void cmdExit_Click(object sender,System.EventArgs e)
		{
			this.Close();
		}
");
// For each Others command, a click handler opens the input form with ShowDialog. Because the
// dialog is modal, the result is read right after it returns. On OK the handler calls a business
// method named exactly like the command, passing InputResponse as an array, then reloads the whole
// tree with FillTree. Add and Edit instead patch single nodes.
for(int ii=0;ii< SysDic.Forms[iii].Views[0].Commands.Count ;ii++)
{
 if(  SysDic.Forms[iii].Views[0].Commands[ii].Type=="Others" )
{

					ws.Write(@"
		private void cmd");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@"_Click(object sender,System.EventArgs e)
		{
			DataSet ds = new DataSet();
			TreeData SelectedTreeNode = new TreeData();
			SelectedTreeNode = (TreeData)trvData.SelectedNode;
			if( trvData.SelectedNode == null)
			{
");
if(SystemDictionary.Internationalization.RightToLeft==1)
				ws.Write(@"
				MessageBox.Show(""عليك الاختيار أولا"");
");
else
				ws.Write(@"
				MessageBox.Show(""You must make a selection first"");
");
					ws.Write(@"
			}
			else
			{
				" );
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"Input ib = new ");
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"Input();
				ib.Flag = """);
					// The command name becomes the input form's Flag. It must match the else-if
					// branches emitted in the input form's Load handler and cmdOK_Click, or the
					// dialog would neither load data nor collect responses.
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@""";
				ib.ID = SelectedTreeNode.ID;
				ib.ParentID = SelectedTreeNode.PID;
				ib.ShowDialog();
				if (ib.OK)
				{
						BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@" bl = new BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@"();
					ds = bl.");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@"(ib.InputResponse.ToArray());
					FillTree();
				}
				
			}
		}
");

		}
}
					// ValidateDelete asks ValidateDelete plus entity name with the selected ID. It
					// casts SelectedNode to TreeData, so every node in trvData must be a TreeData,
					// which FillTree, FillTreeViewNodes and frm_FormClosed all ensure.
					// panel1_MouseDown releases mouse capture and sends WM_NCLBUTTONDOWN with
					// HT_CAPTION, making Windows treat a left press on the panel as a press on the
					// title bar and start a window move.
					ws.Write(@"
		private bool ValidateDelete()
		{
			BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@" bl = new BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@"();
			if (!(bl.ValidateDelete");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@"(((TreeData)trvData.SelectedNode).ID)))
			return false ;
			return true;
		}
		private void panel1_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				ReleaseCapture();
				SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
			}
		}

		void frm_FormClosed(object sender, EventArgs e)
		{
			DataSet ds = new DataSet();
			"
					);

					// frm_FormClosed reads the input form back from this.Tag rather than from
					// sender, and unsubscribes first so the handler cannot pile up on a reused
					// form.
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"Input ib = (");
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"Input)this.Tag;
			ib.Closed -= new EventHandler(frm_FormClosed);

			if(ib.OK)
			{
				if(ib.Flag == ""Add"")
				{
					//BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@" bl = new BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@"();
					//ds = bl.Add");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Name);
					ws.Write(@"(ib.InputResponse.ToArray());
					TreeData trv = new TreeData();
					trv.ID = ib.ID;
					trv.PID = (long) ib.ParentID;
					trv.Value = ib.NodeName;
					trv.Text = trv.Value;
					if(trv.PID == -1)
					{
						trvData.Nodes.Add(trv);
						trvData.ExpandAll();
						trvData.SelectedNode = trv;
					}
					else
					{
						trvData.SelectedNode.Nodes.Add(trv);
						trvData.SelectedNode.Expand();
						trvData.SelectedNode = trv;
					}
                    this.Refresh();
				}
				else
				{
					BL");
					// Edit is saved here, not in the input form, whose OK handler only fills
					// InputResponse for Edit. After the Edit call, the selected node is renamed to
					// NodeName without reloading the tree.
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@" bl = new BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@"();
					ds = bl.Edit");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Name);
					ws.Write(@"(ib.InputResponse.ToArray());
					trvData.SelectedNode.Text = ib.NodeName;
					this.Refresh();
				}
                                Updator.FormName = """);
					// After any successful dialog, Updator.FormName is set to this form's name and
					// Updator.UpdateData is run through Invoke on the form's thread. Tag is
					// cleared in every case, accepted or not.
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@""";
                                this.Invoke(new MethodInvoker(delegate() { Updator.UpdateData(); }));
			}
			this.Tag = null;
		}
		 private void ");


					// Paint fills the whole client rectangle with a horizontal gradient. The two
					// theme colours swap ends with text direction, so the gradient is mirrored for
					// right-to-left.
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
");
									if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
                 LinearGradientBrush GBrush = new LinearGradientBrush(
                new Point(0, 0),
                new Point(this.Width, 0), Theme.FrmColor1, Theme.FrmColor2);
");
else
					ws.Write(@"
		        LinearGradientBrush GBrush = new LinearGradientBrush(
                new Point(0, 0),
                new Point(this.Width, 0), Theme.FrmColor2, Theme.FrmColor1);
");
					ws.Write(@"
           
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            // Fill with gradient
            e.Graphics.FillRectangle(GBrush, rect);
		}
      
	}
	public class " );


					// Opens the input class. NodeName is a public field that the tree form reads
					// after the dialog closes, to caption a new or renamed node.
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"Input : System.Windows.Forms.Form
	{
		public string NodeName="""";
");
				// varcnt1 counts the input controls to lay out and feeds GetColRowNum. varcnt2 is
				// the current row and varcnt3 the current column during layout. Columns are filled
				// from the last one down to the first.
				int varcnt1 = 0;
				int varcnt2 = 0;
				int varcnt3 = 0;

					// txtID and lblID are always declared, and they are counted in varcnt1 even
					// though they are placed outside the grid.
					ws.Write(@"
		private System.Windows.Forms.TextBox txtID;
		private System.Windows.Forms.Label   lblID;
");
				varcnt1++;

				// One declaration set per view field. A relational LookUp field gets a ComboBox,
				// Label and ErrorProvider. String and number types get a TextBox, Label and
				// ErrorProvider. A bit field gets only a CheckBox, whose own Text serves as its
				// caption. Date types get a DateTimePicker and a Label with no ErrorProvider. Any
				// other data type gets nothing and is not counted.
				for(int i=0; i< SysDic.Forms[iii].Views[0].Fields.Count;i++)
				{
					if(SysDic.Forms[iii].Views[0].Fields[i].IsRelational)
					{
					if(SysDic.Forms[iii].Views[0].Fields[i].RelationType=="LookUp")
					{
					ws.Write(@"
		private System.Windows.Forms.ComboBox  cmb");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@";
		private System.Windows.Forms.Label   lbl");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@";
		private System.Windows.Forms.ErrorProvider err");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@";
");
					varcnt1++;
					}
						// continue keeps every relational field away from the DataType switch, so
						// a relational field that is not a LookUp gets no control at all.
						continue;
					}
					switch(SysDic.Forms[iii].Views[0].Fields[i].DataType)
					{
					case "String":
					case "Integer":
					case "Float":
					case "SmallInteger":
					case "BigInteger":
					ws.Write(@"
		private System.Windows.Forms.TextBox  txt");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@";
		private System.Windows.Forms.Label   lbl");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@";
		private System.Windows.Forms.ErrorProvider err");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@";
");
					varcnt1++;
					break;

					case "bit":
					ws.Write(@"
		private System.Windows.Forms.CheckBox  chk");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@";
");
					varcnt1++;
					break;

					case "DateTime":
					case "Date":
					case "Time":
					ws.Write(@"
		private System.Windows.Forms.DateTimePicker  dt");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@";
		private System.Windows.Forms.Label   lbl");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@";
");
					varcnt1++;
					break;
				}

				}

					ws.Write(@"

");

				// GetColRowNum's result is read as rows at index 0 and columns at index 1. varcnt3
				// starts at the column count, so the first field lands in the column with the
				// largest x.
				int [] RowsCols = GetColRowNum(varcnt1);
				int RowNum = RowsCols[0];
				int ColNum = RowsCols[1];
				varcnt3 = ColNum;

					// Declares the fixed controls of the dialog: cmdOK, cmdCancel, cmdClear, the
					// header and the panel.
					ws.Write(@"

		private NavigationControls.NoBorderFlatButton cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private NavigationControls.NavigationHeader navigationHeader;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button cmdClear;
		private System.ComponentModel.Container components = null;

		public " );


					// The constructor follows the same header wiring as the tree form. ID,
					// ParentID and Flag are set by the tree form before showing the dialog. OK
					// starts false, so closing any way other than a successful OK reports no
					// result. InputResponse is the ordered argument list that the business calls
					// receive as an array.
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"Input()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.navigationHeader.MainForm = this;
			this.navigationHeader.label.Text = this.Text;

		}
		public long ID
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
	
		}
		private long id;
		public long ParentID
		{
			get
			{
				return parentID;
			}
			set
			{
				parentID = value;
			}
		}
		private long parentID;
		public string Flag
		{
			get
			{
				return flag;
			}
			set
			{
				flag = value;
			}
	
		}
		private string flag;
		public bool OK
		{
			get
			{
				return ok;
			}
			set
			{
				ok = value;
			}
	
		}
		private bool ok = false;
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
				components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private ArrayList inputResponse = new ArrayList();
		public ArrayList InputResponse
		{
			get
			{
				return inputResponse;
			}
			set
			{
				inputResponse = value;
			}
			
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		this.txtID = new System.Windows.Forms.TextBox();
		this.lblID = new System.Windows.Forms.Label();
");
		// The creation loop mirrors the declaration loop exactly. The prefixes cmb, txt, chk, dt,
		// lbl and err must match, or the emitted code would assign undeclared fields.
		for(int i=0; i< SysDic.Forms[iii].Views[0].Fields.Count;i++)
				{
					if(SysDic.Forms[iii].Views[0].Fields[i].IsRelational)
					{
					switch(SysDic.Forms[iii].Views[0].Fields[i].RelationType)
					{
					    case "LookUp":
						ws.Write(@"
		this.");
					ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@" = new System.Windows.Forms.ComboBox();
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@" = new System.Windows.Forms.Label();
  		this.");
					ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@" = new System.Windows.Forms.ErrorProvider();
");
					break;

					}
					}
					else
	{
					switch(SysDic.Forms[iii].Views[0].Fields[i].DataType)
					{
					case "String":
					case "Integer":
					case "Float":
					case "SmallInteger":
					case "BigInteger":
						ws.Write(@"
		this.");
					ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@"=new System.Windows.Forms.TextBox();
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@" = new System.Windows.Forms.Label();
  		this.");
					ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@" = new System.Windows.Forms.ErrorProvider();
");
					break;

					case "bit":
						ws.Write(@"
	     	this.");
					ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@"=new System.Windows.Forms.CheckBox();
");
					break;

					case "DateTime":
					case "Date":
					case "Time":
						ws.Write(@"
		this.");
					ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@"= new System.Windows.Forms.DateTimePicker();
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@" = new System.Windows.Forms.Label();
");
					break;
					}
	}
				}

					// Creates the fixed controls and suspends layout until the end of
					// InitializeComponent.
					ws.Write(@"
		this.navigationHeader = new NavigationControls.NavigationHeader();
		this.panel1 = new System.Windows.Forms.Panel();
		this.cmdOK = new NavigationControls.NoBorderFlatButton();
		this.cmdCancel = new System.Windows.Forms.Button();
		this.cmdClear = new System.Windows.Forms.Button();
		this.panel1.SuspendLayout();
		this.SuspendLayout();
		//
		// navigationHeader
		//
		this.navigationHeader.Dock = System.Windows.Forms.DockStyle.Top;
		this.navigationHeader.Location = new System.Drawing.Point(0, 0);
		this.navigationHeader.MainForm = null;
		this.navigationHeader.Name = ""navigationHeader"";
");
						// The dialog header's RightToLeft follows the same setting as the tree
						// form's header.
						if(SystemDictionary.Internationalization.RightToLeft==1)
							ws.Write(@"
		this.navigationHeader.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
");
						else
							ws.Write(@"
		this.navigationHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;
");
					// txtID and lblID are created disabled and hidden. txtID still carries the
					// record ID used by PopulateForm, GetParamsAsXml and the InputResponse
					// builders.
					ws.Write(@"
        this.navigationHeader.Size = new System.Drawing.Size(482, 29);
		this.navigationHeader.TabIndex = 5;
		//
		// txtID
		//
		this.txtID.Enabled = false;
		this.txtID.Location = new System.Drawing.Point(256, 8);
		this.txtID.Name = ""txtID"";
		this.txtID.Size = new System.Drawing.Size(128, 20);
		this.txtID.TabIndex = 9;
		this.txtID.Text = """";
		this.txtID.Enabled = false;
		this.txtID.Visible = false;
		//
		// lblID
		//
		this.lblID.BackColor = System.Drawing.Color.Transparent;
		this.lblID.ForeColor = Theme.FrmForeD;
		this.lblID.Font = new System.Drawing.Font(""Microsoft Sans Serif"", 8.25F);
		this.lblID.Location = new System.Drawing.Point(384, 8);
		this.lblID.Name = ""lblID"";
		this.lblID.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.lblID.Size = new System.Drawing.Size(88, 20);
		this.lblID.TabIndex = 10;
		this.lblID.Text = ""الرقم"";
		this.lblID.Visible = false;
		this.lblID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
");
								// Grid layout. Each control is placed at the current column and
								// row, then the row advances and wraps into the next column to the
								// left. Only fields that received a control take a slot.
								for(int i=0; i< SysDic.Forms[iii].Views[0].Fields.Count;i++)
				{
							if(SysDic.Forms[iii].Views[0].Fields[i].IsRelational)
							{
					switch(SysDic.Forms[iii].Views[0].Fields[i].RelationType)
					{
					case "LookUp":

					ws.Write(@"
		//
		// ");

					ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@"
		//
		this.");
					ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Location = new System.Drawing.Point(");
					// Worked for a 2-column grid in left-to-right, first field: x = 40 + (2 -
					// 1)×224 + 88 = 352 and y = 48 + 0×32 = 48. Right-to-left gives x = 264.
					ws.EvaluateWrite(40+((varcnt3-1)*224+shift2));
					ws.Write(@",");
					ws.EvaluateWrite(48+varcnt2*32);
					ws.Write(@");
		this.");
					ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.");
					ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Name = """);
					ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@""";
		this.");
					ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Size = new System.Drawing.Size(128, 20);
		this.");
					ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".TabIndex = 0;
		this.");
					ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Text = """";
		//
		// ");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@"
		//
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".BackColor = System.Drawing.Color.Transparent;
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Font = new System.Drawing.Font(""Microsoft Sans Serif"", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".ForeColor = Theme.FrmForeD;
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Location = new System.Drawing.Point(");
					// Worked for the same slot: label x = 168 + 224 - 128 = 264 in left-to-right,
					// just left of the control at 352. Right-to-left gives 392, just right of the
					// control ending at 264 + 128.
					ws.EvaluateWrite(168+((varcnt3-1)*224-shift1));
					ws.Write(@",");
					ws.EvaluateWrite(48+varcnt2*32);
					ws.Write(@");
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Name = """);
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@""";
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Size = new System.Drawing.Size(88, 20);
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".TabIndex = 0;
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Text = """);
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[i].DisplayName);
					ws.Write(@""";
");
					if(SystemDictionary.Internationalization.RightToLeft==1)
					{
						ws.Write(@"
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".TextAlign = System.Drawing.ContentAlignment.MiddleRight;
");
					}
					else
					{
						ws.Write(@"
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
");
					}
					// The label becomes clickable only when the related entity has a Search or
					// Structure view. The first matching view wins, and the handler loop near the
					// end picks the same view, so the wired name always has a body.
					for(int j=0;j < SysDic.Forms[iii].Views[0].Fields[i].RelatedBizEntity.Views.Count ; j++)
					{
						if(SysDic.Forms[iii].Views[0].Fields[i].RelatedBizEntity.Views[j].Type == "Search" ||SysDic.Forms[iii].Views[0].Fields[i].RelatedBizEntity.Views[j].Type == "Structure")
						{
							ws.Write(@"
		this." + "lbl" + SysDic.Forms[iii].Views[0].Fields[i].Name + ".Click += new System.EventHandler(this.lbl" + SysDic.Forms[iii].Views[0].Fields[i].Name+@"_Click);");
							break;
						}
					}
					// The emitted "//this.err…" line is only a section comment in the output.
					// Setting ContainerControl makes the error icon appear on this form.
					ws.Write(@"
  		//
		//this.");
					ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@"
		//
		this.");
					ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".ContainerControl = this;
");
					
// Worked with 3 rows: the third field leaves varcnt2 at 3, which wraps it to 0 and moves varcnt3
// from 2 to 1. The fourth field therefore lands at the top of the next column.
varcnt2++;
	if(varcnt2>=RowNum)
	{
	varcnt2 = 0;
	varcnt3--;
	}
					break;
					}
					}
					else
	{
					switch(SysDic.Forms[iii].Views[0].Fields[i].DataType)
					{
					case "String":
					case "Integer":
					case "Float":
					case "SmallInteger":
					case "BigInteger":
					ws.Write(@"
		//
		// ");

					// Text fields are wired to TextChanged handlers named txt plus field plus
					// _TextChanged. Those handlers are written near the end of the input class.
					ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@"
		//
		this.");
					ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Location = new System.Drawing.Point(");
					ws.EvaluateWrite(40+((varcnt3-1)*224+shift2));
					ws.Write(@",");
					ws.EvaluateWrite(48+varcnt2*32);
					ws.Write(@");
		this.");
					ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Name = """);
					ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@""";
		this.");
					ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Size = new System.Drawing.Size(128, 20);
		this.");
					ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".TabIndex = 0;
		this.");
					ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Text = """";
		this.");
					ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".TextChanged += new System.EventHandler(this.");
					ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[i].Name+"_TextChanged");
					ws.Write(@");

");
					ws.Write(@"		//
		// ");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@"
		//
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".BackColor = System.Drawing.Color.Transparent;
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".ForeColor = Theme.FrmForeD;
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Font = new System.Drawing.Font(""Microsoft Sans Serif"", 8.25F);
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Location = new System.Drawing.Point(");
					ws.EvaluateWrite(168+((varcnt3-1)*224-shift1));
					ws.Write(@",");
					ws.EvaluateWrite(48+varcnt2*32);
					ws.Write(@");
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Name = """);
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@""";
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Size = new System.Drawing.Size(88, 20);
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".TabIndex = 0;
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Text = """);
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[i].DisplayName);
					ws.Write(@""";
");
					if(SystemDictionary.Internationalization.RightToLeft==1)
					{
						ws.Write(@"
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".TextAlign = System.Drawing.ContentAlignment.MiddleRight;
");
					}
					else
					{
						ws.Write(@"
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
");
					}
  					ws.Write(@"
        //
		//this.");
					ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@"
		//
		this.");
					ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".ContainerControl = this;
");
varcnt2++;
				if(varcnt2>=RowNum)
	{
	varcnt2 = 0;
	varcnt3--;
	}
					break;

					// A checkbox shows the field's DisplayName as its own Text, so it has no
					// separate label. It still takes a grid slot and uses the control x formula.
					case "bit":
					ws.Write(@"
	     	//
		// ");

					ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@"
		//
		this.");
					ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".BackColor = System.Drawing.Color.Transparent;
		this.");
					ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".ForeColor = Theme.FrmForeD;
		this.");
					ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Font = new System.Drawing.Font(""Microsoft Sans Serif"", 8.25F);
		this.");
					ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Location = new System.Drawing.Point(");
					ws.EvaluateWrite(40+((varcnt3-1)*224+shift2));
					ws.Write(@",");
					ws.EvaluateWrite(48+varcnt2*32);
				ws.Write(@");
		this.");
					ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Name = """);
					ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@""";
		this.");
					ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Size = new System.Drawing.Size(128, 20);
		this.");
					ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".TabIndex = 0;
		this.");
					ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Text = """);
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[i].DisplayName);
					ws.Write(@""";
");
if(SystemDictionary.Internationalization.RightToLeft==1)
{
					ws.Write(@"
		this.");
					ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".RightToLeft = System.Windows.Forms.RightToLeft.Yes;
");
}
else
{
					ws.Write(@"
		this.");
					ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".RightToLeft = System.Windows.Forms.RightToLeft.No;
");
}
varcnt2++;
				if(varcnt2>=RowNum)
	{
	varcnt2 = 0;
	varcnt3--;
	}
					break;

					// Date, time and date-time pickers start at the current time and take the
					// control x formula.
					case "DateTime":
					case "Date":
					case "Time":
					ws.Write(@"
		//
		// ");

					ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@"
		//
		this.");
					ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Location = new System.Drawing.Point(");
					ws.EvaluateWrite(40+((varcnt3-1)*224+shift2));
					ws.Write(@",");
					ws.EvaluateWrite(48+varcnt2*32);
					ws.Write(@");
");

					// CustomFormat depends on the data type: date and time for DateTime, date only
					// for Date, time only for Time. Format is set to Custom just after, so the
					// pattern is applied.
					if(SysDic.Forms[iii].Views[0].Fields[i].DataType=="DateTime")
					{
						ws.Write(@"
		this.");
					ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".CustomFormat = ""dd/MM/yyyy HH:mm:ss tt"";
");
					}
					else if (SysDic.Forms[iii].Views[0].Fields[i].DataType=="Date")

					{
						ws.Write(@"
		this.");
					ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".CustomFormat = ""dd/MM/yyyy"";
");
					}
					else if (SysDic.Forms[iii].Views[0].Fields[i].DataType=="Time")

					{
						ws.Write(@"
		this.");
					ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".CustomFormat = ""HH:mm:ss tt"";
");
					}
					ws.Write(@"
		this.");
					ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Format = System.Windows.Forms.DateTimePickerFormat.Custom;
		this.");
					ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Name = """);
					ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@""";
		this.");
					ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Size = new System.Drawing.Size(128, 20);
		this.");
					ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".TabIndex = 0;
		this.");
					ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Text = """";
		this.");
					ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Value = System.DateTime.Now;
		//
		// ");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@"
		//
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".BackColor = System.Drawing.Color.Transparent;
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".ForeColor = Theme.FrmForeD;
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Font = new System.Drawing.Font(""Microsoft Sans Serif"", 8.25F);
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Location = new System.Drawing.Point(");
					ws.EvaluateWrite(168+((varcnt3-1)*224-shift1));
					ws.Write(@",");
					ws.EvaluateWrite(48+varcnt2*32);
					ws.Write(@");
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Name = """);
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@""";
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Size = new System.Drawing.Size(88, 20);
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".TabIndex = 0;
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".Text = """);
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[i].DisplayName);
					ws.Write(@""";
");
					if(SystemDictionary.Internationalization.RightToLeft==1)
					{
						ws.Write(@"
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".TextAlign = System.Drawing.ContentAlignment.MiddleRight;
");
					}
					else
					{
						ws.Write(@"
		this.");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[0].Fields[i].Name);
					ws.Write(@".TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
");
					}
varcnt2++;
				if(varcnt2>=RowNum)
	{
	varcnt2 = 0;
	varcnt3--;
	}
					break;
				}
				}
				}
					// cmdClear is a child of the form, so its coordinates are form-relative,
					// unlike the controls inside panel1.
					ws.Write(@"
       //
		// cmdClear
		//
		this.cmdClear.BackColor = Theme.FrmForeD;
		this.cmdClear.Font = new System.Drawing.Font(""Microsoft Sans Serif"", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
		this.cmdClear.ForeColor = Theme.FrmForeL;
		this.cmdClear.Name = ""cmdClear"";
		this.cmdClear.Size = new System.Drawing.Size(64, 20);
		this.cmdClear.TabIndex = 5;
");
					if(SystemDictionary.Internationalization.RightToLeft==1)
				{
					ws.Write(@"
		this.cmdClear.Text = ""مـسح"";
		this.cmdClear.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
");
				}
				else
				{
					ws.Write(@"
		this.cmdClear.Text = ""Clear"";
		this.cmdClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
");
				}
					ws.Write(@"
		
");
					// In right-to-left, Clear sits at x = 72. In left-to-right its x is
					// 224×varcnt3 + 120, using the column left after layout. With 2 columns, 3
					// rows and 5 placed fields, varcnt3 ends at 1, giving x = 344. With 6 fields
					// it ends at 0, giving 120.
					if(SystemDictionary.Internationalization.RightToLeft==1)
						{
					ws.Write(@"
		this.cmdClear.Location = new System.Drawing.Point(72,48);
");
						}
					else
						{
					ws.Write(@"
		this.cmdClear.Location = new System.Drawing.Point(");
					ws.EvaluateWrite(224*varcnt3+56+64);
					ws.Write(@" ,48);
");
						}
					ws.Write(@"
		this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
		//
		// cmdOK
		//
		this.cmdOK.Image = null;
		this.cmdOK.Name = ""cmdOK"";
		this.cmdOK.Size = new System.Drawing.Size(60, 50);
		this.cmdOK.TabIndex = 11;
		this.cmdOK.BackColor = Theme.DataBtnBack;
		this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
");
						// cmdOK takes the same x rule as Clear, one row lower at y = 80.
						if(SystemDictionary.Internationalization.RightToLeft==1)
							{
					ws.Write(@"
		this.cmdOK.ButtonText = ""حـفـظ"";
		this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.cmdOK.Location = new System.Drawing.Point(72, 80);
");
							}
						else
							{
					ws.Write(@"
		this.cmdOK.ButtonText = ""OK"";
		this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.cmdOK.Location = new System.Drawing.Point(");
					ws.EvaluateWrite(224*varcnt3+56+64);
					ws.Write(@" ,80);
");
							}
					ws.Write(@"
		//
		// cmdCancel
		//
		this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.cmdCancel.BackColor = Theme.FrmForeD;
		this.cmdCancel.Font = new System.Drawing.Font(""Microsoft Sans Serif"", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
		this.cmdCancel.ForeColor = Theme.FrmForeL;
		this.cmdCancel.Name = ""cmdCancel"";
");

						// cmdCancel is added to panel1, so its location is panel-relative: 8 in
						// right-to-left, 216 otherwise.
						if(SystemDictionary.Internationalization.RightToLeft==1)
							{
					ws.Write(@"
		this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		this.cmdCancel.Location = new System.Drawing.Point(8, 8);
");
							}
						else
							{
					ws.Write(@"
        this.cmdCancel.Location = new System.Drawing.Point(216, 8);
        this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
");
							}
					ws.Write(@"
		this.cmdCancel.Size = new System.Drawing.Size(56, 20);
		this.cmdCancel.TabIndex = 4;
		this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
");
						// The cancel caption follows the text direction.
						if(SystemDictionary.Internationalization.RightToLeft==1)
							{
					ws.Write(@"
		this.cmdCancel.Text = ""خروج"";
");
							}
						else
							{
					ws.Write(@"
		this.cmdCancel.Text = ""Cancel"";
");
							}
					ws.Write(@"
		//
		// panel1
		//
");
					// The panel sits at x = 168 in right-to-left and at 16 otherwise. OnLayout
					// re-places it at the right edge for right-to-left.
					if(SystemDictionary.Internationalization.RightToLeft==1)
						{
					ws.Write(@"
		this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.panel1.Location = new System.Drawing.Point(168, 48);
");
						}
					else
						{
					ws.Write(@"
		this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.panel1.Location = new System.Drawing.Point(16, 48);
");
						}
					ws.Write(@"
		this.panel1.BackColor = Theme.PnlBack;
		this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panel1.Controls.Add(this.cmdCancel);
");
// Only visible controls go into panel1. ErrorProviders are components, not controls, so they are
// not added.
for(int i=0; i< SysDic.Forms[iii].Views[0].Fields.Count;i++)
{
if(SysDic.Forms[iii].Views[0].Fields[i].IsRelational)
{

switch(SysDic.Forms[iii].Views[0].Fields[i].RelationType)
{

case "LookUp":
ws.Write(@"
		this.panel1.Controls.Add(this."+"cmb"+ SysDic.Forms[iii].Views[0].Fields[i].Name+@");
");
ws.Write(@"		this.panel1.Controls.Add(this."+"lbl"+ SysDic.Forms[iii].Views[0].Fields[i].Name+@");
");
break;
}
}
else
{
					switch(SysDic.Forms[iii].Views[0].Fields[i].DataType)
					{
					case "String":
					case "Integer":
					case "Float":
					case "SmallInteger":
					case "BigInteger":
						ws.Write(@"
		this.panel1.Controls.Add(this."+"txt"+ SysDic.Forms[iii].Views[0].Fields[i].Name+@");
");
						ws.Write(@"		this.panel1.Controls.Add(this."+"lbl"+ SysDic.Forms[iii].Views[0].Fields[i].Name+@");
");
						break;

					case "bit":
						ws.Write(@"
		this.panel1.Controls.Add(this."+"chk"+ SysDic.Forms[iii].Views[0].Fields[i].Name+@");
");
						break;

					case "DateTime":
					case "Date":
					case "Time":
						ws.Write(@"
		this.panel1.Controls.Add(this."+"dt"+ SysDic.Forms[iii].Views[0].Fields[i].Name+@");
");
						ws.Write(@"		this.panel1.Controls.Add(this."+"lbl"+ SysDic.Forms[iii].Views[0].Fields[i].Name+@");
");
						break;
					}
				}
				}


					// Panel size follows the grid. Width is 224 per column plus 56, height is 32
					// per row plus 80. With 2 columns and 3 rows the panel is 504 by 176, wide
					// enough for the last control, which ends at 224×2 + 32 = 480.
					ws.Write(@"
		this.panel1.Name = ""panel1"";
		this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		this.panel1.Size = new System.Drawing.Size(");
					ws.EvaluateWrite(224*ColNum+56);
					ws.Write(@",");
					ws.EvaluateWrite(32*RowNum+80);
					ws.Write(@");
		this.panel1.TabIndex = 13;
		//
		// ");


					// The dialog's own RightToLeft is Yes whatever the setting. Its Name and Text
					// are the form name plus Input.
					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"
		//
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(235)), ((System.Byte)(226)));
		this.ClientSize = new System.Drawing.Size(482, 380);
		this.Controls.Add(this.panel1);
		this.Controls.Add(this.cmdOK);
		this.Controls.Add(this.cmdClear);
        this.Controls.Add(this.navigationHeader);
		this.Controls.Add(this.txtID);
		this.Controls.Add(this.lblID);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Name = """);


					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"Input"";
		this.Text = """);


					ws.EvaluateWrite(SysDic.Forms[iii].Name);
					ws.Write(@"Input"";
		this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		this.Load += new System.EventHandler(this.");


					// Load and Paint are wired to handlers named after the input class.
					ws.EvaluateWrite(SysDic.Forms[iii].Name + "Input");
					ws.Write(@"_Load);
		this.Paint += new System.Windows.Forms.PaintEventHandler(this.");


					ws.EvaluateWrite(SysDic.Forms[iii].Name + "Input_Paint");
					ws.Write(@");
		this.panel1.ResumeLayout(false);
		this.ResumeLayout(false);


			
		}
		#endregion

		private void " );


					// The Load handler fills every lookup combo before PopulateForm or
					// GetDefaultValues run. Assigning SelectedValue only works once DataSource and
					// ValueMember are in place.
					ws.EvaluateWrite(SysDic.Forms[iii].Name + "Input_Load");
					ws.Write(@"(object sender, System.EventArgs e)
		{
			DataSet ds = new DataSet();
			BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@" bl = new 	BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@"();
");
for(int j=0; j< SysDic.Forms[iii].Views[0].Fields.Count;j++)
	{
		if(SysDic.Forms[iii].Views[0].Fields[j].IsRelational)
		{
					switch(SysDic.Forms[iii].Views[0].Fields[j].RelationType)
					{
					case "LookUp":
					ws.Write(@"
			ds = bl.GetAll");
					// The list query is GetAll plus the field name, and the combo binds to the
					// returned table named after the related entity. A missing table would leave
					// the combo unbound.
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
					ws.Write(@"();
			");
					ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[j].Name);
					ws.Write(@".DataSource = ds.Tables[""");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].RelatedBizEntity.Name);
					ws.Write(@"""];
");
				// Rows display the related entity's MainField when defined, otherwise ID.
				// ValueMember is always ID.
				if(SysDic.Forms[iii].Views[0].Fields[j].RelatedBizEntity.MainField != null)
				{
					ws.Write(@"
			");
					ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[j].Name);
					ws.Write(@".DisplayMember = """);
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].RelatedBizEntity.MainField.Name);
					ws.Write(@""";
");
				}
				else
				{
					ws.Write(@"
			");
					ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[j].Name);
					ws.Write(@".DisplayMember = ""ID"";
");
				}

					ws.Write(@"
			");
					ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[j].Name);
					ws.Write(@".ValueMember = ""ID"";
			");
					ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[j].Name);
					ws.Write(@".Refresh();
");
				break;
			}
		}
}
					ws.Write(@"
			if (this.Flag == ""Add"")
			{
				if(this.ParentID != -1)
				{
");
			for(int j=0; j< SysDic.Forms[iii].Views[0].ViewBizEntity.Fields.Count;j++)
				{
				if(SysDic.Forms[iii].Views[0].ViewBizEntity.Fields[j].IsRelational && SysDic.Forms[iii].Views[0].ViewBizEntity.Fields[j].RelationType=="LookUp")
					if(SysDic.Forms[iii].Views[0].ViewBizEntity.Fields[j].RelatedBizEntity.ID == SysDic.Forms[iii].Views[0].ViewBizEntity.ID)
					{					
					ws.Write(@"
				/*cmb");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Fields[j].Name);
					ws.Write(@".SelectedValue = this.ParentID;*/
");
					}
				}
					// Add loads defaults and Edit loads the saved record. Both call ChangeForm
					// last, so the permission checks see the filled values through GetParamsAsXml.
					ws.Write(@"
				}
				GetDefaultValues();
				ChangeForm();
			}
			else if (this.Flag == ""Edit"")
			{
				PopulateForm();
				ChangeForm();
			}
");
// Each Others command Flag behaves like Edit: it loads the saved record, then applies permissions.
for ( int ii=0 ; ii<SysDic.Forms[iii].Views[0].Commands.Count ; ii++)
{

	if(SysDic.Forms[iii].Views[0].Commands[ii].Type=="Others")
	{

					ws.Write(@"
			else if (this.Flag == """);
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@""")
			{
				PopulateForm();
				ChangeForm();
			}
");
	}
}

					// Clear handler. Unlike the other builders, it walks every view of the form,
					// not only Views[0].
					ws.Write(@"

			
		}
		//Clear Method
		private void cmdClear_Click(object sender, System.EventArgs e)
	{
	");


						// A lookup combo is cleared by setting SelectedIndex to -1. For fields
						// with a RelatedView, controls named by prefix plus the related view's
						// name plus the field name are cleared too.
						for(int i=0; i < SysDic.Forms[iii].Views.Count ;i++)
					{
					for(int j=0; j < SysDic.Forms[iii].Views[i].Fields.Count;j++)
					{
						if(SysDic.Forms[iii].Views[i].Fields[j].IsRelational)
							{
					switch(SysDic.Forms[iii].Views[i].Fields[j].RelationType)
					{
						case "LookUp":
						ws.Write(@"
	");
						ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[i].Fields[j].Name);
						ws.Write(@".SelectedIndex = -1;
");
						break;
					}
						if(SysDic.Forms[iii].Views[i].Fields[j].RelatedView != null)
							{		
								for(int k=0;k<SysDic.Forms[iii].Views[i].Fields[j].RelatedView.Fields.Count;k++)
							{
								if(SysDic.Forms[iii].Views[i].Fields[j].RelatedView.Fields[k].IsRelational)
								{
						ws.Write(@"
	");
						ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[i].Fields[j].RelatedView.Name+SysDic.Forms[iii].Views[i].Fields[j].RelatedView.Fields[k].Name);
						ws.Write(@".SelectedIndex = -1;
");
								}
								else
								{
					switch(SysDic.Forms[iii].Views[i].Fields[j].RelatedView.Fields[k].DataType)
					{

					case "String":
					case "Integer":
					case "SmallInteger":
					case "BigInteger":
					case "Float":
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[i].Fields[j].RelatedView.Name+SysDic.Forms[iii].Views[i].Fields[j].RelatedView.Fields[k].Name);
						ws.Write(@".Text = """";
");
					break;

					case "bit":
						ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[i].Fields[j].RelatedView.Name+SysDic.Forms[iii].Views[i].Fields[j].RelatedView.Fields[k].Name);
						ws.Write(@".Checked = false;
");
					break;

					case "DateTime":
					case "Date":
					case "Time":
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[i].Fields[j].RelatedView.Name+SysDic.Forms[iii].Views[i].Fields[j].RelatedView.Fields[k].Name);
						ws.Write(@".Value = DateTime.Now;
");
				break;
				}

				}
				}
				}
					}
					else
								{
					// Text is emptied, checkboxes are unticked and pickers are reset to now. Image
					// fields clear img plus the field name.
					switch(SysDic.Forms[iii].Views[i].Fields[j].DataType)
					{

					case "String":
					case "Integer":
					case "Float":
					case "SmallInteger":
					case "BigInteger":
						ws.Write(@"
		");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[i].Fields[j].Name);
						ws.Write(@".Text = """";
");
					break;

					case "bit":
						ws.Write(@"
		");
						ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[i].Fields[j].Name);
						ws.Write(@".Checked = false;
");
					break;

					case "DateTime":
					case "Date":
					case "Time":
						ws.Write(@"
		");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[i].Fields[j].Name);
						ws.Write(@".Value = DateTime.Now;
");
					break;

					case "Image":
						ws.Write(@"
		");
						ws.EvaluateWrite("img"+SysDic.Forms[iii].Views[i].Fields[j].Name);
						ws.Write(@".Image = null;
		
");
					break;
				}
				}
					}
					}

					ws.Write(@"

");

					// PopulateForm loads the record with GetPopulate(ID) and always reads row 0.
					// txtID comes from the first table, and each field comes from the table named
					// after its FieldBizEntity.
					ws.Write(
@"	}
	// Populate form ,viewing saved data....
		private void PopulateForm()
		{
			DataSet ds = new DataSet();
			BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@" bl = new 	BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@"();
			ds = bl.GetPopulate(this.ID);
			txtID.Text = ds.Tables[0].Rows[0][""ID""].ToString();
");
// The bit and DateTime fields are read with direct casts. A DBNull value there throws an
// InvalidCastException, while text fields pass through ToString.
for(int j=0; j < SysDic.Forms[iii].Views[0].Fields.Count; j++)
{	
						if(SysDic.Forms[iii].Views[0].Fields[j].IsRelational)
							{
					switch(SysDic.Forms[iii].Views[0].Fields[j].RelationType)
					{
						case "LookUp":
				ws.Write(@"
				");
						ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".SelectedValue= ds.Tables[""");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].FieldBizEntity.Name);
						ws.Write(@"""].Rows[0][""");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@"""];
");
break;
				}
				}
					else
					{
					switch(SysDic.Forms[iii].Views[0].Fields[j].DataType)
					{
						case "String":
						case "Integer":
						case "Float":
						case "SmallInteger":
						case "BigInteger":
				ws.Write(@"
				");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Text = ds.Tables[""");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].FieldBizEntity.Name);
						ws.Write(@"""].Rows[0][""");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@"""].ToString();
");
						break;

						case "bit":
				ws.Write(@"
				");
						ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Checked = (bool) ds.Tables[""");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].FieldBizEntity.Name);
						ws.Write(@"""].Rows[0][""");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@"""];
");
						break;

						case "DateTime":
						case "Date":
						case "Time":
				ws.Write(@"
				");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Value = (DateTime) ds.Tables[""");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].FieldBizEntity.Name);
						ws.Write(@"""].Rows[0][""");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@"""];
");
						break;
				}
				}
}

					ws.Write(@"

");

					ws.Write(@"			
		}
		// Get default values for controls...
		private void GetDefaultValues()
		{
");
// Only fields with a non-empty DefaultValue get a line. Lookup and bit defaults are written
// unquoted, as code: "true" becomes Checked = true and "5" becomes SelectedValue = 5. String
// defaults are quoted, and dates are parsed by Convert.ToDateTime at run time.
for(int j=0; j < SysDic.Forms[iii].Views[0].Fields.Count; j++)
{	
			if(SysDic.Forms[iii].Views[0].Fields[j].DefaultValue != "")
			{
				if(SysDic.Forms[iii].Views[0].Fields[j].IsRelational)
				{
					switch(SysDic.Forms[iii].Views[0].Fields[j].RelationType)
					{
						case "LookUp":
				ws.Write(@"
	");
						ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".SelectedValue = ");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].DefaultValue);
						ws.Write(@";
");
						break;
				}
				}
				else
					{
					switch(SysDic.Forms[iii].Views[0].Fields[j].DataType)
					{
						case "String":
						case "Integer":
						case "Float":
						case "SmallInteger":
						case "BigInteger":
				ws.Write(@"
	");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Text = """);
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].DefaultValue);
						ws.Write(@""";
");
						break;

						case "bit":
				ws.Write(@"
	");
						ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Checked = ");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].DefaultValue);
						ws.Write(@";
");
						break;

						case "DateTime":
						case "Date":
						case "Time":
				ws.Write(@"
		");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Value =   System.Convert.ToDateTime(""");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].DefaultValue);
						ws.Write(@""");
");
						break;
				}
				}
			}
}
					ws.Write(@"

");
					// GetParamsAsXml builds a flat tag string, starting with the ID. For entity
					// Dept and field Code, each field adds <DeptCode>value</DeptCode>.
					ws.Write(@"		}
		private string GetParamsAsXml()
		{
			string XmlParams="""";
			XmlParams = XmlParams + ""<ID>"" +  txtID.Text + ""</ID>"";
");



for( int j = 0 ; j < SysDic.Forms[iii].Views[0].Fields.Count ; j++)
				{
					// A lookup with no selection still writes its element, with empty content, so
					// the same tags appear whatever the user picked.
					if(SysDic.Forms[iii].Views[0].Fields[j].IsRelational)
					{
					switch(SysDic.Forms[iii].Views[0].Fields[j].RelationType)
					{
						case "LookUp":
				ws.Write(@"
			if (");
						ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".SelectedValue != null)
					XmlParams = XmlParams +  ""<");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@">"" + ");
						ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".SelectedValue.ToString() +""</");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@">"" ;
			else
				XmlParams = XmlParams +  ""<");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@">"" + """" +""</");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@">"" ;
");
						break;
						}
						}
						else
						{
					switch(SysDic.Forms[iii].Views[0].Fields[j].DataType)
					{
						case "String":
						case "Integer":
						case "Float":
						case "SmallInteger":
						case "BigInteger":
				ws.Write(@"
			XmlParams = XmlParams + ""<");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@">"" + ");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Text + ""</");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@">"";
");
					break;

					case "bit":
				ws.Write(@"
			XmlParams = XmlParams + ""<");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@">"" + ");
						ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Checked.ToString() + ""</");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@">"";
");
					break;

					case "DateTime":
					case "Date":
					case "Time":
				ws.Write(@"
			XmlParams = XmlParams + ""<");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@">"" + ");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Value.ToString() + ""</");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@">"";
");
				break;
				}
				}
				}

					ws.Write(@"
	
");
					// ChangeForm computes the parameter string once and reuses it for every
					// permission query.
					ws.Write(@"		return XmlParams;
	}
    //
	private void ChangeForm()
	{
		/* This Will Add The Felexibility to the user to alter the Action of the permissions in the genertated Application
		    But on the same time this will affect the performance and the speed of the application because a round trip to
		    the database must be performed for each check*/

		DataSet ds = new DataSet();
		string Params = GetParamsAsXml();
");
				for(int j = 0 ; j < SysDic.Forms[iii].Views.Count ; j++)
				{
					// Each view's checks are wrapped in their own braces, so that bl can be
					// declared again for the next view without a name clash in the emitted method.
					ws.Write(@"
		{
		BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[j].ViewBizEntity.Name);
					ws.Write(@" bl = new BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[j].ViewBizEntity.Name);
					ws.Write(@"();
");
				for(int k = 0 ; k < SysDic.Forms[iii].Views[j].CommandsPermissions.Count ; k++)
				{
					ws.Write(@"
		// ");
					// For each command permission of the view, a first-cell value other than
					// "True" triggers ActionID "2", which disables cmdOK, or "3", which hides it.
					// Any other ActionID changes nothing. Only cmdOK is affected, whichever
					// command is denied.
					ws.EvaluateWrite(SysDic.Forms[iii].Views[j].CommandsPermissions[k].CommandName);
					ws.Write(@" Command
			ds = bl.GetPermissionsFromName(MainFrm.GetUserID(),""");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[j].CommandsPermissions[k].CommandName);
					ws.Write(@""",Params);
		if (ds.Tables[0].Rows[0][0].ToString() != ""True"")
		{
			if (ds.Tables[0].Rows[0][""ActionID""].ToString() == ""2"") //Enabled/Disabled
				cmdOK.Enabled = false;
			else if (ds.Tables[0].Rows[0][""ActionID""].ToString() == ""3"") //Visible/InVisible
				cmdOK.Visible = false;
		}
		
		
");
				}
					ws.Write(@"
		}
");
				}


					// Field conditions: ConditionText is made the unique primary key so that
					// Rows.Contains and Rows.Find can look a field up by name. Each ConditionText
					// must therefore occur once.
					ws.Write(@"
				
		
		//Fields Conditions
		BLUsersRoles bl1 = new BLUsersRoles();
        ds = bl1.GetFieldsConditionsWhereEntityName(""");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@""", Convert.ToInt64(MainFrm.GetUserID()));
        if (ds.Tables[0].Rows.Count > 0)
        {
            DataColumn ConditionText = ds.Tables[0].Columns[""ConditionText""];
            ds.Tables[0].Columns[""ConditionText""].Unique = true;
            DataColumn[] pk = new DataColumn[1];
            pk[0] = ConditionText;
            ds.Tables[0].PrimaryKey = pk;
");		
					
		// For each field of every view, a matching condition row hides the control when Action is
		// "InVisible" and disables it for any other action.
		for(int j = 0; j < SysDic.Forms[iii].Views.Count; j++)
		{
				for(int k = 0; k < SysDic.Forms[iii].Views[j].Fields.Count; k++)
				{
				if(SysDic.Forms[iii].Views[j].Fields[k].IsRelational)
				{
					switch(SysDic.Forms[iii].Views[j].Fields[k].RelationType)
					{
						case "LookUp":
						ws.Write(@"
            if (ds.Tables[0].Rows.Contains(""");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[j].Fields[k].Name);
						ws.Write(@"""))
            {
                if (ds.Tables[0].Rows[ds.Tables[0].Rows.IndexOf(ds.Tables[0].Rows.Find(""");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[j].Fields[k].Name);
						ws.Write(@"""))][""Action""].ToString() == ""InVisible"")
                    ");
						ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[j].Fields[k].Name);
						ws.Write(@".Visible = false;
                else
                    ");
						ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[j].Fields[k].Name);
						ws.Write(@".Enabled = false;
            }
");
						break;
					}
				}
				else
					{
					switch(SysDic.Forms[iii].Views[j].Fields[k].DataType)
					{
						case "String":
						case "Integer":
						case "Float":
						case "SmallInteger":
						case "BigInteger":
						ws.Write(@"
            if (ds.Tables[0].Rows.Contains(""");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[j].Fields[k].Name);
						ws.Write(@"""))
            {
                if (ds.Tables[0].Rows[ds.Tables[0].Rows.IndexOf(ds.Tables[0].Rows.Find(""");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[j].Fields[k].Name);
						ws.Write(@"""))][""Action""].ToString() == ""InVisible"")
                    ");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[j].Fields[k].Name);
						ws.Write(@".Visible = false;
                else
                    ");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[j].Fields[k].Name);
						ws.Write(@".Enabled = false;
            }
");
						break;

						case "bit":
						ws.Write(@"
            if (ds.Tables[0].Rows.Contains(""");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[j].Fields[k].Name);
						ws.Write(@"""))
            {
                if (ds.Tables[0].Rows[ds.Tables[0].Rows.IndexOf(ds.Tables[0].Rows.Find(""");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[j].Fields[k].Name);
						ws.Write(@"""))][""Action""].ToString() == ""InVisible"")
                    ");
						ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[j].Fields[k].Name);
						ws.Write(@".Visible = false;
                else
                    ");
						ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[j].Fields[k].Name);
						ws.Write(@".Enabled = false;
            }
");
						break;

						case "DateTime":
						case "Date":
						case "Time":
				ws.Write(@"
          if (ds.Tables[0].Rows.Contains(""");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[j].Fields[k].Name);
						ws.Write(@"""))
            {
                if (ds.Tables[0].Rows[ds.Tables[0].Rows.IndexOf(ds.Tables[0].Rows.Find(""");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[j].Fields[k].Name);
						ws.Write(@"""))][""Action""].ToString() == ""InVisible"")
                    ");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[j].Fields[k].Name);
						ws.Write(@".Visible = false;
                else
                    ");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[j].Fields[k].Name);
						ws.Write(@".Enabled = false;
            }
");
						break;
					}
				}
		}
		}

				ws.Write(@"
       }
");
					ws.Write(@"		
");
					ws.Write(@"	}

");
					// cmdOK_Click branches on Flag. Add validates, checks permission, collects
					// responses and saves. Edit validates, checks permission and collects only,
					// leaving the save to the tree form.
					ws.Write(@"
		private void cmdOK_Click(object sender,System.EventArgs e)
		{
			DataSet ds1 = new DataSet();
				BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@" bl = new BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@"();
			if (this.Flag == ""Add"")
			{
				if (Validate_Add())
				{
					string param = GetParamsAsXml();
						ds1 = bl.GetPermissions(MainFrm.GetUserID(),");
					// The permission ID is found when the code is written, under the key "Add"
					// plus the form name ("AddDept" for a form Dept), and is emitted as a literal.
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].CommandsPermissions["Add" + SysDic.Forms[iii].Name].ID);
					ws.Write(@",param);
					if (ds1.Tables[0].Rows[0][0].ToString() == ""True"")
					{
						InputResponseAddFields();
						BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@" bla = new BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@"();
						DataSet addds = bla.Add");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Name);
					// The add counts as successful when no table comes back, or when the last
					// table has exactly one column. Otherwise that table's Message is shown and
					// inputResponse is cleared, so a retry does not append a second set of values
					// to the first.
					ws.Write(@"(this.InputResponse.ToArray());

						if (addds.Tables.Count == 0 || addds.Tables[addds.Tables.Count-1].Columns.Count == 1)
						{
");

					if(SystemDictionary.Internationalization.RightToLeft==1)
						{
					ws.Write(@"
					MessageBox.Show(""تمت الإضافة بنجاح"");
                                       
");							
						}
					else
						{
					ws.Write(@"
					MessageBox.Show(""Added Successfully..."");
");
						}

					// The new record's ID is taken from the first returned table when there is
					// one; the tree form reads it as ib.ID.
					ws.Write(@"
                                                        if (addds.Tables.Count > 0)
							this.ID = Convert.ToInt64(addds.Tables[0].Rows[0][""ID""]);
");
				// NodeName comes from the TextBox of the entity's MainField, so that field must
				// have been rendered as a TextBox. Without a MainField, the ID is used.
				if(SysDic.Forms[iii].Views[0].ViewBizEntity.MainField != null)
				{
					ws.Write(@"
						this.NodeName = txt");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.MainField.Name);
					ws.Write(@".Text;
");
				}
				else
				{
					ws.Write(@"
						this.NodeName = this.ID.ToString();
");
				}
					ws.Write(@"
							this.OK = true;
							this.Close();
						}
						else
						{
							MessageBox.Show(addds.Tables[addds.Tables.Count-1].Rows[0][""Message""].ToString());//MessageBox.Show(ds.Tables[0].Rows[0][""Message""].ToString());
							this.inputResponse.Clear();
						}

					}
					else
					{
						MessageBox.Show(ds1.Tables[0].Rows[0][""MessageText""].ToString());
					}
				}
			}
			else if (this.Flag == ""Edit"")
			{
				if (Validate_Edit())
				{
					string param = GetParamsAsXml();
						ds1 = bl.GetPermissions(MainFrm.GetUserID(),");
					// Edit uses the permission keyed "Edit" plus the form name. No business call
					// is made here; the tree form's frm_FormClosed performs Edit after OK.
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].CommandsPermissions["Edit" + SysDic.Forms[iii].Name].ID);
					ws.Write(@",param);
					if (ds1.Tables[0].Rows[0][0].ToString() == ""True"")
					{

						InputResponseEditFields();
");
					if(SystemDictionary.Internationalization.RightToLeft==1)
						{
					ws.Write(@"
					MessageBox.Show(""تم التعديل بنجاح"");
");							
						}
					else
						{
					ws.Write(@"
					MessageBox.Show(""Updated Successfully..."");
");
						}
				if(SysDic.Forms[iii].Views[0].ViewBizEntity.MainField != null)
				{
					ws.Write(@"
						this.NodeName = txt");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.MainField.Name);
					ws.Write(@".Text;
");
				}
				else
				{
					ws.Write(@"
						this.NodeName = this.ID.ToString();
");
				}
					ws.Write(@"
						this.OK = true;
						this.Close();
					}
					else
					{
						MessageBox.Show(ds1.Tables[0].Rows[0][""MessageText""].ToString());
					}
				}
			}
");

// Each Others command validates with Validate plus its name, checks the permission keyed by the
// command name, collects its parameters and closes with OK. The tree form's click handler then
// runs the command.
for (int ii=0 ; ii<SysDic.Forms[iii].Views[0].Commands.Count ; ii++)
{	if(SysDic.Forms[iii].Views[0].Commands[ii].Type=="Others")
	{

					ws.Write(@"
			else if (this.Flag == """);
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@""")
			{
				if (Validate_");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@"())
				{
					string param = GetParamsAsXml();
						ds1 = bl.GetPermissions(MainFrm.GetUserID(),");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].CommandsPermissions[SysDic.Forms[iii].Views[0].Commands[ii].Name].ID);
					ws.Write(@",param);
					if (ds1.Tables[0].Rows[0][0].ToString() == ""True"")
					{
					InputResponse");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[ii].Name);
					ws.Write(@"Fields();
					this.OK = true;
					this.Close();
					}
					else
					{
						MessageBox.Show(ds1.Tables[0].Rows[0][""MessageText""].ToString());
					}
				}
			}
");

}
}

					ws.Write(@"


		}



		private void InputResponseAddFields()
		{
");
		// If the view has an AddCommand, its parameter list decides which values are sent and in
		// what order. Otherwise all view fields are sent in view order.
		int addCmdExist =0;
for(int j01=0 ; j01<SysDic.Forms[iii].Views[0].Commands.Count;j01++)
{
if(SysDic.Forms[iii].Views[0].Commands[j01].Type=="AddCommand")
{
addCmdExist = 1;
}
}
					ws.Write(@"

");
			if(addCmdExist == 0)
			{


					// Default order is one entry per field in view order. For a self-referencing
					// lookup, the combo value is sent when the dialog has a parent and -1 when it
					// is a root. That test reads ViewBizEntity.Fields at the same position j as
					// the view field.
					for(int j=0; j < SysDic.Forms[iii].Views[0].Fields.Count; j++)
					{
					if(SysDic.Forms[iii].Views[0].Fields[j].IsRelational)
					{
					switch(SysDic.Forms[iii].Views[0].Fields[j].RelationType)
					{
						case "LookUp":
						if(SysDic.Forms[iii].Views[0].ViewBizEntity.Fields[j].RelatedBizEntity.ID == SysDic.Forms[iii].Views[0].ViewBizEntity.ID)
						{
				ws.Write(@"
			if(this.ParentID != -1)
			{this.InputResponse.Add(");
						ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].ViewBizEntity.Fields[j].Name);
						ws.Write(@".SelectedValue.ToString());}
			else
			{this.InputResponse.Add(-1);}
");
						}
						else
						{
				ws.Write(@"
			this.InputResponse.Add(");
						ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".SelectedValue.ToString());
");
						}
						break;
				}
				}
				else
					{
					switch(SysDic.Forms[iii].Views[0].Fields[j].DataType)
					{
						case "String":
						case "Integer":
						case "Float":
						case "SmallInteger":
						case "BigInteger":
				ws.Write(@"
			this.InputResponse.Add(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Text);
");
						break;

						case "bit":
				ws.Write(@"
			this.InputResponse.Add(");
						ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Checked);
");
						break;

						case "DateTime":
				ws.Write(@"
			this.InputResponse.Add(");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Value.ToString());
");
						break;

						case "Date":
				ws.Write(@"
			this.InputResponse.Add(");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Value.ToShortDateString());
");
						break;

						case "Time":
				ws.Write(@"
			this.InputResponse.Add(");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Value.ToLongTimeString());
");
						break;
				}
				}
				}
					ws.Write(@"

");
				// If no field refers to its own entity, ParentID is appended last. Fields Name and
				// Code, for example, give [Name, Code, ParentID].
				int ok = 0;
				for(int j=0; j < SysDic.Forms[iii].Views[0].Fields.Count; j++)
				{
				if(SysDic.Forms[iii].Views[0].Fields[j].IsRelational && SysDic.Forms[iii].Views[0].Fields[j].RelationType == "LookUp" && SysDic.Forms[iii].Views[0].Fields[j].RelatedBizEntity.ID == SysDic.Forms[iii].Views[0].ViewBizEntity.ID){
				ok = 1;
				break;
				}
				}
if(ok != 1)
{			
					ws.Write(@"
			this.InputResponse.Add(this.ParentID);
");
}
}
else
{//Begin of command case 
			// Parameters are handled in declared order. The names ID, UserId, PermissionId and
			// ParentID map to the hidden ID, the current user, the Add permission literal and
			// ParentID. Any other name is looked up in Views[0].Fields by name and read from its
			// control.
			for(int j01=0 ; j01<SysDic.Forms[iii].Views[0].Commands.Count;j01++)
			{
if(SysDic.Forms[iii].Views[0].Commands[j01].Type=="AddCommand")
			{
				for(int k=0; k < SysDic.Forms[iii].Views[0].Commands[j01].Parameters.Count;k++)
				{
				if(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName == "ID")
				{
					ws.Write(@"
			this.InputResponse.Add(txtID.Text);
");
				}
				else if(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName == "UserId")
				{
					ws.Write(@"
			this.InputResponse.Add(MainFrm.GetUserID());
");
				}
				else if(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName == "PermissionId")
				{
					ws.Write(@"
				this.InputResponse.Add(");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].CommandsPermissions["Add" + SysDic.Forms[iii].Name].ID);
					ws.Write(@");
");
				}
				else if(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName == "ParentID")
				{
					ws.Write(@"
				this.InputResponse.Add(this.ParentID);
");
				}
				else if(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].IsRelational)
					{
					switch(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].RelationType)
					{
						case "LookUp":
						ws.Write(@"
				this.InputResponse.Add(");
					ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
					ws.Write(@".SelectedValue.ToString());
");
						break;
				}
				}
				else
					{
					switch(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].DataType)
					{
						case "String":
						case "Integer":
						case "Float":
						case "SmallInteger":
						case "BigInteger":
				ws.Write(@"
				this.InputResponse.Add(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Text);
");
						break;

						case "bit":
				ws.Write(@"
				this.InputResponse.Add(");
						ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Checked);
");
						break;

						case "DateTime":
				ws.Write(@"
				this.InputResponse.Add(");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Value.ToString());
");
						break;

						case "Date":
				ws.Write(@"
				this.InputResponse.Add(");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Value.ToShortDateString());
");
						break;

						case "Time":
				ws.Write(@"
				this.InputResponse.Add(");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Value.ToLongTimeString());
");
						break;
				}
				}

			}
			}
			}
}

					ws.Write(@"

");
					// InputResponseEditFields always starts with txtID and appends no ParentID,
					// unlike the add builder. Fields Name and Code give [ID, Name, Code].
					ws.Write(@"		}
		private void InputResponseEditFields()
		{
");
		int editCmdExist= 0;
for(int j01=0 ; j01<SysDic.Forms[iii].Views[0].Commands.Count;j01++)
{
if(SysDic.Forms[iii].Views[0].Commands[j01].Type=="EditCommand")
{
editCmdExist = 1;
}
}
					ws.Write(@"

");
			if(editCmdExist == 0)
			{

				ws.Write(@"
			this.InputResponse.Add(txtID.Text);
");
				for(int j=0; j < SysDic.Forms[iii].Views[0].Fields.Count; j++)
				{
					if(SysDic.Forms[iii].Views[0].Fields[j].IsRelational)
					{
					switch(SysDic.Forms[iii].Views[0].Fields[j].RelationType)
					{
						case "LookUp":
				ws.Write(@"
			this.InputResponse.Add(");
						ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".SelectedValue.ToString());
");
						break;
				}
				}
				else
					{
					switch(SysDic.Forms[iii].Views[0].Fields[j].DataType)
					{
						case "String":
						case "Integer":
						case "Float":
						case "SmallInteger":
						case "BigInteger":
				ws.Write(@"
			this.InputResponse.Add(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Text);
");
						break;

						case "bit":
				ws.Write(@"
			this.InputResponse.Add(");
						ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Checked);
");
						break;

						case "DateTime":
				ws.Write(@"
			this.InputResponse.Add(");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Value.ToString());
");
						break;

						case "Date":
				ws.Write(@"
			this.InputResponse.Add(");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Value.ToShortDateString());
");
						break;

						case "Time":
				ws.Write(@"
			this.InputResponse.Add(");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Value.ToLongTimeString());
");
						break;
				}
				}

				}
}//ends of no user defined command for the form

//begin of command case ..
else 
{

			// With an EditCommand, its parameters drive the list. PermissionId uses the permission
			// keyed "Edit" plus the form name.
			for(int j01=0 ; j01<SysDic.Forms[iii].Views[0].Commands.Count;j01++)
			{
if(SysDic.Forms[iii].Views[0].Commands[j01].Type=="EditCommand")
			{
				for(int k=0; k < SysDic.Forms[iii].Views[0].Commands[j01].Parameters.Count;k++)
				{
				if(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName == "ID")
				{
					ws.Write(@"
			this.InputResponse.Add(txtID.Text);
");
				}
				else if(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName == "UserId")
				{
					ws.Write(@"
			this.InputResponse.Add(MainFrm.GetUserID());
");
				}
				else if(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName == "PermissionId")
				{
					ws.Write(@"
				this.InputResponse.Add(");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].CommandsPermissions["Edit" + SysDic.Forms[iii].Name].ID);
					ws.Write(@");
");
				}
				else if(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName == "ParentID")
				{
					ws.Write(@"
			this.InputResponse.Add(this.ParentID);
");

				}
				else if(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].IsRelational)
					{
					switch(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].DataType)
					{
						case "LookUp":
						ws.Write(@"
				this.InputResponse.Add(");
					ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
					ws.Write(@".SelectedValue.ToString());
");
						break;
				}
				}
				else
					{
					switch(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].DataType)
					{
						case "String":
						case "Integer":
						case "Float":
						case "SmallInteger":
						case "BigInteger":
				ws.Write(@"
				this.InputResponse.Add(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Text);
");
						break;

						case "bit":
				ws.Write(@"
				this.InputResponse.Add(");
						ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Checked);
");
						break;

						case "DateTime":
				ws.Write(@"
				this.InputResponse.Add(");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Value.ToString());
");
						break;

						case "Date":
				ws.Write(@"
				this.InputResponse.Add(");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Value.ToShortDateString());
");
						break;

						case "Time":
				ws.Write(@"
				this.InputResponse.Add(");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Value.ToLongTimeString());
");
						break;
				}
				}
}
}
}
}
					ws.Write(@"

");
					// Validate_Add defers to ValidateForm unless an AddCommand exists. In that
					// case only that command's parameters are checked.
					ws.Write(@"		}
		private bool Validate_Add()
		{
");
// The flag is recomputed here, and this loop stops at the first AddCommand.
addCmdExist = 0;
for(int j01=0 ; j01<SysDic.Forms[iii].Views[0].Commands.Count;j01++)
{
if(SysDic.Forms[iii].Views[0].Commands[j01].Type=="AddCommand")
{
addCmdExist = 1;
break;
}
}
					ws.Write(@"

");
					ws.Write(@"
");
if(addCmdExist == 0)
			{//no user defined form command
					ws.Write(@"
		return (ValidateForm());
");
			}
else
{

			for(int j01=0 ; j01<SysDic.Forms[iii].Views[0].Commands.Count;j01++)
			{
if(SysDic.Forms[iii].Views[0].Commands[j01].Type=="AddCommand")
			{
					ws.Write(@"
			BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@" bl = new BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@"();
");
			for(int k=0 ; k < SysDic.Forms[iii].Views[0].Commands[j01].Parameters.Count ; k++)
			{
					// The four special parameter names have no control to check, so they are
					// skipped.
					if(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName != "ID" && SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName != "UserId" && SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName != "PermissionId" && SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName != "ParentID")
					{
						// Lookup parameters are validated by selected index, not by selected
						// value, through ValidateBy plus the field name.
						if(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].IsRelational)
					{
						ws.Write(@"
			if (!(bl.ValidateBy");
				ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
				ws.Write(@"(");				
				ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
				ws.Write(@".SelectedIndex)))
		{
				");
				ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
				ws.Write(@".SetError(");
			ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@",Language.Translate(""You have to select item""));
			if (!(");
			ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			// After marking the error, the emitted code also tells the user when the failing
			// control is disabled or hidden, for example by ChangeForm. The user cannot correct
			// such a field, so the message asks for a design-time default or an entry permission.
			ws.Write(@".Enabled))
");
if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
					MessageBox.Show(""غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل"");
");
else
					ws.Write(@"
					MessageBox.Show(""Incorrect input value at disabled field,this field should be given a default value at design or a permission must be given to enter this field"");
");
			ws.Write(@"
			if (!(");
			ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@".Visible))
");
if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
					MessageBox.Show(""غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل"");
");
else
					ws.Write(@"
					MessageBox.Show(""Incorrect input value at invisible field,this field should be given a default value at design or a permission must be given to enter this field"");
");
			ws.Write(@"
			return false;
		}
		else
		{
				");
			ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@".SetError(");
			ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@","""");
		}
");
				}
				else
					{
					switch(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].DataType)
					{
						case "String":
						case "Integer":
						case "Float":
						case "SmallInteger":
						case "BigInteger":
						ws.Write(@"
			if (!(bl.ValidateBy");
				ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
				ws.Write(@"(");				
				ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
				ws.Write(@".Text)))
		{
");

					// The error text depends on the data type. For a String field the Size limit
					// is appended to the message.
					switch(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].DataType)
					{
						case "String":
						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@",Language.Translate(""You have to enter a value with Length less than "")+ ");				
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].Size);
						ws.Write(@");
		");
						break;

						case "Integer":
						ws.Write(@"
        ");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@",Language.Translate(""You have enter integer in range -2,147,483,648 to 2,147,483,647""));
        ");
								break;
						case "Float":
						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@",Language.Translate(""You have to enter float value""));
		");
						break;
						case "SmallInteger":
						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@",Language.Translate(""You have to enter integer in range -32768 to 32767""));
		");
						break;
						case "BigInteger":
						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@",Language.Translate(""You have enter integer in range -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807""));
		");
						break;
				}
						ws.Write(@"
			if (!(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Enabled))
");
if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
					MessageBox.Show(""غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل"");
");
else
					ws.Write(@"
					MessageBox.Show(""Incorrect input value at disabled field,this field should be given a default value at design or a permission must be given to enter this field"");
");
			ws.Write(@"
			if (!(");
			ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@".Visible))
");
if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
					MessageBox.Show(""غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل"");
");
else
					ws.Write(@"
					MessageBox.Show(""Incorrect input value at invisible field,this field should be given a default value at design or a permission must be given to enter this field"");
");
			ws.Write(@"
			return false;
		}
		else
		{
				");
			ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@".SetError(");
			ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@","""");
		}
");
						break;
				}
				}
					}				
			}
			}
			}
}
					// Validate_Edit mirrors Validate_Add, keyed on EditCommand.
					ws.Write(@"
		return true;
		}

		private bool Validate_Edit()
		{
");
editCmdExist = 0;
for(int j01=0 ; j01<SysDic.Forms[iii].Views[0].Commands.Count;j01++)
{
if(SysDic.Forms[iii].Views[0].Commands[j01].Type=="EditCommand")
{
editCmdExist = 1;
break;
}
}
					ws.Write(@"

");
if(editCmdExist == 0)
			{
					ws.Write(@"
		return (ValidateForm());
");
			}
else
{

			for(int j01=0 ; j01<SysDic.Forms[iii].Views[0].Commands.Count;j01++)
			{
if(SysDic.Forms[iii].Views[0].Commands[j01].Type=="EditCommand")
			{
					ws.Write(@"
			BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@" bl = new BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@"();
");
			for(int k=0 ; k < SysDic.Forms[iii].Views[0].Commands[j01].Parameters.Count ; k++)
			{
					if(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName != "ID" && SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName != "UserId" && SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName != "PermissionId" && SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName != "ParentID")
					{
						if(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].IsRelational)
					{
						ws.Write(@"
			if (!(bl.ValidateBy");
				ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
				ws.Write(@"(");				
				ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
				ws.Write(@".SelectedIndex)))
		{
				");
				ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
				ws.Write(@".SetError(");
			ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@",Language.Translate(""You have to select item""));
			if (!(");
			ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@".Enabled))
");
if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
					MessageBox.Show(""غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل"");
");
else
					ws.Write(@"
					MessageBox.Show(""Incorrect input value at disabled field,this field should be given a default value at design or a permission must be given to enter this field"");
");
			ws.Write(@"
			if (!(");
			ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@".Visible))
");
if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
					MessageBox.Show(""غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل"");
");
else
					ws.Write(@"
					MessageBox.Show(""Incorrect input value at invisible field,this field should be given a default value at design or a permission must be given to enter this field"");
");
			ws.Write(@"
			return false;
		}
		else
		{
				");
			ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@".SetError(");
			ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@","""");
		}
");
				}
				else
					{
					switch(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].DataType)
					{
						case "String":
						case "Integer":
						case "Float":
						case "SmallInteger":
						case "BigInteger":
						ws.Write(@"
			if (!(bl.ValidateBy");
				ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
				ws.Write(@"(");				
				ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
				ws.Write(@".Text)))
		{
");

					switch(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].DataType)
					{
						case "String":

						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@",Language.Translate(""You have to enter a value with Length less than "")+ ");				
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].Size);
						ws.Write(@");
		");
						break;

						case "Integer":
						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@",Language.Translate(""You have enter integer in range -2,147,483,648 to 2,147,483,647""));
		");
						break;
						case "Float":
						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@",Language.Translate(""You have to enter float value""));
		");
						break;
						case "SmallInteger":
						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@",Language.Translate(""You have to enter integer in range -32768 to 32767""));
		");
						break;
						case "BigInteger":
						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@",Language.Translate(""You have enter integer in range -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807""));
		");
						break;
				}
						ws.Write(@"
			if (!(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Enabled))
");
if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
					MessageBox.Show(""غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل"");
");
else
					ws.Write(@"
					MessageBox.Show(""Incorrect input value at disabled field,this field should be given a default value at design or a permission must be given to enter this field"");
");
			ws.Write(@"
			if (!(");
			ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@".Visible))
");
if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
					MessageBox.Show(""غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل"");
");
else
					ws.Write(@"
					MessageBox.Show(""Incorrect input value at invisible field,this field should be given a default value at design or a permission must be given to enter this field"");
");
			ws.Write(@"
			return false;
		}
		else
		{
				");
			ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@".SetError(");
			ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@","""");
		}
");
						break;
				}
				}
					}				
			}
			}
			}
}
					ws.Write(@"
			return true;
		}


");

// For each Others command, two methods are written: InputResponse plus name plus Fields builds its
// arguments, and Validate plus name checks them. Both names are called from cmdOK_Click.
for( int j01 = 0 ; j01 < SysDic.Forms[iii].Views[0].Commands.Count ; j01++)
		{
		if( SysDic.Forms[iii].Views[0].Commands[j01].Type == "Others")
		{


					ws.Write(@"
		private void InputResponse");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[j01].Name);
					ws.Write(@"Fields()
		{
");
					for(int k=0; k < SysDic.Forms[iii].Views[0].Commands[j01].Parameters.Count;k++)
				{
				if(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName == "ID")
				{
					ws.Write(@"
			this.InputResponse.Add(txtID.Text);
");
				}
				else if(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName == "UserId")
				{
					ws.Write(@"
			this.InputResponse.Add(MainFrm.GetUserID());
");
				}
				else if(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName == "PermissionId")
				{
					ws.Write(@"
				this.InputResponse.Add(");
					// An Others command's PermissionId is the permission keyed by the command's
					// own name.
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].CommandsPermissions[SysDic.Forms[iii].Views[0].Commands[j01].Name].ID);
					ws.Write(@");
");
				}
				else if(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName == "ParentID")
				{
					ws.Write(@"
			this.InputResponse.Add(this.ParentID);
");

				}
				else if(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].IsRelational)
					{
					switch(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].DataType)
					{
						case "LookUp":
						ws.Write(@"
				this.InputResponse.Add(");
					ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
					ws.Write(@".SelectedValue.ToString());
");
						break;
				}
				}
				else
					{
					switch(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].DataType)
					{
						case "String":
						case "Integer":
						case "Float":
						case "SmallInteger":
						case "BigInteger":
				ws.Write(@"
				this.InputResponse.Add(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Text);
");
						break;

						case "bit":
				ws.Write(@"
				this.InputResponse.Add(");
						ws.EvaluateWrite("chk"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Checked);
");
						break;

						case "DateTime":
				ws.Write(@"
				this.InputResponse.Add(");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Value.ToString());
");
						break;

						case "Date":
				ws.Write(@"
				this.InputResponse.Add(");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Value.ToShortDateString());
");
						break;

						case "Time":
				ws.Write(@"
				this.InputResponse.Add(");
						ws.EvaluateWrite("dt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Value.ToLongTimeString());
");
						break;
				}
				}

			}

					ws.Write(@"

");
					ws.Write(@"		}
");
		ws.Write(@"

");
					// Validate plus the command name checks only that command's non-special
					// parameters. It returns true when none fails.
					ws.Write(@"		private bool Validate_");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[j01].Name);
					ws.Write(@"()
		{
				BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@" bl = new BL");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
					ws.Write(@"();
");
			for(int k=0 ; k < SysDic.Forms[iii].Views[0].Commands[j01].Parameters.Count ; k++)
			{
					if(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName != "ID" && SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName != "UserId" && SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName != "PermissionId" && SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName != "ParentID")
					{
						if(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].IsRelational)
					{
						ws.Write(@"
			if (!(bl.ValidateBy");
				ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
				ws.Write(@"(");				
				ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
				ws.Write(@".SelectedIndex)))
		{
				");
				ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
				ws.Write(@".SetError(");
				ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
				ws.Write(@",Language.Translate(""You have to select item""));
			if (!(");
			ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@".Enabled))
");
if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
					MessageBox.Show(""غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل"");
");
else
					ws.Write(@"
					MessageBox.Show(""Incorrect input value at disabled field,this field should be given a default value at design or a permission must be given to enter this field"");
");
			ws.Write(@"
			if (!(");
			ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@".Visible))
");
if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
					MessageBox.Show(""غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل"");
");
else
					ws.Write(@"
					MessageBox.Show(""Incorrect input value at invisible field,this field should be given a default value at design or a permission must be given to enter this field"");
");
			ws.Write(@"
			return false;
		}
		else
		{
				");
			ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@".SetError(");
			ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@","""");
		}
");
				}
				else
					{
					switch(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].DataType)
					{
						case "String":
						case "Integer":
						case "Float":
						case "SmallInteger":
						case "BigInteger":
						ws.Write(@"
			if (!(bl.ValidateBy");
				ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
				ws.Write(@"(");				
				ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
				ws.Write(@".Text)))
		{
");

					switch(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].DataType)
					{
						case "String":

						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@",Language.Translate(""You have to enter a value with Length less than "")+ ");				
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName].Size);
						ws.Write(@");
		");
						break;

						case "Integer":
						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@",Language.Translate(""You have enter integer in range -2,147,483,648 to 2,147,483,647""));
		");
						break;
						case "Float":
						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@",Language.Translate(""You have to enter float value""));
		");
						break;
						case "SmallInteger":
						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@",Language.Translate(""You have to enter integer in range -32768 to 32767""));
		");
						break;
						case "BigInteger":
						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@",Language.Translate(""You have enter integer in range -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807""));
		");
						break;
				}
						ws.Write(@"
			if (!(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
						ws.Write(@".Enabled))
");
if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
					MessageBox.Show(""غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل"");
");
else
					ws.Write(@"
					MessageBox.Show(""Incorrect input value at disabled field,this field should be given a default value at design or a permission must be given to enter this field"");
");
			ws.Write(@"
			if (!(");
			ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@".Visible))
");
if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
					MessageBox.Show(""غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل"");
");
else
					ws.Write(@"
					MessageBox.Show(""Incorrect input value at invisible field,this field should be given a default value at design or a permission must be given to enter this field"");
");
			ws.Write(@"
			return false;
		}
		else
		{
				");
			ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@".SetError(");
			ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Commands[j01].Parameters[k].BizFieldName);
			ws.Write(@","""");
		}
		");
						break;
				}
				}
					}				
			}

					ws.Write(@"

");
					ws.Write(@"			return true;
		}
");
		}
}
		// Cancel leaves OK false and closes, so the tree form's closed handler does nothing.
		// ValidateForm checks every supported field of Views[0] with the ValidateBy methods.
		ws.Write(@"
		private void cmdCancel_Click(object sender,System.EventArgs e)
		{
			this.OK = false;
			this.Close();
		}

		private bool ValidateForm()
		{

");
					ws.Write(@"			BL");
			ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
			ws.Write(@" bl = new BL");
			ws.EvaluateWrite(SysDic.Forms[iii].Views[0].ViewBizEntity.Name);
			ws.Write(@"();
			
");

					for(int j=0; j < SysDic.Forms[iii].Views[0].Fields.Count; j++)
					{
					if(SysDic.Forms[iii].Views[0].Fields[j].IsRelational)
					{
					switch(SysDic.Forms[iii].Views[0].Fields[j].RelationType)
					{
						case "LookUp":
					ws.Write(@"

");
						// A self-referencing lookup is checked only when the dialog has a parent.
						// A root, with ParentID -1, has no parent to select.
						if(  SysDic.Forms[iii].Views[0].Fields[j].RelatedBizEntity.ID == SysDic.Forms[iii].Views[0].ViewBizEntity.ID)
						{
					ws.Write(@"
			if (this.ParentID != -1 && !(bl.ValidateBy");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@"(");
						ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".SelectedIndex)))
");
						}
						else{
					ws.Write(@"
			if (!(bl.ValidateBy");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@"(");
						ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".SelectedIndex)))
");
						}
						ws.Write(@"
			{
				");
			ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[j].Name);
			ws.Write(@".SetError(");
			ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[j].Name);
			ws.Write(@",Language.Translate(""You have to select item""));
				if (!(");
			ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[j].Name);
			ws.Write(@".Enabled))
");
if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
					MessageBox.Show(""غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل"");
");
else
					ws.Write(@"
					MessageBox.Show(""Incorrect input value at disabled field,this field should be given a default value at design or a permission must be given to enter this field"");
");
			ws.Write(@"
				if (!(");
			ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[j].Name);
			ws.Write(@".Visible))
");
if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
					MessageBox.Show(""غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل"");
");
else
					ws.Write(@"
					MessageBox.Show(""Incorrect input value at invisible field,this field should be given a default value at design or a permission must be given to enter this field"");
");
			ws.Write(@"

				return false;
			}
			else
			{
				");
			ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[j].Name);
			ws.Write(@".SetError(");
			ws.EvaluateWrite("cmb"+SysDic.Forms[iii].Views[0].Fields[j].Name);
			ws.Write(@",""""");
			ws.Write(@");
			}
");
						break;
					}
				}
				else
					{
					// Text and number fields go through ValidateBy plus the field name with their
					// raw text. Checkboxes and pickers are not validated here.
					switch(SysDic.Forms[iii].Views[0].Fields[j].DataType)
					{
						case "String":
						case "Integer":
						case "Float":
						case "SmallInteger":
						case "BigInteger":
			ws.Write(@"
		");
						ws.Write(@"
			if (!(bl.ValidateBy");
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@"(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Text)))
");
					ws.Write(@"		{
		");

					switch(SysDic.Forms[iii].Views[0].Fields[j].DataType)
					{
						case "String":
						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@",Language.Translate(""You have to enter a value with Length less than "")+");				
						ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[j].Size);
						ws.Write(@");
		");
						break;

						case "Integer":
						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@",Language.Translate(""You have enter integer in range -2,147,483,648 to 2,147,483,647""));
		");
						break;
						case "Float":
						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@",Language.Translate(""You have to enter float value""));
		");
						break;
						case "SmallInteger":
						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@",Language.Translate(""You have to enter integer in range -32768 to 32767""));
		");
						break;
						case "BigInteger":
						ws.Write(@"
		");
						ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".SetError(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@",Language.Translate(""You have enter integer in range -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807""));
		");
						break;
				}
						ws.Write(@"
			if (!(");
						ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
						ws.Write(@".Enabled))
");
if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
					MessageBox.Show(""غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل"");
");
else
					ws.Write(@"
					MessageBox.Show(""Incorrect input value at disabled field,this field should be given a default value at design or a permission must be given to enter this field"");
");
			ws.Write(@"
			if (!(");
			ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
			ws.Write(@".Visible))
");
if(SystemDictionary.Internationalization.RightToLeft==1)
					ws.Write(@"
					MessageBox.Show(""غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل"");
");
else
					ws.Write(@"
					MessageBox.Show(""Incorrect input value at invisible field,this field should be given a default value at design or a permission must be given to enter this field"");
");
			ws.Write(@"
			return false;
		}
		else
		{
				");
			ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[j].Name);
			ws.Write(@".SetError(");
			ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[j].Name);
			ws.Write(@","""");
		}
		
");
						break;
				}
				}
}
					ws.Write(@"
				return true;
			
		}
		
");

					// In right-to-left, OnLayout pins panel1 40 pixels from the right edge and
					// puts cmdOK 32 pixels further left. With a form width of 800, a panel width
					// of 504 and an OK width of 60, the panel x is 256 and the OK x is 164.
					ws.Write(@"
		protected override void OnLayout(LayoutEventArgs levent)
		{
");
		if(SystemDictionary.Internationalization.RightToLeft == 1)
		{
					ws.Write(@"
			this.panel1.SetBounds(this.Width - this.panel1.Width - 40, this.panel1.Location.Y,this.panel1.Width, this.panel1.Height);
			this.cmdOK.SetBounds(this.Width - this.panel1.Width - 40 - 32 - this.cmdOK.Width, this.cmdOK.Location.Y, this.cmdOK.Width, this.cmdOK.Height);
			this.lblID.SetBounds(this.Width - this.lblID.Width - 40, 45, this.lblID.Width, this.lblID.Height);
			this.txtID.SetBounds(this.Width - this.lblID.Width - 40 - 10 - this.txtID.Width, 45, this.txtID.Width, this.txtID.Height);
");
		}
					// Both images are loaded from files on every layout pass, before the base
					// layout runs.
					ws.Write(@"

			this.cmdOK.Image = new Bitmap(""cmdAdd.gif"");
			this.navigationHeader.Image = new Bitmap(""NavigationHeader.gif"");

			base.OnLayout(levent);
		}
");
// The TextChanged handlers are written once, from Views[0]'s fields.
for( int j =0 ; j < SysDic.Forms[iii].Views.Count ; j++)
				{
					if(SysDic.Forms[iii].Views[j].Type == "Structure" )
					{
for(int k=0; k < SysDic.Forms[iii].Views[0].Fields.Count; k++)
	{
		if(! (SysDic.Forms[iii].Views[0].Fields[k].IsRelational))
				{
					// Numeric TextChanged handlers call Parse on the System type given by
					// GetSystemDataType. Success clears the error, and an exception sets the
					// message for that type.
					switch(SysDic.Forms[iii].Views[0].Fields[k].DataType)
					{
						case "String":
						ws.Write(@"
     private void ");
					ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[k].Name+"_TextChanged");
					ws.Write(@"(object sender, System.EventArgs e)
		{
				 if (");
					ws.EvaluateWrite("txt" + SysDic.Forms[iii].Views[0].Fields[k].Name);
					ws.Write(@".Text.Length > ");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[k].Size);
					// A string handler flags text longer than Size and clears the error otherwise.
					ws.Write(")");
					ws.Write(@"
				 ");
				ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[k].Name);
				ws.Write(@".SetError(");
				ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[k].Name);
				ws.Write(@",Language.Translate(""You have to enter a value with Length less than """+@")+");				
				ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[k].Size);
				ws.Write(@");
				 else
				 ");
				ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[k].Name);
				ws.Write(@".SetError(");
				ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[k].Name);
				ws.Write(@","""");
				 
		}
");
		break;

						case "Integer":
						case "Float":
						case "SmallInteger":
						case "BigInteger":
					ws.Write(@"
		private void ");
					ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[k].Name+"_TextChanged");
					ws.Write(@"(object sender, System.EventArgs e)
		{
			try
			{
				System.");
				ws.EvaluateWrite(GetSystemDataType(SysDic.Forms[iii].Views[0].Fields[k].DataType));
				ws.Write(@".Parse(txt");
				ws.EvaluateWrite(SysDic.Forms[iii].Views[0].Fields[k].Name);
				ws.Write(@".Text);
				 ");
				ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[k].Name);
				ws.Write(@".SetError(");
				ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[k].Name);
				ws.Write(@","""");
			}
			catch
			{
				");
				if(SysDic.Forms[iii].Views[0].Fields[k].DataType == "Integer")
				{
				ws.Write(@"
				");
				ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[k].Name);
				ws.Write(@".SetError(");
				ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[k].Name);
				ws.Write(@",Language.Translate(""You have enter integer in range -2,147,483,648 to 2,147,483,647""));");
				}
				if(SysDic.Forms[iii].Views[0].Fields[k].DataType == "Float")
				{
				ws.Write(@"
				");
				ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[k].Name);
				ws.Write(@".SetError(");
				ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[k].Name);
				ws.Write(@",Language.Translate(""You have to enter float value""));");
				}
				if(SysDic.Forms[iii].Views[0].Fields[k].DataType == "SmallInteger")
				{
				ws.Write(@"
				");
				ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[k].Name);
				ws.Write(@".SetError(");
				ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[k].Name);
				ws.Write(@",Language.Translate(""You have to enter integer in range -32768 to 32767""));");
				}
				if(SysDic.Forms[iii].Views[0].Fields[k].DataType == "BigInteger")
				{
				ws.Write(@"
				");
				ws.EvaluateWrite("err"+SysDic.Forms[iii].Views[0].Fields[k].Name);
				ws.Write(@".SetError(");
				ws.EvaluateWrite("txt"+SysDic.Forms[iii].Views[0].Fields[k].Name);
				ws.Write(@",Language.Translate(""You have enter integer in range -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807""));");
				}
				ws.Write(@"
			}
		}
");
		
		break;
		}

		
				}
				}
				// Views[0] is always Structure for forms that pass Run's filter, so this break
				// fires at j = 0 and the handlers are written once.
				break;
				}
				}
					ws.Write(@"
	
");

// Label click handlers for lookup fields. The first Search or Structure view of the related entity
// decides which form opens.
for( int j =0 ; j < SysDic.Forms[iii].Views.Count ; j++)
				{
				if(SysDic.Forms[iii].Views[j].Type == "Structure" )
					{
for(int k=0; k < SysDic.Forms[iii].Views[j].Fields.Count; k++)
	{
		if(SysDic.Forms[iii].Views[j].Fields[k].IsRelational)
				{
					switch(SysDic.Forms[iii].Views[j].Fields[k].RelationType)
					{
						case "LookUp":
						
						for(int m=0;m < SysDic.Forms[iii].Views[j].Fields[k].RelatedBizEntity.Views.Count ; m ++)
						{
							// A Search view opens its form plus Search. A Structure view opens the
							// tree form itself. Either way the form opens modeless in SelectMode,
							// with the combo passed through its Tag, and Closed goes to
							// frm_FormClosed.
							if(SysDic.Forms[iii].Views[j].Fields[k].RelatedBizEntity.Views[m].Type == "Search")
							{
								ws.Write(@"
	private void ");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[j].Fields[k].Name+"_Click");
					ws.Write(@"(object sender, System.EventArgs e)
	{
		");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[j].Fields[k].RelatedBizEntity.Views[m].Form.Name);
					ws.Write(@"Search frm = new ");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[j].Fields[k].RelatedBizEntity.Views[m].Form.Name);
					ws.Write(@"Search();
		frm.Closed += new EventHandler(frm_FormClosed);
		((");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[j].Fields[k].RelatedBizEntity.Views[m].Form.Name);
					ws.Write(@"Search) frm).Flag = ""SelectMode"";
		frm.MdiParent = this.MdiParent;
		//this.Tag = frm;
		frm.Tag = this.cmb");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[j].Fields[k].Name);
					ws.Write(@";
		frm.Show();
	}
");
break;
}
else if( SysDic.Forms[iii].Views[j].Fields[k].RelatedBizEntity.Views[m].Type == "Structure")
{
								ws.Write(@"
	private void ");
					ws.EvaluateWrite("lbl"+SysDic.Forms[iii].Views[j].Fields[k].Name+"_Click");
					ws.Write(@"(object sender, System.EventArgs e)
	{
		");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[j].Fields[k].RelatedBizEntity.Views[m].Form.Name);
					ws.Write(@" frm = new ");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[j].Fields[k].RelatedBizEntity.Views[m].Form.Name);
					ws.Write(@"();
		frm.Closed += new EventHandler(frm_FormClosed);
		((");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[j].Fields[k].RelatedBizEntity.Views[m].Form.Name);
					ws.Write(@") frm).Flag = ""SelectMode"";
		frm.MdiParent = this.MdiParent;
		//this.Tag = frm;
		frm.Tag = this.cmb");
					ws.EvaluateWrite(SysDic.Forms[iii].Views[j].Fields[k].Name);
					ws.Write(@";
		frm.Show();
	}
");
break;

}
}
						break;
				}
				}
				}
				}
			}
					ws.Write(@"

");
					// In the input class, frm_FormClosed only brings this dialog back to the
					// front. The lines that would unsubscribe and clear Tag are written as
					// comments.
					ws.Write(@"	void frm_FormClosed(object sender, EventArgs e)
	{
		//((Form)this.Tag).Closed -= new EventHandler(frm_FormClosed);
		//this.Tag = null;
		this.BringToFront();
	}

	
");
					// The input form paints a fixed-colour horizontal gradient that ignores the
					// text direction, then both classes and the namespace are closed.
					ws.Write(
@"	 private void ");
					ws.EvaluateWrite(SysDic.Forms[iii].Name + "Input_Paint");
					ws.Write(@"(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LinearGradientBrush GBrush = new LinearGradientBrush(
				new Point(0, 0),
				new Point(this.Width, 0), Color.FromArgb(111,181,230),Color.FromArgb(207,235,252));
			Rectangle rect = new Rectangle(0,0,this.Width,this.Height);
			// Fill with gradient
			e.Graphics.FillRectangle(GBrush, rect);
		}
		}
}
" );
					// Closing the WorkSpace ends this form's file. The next qualifying form opens
					// its own WorkSpace.
					ws.Close();
					}	
				}
			}
		}
}
