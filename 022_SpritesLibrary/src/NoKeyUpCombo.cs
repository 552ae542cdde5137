/*
 * A combo box that discards WM_KEYUP messages before the base ComboBox handles them.
 */
using System.Windows.Forms;


namespace SpritesLibrary
{
	public class NoKeyUpCombo : ComboBox
	{
		const int WM_KEYUP = 0x0101;
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
                return;

            base.WndProc (ref m);
        }
	}
}
