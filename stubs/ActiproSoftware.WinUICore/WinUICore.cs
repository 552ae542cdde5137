// Stand-in for ActiproSoftware.WinUICore (commercial, not served): the owner-drawn menus are plain WinForms menus.
using System.Windows.Forms;

namespace ActiproSoftware.WinUICore
{
	/// <summary>Main menu of a form (plain MainMenu here).</summary>
	public class OwnerDrawMainMenu : MainMenu
	{
	}

	/// <summary>Menu item (plain MenuItem here: text, checks, sub-items, Click).</summary>
	public class OwnerDrawMenuItem : MenuItem
	{
	}
}

namespace ActiproSoftware.Drawing
{
	// The editor code imports this namespace of the library; nothing in it is called.
	internal static class NamespaceMarker
	{
	}
}
