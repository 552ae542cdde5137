using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProgressForms
{
    /// <summary>
    /// Progress window of long jobs (the system dictionary build and the templates that run it):
    /// actionLabel names the stage, objectNameLabel the object at hand, progressBar1 the steps of
    /// the stage and progressBar2 the stages.
    /// </summary>
    public class ProgressFrm2 : Form
    {
        public Label actionLabel;
        public Label objectNameLabel;
        public ProgressBar progressBar1;
        public ProgressBar progressBar2;

        public ProgressFrm2()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.actionLabel = new Label();
            this.objectNameLabel = new Label();
            this.progressBar1 = new ProgressBar();
            this.progressBar2 = new ProgressBar();
            this.SuspendLayout();
            // 
            // actionLabel
            // 
            this.actionLabel.Location = new Point(12, 9);
            this.actionLabel.Name = "actionLabel";
            this.actionLabel.Size = new Size(360, 20);
            // 
            // objectNameLabel
            // 
            this.objectNameLabel.Location = new Point(12, 33);
            this.objectNameLabel.Name = "objectNameLabel";
            this.objectNameLabel.Size = new Size(360, 20);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(12, 57);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(360, 20);
            // 
            // progressBar2: the 16 stages of the system dictionary build
            // 
            this.progressBar2.Location = new Point(12, 83);
            this.progressBar2.Maximum = 16;
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new Size(360, 20);
            // 
            // ProgressFrm2
            // 
            this.ClientSize = new Size(384, 115);
            this.Controls.Add(this.actionLabel);
            this.Controls.Add(this.objectNameLabel);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.progressBar2);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ProgressFrm2";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Progress";
            this.ResumeLayout(false);
        }
    }
}
