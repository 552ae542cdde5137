/*
 * Generates the C# source of a BLReports class in the BLProvider namespace. The class has one
 * public DataSet method for each report in the system dictionary. Each constructor builds that
 * dictionary (SysDic) once through FactorySystemDictionary, from the tree view and whichever
 * settings lists it is given. Run and RunExe then read only SysDic. Run writes the text to a
 * BLReports.cs file through WorkSpace, while RunExe writes it to an EXEWorkSpace and returns the
 * workspace's OutputCode. Both methods make the same sequence of writes, so a change to the
 * generated text has to be made in both.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CaltaVio;
using ProgressForms;
using SpritesLibrary.DrawingSurfaceControl;
using System.Collections;
using System.Collections.Generic; 
using CodeModifierLib;

namespace QualeZo
{
	#region ZalroRix C#Reports
	/// <summary>
	/// This Class is responsible of Generating DataAccess Methods
	/// For Reports
	/// </summary>
	public class ZalroRixReportsDataAccessTemplate
  {
    /// <summary>
    /// This Variable is responsible of holding
    /// the System DataSet and later pass it on
    /// for reading 
    /// </summary>
    private SystemDic SysDic;

    /// <summary>
    /// This treeview is needed to pass to the System
    /// Dictionary Factory
    /// </summary>
    private SpriteTreeView treeView;

    /// <summary>
    /// This Arraylist holds the FactorySettingsData that 
    /// come with the Nodes
    /// </summary>
    private System.Collections.ArrayList[] factorySettingsData;

    /// <summary>
    /// Primary Constrctor Initialising to the Variables
    /// for the Class
    /// </summary>
    public ZalroRixReportsDataAccessTemplate( SpriteTreeView treeView , System.Collections.ArrayList[] factorySettingsData )
    {
      // The tree view and factory settings are kept in fields, but the generator methods use only
      // SysDic after construction.
      this.treeView = treeView;
      this.factorySettingsData = factorySettingsData;
      // SysDic is filled here and never rebuilt, so the tree view and settings must already hold
      // their final data when the object is created.
      FactorySystemDictionary fsd = new FactorySystemDictionary();
      SysDic = fsd.GetSysDic( treeView, factorySettingsData );
    }

    /// <summary>
    /// Primary Constrctor Initialising to the Variables
    /// for the Class
    /// </summary>
    /// <param name="templateSettingsData">This the Filter Data for the MDIParent Form</param>
    public ZalroRixReportsDataAccessTemplate( SpriteTreeView treeView , System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
    {
      this.treeView = treeView;
      this.factorySettingsData = factorySettingsData;
      FactorySystemDictionary fsd = new FactorySystemDictionary();
      // This overload also hands the template settings and the progress form to the factory, which
      // uses them while building the dictionary.
      SysDic = fsd.GetSysDic( treeView, factorySettingsData, templateSettingsData, progreesFrm );
    }
    public ZalroRixReportsDataAccessTemplate( SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressFrm2 progreesFrm ,System.Collections.ArrayList ProjectInfo, System.Collections.ArrayList executorSettingsData)
    {
      this.treeView = treeView;
      this.factorySettingsData = factorySettingsData;
      FactorySystemDictionary fsd = new FactorySystemDictionary();
      // The fullest overload, which also forwards project info and executor settings to the
      // factory.
      SysDic = fsd.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm,ProjectInfo , executorSettingsData);
    }


    /// <summary>
    /// This will Generate the DataAccess Code
    /// </summary>
    /// <param name="generation_path_to_go"></param>
    public  void Run( string generation_path_to_go )
    {
      			// A separator is appended to the directory, so a caller passing C:\out gets the
      			// file C:\out\BLReports.cs.
      			generation_path_to_go = generation_path_to_go + "\\";
			WorkSpace ws = new WorkSpace( generation_path_to_go +"BLReports.cs");
			ws.Write("using System;\r\n"); 
			ws.Write("using System.Data;\r\n"); 
			ws.Write("using System.Data.SqlClient;\r\n"); 
			ws.Write("using DataAccessProvider;\r\n"); 
			ws.Write("namespace BLProvider\r\n"); 
			ws.Write("{\r\n"); 
			ws.Write("\tpublic class BLReports\r\n"); 
			ws.Write("\t{\r\n"); 
			// Emits one method per report, named after the report. Its params object[] paramValues
			// are passed positionally, so callers must supply values in the order of the report's
			// filters.
			for( int i1 = 0; i1 < SysDic.Reports.Count; i1++ )
			{
			ws.Write("\t\tpublic DataSet "); 
			ws.EvaluateWrite( SysDic.Reports[i1].Name); 
			ws.Write("(params object[] paramValues)\r\n"); 
			ws.Write("\t\t{\r\n"); 
			ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n"); 
			// Reports with filters get the six-argument DPLayer.Get call with parameter arrays.
			// Reports without filters fall to the else branch and use the two-argument Get.
			if( SysDic.Reports[i1].Filters.Count > 0 )
			{
			// Each filter's Parameter is emitted as a quoted string. The separator " , " is
			// written before every entry except the first, so filters A and B produce "A" , "B".
			ws.Write("\r\n\t\t\tstring[] paramNames = new string[]{\r\n"); 
			for( int i2 = 0; i2 < SysDic.Reports[i1].Filters.Count; i2++ )
			{
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write("    \t\""); 
			ws.EvaluateWrite( SysDic.Reports[i1].Filters[i2].Parameter); 
			ws.Write("\"\r\n"); 
			}
			ws.Write("};\r\n"); 
			ws.Write("\r\n"); 
			// For each filter, the entity whose Name equals the filter's BizEntity is looked up.
			// If no entity matches, nothing is written for that filter, and if several match, one
			// entry per match is written.
			ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{\r\n"); 
			for( int i2 = 0; i2 < SysDic.Reports[i1].Filters.Count; i2++ )
			{
			for( int i3 = 0; i3 < SysDic.BizEntities.Count; i3++ )
			{
			if( SysDic.BizEntities[i3].Name == SysDic.Reports[i1].Filters[i2].BizEntity )
			{
			// The parameter names ID, PermissionID and UserID are emitted as BigInt without
			// consulting the entity's fields.
			if( SysDic.Reports[i1].Filters[i2].Parameter == "ID" || SysDic.Reports[i1].Filters[i2].Parameter == "PermissionID" || SysDic.Reports[i1].Filters[i2].Parameter == "UserID" )
			{
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write("    \tSqlDbType.BigInt\r\n"); 
			}
			else
			{
			// Otherwise the field whose Name equals the filter's BizField supplies a DataType
			// string, which the switch maps to a SqlDbType. A DataType not listed in the switch
			// emits nothing.
			for( int i4 = 0; i4 < SysDic.BizEntities[i3].Fields.Count; i4++ )
			{
			if( SysDic.BizEntities[i3].Fields[i4].Name == SysDic.Reports[i1].Filters[i2].BizField )
			{
			switch (SysDic.BizEntities[i3].Fields[i4].DataType)
			{
			case "String":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.NVarChar\r\n"); 
			break;
			case "Integer":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.Int\r\n"); 
			break;
			case "Float":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.Float\r\n"); 
			break;
			case "SmallInteger":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.SmallInt\r\n"); 
			break;
			case "BigInteger":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.BigInt\r\n"); 
			break;
			case "bit":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.Bit\r\n"); 
			break;
			case "DateTime":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.DateTime\r\n"); 
			break;
			// Date and Time both map to SqlDbType.DateTime, the same as DateTime.
			case "Date":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.DateTime\r\n"); 
			break;
			case "Time":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.DateTime\r\n"); 
			break;
			case "Image":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.Image\r\n"); 
			break;
			}
			}
			// Blank lines written after each matching entity only affect the layout of the
			// generated array.
			ws.Write("\r\n\r\n"); 
			}
			}
			}
			}
			}
			ws.Write("\r\n };\r\n"); 
			ws.Write("\r\n"); 
			// paramSizes follows the same entity and field lookup as paramTypes, so its entries
			// line up with the type entries for each filter.
			ws.Write("\t\t\t\t\tint[] paramSizes = new int[]{\r\n"); 
			for( int i2 = 0; i2 < SysDic.Reports[i1].Filters.Count; i2++ )
			{
			for( int i3 = 0; i3 < SysDic.BizEntities.Count; i3++ )
			{
			if( SysDic.BizEntities[i3].Name == SysDic.Reports[i1].Filters[i2].BizEntity )
			{
			if( SysDic.Reports[i1].Filters[i2].Parameter == "ID" || SysDic.Reports[i1].Filters[i2].Parameter == "PermissionID" || SysDic.Reports[i1].Filters[i2].Parameter == "UserID" )
			{
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			// Parameters of the ID kind get size 0.
			ws.Write(" 0\r\n"); 
			}
			else
			{
			for( int i4 = 0; i4 < SysDic.BizEntities[i3].Fields.Count; i4++ )
			{
			if( SysDic.BizEntities[i3].Fields[i4].Name == SysDic.Reports[i1].Filters[i2].BizField )
			{
			switch (SysDic.BizEntities[i3].Fields[i4].DataType)
			{
			case "String":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t"); 
			// Only String fields carry a size, taken from the field's Size. Unlike the other cases
			// no line break follows, so the next separator or the blank lines written after the
			// entity continue the same line.
			ws.EvaluateWrite( SysDic.BizEntities[i3].Fields[i4].Size); 
			break;
			case "Integer":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			// All non-string types get size 0 in the generated array.
			ws.Write(" \t0\r\n"); 
			break;
			case "Float":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t0\r\n"); 
			break;
			case "SmallInteger":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t0\r\n"); 
			break;
			case "BigInteger":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t0\r\n"); 
			break;
			case "bit":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t0\r\n"); 
			break;
			case "DateTime":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t0\r\n"); 
			break;
			case "Date":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t0\r\n"); 
			break;
			case "Time":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t0\r\n"); 
			break;
			case "Image":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t0\r\n"); 
			break;
			}
			}
			ws.Write("\r\n\r\n"); 
			}
			}
			}
			}
			}
			ws.Write(" };\r\n"); 
			ws.Write("\t\t\t\r\n"); 
			// The generated method calls the stored procedure named by the report's ProcessName
			// and names the result table after the report. For example, a report Sales with
			// ProcessName spSales yields SPName "spSales" and tableName "Sales".
			ws.Write("\t\t\tstring SPName = \""); 
			ws.EvaluateWrite( SysDic.Reports[i1].ProcessName); 
			ws.Write("\";\r\n"); 
			ws.Write("\t\t\tstring tableName = \""); 
			ws.EvaluateWrite( SysDic.Reports[i1].Name); 
			ws.Write("\";\r\n"); 
			// The generated call passes the three arrays built above together with the caller's
			// paramValues to DPLayer.Get.
			ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n"); 
			}
			else
			{
			// The no-filter variant declares no parameter arrays, and its generated method ignores
			// any paramValues it receives.
			ws.Write("\r\n\t\t\tstring SPName = \""); 
			ws.EvaluateWrite( SysDic.Reports[i1].ProcessName); 
			ws.Write("\";\r\n"); 
			ws.Write("\t\t\tstring tableName = \""); 
			ws.EvaluateWrite( SysDic.Reports[i1].Name); 
			ws.Write("\";\r\n"); 
			ws.Write("\t\t\treturn(dp.Get(SPName,tableName));\r\n"); 
			ws.Write("\t\t\t\r\n"); 
			}
			ws.Write("\r\n\r\n"); 
			ws.Write("\r\n"); 
			ws.Write("\r\n"); 
			// Closes the generated method. The blank lines before it only space out the output.
			ws.Write("\t\t}\r\n"); 
			}
			// Closes the generated class and namespace. Close then ends the workspace, which is
			// the step that gives the file its content.
			ws.Write("\r\n\r\n"); 
			ws.Write("\t}\r\n"); 
			ws.Write("}\r\n"); 
			ws.Close();
    }

    /// <summary>
    /// This will Generate the DataAccess Code
    /// </summary>
    /// <returns>The final code is returned in an arraylist</returns>
    public System.Collections.ArrayList  RunExe( )
    {
			// ws is declared outside the try because its OutputCode is read after the try block
			// completes.
			EXEWorkSpace ws = new EXEWorkSpace();
      try
      {
			// The workspace is named BLReports.cs, matching the file name Run uses.
			ws.StartNewWorkSpace("BLReports.cs");
			ws.Write("using System;\r\n"); 
			ws.Write("using System.Data;\r\n"); 
			ws.Write("using System.Data.SqlClient;\r\n"); 
			ws.Write("using DataAccessProvider;\r\n"); 
			ws.Write("namespace BLProvider\r\n"); 
			ws.Write("{\r\n"); 
			ws.Write("\tpublic class BLReports\r\n"); 
			ws.Write("\t{\r\n"); 
			// The loop below repeats Run's generation step for step, so changes to the emitted
			// text belong in both places.
			for( int i1 = 0; i1 < SysDic.Reports.Count; i1++ )
			{
			ws.Write("\t\tpublic DataSet "); 
			ws.EvaluateWrite( SysDic.Reports[i1].Name); 
			ws.Write("(params object[] paramValues)\r\n"); 
			ws.Write("\t\t{\r\n"); 
			ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n"); 
			// Reports with filters get the parameter arrays, and reports without filters get the
			// two-argument Get.
			if( SysDic.Reports[i1].Filters.Count > 0 )
			{
			ws.Write("\r\n\t\t\tstring[] paramNames = new string[]{\r\n"); 
			for( int i2 = 0; i2 < SysDic.Reports[i1].Filters.Count; i2++ )
			{
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write("    \t\""); 
			ws.EvaluateWrite( SysDic.Reports[i1].Filters[i2].Parameter); 
			ws.Write("\"\r\n"); 
			}
			ws.Write("};\r\n"); 
			ws.Write("\r\n"); 
			ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{\r\n"); 
			for( int i2 = 0; i2 < SysDic.Reports[i1].Filters.Count; i2++ )
			{
			for( int i3 = 0; i3 < SysDic.BizEntities.Count; i3++ )
			{
			if( SysDic.BizEntities[i3].Name == SysDic.Reports[i1].Filters[i2].BizEntity )
			{
			// ID, PermissionID and UserID become BigInt, and other filters are resolved through
			// the entity's field DataType as in Run.
			if( SysDic.Reports[i1].Filters[i2].Parameter == "ID" || SysDic.Reports[i1].Filters[i2].Parameter == "PermissionID" || SysDic.Reports[i1].Filters[i2].Parameter == "UserID" )
			{
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write("    \tSqlDbType.BigInt\r\n"); 
			}
			else
			{
			for( int i4 = 0; i4 < SysDic.BizEntities[i3].Fields.Count; i4++ )
			{
			if( SysDic.BizEntities[i3].Fields[i4].Name == SysDic.Reports[i1].Filters[i2].BizField )
			{
			switch (SysDic.BizEntities[i3].Fields[i4].DataType)
			{
			case "String":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.NVarChar\r\n"); 
			break;
			case "Integer":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.Int\r\n"); 
			break;
			case "Float":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.Float\r\n"); 
			break;
			case "SmallInteger":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.SmallInt\r\n"); 
			break;
			case "BigInteger":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.BigInt\r\n"); 
			break;
			case "bit":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.Bit\r\n"); 
			break;
			case "DateTime":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.DateTime\r\n"); 
			break;
			case "Date":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.DateTime\r\n"); 
			break;
			case "Time":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.DateTime\r\n"); 
			break;
			case "Image":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \tSqlDbType.Image\r\n"); 
			break;
			}
			}
			ws.Write("\r\n\r\n"); 
			}
			}
			}
			}
			}
			ws.Write("\r\n };\r\n"); 
			ws.Write("\r\n"); 
			// The sizes come from the same lookup as the types: 0 for everything except String
			// fields, which take the field's Size.
			ws.Write("\t\t\t\t\tint[] paramSizes = new int[]{\r\n"); 
			for( int i2 = 0; i2 < SysDic.Reports[i1].Filters.Count; i2++ )
			{
			for( int i3 = 0; i3 < SysDic.BizEntities.Count; i3++ )
			{
			if( SysDic.BizEntities[i3].Name == SysDic.Reports[i1].Filters[i2].BizEntity )
			{
			if( SysDic.Reports[i1].Filters[i2].Parameter == "ID" || SysDic.Reports[i1].Filters[i2].Parameter == "PermissionID" || SysDic.Reports[i1].Filters[i2].Parameter == "UserID" )
			{
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" 0\r\n"); 
			}
			else
			{
			for( int i4 = 0; i4 < SysDic.BizEntities[i3].Fields.Count; i4++ )
			{
			if( SysDic.BizEntities[i3].Fields[i4].Name == SysDic.Reports[i1].Filters[i2].BizField )
			{
			switch (SysDic.BizEntities[i3].Fields[i4].DataType)
			{
			case "String":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t"); 
			ws.EvaluateWrite( SysDic.BizEntities[i3].Fields[i4].Size); 
			break;
			case "Integer":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t0\r\n"); 
			break;
			case "Float":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t0\r\n"); 
			break;
			case "SmallInteger":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t0\r\n"); 
			break;
			case "BigInteger":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t0\r\n"); 
			break;
			case "bit":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t0\r\n"); 
			break;
			case "DateTime":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t0\r\n"); 
			break;
			case "Date":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t0\r\n"); 
			break;
			case "Time":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t0\r\n"); 
			break;
			case "Image":
			if( i2 != 0 )
			{
			ws.Write(" , "); 
			}
			ws.Write(" \t0\r\n"); 
			break;
			}
			}
			ws.Write("\r\n\r\n"); 
			}
			}
			}
			}
			}
			ws.Write(" };\r\n"); 
			ws.Write("\t\t\t\r\n"); 
			ws.Write("\t\t\tstring SPName = \""); 
			// The stored procedure and table names come from the report's ProcessName and Name, as
			// in Run.
			ws.EvaluateWrite( SysDic.Reports[i1].ProcessName); 
			ws.Write("\";\r\n"); 
			ws.Write("\t\t\tstring tableName = \""); 
			ws.EvaluateWrite( SysDic.Reports[i1].Name); 
			ws.Write("\";\r\n"); 
			ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n"); 
			}
			else
			{
			ws.Write("\r\n\t\t\tstring SPName = \""); 
			ws.EvaluateWrite( SysDic.Reports[i1].ProcessName); 
			ws.Write("\";\r\n"); 
			ws.Write("\t\t\tstring tableName = \""); 
			ws.EvaluateWrite( SysDic.Reports[i1].Name); 
			ws.Write("\";\r\n"); 
			ws.Write("\t\t\treturn(dp.Get(SPName,tableName));\r\n"); 
			ws.Write("\t\t\t\r\n"); 
			}
			ws.Write("\r\n\r\n"); 
			ws.Write("\r\n"); 
			ws.Write("\r\n"); 
			ws.Write("\t\t}\r\n"); 
			}
			ws.Write("\r\n\r\n"); 
			ws.Write("\t}\r\n"); 
			ws.Write("}\r\n"); 
			// The workspace is closed before its OutputCode is returned below.
			ws.Close();
		}
		catch( System.Exception exc )
		{
			// On any exception, the method returns a list instead of generated code. The list
			// holds a fixed marker string first, then the exception message, then the stack trace.
			System.Collections.ArrayList al = new System.Collections.ArrayList();
			al.Add( "#$* Exception Occured *$#" );
			al.Add( exc.Message );
			al.Add( exc.StackTrace );
			return al;
		}
		// Reached only when generation finished without an exception, and returns the code
		// collected by the workspace.
		return ws.OutputCode;
    }
}
#endregion
}
