using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Tests.TextEditor
{
	/// <summary>
	/// Answers the modal windows (message boxes, file dialogs) that a handler opens, one step per
	/// window, from a WinForms timer that ticks inside their modal loop. A window no step answers
	/// is cancelled after a few seconds, so a test never hangs on it. It reads Mono's WinForms
	/// internals (message box text, the file dialog's name box and Open/Save button).
	/// </summary>
	public sealed class ModalDriver : IDisposable
	{
		private readonly Queue<Func<Form, bool>> steps = new Queue<Func<Form, bool>>();
		private readonly Timer timer = new Timer { Interval = 100 };
		private int idleTicks;
		public readonly List<string> Messages = new List<string>();

		public ModalDriver()
		{
			timer.Tick += delegate { Tick(); };
			timer.Start();
		}

		/// <summary>Closes the next message box with OK, keeping its text in Messages.</summary>
		public ModalDriver MessageBox()
		{
			steps.Enqueue(form =>
			{
				if (form.GetType().Name != "MessageBoxForm") return false;
				Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
				form.DialogResult = DialogResult.OK;
				return true;
			});
			return this;
		}

		/// <summary>
		/// Types the path into the dialog when it opens and presses its Open/Save button. The dialog
		/// starts in the file's folder (Mono's dialog otherwise starts on a desktop folder that may not exist).
		/// </summary>
		public ModalDriver ChooseFile(FileDialog dialog, string path)
		{
			dialog.InitialDirectory = Path.GetDirectoryName(path);
			steps.Enqueue(form =>
			{
				if (OwnerDialog(form) != dialog) return false;
				((ComboBox)Field(dialog, "fileNameComboBox")).Text = path;
				// Pressed after this tick, so that a message box the dialog raises is answered too
				Button button = (Button)Field(dialog, "openSaveButton");
				form.BeginInvoke((MethodInvoker)delegate { button.PerformClick(); });
				return true;
			});
			return this;
		}

		/// <summary>Answers the next modal window that the step takes (returns true for).</summary>
		public ModalDriver Step(Func<Form, bool> step)
		{
			steps.Enqueue(step);
			return this;
		}

		public bool Done { get { return steps.Count == 0; } }

		private static object Field(object target, string name)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
				if (f != null) return f.GetValue(target);
			}
			return null;
		}

		private static CommonDialog OwnerDialog(Form form)
		{
			FieldInfo owner = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
			return owner == null ? null : owner.GetValue(form) as CommonDialog;
		}

		private void Tick()
		{
			Form modal = null;
			foreach (Form f in Application.OpenForms)
				if (f.Modal && f.Visible) modal = f;
			if (modal == null) return;
			if (steps.Count > 0 && steps.Peek()(modal)) { steps.Dequeue(); idleTicks = 0; return; }
			if (++idleTicks <= 50) return;
			if (modal.GetType().Name == "MessageBoxForm")
				Messages.Add("unexpected: " + modal.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(modal));
			modal.DialogResult = DialogResult.Cancel;
			idleTicks = 0;
		}

		public void Dispose()
		{
			timer.Stop();
			timer.Dispose();
		}
	}
}
