using System;
using System.Drawing;
using System.Collections;
using SpritesLibrary;
using CodeModifierLib;
using SystemDictionary;


namespace QualeZo
{
	public partial class BizForgeDataTemplateTemplate
	{
		/// <summary>
		/// Spreads controlsNum over columns of at most 6 and returns {rows, columns}. For example,
		/// 14 gives ceil(14/6)=3 columns and ceil(14/3)=5 rows, so {5, 3}. A zero count makes
		/// colNum 0 and the second division NaN, which Convert.ToInt32 rejects with an
		/// OverflowException, so the count must be positive.
		/// </summary>
		private int[] GetColRowNum (double controlsNum)
		{
			double controlNum = 6.0;
			int colNum = Convert.ToInt32(System.Math.Ceiling (controlsNum/controlNum ));
			int rowNum = Convert.ToInt32(System.Math.Ceiling (controlsNum/colNum ));
			int [] ColRowNum = new int [2];
			ColRowNum [0] = rowNum;
			ColRowNum [1] = colNum;
			return ColRowNum;
			
		}
		/// <summary>
		/// Returns {row size, column count} from a total control size. For example, 1000 gives
		/// ceil(1000/384)=3 provisional columns and a row size of ceil(1000/3)=334.
		/// </summary>
		private int[] GetColRowNum2 (double controlsSizes, View view)
		{
			double controlNum = 384.0;
			int colNum = Convert.ToInt32(System.Math.Ceiling (controlsSizes/controlNum ));
			int rowNum = Convert.ToInt32(System.Math.Ceiling (controlsSizes/colNum ));
			// The provisional column count only sizes rowNum; the column count that is returned
			// comes from simulating placement of the view's fields into rows of that size.
			colNum = GetColumnsNumber (view, rowNum);
			// When the simulation needs more than 3 columns, the computed values are discarded and
			// the fixed pair {700, 3} is returned instead.
			if (colNum > 3)
			{
				int [] ColRowNum2 = new int [2];
				ColRowNum2 [0] = 700;
				ColRowNum2 [1] = 3;
				return ColRowNum2;
			}
			else
			{
				int [] ColRowNum2 = new int [2];
				ColRowNum2 [0] = rowNum;
				ColRowNum2 [1] = colNum;
				return ColRowNum2;
			}
			
		}
		/// <summary>
		/// Returns {x, y} for the next control. This uses the same overflow rule as InvestigateCol,
		/// so the two must change together or the counted columns will not match the placed ones.
		/// </summary>
		private int[] CalculateControlPosition (int[] previousControlPosition, int previousControlHieght, int rowSize, int ControlHieght)
		{
			int x;
			int y = previousControlPosition[1];
			int oldX = previousControlPosition[0];
			// The next control opens a new column when its bottom, less the 35-pixel top offset,
			// would pass rowSize. For example, with y=35, previous height 20, next height 20 and
			// rowSize 50, the sum is 35+20+12+20-35=52, which is greater than 50, so x moves by
			// 224 and y resets to 35. Otherwise the control stacks 12 pixels below the previous
			// one.
			if (y + previousControlHieght + 12 + ControlHieght-35  > rowSize)
			{
				// In right-to-left layouts each new column lies to the left of the previous one.
				if (Internationalization.RightToLeft == 1)
				{
					x = oldX - 224;
				}
				else
				{
					x = oldX + 224;
				}
				y = 35;
			}
			else
			{
				x = oldX;
				y = y + previousControlHieght + 12;
			}
			int[] result = new int[2];
			result[0] = x;
			result[1] = y;
			return result;
		}
		
		/// <summary>
		/// Rounds a string field's size up to a multiple of 20 pixels and caps it at 192. For
		/// example, 45 gives ceil(2.25)=3, so 60; 200 gives 200, which is capped to 192; 0 gives 0.
		/// </summary>
		private int CalculateStringControlHieght (long stringSize)
		{
			int height = Convert.ToInt32(System.Math.Ceiling (stringSize/20.0));
			if (height * 20 > 192)
			{
				return 192;
			}
			else
			{
				return height * 20;
			}
		}
		/// <summary>
		/// Counts the columns that all controls would fill at the given rowSize, starting from one
		/// column. Heights follow the placement rules: strings use CalculateStringControlHieght,
		/// images use 76, and every other type uses 20. Each step feeds the returned y and the
		/// previous height into the next InvestigateCol call.
		/// </summary>
		private int GetColumnsNumber (View view, int rowSize)
		{
			int colCounter = 1;
			int oldY = 23;
			int PreviousControlHieight = 20;
			// Seeds the simulation with one 20-pixel control at y=23 that has no predecessor,
			// before any field is counted.
			oldY = InvestigateCol (oldY, 0, rowSize, 20, ref colCounter);
			for (int fieldsLoop = 0; fieldsLoop < view.Fields.Count; fieldsLoop++)
			{
				if (view.Fields[fieldsLoop].DataType == "String")
				{
					oldY = InvestigateCol (oldY, PreviousControlHieight, rowSize, CalculateStringControlHieght (view.Fields[fieldsLoop].Size ), ref colCounter);
					PreviousControlHieight= CalculateStringControlHieght (view.Fields[fieldsLoop].Size );
				}
				else if (view.Fields[fieldsLoop].DataType == "Image")
				{
					oldY = InvestigateCol (oldY, PreviousControlHieight, rowSize, 76, ref colCounter);
					PreviousControlHieight = 76;
				}
				else
				{
					oldY = InvestigateCol (oldY, PreviousControlHieight, rowSize, 20, ref colCounter);
					PreviousControlHieight = 20;
				}
			}
			// Fields of related views continue in the same column sequence after the main fields.
			// PreviousControlHieight and oldY carry over, so these fields can add columns but
			// never restart the count.
			for (int fieldsLoop = 0; fieldsLoop < view.Fields.Count; fieldsLoop++)
			{
				if (view.Fields[fieldsLoop].RelatedView != null)
				{
					for (int RelViewFieldsLoop = 0; RelViewFieldsLoop < view.Fields[fieldsLoop].RelatedView.Fields.Count; RelViewFieldsLoop++)
					{
						if (view.Fields[fieldsLoop].RelatedView.Fields[RelViewFieldsLoop].DataType == "String")
						{
							oldY = InvestigateCol (oldY, PreviousControlHieight, rowSize, CalculateStringControlHieght (view.Fields[fieldsLoop].RelatedView.Fields[RelViewFieldsLoop].Size ), ref colCounter);
							PreviousControlHieight = CalculateStringControlHieght (view.Fields[fieldsLoop].RelatedView.Fields[RelViewFieldsLoop].Size );
						}
						else if (view.Fields[fieldsLoop].RelatedView.Fields[RelViewFieldsLoop].DataType == "Image")
						{
							oldY = InvestigateCol (oldY, PreviousControlHieight, rowSize, 76, ref colCounter);
							PreviousControlHieight = 76;
						}
						else
						{
							oldY = InvestigateCol (oldY, PreviousControlHieight, rowSize, 20, ref colCounter);
							PreviousControlHieight = 20;
						}
					}
				}
			}
			return colCounter;
		}
		/// <summary>
		/// Counting twin of CalculateControlPosition's overflow test. Instead of an x position it
		/// increments colCounter through ref on overflow and returns y=35; otherwise it returns the
		/// stacked y.
		/// </summary>
		private int InvestigateCol (int oldY, int previousControlHieght, int rowSize, int ControlHieght, ref int colCounter)
		{
			if (oldY + previousControlHieght + 12 + ControlHieght-35 > rowSize)
			{
				colCounter += 1;
				oldY = 35;
				return oldY;
			}
			else
			{
				return oldY + previousControlHieght + 12;
			}
		}
		//to Parse relation condition
		private void ConditionParsing(string conditionText, ref ArrayList conditionMembers)
		{
			// Splits a comma-separated condition on every comma and appends each trimmed piece to
			// conditionMembers. An empty text adds nothing, and consecutive commas add empty
			// strings. For example, "a, b" adds "a" and "b".
			if(conditionText != string.Empty)
			{
				char[] delimiters = new char[]{','};
				int count=0;
				string[] words=null;
				for(int i=0;i<conditionText.Length;i++)
				{
					if(Array.IndexOf(delimiters,conditionText[i])!=-1)
						count++;
				}
				// There are count+1 pieces for count commas, so the Split limit never merges any
				// of them.
				words=conditionText.Split(delimiters,count+1);
				for(int i=0;i<words.Length;i++)
				{
					conditionMembers.Add(words[i].Trim());
				}
			}
		}
		/// <summary>
		/// Walks the whole variant tree depth-first and collects each "Entity.Field" of the view
		/// whose text appears anywhere in a variant's condition. IndexOf is a plain substring test,
		/// and a name already in FieldsList is not added again.
		/// </summary>
		private void FindFieldsCauseVariations (View view, Variant VAR, ref ArrayList FieldsList)
		{
			foreach (ViewField field in view.Fields)
			{
				if (VAR.Condition .IndexOf (view.ViewBizEntity.Name + "." + field.Name ) != -1)
				{
					if (!FieldsList .Contains (view.ViewBizEntity.Name + "." + field.Name ))
					{
						FieldsList.Add (view.ViewBizEntity.Name + "." + field.Name );
					}
				}
			}
			foreach (Variant childVAR in VAR.Variants )
			{
				FindFieldsCauseVariations (view, childVAR, ref FieldsList);
			}
		}
		
		private void EnableControls (View view, Variant variant, TemplateWorkSpace ws)
		{
			foreach (ViewField field in view.Fields )
			{
				// Skips fields whose entity-field description contains "#NEA", as well as fields
				// that belong to a different variant. Only LookUp relations and the listed data
				// types emit a statement; any other type writes nothing.
				if (view.ViewBizEntity.Fields[field.Name].Description.ToString().IndexOf("#NEA") == -1 && field.FieldVariant == variant)
				{
					if (field.IsRelational)
					{
						switch (field.RelationType)
						{
							case "LookUp" :
								ws.Write("\r\ncmb" + field.Name + ".Enabled = true;");
								break;

						}
					}
					else
					{
						switch (field.DataType)
						{
							case "String" :
							case "Integer" :
							case "Float" :
							case "SmallInteger" :
							case "BigInteger" :
								ws.Write("\r\ntxt" + field.Name + ".Enabled = true;");
								break;
							case "bit" :
								ws.Write("\r\nchk" + field.Name + ".Enabled = true;");
								break;
							case "DateTime" :
							case "Date" :
							case "Time" :
								ws.Write("\r\ndt" + field.Name + ".Enabled = true;");
								break;
							case "Image" :
								ws.Write("\r\nimg" + field.Name + ".Enabled = true;");
								ws.Write("\r\nimgCmd" + field.Name + ".Enabled = true;");
								break;

						}
					}
				}
			}
		}
		/// <summary>
		/// Uses the same type-to-prefix mapping as EnableControls, but it applies no "#NEA" filter
		/// and adds only the img control for images, not imgCmd. The generated lines add control
		/// names to ActiveVariantFields.
		/// </summary>
		private void FillActiveVariantFields (View view, Variant variant, TemplateWorkSpace ws)
		{
			foreach (ViewField field in view.Fields )
			{
				if (field.FieldVariant == variant)
				{
					if (field.IsRelational)
					{
						switch (field.RelationType)
						{
							case "LookUp" :
								ws.Write("\r\nActiveVariantFields.Add(\"cmb" + field.Name + "\");");
								break;

						}
					}
					else
					{
						switch (field.DataType)
						{
							case "String" :
							case "Integer" :
							case "Float" :
							case "SmallInteger" :
							case "BigInteger" :
								ws.Write("\r\nActiveVariantFields.Add(\"txt" + field.Name + "\");");
								break;
							case "bit" :
								ws.Write("\r\nActiveVariantFields.Add(\"chk" + field.Name + "\");");
								break;
							case "DateTime" :
							case "Date" :
							case "Time" :
								ws.Write("\r\nActiveVariantFields.Add(\"dt" + field.Name + "\");");
								break;
							case "Image" :
								ws.Write("\r\nActiveVariantFields.Add(\"img" + field.Name + "\");");
								break;

						}
					}
				}
			}
		}
		private string ReplaceFieldReference (string condition, string reference, string replacement)
		{
			// The reference is escaped so that its dots match literally. The negative lookahead
			// stops "Ents.E.Qty" from matching inside "Ents.E.Qty2". Dollar signs in the
			// replacement are doubled so Regex inserts them literally rather than reading them as
			// substitution groups.
			return System.Text.RegularExpressions.Regex.Replace(condition, System.Text.RegularExpressions.Regex.Escape(reference) + @"(?![A-Za-z0-9_])", replacement.Replace("$", "$$"));
		}
		private string GetVariantCondition (View view, string condition)
		{
			for (int fieldsLoop = 0; fieldsLoop < view.Fields.Count; fieldsLoop++)
			{
				if (view.Fields[fieldsLoop].IsRelational)
				{
					condition = ReplaceFieldReference (condition, "Ents." + view.ViewBizEntity.Name + "." + view.Fields[fieldsLoop].Name, "Convert.ToDouble(cmb" + view.Fields[fieldsLoop].Name + ".SelectedValue)");
				}
				else
				{
					switch (view.Fields[fieldsLoop].DataType )
					{
						case "String" :
							condition = ReplaceFieldReference (condition, "Ents." + view.ViewBizEntity.Name + "." + view.Fields[fieldsLoop].Name, "txt" + view.Fields[fieldsLoop].Name + ".Text");
							break;
						case "Integer" :
						case "Float" :
						case "SmallInteger" :
						case "BigInteger" :
							condition = ReplaceFieldReference (condition, "Ents." + view.ViewBizEntity.Name + "." + view.Fields[fieldsLoop].Name, "Convert.ToDouble(txt" + view.Fields[fieldsLoop].Name + ".Text)");
							break;
						case "bit" :
							condition = ReplaceFieldReference (condition, "Ents." + view.ViewBizEntity.Name + "." + view.Fields[fieldsLoop].Name, "chk" + view.Fields[fieldsLoop].Name + ".Checked");
							break;
						case "DateTime" :
						case "Date" :
						case "Time" :
							condition = ReplaceFieldReference (condition, "Ents." + view.ViewBizEntity.Name + "." + view.Fields[fieldsLoop].Name, "dt" + view.Fields[fieldsLoop].Name + ".Value");
							break;
					}
				}
			}
			// An empty condition becomes "true", so the emitted "if (...)" still compiles.
			if (condition == string.Empty)
			{
				return "true";
			}
			else
			{
				return condition;
			}
		}
		/// <summary>
		/// Emits one if block per child variant and recurses into it before closing the brace. The
		/// generated ifs therefore nest like the variant tree, and a grandchild's test runs only
		/// inside its parent's block. The given variant's own controls are not emitted here.
		/// </summary>
		private void ForChildVariants (View view, Variant variant, TemplateWorkSpace ws)
		{
			for (int VarLoop = 0; VarLoop < variant.Variants.Count; VarLoop++)
			{
				ws.Write("\r\n ");
				ws.Write("if (" + GetVariantCondition(view,variant.Variants[VarLoop].Condition) + "){");
				EnableControls (view, variant.Variants[VarLoop], ws);
				ForChildVariants (view, variant.Variants[VarLoop], ws);
				ws.Write("\r\n}");
			}
		}
		/// <summary>
		/// Follows the same nesting walk as ForChildVariants, but it emits ActiveVariantFields
		/// registrations instead of Enabled statements.
		/// </summary>
		private void GetActiveVariantFieldsForChildVariants (View view, Variant variant, TemplateWorkSpace ws)
		{
			for (int VarLoop = 0; VarLoop < variant.Variants.Count; VarLoop++)
			{
				ws.Write("\r\n ");
				ws.Write("if (" + GetVariantCondition(view,variant.Variants[VarLoop].Condition) + "){");
				FillActiveVariantFields (view, variant.Variants[VarLoop], ws);
				GetActiveVariantFieldsForChildVariants (view, variant.Variants[VarLoop], ws);
				ws.Write("\r\n}");
			}
		}
		/// <summary>
		/// Splits a formula on whitespace, operator, parenthesis and comma characters. It keeps
		/// each distinct token that contains a dot and is not a number. For example,
		/// "Views.V.A*2.5+Views.V.B" yields "Views.V.A" and "Views.V.B".
		/// </summary>
		private void FormulaParsing(string formulaString, ref ArrayList formulaMembers)
		{
			char[] delimiters = new char[]{' ', '\t', '\n', '+', '-', '*', '/', '%', '>', '<', '=', '&', '|', '!', '(', ')', ','};
			int count=0;
			string[] words=null;
			for(int i=0;i<formulaString.Length;i++)
			{
				if(Array.IndexOf(delimiters,formulaString[i])!=-1)
					count++;
			}
			words=formulaString.Split(delimiters,count+1);
			for(int i=0;i<words.Length;i++)
			{
				// This test also drops the empty tokens that consecutive delimiters produce,
				// because they contain no dot.
				if (!IsNumber(words[i].ToString()) && words[i].IndexOf(".") != -1)
				{
					if (!formulaMembers .Contains ( words[i].Trim()))
					{
						formulaMembers.Add(words[i].Trim());
					}
				}
			}
		}
		/// <summary>
		/// Accepts only digits, dots and dashes. It rejects any run with two dots or two dashes
		/// separated only by digits, then requires the anchored number pattern. For example, "2.5"
		/// and "-3" pass, while "1.2.3" and "Views.V.A" fail.
		/// </summary>
		private bool IsNumber (string strNumber)
		{
			System.Text.RegularExpressions.Regex strCheck = new System.Text.RegularExpressions.Regex("[^0-9.-]");
			System.Text.RegularExpressions.Regex strDate = new System.Text.RegularExpressions.Regex("[0-9]*[.][0-9]*[.][0-9]*");
			System.Text.RegularExpressions.Regex strDash = new System.Text.RegularExpressions.Regex("[0-9]*[-][0-9]*[-][0-9]*");
			string normalPattern    = @"^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$"; 
			string negativePattern  = @"^([-]|[0-9])[0-9]*$"; 
			System.Text.RegularExpressions.Regex isNumber = new System.Text.RegularExpressions.Regex("(" + normalPattern + ")|(" + negativePattern + ")"); 
			
			if (!strCheck.IsMatch(strNumber) && !strDate.IsMatch(strNumber) && !strDash.IsMatch(strNumber) && isNumber.IsMatch (strNumber))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Reorders formulaList so that each field a formula references comes before the field that
		/// uses it. For example, [C, A] with C = A*2 becomes [A, C].
		/// </summary>
		private void OrderFormulaList (View view, ref ArrayList formulaList)
		{
			ArrayList currentFieldFormula = new ArrayList();
			for (int formulaListLoop = 0; formulaListLoop < formulaList.Count; formulaListLoop++)
			{
				for (int fieldsLoop = 0; fieldsLoop < view.Fields.Count; fieldsLoop++)
				{
					if ("Views." + view.Name + "." + view.Fields[fieldsLoop].Name == formulaList[formulaListLoop].ToString())
					{
						currentFieldFormula.Clear();
						FormulaParsing (view.Fields[fieldsLoop].FieldFormula, ref currentFieldFormula);
					}
				}
				
				for (int innerFormulaListLoop = formulaListLoop+1; innerFormulaListLoop < formulaList.Count; innerFormulaListLoop++)
				{
					if (currentFieldFormula.Contains (formulaList[innerFormulaListLoop].ToString()))
					{
						string temp = formulaList[formulaListLoop].ToString();
						formulaList[formulaListLoop] = formulaList[innerFormulaListLoop];
						formulaList[innerFormulaListLoop] = temp;
						// Swaps the dependency into position formulaListLoop. Stepping back one
						// makes the loop re-examine that position, so the moved entry's own
						// dependencies are pulled ahead too.
						formulaListLoop = formulaListLoop - 1;
						break;
					}
				}
			}
		}
		private string PrepareFormula(string formulaBeforeProcessing, ArrayList FormulaMembers, ArrayList FormulaMembersActual)
		{
			string[] Operators = new string[]{" ","\t","\n","+","-","*","/","%","(",")"};
			string formulaAfterProcessing= formulaBeforeProcessing.Replace(" ","");
			formulaAfterProcessing = formulaAfterProcessing.Replace("\t","");
			string newFormulaAfterProcessing="";
			int indexOfFormulaMember=-1;
			for(int OuterFormulaMembersCounter=0; OuterFormulaMembersCounter < FormulaMembers.Count; OuterFormulaMembersCounter++)
			{
				indexOfFormulaMember = -1;
				for (int delimLoop = 0; delimLoop < Operators.Length; delimLoop++)
				{
					if(formulaAfterProcessing.IndexOf(FormulaMembersActual[OuterFormulaMembersCounter].ToString() + Operators[delimLoop])!=-1)
					{
						indexOfFormulaMember = formulaAfterProcessing.IndexOf(FormulaMembersActual[OuterFormulaMembersCounter].ToString() + Operators[delimLoop]);
						break;
					}
				}
				// A member with no operator after it is still matched when its first occurrence
				// ends exactly at the end of the formula.
				if (indexOfFormulaMember == -1 && formulaAfterProcessing.IndexOf(FormulaMembersActual[OuterFormulaMembersCounter].ToString()) + FormulaMembersActual[OuterFormulaMembersCounter].ToString().Length == formulaAfterProcessing.Length)
				{
					indexOfFormulaMember = formulaAfterProcessing.IndexOf(FormulaMembersActual[OuterFormulaMembersCounter].ToString());
				}

				if(indexOfFormulaMember != -1)
				{
					newFormulaAfterProcessing = formulaAfterProcessing.Substring(0, indexOfFormulaMember);
					newFormulaAfterProcessing = newFormulaAfterProcessing + "Convert.ToDouble(txt"+FormulaMembers[OuterFormulaMembersCounter].ToString().Substring(FormulaMembers[OuterFormulaMembersCounter].ToString().LastIndexOf(".") + 1)+".Text)";
					newFormulaAfterProcessing = newFormulaAfterProcessing + (formulaAfterProcessing.Substring(indexOfFormulaMember + FormulaMembersActual[OuterFormulaMembersCounter].ToString().Length));
					formulaAfterProcessing = newFormulaAfterProcessing;
					// After each replacement the member loop restarts from the first member. Every
					// occurrence of every member is rewritten, and the method returns only when a
					// full pass finds none.
					OuterFormulaMembersCounter=-1;
				}
			}
			return formulaAfterProcessing;
		}
		/// <summary>
		/// Rewrites entries that name a related view's field from "Views.R.F" to the view and field
		/// names joined with no dot. For example, "Views.Cust.Name" becomes "Views.CustName".
		/// Entries for the main view are left unchanged.
		/// </summary>
		private void AttachViewFormulaMemberFieldsMod(View view, ref ArrayList formulaList)
		{
			for (int fieldsLoop = 0; fieldsLoop < view.Fields.Count; fieldsLoop++)
			{
				if (view.Fields[fieldsLoop].RelatedView != null)
				{
					for (int RelViewFieldsLoop = 0; RelViewFieldsLoop < view.Fields[fieldsLoop].RelatedView.Fields.Count; RelViewFieldsLoop++)
					{
						for (int formulaListLoop = 0; formulaListLoop < formulaList.Count; formulaListLoop++)
						{
							if (formulaList[formulaListLoop].ToString() == "Views." + view.Fields[fieldsLoop].RelatedView.Name + "." + view.Fields[fieldsLoop].RelatedView.Fields[RelViewFieldsLoop].Name)
							{
								formulaList[formulaListLoop] = "Views." + view.Fields[fieldsLoop].RelatedView.Name + view.Fields[fieldsLoop].RelatedView.Fields[RelViewFieldsLoop].Name;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Maps an entity data type to a system type name through two parallel arrays. A type that
		/// is not listed gives an index of -1, which throws an IndexOutOfRangeException.
		/// </summary>
		private string GetSystemDataType (string datatype)
		{
			string[] BizEntityDataType = new string [] {"Integer", "SmallInteger", "BigInteger", "DateTime", "Date", "Time", "Float", "String", "bit", "Image"};
			string[] SystemDataType = new string [] {"Int32", "Int16", "Int64", "DateTime", "DateTime", "DateTime", "Double", "String", "bool", "Image"};
			return SystemDataType[Array.IndexOf (BizEntityDataType, datatype)];
		}
		
		
	}
}
