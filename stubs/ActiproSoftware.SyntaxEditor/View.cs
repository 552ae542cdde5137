// Stand-in for ActiproSoftware.SyntaxEditor (commercial, not served): the editor's view (selection, edit
// commands, bookmarks navigation, find/replace, macros) and a plain IntelliPrompt member list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
	public class Selection
	{
		private readonly SyntaxEditor editor;
		internal Selection(SyntaxEditor editor) { this.editor = editor; }
		public int StartOffset
		{
			get { return editor.textBox.SelectionStart; }
			set { editor.Select(value, Math.Max(value, EndOffset)); }
		}
		public int EndOffset
		{
			get { return editor.textBox.SelectionStart + editor.SelectionLength; }
			set { editor.Select(Math.Min(StartOffset, value), value); }
		}
		public int Length { get { return editor.SelectionLength; } }
		public Position FirstPosition { get { return editor.Document.OffsetToPosition(StartOffset); } }
		public Position LastPosition { get { return editor.Document.OffsetToPosition(EndOffset); } }
		public void SelectRange(int offset, int length) { editor.Select(offset, offset + length); }
	}

	public class DisplayLine
	{
		internal DisplayLine(int startOffset, int endOffset) { StartOffset = startOffset; EndOffset = endOffset; }
		public int StartOffset { get; private set; }
		public int EndOffset { get; private set; }
	}

	/// <summary>Display lines (no word wrap here: one per document line).</summary>
	public class DisplayLineCollection
	{
		private readonly Document document;
		internal DisplayLineCollection(Document document) { this.document = document; }
		public int Count { get { return document.Lines.Count; } }
		public DisplayLine this[int index] { get { DocumentLine line = document.Lines[index]; return new DisplayLine(line.StartOffset, line.EndOffset); } }
	}

	public class EditorView
	{
		private readonly SyntaxEditor editor;
		internal EditorView(SyntaxEditor editor)
		{
			this.editor = editor;
			Selection = new Selection(editor);
			FindReplace = new FindReplace(editor);
		}

		private Document Document { get { return editor.Document; } }
		public Selection Selection { get; private set; }
		public FindReplace FindReplace { get; private set; }
		public DisplayLineCollection DisplayLines { get { return new DisplayLineCollection(Document); } }
		public DocumentLine CurrentDocumentLine { get { return Document.Lines[Document.Lines.IndexOf(editor.Caret.Offset)]; } }

		public string SelectedText
		{
			get { return Document.Text.Substring(Selection.StartOffset, Selection.Length); }
			set { InsertText(value); }
		}

		/// <summary>Replaces the selection with the text; the caret goes after it.</summary>
		public void InsertText(string text)
		{
			int start = Selection.StartOffset;
			Document.ReplaceText(start, Selection.Length, text);
			editor.Select(start + text.Length, start + text.Length);
		}

		private void ReplaceSelection(string text, bool select)
		{
			int start = Selection.StartOffset;
			Document.ReplaceText(start, Selection.Length, text);
			editor.Select(select ? start : start + text.Length, start + text.Length);
		}

		/// <summary>Whole lines touched by the selection (a selection ending at a line start leaves that line out).</summary>
		private void SelectLines(out int start, out int end)
		{
			DocumentLineCollection lines = Document.Lines;
			int first = lines.IndexOf(Selection.StartOffset), last = lines.IndexOf(Selection.EndOffset);
			if (last > first && Selection.EndOffset == lines[last].StartOffset) last--;
			start = lines[first].StartOffset;
			end = lines[last].EndOffset;
		}

		private void ChangeLines(Func<string, string> change)
		{
			int start, end;
			SelectLines(out start, out end);
			string[] lines = Document.Text.Substring(start, end - start).Split('\n');
			for (int i = 0; i < lines.Length; i++) lines[i] = change(lines[i]);
			string text = string.Join("\n", lines);
			Document.ReplaceText(start, end - start, text);
			editor.Select(start, start + text.Length);
		}

		public void CommentLines(string prefix) { ChangeLines(line => prefix + line); }

		public void UncommentLines(string prefix)
		{
			ChangeLines(line =>
			{
				string body = line.TrimStart(' ', '\t');
				return body.StartsWith(prefix) ? line.Substring(0, line.Length - body.Length) + body.Substring(prefix.Length) : line;
			});
		}

		public void Indent()
		{
			if (Selection.Length == 0 || SelectedText.IndexOf('\n') < 0) ReplaceSelection("\t", false);
			else ChangeLines(line => line.Length == 0 ? line : "\t" + line);
		}

		public void Outdent()
		{
			ChangeLines(line =>
			{
				if (line.StartsWith("\t")) return line.Substring(1);
				int spaces = 0;
				while (spaces < 4 && spaces < line.Length && line[spaces] == ' ') spaces++;
				return line.Substring(spaces);
			});
		}

		public void ChangeCharacterCasing(CharacterCasing casing)
		{
			string text = SelectedText;
			if (casing == CharacterCasing.Upper) text = text.ToUpper();
			else if (casing == CharacterCasing.Lower) text = text.ToLower();
			ReplaceSelection(text, true);
		}

		public void Delete()
		{
			if (Selection.Length > 0) ReplaceSelection("", false);
			else if (Selection.StartOffset < Document.Length)
			{
				int start = Selection.StartOffset;
				Document.ReplaceText(start, 1, "");
				editor.Select(start, start);
			}
		}

		/// <summary>Removes the spaces and tabs of the selection, or those around the caret.</summary>
		public void DeleteHorizontalWhitespace()
		{
			if (Selection.Length > 0) { ReplaceSelection(Regex.Replace(SelectedText, "[ \t]", ""), true); return; }
			string text = Document.Text;
			int start = Selection.StartOffset, end = start;
			while (start > 0 && (text[start - 1] == ' ' || text[start - 1] == '\t')) start--;
			while (end < text.Length && (text[end] == ' ' || text[end] == '\t')) end++;
			Document.ReplaceText(start, end - start, "");
			editor.Select(start, start);
		}

		public void CopyToClipboard() { if (Selection.Length > 0) Clipboard.SetText(SelectedText); }
		public void CutToClipboard() { CopyToClipboard(); if (Selection.Length > 0) ReplaceSelection("", false); }
		public void PasteFromClipboard() { if (Clipboard.ContainsText()) InsertText(Clipboard.GetText()); }

		/// <summary>Moves the caret to the next line holding a navigable indicator of that name (wrapping round).</summary>
		public bool GotoNextLineIndicator(string name) { return GotoLineIndicator(name, true); }
		public bool GotoPreviousLineIndicator(string name) { return GotoLineIndicator(name, false); }

		private bool GotoLineIndicator(string name, bool forward)
		{
			List<int> lines = new List<int>();
			foreach (Indicator i in Document.Indicators)
			{
				LineIndicator li = i as LineIndicator;
				BookmarkIndicator bookmark = i as BookmarkIndicator;
				if (li != null && li.Name == name && (bookmark == null || bookmark.CanNavigateTo) && li.LineIndex < Document.Lines.Count)
					lines.Add(li.LineIndex);
			}
			if (lines.Count == 0) return false;
			lines.Sort();
			int current = Document.Lines.IndexOf(editor.Caret.Offset);
			int target = forward ? lines.Find(l => l > current) : lines.FindLast(l => l < current);
			if (forward ? target <= current : target >= current || !lines.Contains(target)) target = forward ? lines[0] : lines[lines.Count - 1];
			int offset = Document.Lines[target].StartOffset;
			editor.Select(offset, offset);
			return true;
		}

		/// <summary>Selects the next span indicator of that name after the caret (wrapping round).</summary>
		public bool GotoNextSpanIndicator(string name) { return GotoSpanIndicator(name, true); }
		public bool GotoPreviousSpanIndicator(string name) { return GotoSpanIndicator(name, false); }

		private bool GotoSpanIndicator(string name, bool forward)
		{
			List<SpanIndicator> spans = new List<SpanIndicator>();
			foreach (Indicator i in Document.Indicators)
				if (i is SpanIndicator && i.Name == name) spans.Add((SpanIndicator)i);
			if (spans.Count == 0) return false;
			spans.Sort((a, b) => a.StartOffset - b.StartOffset);
			int caret = Selection.StartOffset;
			SpanIndicator target = forward ? spans.Find(s => s.StartOffset > caret) ?? spans[0] : spans.FindLast(s => s.StartOffset < caret) ?? spans[spans.Count - 1];
			editor.Select(target.StartOffset, target.StartOffset + target.Length);
			return true;
		}

		public OutliningNode CreateOutliningNodeFromSelection(object key)
		{
			if (Selection.Length == 0) return null;
			OutliningNode node = new OutliningNode(Document, key as string, Selection.StartOffset, Selection.EndOffset);
			Document.Outlining.RootNode.Add(node);
			editor.Invalidate(true);
			return node;
		}

		public void RaiseEditCommand(Commands.EditCommand command) { command.Execute(editor); }
	}

	public class FindReplaceOptions
	{
		public string FindText { get; set; } = "";
		public string ReplaceText { get; set; } = "";
		public bool MatchCase { get; set; }
		public bool MatchWholeWord { get; set; }
		public bool SearchUp { get; set; }
	}

	public class FindReplaceResultSet
	{
		internal FindReplaceResultSet(int count) { Count = count; }
		public int Count { get; private set; }
	}

	public class FindReplace
	{
		private readonly SyntaxEditor editor;
		internal FindReplace(SyntaxEditor editor) { this.editor = editor; }

		private static Regex Pattern(FindReplaceOptions options)
		{
			string pattern = Regex.Escape(options.FindText);
			if (options.MatchWholeWord) pattern = @"\b" + pattern + @"\b";
			return new Regex(pattern, options.MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
		}

		/// <summary>Selects the next match after the selection (or before it, searching up), wrapping round.</summary>
		public FindReplaceResultSet Find(FindReplaceOptions options)
		{
			if (options.FindText.Length == 0) return new FindReplaceResultSet(0);
			MatchCollection matches = Pattern(options).Matches(editor.Document.Text);
			if (matches.Count == 0) return new FindReplaceResultSet(0);
			Selection selection = editor.SelectedView.Selection;
			Match found = null;
			foreach (Match m in matches)
			{
				if (!options.SearchUp && m.Index >= selection.EndOffset && (m.Index > selection.StartOffset || selection.Length == 0)) { found = m; break; }
				if (options.SearchUp && m.Index < selection.StartOffset) found = m;
			}
			if (found == null) found = options.SearchUp ? matches[matches.Count - 1] : matches[0];
			editor.Select(found.Index, found.Index + found.Length);
			return new FindReplaceResultSet(1);
		}

		/// <summary>Replaces the selection if it is a match, then finds the next one.</summary>
		public FindReplaceResultSet Replace(FindReplaceOptions options)
		{
			int count = 0;
			EditorView view = editor.SelectedView;
			Match m = Pattern(options).Match(view.SelectedText);
			if (view.Selection.Length > 0 && m.Success && m.Index == 0 && m.Length == view.Selection.Length)
			{
				view.InsertText(options.ReplaceText);
				count = 1;
			}
			Find(options);
			return new FindReplaceResultSet(count);
		}

		public FindReplaceResultSet ReplaceAll(FindReplaceOptions options)
		{
			if (options.FindText.Length == 0) return new FindReplaceResultSet(0);
			Regex pattern = Pattern(options);
			int count = pattern.Matches(editor.Document.Text).Count;
			if (count > 0)
				editor.Document.Text = pattern.Replace(editor.Document.Text, options.ReplaceText.Replace("$", "$$"));
			return new FindReplaceResultSet(count);
		}
	}

	[Flags] public enum IntelliPromptTypeMemberFlags { None = 0 }
	[Flags] public enum IntelliPromptNamespaceAndTypeFlags { None = 0 }

	public class IntelliPromptMemberListItem
	{
		public IntelliPromptMemberListItem(string text, int imageIndex) : this(text, imageIndex, null, null, null) { }
		public IntelliPromptMemberListItem(string text, int imageIndex, string description) : this(text, imageIndex, description, null, null) { }
		public IntelliPromptMemberListItem(string text, int imageIndex, string description, string preText, string postText)
		{
			Text = text; ImageIndex = imageIndex; Description = description; PreText = preText; PostText = postText;
		}
		public string Text { get; set; }
		public int ImageIndex { get; set; }
		public string Description { get; set; }
		public string PreText { get; set; }
		public string PostText { get; set; }
		public object Tag { get; set; }
		public override string ToString() { return Text; }
	}

	/// <summary>A list shown under the editor's caret; Enter or a double click inserts the chosen item.</summary>
	public class IntelliPromptMemberList : IEnumerable<IntelliPromptMemberListItem>
	{
		private readonly SyntaxEditor editor;
		private readonly List<IntelliPromptMemberListItem> items = new List<IntelliPromptMemberListItem>();
		private ListBox listBox;
		internal IntelliPromptMemberList(SyntaxEditor editor) { this.editor = editor; }

		/// <summary>
		/// In this stub ImageList and HideOnParentFormDeactivate are only stored. Show fills a
		/// plain ListBox with each item's text, so no icons are drawn and the list stays up when
		/// the form deactivates, unlike the library's member list, which draws item images from its
		/// ImageList.
		/// </summary>
		public ImageList ImageList { get; set; }
		public bool HideOnParentFormDeactivate { get; set; }
		public int Count { get { return items.Count; } }
		public bool Visible { get { return listBox != null && listBox.Visible; } }
		public void Add(IntelliPromptMemberListItem item) { items.Add(item); }
		public void Clear() { items.Clear(); }

		/// <summary>Public members of the type, one item per name.</summary>
		public void AddReflectionForTypeMembers(Type type, IntelliPromptTypeMemberFlags flags)
		{
			SortedDictionary<string, MemberInfo> members = new SortedDictionary<string, MemberInfo>();
			// The flags argument is never read here: every public instance and static member is
			// listed, apart from names with a dot and accessor names. The library's flags choose
			// which kinds of member and which access levels are listed.
			foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
				if (!member.Name.Contains(".") && !member.Name.StartsWith("get_") && !member.Name.StartsWith("set_") && !member.Name.StartsWith("add_") && !member.Name.StartsWith("remove_"))
					members[member.Name] = member;
			foreach (KeyValuePair<string, MemberInfo> m in members)
				items.Add(new IntelliPromptMemberListItem(m.Key, 0, m.Value.MemberType + " " + type.FullName + "." + m.Key) { Tag = m.Value });
		}

		/// <summary>Child namespaces (Tag: the namespace, image 22) and public types (Tag: the type) of the required namespaces.</summary>
		public void AddReflectionForAssemblyNamespacesAndTypes(Assembly[] assemblies, IntelliPromptNamespaceAndTypeFlags[] flags, StringCollection requiredNamespaces, string excludedNamespace, bool includeSubNamespaces)
		{
			// The flags, excludedNamespace and includeSubNamespaces arguments are never read in
			// this stub. Each deeper namespace under a required one becomes a single child-name
			// entry, and a type name equal to a child name replaces it. In the library, these
			// arguments shape what gets listed.
			SortedDictionary<string, object> found = new SortedDictionary<string, object>();
			foreach (Assembly assembly in assemblies)
			{
				Type[] types;
				try { types = assembly.GetExportedTypes(); }
				catch (Exception) { continue; }
				foreach (Type type in types)
					foreach (string ns in requiredNamespaces)
					{
						if (type.Namespace == ns && !type.IsNested) found[type.Name] = type;
						else if (type.Namespace != null && type.Namespace.StartsWith(ns + "."))
						{
							string child = type.Namespace.Substring(ns.Length + 1).Split('.')[0];
							if (!found.ContainsKey(child)) found[child] = ns + "." + child;
						}
					}
			}
			foreach (KeyValuePair<string, object> f in found)
				items.Add(new IntelliPromptMemberListItem(f.Key, f.Value is Type ? 0 : 22) { Tag = f.Value });
		}

		public void Show()
		{
			if (listBox == null)
			{
				listBox = new ListBox { Width = 220, Height = 140 };
				listBox.DoubleClick += delegate { Commit(); };
				listBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Commit(); else if (e.KeyCode == Keys.Escape) Hide(); };
				editor.Controls.Add(listBox);
			}
			listBox.Items.Clear();
			foreach (IntelliPromptMemberListItem item in items) listBox.Items.Add(item);
			Point caret = editor.textBox.GetPositionFromCharIndex(Math.Max(0, editor.Caret.Offset - 1));
			listBox.Location = new Point(editor.textBox.Left + caret.X, editor.textBox.Top + caret.Y + editor.Font.Height);
			listBox.Visible = true;
			listBox.BringToFront();
			listBox.SelectedIndex = items.Count > 0 ? 0 : -1;
			listBox.Focus();
		}

		public void Hide() { if (listBox != null) { listBox.Visible = false; editor.textBox.Focus(); } }

		private void Commit()
		{
			IntelliPromptMemberListItem item = listBox.SelectedItem as IntelliPromptMemberListItem;
			Hide();
			if (item == null) return;
			editor.SelectedView.InsertText(item.PreText ?? item.Text);
			if (item.PostText != null)
			{
				int caret = editor.Caret.Offset;
				editor.SelectedView.InsertText(item.PostText);
				editor.Caret.Offset = caret;
			}
		}

		public IEnumerator<IntelliPromptMemberListItem> GetEnumerator() { return items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
	}

	public class IntelliPrompt
	{
		internal IntelliPrompt(SyntaxEditor editor) { MemberList = new IntelliPromptMemberList(editor); }
		public IntelliPromptMemberList MemberList { get; private set; }
	}
}

namespace ActiproSoftware.SyntaxEditor.Commands
{
	/// <summary>An edit command run on an editor through EditorView.RaiseEditCommand.</summary>
	public abstract class EditCommand
	{
		internal abstract void Execute(SyntaxEditor editor);
	}

	/// <summary>Starts recording typed text as a macro, or stops and keeps it.</summary>
	public class ToggleMacroRecordingCommand : EditCommand
	{
		internal override void Execute(SyntaxEditor editor)
		{
			if (editor.recording == null) { editor.recording = new System.Collections.Generic.List<string>(); editor.recordingPaused = false; }
			else { editor.macro = editor.recording; editor.recording = null; }
		}
	}

	public class PauseResumeMacroRecordingCommand : EditCommand
	{
		internal override void Execute(SyntaxEditor editor) { if (editor.recording != null) editor.recordingPaused = !editor.recordingPaused; }
	}

	public class CancelMacroRecordingCommand : EditCommand
	{
		internal override void Execute(SyntaxEditor editor) { editor.recording = null; }
	}

	/// <summary>Types the last recorded macro again at the caret.</summary>
	public class RunMacroCommand : EditCommand
	{
		internal override void Execute(SyntaxEditor editor) { if (editor.recording == null) editor.SelectedView.InsertText(string.Concat(editor.macro)); }
	}
}
