// Stand-in for ActiproSoftware.SyntaxEditor (commercial, not served): the language model, read from a plain
// XML definition (see the Languages folder of 024_TextEditorManager), and the lexer that turns text into tokens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace ActiproSoftware.SyntaxEditor
{
	/// <summary>
	/// Reads a language definition from XML into a SyntaxLanguage, from the Properties/Property,
	/// Triggers/Trigger, Styles/Style and States/State elements, and resolves every named style and
	/// child state or throws InvalidLanguageDefinitionException. Tokenize walks the text with a
	/// stack of states. A child state is pushed when a start pattern of one of its scopes matches,
	/// and it is popped when its first scope's end pattern matches. Text that no pattern matches
	/// becomes a default-key token of one word, one run of spaces and tabs, or one character.
	/// </summary>
	public enum LexicalPatternType { Explicit, Regex }
	public enum SyntaxLanguageRegistrationFlags { None = 0 }

	/// <summary>Thrown when a language definition cannot be read.</summary>
	public class InvalidLanguageDefinitionException : Exception
	{
		public InvalidLanguageDefinitionException(string message) : base(message) { }
		public InvalidLanguageDefinitionException(string message, Exception inner) : base(message, inner) { }
	}

	public class HighlightingStyle
	{
		public HighlightingStyle(string key, string name, Color foreColor, Color backColor, bool bold, bool italic, bool underline)
		{
			Key = key; Name = name; ForeColor = foreColor; BackColor = backColor; Bold = bold; Italic = italic; Underline = underline;
		}
		public string Key { get; set; }
		public string Name { get; set; }
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		public bool Bold { get; set; }
		public bool Italic { get; set; }
		public bool Underline { get; set; }
		public override string ToString() { return Key; }
	}

	public class KeyedCollection<T> : IEnumerable<T> where T : class
	{
		private readonly List<T> items = new List<T>();
		private readonly Func<T, string> keyOf;
		internal KeyedCollection(Func<T, string> keyOf) { this.keyOf = keyOf; }
		public void Add(T item) { items.Add(item); }
		public void Insert(int index, T item) { items.Insert(index, item); }
		public int Count { get { return items.Count; } }
		public T this[int index] { get { return items[index]; } }
		/// <summary>The item with the key, or null.</summary>
		public T this[string key] { get { return items.Find(i => keyOf(i) == key); } }
		public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
	}

	public class HighlightingStyleCollection : KeyedCollection<HighlightingStyle>
	{
		internal HighlightingStyleCollection() : base(s => s.Key) { }
	}

	public class LexicalStateCollection : KeyedCollection<LexicalState>
	{
		internal LexicalStateCollection() : base(s => s.Key) { }
	}

	public class LexicalScopeCollection : KeyedCollection<LexicalScope>
	{
		internal LexicalScopeCollection() : base(s => null) { }
	}

	public class LexicalPatternGroupCollection : KeyedCollection<LexicalPatternGroup>
	{
		internal LexicalPatternGroupCollection() : base(g => g.TokenKey) { }
	}

	public class LanguageProperty
	{
		public string Key { get; set; }
		public string Value { get; set; }
	}

	public class LanguagePropertyCollection : KeyedCollection<LanguageProperty>
	{
		internal LanguagePropertyCollection() : base(p => p.Key) { }
	}

	/// <summary>A character that, typed in the editor (in the given lexical state, if one is named), raises the editor's Trigger event.</summary>
	public class Trigger
	{
		public string Key { get; set; }
		public char Character { get; set; }
		public string State { get; set; }
	}

	/// <summary>Literal words (Explicit, separated by white space) or one regular expression, giving tokens of one key.</summary>
	public class LexicalPatternGroup
	{
		private Regex regex;
		private string[] words;

		public LexicalPatternGroup(LexicalPatternType type, string tokenKey, HighlightingStyle style, string pattern)
			: this(type, tokenKey, style, pattern, true) { }

		internal LexicalPatternGroup(LexicalPatternType type, string tokenKey, HighlightingStyle style, string pattern, bool caseSensitive)
		{
			Type = type; TokenKey = tokenKey; Style = style; Pattern = pattern;
			RegexOptions options = caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase;
			if (type == LexicalPatternType.Regex)
				regex = new Regex(@"\G(?:" + pattern + ")", options | RegexOptions.Multiline);
			else
			{
				words = pattern.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
				Array.Sort(words, (a, b) => b.Length - a.Length);
				CaseSensitive = caseSensitive;
			}
		}

		public LexicalPatternType Type { get; private set; }
		public string TokenKey { get; set; }
		public HighlightingStyle Style { get; set; }
		public string Pattern { get; private set; }
		internal bool CaseSensitive { get; private set; }

		/// <summary>Length of the match at offset (0: none). A word of letters must not run on into a longer word.</summary>
		internal int Match(string text, int offset)
		{
			if (regex != null)
			{
				System.Text.RegularExpressions.Match m = regex.Match(text, offset);
				return m.Success ? m.Length : -1;
			}
			foreach (string word in words)
			{
				if (offset + word.Length > text.Length) continue;
				if (string.Compare(text, offset, word, 0, word.Length, !CaseSensitive) != 0) continue;
				int end = offset + word.Length;
				if (IsWordChar(word[word.Length - 1]) && end < text.Length && IsWordChar(text[end])) continue;
				return word.Length;
			}
			return -1;
		}

		internal static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) || c == '_'; }
	}

	/// <summary>Where a child state starts and ends.</summary>
	public class LexicalScope
	{
		public LexicalPatternGroup StartLexicalPatternGroup { get; set; }
		public LexicalPatternGroup EndLexicalPatternGroup { get; set; }
	}

	public class LexicalState
	{
		public LexicalState(string key)
		{
			Key = key;
			ChildLexicalStates = new LexicalStateCollection();
			LexicalScopes = new LexicalScopeCollection();
			LexicalPatternGroups = new LexicalPatternGroupCollection();
		}
		public string Key { get; set; }
		public string DefaultTokenKey { get; set; }
		public HighlightingStyle DefaultHighlightingStyle { get; set; }
		/// <summary>When set, the text of this state is lexed with that state's patterns and child states.</summary>
		public LexicalState LexicalStateTransitionLexicalState { get; set; }
		public LexicalStateCollection ChildLexicalStates { get; private set; }
		public LexicalScopeCollection LexicalScopes { get; private set; }
		public LexicalPatternGroupCollection LexicalPatternGroups { get; private set; }
	}

	public class SyntaxLanguage
	{
		public SyntaxLanguage(string key)
		{
			Key = key;
			HighlightingStyles = new HighlightingStyleCollection();
			LexicalStates = new LexicalStateCollection();
			Properties = new LanguagePropertyCollection();
			Triggers = new List<Trigger>();
			ExampleText = "";
		}

		public string Key { get; set; }
		public string ExampleText { get; set; }
		public bool IsUpdating { get; set; }
		public HighlightingStyleCollection HighlightingStyles { get; private set; }
		public LexicalStateCollection LexicalStates { get; private set; }
		public LanguagePropertyCollection Properties { get; private set; }
		public List<Trigger> Triggers { get; private set; }

		/// <summary>The plain-text language a document has when no other is loaded.</summary>
		internal static SyntaxLanguage PlainText()
		{
			SyntaxLanguage language = new SyntaxLanguage("PlainText");
			language.HighlightingStyles.Add(new HighlightingStyle("DefaultStyle", null, Color.Black, Color.White, false, false, false));
			LexicalState state = new LexicalState("DefaultState");
			state.DefaultTokenKey = "DefaultToken";
			state.DefaultHighlightingStyle = language.HighlightingStyles["DefaultStyle"];
			language.LexicalStates.Add(state);
			return language;
		}

		public static SyntaxLanguage LoadFromXml(string path, int encryptionKey)
		{
			using (Stream stream = File.OpenRead(path))
				return LoadFromXml(stream, encryptionKey);
		}

		/// <summary>Reads a plain definition. Encrypted definitions (a key other than 0) are not read by this stand-in.</summary>
		public static SyntaxLanguage LoadFromXml(Stream stream, int encryptionKey)
		{
			if (encryptionKey != 0)
				throw new InvalidLanguageDefinitionException("Encrypted language definitions are not supported.");
			XmlDocument xml = new XmlDocument();
			xml.XmlResolver = null;
			try { xml.Load(stream); }
			catch (XmlException e) { throw new InvalidLanguageDefinitionException("The language definition is not well-formed XML: " + e.Message, e); }
			XmlElement root = xml.DocumentElement;
			if (root.Name != "SyntaxLanguage" || root.GetAttribute("Key") == "")
				throw new InvalidLanguageDefinitionException("The root element must be SyntaxLanguage with a Key.");

			SyntaxLanguage language = new SyntaxLanguage(root.GetAttribute("Key"));
			foreach (XmlElement e in root.SelectNodes("Properties/Property"))
				language.Properties.Add(new LanguageProperty { Key = e.GetAttribute("Key"), Value = e.GetAttribute("Value") });
			foreach (XmlElement e in root.SelectNodes("Triggers/Trigger"))
				language.Triggers.Add(new Trigger { Key = e.GetAttribute("Key"), Character = e.GetAttribute("Character")[0], State = e.GetAttribute("State") == "" ? null : e.GetAttribute("State") });
			foreach (XmlElement e in root.SelectNodes("Styles/Style"))
				language.HighlightingStyles.Add(new HighlightingStyle(e.GetAttribute("Key"), e.GetAttribute("Name"),
					ReadColor(e, "ForeColor", Color.Black), ReadColor(e, "BackColor", Color.White),
					e.GetAttribute("Bold") == "true", e.GetAttribute("Italic") == "true", e.GetAttribute("Underline") == "true"));
			XmlNodeList states = root.SelectNodes("States/State");
			if (states.Count == 0)
				throw new InvalidLanguageDefinitionException("The language definition has no State.");
			foreach (XmlElement e in states)
			{
				LexicalState state = new LexicalState(e.GetAttribute("Key"));
				state.DefaultTokenKey = e.GetAttribute("TokenKey");
				state.DefaultHighlightingStyle = language.ReadStyle(e);
				language.LexicalStates.Add(state);
			}
			foreach (XmlElement e in states)
			{
				LexicalState state = language.LexicalStates[e.GetAttribute("Key")];
				foreach (XmlElement child in e.SelectNodes("ChildStates/ChildState"))
				{
					LexicalState childState = language.LexicalStates[child.GetAttribute("Key")];
					if (childState == null)
						throw new InvalidLanguageDefinitionException("Unknown child state '" + child.GetAttribute("Key") + "' in state '" + state.Key + "'.");
					state.ChildLexicalStates.Add(childState);
				}
				foreach (XmlElement scope in e.SelectNodes("Scope"))
					state.LexicalScopes.Add(new LexicalScope {
						StartLexicalPatternGroup = language.ReadPatternGroup((XmlElement)scope.SelectSingleNode("Start")),
						EndLexicalPatternGroup = language.ReadPatternGroup((XmlElement)scope.SelectSingleNode("End")) });
				foreach (XmlElement group in e.SelectNodes("PatternGroup"))
					state.LexicalPatternGroups.Add(language.ReadPatternGroup(group));
			}
			XmlNode example = root.SelectSingleNode("ExampleText");
			if (example != null)
				language.ExampleText = example.InnerText.Replace("\r\n", "\n");
			return language;
		}

		private static Color ReadColor(XmlElement e, string name, Color otherwise)
		{
			string value = e.GetAttribute(name);
			if (value == "") return otherwise;
			Color color = ColorTranslator.FromHtml(value);
			if (color.IsEmpty)
				throw new InvalidLanguageDefinitionException("Unknown colour '" + value + "'.");
			return color;
		}

		private HighlightingStyle ReadStyle(XmlElement e)
		{
			string key = e.GetAttribute("Style");
			if (key == "") return HighlightingStyles["DefaultStyle"];
			HighlightingStyle style = HighlightingStyles[key];
			if (style == null)
				throw new InvalidLanguageDefinitionException("Unknown style '" + key + "'.");
			return style;
		}

		private LexicalPatternGroup ReadPatternGroup(XmlElement e)
		{
			if (e == null)
				throw new InvalidLanguageDefinitionException("A Scope needs a Start and an End.");
			LexicalPatternType type = e.GetAttribute("Type") == "Regex" ? LexicalPatternType.Regex : LexicalPatternType.Explicit;
			try
			{
				return new LexicalPatternGroup(type, e.GetAttribute("TokenKey"), ReadStyle(e), e.InnerText, e.GetAttribute("CaseSensitive") != "false");
			}
			catch (ArgumentException err)
			{
				throw new InvalidLanguageDefinitionException("Invalid pattern '" + e.InnerText + "': " + err.Message, err);
			}
		}

		/// <summary>Splits text into tokens, starting in the first lexical state.</summary>
		internal List<Token> Tokenize(string text)
		{
			List<Token> tokens = new List<Token>();
			if (LexicalStates.Count == 0) return tokens;
			Stack<LexicalState> stack = new Stack<LexicalState>();
			stack.Push(LexicalStates[0]);
			int offset = 0;
			while (offset < text.Length)
			{
				LexicalState state = stack.Peek();
				int length;
				if (stack.Count > 1 && state.LexicalScopes.Count > 0 && state.LexicalScopes[0].EndLexicalPatternGroup != null
					&& (length = state.LexicalScopes[0].EndLexicalPatternGroup.Match(text, offset)) >= 0)
				{
					if (length > 0)
						tokens.Add(new Token(state.LexicalScopes[0].EndLexicalPatternGroup.TokenKey, offset, length, state));
					stack.Pop();
					offset += length;
					continue;
				}
				LexicalState rules = state.LexicalStateTransitionLexicalState ?? state;
				if (TryChildStates(rules, text, ref offset, tokens, stack) || TryChildStates(state, text, ref offset, tokens, stack))
					continue;
				bool matched = false;
				foreach (LexicalPatternGroup group in rules.LexicalPatternGroups)
				{
					length = group.Match(text, offset);
					if (length > 0)
					{
						tokens.Add(new Token(group.TokenKey, offset, length, state));
						offset += length;
						matched = true;
						break;
					}
				}
				if (matched) continue;
				length = 1;
				if (LexicalPatternGroup.IsWordChar(text[offset]))
					while (offset + length < text.Length && LexicalPatternGroup.IsWordChar(text[offset + length])) length++;
				else if (text[offset] == ' ' || text[offset] == '\t')
					while (offset + length < text.Length && (text[offset + length] == ' ' || text[offset + length] == '\t')) length++;
				tokens.Add(new Token(state.DefaultTokenKey ?? rules.DefaultTokenKey ?? "DefaultToken", offset, length, state));
				offset += length;
			}
			return tokens;
		}

		private static bool TryChildStates(LexicalState rules, string text, ref int offset, List<Token> tokens, Stack<LexicalState> stack)
		{
			foreach (LexicalState child in rules.ChildLexicalStates)
				foreach (LexicalScope scope in child.LexicalScopes)
				{
					if (scope.StartLexicalPatternGroup == null) continue;
					int length = scope.StartLexicalPatternGroup.Match(text, offset);
					if (length <= 0) continue;
					tokens.Add(new Token(scope.StartLexicalPatternGroup.TokenKey, offset, length, child));
					stack.Push(child);
					offset += length;
					return true;
				}
			return false;
		}
	}

	public class Token
	{
		internal Token(string key, int startOffset, int length, LexicalState state)
		{
			Key = key; StartOffset = startOffset; Length = length; LexicalState = state;
		}
		public string Key { get; private set; }
		public int StartOffset { get; private set; }
		public int Length { get; private set; }
		public int EndOffset { get { return StartOffset + Length; } }
		public LexicalState LexicalState { get; private set; }
	}

	public class TokenCollection : IEnumerable<Token>
	{
		private readonly List<Token> tokens;
		internal TokenCollection(Document document, List<Token> tokens) { Document = document; this.tokens = tokens; }
		public Document Document { get; private set; }
		public int Count { get { return tokens.Count; } }
		public Token this[int index] { get { return tokens[index]; } }

		/// <summary>Index of the token holding the offset (the last token for the end of the text, -1 when empty).</summary>
		public int IndexOf(int offset)
		{
			int low = 0, high = tokens.Count - 1;
			while (low <= high)
			{
				int mid = (low + high) / 2;
				if (offset < tokens[mid].StartOffset) high = mid - 1;
				else if (offset >= tokens[mid].EndOffset) low = mid + 1;
				else return mid;
			}
			return offset >= 0 && tokens.Count > 0 && offset >= tokens[tokens.Count - 1].EndOffset ? tokens.Count - 1 : (tokens.Count > 0 && offset < 0 ? 0 : -1);
		}

		public Token GetTokenAtOffset(int offset)
		{
			int index = IndexOf(offset);
			return index < 0 ? null : tokens[index];
		}

		public IEnumerator<Token> GetEnumerator() { return tokens.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return tokens.GetEnumerator(); }
	}

	/// <summary>Reads tokens forwards from Position, or backwards (ReadReverse reads the token before Position).</summary>
	public class TokenStream
	{
		private readonly TokenCollection tokens;
		internal TokenStream(TokenCollection tokens, int position) { this.tokens = tokens; Position = Math.Max(0, position); }
		public int Position { get; set; }
		public Token Peek() { return Position < tokens.Count ? tokens[Position] : null; }
		public Token Read() { return Position < tokens.Count ? tokens[Position++] : null; }
		public Token ReadReverse() { return Position > 0 ? tokens[--Position] : null; }
	}
}
