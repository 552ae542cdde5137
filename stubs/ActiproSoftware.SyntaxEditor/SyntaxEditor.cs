// Stand-in for ActiproSoftware.SyntaxEditor (commercial, not served): the editor control is a WinForms TextBox
// showing a Document, with a left margin (line numbers, bookmarks, modification marks, user margin), print and
// preview through System.Drawing.Printing. No colouring, no real split views.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
	/// <summary>
	/// Shows a Document in a TextBox and keeps the two in step. Typing is diffed against the
	/// document text, and only the changed span goes to Document.ReplaceText. Document changes are
	/// copied back into the box, and the updatingView flag stops each handler from re-entering the
	/// other. A left panel repaints line numbers, line marks, bookmarks, squiggle marks and
	/// user-margin text for each visible line after keys, clicks and wheel moves.
	/// </summary>
	public enum SyntaxEditorSplitType { None, FourWay }

	public delegate void TriggerEventHandler(object sender, TriggerEventArgs e);
	public delegate void TokenMouseEventHandler(object sender, TokenMouseEventArgs e);
	public delegate void UserMarginMouseEventHandler(object sender, UserMarginMouseEventArgs e);
	public delegate void UserMarginPaintEventHandler(object sender, UserMarginPaintEventArgs e);
	public delegate void SyntaxEditorSplitEventHandler(object sender, SyntaxEditorSplitEventArgs e);

	public class TriggerEventArgs : EventArgs
	{
		public TriggerEventArgs(Trigger trigger) { Trigger = trigger; }
		public Trigger Trigger { get; private set; }
		public override string ToString() { return Trigger.Key; }
	}

	public class TokenMouseEventArgs : EventArgs
	{
		public TokenMouseEventArgs(Token token) { Token = token; }
		public Token Token { get; private set; }
		public string ToolTipText { get; set; }
	}

	public class UserMarginMouseEventArgs : EventArgs
	{
		public UserMarginMouseEventArgs(EditorView view, int clicks, int displayLineIndex, int x, int y)
		{
			View = view; Clicks = clicks; DisplayLineIndex = displayLineIndex; X = x; Y = y;
		}
		public EditorView View { get; private set; }
		public int Clicks { get; private set; }
		public int DisplayLineIndex { get; private set; }
		public int X { get; private set; }
		public int Y { get; private set; }
		public string ToolTipText { get; set; }
	}

	public class UserMarginPaintEventArgs : EventArgs
	{
		public UserMarginPaintEventArgs(Graphics graphics, int documentLineIndex, Rectangle displayLineBounds, Color foreColor)
		{
			Graphics = graphics; DocumentLineIndex = documentLineIndex; DisplayLineBounds = displayLineBounds; ForeColor = foreColor;
			IsFirstDisplayLineForDocumentLine = true;
		}
		public Graphics Graphics { get; private set; }
		public bool IsFirstDisplayLineForDocumentLine { get; private set; }
		public int DocumentLineIndex { get; private set; }
		public Rectangle DisplayLineBounds { get; private set; }
		public string Text { get; set; }
		public Color ForeColor { get; set; }
	}

	public class SyntaxEditorSplitEventArgs : EventArgs
	{
		public SyntaxEditorSplitEventArgs(bool horizontal, int position) { Horizontal = horizontal; Position = position; }
		public bool Horizontal { get; private set; }
		public int Position { get; private set; }
		public override string ToString() { return (Horizontal ? "horizontal" : "vertical") + " split at " + Position; }
	}

	public class CodeSnippetFolder
	{
		public CodeSnippetFolder(string name, string path) { Name = name; Path = path; }
		public string Name { get; private set; }
		public string Path { get; private set; }
	}

	public class Caret
	{
		private readonly SyntaxEditor editor;
		internal Caret(SyntaxEditor editor) { this.editor = editor; }
		public int Offset
		{
			get { return editor.textBox.SelectionStart + editor.SelectionLength; }
			set { editor.Select(value, value); }
		}
	}

	public class PrintSettings
	{
		internal PrintSettings(PrintDocument printDocument) { PrintDocument = printDocument; }
		public PrintDocument PrintDocument { get; private set; }
	}

	public class SyntaxEditor : UserControl
	{
		private static ImageList reflectionImageList;
		internal readonly TextBox textBox = new TextBox();
		private readonly Panel margin = new Panel();
		private readonly ToolTip toolTip = new ToolTip();
		private Document document;
		private bool updatingView;
		private bool userMarginVisible, lineNumberMarginVisible;
		private int horizontalSplitPosition, verticalSplitPosition, printLine;
		internal List<string> macro = new List<string>();
		internal List<string> recording;
		internal bool recordingPaused;

		public SyntaxEditor()
		{
			textBox.Multiline = true;
			textBox.AcceptsTab = true;
			textBox.AcceptsReturn = true;
			textBox.WordWrap = false;
			textBox.ScrollBars = ScrollBars.Both;
			textBox.HideSelection = false;
			textBox.Dock = DockStyle.Fill;
			textBox.Font = new Font(FontFamily.GenericMonospace, 10f);
			textBox.TextChanged += textBox_TextChanged;
			textBox.KeyPress += textBox_KeyPress;
			textBox.MouseHover += textBox_MouseHover;
			textBox.KeyUp += delegate { margin.Invalidate(); };
			textBox.MouseUp += delegate { margin.Invalidate(); };
			textBox.MouseWheel += delegate { margin.Invalidate(); };
			margin.Dock = DockStyle.Left;
			margin.Width = 14;
			margin.BackColor = SystemColors.Control;
			margin.Paint += margin_Paint;
			margin.MouseDown += margin_MouseDown;
			margin.MouseHover += margin_MouseHover;
			Controls.Add(textBox);
			Controls.Add(margin);
			SelectedView = new EditorView(this);
			IntelliPrompt = new IntelliPrompt(this);
			Caret = new Caret(this);
			PrintDocument printDocument = new PrintDocument();
			printDocument.BeginPrint += delegate { printLine = 0; };
			printDocument.PrintPage += printDocument_PrintPage;
			PrintSettings = new PrintSettings(printDocument);
			Document = new Document();
		}

		/// <summary>Images for IntelliPrompt member lists (blank placeholders here).</summary>
		public static ImageList ReflectionImageList
		{
			get
			{
				if (reflectionImageList == null)
				{
					reflectionImageList = new ImageList();
					for (int i = 0; i < 51; i++) reflectionImageList.Images.Add(new Bitmap(16, 16));
				}
				return reflectionImageList;
			}
		}

		public event TriggerEventHandler Trigger;
		public event TokenMouseEventHandler TokenMouseHover;
		public event UserMarginMouseEventHandler UserMarginMouseDown;
		public event UserMarginMouseEventHandler UserMarginMouseHover;
		public event UserMarginPaintEventHandler UserMarginPaint;
		public event SyntaxEditorSplitEventHandler ViewSplitAdded;
		public event SyntaxEditorSplitEventHandler ViewSplitMoved;
		public event SyntaxEditorSplitEventHandler ViewSplitRemoved;

		[Browsable(false)]
		public Document Document
		{
			get { return document; }
			set
			{
				if (document != null) document.Changed -= document_Changed;
				document = value ?? new Document();
				document.Changed += document_Changed;
				document_Changed(document, EventArgs.Empty);
			}
		}

		[Browsable(false)] public EditorView SelectedView { get; private set; }
		[Browsable(false)] public IntelliPrompt IntelliPrompt { get; private set; }
		[Browsable(false)] public Caret Caret { get; private set; }
		[Browsable(false)] public PrintSettings PrintSettings { get; private set; }
		public SyntaxEditorSplitType SplitType { get; set; }

		public override string Text
		{
			get { return document == null ? "" : document.Text; }
			set { document.Text = value; }
		}

		public override Font Font
		{
			get { return textBox.Font; }
			set { textBox.Font = value; margin.Invalidate(); }
		}

		public bool UserMarginVisible
		{
			get { return userMarginVisible; }
			set { userMarginVisible = value; UpdateMarginWidth(); }
		}

		public bool LineNumberMarginVisible
		{
			get { return lineNumberMarginVisible; }
			set { lineNumberMarginVisible = value; UpdateMarginWidth(); }
		}

		public bool HasHorizontalSplit { get { return horizontalSplitPosition > 0; } }
		public bool HasVerticalSplit { get { return verticalSplitPosition > 0; } }
		public int HorizontalSplitPosition { get { return horizontalSplitPosition; } set { MoveSplit(true, ref horizontalSplitPosition, value); } }
		public int VerticalSplitPosition { get { return verticalSplitPosition; } set { MoveSplit(false, ref verticalSplitPosition, value); } }

		private void MoveSplit(bool horizontal, ref int position, int value)
		{
			if (SplitType == SyntaxEditorSplitType.None || value == position) return;
			int old = position;
			position = Math.Max(0, value);
			SyntaxEditorSplitEventArgs e = new SyntaxEditorSplitEventArgs(horizontal, position);
			SyntaxEditorSplitEventHandler handler = old == 0 ? ViewSplitAdded : position == 0 ? ViewSplitRemoved : ViewSplitMoved;
			if (handler != null) handler(this, e);
		}

		public void RefreshOutlining() { Invalidate(true); }
		public void RefreshOutlining(int startOffset, int endOffset) { Invalidate(true); }

		/// <summary>Length of the box's selection (Mono's TextBox.SelectionLength miscounts line breaks; its SelectedText is right).</summary>
		internal int SelectionLength { get { return textBox.SelectedText.Length; } }

		internal void Select(int start, int end)
		{
			start = Math.Max(0, Math.Min(start, document.Length));
			end = Math.Max(start, Math.Min(end, document.Length));
			textBox.Select(start, end - start);
			if (textBox.IsHandleCreated) textBox.ScrollToCaret();
			margin.Invalidate();
		}

		private void document_Changed(object sender, EventArgs e)
		{
			if (!updatingView && textBox.Text != document.Text)
			{
				int start = textBox.SelectionStart;
				updatingView = true;
				try { textBox.Text = document.Text; }
				finally { updatingView = false; }
				textBox.SelectionStart = Math.Min(start, document.Length);
			}
			margin.Invalidate();
			OnTextChanged(EventArgs.Empty);
		}

		/// <summary>Typing in the box: the changed part goes to the document (one undo step per change).</summary>
		private void textBox_TextChanged(object sender, EventArgs e)
		{
			if (updatingView) return;
			string now = textBox.Text, was = document.Text;
			if (now.IndexOf('\r') >= 0)
			{
				string before = now.Substring(0, Math.Min(textBox.SelectionStart, now.Length));
				int caret = before.Replace("\r\n", "\n").Length;
				now = now.Replace("\r\n", "\n").Replace('\r', '\n');
				updatingView = true;
				try { textBox.Text = now; textBox.SelectionStart = caret; }
				finally { updatingView = false; }
			}
			int prefix = 0;
			while (prefix < now.Length && prefix < was.Length && now[prefix] == was[prefix]) prefix++;
			int suffix = 0;
			while (suffix < now.Length - prefix && suffix < was.Length - prefix && now[now.Length - 1 - suffix] == was[was.Length - 1 - suffix]) suffix++;
			string inserted = now.Substring(prefix, now.Length - prefix - suffix);
			updatingView = true;
			try { document.ReplaceText(prefix, was.Length - prefix - suffix, inserted); }
			finally { updatingView = false; }
			if (inserted.Length == 1 && Trigger != null)
				foreach (Trigger trigger in document.Language.Triggers)
					if (trigger.Character == inserted[0] && (trigger.State == null || document.Tokens.GetTokenAtOffset(prefix).LexicalState.Key == trigger.State))
						Trigger(this, new TriggerEventArgs(trigger));
		}

		private void textBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (recording != null && !recordingPaused && (!char.IsControl(e.KeyChar) || e.KeyChar == '\r' || e.KeyChar == '\t'))
				recording.Add(e.KeyChar == '\r' ? "\n" : e.KeyChar.ToString());
		}

		private void textBox_MouseHover(object sender, EventArgs e)
		{
			if (TokenMouseHover == null) return;
			int offset = textBox.GetCharIndexFromPosition(textBox.PointToClient(Control.MousePosition));
			Token token = document.Tokens.GetTokenAtOffset(offset);
			if (token == null) return;
			TokenMouseEventArgs args = new TokenMouseEventArgs(token);
			TokenMouseHover(this, args);
			toolTip.SetToolTip(textBox, StripTags(args.ToolTipText));
		}

		private static string StripTags(string text) { return text == null ? null : Regex.Replace(text, "<[^>]+>", ""); }

		private int LineNumberWidth { get { return lineNumberMarginVisible ? TextRenderer.MeasureText(new string('9', Math.Max(3, document.Lines.Count.ToString().Length)), Font).Width + 4 : 0; } }
		private int UserMarginLeft { get { return LineNumberWidth + 14; } }

		private void UpdateMarginWidth() { margin.Width = UserMarginLeft + (userMarginVisible ? 64 : 0); margin.Invalidate(); }

		private int LineHeight { get { return Math.Max(1, textBox.Font.Height); } }
		private int FirstLineTop { get { return document.Length == 0 ? 1 : textBox.GetPositionFromCharIndex(0).Y + textBox.Top; } }

		private int LineAt(int y)
		{
			int line = (y - FirstLineTop) / LineHeight;
			return line >= 0 && line < document.Lines.Count ? line : -1;
		}

		private void margin_Paint(object sender, PaintEventArgs e)
		{
			if (margin.Width != UserMarginLeft + (userMarginVisible ? 64 : 0)) UpdateMarginWidth();
			DocumentLineCollection lines = document.Lines;
			int top = FirstLineTop, height = LineHeight;
			for (int i = Math.Max(0, -top / height); i < lines.Count && top + i * height < margin.Height; i++)
			{
				int y = top + i * height;
				if (lineNumberMarginVisible)
					TextRenderer.DrawText(e.Graphics, (i + 1).ToString(), Font, new Rectangle(0, y, LineNumberWidth - 2, height), Color.Teal, TextFormatFlags.Right);
				Color mark;
				if (document.lineMarks.TryGetValue(i, out mark))
					using (Brush brush = new SolidBrush(mark)) e.Graphics.FillRectangle(brush, LineNumberWidth + 11, y, 3, height);
				LineIndicatorCollection indicators = lines[i].Indicators;
				int bookmark = indicators.IndexOf(BookmarkIndicator.DefaultName);
				if (bookmark != -1)
				{
					Rectangle r = new Rectangle(LineNumberWidth + 1, y + (height - 9) / 2, 9, 9);
					if (((BookmarkIndicator)indicators[bookmark]).CanNavigateTo) e.Graphics.FillEllipse(Brushes.SteelBlue, r);
					else e.Graphics.DrawEllipse(Pens.SteelBlue, r);
				}
				foreach (Indicator indicator in document.Indicators)
				{
					SquiggleLineIndicator squiggle = indicator as SquiggleLineIndicator;
					if (squiggle != null && lines.IndexOf(squiggle.StartOffset) == i)
						using (Pen pen = new Pen(squiggle.Color, 2)) e.Graphics.DrawLine(pen, LineNumberWidth + 1, y + height - 2, LineNumberWidth + 10, y + height - 2);
				}
				if (userMarginVisible && UserMarginPaint != null)
				{
					UserMarginPaintEventArgs args = new UserMarginPaintEventArgs(e.Graphics, i, new Rectangle(UserMarginLeft, y, 64, height), ForeColor);
					UserMarginPaint(this, args);
					if (args.Text != null)
						TextRenderer.DrawText(e.Graphics, args.Text, Font, args.DisplayLineBounds, args.ForeColor, TextFormatFlags.Left);
				}
			}
		}

		private void margin_MouseDown(object sender, MouseEventArgs e)
		{
			if (userMarginVisible && e.X >= UserMarginLeft && UserMarginMouseDown != null)
				UserMarginMouseDown(this, new UserMarginMouseEventArgs(SelectedView, e.Clicks, LineAt(e.Y), e.X - UserMarginLeft, e.Y));
		}

		private void margin_MouseHover(object sender, EventArgs e)
		{
			Point p = margin.PointToClient(Control.MousePosition);
			if (!userMarginVisible || p.X < UserMarginLeft || UserMarginMouseHover == null) return;
			UserMarginMouseEventArgs args = new UserMarginMouseEventArgs(SelectedView, 0, LineAt(p.Y), p.X - UserMarginLeft, p.Y);
			UserMarginMouseHover(this, args);
			toolTip.SetToolTip(margin, StripTags(args.ToolTipText));
		}

		/// <summary>Prints the document's lines page by page.</summary>
		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			float y = e.MarginBounds.Top, height = Font.GetHeight(e.Graphics);
			DocumentLineCollection lines = document.Lines;
			while (printLine < lines.Count && y + height <= e.MarginBounds.Bottom)
			{
				e.Graphics.DrawString(lines[printLine++].Text.Replace("\t", "    "), Font, Brushes.Black, e.MarginBounds.Left, y);
				y += height;
			}
			e.HasMorePages = printLine < lines.Count;
		}

		public void Print(bool showDialog)
		{
			if (showDialog)
			{
				PrintDialog dialog = new PrintDialog();
				dialog.Document = PrintSettings.PrintDocument;
				if (dialog.ShowDialog(this) != DialogResult.OK) return;
			}
			PrintSettings.PrintDocument.Print();
		}

		public void PrintPreview()
		{
			PrintPreviewDialog dialog = new PrintPreviewDialog();
			dialog.Document = PrintSettings.PrintDocument;
			dialog.ShowDialog(this);
		}
	}
}
