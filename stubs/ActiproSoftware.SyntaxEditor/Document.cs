// Stand-in for ActiproSoftware.SyntaxEditor (commercial, not served): the document (text, lines, tokens,
// indicators, undo/redo, outlining, load/save/export) with no editor control of its own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace ActiproSoftware.SyntaxEditor
{
	public enum LineEndStyle { CarriageReturnLineFeed = 0, Windows = 0, LineFeed = 1 }
	public enum HtmlExportType { Classes, InlineStyles }

	public struct Position
	{
		public Position(int line, int character) { Line = line; Character = character; }
		public static Position Zero { get { return new Position(0, 0); } }
		public int Line { get; set; }
		public int Character { get; set; }
	}

	public struct Range
	{
		public Range(int startOffset, int endOffset) { StartOffset = startOffset; EndOffset = endOffset; }
		public int StartOffset { get; private set; }
		public int EndOffset { get; private set; }
		public int Min { get { return Math.Min(StartOffset, EndOffset); } }
		public int Max { get { return Math.Max(StartOffset, EndOffset); } }
	}

	public class Document
	{
		private string text = "";
		private SyntaxLanguage language = SyntaxLanguage.PlainText();
		private TokenCollection tokens;
		private List<int> lineStarts;
		internal readonly Dictionary<int, Color> lineMarks = new Dictionary<int, Color>();

		public Document()
		{
			Indicators = new DocumentIndicatorCollection(this);
			UndoRedo = new UndoRedoManager(this);
			Outlining = new OutliningManager(this);
			LineModificationMarkingColor = Color.Yellow;
		}

		/// <summary>Raised after every change of the text or the language (offset of the change, -1 for the language).</summary>
		internal event EventHandler Changed;

		public string Text
		{
			get { return text; }
			set { ReplaceText(0, text.Length, value ?? ""); }
		}

		public int Length { get { return text.Length; } }
		public bool Modified { get; set; }
		public bool LineModificationMarkingEnabled { get; set; }
		public Color LineModificationMarkingColor { get; set; }
		public DocumentIndicatorCollection Indicators { get; private set; }
		public UndoRedoManager UndoRedo { get; private set; }
		public OutliningManager Outlining { get; private set; }

		public SyntaxLanguage Language
		{
			get { return language; }
			set { language = value ?? SyntaxLanguage.PlainText(); tokens = null; OnChanged(); }
		}

		public TokenCollection Tokens
		{
			get
			{
				if (tokens == null) tokens = new TokenCollection(this, language.Tokenize(text));
				return tokens;
			}
		}

		public DocumentLineCollection Lines { get { return new DocumentLineCollection(this); } }

		internal List<int> LineStarts
		{
			get
			{
				if (lineStarts == null)
				{
					lineStarts = new List<int> { 0 };
					for (int i = 0; i < text.Length; i++)
						if (text[i] == '\n') lineStarts.Add(i + 1);
				}
				return lineStarts;
			}
		}

		/// <summary>The one place the text changes: keeps undo, indicators, marks and tokens in step.</summary>
		internal void ReplaceText(int offset, int length, string insert)
		{
			insert = insert.Replace("\r\n", "\n").Replace('\r', '\n');
			if (length == 0 && insert.Length == 0) return;
			UndoRedo.Record();
			int line = Lines.IndexOf(offset);
			int lineDelta = Count(insert, '\n') - Count(text.Substring(offset, length), '\n');
			Indicators.Shift(offset, length, insert.Length, line, lineDelta);
			text = text.Substring(0, offset) + insert + text.Substring(offset + length);
			Invalidate();
			if (LineModificationMarkingEnabled)
				for (int i = line; i <= line + Count(insert, '\n'); i++) lineMarks[i] = LineModificationMarkingColor;
			Modified = true;
			OnChanged();
		}

		internal void SetTextUnrecorded(string value)
		{
			text = value;
			Invalidate();
			OnChanged();
		}

		private void Invalidate() { tokens = null; lineStarts = null; }
		private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
		private static int Count(string s, char c) { int n = 0; foreach (char x in s) if (x == c) n++; return n; }

		public TokenStream GetTokenStream(int tokenIndex) { return new TokenStream(Tokens, tokenIndex); }
		public string GetTokenText(Token token) { return text.Substring(token.StartOffset, token.Length); }

		public int PositionToOffset(Position position)
		{
			List<int> starts = LineStarts;
			int line = Math.Max(0, Math.Min(position.Line, starts.Count - 1));
			return Math.Min(starts[line] + Math.Max(0, position.Character), line + 1 < starts.Count ? starts[line + 1] - 1 : text.Length);
		}

		public Position OffsetToPosition(int offset)
		{
			int line = Lines.IndexOf(offset);
			return new Position(line, offset - LineStarts[line]);
		}

		public void LoadFile(string path)
		{
			text = File.ReadAllText(path).Replace("\r\n", "\n");
			Invalidate();
			UndoRedo.Clear();
			lineMarks.Clear();
			Modified = false;
			OnChanged();
		}

		public void SaveFile(string path, LineEndStyle lineEndStyle)
		{
			File.WriteAllText(path, WithLineEnds(text, lineEndStyle));
		}

		/// <summary>
		/// This stub ignores exportType and writes the plain text escaped inside a pre block,
		/// unlike SyntaxEditor, whose HTML export carries the highlighting as CSS classes or inline
		/// styles.
		/// </summary>
		public void SaveFileAsHtml(string path, HtmlExportType exportType, LineEndStyle lineEndStyle)
		{
			string html = "<html><head><title>" + Path.GetFileName(path) + "</title></head><body><pre>" + Escape(text) + "</pre></body></html>\n";
			File.WriteAllText(path, WithLineEnds(html, lineEndStyle));
		}

		/// <summary>
		/// This stub writes only the font and the plain text, unlike SyntaxEditor, whose RTF export
		/// also carries the highlighting colours.
		/// </summary>
		public void SaveFileAsRtf(string path, Font font, LineEndStyle lineEndStyle)
		{
			StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 " + font.Name + ";}}\\fs" + (int)(font.SizeInPoints * 2) + " ");
			foreach (char c in text)
			{
				if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
				else if (c == '\n') rtf.Append("\\par\n");
				else if (c == '\t') rtf.Append("\\tab ");
				else if (c > 127) rtf.Append("\\u" + (int)c + "?");
				else rtf.Append(c);
			}
			File.WriteAllText(path, WithLineEnds(rtf.Append("}\n").ToString(), lineEndStyle));
		}

		private static string Escape(string s) { return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;"); }
		private static string WithLineEnds(string s, LineEndStyle style) { return style == LineEndStyle.LineFeed ? s : s.Replace("\n", "\r\n"); }

		/// <summary>Gives lines marked with one colour the other (e.g. edited lines become "saved" lines).</summary>
		public void ChangeLineModificationMarkColor(Color oldColor, Color newColor)
		{
			foreach (int line in new List<int>(lineMarks.Keys))
				if (lineMarks[line].ToArgb() == oldColor.ToArgb()) lineMarks[line] = newColor;
			OnChanged();
		}

		public void LoadLanguageFromXml(string path, int encryptionKey) { Language = SyntaxLanguage.LoadFromXml(path, encryptionKey); }
		public void LoadLanguageFromXml(string path, SyntaxLanguageRegistrationFlags flags) { Language = SyntaxLanguage.LoadFromXml(path, 0); }
		public void LoadLanguageFromXml(Stream stream, SyntaxLanguageRegistrationFlags flags) { Language = SyntaxLanguage.LoadFromXml(stream, 0); }

		/// <summary>Only encrypted saving is asked for; this stand-in writes no encrypted definitions.</summary>
		public void SaveLanguageToXml(string path, int encryptionKey)
		{
			throw new NotSupportedException("Encrypted language definitions are not supported.");
		}

		public void ResetLanguage() { Language = null; }
	}

	public class DocumentLine
	{
		private readonly Document document;
		internal DocumentLine(Document document, int index, int startOffset, int length)
		{
			this.document = document; Index = index; StartOffset = startOffset; Length = length;
		}
		public int Index { get; private set; }
		public int StartOffset { get; private set; }
		public int Length { get; private set; }
		public int EndOffset { get { return StartOffset + Length; } }
		public string Text { get { return document.Text.Substring(StartOffset, Length); } }
		public LineIndicatorCollection Indicators { get { return new LineIndicatorCollection(document, Index); } }
	}

	public class DocumentLineCollection
	{
		private readonly Document document;
		internal DocumentLineCollection(Document document) { this.document = document; }
		public int Count { get { return document.LineStarts.Count; } }

		public DocumentLine this[int index]
		{
			get
			{
				List<int> starts = document.LineStarts;
				int end = index + 1 < starts.Count ? starts[index + 1] - 1 : document.Length;
				return new DocumentLine(document, index, starts[index], end - starts[index]);
			}
		}

		/// <summary>Index of the line holding the offset.</summary>
		public int IndexOf(int offset)
		{
			int index = document.LineStarts.BinarySearch(offset);
			return index >= 0 ? index : ~index - 1;
		}
	}

	public abstract class Indicator
	{
		protected Indicator(string name) { Name = name; }
		public string Name { get; private set; }
		public object Tag { get; set; }
	}

	public class LineIndicator : Indicator
	{
		public LineIndicator(string name) : base(name) { }
		public int LineIndex { get; internal set; }
	}

	public class BookmarkIndicator : LineIndicator
	{
		public const string DefaultName = "Bookmark";
		public BookmarkIndicator() : base(DefaultName) { CanNavigateTo = true; }
		public bool CanNavigateTo { get; set; }
	}

	public class SpanIndicator : Indicator
	{
		public SpanIndicator(string name) : base(name) { }
		public int StartOffset { get; internal set; }
		public int Length { get; internal set; }
	}

	public class SquiggleLineIndicator : SpanIndicator
	{
		public SquiggleLineIndicator(string name, int layer, Color color) : base(name) { Layer = layer; Color = color; }
		public int Layer { get; private set; }
		public Color Color { get; private set; }
	}

	public class DocumentIndicatorCollection : IEnumerable<Indicator>
	{
		private readonly Document document;
		internal readonly List<Indicator> items = new List<Indicator>();
		internal DocumentIndicatorCollection(Document document) { this.document = document; }

		public int Count { get { return items.Count; } }
		public void Add(LineIndicator indicator, int lineIndex) { indicator.LineIndex = lineIndex; items.Add(indicator); }
		public void Add(SpanIndicator indicator, int offset, int length) { indicator.StartOffset = offset; indicator.Length = length; items.Add(indicator); }
		public void Clear() { items.Clear(); }
		public void Clear(string name) { items.RemoveAll(i => i.Name == name); }

		/// <summary>Span indicators over the offset, or null when none.</summary>
		public SpanIndicator[] GetSpanIndicatorsForOffset(int offset)
		{
			List<SpanIndicator> found = new List<SpanIndicator>();
			foreach (Indicator i in items)
			{
				SpanIndicator span = i as SpanIndicator;
				if (span != null && offset >= span.StartOffset && offset < span.StartOffset + Math.Max(1, span.Length)) found.Add(span);
			}
			return found.Count == 0 ? null : found.ToArray();
		}

		/// <summary>Moves indicators after an edit; line indicators on removed lines go.</summary>
		internal void Shift(int offset, int removed, int inserted, int line, int lineDelta)
		{
			int lastRemovedLine = document.Lines.IndexOf(offset + removed);
			items.RemoveAll(i => i is LineIndicator && lineDelta < 0 && ((LineIndicator)i).LineIndex > line && ((LineIndicator)i).LineIndex <= lastRemovedLine);
			foreach (Indicator i in items)
			{
				LineIndicator li = i as LineIndicator;
				if (li != null && li.LineIndex > line) li.LineIndex += lineDelta;
				SpanIndicator si = i as SpanIndicator;
				if (si != null && si.StartOffset >= offset + removed) si.StartOffset += inserted - removed;
			}
		}

		public IEnumerator<Indicator> GetEnumerator() { return items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
	}

	/// <summary>The line indicators of one line.</summary>
	public class LineIndicatorCollection
	{
		private readonly Document document;
		private readonly int line;
		internal LineIndicatorCollection(Document document, int line) { this.document = document; this.line = line; }

		private List<Indicator> Items { get { return document.Indicators.items.FindAll(i => i is LineIndicator && ((LineIndicator)i).LineIndex == line); } }
		public int Count { get { return Items.Count; } }
		public Indicator this[int index] { get { return Items[index]; } }
		public int IndexOf(string name) { return Items.FindIndex(i => i.Name == name); }
		public bool Contains(string name) { return IndexOf(name) != -1; }
		public void Clear(string name) { document.Indicators.items.RemoveAll(i => i is LineIndicator && ((LineIndicator)i).LineIndex == line && i.Name == name); }
	}

	/// <summary>Undo and redo by whole-text snapshots.</summary>
	public class UndoRedoManager
	{
		private readonly Document document;
		private readonly Stack<string> undo = new Stack<string>();
		private readonly Stack<string> redo = new Stack<string>();
		private bool restoring;
		internal UndoRedoManager(Document document) { this.document = document; }

		public bool CanUndo { get { return undo.Count > 0; } }
		public bool CanRedo { get { return redo.Count > 0; } }

		internal void Record()
		{
			if (restoring) return;
			undo.Push(document.Text);
			redo.Clear();
		}

		internal void Clear() { undo.Clear(); redo.Clear(); }

		public void Undo() { Move(undo, redo); }
		public void Redo() { Move(redo, undo); }

		private void Move(Stack<string> from, Stack<string> to)
		{
			if (from.Count == 0) return;
			to.Push(document.Text);
			restoring = true;
			try { document.Modified = true; document.SetTextUnrecorded(from.Pop()); }
			finally { restoring = false; }
		}
	}

	public enum OutliningMode { None, Manual, Automatic }
	public enum OutliningNodeAction { None, Start, End }
	public enum AutomaticOutliningSupportType { None, TokenStreamBased }
	[Flags] public enum DocumentModificationFlags { None = 0, FirstParse = 1 }

	public class DocumentModification
	{
		private readonly DocumentModificationFlags flags;
		internal DocumentModification(DocumentModificationFlags flags) { this.flags = flags; }
		public bool HasFlag(DocumentModificationFlags flag) { return (flags & flag) == flag; }
	}

	/// <summary>A collapsible range of the document; the root node holds the top-level nodes.</summary>
	public class OutliningNode : IEnumerable<OutliningNode>
	{
		private readonly List<OutliningNode> children = new List<OutliningNode>();
		internal OutliningNode(Document document, string key, int startOffset, int endOffset)
		{
			Document = document; Key = key; StartOffset = startOffset; EndOffset = endOffset; Expanded = true;
		}
		public Document Document { get; private set; }
		public string Key { get; private set; }
		public int StartOffset { get; private set; }
		public int EndOffset { get; private set; }
		public bool Expanded { get; set; }
		public string CollapsedText { get; set; }
		public int Count { get { return children.Count; } }
		public OutliningNode this[int index] { get { return children[index]; } }
		public void ToggleExpansion() { Expanded = !Expanded; }

		/// <summary>The innermost node holding the offset, or null.</summary>
		public OutliningNode FindNodeRecursive(int offset)
		{
			foreach (OutliningNode child in children)
				if (offset >= child.StartOffset && offset <= child.EndOffset)
					return child.FindNodeRecursive(offset) ?? child;
			return null;
		}

		public void CollapseDescendants() { CollapseDescendants(null); }
		public void CollapseDescendants(string key) { foreach (OutliningNode child in children) { if (key == null || child.Key == key) child.Expanded = false; child.CollapseDescendants(key); } }
		public void ExpandDescendants() { foreach (OutliningNode child in children) { child.Expanded = true; child.ExpandDescendants(); } }

		internal void Add(OutliningNode node)
		{
			OutliningNode parent = FindNodeRecursive(node.StartOffset);
			if (parent != null && node.EndOffset <= parent.EndOffset && parent != node) { parent.Add(node); return; }
			children.Add(node);
			children.Sort((a, b) => a.StartOffset - b.StartOffset);
		}

		internal bool Remove(OutliningNode node, bool removeChildren)
		{
			int index = children.IndexOf(node);
			if (index >= 0)
			{
				children.RemoveAt(index);
				if (!removeChildren) { children.InsertRange(index, node.children); }
				return true;
			}
			foreach (OutliningNode child in children)
				if (child.Remove(node, removeChildren)) return true;
			return false;
		}

		internal void Clear() { children.Clear(); }
		public IEnumerator<OutliningNode> GetEnumerator() { return children.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return children.GetEnumerator(); }
	}

	public class OutliningManager
	{
		internal OutliningManager(Document document) { RootNode = new OutliningNode(document, null, 0, int.MaxValue); Mode = OutliningMode.Manual; }
		public OutliningMode Mode { get; set; }
		public OutliningNode RootNode { get; private set; }
		public void Clear() { RootNode.Clear(); }
		public void Remove(OutliningNode node, bool removeChildren) { RootNode.Remove(node, removeChildren); }
	}

	/// <summary>Base of a language's outlining parser (token-based outlining).</summary>
	public class SemanticDefaultParser
	{
		public virtual AutomaticOutliningSupportType AutomaticOutliningSupportType { get { return AutomaticOutliningSupportType.None; } }
		public virtual void GetTokenOutliningAction(TokenStream tokenStream, ref string outliningKey, ref OutliningNodeAction tokenAction) { }
		public virtual void PostParse(Document document, DocumentModification modification) { }
		public virtual void SetOutliningNodeCollapsedText(OutliningNode node) { }
	}
}
