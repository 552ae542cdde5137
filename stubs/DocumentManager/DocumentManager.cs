// Stand-in for the DocumentManager control (third-party, not served): documents shown as the tabs of a TabControl.
using System;
using System.Collections;
using System.Windows.Forms;

namespace DocumentManager
{
	/// <summary>One document: a control shown under a title.</summary>
	public class Document
	{
		private Control control;
		internal string title;

		public Document(Control control, string text)
		{
			this.control = control;
			this.title = text;
		}

		public Control Control
		{
			get { return control; }
		}

	}

	/// <summary>Holds documents as tabs; the selected tab is the focused document.</summary>
	public class DocumentManager : Control
	{
		private TabControl tabs = new TabControl();
		private ArrayList documents = new ArrayList();
		private Document focused;

		public event EventHandler FocusedDocumentChanged;

		public DocumentManager()
		{
			tabs.Dock = DockStyle.Fill;
			tabs.SelectedIndexChanged += new EventHandler(tabs_SelectedIndexChanged);
			Controls.Add(tabs);
		}

		public Document FocusedDocument
		{
			get { return focused; }
		}

		/// <summary>Adds the document as a new tab and focuses it.</summary>
		public void AddDocument(Document document)
		{
			TabPage page = new TabPage(document.title);
			document.Control.Dock = DockStyle.Fill;
			page.Controls.Add(document.Control);
			documents.Add(document);
			tabs.TabPages.Add(page);
			tabs.SelectedTab = page;
			setFocused(document);
		}

		private void tabs_SelectedIndexChanged(object sender, EventArgs e)
		{
			int i = tabs.SelectedIndex;
			setFocused(i >= 0 && i < documents.Count ? (Document)documents[i] : null);
		}

		private void setFocused(Document document)
		{
			if (document == focused)
				return;
			focused = document;
			if (FocusedDocumentChanged != null)
				FocusedDocumentChanged(this, EventArgs.Empty);
		}
	}
}
