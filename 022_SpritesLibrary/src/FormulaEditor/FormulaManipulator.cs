using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Reflection;
using System.Text;
using Microsoft.CSharp;

namespace SpritesLibrary.FormulaEditor
{
	/// <summary>
	/// Checks and types formulas of the designer's formula language. A formula is first parsed
	/// with the LL(1) table of FormulaParsingTable, then turned into a C# expression (dotted
	/// names such as Ents.Order.Qty become the variables Ents_Order_Qty of the names/types lists)
	/// and compiled with CodeDom, so the C# compiler reports unknown names and type mismatches.
	/// Languages: "WorkFlow" and "ViewFormulaWithFunctions" allow the aggregate functions,
	/// "ViewFormulaWithoutFunctions" and "VariationLinks" do not.
	/// </summary>
	public class FormulaManipulator
	{
		public static readonly string[] Functions = { "SUM", "AVG", "MIN", "MAX", "COUNT" };

		/// <summary>A token of a formula: its grammar terminal and its text.</summary>
		public class Token
		{
			public char terminal;
			public string text;
			public Token(char terminal, string text) { this.terminal = terminal; this.text = text; }
		}

		public static bool allowsFunctions(string lang)
		{
			return lang == "WorkFlow" || lang == "ViewFormulaWithFunctions";
		}

		#region scanning and parsing
		/// <summary>
		/// Splits a formula into terminals: x (and, or, &amp;&amp;, ||), r (comparisons), a (+ -),
		/// m (* / %), t (a quoted string), d (a name), n (a number), ( ) and ,. Throws
		/// FormatException on a character the language does not know.
		/// </summary>
		public static ArrayList scan(string formula)
		{
			ArrayList tokens = new ArrayList();
			int i = 0;
			while (i < formula.Length)
			{
				char c = formula[i];
				if (char.IsWhiteSpace(c)) { i++; continue; }
				string two = i + 1 < formula.Length ? formula.Substring(i, 2) : "";
				if (two == "&&" || two == "||") { tokens.Add(new Token('x', two)); i += 2; }
				else if (two == "==" || two == "!=" || two == "<>" || two == "<=" || two == ">=") { tokens.Add(new Token('r', two)); i += 2; }
				else if (c == '=' || c == '<' || c == '>') { tokens.Add(new Token('r', c.ToString())); i++; }
				else if (c == '+' || c == '-') { tokens.Add(new Token('a', c.ToString())); i++; }
				else if (c == '*' || c == '/' || c == '%') { tokens.Add(new Token('m', c.ToString())); i++; }
				else if (c == '(' || c == ')' || c == ',') { tokens.Add(new Token(c, c.ToString())); i++; }
				else if (c == '"')
				{
					int end = formula.IndexOf('"', i + 1);
					if (end == -1)
						throw new FormatException("A string is not closed");
					tokens.Add(new Token('t', formula.Substring(i, end - i + 1)));
					i = end + 1;
				}
				else if (char.IsDigit(c))
				{
					int start = i;
					while (i < formula.Length && (char.IsDigit(formula[i]) || formula[i] == '.'))
						i++;
					tokens.Add(new Token('n', formula.Substring(start, i - start)));
				}
				else if (char.IsLetter(c) || c == '_')
				{
					int start = i;
					while (i < formula.Length && (char.IsLetterOrDigit(formula[i]) || formula[i] == '_' || formula[i] == '.'))
						i++;
					string word = formula.Substring(start, i - start);
					string upper = word.ToUpper();
					if (upper == "AND" || upper == "OR")
						tokens.Add(new Token('x', word));
					else
						tokens.Add(new Token('d', word));
				}
				else
					throw new FormatException("Unknown character '" + c + "'");
			}
			tokens.Add(new Token('$', ""));
			return tokens;
		}

		/// <summary>
		/// Parses the tokens top-down with the LL(1) table from the start symbol X. Returns null
		/// when the formula is well formed, otherwise the error message.
		/// </summary>
		public static string parse(ArrayList tokens)
		{
			Hashtable table = FormulaParsingTable.getParsingTable();
			ArrayList terminals = FormulaParsingTable.getTerminals();
			Stack stack = new Stack();
			stack.Push('$');
			stack.Push('X');
			int pos = 0;
			while (stack.Count > 0)
			{
				char top = (char)stack.Pop();
				Token token = (Token)tokens[pos];
				if (terminals.Contains(top))
				{
					if (top != token.terminal)
						return unexpected(token);
					pos++;
					continue;
				}
				Production production = (Production)table[top.ToString() + token.terminal];
				if (production == null)
					return unexpected(token);
				if (!production.isEmpty())
					for (int k = production.rhs.Length - 1; k >= 0; k--)
						stack.Push(production.rhs[k]);
			}
			return null;
		}

		private static string unexpected(Token token)
		{
			return token.terminal == '$' ? "Syntax error: the formula ends too early" : "Syntax error near '" + token.text + "'";
		}

		/// <summary>The C# text of a scanned formula.</summary>
		public static string toCSharp(ArrayList tokens)
		{
			StringBuilder sb = new StringBuilder();
			foreach (Token t in tokens)
			{
				switch (t.terminal)
				{
					case 'x': sb.Append(t.text.ToUpper() == "AND" || t.text == "&&" ? " && " : " || "); break;
					case 'r': sb.Append(t.text == "=" ? " == " : t.text == "<>" ? " != " : " " + t.text + " "); break;
					case 'd': sb.Append(t.text.Replace('.', '_')); break;
					case '$': break;
					default: sb.Append(t.text); break;
				}
			}
			return sb.ToString();
		}
		#endregion

		#region compiling
		private static string declarations(ArrayList names, ArrayList types, string lang)
		{
			StringBuilder sb = new StringBuilder();
			Hashtable seen = new Hashtable();
			for (int i = 0; i < names.Count && i < types.Count; i++)
			{
				string name = names[i].ToString();
				if (seen.ContainsKey(name))
					continue;
				seen[name] = true;
				string type = types[i] == null || types[i].ToString() == "" ? "object" : types[i].ToString();
				sb.Append("  static ").Append(type).Append(' ').Append(name).Append(" = default(").Append(type).Append(");\n");
			}
			if (allowsFunctions(lang))
			{
				sb.Append("  static double SUM(params double[] v){double s=0;foreach(double d in v)s+=d;return s;}\n");
				sb.Append("  static double AVG(params double[] v){return v.Length==0?0:SUM(v)/v.Length;}\n");
				sb.Append("  static double MIN(params double[] v){double s=double.MaxValue;foreach(double d in v)s=Math.Min(s,d);return s;}\n");
				sb.Append("  static double MAX(params double[] v){double s=double.MinValue;foreach(double d in v)s=Math.Max(s,d);return s;}\n");
				sb.Append("  static int COUNT(params object[] v){return v.Length;}\n");
			}
			return sb.ToString();
		}

		/// <summary>
		/// Compiles the C# formulas, one method each returning its expected type; method k sits
		/// on line firstLine+k so an error maps back to its formula.
		/// </summary>
		private static CompilerResults compile(ArrayList cSharp, ArrayList expected, ArrayList names, ArrayList types, string lang, string extra, bool inMemory, out int firstLine)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("using System;\npublic class __Formulas {\n");
			sb.Append(declarations(names, types, lang));
			sb.Append(extra);
			firstLine = sb.ToString().Split('\n').Length;
			for (int k = 0; k < cSharp.Count; k++)
			{
				string type = expected[k] == null || expected[k].ToString() == "" ? "object" : expected[k].ToString();
				sb.Append("  public static ").Append(type).Append(" __F").Append(k).Append("() { return ").Append(cSharp[k]).Append("; }\n");
			}
			sb.Append("}\n");
			CompilerParameters parameters = new CompilerParameters();
			parameters.GenerateInMemory = inMemory;
			parameters.GenerateExecutable = false;
			parameters.ReferencedAssemblies.Add("System.dll");
			using (CSharpCodeProvider provider = new CSharpCodeProvider())
				return provider.CompileAssemblyFromSource(parameters, sb.ToString());
		}

		/// <summary>Puts the formula's dotted names back into a compiler message.</summary>
		private static string readable(string message, ArrayList tokens)
		{
			foreach (Token t in tokens)
				if (t.terminal == 'd' && t.text.IndexOf('.') != -1)
					message = System.Text.RegularExpressions.Regex.Replace(message, @"\b" + t.text.Replace('.', '_') + @"\b", t.text);
			return message.Replace("__F", "formula ");
		}

		/// <summary>
		/// The errors of one formula that must give expectedType, as compiler errors: syntax
		/// errors first (line 0), otherwise what the C# compiler reports.
		/// </summary>
		public static CompilerErrorCollection getErrorsInFormula(string formula, string lang, string expectedType, ArrayList names, ArrayList types)
		{
			ArrayList texts = new ArrayList(); texts.Add(formula);
			ArrayList expected = new ArrayList(); expected.Add(expectedType);
			CompilerErrorCollection result = new CompilerErrorCollection();
			foreach (ErrorInfo e in getErrorsInFormulas(texts, lang, expected, names, types))
				result.Add(new CompilerError("", 0, 0, "", e.text));
			return result;
		}

		public static ErrorsInfoCollection getErrorsInFormulas(ArrayList texts, string lang, ArrayList retTypes, ArrayList names, ArrayList types)
		{
			return getErrorsInFormulas(texts, lang, retTypes, names, types, null, null);
		}

		/// <summary>
		/// Checks every formula of texts against the type at the same index of retTypes. Each
		/// error says which object and field the formula belongs to when those lists are given.
		/// </summary>
		public static ErrorsInfoCollection getErrorsInFormulas(ArrayList texts, string lang, ArrayList retTypes, ArrayList names, ArrayList types, ArrayList objectNames, ArrayList fieldNames)
		{
			ErrorsInfoCollection errors = new ErrorsInfoCollection();
			ArrayList cSharp = new ArrayList(), expected = new ArrayList(), owners = new ArrayList(), scanned = new ArrayList();
			for (int k = 0; k < texts.Count; k++)
			{
				string where = objectNames != null && k < objectNames.Count ? objectNames[k] + "." + fieldNames[k] + ": " : "";
				string objectName = objectNames != null && k < objectNames.Count ? objectNames[k].ToString() : "";
				string fieldName = fieldNames != null && k < fieldNames.Count ? fieldNames[k].ToString() : "";
				ArrayList tokens;
				string syntax;
				try
				{
					tokens = scan(texts[k].ToString());
					syntax = parse(tokens);
				}
				catch (FormatException ex)
				{
					tokens = null;
					syntax = "Syntax error: " + ex.Message;
				}
				if (syntax == null)
					syntax = checkFunctions(tokens, lang);
				if (syntax != null)
				{
					errors.Add(new ErrorInfo(where + syntax, objectName, fieldName));
					continue;
				}
				cSharp.Add(toCSharp(tokens));
				expected.Add(retTypes[k]);
				owners.Add(new string[] { where, objectName, fieldName });
				scanned.Add(tokens);
			}
			if (cSharp.Count == 0)
				return errors;
			int firstLine;
			CompilerResults results = compile(cSharp, expected, names, types, lang, "", false, out firstLine);
			foreach (CompilerError error in results.Errors)
			{
				if (error.IsWarning)
					continue;
				int k = error.Line - firstLine;
				if (k < 0 || k >= cSharp.Count)
				{
					errors.Add(new ErrorInfo(error.ErrorText));
					continue;
				}
				string[] owner = (string[])owners[k];
				errors.Add(new ErrorInfo(owner[0] + readable(error.ErrorText, (ArrayList)scanned[k]), owner[1], owner[2]));
			}
			return errors;
		}

		/// <summary>A name followed by "(" must be one of the language's functions.</summary>
		private static string checkFunctions(ArrayList tokens, string lang)
		{
			for (int i = 0; i + 1 < tokens.Count; i++)
			{
				Token t = (Token)tokens[i];
				if (t.terminal == 'd' && ((Token)tokens[i + 1]).terminal == '(')
				{
					if (!allowsFunctions(lang) || Array.IndexOf(Functions, t.text.ToUpper()) == -1)
						return "Unknown function '" + t.text + "'";
					t.text = t.text.ToUpper();
				}
			}
			return null;
		}

		/// <summary>
		/// The C# type name (int, string, bool, double, long, DateTime, ...) a formula gives, or
		/// "" when it has errors. The formula is compiled, not evaluated.
		/// </summary>
		public static string getReturnedType(string formula, string lang, ArrayList names, ArrayList types)
		{
			ArrayList tokens;
			try
			{
				tokens = scan(formula);
			}
			catch (FormatException)
			{
				return "";
			}
			if (parse(tokens) != null || checkFunctions(tokens, lang) != null)
				return "";
			ArrayList cSharp = new ArrayList(); cSharp.Add("__T(() => (" + toCSharp(tokens) + "))");
			ArrayList expected = new ArrayList(); expected.Add("System.Type");
			int firstLine;
			CompilerResults results = compile(cSharp, expected, names, types, lang, "  static Type __T<T>(Func<T> f) { return typeof(T); }\n", true, out firstLine);
			if (results.Errors.HasErrors)
				return "";
			Type type = (Type)results.CompiledAssembly.GetType("__Formulas").GetMethod("__F0").Invoke(null, null);
			return shortName(type);
		}

		private static string shortName(Type type)
		{
			if (type == typeof(int)) return "int";
			if (type == typeof(string)) return "string";
			if (type == typeof(bool)) return "bool";
			if (type == typeof(double)) return "double";
			if (type == typeof(long)) return "long";
			if (type == typeof(short)) return "System.Int16";
			if (type == typeof(DateTime)) return "DateTime";
			if (type == typeof(decimal)) return "decimal";
			if (type == typeof(float)) return "float";
			if (type == typeof(object)) return "object";
			return type.FullName;
		}
		#endregion
	}
}
