using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SpritesLibrary
{
	/// <summary>
	/// Base of the workflow steps (invoke, switch, while). It holds the step's name and the flows
	/// whose cases read its results, and it rewrites the names used in formulas. Formulas name
	/// their variables in dotted form: Ents.Entity.Field, Rets.step.Table.Field, Vars.step.var and
	/// Params.param. The rewriting helpers only read the text they are given, so a bare
	/// new OperationSprite() may be used for them.
	/// </summary>
	[Serializable]
	public class OperationSprite : Sprite
	{
		public string operationName = "";
		public SpriteCollection flowSprites = new SpriteCollection();

		public OperationSprite()
		{
			operationalConnectable = true;
			connectable = true;
		}

		public override bool isOperation() { return true; }

		#region parameters of the invoked process (overridden by the steps that call a process)
		public virtual void addParam(string processName, string paramName, bool isOutput) { }
		public virtual void deleteParam(string processName, string paramName) { }
		public virtual void deleteProcess(string processName) { }
		public virtual void replaceParam(string processName, string oldParam, string newParam) { }
		public virtual void setParamOutputValue(string processName, string paramName, bool isOutput) { }
		public virtual bool containsParam(string processName, string paramName) { return false; }

		/// <summary>True when one of the step's formulas reads Params.paramName.</summary>
		public virtual bool containsParam(string paramName)
		{
			foreach (string expression in getExpressions())
				foreach (string token in tokens(expression))
					if (token.Equals("Params." + paramName))
						return true;
			return false;
		}

		/// <summary>The formulas this step holds; each step lists its own.</summary>
		public virtual ArrayList getExpressions()
		{
			return new ArrayList();
		}
		#endregion

		#region reading formulas
		/// <summary>
		/// The dotted names in an expression, in order. Text inside double quotes is skipped.
		/// </summary>
		public static ArrayList tokens(string expression)
		{
			ArrayList result = new ArrayList();
			rewrite(expression, delegate(string token) { result.Add(token); return token; });
			return result;
		}

		public delegate string TokenRewriter(string token);

		/// <summary>
		/// Gives each dotted name of the expression to rewriter and puts back what it returns;
		/// everything else (operators, numbers, quoted text) is copied unchanged.
		/// </summary>
		public static string rewrite(string expression, TokenRewriter rewriter)
		{
			if (expression == null)
				return null;
			StringBuilder sb = new StringBuilder();
			int i = 0;
			while (i < expression.Length)
			{
				char c = expression[i];
				if (c == '"')
				{
					int end = expression.IndexOf('"', i + 1);
					if (end == -1) end = expression.Length - 1;
					sb.Append(expression, i, end - i + 1);
					i = end + 1;
				}
				else if (char.IsLetter(c) || c == '_')
				{
					int start = i;
					while (i < expression.Length && (char.IsLetterOrDigit(expression[i]) || expression[i] == '_' || expression[i] == '.'))
						i++;
					sb.Append(rewriter(expression.Substring(start, i - start)));
				}
				else if (char.IsDigit(c))
				{
					while (i < expression.Length && (char.IsLetterOrDigit(expression[i]) || expression[i] == '.'))
						sb.Append(expression[i++]);
				}
				else
				{
					sb.Append(c);
					i++;
				}
			}
			return sb.ToString();
		}

		private static string[] parts(string token)
		{
			return token.Split('.');
		}

		public bool expressionContainsAnyParam(string expression)
		{
			foreach (string token in tokens(expression))
				if (parts(token).Length == 2 && parts(token)[0].Equals("Params"))
					return true;
			return false;
		}

		public bool expressionContainsRetField(string expression, string invokeName, string entityName, string fieldName)
		{
			return tokens(expression).Contains("Rets." + invokeName + "." + entityName + "." + fieldName);
		}

		/// <summary>The data of every entity the expression reads through Ents.Entity.Field.</summary>
		public SpriteDataCollection getUsedEntitiesData(string expression)
		{
			SpriteDataCollection result = new SpriteDataCollection();
			foreach (string token in tokens(expression))
			{
				string[] p = parts(token);
				if (p.Length == 3 && p[0].Equals("Ents"))
				{
					TableSprite table = area.diagram.tree.getTable(p[1]);
					if (table != null)
						result.AddIfNotExist(table.getData());
				}
			}
			return result;
		}

		/// <summary>The invoke and while steps whose results or variables the expression reads.</summary>
		public SpriteCollection getUsedRets(string expression)
		{
			SpriteCollection result = new SpriteCollection();
			foreach (string token in tokens(expression))
			{
				string[] p = parts(token);
				if ((p.Length == 4 && p[0].Equals("Rets")) || (p.Length == 3 && p[0].Equals("Vars")))
				{
					Sprite step = area.diagram.process.getInvoke(p[1]);
					if (step == null)
						step = area.diagram.process.getWhile(p[1]);
					if (step != null)
						result.AddIfNotExists(step);
				}
			}
			return result;
		}
		#endregion

		#region rewriting formulas
		public string replaceEntityInExpression(string expression, string oldEntityName, string newEntityName)
		{
			return rewrite(expression, delegate(string token)
			{
				string[] p = parts(token);
				if (p.Length == 3 && p[0].Equals("Ents") && p[1].Equals(oldEntityName))
					return "Ents." + newEntityName + "." + p[2];
				if (p.Length == 4 && p[0].Equals("Rets") && p[2].Equals(oldEntityName))
					return "Rets." + p[1] + "." + newEntityName + "." + p[3];
				return token;
			});
		}

		public string replaceRetInExpression(string expression, string oldRetName, string newRetName)
		{
			return rewrite(expression, delegate(string token)
			{
				string[] p = parts(token);
				if (((p.Length == 4 && p[0].Equals("Rets")) || (p.Length == 3 && p[0].Equals("Vars"))) && p[1].Equals(oldRetName))
				{
					p[1] = newRetName;
					return string.Join(".", p);
				}
				return token;
			});
		}

		public string replaceParamInExpression(string expression, string oldParam, string newParam)
		{
			return rewrite(expression, delegate(string token)
			{
				return token.Equals("Params." + oldParam) ? "Params." + newParam : token;
			});
		}

		public string replaceFieldInExpression(string expression, string entityName, string oldField, string newField)
		{
			return rewrite(expression, delegate(string token)
			{
				string[] p = parts(token);
				if (p.Length == 3 && p[0].Equals("Ents") && p[1].Equals(entityName) && p[2].Equals(oldField))
					return "Ents." + entityName + "." + newField;
				if (p.Length == 4 && p[0].Equals("Rets") && p[2].Equals(entityName) && p[3].Equals(oldField))
					return "Rets." + p[1] + "." + entityName + "." + newField;
				return token;
			});
		}

		public string replaceVarInExpression(string expression, string retName, string oldVar, string newVar)
		{
			return rewrite(expression, delegate(string token)
			{
				return token.Equals("Vars." + retName + "." + oldVar) ? "Vars." + retName + "." + newVar : token;
			});
		}
		#endregion

		/// <summary>
		/// Fills the formula editor's trees (entities, results, variables, parameters) and the
		/// parallel name and type lists from the process this step belongs to.
		/// </summary>
		public void prepareNodes(ref TreeNode BE_Node, ref TreeNode ret_Node, ref TreeNode var_Node, ref TreeNode param_Node, ArrayList allVarsList, ArrayList typesList)
		{
			area.diagram.process.prepareNodes(ref BE_Node, ref ret_Node, ref var_Node, ref param_Node, allVarsList, typesList);
		}

		public void prepareMenuAndNodes(ref MenuItem BE_MI, ref MenuItem ret_MI, ref MenuItem var_MI, ref MenuItem param_MI, ref TreeNode BE_Node, ref TreeNode ret_Node, ref TreeNode var_Node, ref TreeNode param_Node, ArrayList allVarsList, ArrayList typesList)
		{
			area.diagram.process.prepareMenuAndNodes(ref BE_MI, ref ret_MI, ref var_MI, ref param_MI, ref BE_Node, ref ret_Node, ref var_Node, ref param_Node, allVarsList, typesList);
		}

		public string getType(string categ, string parentName, string name)
		{
			return area.diagram.process.getType(categ, parentName, name);
		}

		/// <summary>
		/// Structural errors of the step plus the formula errors the process finds in its
		/// formulas.
		/// </summary>
		public override ArrayList getErrors()
		{
			ArrayList texts = new ArrayList();
			ArrayList types = new ArrayList();
			ArrayList objects = new ArrayList();
			ArrayList fields = new ArrayList();
			ArrayList errors = getErrors(texts, types, objects, fields);
			if (texts.Count > 0 && area != null && area.diagram.process != null)
				foreach (FormulaEditor.ErrorInfo error in area.diagram.process.getErrorsInFormulas(texts, types, objects, fields))
					errors.Add(error.text);
			return errors;
		}

		protected void drawName(Graphics graphics, string text)
		{
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			graphics.DrawString(text, new Font("Arial", 8), Brushes.Black, position, format);
		}

		/// <summary>
		/// Gives the step a default name Prefix+n, adding _2, _3... while checkName refuses it.
		/// </summary>
		protected string uniqueName(string name)
		{
			if (checkName(name))
				return name;
			int i = 2;
			while (!checkName(name + "_" + i))
				i++;
			return name + "_" + i;
		}

		/// <summary>A step name must be an identifier and not used by another step of the page.</summary>
		public override bool checkName(string name)
		{
			if (name == null || !isIdentifire(name) || isKeyWord(name))
				return false;
			if (area == null || area.diagram == null)
				return true;
			foreach (Sprite s in area.diagram.sprites)
			{
				Sprite g = s.getGarbedSprite();
				if (g != this && g is OperationSprite && name.Equals(g.Name))
					return false;
			}
			return true;
		}
	}
}
