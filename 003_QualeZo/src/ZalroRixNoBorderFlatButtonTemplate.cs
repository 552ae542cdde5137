// Template name = ZalroRixNoBorderFlatButtonTemplate
namespace QualeZo
{
	using System;
	using System.Windows.Forms;
	using SpritesLibrary.DrawingSurfaceControl;
	using System.Collections;
	using ProgressForms;
	
	public class ZalroRixNoBorderFlatButtonTemplate
	{
		/// <summary>
		/// Dictionary built once in each constructor by CaltaVio.FactorySystemDictionary.GetSysDic
		/// from the tree view and whichever settings that constructor was given.
		/// </summary>
		private CaltaVio.SystemDic SysDic;
		/// <summary>
		/// Tree view kept exactly as passed in and handed on to GetSysDic.
		/// </summary>
		private SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
		/// <summary>
		/// Array of settings lists kept as passed in and forwarded to GetSysDic; the array is not
		/// copied here.
		/// </summary>
		private ArrayList[] factorySettingsData;
		/// <summary>
		/// Stores the tree view and the factory settings, then builds SysDic from those two values
		/// only. The fields are assigned before GetSysDic is called, and the call is given those
		/// fields, so it sees the same references that the object keeps.
		/// </summary>
		public ZalroRixNoBorderFlatButtonTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,ArrayList[] factorySettingsData)
		{
			this.treeView=treeView;
			this.factorySettingsData = factorySettingsData;
			
			// A new FactorySystemDictionary is created for each template instance, and only the
			// result of its GetSysDic call is kept.
			CaltaVio.FactorySystemDictionary op=new CaltaVio.FactorySystemDictionary();
			SysDic = op.GetSysDic(this.treeView,this.factorySettingsData);
		}
		/// <summary>
		/// Overload that also hands the template settings and the progress form to GetSysDic.
		/// Neither of these two extra arguments is stored in a field, so they only affect how
		/// SysDic is built.
		/// </summary>
		public ZalroRixNoBorderFlatButtonTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,
												  ArrayList[] factorySettingsData,
												  ArrayList templateSettingsData,
												  ProgressFrm2 progreesFrm)
		{
			this.treeView=treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary op=new CaltaVio.FactorySystemDictionary();
			SysDic = op.GetSysDic(this.treeView,this.factorySettingsData,templateSettingsData,progreesFrm);
		}
		/// <summary>
		/// Widest overload: project info and executor settings are added to the GetSysDic call and,
		/// like the template settings and progress form, are passed straight through without being
		/// kept.
		/// </summary>
		public ZalroRixNoBorderFlatButtonTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,
		                                 			ArrayList[] factorySettingsData,
		                                 			ArrayList templateSettingsData,
		                                 			ProgressFrm2 progreesFrm,
		                                 			ArrayList ProjectInfo,
		                                 			ArrayList executorSettingsData)
		{
			this.treeView=treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary op=new CaltaVio.FactorySystemDictionary();
			SysDic = op.GetSysDic(this.treeView,this.factorySettingsData,templateSettingsData,progreesFrm,ProjectInfo,executorSettingsData);
		}
		/// <summary>
		/// This method generates the UI object.
		/// </summary>
		/// <param name="generation_path_to_go">Generation directory path</param>
		public void Run(string generation_path_to_go)
		{
			// A backslash is always appended, so the caller passes the directory without a
			// trailing separator. For example, gen becomes gen\NoBorderFlatButton.cs, while gen\
			// would give gen\\NoBorderFlatButton.cs.
			generation_path_to_go+="\\";
			// The workspace is opened on the target file. Each Write below appends literal text
			// with explicit CRLF line endings, and the file is finished only by ws.Close at the
			// end. Run has no try/catch, so an exception from the workspace reaches the caller,
			// unlike in RunExe.
			CodeModifierLib.WorkSpace ws =new CodeModifierLib.WorkSpace(generation_path_to_go+"NoBorderFlatButton.cs");
			// The emitted file starts with this marker line before its using directives; RunExe
			// writes the same first line.
			ws.Write("//#C File\r\n");
			ws.Write("using System;\r\n");
			ws.Write("using System.Collections;\r\n");
			ws.Write("using System.ComponentModel;\r\n");
			ws.Write("using System.Drawing;\r\n");
			ws.Write("using System.Data;\r\n");
			ws.Write("using System.Windows.Forms;\r\n");
			// The generated type always goes into namespace NavigationControls. Only the output
			// directory depends on the caller; the emitted text is fixed.
			ws.Write("namespace NavigationControls\r\n");
			ws.Write("{\r\n");
			ws.Write("    /// <summary>\r\n");
			ws.Write("    /// Summary description for NoBorderFlatButton.\r\n");
			ws.Write("    /// </summary>\r\n");
			ws.Write("    public class NoBorderFlatButton : System.Windows.Forms.UserControl\r\n");
			ws.Write("    {\r\n");
			// The emitted removeBorder flag starts true, so no frame is drawn until the pointer
			// first enters. OnPaint draws the frame only while the flag is false.
			ws.Write("        private bool removeBorder = true;\r\n");
			// image and text are emitted as public fields, so users of the generated control can
			// reach the child PictureBox and Label directly, as well as through the ButtonText and
			// Image properties.
			ws.Write("        public PictureBox image;\r\n");
			ws.Write("        public Label text;\r\n");
			ws.Write("        /// <summary>\r\n");
			ws.Write("        /// Required designer variable.\r\n");
			ws.Write("        /// </summary>\r\n");
			ws.Write("        private System.ComponentModel.Container components = null;\r\n");
			// ButtonText and Image only forward to the Label's Text and the PictureBox's Image.
			// They work once InitializeComponent has created both children, which the emitted
			// constructor does first.
			ws.Write("        public string ButtonText\r\n");
			ws.Write("        {\r\n");
			ws.Write("            set\r\n");
			ws.Write("            {\r\n");
			ws.Write("                this.text.Text = value;\r\n");
			ws.Write("            }\r\n");
			ws.Write("            get\r\n");
			ws.Write("            {\r\n");
			ws.Write("                return this.text.Text;\r\n");
			ws.Write("            }\r\n");
			ws.Write("        }\r\n");
			ws.Write("        public Image Image\r\n");
			ws.Write("        {\r\n");
			ws.Write("            set\r\n");
			ws.Write("            {\r\n");
			ws.Write("                this.image.Image = value;\r\n");
			ws.Write("            }\r\n");
			ws.Write("            get\r\n");
			ws.Write("            {\r\n");
			ws.Write("                return this.image.Image;\r\n");
			ws.Write("            }\r\n");
			ws.Write("        }\r\n");
			ws.Write("        public NoBorderFlatButton()\r\n");
			ws.Write("        {\r\n");
			ws.Write("            // This call is required by the Windows.Forms Form Designer.\r\n");
			ws.Write("            InitializeComponent();\r\n");
			ws.Write("            // TODO: Add any initialization after the InitializeComponent call\r\n");
			ws.Write("        }\r\n");
			ws.Write("        /// <summary>\r\n");
			ws.Write("        /// Clean up any resources being used.\r\n");
			ws.Write("        /// </summary>\r\n");
			ws.Write("        protected override void Dispose(bool disposing)\r\n");
			ws.Write("        {\r\n");
			ws.Write("            if (disposing)\r\n");
			ws.Write("            {\r\n");
			ws.Write("                if (components != null)\r\n");
			ws.Write("                {\r\n");
			ws.Write("                    components.Dispose();\r\n");
			ws.Write("                }\r\n");
			ws.Write("            }\r\n");
			ws.Write("            base.Dispose(disposing);\r\n");
			ws.Write("        }\r\n");
			ws.Write("        #region Component Designer generated code\r\n");
			ws.Write("        /// <summary>\r\n");
			ws.Write("        /// Required method for Designer support - do not modify\r\n");
			ws.Write("        /// the contents of this method with the code editor.\r\n");
			ws.Write("        /// </summary>\r\n");
			ws.Write("        private void InitializeComponent()\r\n");
			ws.Write("        {\r\n");
			// Both children are created before BeginInit and SuspendLayout, so the property
			// settings that follow are applied as one batch. EndInit and ResumeLayout(false) close
			// the batch at the end of the method without forcing a layout pass there.
			ws.Write("            this.image = new System.Windows.Forms.PictureBox();\r\n");
			ws.Write("            this.text = new System.Windows.Forms.Label();\r\n");
			ws.Write("            ((System.ComponentModel.ISupportInitialize)(this.image)).BeginInit();\r\n");
			ws.Write("            this.SuspendLayout();\r\n");
			ws.Write("            //\r\n");
			ws.Write("            // image\r\n");
			ws.Write("            //\r\n");
			// These locations are only initial values: the emitted OnLayout override recomputes
			// both children's bounds from the control's size whenever it runs.
			ws.Write("            this.image.Location = new System.Drawing.Point(21, 7);\r\n");
			ws.Write("            this.image.Name = \"image\";\r\n");
			// With StretchImage, any image assigned through the Image property is scaled into this
			// 24 by 24 box. The box size also feeds the vertical centring sum in OnLayout.
			ws.Write("            this.image.Size = new System.Drawing.Size(24, 24);\r\n");
			ws.Write("            this.image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;\r\n");
			ws.Write("            this.image.TabIndex = 0;\r\n");
			ws.Write("            this.image.TabStop = false;\r\n");
			// The image's enter, leave and click events are wired to handlers that call the
			// control's own overrides, so hovering over or clicking the picture acts on the button
			// as a whole.
			ws.Write("            this.image.MouseLeave += new System.EventHandler(this.image_MouseLeave);\r\n");
			ws.Write("            this.image.Click += new System.EventHandler(this.image_Click);\r\n");
			ws.Write("            this.image.MouseEnter += new System.EventHandler(this.image_MouseEnter);\r\n");
			ws.Write("            //\r\n");
			ws.Write("            // text\r\n");
			ws.Write("            //\r\n");
			ws.Write("            this.text.Anchor = System.Windows.Forms.AnchorStyles.None;\r\n");
			ws.Write("            this.text.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
			// The caption colour uses the same RGB values as the dark pen in OnPaint, so the text
			// and the frame's bottom and right edges match.
			ws.Write("            this.text.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(41)))), ((int)(((byte)(129)))));\r\n");
			ws.Write("            this.text.Location = new System.Drawing.Point(10, 34);\r\n");
			ws.Write("            this.text.Name = \"text\";\r\n");
			// The 45 by 19 caption size is fixed here and is used by the OnLayout arithmetic both
			// to centre the caption horizontally and to size the vertical block.
			ws.Write("            this.text.Size = new System.Drawing.Size(45, 19);\r\n");
			ws.Write("            this.text.TabIndex = 1;\r\n");
			// label1 is the caption shown until a caller sets ButtonText.
			ws.Write("            this.text.Text = \"label1\";\r\n");
			ws.Write("            this.text.TextAlign = System.Drawing.ContentAlignment.TopCenter;\r\n");
			// The caption is wired the same way as the image, so pointer and click events over the
			// text reach the control's overrides.
			ws.Write("            this.text.MouseLeave += new System.EventHandler(this.text_MouseLeave);\r\n");
			ws.Write("            this.text.Click += new System.EventHandler(this.text_Click);\r\n");
			ws.Write("            this.text.MouseEnter += new System.EventHandler(this.text_MouseEnter);\r\n");
			ws.Write("            //\r\n");
			ws.Write("            // NoBorderFlatButton\r\n");
			ws.Write("            //\r\n");
			ws.Write("            this.Controls.Add(this.text);\r\n");
			ws.Write("            this.Controls.Add(this.image);\r\n");
			ws.Write("            this.Name = \"NoBorderFlatButton\";\r\n");
			// The default control size is 65 by 54. The worked OnLayout example in the comments
			// below uses these numbers.
			ws.Write("            this.Size = new System.Drawing.Size(65, 54);\r\n");
			ws.Write("            ((System.ComponentModel.ISupportInitialize)(this.image)).EndInit();\r\n");
			ws.Write("            this.ResumeLayout(false);\r\n");
			ws.Write("        }\r\n");
			ws.Write("        #endregion\r\n");
			// OnPaint calls the base first, then, while hovered, draws a one pixel raised frame:
			// white along the top and left, dark along the right and bottom. Width - 1 and Height
			// - 1 keep the lines inside the client area; at 65 by 54 the right edge is x = 64 and
			// the bottom edge is y = 53.
			ws.Write("        protected override void OnPaint(PaintEventArgs e)\r\n");
			ws.Write("        {\r\n");
			ws.Write("            base.OnPaint(e);\r\n");
			ws.Write("            if (!removeBorder)\r\n");
			ws.Write("            {\r\n");
			ws.Write("                Pen darkPen = new Pen(Color.FromArgb(22, 41, 129), 1);\r\n");
			ws.Write("                Pen lightPen = new Pen(Color.White, 1);\r\n");
			ws.Write("                e.Graphics.DrawLine(lightPen, 0, 0, this.Width - 1, 0);\r\n");
			ws.Write("                e.Graphics.DrawLine(lightPen, 0, 0, 0, this.Height - 1);\r\n");
			ws.Write("                e.Graphics.DrawLine(darkPen, this.Width - 1, 0, this.Width - 1, this.Height - 1);\r\n");
			ws.Write("                e.Graphics.DrawLine(darkPen, 0, this.Height - 1, this.Width - 1, this.Height - 1);\r\n");
			ws.Write("            }\r\n");
			ws.Write("        }\r\n");
			// The leave and enter overrides only flip removeBorder and call Invalidate. The
			// repaint that follows then shows or hides the frame.
			ws.Write("        protected override void OnMouseLeave(EventArgs e)\r\n");
			ws.Write("        {\r\n");
			ws.Write("            removeBorder = true;\r\n");
			ws.Write("            this.Invalidate();\r\n");
			ws.Write("        }\r\n");
			ws.Write("        protected override void OnMouseEnter(EventArgs e)\r\n");
			ws.Write("        {\r\n");
			ws.Write("            removeBorder = false;\r\n");
			ws.Write("            this.Invalidate();\r\n");
			ws.Write("        }\r\n");
			// Centres the image horizontally and centres the image, a 6 pixel gap and the caption
			// as one block vertically. The image is moved first, so the caption is placed 6 pixels
			// below its new image.Bottom.
			ws.Write("        protected override void OnLayout(LayoutEventArgs levent)\r\n");
			ws.Write("        {\r\n");
			// Worked example with the default sizes: the image x is (65 - 24) / 2 = 20, and the
			// image y is (54 - (24 + 19 + 6)) / 2 = 5 / 2 = 2 using integer division. The caption
			// x is (65 - 45) / 2 = 10 and its y is 2 + 24 + 6 = 32.
			ws.Write("            this.image.SetBounds((this.Width - this.image.Width) / 2, (this.Height - (this.image.Height + this.text.Height + 6)) / 2, this.image.Width, this.image.Height);\r\n");
			ws.Write("            this.text.SetBounds((this.Width - this.text.Width) / 2, this.image.Bottom + 6, this.text.Width, this.text.Height);\r\n");
			ws.Write("        }\r\n");
			// These four handlers route the children's enter and leave events into the control's
			// overrides, so the frame state follows the pointer over the picture and the caption
			// as well as over the bare background.
			ws.Write("        private void image_MouseEnter(object sender, System.EventArgs e)\r\n");
			ws.Write("        {\r\n");
			ws.Write("            OnMouseEnter(e);\r\n");
			ws.Write("        }\r\n");
			ws.Write("        private void image_MouseLeave(object sender, System.EventArgs e)\r\n");
			ws.Write("        {\r\n");
			ws.Write("            OnMouseLeave(e);\r\n");
			ws.Write("        }\r\n");
			ws.Write("        private void text_MouseEnter(object sender, System.EventArgs e)\r\n");
			ws.Write("        {\r\n");
			ws.Write("            OnMouseEnter(e);\r\n");
			ws.Write("        }\r\n");
			ws.Write("        private void text_MouseLeave(object sender, System.EventArgs e)\r\n");
			ws.Write("        {\r\n");
			ws.Write("            OnMouseLeave(e);\r\n");
			ws.Write("        }\r\n");
			// A click on either child calls OnClick, which raises the control's own Click event as
			// if the control itself had been clicked.
			ws.Write("        private void image_Click(object sender, System.EventArgs e)\r\n");
			ws.Write("        {\r\n");
			ws.Write("            this.OnClick(e);\r\n");
			ws.Write("        }\r\n");
			ws.Write("        private void text_Click(object sender, System.EventArgs e)\r\n");
			ws.Write("        {\r\n");
			ws.Write("            this.OnClick(e);\r\n");
			ws.Write("        }\r\n");
			// cmdColor holds the BackColor saved when focus arrives; OnLeave and PerformClick
			// write it back.
			ws.Write("        Color cmdColor;\r\n");
			// The base handler runs first. Then, if KeyData is exactly Keys.Enter with no modifier
			// keys, a click is raised, with the KeyEventArgs passed on as the EventArgs.
			ws.Write("        protected override void OnKeyDown(KeyEventArgs e)\r\n");
			ws.Write("        {\r\n");
			ws.Write("            base.OnKeyDown(e);\r\n");
			ws.Write("            if (e.KeyData == Keys.Enter)\r\n");
			ws.Write("            {\r\n");
			ws.Write("                this.OnClick(e);\r\n");
			ws.Write("            }\r\n");
			ws.Write("        }\r\n");
			// On gaining focus, the current BackColor is saved before it is replaced by
			// WinUI.Theme.FrmColor1. That type is not declared in the emitted file, so the
			// generated class only compiles where WinUI.Theme is available.
			ws.Write("        protected override void OnGotFocus(EventArgs e)\r\n");
			ws.Write("        {\r\n");
			ws.Write("            base.OnGotFocus(e);\r\n");
			ws.Write("            cmdColor = this.BackColor;\r\n");
			ws.Write("            this.BackColor = WinUI.Theme.FrmColor1;\r\n");
			ws.Write("        }\r\n");
			// When focus leaves the control, the colour saved in OnGotFocus is restored.
			ws.Write("        protected override void OnLeave(EventArgs e)\r\n");
			ws.Write("        {\r\n");
			ws.Write("            base.OnLeave(e);\r\n");
			ws.Write("            this.BackColor = cmdColor;\r\n");
			ws.Write("        }\r\n");
			// PerformClick raises Click first and then restores the saved back colour.
			ws.Write("        public void PerformClick(EventArgs e)\r\n");
			ws.Write("        {\r\n");
			ws.Write("            OnClick(e);\r\n");
			ws.Write("            this.BackColor = cmdColor;\r\n");
			ws.Write("        }\r\n");
			ws.Write("    }\r\n");
			ws.Write("}\r\n");
			// Close ends the generated file; every line before it only appends text.
			ws.Close();
		}

		/// <summary>
		/// Emits the same control text as Run, but into an in-memory EXEWorkSpace. On success it
		/// returns the workspace's OutputCode. If anything throws, it returns a three-element list
		/// instead: a marker string, the exception message and the stack trace, so a caller can
		/// tell failure from the first element. Any change to the emitted text has to be made here
		/// and in Run, since each method holds its own copy.
		/// </summary>
		public ArrayList RunExe()
		{
			// The workspace is created outside the try block, so the final return statement can
			// still reach its OutputCode.
			CodeModifierLib.EXEWorkSpace ws=new CodeModifierLib.EXEWorkSpace();
			try
			{
				// The workspace is started with only the file name and no directory, unlike Run,
				// which builds a full path from its argument.
				ws.StartNewWorkSpace("NoBorderFlatButton.cs");
				ws.Write("//#C File\r\n");
				ws.Write("using System;\r\n");
				ws.Write("using System.Collections;\r\n");
				ws.Write("using System.ComponentModel;\r\n");
				ws.Write("using System.Drawing;\r\n");
				ws.Write("using System.Data;\r\n");
				ws.Write("using System.Windows.Forms;\r\n");
				ws.Write("namespace NavigationControls\r\n");
				ws.Write("{\r\n");
				ws.Write("    /// <summary>\r\n");
				ws.Write("    /// Summary description for NoBorderFlatButton.\r\n");
				ws.Write("    /// </summary>\r\n");
				// From here on, the emitted lines match Run's, starting with the same UserControl
				// subclass declaration.
				ws.Write("    public class NoBorderFlatButton : System.Windows.Forms.UserControl\r\n");
				ws.Write("    {\r\n");
				ws.Write("        private bool removeBorder = true;\r\n");
				ws.Write("        public PictureBox image;\r\n");
				ws.Write("        public Label text;\r\n");
				ws.Write("        /// <summary>\r\n");
				ws.Write("        /// Required designer variable.\r\n");
				ws.Write("        /// </summary>\r\n");
				ws.Write("        private System.ComponentModel.Container components = null;\r\n");
				ws.Write("        public string ButtonText\r\n");
				ws.Write("        {\r\n");
				ws.Write("            set\r\n");
				ws.Write("            {\r\n");
				ws.Write("                this.text.Text = value;\r\n");
				ws.Write("            }\r\n");
				ws.Write("            get\r\n");
				ws.Write("            {\r\n");
				ws.Write("                return this.text.Text;\r\n");
				ws.Write("            }\r\n");
				ws.Write("        }\r\n");
				ws.Write("        public Image Image\r\n");
				ws.Write("        {\r\n");
				ws.Write("            set\r\n");
				ws.Write("            {\r\n");
				ws.Write("                this.image.Image = value;\r\n");
				ws.Write("            }\r\n");
				ws.Write("            get\r\n");
				ws.Write("            {\r\n");
				ws.Write("                return this.image.Image;\r\n");
				ws.Write("            }\r\n");
				ws.Write("        }\r\n");
				ws.Write("        public NoBorderFlatButton()\r\n");
				ws.Write("        {\r\n");
				ws.Write("            // This call is required by the Windows.Forms Form Designer.\r\n");
				ws.Write("            InitializeComponent();\r\n");
				ws.Write("            // TODO: Add any initialization after the InitializeComponent call\r\n");
				ws.Write("        }\r\n");
				ws.Write("        /// <summary>\r\n");
				ws.Write("        /// Clean up any resources being used.\r\n");
				ws.Write("        /// </summary>\r\n");
				ws.Write("        protected override void Dispose(bool disposing)\r\n");
				ws.Write("        {\r\n");
				ws.Write("            if (disposing)\r\n");
				ws.Write("            {\r\n");
				ws.Write("                if (components != null)\r\n");
				ws.Write("                {\r\n");
				ws.Write("                    components.Dispose();\r\n");
				ws.Write("                }\r\n");
				ws.Write("            }\r\n");
				ws.Write("            base.Dispose(disposing);\r\n");
				ws.Write("        }\r\n");
				ws.Write("        #region Component Designer generated code\r\n");
				ws.Write("        /// <summary>\r\n");
				ws.Write("        /// Required method for Designer support - do not modify\r\n");
				ws.Write("        /// the contents of this method with the code editor.\r\n");
				ws.Write("        /// </summary>\r\n");
				ws.Write("        private void InitializeComponent()\r\n");
				ws.Write("        {\r\n");
				ws.Write("            this.image = new System.Windows.Forms.PictureBox();\r\n");
				ws.Write("            this.text = new System.Windows.Forms.Label();\r\n");
				ws.Write("            ((System.ComponentModel.ISupportInitialize)(this.image)).BeginInit();\r\n");
				ws.Write("            this.SuspendLayout();\r\n");
				ws.Write("            //\r\n");
				ws.Write("            // image\r\n");
				ws.Write("            //\r\n");
				// As in Run, these initial positions are replaced whenever the emitted OnLayout
				// runs.
				ws.Write("            this.image.Location = new System.Drawing.Point(21, 7);\r\n");
				ws.Write("            this.image.Name = \"image\";\r\n");
				ws.Write("            this.image.Size = new System.Drawing.Size(24, 24);\r\n");
				ws.Write("            this.image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;\r\n");
				ws.Write("            this.image.TabIndex = 0;\r\n");
				ws.Write("            this.image.TabStop = false;\r\n");
				ws.Write("            this.image.MouseLeave += new System.EventHandler(this.image_MouseLeave);\r\n");
				ws.Write("            this.image.Click += new System.EventHandler(this.image_Click);\r\n");
				ws.Write("            this.image.MouseEnter += new System.EventHandler(this.image_MouseEnter);\r\n");
				ws.Write("            //\r\n");
				ws.Write("            // text\r\n");
				ws.Write("            //\r\n");
				ws.Write("            this.text.Anchor = System.Windows.Forms.AnchorStyles.None;\r\n");
				ws.Write("            this.text.Font = new System.Drawing.Font(\"Tahoma\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));\r\n");
				ws.Write("            this.text.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(41)))), ((int)(((byte)(129)))));\r\n");
				ws.Write("            this.text.Location = new System.Drawing.Point(10, 34);\r\n");
				ws.Write("            this.text.Name = \"text\";\r\n");
				ws.Write("            this.text.Size = new System.Drawing.Size(45, 19);\r\n");
				ws.Write("            this.text.TabIndex = 1;\r\n");
				ws.Write("            this.text.Text = \"label1\";\r\n");
				ws.Write("            this.text.TextAlign = System.Drawing.ContentAlignment.TopCenter;\r\n");
				ws.Write("            this.text.MouseLeave += new System.EventHandler(this.text_MouseLeave);\r\n");
				ws.Write("            this.text.Click += new System.EventHandler(this.text_Click);\r\n");
				ws.Write("            this.text.MouseEnter += new System.EventHandler(this.text_MouseEnter);\r\n");
				ws.Write("            //\r\n");
				ws.Write("            // NoBorderFlatButton\r\n");
				ws.Write("            //\r\n");
				ws.Write("            this.Controls.Add(this.text);\r\n");
				ws.Write("            this.Controls.Add(this.image);\r\n");
				ws.Write("            this.Name = \"NoBorderFlatButton\";\r\n");
				ws.Write("            this.Size = new System.Drawing.Size(65, 54);\r\n");
				ws.Write("            ((System.ComponentModel.ISupportInitialize)(this.image)).EndInit();\r\n");
				ws.Write("            this.ResumeLayout(false);\r\n");
				ws.Write("        }\r\n");
				ws.Write("        #endregion\r\n");
				ws.Write("        protected override void OnPaint(PaintEventArgs e)\r\n");
				ws.Write("        {\r\n");
				ws.Write("            base.OnPaint(e);\r\n");
				// The frame is drawn only while the pointer is over the control or one of its
				// children, exactly as in Run.
				ws.Write("            if (!removeBorder)\r\n");
				ws.Write("            {\r\n");
				ws.Write("                Pen darkPen = new Pen(Color.FromArgb(22, 41, 129), 1);\r\n");
				ws.Write("                Pen lightPen = new Pen(Color.White, 1);\r\n");
				ws.Write("                e.Graphics.DrawLine(lightPen, 0, 0, this.Width - 1, 0);\r\n");
				ws.Write("                e.Graphics.DrawLine(lightPen, 0, 0, 0, this.Height - 1);\r\n");
				ws.Write("                e.Graphics.DrawLine(darkPen, this.Width - 1, 0, this.Width - 1, this.Height - 1);\r\n");
				ws.Write("                e.Graphics.DrawLine(darkPen, 0, this.Height - 1, this.Width - 1, this.Height - 1);\r\n");
				ws.Write("            }\r\n");
				ws.Write("        }\r\n");
				ws.Write("        protected override void OnMouseLeave(EventArgs e)\r\n");
				ws.Write("        {\r\n");
				ws.Write("            removeBorder = true;\r\n");
				ws.Write("            this.Invalidate();\r\n");
				ws.Write("        }\r\n");
				ws.Write("        protected override void OnMouseEnter(EventArgs e)\r\n");
				ws.Write("        {\r\n");
				ws.Write("            removeBorder = false;\r\n");
				ws.Write("            this.Invalidate();\r\n");
				ws.Write("        }\r\n");
				ws.Write("        protected override void OnLayout(LayoutEventArgs levent)\r\n");
				ws.Write("        {\r\n");
				// Same centring as in Run: at the default 65 by 54 size, the image lands at (20,
				// 2) and the caption at (10, 32).
				ws.Write("            this.image.SetBounds((this.Width - this.image.Width) / 2, (this.Height - (this.image.Height + this.text.Height + 6)) / 2, this.image.Width, this.image.Height);\r\n");
				ws.Write("            this.text.SetBounds((this.Width - this.text.Width) / 2, this.image.Bottom + 6, this.text.Width, this.text.Height);\r\n");
				ws.Write("        }\r\n");
				ws.Write("        private void image_MouseEnter(object sender, System.EventArgs e)\r\n");
				ws.Write("        {\r\n");
				ws.Write("            OnMouseEnter(e);\r\n");
				ws.Write("        }\r\n");
				ws.Write("        private void image_MouseLeave(object sender, System.EventArgs e)\r\n");
				ws.Write("        {\r\n");
				ws.Write("            OnMouseLeave(e);\r\n");
				ws.Write("        }\r\n");
				ws.Write("        private void text_MouseEnter(object sender, System.EventArgs e)\r\n");
				ws.Write("        {\r\n");
				ws.Write("            OnMouseEnter(e);\r\n");
				ws.Write("        }\r\n");
				ws.Write("        private void text_MouseLeave(object sender, System.EventArgs e)\r\n");
				ws.Write("        {\r\n");
				ws.Write("            OnMouseLeave(e);\r\n");
				ws.Write("        }\r\n");
				ws.Write("        private void image_Click(object sender, System.EventArgs e)\r\n");
				ws.Write("        {\r\n");
				ws.Write("            this.OnClick(e);\r\n");
				ws.Write("        }\r\n");
				ws.Write("        private void text_Click(object sender, System.EventArgs e)\r\n");
				ws.Write("        {\r\n");
				ws.Write("            this.OnClick(e);\r\n");
				ws.Write("        }\r\n");
				// Field that holds the saved back colour, written on focus and read on leave and
				// in PerformClick.
				ws.Write("        Color cmdColor;\r\n");
				ws.Write("        protected override void OnKeyDown(KeyEventArgs e)\r\n");
				ws.Write("        {\r\n");
				ws.Write("            base.OnKeyDown(e);\r\n");
				ws.Write("            if (e.KeyData == Keys.Enter)\r\n");
				ws.Write("            {\r\n");
				ws.Write("                this.OnClick(e);\r\n");
				ws.Write("            }\r\n");
				ws.Write("        }\r\n");
				ws.Write("        protected override void OnGotFocus(EventArgs e)\r\n");
				ws.Write("        {\r\n");
				ws.Write("            base.OnGotFocus(e);\r\n");
				ws.Write("            cmdColor = this.BackColor;\r\n");
				// Same dependency on WinUI.Theme.FrmColor1 as in Run's copy.
				ws.Write("            this.BackColor = WinUI.Theme.FrmColor1;\r\n");
				ws.Write("        }\r\n");
				ws.Write("        protected override void OnLeave(EventArgs e)\r\n");
				ws.Write("        {\r\n");
				ws.Write("            base.OnLeave(e);\r\n");
				ws.Write("            this.BackColor = cmdColor;\r\n");
				ws.Write("        }\r\n");
				ws.Write("        public void PerformClick(EventArgs e)\r\n");
				ws.Write("        {\r\n");
				ws.Write("            OnClick(e);\r\n");
				ws.Write("            this.BackColor = cmdColor;\r\n");
				ws.Write("        }\r\n");
				ws.Write("    }\r\n");
				ws.Write("}\r\n");
				// Close completes the workspace before OutputCode is read after the try block.
				ws.Close();
			}
			catch(Exception ex)
			{
				// On any exception, a fresh list is built; nothing from the workspace is returned
				// on this path.
				ArrayList wsr=new ArrayList();
				// Fixed marker placed first so the failure result can be recognised.
				wsr.Add("#$* Exception Occured *$#");
				wsr.Add(ex.Message);
				wsr.Add(ex.StackTrace);
				return wsr;
			}
			// Reached only when every Write and Close succeeded.
			return ws.OutputCode;
		}

	}
}
