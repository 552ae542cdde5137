/*
 * Rewrites and inspects formula text around the aggregate calls SUM, AVG, COUNT, MIN, MAX, VAR and
 * STDEV. CloseParenthesisIndex finds the end of each call's argument by depth counting, and the
 * other two scanners use that span. ParametersParentheses quotes an argument containing the
 * (MySpecialFuncANDOperators) marker, and IsFunctionParam tests whether a position falls inside an
 * argument. AttachViewFormulaMemberFieldsMod separately removes a dot from related-view field
 * references.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using SpritesLibrary;
using SystemDictionary;
using ProgressForms;
using Stimulsoft;

namespace QualeZo
{
	public partial class BizForgeMasterTemplateTemplate
	{
		private void ParametersParentheses(ref string Formula)
		{
			string[] SpecialFuncs = { "SUM(", "AVG(", "COUNT(", "MIN(", "MAX(", "VAR(", "STDEV(" };

			int c = 0;

			for (int i = 0; i < Formula.Length; i++)
			{
				for (int j = 0; j < SpecialFuncs.Length; j++)
				{
					// IndexOf limited to the name's length matches only when the name starts
					// exactly at i.
					if (i + SpecialFuncs[j].Length < Formula.Length)
						if (Formula.IndexOf(SpecialFuncs[j], i, SpecialFuncs[j].Length) != -1)
						{
							// For SUM((MySpecialFuncANDOperators)) the argument starts at 4 and c
							// is 31. An unclosed call gives c equal to that start, so the search
							// count below is zero.
							c = CloseParenthesisIndex(Formula, Formula.IndexOf(SpecialFuncs[j], i, SpecialFuncs[j].Length) + SpecialFuncs[j].Length);
							if (Formula.IndexOf("(MySpecialFuncANDOperators)", Formula.IndexOf(SpecialFuncs[j], i, SpecialFuncs[j].Length) + SpecialFuncs[j].Length, c - (Formula.IndexOf(SpecialFuncs[j], i, SpecialFuncs[j].Length) + SpecialFuncs[j].Length)) != -1)
							{
								// The opening quote goes in first, so the closing quote is placed
								// at c + 1, since c was computed before the shift. It lands just
								// before the closing parenthesis.
								Formula = Formula.Insert(Formula.IndexOf(SpecialFuncs[j], i, SpecialFuncs[j].Length) + SpecialFuncs[j].Length, "\"");
								Formula = Formula.Insert(c + 1, "\"");
							}
						}
				}
			}
		}
		/// <summary>
		/// An unclosed call yields an empty range, so it never matches.
		/// </summary>
		private bool IsFunctionParam(string Formula, int index)
		{
			string[] SpecialFuncs = { "SUM(", "AVG(", "COUNT(", "MIN(", "MAX(", "VAR(", "STDEV(" };

			for (int i = 0; i < Formula.Length; i++)
			{
				for (int j = 0; j < SpecialFuncs.Length; j++)
				{
					if ((i + SpecialFuncs[j].Length < Formula.Length) &&
						(Formula.IndexOf(SpecialFuncs[j], i, SpecialFuncs[j].Length) != -1) &&
						(index > Formula.IndexOf(SpecialFuncs[j], i, SpecialFuncs[j].Length) + SpecialFuncs[j].Length - 1) &&
							(index < CloseParenthesisIndex(Formula, Formula.IndexOf(SpecialFuncs[j], i, SpecialFuncs[j].Length) + SpecialFuncs[j].Length)))
						return true;

				}
			}
			return false;
		}

		private int CloseParenthesisIndex(string Formula, int OpenParenthesisIndex)
		{
			// Callers pass the position just after '(', so the count starts at one for that open
			// parenthesis.
			int BracketCounter = 1;
			for (int i = OpenParenthesisIndex; i < Formula.Length; i++)
			{
				if (Formula[i] == '(') BracketCounter += 1;
				else if (Formula[i] == ')')
				{
					BracketCounter -= 1;
					if (BracketCounter == 0)
						return i;
				}
			}
			// On unbalanced input the start position comes back, which callers read as an empty
			// argument.
			return OpenParenthesisIndex;
		}
		/// <summary>
		/// Entries equal to Views.&lt;related view&gt;.&lt;field&gt; lose their middle dot in
		/// place, so Views.Orders.Total becomes Views.OrdersTotal. Other entries are left
		/// unchanged.
		/// </summary>
		private void AttachViewFormulaMemberFieldsMod(View masterview, View detailview, ref System.Collections.ArrayList formulaList)
		{
			for (int i = 0; i < masterview.Fields.Count; i++)
			{
				if (masterview.Fields[i].RelatedView != null)
				{
					for (int j = 0; j < masterview.Fields[i].RelatedView.Fields.Count; j++)
					{
						for (int t = 0; t < formulaList.Count; t++)
						{
							if (formulaList[t].ToString() == "Views." + masterview.Fields[i].RelatedView.Name + "." + masterview.Fields[i].RelatedView.Fields[j].Name)
							{
								formulaList[t] = "Views." + masterview.Fields[i].RelatedView.Name + masterview.Fields[i].RelatedView.Fields[j].Name;
							}
						}
					}
				}
			}
			for (int i = 0; i < detailview.Fields.Count; i++)
			{
				if (detailview.Fields[i].RelatedView != null)
				{
					for (int j = 0; j < detailview.Fields[i].RelatedView.Fields.Count; j++)
					{
						for (int t = 0; t < formulaList.Count; t++)
						{
							if (formulaList[t].ToString() == "Views." + detailview.Fields[i].RelatedView.Name + "." + detailview.Fields[i].RelatedView.Fields[j].Name)
							{
								formulaList[t] = "Views." + detailview.Fields[i].RelatedView.Name + detailview.Fields[i].RelatedView.Fields[j].Name;
							}
						}
					}
				}
			}
		}
	}
}
