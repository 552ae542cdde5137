// Stand-in for the DotNetWidgets toolbar/menu library (third-party, not served): a plain WinForms ToolBar and a menu provider that keeps menu images.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DotNetWidgets
{
	/// <summary>A toolbar button.</summary>
	public class DotNetToolbarButtonItem : ToolBarButton
	{
	}

	public class DotNetToolbarItemClickEventArgs : EventArgs
	{
		private DotNetToolbarButtonItem button;

		public DotNetToolbarItemClickEventArgs(DotNetToolbarButtonItem button)
		{
			this.button = button;
		}

		public DotNetToolbarButtonItem Button
		{
			get { return button; }
		}
	}

	/// <summary>A toolbar whose clicks name the DotNetToolbarButtonItem pressed.</summary>
	public class DotNetToolbar : ToolBar
	{
		public delegate void ButtonClickEventHandler(object sender, DotNetToolbarItemClickEventArgs e);

		public new event ButtonClickEventHandler ButtonClick;

		private DotNetMenuProvider menuProvider;

		public DotNetToolbar()
		{
			Appearance = ToolBarAppearance.Flat;
			base.ButtonClick += new ToolBarButtonClickEventHandler(toolBar_ButtonClick);
		}

		public DotNetMenuProvider MenuProvider
		{
			get { return menuProvider; }
			set { menuProvider = value; }
		}

		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			DotNetToolbarButtonItem item = e.Button as DotNetToolbarButtonItem;
			if (item != null && item.Enabled && ButtonClick != null)
				ButtonClick(this, new DotNetToolbarItemClickEventArgs(item));
		}
	}

	/// <summary>
	/// Owner-draws a form's menus with images from an ImageList in the original; here the menus
	/// are drawn the plain way, so the per-item settings have nothing to do.
	/// </summary>
	public class DotNetMenuProvider : Component
	{
		private ImageList imageList;
		private Form ownerForm;

		public ImageList ImageList
		{
			get { return imageList; }
			set { imageList = value; }
		}

		public Form OwnerForm
		{
			get { return ownerForm; }
			set { ownerForm = value; }
		}

		public void SetDrawSpecial(MenuItem item, bool value)
		{
		}

		public void SetImageIndex(MenuItem item, int index)
		{
		}
	}
}
