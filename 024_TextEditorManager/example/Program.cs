using System;
using System.Windows.Forms;
using TextEditorManager;

namespace TextEditorExample
{
	/// <summary>
	/// Opens the code editor on a file: TextEditorExample.exe [file]
	/// or the language designer: TextEditorExample.exe --designer
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			if (args.Length > 0 && args[0] == "--designer")
			{
				Application.Run(new LanguageDesignerForm());
				return;
			}
			MainForm mainForm = new MainForm();
			if (args.Length > 0)
			{
				mainForm.editor.Document.LoadFile(args[0]);
				mainForm.Text = "Text Editor - " + args[0];
			}
			Application.Run(mainForm);
		}
	}
}
