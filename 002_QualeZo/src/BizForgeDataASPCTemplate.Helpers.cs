/*
 * Helpers that turn a view's field metadata into C# source text for generated form code, writing
 * each line through a TemplateWorkSpace. The variant routines share one control-prefix scheme
 * (cmb, txt, chk, dt, img plus the field name), so a control named in an Enabled line matches the
 * names used in conditions and ActiveVariantFields. ForChildVariants and
 * GetActiveVariantFieldsForChildVariants walk the variant tree recursively, turning each child's
 * condition into a nested if/else-if chain. The formula helpers pull dotted member names out of a
 * formula, order dependent formulas after their inputs, and rewrite members as parsed textbox
 * values.
 */
using System;
using System.Collections;
using CodeModifierLib;
using SystemDictionary;

namespace QualeZo
{
	public partial class BizForgeDataASPCTemplate
	{
		#region Template Methods
		/// <summary>
		/// Columns are ceil(n/6), then rows are ceil(n/cols); for 14 controls that gives 3 columns
		/// and 5 rows, returned as {rows, cols}. controlsNum must be positive, because 0 makes cols
		/// 0 and 0/0 is NaN, which Convert.ToInt32 throws on.
		/// </summary>
		private int[] GetColRowNum(double controlsNum)
		{
			double colsNum = 6;
			int cols = Convert.ToInt32(Math.Ceiling(controlsNum / colsNum));
			int rows = Convert.ToInt32(Math.Ceiling(controlsNum / cols));
			int[] returnedValues = new int[2];
			returnedValues[0] = rows;
			returnedValues[1] = cols;
			return returnedValues;
		}
		/// <summary>
		/// Splits on commas and adds each trimmed piece to the caller's list. Empty pieces are
		/// kept, so "a, b,,c" adds "a", "b", "" and "c". An empty string adds nothing.
		/// </summary>
		private void ConditionParsing(string conditionText, ref ArrayList conditionMembers)
		{
			if (conditionText != string.Empty)
			{
				char[] del = {','};
				int MaxSubstrs = 0;
				string[] arr = null;
				// Calc number of Substrings
				for (int i = 0; i < conditionText.Length; i++)
				{
					if (Array.IndexOf(del, conditionText[i]) != -1)
						MaxSubstrs++;
				}
				// The count limit is one more than the number of commas, so every comma still
				// splits.
				arr = conditionText.Split(del, MaxSubstrs + 1);
				for (int I = 0; I < arr.Length; I++)
				{
					conditionMembers.Add(arr[I].Trim());
				}
			}
		}
		/// <summary>
		/// Collects "Entity.Field" names found as plain substrings in this variant's condition and
		/// in all its descendants. The Contains check keeps each name once across the recursion.
		/// </summary>
		private void FindFieldsCauseVariations(View view, Variant VAR, ref ArrayList FieldsList)
		{
			foreach(ViewField viewField in view.Fields)
			{
				if (VAR.Condition.IndexOf(view.ViewBizEntity.Name + "."
					+ viewField.Name) != -1)
					if (!FieldsList.Contains(view.ViewBizEntity.Name + "." + viewField.Name))
					{
						FieldsList.Add(view.ViewBizEntity.Name + "." + viewField.Name);
					}
			}
			foreach(Variant variant in VAR.Variants)
			{
				FindFieldsCauseVariations(view, variant, ref	FieldsList);
			}
		}
		/// <summary>
		/// Emits an Enabled = true line for each field bound to exactly this variant. For a
		/// relational field with a related view, every related field is also enabled under a name
		/// prefixed with the related view's name. Data types not listed write nothing.
		/// </summary>
		private void EnableControls(View view, Variant variant, TemplateWorkSpace ws)
		{
			int I;
			foreach(ViewField viewField in view.Fields)
			{
				if (viewField.FieldVariant == variant)
				{
					if (viewField.IsRelational)
					{
						switch (viewField.RelationType)
						{
							case "LookUp":
							{
								ws.Write("\r\ncmb" + viewField.Name + ".Enabled = true;");
								break;
							}
						}
						if (viewField.RelatedView != null)
						{
							for (I = 0; I < viewField.RelatedView.Fields.Count; I++)
							{
								if (viewField.RelatedView.Fields[I].IsRelational)
								{
									// Related relational fields get cmb whatever their relation
									// type.
									ws.Write("\r\ncmb" + viewField.RelatedView.Name
										+ viewField.RelatedView.Fields[I].Name + ".Enabled = true;");
								}
								else
								{
									switch (viewField.RelatedView.Fields[I].DataType)
									{
										case "String":
										case "Integer":
										case "SmallInteger":
										case "BigInteger":
										case "Float":
										{
											ws.Write("\r\ntxt" + viewField.RelatedView.Name
												+ viewField.RelatedView.Fields[I].Name + ".Enabled = true;");
											break;
										}
										case "bit":
										{
											ws.Write("\r\nchk" + viewField.RelatedView.Name
												+ viewField.RelatedView.Fields[I].Name + ".Enabled = true;");
											break;
										}
										case "DateTime":
										case "Date":
										case "Time":
										{
											ws.Write("\r\ndt" + viewField.RelatedView.Name
												+ viewField.RelatedView.Fields[I].Name + ".Enabled = true;");
											break;
										}
									}
								}
							}
						}
					}
					else
					{
						switch (viewField.DataType)
						{
							case "String":
							case "Integer":
							case "Float":
							case "SmallInteger":
							case "BigInteger":
							{
								ws.Write("\r\ntxt" + viewField.Name + ".Enabled = true;");
								break;
							}
							case "bit":
							{
								ws.Write("\r\nchk" + viewField.Name + ".Enabled = true;");
								break;
							}
							case "DateTime":
							case "Date":
							case "Time":
							{
								ws.Write("\r\ndt" + viewField.Name + ".Enabled = true;");
								break;
							}
							case "Image":
							{
								ws.Write("\r\nimg" + viewField.Name + ".Enabled = true;");
								// The image command line is emitted already commented out, so the
								// generated code leaves that button untouched.
								ws.Write("\r\n//imgCmd" + viewField.Name + ".Enabled = true;");
								break;
							}
						}
					}
				}
			}
			return;
		}
		/// <summary>
		/// Same field filter and prefix mapping as EnableControls, but related views are not
		/// followed. It emits one ActiveVariantFields.Add call per matching control name.
		/// </summary>
		private void FillActiveVariantFields(View view, Variant variant, TemplateWorkSpace ws)
		{
			foreach(ViewField viewField in view.Fields)
			{
				if (viewField.FieldVariant == variant)
				{
					if (viewField.IsRelational)
					{
						switch (viewField.RelationType)
						{
							case "LookUp":
							{
								ws.Write("\r\nActiveVariantFields.Add(\"cmb" + viewField.Name + "\");");
								break;
							}
						}
					}
					else
					{
						switch (viewField.DataType)
						{
							case "String":
							case "Integer":
							case "Float":
							case "SmallInteger":
							case "BigInteger":
							{
								ws.Write("\r\nActiveVariantFields.Add(\"txt" + viewField.Name + "\");");
								break;
							}
							case "bit":
							{
								ws.Write("\r\nActiveVariantFields.Add(\"chk" + viewField.Name + "\");");
								break;
							}
							case "DateTime":
							case "Date":
							case "Time":
							{
								ws.Write("\r\nActiveVariantFields.Add(\"dt" + viewField.Name + "\");");
								break;
							}
							case "Image":
							{
								ws.Write("\r\nActiveVariantFields.Add(\"img" + viewField.Name + "\");");
								break;
							}
						}
					}
				}
			}
			return;
		}
		private string GetVariantCondition(View view, string condition)
		{
			for (int I = 0; I < view.Fields.Count; I++)
			{
				if (view.Fields[I].IsRelational)
				{
					condition = ReplaceMember(condition, "Ents."
						+ view.ViewBizEntity.Name + "."
						+ view.Fields[I].Name,
						"Convert.ToDouble(cmb" + view.Fields[I].Name + ".SelectedValue)");
				}
				else
				{
					switch(view.Fields[I].DataType)
					{
						case "String":
						{
							condition = ReplaceMember(condition, "Ents."
								+ view.ViewBizEntity.Name + "."
								+ view.Fields[I].Name,
								"txt" + view.Fields[I].Name + ".Text");
							break;
						}
						case "Integer":
						case "Float":
						case "SmallInteger":
						case "BigInteger":
						{
							condition = ReplaceMember(condition, "Ents."
								+ view.ViewBizEntity.Name + "."
								+ view.Fields[I].Name,
								"Convert.ToDouble(txt" + view.Fields[I].Name + ".Text)");
							break;
						}
						case "bit":
						{
							condition = ReplaceMember(condition, "Ents."
								+ view.ViewBizEntity.Name + "."
								+ view.Fields[I].Name,
								"chk" + view.Fields[I].Name + ".Checked");
							break;
						}
						case "DateTime":
						case "Date":
						case "Time":
						{
							condition = ReplaceMember(condition, "Ents."
								+ view.ViewBizEntity.Name + "."
								+ view.Fields[I].Name,
								"dt" + view.Fields[I].Name + ".SelectedDate");
							break;
						}
					}
				}
			}
			if (condition == string.Empty)
				return "true";
			return condition;
		}
		private string ReplaceMember(string text, string member, string replacement)
		{
			// The lookahead stops "Ents.Order.Qty" from matching inside "Ents.Order.QtyMax".
			// Doubling $ keeps the replacement literal instead of being read as group references.
			return System.Text.RegularExpressions.Regex.Replace(text,
				System.Text.RegularExpressions.Regex.Escape(member) + "(?![A-Za-z0-9_])",
				replacement.Replace("$", "$$"));
		}
		/// <summary>
		/// Writes each child as "if (cond){" for the first and "else if (cond){" after that,
		/// enables its controls, then recurses so grandchildren nest inside the braces.
		/// </summary>
		private void ForChildVariants(View view, Variant variant, TemplateWorkSpace ws)
		{
			for (int I = 0; I < variant.Variants.Count; I++)
			{
				if (I!= 0) ws.Write("\r\nelse ");
				else ws.Write("\r\n ");
				ws.Write("if (" + GetVariantCondition(view, variant.Variants[I].Condition) + "){");
				EnableControls(view, variant.Variants[I], ws);
				ForChildVariants(view, variant.Variants[I], ws);
				ws.Write("\r\n}");
			}
		}
		/// <summary>
		/// Same if/else-if structure as ForChildVariants, emitting ActiveVariantFields entries
		/// instead of Enabled lines.
		/// </summary>
		private void GetActiveVariantFieldsForChildVariants(View view, Variant variant, TemplateWorkSpace ws)
		{
			for (int I = 0; I < variant.Variants.Count; I++)
			{
				if (I!= 0) ws.Write("\r\nelse ");
				else ws.Write("\r\n ");
				ws.Write("if (" + GetVariantCondition(view, variant.Variants[I].Condition) + "){");
				FillActiveVariantFields(view, variant.Variants[I], ws);
				GetActiveVariantFieldsForChildVariants(view, variant.Variants[I], ws);
				ws.Write("\r\n}");
			}
		}
		/// <summary>
		/// '.' is not a delimiter, so dotted names like "Views.V.F" survive as tokens. Tokens that
		/// are numbers such as "2.5", or that have no dot, are dropped. New members are appended
		/// without clearing the caller's list.
		/// </summary>
		private void FormulaParsing(string formulaString, ref ArrayList formulaMembers)
		{
			char[] del = {' ', '\t', '\n','+','-','*',
						   '/','%','>','<','=','&','|','!','(',')',','};
			int MaxSubstrs = 0;
			string[] arr = null;
			// Calc number of Substrings
			for (int i = 0; i < formulaString.Length; i++)
			{
				if (Array.IndexOf(del, formulaString[i]) != -1)
					MaxSubstrs++;
			}
			arr = formulaString.Split(del, MaxSubstrs + 1);
			for (int I = 0; I < arr.Length; I++)
			{
				if (!IsNumber(arr[I].ToString()))
				{
					if (arr[I].IndexOf(".") != -1)
						if (!formulaMembers.Contains(arr[I].Trim()))
						{
							formulaMembers.Add(arr[I].Trim());
						}
				}
			}
		}
		/// <summary>
		/// Any character other than digits, '.' or '-' rejects at once, as do two dots or two
		/// minuses with only digits between. "-3.5" then matches the real pattern and returns true,
		/// while "1.2.3" fails on the dots and "12." fails because a digit must end it.
		/// </summary>
		private bool IsNumber(string strNumber)
		{
			System.Text.RegularExpressions.Regex nonNumberRege =
				new System.Text.RegularExpressions.Regex("[^0-9.-]");
			System.Text.RegularExpressions.Regex TwoDotRege =
				new System.Text.RegularExpressions.Regex("[0-9]*[.][0-9]*[.][0-9]*");
			System.Text.RegularExpressions.Regex TwoMinusRege =
				new System.Text.RegularExpressions.Regex("[0-9]*[-][0-9]*[-][0-9]*");
			string realNumberPattern = "^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
			string integerNumberPattern = "^([-]|[0-9])[0-9]*$";
			System.Text.RegularExpressions.Regex numberRege =
				new System.Text.RegularExpressions.Regex("(" + realNumberPattern +
				")|(" + integerNumberPattern + ")");
			if (nonNumberRege.IsMatch(strNumber))
				return false;
			if (TwoDotRege.IsMatch(strNumber))
				return false;
			if (TwoMinusRege.IsMatch(strNumber))
				return false;
			if (numberRege.IsMatch(strNumber))
				return true;
			else
				return false;
		}
		private void OrderFormulaList(View view, ref ArrayList formulaList)
		{
			string str;
			ArrayList formVals = new ArrayList();
			for (int I = 0; I < formulaList.Count; I++)
			{
				for (int j = 0; j < view.Fields.Count; j++)
				{
					if ("Views." + view.Name + "." + view.Fields[j].Name ==
						formulaList[I].ToString())
					{
						formVals.Clear();
						FormulaParsing(view.Fields[j].FieldFormula, ref formVals);
					}
				}
				for (int j = I + 1; j < formulaList.Count; j++)
				{
					if (formVals.Contains(formulaList[j].ToString()))
					{
						str = formulaList[I].ToString();
						formulaList[I] = formulaList[j];
						formulaList[j] = str;
						I--;
						break;
					}
				}
			}
		}
		private string PrepareFormula(string formulaBeforeProcessing, ArrayList FormulaMembers)
		{
			string formulaText = formulaBeforeProcessing.Replace(" ", "");
			formulaText = formulaText.Replace("\t", "");
			string strA = "";
			for (int I = 0; I < FormulaMembers.Count; I++)
			{
				if (formulaText.IndexOf(FormulaMembers[I].ToString()) != -1)
				{
					strA = formulaText.Substring(0, formulaText.IndexOf(FormulaMembers[I].ToString()));
					strA = strA + "Convert.ToDouble(txt"
							+ FormulaMembers[I].ToString().Substring(
							FormulaMembers[I].ToString().LastIndexOf(".") + 1)
							+ ".Text)";
					strA += formulaText.Substring(formulaText.IndexOf(FormulaMembers[I].ToString())
							+ FormulaMembers[I].ToString().Length);
					formulaText = strA;
					// Restarts the scan from the first member after each replacement, so repeated
					// occurrences are handled until none remain.
					I = -1;
				}
			}
			return formulaText;
		}
		#endregion
	}
}
