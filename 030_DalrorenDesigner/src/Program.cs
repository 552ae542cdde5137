using System;
using System.Windows.Forms;

namespace DalrorenDesigner
{
	/// <summary>
	/// The studio's start: the main window with the project tree, the diagram pages, the toolbox
	/// of the loaded factory and the Generate command.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new MainForm());
		}
	}
}
