/*
 * Helpers for the code generator behind master/detail forms. One group does layout arithmetic: it
 * sizes the header, formula and command panels and stacks controls into fixed-width columns.
 * Another group pulls dotted member references out of formula and condition text and sorts them
 * into master and detail lists. The rest write C# lines to a TemplateWorkSpace that enable
 * controls and test variant conditions. FormulaParsing fills the member lists that PrepareFormula
 * later rewrites into text-box and grid reads, and IndexOfMember, ReplaceMember and IsNumber are
 * the shared matching helpers. No fields are kept: each method works on its arguments, appends to
 * ArrayLists passed by ref, or writes to the workspace.
 */
using System;
using System.Collections;
using CodeModifierLib;
using SystemDictionary;


namespace QualeZo
{
	/// <summary>
	/// Summary description for BizForgeMasterTemplateTemplate.
	/// </summary>
	public partial class BizForgeMasterTemplateTemplate
	{
    #region DesignLookandFeelMethods
    /// <summary>
    /// Calculate the Rows and Columns number to be used in Creating Header, Formula and Commands Panels.
    /// </summary>
    /// <param name="headerControlsNum"></param>
    /// <param name="formulaControlsNum"></param>
    /// <param name="commandsNum"></param>
    /// <returns>integers array represents Rows and Columns number to be used in Creating 
    /// Header, Formula and Commands Panels.</returns>
    private int[] GetHeaderFormulaCommandsRowsColsNum(double headerControlsNum, double formulaControlsNum, double commandsNum)
    {
      // Slots 0 and 1 are row counts for header controls (three per row) and formula controls (two
      // per row); slots 2 and 3 describe the commands grid. Example: 7 header, 5 formula and 8
      // commands give 3 and 3, then 2 and 4, because ceil(8/6)=2 and ceil(8/2)=4.
      int[] headerRowsColsNum = new int[4];
      double headerColNum = 3;
      double formulaColNum = 2;
      double commandsColNum = 6;
      headerRowsColsNum[0] = Convert.ToInt32(System.Math.Ceiling((headerControlsNum / headerColNum)));
      headerRowsColsNum[1] = Convert.ToInt32(System.Math.Ceiling((formulaControlsNum / formulaColNum)));
      // From here on commandsColNum holds the number of groups of six commands, not the constant
      // 6, and the next lines divide by this new value.
      commandsColNum = Convert.ToInt32(System.Math.Ceiling((commandsNum / commandsColNum)));
      headerRowsColsNum[2] = Convert.ToInt32(commandsColNum);
      // With zero commands the group count is zero. The guard then returns 0 instead of computing
      // 0/0, which is NaN and would make Convert.ToInt32 throw OverflowException.
      headerRowsColsNum[3] = commandsColNum == 0 ? 0 : Convert.ToInt32(System.Math.Ceiling((commandsNum / commandsColNum)));
      return headerRowsColsNum;
    }

    /// <summary>
    /// Same arithmetic and result layout as GetHeaderFormulaCommandsRowsColsNum; only the first
    /// parameter's name differs, and it is still divided by three.
    /// </summary>
    private int[] GetHeaderFormulaCommandsRowsColsNum2(double headerControlsSize, double formulaControlsNum, double commandsNum)
    {
      int[] headerRowsColsNum = new int[4];
      double headerColNum = 3;
      double formulaColNum = 2;
      double commandsColNum = 6;
      headerRowsColsNum[0] = Convert.ToInt32(System.Math.Ceiling((headerControlsSize / headerColNum)));
      headerRowsColsNum[1] = Convert.ToInt32(System.Math.Ceiling((formulaControlsNum / formulaColNum)));
      commandsColNum = Convert.ToInt32(System.Math.Ceiling((commandsNum / commandsColNum)));
      headerRowsColsNum[2] = Convert.ToInt32(commandsColNum);
      headerRowsColsNum[3] = commandsColNum == 0 ? 0 : Convert.ToInt32(System.Math.Ceiling((commandsNum / commandsColNum)));
      return headerRowsColsNum;
    }

    /// <summary>
    /// Calculate control Hieght according to it's size
    /// </summary>
    /// <param name="stringSize"></param>
    /// <returns></returns>
    private int CalculateStringControlHieght(long stringSize)
    {
      // Rounds the size up to a multiple of 20: size 50 gives ceil(2.5)=3 and a height of 60, and
      // size 0 gives 0.
      int nearestTen = Convert.ToInt32(System.Math.Ceiling((stringSize / 20d)));
      // Heights are capped at 192, so size 200, which rounds to 200, returns 192; the cap itself
      // is not a multiple of 20.
      if ((nearestTen * 20) > 192)
      {
        return 192;
      }
      else
      {
        return (nearestTen * 20);
      }
    }

    /// <summary>
    /// Uncapped form of CalculateStringControlHieght: size 200 returns 200 here instead of 192.
    /// </summary>
    private int CalculateStringControlHieght2(long stringSize)
    {
      int nearestTen = Convert.ToInt32(System.Math.Ceiling((stringSize / 20d)));
      return (nearestTen * 20);
    }

    /// <summary>
    /// Calculate the detailstring size (hieght, could be increased to create multi line strings) according to actual size (between 10 and 45)
    /// </summary>
    /// <param name="stringSize"></param>
    /// <returns></returns>
    private long GetDetailStringSize(long stringSize)
    {
      // Eight units per character, capped at 350: size 30 gives 240, while size 50 gives 400 and
      // is cut to 350. The range given in the summary is not checked.
      long temp = stringSize * 8;
      if (temp > 350)
        return 350;
      else
        return temp;
    }

    /// <summary>
    /// Calculate the minimum number of rows needed to be used (assuming there is one control per Row) to
    /// display all controls on the form.
    /// </summary>
    /// <param name="controlsSizes"></param>
    /// <returns>integers array represents Columns and rows number to be used to display all controls on 
    /// the form.</returns>
    private int[] GetColRowNum2(double controlsSizes, View view)
    {
      // The first column guess, at 96 per column, only serves to derive the row size. The column
      // count that is returned comes from GetColumnsNumber, which replays the real control
      // heights.
      double oldRowSize = 96;
      int cols = Convert.ToInt32(System.Math.Ceiling(controlsSizes / oldRowSize));
      // Example: controlsSizes 250 gives cols ceil(250/96)=3 and rows ceil(250/3)=84. With
      // controlsSizes 0, cols is 0, the division yields NaN and Convert.ToInt32 throws
      // OverflowException, so callers need a positive total.
      int rows = Convert.ToInt32(System.Math.Ceiling(controlsSizes / (double)cols));
      cols = GetColumnsNumber(view, rows);
      int[] colRowNum = new int[2];
      // The result holds rows first, then columns.
      colRowNum[0] = rows;
      colRowNum[1] = cols;
      return colRowNum;
    }

    /// <summary>
    /// Simulates stacking every field of the view, then every field of each related view, into
    /// columns of height rowSize, and counts the columns used. The counter starts at 1 because the
    /// first column exists before anything overflows.
    /// </summary>
    private int GetColumnsNumber(View view, int rowSize)
    {
      int colCounter = 1;
      // y starts at 68 and the first probe adds nothing for a previous control, so 68 + 12 lands
      // on 80, the same y that InvestigateCol returns at the top of a new column.
      int y = 68, previousControlHieght = 20 ;

      // This first probe reserves a leading 20-high control before any view field is placed.
      y = InvestigateCol(y, 0, rowSize, 20, ref colCounter);

      //for view fields
      for (int counter = 0; counter < view.Fields.Count; counter++)
      {
        // Heights per type: strings go through CalculateStringControlHieght (capped at 192),
        // images take 76 and every other type takes 20. Type names are compared case-sensitively.
        if (view.Fields[counter].DataType == "String")
        {
          y = InvestigateCol(y, previousControlHieght, rowSize, CalculateStringControlHieght(view.Fields[counter].Size), ref colCounter);
          // Each control's height is remembered because the next probe adds it below the current y
          // before testing the fit.
          previousControlHieght = CalculateStringControlHieght(view.Fields[counter].Size);
        }
        else if (view.Fields[counter].DataType == "Image")
        {
          y = InvestigateCol(y, previousControlHieght, rowSize, 76, ref colCounter);
          previousControlHieght = 76;
        }
        else
        {
          y = InvestigateCol(y, previousControlHieght, rowSize, 20, ref colCounter);
          previousControlHieght = 20;
        }
      }

      // Related-view fields are placed after all of the view's own fields, in field order, so the
      // count covers both groups; previousControlHieght carries over from the last own field.
      for (int counter = 0; counter < view.Fields.Count; counter++)//for each field
      {
        if (view.Fields[counter].RelatedView != null)
        {
          for (int counter2 = 0; counter2 < view.Fields[counter].RelatedView.Fields.Count; counter2++)
          {
            if (view.Fields[counter].RelatedView.Fields[counter2].DataType == "String")
            {
              y = InvestigateCol(y, previousControlHieght, rowSize, CalculateStringControlHieght(view.Fields[counter].RelatedView.Fields[counter2].Size), ref colCounter);
              previousControlHieght = CalculateStringControlHieght(view.Fields[counter].RelatedView.Fields[counter2].Size);
            }
            else if (view.Fields[counter].RelatedView.Fields[counter2].DataType == "Image")
            {
              y = InvestigateCol(y, previousControlHieght, rowSize, 76, ref colCounter);
              previousControlHieght = 76;
            }
            else
            {
              y = InvestigateCol(y, previousControlHieght, rowSize, 20, ref colCounter);
              previousControlHieght = 20;
            }
          }
        }
      }
      return colCounter;
    }

    /// <summary>
    /// Positions are [x, y] arrays in both the argument and the result. Example with rowSize 84: a
    /// previous control at (20, 100) with height 20 and a new height of 20 gives
    /// 100+20+12+20-80=72, which fits, so the result is (20, 132).
    /// </summary>
    private int[] CalculateControlPosition(int[] previousControlPosition, int previousControlHieght, int rowSize, int ControlHieght)
    {
      int colPosition, rowPosition;

      int oldY = previousControlPosition[1];
      int oldX = previousControlPosition[0];

      // Uses the same fit test as InvestigateCol. Columns are 224 wide, and right-to-left layouts
      // move left instead of right. A new column restarts at y 20.
      if ((oldY + previousControlHieght + 12 + ControlHieght - 80) > rowSize)
      {
        if (SystemDictionary.Internationalization.RightToLeft == 1)
        {
          colPosition = oldX - 224;
        }
        else
        {
          colPosition = oldX + 224;
        }
        rowPosition = 20;
      }
      else
      {
        colPosition = oldX;
        // The control stays in the same column, with a 12-unit gap under the previous control.
        rowPosition = oldY + previousControlHieght + 12;
      }

      int[] PositionCoordinates = new int[2];
      PositionCoordinates[0] = colPosition;
      PositionCoordinates[1] = rowPosition;

      return PositionCoordinates;
    }

    /// <summary>
    /// Like CalculateControlPosition but with a 36-unit gap and bounded column moves. When the
    /// bound is not met, the control keeps stacking in the same column even if it runs past
    /// rowSize.
    /// </summary>
    private int[] CalculateControlPosition2(int[] previousControlPosition, int previousControlHieght, int rowSize, int ControlHieght)
    {
      int colPosition, rowPosition;

      int oldY = previousControlPosition[1];
      int oldX = previousControlPosition[0];
      if (SystemDictionary.Internationalization.RightToLeft == 1)
      {
        // Right-to-left moves one column left only while the new x would be at least 24, and the
        // new column starts at y 100.
        if ((oldY + previousControlHieght + 36 + ControlHieght - 80) > rowSize && (oldX - 224) >= 24)
        {
          colPosition = oldX - 224;
          rowPosition = 100;
        }
        else
        {
          colPosition = oldX;
          rowPosition = oldY + previousControlHieght + 36;
        }
      }
      else
      {
        // The left-to-right test also uses oldX - 224, so a move right is allowed while oldX is at
        // most 696; the new column starts at y 80, not 100.
        if ((oldY + previousControlHieght + 36 + ControlHieght - 80) > rowSize && (oldX - 224) <= 472)
        {
          colPosition = oldX + 224;
          rowPosition = 80;
        }
        else
        {
          colPosition = oldX;
          rowPosition = oldY + previousControlHieght + 36;
        }
      }

      int[] PositionCoordinates = new int[2];
      PositionCoordinates[0] = colPosition;
      PositionCoordinates[1] = rowPosition;

      return PositionCoordinates;
    }

    private string GetSystemDataType(string datatype)
    { 
      // The two arrays are parallel: the name at index i in genDataTypes maps to the .NET type
      // name at the same index. Matching is case-sensitive, and a name not listed, such as Image,
      // gives index -1, so the array access throws IndexOutOfRangeException.
      string[] genDataTypes = new string[]{"Integer", "SmallInteger", "BigInteger", "DateTime", "Date", "Time","Float","String","bit"};
      string[] sysDataTypes= new string[]{"Int32", "Int16", "Int64","DateTime","DateTime","DateTime","Double","String","bool"};
      return sysDataTypes[Array.IndexOf(genDataTypes, datatype)];     
    }

    private string GetSystemDataType2(string datatype)
    {
      string[] genDataTypes = new string[] { "Integer", "SmallInteger", "BigInteger", "DateTime", "Date", "Time", "Float", "String", "bit" };
      // Same lookup as GetSystemDataType but returning C# keyword aliases; here SmallInteger maps
      // to int, where the other method gives Int16.
      string[] sysDataTypes = new string[] { "int", "int", "long", "DateTime", "DateTime", "DateTime", "double", "string", "bool" };
      return sysDataTypes[Array.IndexOf(genDataTypes, datatype)];
    }

    /// <summary>
    /// Returns the y for the next control and increments colCounter when the control does not fit.
    /// Subtracting 80 measures the bottom of the new control from a column's start at y 80. Example
    /// with rowSize 84 and 20-high controls: from y 112 the test gives 84, which fits and returns
    /// 144; from 144 it gives 116, so a new column starts at 80.
    /// </summary>
    private int InvestigateCol(int oldY, int previousControlHieght, int rowSize, int ControlHieght, ref int colCounter)
    {
      if ((oldY + previousControlHieght + 12 + ControlHieght - 80) > rowSize)
      {
        colCounter++;
        return 80;
      }
      else
      {
        return (oldY + previousControlHieght + 12);
      }
    }

    #endregion
    #region DBDrivenCode
    /// <summary>
    /// Return true if String Formula contains an aggregate function call on its top level (not in an inner call), 
    /// otherwise will return false.
    /// </summary>
    /// <param name="Formula">Supplied Formula.</param>
    /// <returns>True if Formula contains an aggregate function call on its top level (not in an inner call) 
    /// and false if Formula contains no aggregate function call on its top level.</returns>
    private bool IsAggregate(string Formula)
    {
      // Each pattern includes the opening parenthesis, so a field merely named SUM is not counted.
      string[] AggregateFunctions = new string[]{"SUM(" , "AVG(" , "COUNT(" , "MAX(" ,
      "MIN(" , "STDEV(" , "STDEVP(" , "VAR(" , "VARP("};
      for (int i = 0; i < AggregateFunctions.Length; i++)
      {
        // IndexOf matches anywhere in the text and is case-sensitive, so ROUND(SUM(x)) and
        // MYSUM(x) return true while sum(x) does not.
        if (Formula.IndexOf(AggregateFunctions[i]) != -1)
        {
          return true;
        }
      }
      return false;

    }
    /// <summary>
    /// This function will return the supplied Formula with all aggregate function calls concatenated 
    /// to a null value (zero if it is COUNT, zero length string for others, this is used in Detail Formulae) 
    /// within the Formula that should be executed on the detail view during Update or Save.
    /// </summary>
    /// <param name="Formula">Detail Formula.</param>
    /// <returns>the supplied Formula with all aggregate function calls concatenated to a null value (zero if it is COUNT, 
    /// zero length string for others, this is used in Detail Formulae).</returns>
    private string GetAggregateFunctionNullValue(string Formula)
    {
      string[] AggregateFunctions = new string[]{"SUM(" , "AVG(" , "COUNT(" , "MAX(" ,
      "MIN(" , "STDEV(" , "STDEVP(" , "VAR(" , "VARP("};
      // Parallel to AggregateFunctions: only COUNT maps to "0", and every other function maps to
      // the empty string.
      string[] AggregateFunctionsNulls = new string[]{string.Empty , string.Empty , "0" , string.Empty ,
      string.Empty , string.Empty , string.Empty , string.Empty , string.Empty};
      for (int i = 0; i < AggregateFunctions.Length; i++)
      {
        // Only the first function found in array order decides the result. "SUM(a)+COUNT(b)"
        // returns the empty string because SUM is tested before COUNT, while "COUNT(b)" alone
        // returns "0"; a formula with no aggregate also returns the empty string.
        if (Formula.IndexOf(AggregateFunctions[i]) != -1)
        {
          return AggregateFunctionsNulls[i];
        }
      }
      return string.Empty;
    }

    /// <summary>
    /// Parse the supplied FormulaText (the Formula to be it should be able to parse all valid Formulae) 
    /// for members (fields to be calculated) and then store it within the formulaMembers array list as 
    /// identifiers, adding prefix text to each member string if required.
    /// </summary>
    /// <param name="formulaString">Supplied Formula.</param>
    /// <param name="formulaMembers">Array List to store formula members(fields) as identifiers.</param>
    /// <param name="MasterformulaMembers">Array List to store master formula members(fields) as identifiers.</param>
    /// <param name="DetailformulaMembers">Array List to store detail formula members(fields) as identifiers.</param>
    /// <param name="CurrentForm">The form containg the Formula.</param>
    private void FormulaParsing(string formulaString, ref ArrayList formulaMembers,
    ref ArrayList MasterformulaMembers, ref ArrayList DetailformulaMembers, SystemDictionary.Form CurrentForm)
    {
      // Same delimiter set as the two-argument FormulaParsing. Splitting on it leaves the
      // operands, and only operands containing a dot are treated as member references.
      char[] formulaDelimiters = new char[] { ' ', '\t', '\n', '+', '-', '*', '/', '%', '>', '<', '=', '&', '|', '!', '(', ')', ',' };

      int parameterCountActual = 0;
      string[] membersActual = null;
      char[] objectsBounderies = new char[1]{'.'};

      // Counting delimiters and passing count + 1 as the limit allows as many pieces as the text
      // can produce, so the split is never truncated.
      for (int counter = 0; counter < formulaString.Length; counter++)
      {
        if (Array.IndexOf(formulaDelimiters, formulaString[counter]) != -1)
        {
          parameterCountActual++;
        }
      }
      membersActual = formulaString.Split(formulaDelimiters, parameterCountActual + 1);
      for (int counter = 0; counter < membersActual.Length; counter++)
      {
        // Numbers such as 2.5 also contain a dot, so IsNumber filters them out; empty pieces from
        // adjacent delimiters have no dot and are skipped. formulaMembers is not cleared, so
        // members from earlier calls stay in it and are classified again below.
        if (!IsNumber(membersActual[counter].ToString())
        && (membersActual[counter].IndexOf(".") != -1) && !formulaMembers.Contains(membersActual[counter].Trim()))
        {
          formulaMembers.Add(membersActual[counter].Trim());
        }
      }


      // Names of views reached through a field's RelatedView are grouped by the Type of the view
      // that holds the field. Any view whose Type is not Master counts as detail here.
      ArrayList relatedMasterViewsNames = new ArrayList();
      ArrayList relatedDetailViewsNames = new ArrayList();
      for (int i = 0; i < CurrentForm.Views.Count; i++)
      {
        if (CurrentForm.Views[i].Type == "Master")
        {
          for (int j = 0; j < CurrentForm.Views[i].Fields.Count; j++)
          {
            if (CurrentForm.Views[i].Fields[j].RelatedView != null)
            {
              relatedMasterViewsNames.Add(CurrentForm.Views[i].Fields[j].RelatedView.Name);
            }
          }
        }
        else
        {
          for (int j = 0; j < CurrentForm.Views[i].Fields.Count; j++)
          {
            if (CurrentForm.Views[i].Fields[j].RelatedView != null)
            {
              relatedDetailViewsNames.Add(CurrentForm.Views[i].Fields[j].RelatedView.Name);
            }
          }
        }
      }

      for (int counter = 0; counter < formulaMembers.Count; counter++)
      {
        string[] temp = null;
        // Members look like Views.<view>.<field>, so part 1 is the view name: Views.Orders.Total
        // gives Orders. Every member contains a dot, so part 1 always exists, and the limit of 3
        // keeps any further dots in the last part.
        temp = formulaMembers[counter].ToString().Split(objectsBounderies, 3);
        // The first matching branch wins. The two related-view branches skip the Contains check,
        // so a member can be added to a list more than once.
        if ((CurrentForm.Views.IndexOf(temp[1]) != -1) && (CurrentForm.Views[temp[1]].Type == "Master")
        && !MasterformulaMembers.Contains(formulaMembers[counter]))
        {
          MasterformulaMembers.Add(formulaMembers[counter]);
        }
        else if (relatedMasterViewsNames.Contains(temp[1]))
        {
          MasterformulaMembers.Add(formulaMembers[counter]);
        }
        else if ((CurrentForm.Views.IndexOf(temp[1]) != -1) && (CurrentForm.Views[temp[1]].Type == "Detail")
        && !DetailformulaMembers.Contains(formulaMembers[counter]))
        {
          DetailformulaMembers.Add(formulaMembers[counter]);
        }
        else if (relatedDetailViewsNames.Contains(temp[1]))
        {
          DetailformulaMembers.Add(formulaMembers[counter]);
        }
      }
    }
    /// <summary>
    /// Parse the supplied Condition Text (the Condition to be it should be able to parse all valid Conditions) 
    /// for members (fields to be calculated) and then store it within the formula members to 
    /// identifiers, adding prefix text to each member string if required.
    /// </summary>
    /// <param name="conditionText">Supplied Condition Text.</param>
    /// <param name="conditionMembers">Array List to store Condition Members (possibly) as identifiers.</param>
    private void ConditionParsing(string conditionText, ref ArrayList conditionMembers)
    {
      // Only the empty string skips parsing; conditionText must not be null, since its Length is
      // read next.
      if (conditionText != string.Empty)
      {
        char[] splitter = new char[] { ',' };
        int parameterCount = 0;
        string[] members = null;
        for (int counter = 0; counter < conditionText.Length; counter++)
        {
          if (Array.IndexOf(splitter, conditionText[counter]) != -1)
          {
            parameterCount++;
          }
        }
        // Every comma-separated piece is trimmed and added, including empty ones: "a, ,b" adds
        // "a", "" and "b". Nothing is de-duplicated.
        members = conditionText.Split(splitter, parameterCount + 1);

        for (int counter = 0; counter < members.Length; counter++)
        {
          conditionMembers.Add(members[counter].Trim());
        }
      }
    }

    /// <summary>
    /// Order the calculations of fields in view (Master or Detail) to ensure that calculations with no relation will be calculated first.
    /// </summary>
    /// <param name="view">View to order the calculations.</param>
    /// <param name="formulaList">Calculations List retruned and ordered.</param>
    private void OrderFormulaList(View view, ref ArrayList formulaList)
    {
      string swap;
      ArrayList tempArray = new ArrayList();
      // Moves each calculated field after the fields its formula uses. Example: with
      // [Views.V.Total, Views.V.Sub] and Total's formula Views.V.Sub*2, position 0 depends on
      // position 1, so the two swap and position 0 is checked again. Sub depends on nothing later
      // in the list, so the loop moves on.
      for (int i = 0; i < formulaList.Count; i++)
      {
        for (int j = 0; j < view.Fields.Count; j++)
        {
          if ("Views." + view.Name + "." + view.Fields[j].Name == formulaList[i].ToString())
          {
            // tempArray is cleared only when an entry matches a field; if none matches, the
            // previous entry's dependencies are reused for this position.
            tempArray.Clear();
            // Entries are compared in the Views.<view>.<field> form, which is the form
            // FormulaParsing returns for members.
            FormulaParsing(view.Fields[j].FieldFormula, ref tempArray);
          }
        }

        for (int j = i + 1; j < formulaList.Count; j++)
        {
          if (tempArray.Contains(formulaList[j].ToString()))
          {
            swap = formulaList[i].ToString();
            formulaList[i] = formulaList[j];
            formulaList[j] = swap;
            // Stepping i back rechecks the entry just moved into position i. Two formulas that use
            // each other would swap back and forth without end, so the list must hold no circular
            // dependencies.
            i--;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Find all the fields that variants depend on within the view
    /// </summary>
    /// <param name="view">View containing the variants.</param>
    /// <param name="VAR">variant to search for others based of it.</param>
    /// <param name="FieldsList">List returnd contianing fields.</param>
    private void FindFieldsCauseVariations(SystemDictionary.View view, SystemDictionary.Variant VAR, ref ArrayList FieldsList)
    {
      // Recursively gathers the Entity.Field names that appear in the condition of this variant or
      // any of its descendants, without duplicates. The test is a substring match, so Ent.Price is
      // also found inside Ent.PriceTotal.
      foreach (ViewField tempField in view.Fields)
      {
        if (VAR.Condition.IndexOf(view.ViewBizEntity.Name + "." + tempField.Name) != -1 && !FieldsList.Contains(view.ViewBizEntity.Name + "." + tempField.Name))
        {
          FieldsList.Add(view.ViewBizEntity.Name + "." + tempField.Name);
        }
      }
      foreach (SystemDictionary.Variant tempVar in VAR.Variants)
      {
        FindFieldsCauseVariations(view, tempVar, ref FieldsList);
      }
    }

    #endregion
    
    #region GUIMethods
    /// <summary>
    /// Writes statements that enable the controls of fields assigned to this variant; Formula
    /// fields are skipped. Control names are a type prefix (cmb, txt, chk, dt, img) plus the field
    /// name, so they must match the names used where the controls are declared.
    /// </summary>
    private void EnableControls(View view, Variant variant, TemplateWorkSpace ws)
    {
      foreach (ViewField field in view.Fields)
      {
        if (field.FieldVariant == variant && field.FieldClass!="Formula")
        {
          if (field.IsRelational)
          {
            // Only LookUp relations have a control to enable here; other relation types emit
            // nothing, as do data types not listed below.
            switch (field.RelationType)
            {
              case "LookUp":
                ws.Write("\r\ncmb" + field.Name + ".Enabled = true;");
                break;
            }
          }
          else
          {
            switch (field.DataType)
            {
              case "String":
              case "Integer":
              case "Float":
              case "SmallInteger":
              case "BigInteger":
                ws.Write("\r\ntxt" + field.Name + ".Enabled = true;");
                break;
              case "bit":
                ws.Write("\r\nchk" + field.Name + ".Enabled = true;");
                break;
              case "DateTime":
              case "Date":
              case "Time":
                ws.Write("\r\ndt" + field.Name + ".Enabled = true;");
                break;
              case "Image":
                ws.Write("\r\nimg" + field.Name + ".Enabled = true;");
                // Images have a picture control and a separate command control, and both are
                // enabled.
                ws.Write("\r\nimgCmd" + field.Name + ".Enabled = true;");
                break;
            }
          }
        }
      }
      // The detail grid is shown when a detail view's entity has a MasterDetail link to this
      // view's entity tied to this variant. The line is written once per matching field, so it can
      // repeat.
      foreach (SystemDictionary.View tempView in view.Form.Views)
      {
        if (tempView.Type == "Detail")
        {
          foreach (BizField fld in tempView.ViewBizEntity.Fields)
            {
              if (fld.IsRelational && fld.RelationType == "MasterDetail" && fld.RelatedBizEntity.ID == view.ViewBizEntity.ID && fld.RelatedVariant == variant)
              {
            ws.Write("\r\ndataGridDetail.Visible = true;");
              }
            }
        }
      }
    }

    /// <summary>
    /// Writes statements that add each variant field's control name to ActiveVariantFields, using
    /// the same prefixes as EnableControls. Unlike EnableControls, Formula fields are included, and
    /// for images only the picture control is listed.
    /// </summary>
    private void FillActiveVariantFields(View view, Variant variant, TemplateWorkSpace ws)
    {
      foreach (ViewField field in view.Fields)
      {
        if (field.FieldVariant == variant)
        {
          if (field.IsRelational)
          {
            switch (field.RelationType)
            {
              case "LookUp":
                ws.Write("\r\nActiveVariantFields.Add(\"cmb" + field.Name + "\");");
                break;
            }
          }
          else
          {
            switch (field.DataType)
            {
              case "String":
              case "Integer":
              case "Float":
              case "SmallInteger":
              case "BigInteger":
                ws.Write("\r\nActiveVariantFields.Add(\"txt" + field.Name + "\");");
                break;
              case "bit":
                ws.Write("\r\nActiveVariantFields.Add(\"chk" + field.Name + "\");");
                break;
              case "DateTime":
              case "Date":
              case "Time":
                ws.Write("\r\nActiveVariantFields.Add(\"dt" + field.Name + "\");");
                break;
              case "Image":
                ws.Write("\r\nActiveVariantFields.Add(\"img" + field.Name + "\");");
                break;
            }
          }
        }
      }
    }


    private void ShowGridColumns(View view, Variant variant, TemplateWorkSpace ws)
    {
      foreach (ViewField field in view.Fields)
      {
        if (field.FieldVariant == variant)
        {
          // Restores each variant column's width from a _<Field>Width member of the generated
          // class, so that member must exist for every such column.
          ws.Write("\r\n dataGridDetail.TableStyles[0].GridColumnStyles[\"" + field.Name + "\"].Width = this._" + field.Name + "Width;");
        }
      }
    }

    private string GetVariantCondition(View view, string condition)
    {
      for (int counter = 0; counter < view.Fields.Count; counter++)
      {
        if (view.Fields[counter].IsRelational)
        {
          // Relational fields are read from the combo box's SelectedValue as a double, whatever
          // their data type.
          condition = ReplaceMember(condition, "Ents." + view.ViewBizEntity.Name + "." + view.Fields[counter].Name, "Convert.ToDouble(cmb" + view.Fields[counter].Name + ".SelectedValue)");
        }
        else
        {
          // Image fields and other unlisted types have no case, so references to them stay as
          // written.
          switch (view.Fields[counter].DataType)
          {
            case "String":
              condition = ReplaceMember(condition, "Ents." + view.ViewBizEntity.Name + "." + view.Fields[counter].Name, "txt" + view.Fields[counter].Name + ".Text");
              break;
            case "Integer":
            case "Float":
            case "SmallInteger":
            case "BigInteger":
              condition = ReplaceMember(condition, "Ents." + view.ViewBizEntity.Name + "." + view.Fields[counter].Name, "Convert.ToDouble(txt" + view.Fields[counter].Name + ".Text)");
              break;
            case "bit":
              condition = ReplaceMember(condition, "Ents." + view.ViewBizEntity.Name + "." + view.Fields[counter].Name, "chk" + view.Fields[counter].Name + ".Checked");
              break;
            case "DateTime":
            case "Date":
            case "Time":
              condition = ReplaceMember(condition, "Ents." + view.ViewBizEntity.Name + "." + view.Fields[counter].Name, "dt" + view.Fields[counter].Name + ".Value");
              break;
          }
        }
      }
      // An empty condition becomes "true", so the emitted if statement always runs its block.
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
    /// Writes one nested if block per child variant and recurses, so the blocks mirror the variant
    /// tree. The variant passed in is not tested itself, only its descendants, and view types other
    /// than Master and Detail emit nothing.
    /// </summary>
    private void ForChildVariants(View view, View masterView, Variant variant, TemplateWorkSpace ws)
    {

      for (int counter2 = 0; counter2 < variant.Variants.Count; counter2++)
      {
        if (view.Type == "Master")
        {
          ws.Write("\r\n ");
          ws.Write("if (" + GetVariantCondition(view, variant.Variants[counter2].Condition) + "){");
          EnableControls(view, variant.Variants[counter2], ws);
          ForChildVariants(view, masterView, variant.Variants[counter2], ws);
          ws.Write("\r\n}");
        }
        else if (view.Type == "Detail")
        {
          ws.Write("\r\n ");
          // Detail conditions are tested against the master view's controls, while their effect is
          // to show detail grid columns.
          ws.Write("if (" + GetVariantCondition(masterView, variant.Variants[counter2].Condition) + "){");
          ShowGridColumns(view, variant.Variants[counter2], ws);
          ForChildVariants(view, masterView, variant.Variants[counter2], ws);
          ws.Write("\r\n}");
        }
      }
    }


    /// <summary>
    /// Same recursion as ForChildVariants for a single view, but it writes ActiveVariantFields
    /// additions instead of enabling controls.
    /// </summary>
    private void GetActiveVariantFieldsForChildVariants(View view, Variant variant, TemplateWorkSpace ws)
    {

      for (int counter2 = 0; counter2 < variant.Variants.Count; counter2++)
      {
        ws.Write("\r\n ");
        ws.Write("if (" + GetVariantCondition(view, variant.Variants[counter2].Condition) + "){");
        FillActiveVariantFields(view, variant.Variants[counter2], ws);
        GetActiveVariantFieldsForChildVariants(view, variant.Variants[counter2], ws);
        ws.Write("\r\n}");
      }
    }
    #endregion
    #region CommonCode

    /// <summary>
    /// Rewrites each master member into a text-box read and each detail member into a read of the
    /// current grid row. All master members are handled before any detail member, and
    /// ParametersParentheses runs only on the fully rewritten text.
    /// </summary>
    private string PrepareFormula(string formulaBeforeProcessing, ArrayList MasterFormulaMembers, ArrayList DetailFormulaMembers)
    {
      // Spaces and tabs are removed so that members sit directly against the operators; newlines
      // are kept.
      string temp = formulaBeforeProcessing.Replace(" ", "");
      temp = temp.Replace("\t", "");
      string processed = "";
      for (int counter = 0; counter < MasterFormulaMembers.Count; counter++)
      {
          if (IndexOfMember(temp, MasterFormulaMembers[counter].ToString()) != -1)
          {
            if (IsFunctionParam(temp, IndexOfMember(temp, MasterFormulaMembers[counter].ToString())))
            {
              processed = temp.Substring(0, IndexOfMember(temp, MasterFormulaMembers[counter].ToString()));
              // Inside a function parameter, the read is wrapped in quote-plus pairs so the text
              // box value is concatenated into the surrounding string literal of the generated
              // code.
              processed = processed + "Convert.ToDouble(\"+txt" + MasterFormulaMembers[counter].ToString().Substring(MasterFormulaMembers[counter].ToString().LastIndexOf(".") + 1) + ".Text+\")";
              processed = processed + temp.Substring(IndexOfMember(temp, MasterFormulaMembers[counter].ToString()) + MasterFormulaMembers[counter].ToString().Length);
              temp = processed;
              counter = -1;
            }
            else
            {
              processed = temp.Substring(0, IndexOfMember(temp, MasterFormulaMembers[counter].ToString()));
              // The control name is the part after the last dot, so Views.Order.Qty reads txtQty.
              processed = processed + "Convert.ToDouble(txt" + MasterFormulaMembers[counter].ToString().Substring(MasterFormulaMembers[counter].ToString().LastIndexOf(".") + 1) + ".Text)";
              processed = processed + temp.Substring(IndexOfMember(temp, MasterFormulaMembers[counter].ToString()) + MasterFormulaMembers[counter].ToString().Length);
              temp = processed;
              counter = -1;
            }
        }
      }

      // Detail members are handled only after every master member has been replaced.
      for (int counter = 0; counter < DetailFormulaMembers.Count; counter++)
      {
        if (IndexOfMember(temp, DetailFormulaMembers[counter].ToString()) != -1)
        {
          if (IsFunctionParam(temp, IndexOfMember(temp, DetailFormulaMembers[counter].ToString())))
          {
            processed = temp.Substring(0, IndexOfMember(temp, DetailFormulaMembers[counter].ToString()));
            // As a function parameter, a detail member becomes the column name in escaped quotes,
            // preceded by (MySpecialFuncANDOperators).
            processed = processed + "(MySpecialFuncANDOperators)\\\"" + DetailFormulaMembers[counter].ToString().Substring(DetailFormulaMembers[counter].ToString().LastIndexOf(".") + 1) + "\\\"";
            processed = processed + temp.Substring(IndexOfMember(temp, DetailFormulaMembers[counter].ToString()) + DetailFormulaMembers[counter].ToString().Length);
            temp = processed;
            counter = -1;
          }

          else
          {
            processed = temp.Substring(0, IndexOfMember(temp, DetailFormulaMembers[counter].ToString()));
            // Otherwise the member becomes a read of the grid cell in the current row whose column
            // style carries the field's name, converted to double.
            processed = processed + "Convert.ToDouble(dataGridDetail[dataGridDetail.CurrentRowIndex,dataGridDetail.TableStyles[0].GridColumnStyles.IndexOf(dataGridDetail.TableStyles[0].GridColumnStyles[\"" + (DetailFormulaMembers[counter].ToString()).Substring(DetailFormulaMembers[counter].ToString().LastIndexOf(".") + 1) + "\"])])";
            processed = processed + temp.Substring(IndexOfMember(temp, DetailFormulaMembers[counter].ToString()) + DetailFormulaMembers[counter].ToString().Length);
            temp = processed;
            counter = -1;
          }

        }
      }
      ParametersParentheses(ref temp);
      return temp;
    }


    /// <summary>
    /// Embed Master and Detail members (fields) in double quotes as required.
    /// </summary>
    /// <param name="formulaBeforeProcessing">Supplied Formula.</param>
    /// <param name="MasterFormulaMembers">Master Formula Members (Actual).</param>
    /// <param name="DetailFormulaMembers">Detail Formula Members (Actual).</param>
    /// <param name="MasterFormulaMembersActual">Master Formula Members (Actual).</param>
    /// <param name="DetailFormulaMembersActual">Detail Formula Members (Actual).</param>
    /// <returns></returns>
    private string PrepareFormula(string formulaBeforeProcessing, ArrayList MasterFormulaMembers, ArrayList DetailFormulaMembers, ArrayList MasterFormulaMembersActual
      , ArrayList DetailFormulaMembersActual)
    {
      // The formula is searched for the Actual spelling of each member, but the control name is
      // taken from the entry at the same index in the other list, so the lists are parallel and
      // each Actual list needs at least as many entries. Because spaces and tabs are stripped
      // next, the " " and "\t" delimiters never match.
      string[] delims= new string[]{" ", "\t","\n","+","-","*","/","%","(",")",",",">","<","=","&","|","!"};
      string temp = formulaBeforeProcessing.Replace(" ", "");
      temp = temp.Replace("\t", "");
      string processed = "";
      int Index=-1;
      for (int counter = 0; counter < MasterFormulaMembers.Count; counter++)
      {
        Index=-1;
        // A member counts only when a delimiter follows it. Delimiters are tried in array order,
        // so the match is the first occurrence followed by the earliest-listed delimiter, which is
        // not always the earliest occurrence in the text.
        for (int i=0;i<delims.Length;i++)
        {
          if (temp.IndexOf(MasterFormulaMembersActual[counter].ToString()+delims[i]) != -1)
          {
            Index=temp.IndexOf(MasterFormulaMembersActual[counter].ToString()+delims[i]);
            break;
          }
        }
        // With no delimiter after it, a member is accepted only if its first occurrence ends the
        // text.
        if(Index==-1 && (temp.IndexOf(MasterFormulaMembersActual[counter].ToString())+MasterFormulaMembersActual[counter].ToString().Length == temp.Length))
        {
          Index=temp.IndexOf(MasterFormulaMembersActual[counter].ToString());
        }

        if(Index!=-1)
        {
          if (IsFunctionParam(temp, Index))
          {
            processed = temp.Substring(0, Index);
            processed = processed + "Convert.ToDouble(\"+txt" + MasterFormulaMembers[counter].ToString().Substring(MasterFormulaMembers[counter].ToString().LastIndexOf(".") + 1) + ".Text+\")";
            processed = processed + temp.Substring(Index + MasterFormulaMembersActual[counter].ToString().Length);
            temp = processed;
            // As in the three-argument overload, resetting counter rescans every member after each
            // replacement.
            counter = -1;
          }
          else
          {
            processed = temp.Substring(0, Index);
            processed = processed + "Convert.ToDouble(txt" + MasterFormulaMembers[counter].ToString().Substring(MasterFormulaMembers[counter].ToString().LastIndexOf(".") + 1) + ".Text)";
            processed = processed + temp.Substring(Index + MasterFormulaMembersActual[counter].ToString().Length);
            temp = processed;
            counter = -1;
          }
        }
      }
      for (int counter = 0; counter < DetailFormulaMembers.Count; counter++)
      {
        Index=-1;
        for (int i=0;i<delims.Length;i++)
        {
          if (temp.IndexOf(DetailFormulaMembersActual[counter].ToString()+delims[i]) != -1)
          {
            Index=temp.IndexOf(DetailFormulaMembersActual[counter].ToString()+delims[i]);
            break;
          }
        }
        if(Index==-1 && (temp.IndexOf(DetailFormulaMembersActual[counter].ToString())+DetailFormulaMembersActual[counter].ToString().Length == temp.Length))
        {
          Index=temp.IndexOf(DetailFormulaMembersActual[counter].ToString());
        }

        if(Index!=-1)
        {
          if (IsFunctionParam(temp, Index))
          {
            processed = temp.Substring(0, Index);
            processed = processed + "(MySpecialFuncANDOperators)\\\"" + DetailFormulaMembers[counter].ToString().Substring(DetailFormulaMembers[counter].ToString().LastIndexOf(".") + 1) + "\\\"";
            processed = processed + temp.Substring(Index + DetailFormulaMembersActual[counter].ToString().Length);
            temp = processed;
            counter = -1;
          }
          else
          {
            processed = temp.Substring(0, Index);
            processed = processed + "Convert.ToDouble(dataGridDetail[dataGridDetail.CurrentRowIndex,dataGridDetail.TableStyles[0].GridColumnStyles.IndexOf(dataGridDetail.TableStyles[0].GridColumnStyles[\"" + (DetailFormulaMembers[counter].ToString()).Substring(DetailFormulaMembers[counter].ToString().LastIndexOf(".") + 1) + "\"])])";
            processed = processed + temp.Substring(Index + DetailFormulaMembersActual[counter].ToString().Length);
            temp = processed;
            counter = -1;
          }
        }
      }
      ParametersParentheses(ref temp);
      return temp;
    }

    /// <summary>
    /// Parse supplied Formula for members (fields to be calculated) and then store it within the FormulaMembers 
    /// to identifiers, adding prefix text to each member string if required.
    /// </summary>
    /// <param name="formulaString">Formula to be parsed.</param>
    /// <param name="formulaMembers">String Array to store FormulaMembers as identifiers.</param>
    private void FormulaParsing(string formulaString, ref ArrayList formulaMembers)
    {
      // Example: "Views.A.x+Views.B.y*2.5" adds Views.A.x and Views.B.y, and IsNumber drops 2.5.
      // Entries already in formulaMembers are kept and not added twice.
      char[] formulaDelimiters = new char[] { ' ', '\t', '\n', '+', '-', '*', '/', '%', '>', '<', '=', '&', '|', '!', '(', ')', ',' };

      int parameterCount = 0;
      string[] members = null;
      for (int counter = 0; counter < formulaString.Length; counter++)
      {
        if (Array.IndexOf(formulaDelimiters, formulaString[counter]) != -1)
        {
          parameterCount++;
        }
      }
      members = formulaString.Split(formulaDelimiters, parameterCount + 1);

      for (int counter = 0; counter < members.Length; counter++)
      {
        if (!IsNumber(members[counter].ToString())
        && (members[counter].IndexOf(".") != -1) && !formulaMembers.Contains(members[counter].Trim()))
        {
          formulaMembers.Add(members[counter].Trim());
        }
      }
    }
    
  
    
    #endregion

    /// <summary>
    /// Finds the first occurrence of member that is not followed by a letter, digit or underscore,
    /// so a shorter name is not matched inside a longer one; only the following character is
    /// checked. Example: Views.V.Qty in "Views.V.QtyMax+Views.V.Qty" skips index 0 and returns 15.
    /// Returns -1 when no occurrence qualifies.
    /// </summary>
    private int IndexOfMember(string text, string member)
    {
      int index = text.IndexOf(member);
      while (index != -1)
      {
        int end = index + member.Length;
        if (end >= text.Length || !(char.IsLetterOrDigit(text[end]) || text[end] == '_'))
        {
          return index;
        }
        // Searching from index + 1 also finds occurrences that overlap the rejected one.
        index = text.IndexOf(member, index + 1);
      }
      return -1;
    }

    private string ReplaceMember(string text, string member, string replacement)
    {
      // Replaces every occurrence of member that is not followed by a word character, the same
      // boundary rule as IndexOfMember. The member is escaped so its dots match literally, and $
      // in the replacement is doubled so Regex.Replace inserts it as text, not as a group
      // reference.
      return System.Text.RegularExpressions.Regex.Replace(text, System.Text.RegularExpressions.Regex.Escape(member) + @"(?!\w)", replacement.Replace("$", "$$"));
    }

    private bool IsNumber(string strNumber)
    {
      // re1 rejects any character other than digits, '.' and '-'; re2 rejects two or more dots;
      // re3 rejects two or more minus signs; re4 then requires a numeric shape.
      System.Text.RegularExpressions.Regex re1 = new System.Text.RegularExpressions.Regex(@"[^0-9.-]");
      System.Text.RegularExpressions.Regex re2 = new System.Text.RegularExpressions.Regex(@"[0-9]*[.][0-9]*[.][0-9]*");
      System.Text.RegularExpressions.Regex re3 = new System.Text.RegularExpressions.Regex(@"[0-9]*[-][0-9]*[-][0-9]*");
      // The float pattern needs a digit at the end: "3.5", "-2" and ".5" pass, while "5." and "."
      // fail, and "1.2.3" is caught by re2. A lone "-" fits the integer pattern and also passes.
      string patternFloat = "^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
      string patternInt = "^([-]|[0-9])[0-9]*$";
      System.Text.RegularExpressions.Regex re4 = new System.Text.RegularExpressions.Regex("(" + patternFloat + ")|(" + patternInt + ")");
      return (!re1.IsMatch(strNumber) && !re2.IsMatch(strNumber) && !re3.IsMatch(strNumber) && re4.IsMatch(strNumber));
    }
  
  }
}
