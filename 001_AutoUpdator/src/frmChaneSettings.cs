using System;
using System.Windows.Forms;

namespace AutoUpdator
{
    /// <summary>
    /// The updater's settings dialog, opened from the (hidden) Settings link.
    /// </summary>
    public class frmChaneSettings : System.Windows.Forms.Form
    {
        public frmChaneSettings()
        {
            this.Text = "Settings";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }
    }
}
