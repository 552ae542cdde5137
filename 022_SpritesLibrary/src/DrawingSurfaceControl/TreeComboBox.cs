using System;
using System.Windows.Forms;

namespace SpritesLibrary.DrawingSurfaceControl
{
	/// <summary>
	/// The drop-down list set on a form/report tree node to choose among its child entries.
	/// </summary>
	public class TreeComboBox : ComboBox
	{
		public TreeComboBox() : base()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}
	}
}
