/*
 * Shows a fixed-size dialog with a centered maroon message label and an OK button that closes it
 * with DialogResult.OK, optionally titled by a caption.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Remoting.Contexts;

// http://support.microsoft.com/kb/839612/en-us
namespace SpritesLibrary
{
	/// <summary>
	/// Summary description for MyMessageBox.
	/// </summary>
	[Synchronization]
		public class MyMessageBox : System.Windows.Forms.Form
		{
		private System.Windows.Forms.Label msgLabel;
		private System.Windows.Forms.Button OK_Button;

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources=new System.Resources.ResourceManager(typeof(MyMessageBox));
			this.OK_Button=new System.Windows.Forms.Button();
			this.msgLabel=new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// OK_Button
			//
			this.OK_Button.Anchor=System.Windows.Forms.AnchorStyles.Bottom;
			this.OK_Button.DialogResult=System.Windows.Forms.DialogResult.OK;
			this.OK_Button.Location=new System.Drawing.Point(80, 64);
			this.OK_Button.Name="OK_Button";
			this.OK_Button.Size=new System.Drawing.Size(56, 24);
			this.OK_Button.TabIndex=6;
			this.OK_Button.Text="OK";
			//
			// msgLabel
			//
			this.msgLabel.ForeColor=System.Drawing.Color.Maroon;
			this.msgLabel.Location=new System.Drawing.Point(16, 8);
			this.msgLabel.Name="msgLabel";
			this.msgLabel.Size=new System.Drawing.Size(184, 48);
			this.msgLabel.TabIndex=7;
			this.msgLabel.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			//
			// MyMessageBox
			//
			this.AcceptButton=this.OK_Button;
			this.AutoScaleBaseSize=new System.Drawing.Size(5, 13);
			this.ClientSize=new System.Drawing.Size(214, 92);
			this.Controls.Add(this.msgLabel);
			this.Controls.Add(this.OK_Button);
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon=((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.Name="MyMessageBox";
			this.ResumeLayout(false);
		}


		public MyMessageBox(string msg) 
		{
			// Controls must exist before the label text is assigned.
			InitializeComponent();

			msgLabel.Text = msg;
		}
 
		public MyMessageBox(string msg, string caption) 
		{
			InitializeComponent();

			msgLabel.Text = msg;
			this.Text = caption;
		}
	}
}
