/*
 * Generates a T-SQL build script from the model held in SysDic. The script recreates the database
 * named by TemplateSettings[1] and creates one table per business entity, with GUID extended
 * properties, default constraints and foreign keys. It then adds fixed theme tables, theme
 * procedures and a navigation procedure, and finally inserts each entity's stored instance rows
 * inside one transaction. Each constructor builds SysDic once through FactorySystemDictionary, and
 * both generators only read it afterwards. Run writes the script to DataBase.sql in a given folder
 * through WorkSpace; RunExe emits the same statements through an EXEWorkSpace and returns its
 * OutputCode, or an error list if anything throws. GetFieldType and ProcessDefaultValue turn model
 * field types and default values into SQL text for both generators.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CaltaVio;
using SpritesLibrary.DrawingSurfaceControl;
using System.Xml.Serialization;
using System.Collections;
using CodeModifierLib;
//Start import definition
//End import definition

namespace QualeZo
{
       /// <summary>
       /// Holds the model built at construction and turns it into one SQL script per call of Run or
       /// RunExe; nothing in the class changes SysDic after the constructor.
       /// </summary>
       public class BizForgeDataBaseTemplateTemplate	
       {
	/// <summary>
	/// Model read by both generators: TemplateSettings gives the database name at index 1, and
	/// BizEntities gives the tables, fields, relations and seed rows in the order they are emitted.
	/// </summary>
	private SystemDic SysDic;
	private SpriteTreeView treeView;
	private ArrayList[] factorySettingsData;
	/// <summary>
	/// Smallest overload: GetSysDic gets only the tree view and factory settings. The other
	/// overloads also pass template settings and a progress form, and the longest adds project info
	/// and executor settings.
	/// </summary>
	public BizForgeDataBaseTemplateTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;
			FactorySystemDictionary FD=new FactorySystemDictionary();
			SysDic=FD.GetSysDic(treeView,factorySettingsData);
		}
	public BizForgeDataBaseTemplateTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData,ArrayList templateSettingsData,ProgressForms.ProgressFrm2 progreesFrm)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;
			FactorySystemDictionary FD=new FactorySystemDictionary();
			SysDic=FD.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm);
		}
	/// <summary>
	/// Each overload creates a FactorySystemDictionary just for this call and keeps only the SysDic
	/// it returns.
	/// </summary>
	public BizForgeDataBaseTemplateTemplate(SpriteTreeView	treeView,ArrayList[] factorySettingsData,ArrayList templateSettingsData,ProgressForms.ProgressFrm2 progreesFrm,ArrayList ProjectInfo,ArrayList executorSettingsData)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;
			FactorySystemDictionary FD=new FactorySystemDictionary();
			SysDic=FD.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm,ProjectInfo,executorSettingsData);
		}
	/// <summary>
	/// Writes the whole script synchronously. There is no try block, so any exception from the
	/// model, GetFieldType or the WorkSpace propagates to the caller and skips the Close call at
	/// the end.
	/// </summary>
	public void Run(string generation_path_to_go)
		{
		//path setting:
		generation_path_to_go += "\\";
		WorkSpace WS;
		//Start code generation

		WS=new WorkSpace(generation_path_to_go + "DataBase.sql");
		// Switching to master first lets the target database be dropped and recreated, after which
		// USE makes every later statement run inside it. GO is the batch separator read by sqlcmd
		// and Management Studio, not a T-SQL statement, so each GO ends the batch before the next
		// step.
		WS.Write("USE master;\r\n");
		WS.Write("if exists (Select * from master.dbo.sysdatabases where name='");
		// TemplateSettings[1] is pasted unquoted as the database name in all four places, so a
		// setting ShopDb gives drop database ShopDb and create DataBase ShopDb.
		WS.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
		WS.Write("')\r\n");
		WS.Write("drop database ");
		WS.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
		WS.Write("\r\nGO\r\n");
		WS.Write("create DataBase ");
		WS.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
		WS.Write("\r\nGO\r\n");
		WS.Write("use ");
		WS.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
		WS.Write(";\r\n");
		// Holds the column names already written for the current entity. It is cleared per entity,
		// so the same field name in two entities is fine, while a repeated name inside one entity
		// yields a single column.
		ArrayList aa=new ArrayList();
		
		for(int ii=0;ii<SysDic.BizEntities.Count;ii++)
		{
		aa.Clear();
		// Each entity's table is dropped if present and recreated, then tagged and constrained,
		// before the next entity in the list starts.
		WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[");
		WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
		WS.Write("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
		WS.Write("drop table [dbo].[");
		WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
		WS.Write("]\r\n");
		WS.Write("GO\r\n");
		WS.Write("CREATE TABLE [dbo].[");
		WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
		WS.Write("] (\r\n");
		// Every table gets a bigint identity primary key named ID; relational fields hold values
		// of this column from the related table, which is why they are typed bigint below.
		WS.Write("\t" + "[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY\r\n");

		
		for(int jj=0;jj<SysDic.BizEntities[ii].Fields.Count;jj++)
		{
		// Column rule: a relational field becomes a nullable bigint, a field with an empty
		// DefaultValue becomes a nullable column of the mapped type, and every other field becomes
		// NOT NULL. A null DefaultValue is not equal to "", so such a field also takes the NOT
		// NULL branch. Example: a Float field Price with default 0 gives [Price] float NOT NULL
		// here and DEFAULT(0) FOR [Price] in the constraint loop.
		if(SysDic.BizEntities[ii].Fields[jj].IsRelational)
		{
		if(!aa.Contains(SysDic.BizEntities[ii].Fields[jj].Name))
		{
		WS.Write("\r\n\t,[");
		WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].Name);
		WS.Write("] [bigint] NULL\r\n");

		aa.Add(SysDic.BizEntities[ii].Fields[jj].Name);
		}
		}
		else if(SysDic.BizEntities[ii].Fields[jj].DefaultValue=="")
		{
		if(!aa.Contains(SysDic.BizEntities[ii].Fields[jj].Name))
		{
		WS.Write("\r\n\t,[");
		WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].Name);
		WS.Write("] ");
		WS.EvaluateWrite(GetFieldType(SysDic.BizEntities[ii].Fields[jj].DataType, SysDic.BizEntities[ii].Fields[jj].Size));
		WS.Write(" NULL\r\n");

		aa.Add(SysDic.BizEntities[ii].Fields[jj].Name);
		}
		}
		else
		{
		if(!aa.Contains(SysDic.BizEntities[ii].Fields[jj].Name))
		{
		WS.Write("\r\n\t,[");
		WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].Name);
		WS.Write("] ");
		WS.EvaluateWrite(GetFieldType(SysDic.BizEntities[ii].Fields[jj].DataType, SysDic.BizEntities[ii].Fields[jj].Size));
		WS.Write(" NOT NULL\r\n");

		aa.Add(SysDic.BizEntities[ii].Fields[jj].Name);
}
		}
		}

		// Closes the column list. The GO ends the CREATE TABLE batch before the extended
		// properties and constraints below refer to the new table.
		WS.Write("\r\n) ON [PRIMARY]\r\n");
		WS.Write("GO\r\n");

		// Attaches the entity GUID to the table as an extended property named GUID, linking the
		// created table back to its model entity.
		WS.Write("EXEC sys.sp_addextendedproperty @name=N'GUID', @value=N'");
		WS.EvaluateWrite(SysDic.BizEntities[ii].GUID);
		WS.Write(" ' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'");
		WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
		WS.Write("'\r\n");

		// Walks all fields a second time, after the table exists, to tag each column with its
		// field GUID and to add defaults.
		for(int jj=0;jj<SysDic.BizEntities[ii].Fields.Count;jj++)
		{
			WS.Write("EXECUTE sp_addextendedproperty N'GUID', '");
			WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].GUID);
			WS.Write("', N'SCHEMA', N'dbo', N'TABLE', N'");
			WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
			WS.Write("', N'COLUMN', N'");
			WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].Name);
			WS.Write("'\r\n");

			// Only fields with a non-empty DefaultValue get a constraint, named
			// DF_<Entity>_<Field>. Example: entity Invoice, String field Status, default New gives
			// ALTER TABLE dbo.Invoice ADD CONSTRAINT DF_Invoice_Status DEFAULT('New') FOR
			// [Status].
			if(SysDic.BizEntities[ii].Fields[jj].DefaultValue!="")
			{
			WS.Write("ALTER TABLE dbo.");
			WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
			WS.Write(" ADD CONSTRAINT DF_");
			WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
			WS.Write("_");
			WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].Name);
			WS.Write(" DEFAULT(");
			WS.EvaluateWrite(ProcessDefaultValue(SysDic.BizEntities[ii].Fields[jj].DataType, SysDic.BizEntities[ii].Fields[jj].DefaultValue));
			WS.Write(") FOR [");
			WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].Name);
			WS.Write("]\r\n");
			}
		}

		//foreign keys constraints
		
		for(int jj=0;jj<SysDic.BizEntities[ii].Fields.Count;jj++)
		{
		// Each relational field adds a foreign key from its column to the ID of RelatedBizEntity,
		// and deleting a parent row cascades to the child rows. The empty CATCH discards the
		// errors it catches, so a constraint that cannot be added does not stop the script. The
		// name is FK_<Entity>_<Related>, so when two relational fields point to the same entity
		// they share a name, and only the first ALTER can succeed.
		if(SysDic.BizEntities[ii].Fields[jj].IsRelational)
		{
		WS.Write("\r\nBegin Try\r\n");
		WS.Write("ALTER TABLE dbo.");
		WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
		WS.Write(" ADD CONSTRAINT\r\n");
		WS.Write("\tFK_");
		WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
		WS.Write("_");
		WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].RelatedBizEntity.Name);
		WS.Write(" FOREIGN KEY\r\n");
		WS.Write("\t([");
		WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].Name);
		WS.Write("]) REFERENCES dbo.");
		WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].RelatedBizEntity.Name);
		WS.Write(" (ID) ON UPDATE  NO ACTION ON DELETE  CASCADE\r\n");
		WS.Write("End Try Begin Catch End Catch;\r\n");
		}
		}
		}
		//===================================================================================
		//تم وضع التيبولز الخاصة بالثيمز في الداتا بيز
		//===================================================================================
		WS.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Themes]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
		WS.Write("drop table [dbo].[Themes]\r\n");
		WS.Write("GO\r\n");
		// Default is bracketed because it is a reserved word in T-SQL.
		WS.Write("CREATE TABLE dbo.[Themes](\r\n");
		WS.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
		WS.Write("[Name] nvarchar(50) NULL,\r\n");
		WS.Write("[Default] bit NULL) ON [PRIMARY]\r\n");
		WS.Write("GO\r\n");
		//===================================================================================
		WS.Write("---------------------------------------------------------------------------------------------------------------------------------------\r\n");

		WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ThemeColors]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
		WS.Write("drop table [dbo].[ThemeColors]\r\n");
		WS.Write("GO\r\n");
		
		// ThemeColors keeps one row per theme, linked by ThemeID to Themes.ID. No foreign key is
		// declared between the two tables, so DeleteTheme removes both sides itself. The CREATE
		// puts GrdHBack last, but every insert and update names its columns, so column order does
		// not matter.
		WS.Write("CREATE TABLE dbo.[ThemeColors](\r\n");
		WS.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
		WS.Write("[ThemeID] bigint NULL,\r\n");
		WS.Write("[NavColor1] nvarchar(100) NULL,\r\n");
		WS.Write("[NavColor2] nvarchar(100) NULL,\r\n");
		WS.Write("[LstBack] nvarchar(100) NULL,\r\n");
		WS.Write("[ShrtColor] nvarchar(100) NULL,\r\n");
		WS.Write("[FrmColor1] nvarchar(100) NULL,\r\n");
		WS.Write("[FrmColor2] nvarchar(100) NULL,\r\n");
		WS.Write("[Header1] nvarchar(100) NULL,\r\n");
		WS.Write("[Header2] nvarchar(100) NULL,\r\n");
		WS.Write("[LabelBtnHover] nvarchar(100) NULL,\r\n");
		WS.Write("[FrmForeD] nvarchar(100) NULL,\r\n");
		WS.Write("[FrmForeL] nvarchar(100) NULL,\r\n");
		WS.Write("[SrchBtnBack] nvarchar(100) NULL,\r\n");
		WS.Write("[SrchPBack] nvarchar(100) NULL,\r\n");
		WS.Write("[DataBtnBack] nvarchar(100) NULL,\r\n");
		WS.Write("[PnlBack] nvarchar(100) NULL,\r\n");
		WS.Write("[GrdHBack] nvarchar(100) NULL) ON [PRIMARY]\r\n");
		WS.Write("GO\r\n");
		// On the freshly created Themes table the identity starts at 1, so Blue, Green and Orange
		// receive IDs 1, 2 and 3 in this insert order. The literal ThemeID values in the
		// ThemeColors inserts and the WHERE clauses of RestoreDefaults depend on that order. Blue
		// is the only theme with Default set to 1.
		WS.Write("Insert Into Themes ([Name],[Default]) values('Blue',1)\r\n");
		WS.Write("Insert Into ThemeColors( ThemeID, NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack    ) Values(1 ,'ff0d6aad'  ,'ff60ade9'   ,'ffdcdce1' ,'ffc1def5'  ,'ff6fb5e6'   ,'ffcfebfc'   ,'ff609fd0','ff025cab'   ,'ffcfa6d6'   ,'ff162981'   ,'White'   ,'ffcaeff5'  , 'ff94e1eb' ,'ff4280d5' ,'ffb4dcf6' ,'ffe2f3fd' )\r\n");

		WS.Write("Insert Into Themes ([Name],[Default]) values('Green',0)\r\n");
		WS.Write("Insert Into ThemeColors( ThemeID, NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack    ) Values(2 ,'ff7fc890'  ,'ff328945'   ,'ffd8efe7' ,'ffc8e8d3'  ,'ff8dd09d'   ,'ffdaf1dd'   ,'ff78b58b','26863e'   ,'fffaf1e0'   ,'ff217436'   ,'White'   ,'ffd4ead3'  , 'ffb9d8af' ,'ff64b283' ,'ffdcf1e1' ,'ffd4ead3' )\r\n");
 		
		// The text after -- is a T-SQL line comment that ends at the line break, so the wide
		// padding and the column list there do not change the insert.
		WS.Write("Insert Into Themes ([Name],[Default]) values('Orange',0)                                                                                                                                                                                                               -- NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack\r\n" );
		WS.Write("Insert Into ThemeColors( ThemeID, NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack    ) Values(3 ,'fff8b98b'  ,'fffa8c3a'   ,'fffaf1e0' ,'fffbcead'  ,'fffaa769'   ,'fffdcdaa'   ,'ffc65c06','ffe36a11'   ,'fffaf1e0'   ,'ffc65c05'   ,'White'   ,'ffffe4d3'  , 'ffffb482' ,'fffcb27c' ,'fff9a565' ,'fffee5d1' )\r\n");

		//===================================================================================
		WS.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");



		// Each theme procedure is dropped if present and then recreated. A GO comes before each
		// CREATE PROCEDURE because that statement must be the first in its batch.
		WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[AddTheme]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
		WS.Write("drop procedure [dbo].[AddTheme]\r\n");
		WS.Write("GO\r\n");
		WS.Write("CREATE PROCEDURE dbo.AddTheme\r\n");
		WS.Write("    @Name nvarchar(100),\r\n");
		WS.Write("	@NavColor1 nvarchar(100) ,\r\n");
		WS.Write("	@NavColor2  nvarchar(100) ,\r\n");
		WS.Write("	@LstBack  nvarchar(100) ,\r\n");
		WS.Write("	@ShrtColor  nvarchar(100) ,\r\n");
		WS.Write("	@FrmColor1  nvarchar(100) ,\r\n");
		WS.Write("	@FrmColor2  nvarchar(100) ,\r\n");
		WS.Write("	@Header1  nvarchar(100) ,\r\n");
		WS.Write("	@Header2  nvarchar(100) ,\r\n");
		WS.Write("	@LabelBtnHover  nvarchar(100) ,\r\n");
		WS.Write("	@FrmForeD  nvarchar(100) ,\r\n");
		WS.Write("	@FrmForeL  nvarchar(100) ,\r\n");
		WS.Write("	@SrchBtnBack  nvarchar(100) ,\r\n");
		WS.Write("	@SrchPBack  nvarchar(100) ,\r\n");
		WS.Write("	@GrdHBack  nvarchar(100) ,\r\n");
		WS.Write("	@DataBtnBack  nvarchar(100) ,\r\n");
		WS.Write("	@PnlBack  nvarchar(100)\r\n");
		WS.Write("AS\r\n");
		// Inside one transaction, a name not yet in Themes gets a new row, @@IDENTITY supplies its
		// new ID, and a colors row is inserted with that ID. If the name already exists, nothing
		// is inserted and a one-row result with indication '0' and a message is returned instead;
		// the transaction commits in both cases. A new theme's Default column is left NULL.
		WS.Write("Begin transaction\r\n");
		WS.Write("declare @ThemeID bigint\r\n");
		WS.Write("if (select ID from Themes where Name = @Name) is null\r\n");
		WS.Write("begin\r\n");
		WS.Write("insert into Themes(Name)values(@Name)\r\n");
		WS.Write("set  @ThemeID = @@IDENTITY\r\n");
		WS.Write("Insert Into ThemeColors( ThemeID, NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack    ) Values(@ThemeID,@NavColor1  ,@NavColor2   ,@LstBack      ,@ShrtColor   ,@FrmColor1   ,@FrmColor2   ,@Header1,@Header2   ,@LabelBtnHover   ,@FrmForeD   ,@FrmForeL   ,@SrchBtnBack   ,@SrchPBack   ,@GrdHBack   ,@DataBtnBack   ,@PnlBack    )\r\n");
		WS.Write("end\r\n");
		WS.Write("else\r\n");
		WS.Write("begin\r\n");
		WS.Write("select '0' as indication ,' Duplicate in Theme Name' as Message\r\n");
		WS.Write("end\r\n");
		WS.Write("Commit\r\n");
		WS.Write("Return\r\n");
		WS.Write("GO\r\n");
		WS.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");



		WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[DeleteTheme]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
		WS.Write("drop procedure [dbo].[DeleteTheme]\r\n");
		WS.Write("GO\r\n");
		WS.Write("CREATE PROCEDURE dbo.DeleteTheme\r\n");
		WS.Write("	@ThemeID bigint\r\n");
		WS.Write("AS\r\n");
		// Removes the theme and its color rows together; an unknown ID deletes nothing and raises
		// no error.
		WS.Write("Begin transaction\r\n");
		WS.Write("Delete from Themes where ID = @ThemeID\r\n");
		WS.Write("Delete from ThemeColors where ThemeID = @ThemeID\r\n");
		WS.Write("Commit\r\n");
		WS.Write("Return\r\n");
		WS.Write("GO\r\n");
		WS.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");



		WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[EditTheme]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
		WS.Write("drop procedure [dbo].[EditTheme]\r\n");
		WS.Write("GO\r\n");
		WS.Write("CREATE PROCEDURE dbo.EditTheme\r\n");
		WS.Write("    @ThemeID bigint,\r\n");
		WS.Write("    @Name nvarchar(100) ,\r\n");		
		WS.Write("	@NavColor1 nvarchar(100) ,\r\n");
		WS.Write("	@NavColor2  nvarchar(100) ,\r\n");
		WS.Write("	@LstBack  nvarchar(100) ,\r\n");
		WS.Write("	@ShrtColor  nvarchar(100) ,\r\n");
		WS.Write("	@FrmColor1  nvarchar(100) ,\r\n");
		WS.Write("	@FrmColor2  nvarchar(100) ,\r\n");
		WS.Write("	@Header1  nvarchar(100) ,\r\n");
		WS.Write("	@Header2  nvarchar(100) ,\r\n");
		WS.Write("	@LabelBtnHover  nvarchar(100) ,\r\n");
		WS.Write("	@FrmForeD  nvarchar(100) ,\r\n");
		WS.Write("	@FrmForeL  nvarchar(100) ,\r\n");
		WS.Write("	@SrchBtnBack  nvarchar(100) ,\r\n");
		WS.Write("	@SrchPBack  nvarchar(100) ,\r\n");
		WS.Write("	@GrdHBack  nvarchar(100) ,\r\n");
		WS.Write("	@DataBtnBack  nvarchar(100) ,\r\n");
		WS.Write("	@PnlBack  nvarchar(100)\r\n");
		WS.Write("AS\r\n");
		WS.Write("Begin transaction\r\n");
		// The name check looks only at other themes, so keeping a theme's own name passes. On a
		// clash nothing is updated, and the same indication result as AddTheme is returned.
		WS.Write("if (select ID from Themes where Name = @Name and ID <> @ThemeID) is null\r\n");
		WS.Write("begin\r\n");
		WS.Write("update ThemeColors set NavColor1 = @NavColor1 , NavColor2=@NavColor2   , LstBack =@LstBack    , ShrtColor=@ShrtColor   , FrmColor1=@FrmColor1   ,FrmColor2=@FrmColor2   , Header1= @Header1, Header2= @Header2   , LabelBtnHover =@LabelBtnHover  , FrmForeD=@FrmForeD   , FrmForeL=@FrmForeL   , SrchBtnBack=@SrchBtnBack   , SrchPBack=@SrchPBack   , GrdHBack=@GrdHBack  , DataBtnBack=@DataBtnBack   , PnlBack=@PnlBack\r\n");
		WS.Write("where themeid = @ThemeID\r\n");
		WS.Write("update Themes set Name = @Name where id = @ThemeID\r\n");
		WS.Write("end\r\n");
		WS.Write("else\r\n");
		WS.Write("begin\r\n");
		WS.Write("select '0' as indication ,' Duplicate in Theme Name' as Message\r\n");
		WS.Write("end\r\n");
		WS.Write("Commit\r\n");
		WS.Write("Return\r\n");
		WS.Write("GO\r\n");
		WS.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");



		WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SetDefaultTheme]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
		WS.Write("drop procedure [dbo].[SetDefaultTheme]\r\n");
		WS.Write("GO\r\n");
		// When @ThemeID matches no row, the EXISTS test is false for every row, so no flag changes
		// and the current default stays in place.
		WS.Write("CREATE PROCEDURE dbo.SetDefaultTheme\r\n");
		WS.Write(" @ThemeID bigint\r\n");
		WS.Write("As\r\n");
		// The given theme's flag is set and every other theme's flag is cleared.
		WS.Write("update Themes set [Default] = case when ID = @ThemeID then 1 else 0 end where exists (select ID from Themes where ID = @ThemeID)\r\n");
		WS.Write("Return\r\n");
		WS.Write("GO\r\n");
		WS.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");



		// Returns ID, Name and Default for every theme, so a caller can find the default theme by
		// its flag.
		WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectAllThemes]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
		WS.Write("drop procedure [dbo].[SelectAllThemes]\r\n");
		WS.Write("GO\r\n");
		WS.Write("CREATE PROCEDURE dbo.SelectAllThemes\r\n");
		WS.Write("As\r\n");
		WS.Write("Select *\r\n");
		WS.Write("From Themes\r\n");
		WS.Write("Return\r\n");
		WS.Write("GO\r\n");
		WS.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");



		// Rewrites the color rows of themes 1 to 3 with exactly the values seeded above, and
		// leaves names, Default flags and any added themes alone. A change to a seed color must be
		// repeated here to keep the two in line.
		WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[RestoreDefaults]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
		WS.Write("drop procedure [dbo].[RestoreDefaults]\r\n");
		WS.Write("GO\r\n");
		WS.Write("CREATE PROCEDURE dbo.RestoreDefaults\r\n");
		WS.Write("As\r\n");
		WS.Write("update ThemeColors set NavColor1 = 'ff0d6aad' , NavColor2 = 'ff60ade9'   , LstBack  ='ffdcdce1'    , ShrtColor='ffc1def5'    , FrmColor1 ='ff6fb5e6'   ,FrmColor2 ='ffcfebfc'   , Header1 ='ff609fd0',Header2 ='ff025cab'   , LabelBtnHover ='ffcfa6d6'    , FrmForeD ='ff162981'   , FrmForeL ='White'    , SrchBtnBack ='ffcaeff5'   , SrchPBack ='ff94e1eb'   , GrdHBack ='ff4280d5'  , DataBtnBack ='ffb4dcf6'   , PnlBack='ffe2f3fd'\r\n");
		WS.Write("where ThemeID = 1\r\n");

		WS.Write("update ThemeColors set NavColor1 = 'ff7fc890' , NavColor2 = 'ff328945'   , LstBack  ='ffd8efe7'    , ShrtColor='ffc8e8d3'    , FrmColor1 ='ff8dd09d'   ,FrmColor2 ='ffdaf1dd'   , Header1 ='ff78b58b',Header2 ='26863e'   , LabelBtnHover ='fffaf1e0'    , FrmForeD ='ff217436'   , FrmForeL ='White'    , SrchBtnBack ='ffd4ead3'   , SrchPBack ='ffb9d8af'   , GrdHBack ='ff64b283'  , DataBtnBack ='ffdcf1e1'   , PnlBack='ffd4ead3'\r\n");
		WS.Write("where ThemeID = 2\r\n");

		WS.Write("update ThemeColors set NavColor1 = 'fff8b98b' , NavColor2 = 'fffa8c3a'   , LstBack  ='fffaf1e0'    , ShrtColor='fffbcead'    , FrmColor1 ='fffaa769'   ,FrmColor2 ='fffdcdaa'   , Header1 ='ffc65c06',Header2 ='ffe36a11'   , LabelBtnHover ='fffaf1e0'    , FrmForeD ='ffc65c05'   , FrmForeL ='White'    , SrchBtnBack ='ffffe4d3'   , SrchPBack ='ffffb482'   , GrdHBack ='fffcb27c'  , DataBtnBack ='fff9a565'   , PnlBack='fffee5d1'\r\n");
		WS.Write("where ThemeID = 3\r\n");
		WS.Write("Return\r\n");
		WS.Write("GO\r\n");
		WS.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");



		// The join returns the colors row together with its Themes row. Both tables have an ID
		// column, so the result holds two columns named ID; an unknown ID returns an empty result.
		WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectThemeWhereID]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
		WS.Write("drop procedure [dbo].[SelectThemeWhereID]\r\n");
		WS.Write("GO\r\n");
		WS.Write("CREATE PROCEDURE dbo.SelectThemeWhereID\r\n");
		WS.Write("   @ThemeID bigint\r\n");
		WS.Write("As\r\n");
		WS.Write("Select *\r\n");
		WS.Write("From ThemeColors inner join themes on themes.id = themeid where ThemeId = @ThemeID\r\n");
		WS.Write("Return\r\n");
		WS.Write("GO\r\n");
		WS.Write("---------------------------------------------------------------\r\n");

		// Navigation helper for browsing any table one record at a time. It returns one row with
		// ID (the target record), ROWID (its 1-based position by ascending ID) and OfCount (the
		// number of rows counted).
		WS.Write("CREATE PROCEDURE [dbo].[CCC_GetByBindingNavigator]\r\n");
		WS.Write("	@TableName varchar(100), @ColIDName varchar(100),\r\n");
		WS.Write("	@ID bigint , @StepMode int\r\n");
		WS.Write("As\r\n");
		WS.Write("declare @scs nvarchar(4000)\r\n");
		WS.Write("declare @tbl nvarchar(258)\r\n");
		WS.Write("declare @col nvarchar(258)\r\n");
		// QUOTENAME brackets the table and column names before they are pasted into the dynamic
		// statement, so Customers becomes [Customers].
		WS.Write("SET @tbl = QUOTENAME(@TableName)\r\n");
		WS.Write("SET @col = QUOTENAME(@ColIDName)\r\n");
		// Variables used inside EXECUTE must be declared in the dynamic text, because the
		// procedure's own variables are not visible there. @ID is copied in as a literal through
		// CONVERT.
		WS.Write("SET @scs= 'declare @count bigint '\r\n");
		WS.Write("SET @scs =@scs +' declare @minID bigint '\r\n");
		WS.Write("SET @scs =@scs +' declare @maxID bigint '\r\n");
		WS.Write("SET @scs =@scs +' declare @ID bigint '\r\n");
		WS.Write("SET @scs =@scs +' set  @ID = '+CONVERT(varchar(50),@ID)\r\n");
		WS.Write("SET @scs =@scs +' SELECT @count=COUNT(*), @minID=MIN(' + @tbl+ '.'+@col+ '), @maxID=MAX(' + @tbl+ '.'+@col+ ') FROM '+@tbl\r\n");
		// For the Users table, both the count/min/max query and the numbered list keep only rows
		// with IsSalesman = 1, so positions and counts refer to that subset.
		WS.Write("if @TableName = 'Users'\r\n");
		WS.Write("begin\r\n");
		WS.Write("SET @scs = @scs + ' where [Users].IsSalesman = 1'\r\n");
		WS.Write("end\r\n");
		WS.Write("SET @scs =@scs +' set @count=isnull(@count,0) '\r\n");
		// ROW_NUMBER over ascending ID numbers the rows as they go into #tmp; ROWID is the
		// position within that order.
		WS.Write("SET  @scs =@scs + 'SELECT ROW_NUMBER() OVER (ORDER BY ' + @tbl+ '.'+@col+ ' ASC) AS ROWID ,' + @tbl+ '.'+@col+' AS ID'\r\n");
		WS.Write("SET @scs = @scs + ' INTO #tmp  FROM  '+@tbl +' '\r\n");
		WS.Write("if @TableName = 'Users'\r\n");
		WS.Write("begin\r\n");
		WS.Write("SET @scs = @scs + ' where [Users].IsSalesman = 1'\r\n");
		WS.Write("end\r\n");
		WS.Write("SET @scs = @scs + ' ORDER BY ' + @tbl+ '.'+@col+' ASC '\r\n");
		// Step modes: 0 current ID, 1 first, 2 previous, 3 next, 4 last, 5 new. Previous at the
		// smallest ID, next at the largest ID, and mode 5 all return ID 0 with ROWID count+1, one
		// past the last record. Example with IDs 3, 7, 9: @ID 7 and mode 3 give ID 9, ROWID 3,
		// OfCount 3, while @ID 9 and mode 3 give 0, 4, 3. Any other mode adds no final SELECT, so
		// no row is returned.
		WS.Write("IF @StepMode <> 5 --New Item\r\n");
		WS.Write("begin\r\n");
		WS.Write("-- where UName = 'Admin'\r\n");
		// Mode 0 returns no row when @ID is not in the numbered list, for example a Users row that
		// is not a salesman.
		WS.Write("IF  @StepMode = 0 --ThisID\r\n");
		WS.Write("BEGIN\r\n");
		WS.Write("	SET @scs =@scs + ' SELECT TOP 1 ID ,ROWID, @count as OfCount FROM  #tmp '\r\n");
		WS.Write("	SET @scs = @scs + ' WHERE ID =@ID '\r\n");
		WS.Write("END\r\n");
		WS.Write("ELSE IF  @StepMode = 1 --FirstItem\r\n");
		WS.Write("BEGIN\r\n");
		WS.Write("	SET @scs =@scs + ' SELECT TOP 1 ID ,ROWID, @count as OfCount FROM  #tmp '\r\n");
		WS.Write("	SET @scs = @scs + ' ORDER BY ID  ASC '\r\n");
		WS.Write("END\r\n");
		WS.Write("ELSE IF @StepMode = 2 --Pre Item\r\n");
		WS.Write("BEGIN\r\n");
		WS.Write("	");
		WS.Write("	SET @scs =@scs + ' if(@ID=@minID) Begin SELECT  0 as ID ,(@count+1) as ROWID, @count as OfCount  end   '\r\n");
		WS.Write("	SET @scs =@scs + ' else begin SELECT TOP 1 ID ,ROWID, @count as OfCount FROM  #tmp '\r\n");
		WS.Write("	SET @scs = @scs + ' WHERE ID  < @ID'\r\n");
		WS.Write("	SET @scs = @scs + ' ORDER BY ID  DESC  end'\r\n");
		WS.Write("END\r\n");
		WS.Write("ELSE IF @StepMode = 3 --Next Item\r\n");
		WS.Write("BEGIN\r\n");
		WS.Write("SET @scs =@scs + ' if(@ID=@maxID) Begin SELECT  0 as ID ,(@count+1) as ROWID, @count as OfCount  end   '\r\n");
		WS.Write("	SET @scs =@scs + ' else begin SELECT TOP 1 ID ,ROWID, @count as OfCount FROM  #tmp '\r\n");
		WS.Write("	SET @scs = @scs + ' WHERE ID  > @ID'\r\n");
		WS.Write("	SET @scs = @scs + ' ORDER BY ID  ASC  end'\r\n");
		WS.Write("END\r\n");
		WS.Write("ELSE IF @StepMode = 4 --Last Item\r\n");
		WS.Write("BEGIN\r\n");
		WS.Write("	SET @scs =@scs + ' SELECT TOP 1 ID ,ROWID, @count as OfCount FROM  #tmp '\r\n");
		WS.Write("	SET @scs = @scs + ' ORDER BY ID  DESC  '\r\n");
		WS.Write("END\r\n");
		WS.Write("END\r\n");
		WS.Write("ELSE\r\n");
		WS.Write("BEGIN\r\n");
		WS.Write("SET @scs =@scs + ' SELECT  0 as ID ,(@count+1) as ROWID, @count as OfCount '\r\n");
		WS.Write("END\r\n");
		WS.Write("Execute(@scs)\r\n");
		WS.Write("Return\r\n");

		WS.Write("GO\r\n");
		WS.Write("---------------------------------------------------------------\r\n");

		// Seed rows for every entity whose HasInstances equals 1 go inside one transaction, closed
		// by the Commit written after the loop.
		WS.Write("Begin Transaction\r\n");

		
		for(int ii=0;ii<SysDic.BizEntities.Count;ii++)
		{
		if(SysDic.BizEntities[ii].HasInstances==1)
		{
		// IDENTITY_INSERT lets the rows carry explicit values for the identity column, which needs
		// the explicit column list built below. SQL Server allows it on only one table per session
		// at a time, so it is switched OFF again before the next entity.
		WS.Write("\r\nSET IDENTITY_INSERT dbo.[");
		WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
		WS.Write("] ON\r\n");

		for(int jj=0;jj<SysDic.BizEntities[ii].Instances.Rows.Count;jj++)
		{
		WS.Write("\r\nINSERT INTO [");
		WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
		WS.Write("](\r\n");

		// Each column name is bracketed and followed by a comma, and the last one by the closing
		// parenthesis. Example for columns ID, Name, Active: [ID],[Name],[Active]) with a line
		// break before each name.
		for(int kk=0;kk<SysDic.BizEntities[ii].Instances.Columns.Count;kk++)
		{
		WS.Write("\r\n[" );
		WS.EvaluateWrite(SysDic.BizEntities[ii].Instances.Columns[kk].ColumnName);WS.Write("]");
		
		if(kk==SysDic.BizEntities[ii].Instances.Columns.Count-1) 
		{
			WS.Write(")");
		} 
		else 
		{
			WS.Write(",");
		}
		}
		WS.Write("\r\nValues(\r\n");

		// Values follow the same column order as the names. Example: a row 5, O'Neil, true for ID
		// (long), Name (string) and Active (bool) is written as 5,N'O''Neil',1).
		for(int kk=0; kk<SysDic.BizEntities[ii].Instances.Columns.Count; kk++ )
		{
				//bool
				if(SysDic.BizEntities[ii].Instances.Columns[kk].DataType==typeof(bool)) 
				{
					// A bool cell gives 1 only when its text is "True"; False and DBNull, whose
					// text is empty, both give 0.
					if(SysDic.BizEntities[ii].Instances.Rows[jj][kk].ToString()=="True")
					{
						WS.Write("\r\n1");
						if(kk==SysDic.BizEntities[ii].Instances.Columns.Count-1) 
						{
							WS.Write(")");
						} 
						else 
						{
							WS.Write(",");
						}
					}
					else
					{
						WS.Write("\r\n0");
						if(kk==SysDic.BizEntities[ii].Instances.Columns.Count-1) 
						{
							WS.Write(")");
						} 
						else 
						{
							WS.Write(",");
						}
					}

				}
				else  //all except bool
				{
						// String and DateTime values get the N'...' wrapper, so a DBNull in such a
						// column is written as N'' rather than NULL. DateTime text comes from
						// DateTime.ToString(), so its format follows the current culture of the
						// generating process.
						if(SysDic.BizEntities[ii].Instances.Columns[kk].DataType==typeof(string)||SysDic.BizEntities[ii].Instances.Columns[kk].DataType==typeof(System.DateTime)) 
						{
							WS.EvaluateWrite("N'");
						}	
						// Quotes are doubled in every non-bool value. Numbers and other types are
						// written unquoted, and a null value of those types is written as NULL.
						WS.EvaluateWrite((SysDic.BizEntities[ii].Instances.Rows[jj][kk] is DBNull && SysDic.BizEntities[ii].Instances.Columns[kk].DataType!=typeof(string) && SysDic.BizEntities[ii].Instances.Columns[kk].DataType!=typeof(System.DateTime)) ? "NULL" : SysDic.BizEntities[ii].Instances.Rows[jj][kk].ToString().Replace("'", "''"));
						if(SysDic.BizEntities[ii].Instances.Columns[kk].DataType==typeof(string)||SysDic.BizEntities[ii].Instances.Columns[kk].DataType==typeof(System.DateTime)) 
						{
							WS.EvaluateWrite("'");
						}
						if(kk==SysDic.BizEntities[ii].Instances.Columns.Count-1) 
						{
							WS.Write(")");
						} 
						else 
						{
							WS.Write(",");
						}
				}

		}

		}
		// Turns identity insertion off for this entity before the next entity can switch it on for
		// its own table.
		WS.Write("\r\nSET IDENTITY_INSERT dbo.[");
		WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
		WS.Write("] OFF\r\n");

		}
		}
		// Commits the seed transaction begun before the entity loop; it is written even when no
		// entity has instances.
		WS.Write("\r\nCommit\r\n");

		// Finishes the WorkSpace for DataBase.sql; this is reached only if every step above
		// succeeded.
		WS.Close();
		//End code generation
		}
	/// <summary>
	/// Maps a model type name to an SQL type by its index in tp, taking the entry at the same index
	/// in db. String is handled first so the size can be appended: String with size 50 gives
	/// nvarchar(50), Date and Time both give datetime, and Integer gives int. Matching is
	/// case-sensitive. A name not in tp makes IndexOf return -1, and db[-1] throws
	/// IndexOutOfRangeException, which ends Run or becomes RunExe's error list.
	/// </summary>
	string GetFieldType(string datatype, long size)
		{
		string[] tp=new string[]{"Integer","SmallInteger","BigInteger","DateTime","Date","Time","Float",
				"String","bit","Image"};
		
		string[] db=new string[]{"int","smallint","bigint","datetime","datetime","datetime","float","nvarchar",
				"bit","image"};
		if(datatype!="String") return db[Array.IndexOf(tp, datatype)];
		return "nvarchar("+ size.ToString()+")";
		}
	/// <summary>
	/// Turns a field's default into literal SQL for the DEFAULT(...) clause. String, DateTime, Date
	/// and Time values are quoted with inner quotes doubled, so O'K becomes 'O''K' and a null
	/// default becomes ''. bit values are normalized, and any other type passes through unchanged,
	/// for example 5 for an Integer field, so it must already be valid SQL.
	/// </summary>
	string ProcessDefaultValue(string dataType, string DefaultValue)
		{
		if(dataType=="String"||dataType=="DateTime"||dataType=="Date"||dataType=="Time")
			{
			return "'"+(DefaultValue ?? "").Replace("'", "''")+"'";
			}
		else if(dataType=="bit")
			{
			// After trimming, "true" in any case, or "1", gives 1; anything else gives 0.
			if(DefaultValue.Trim().ToLower()=="true" || DefaultValue.Trim()=="1")
			{
			return "1";
			}
			return "0";
			}
		return DefaultValue;
		}
	/// <summary>
	/// Produces the same statements as Run through an EXEWorkSpace started with the name
	/// DataBase.sql, and returns its OutputCode. Unlike Run, every exception is caught and returned
	/// as a list, so a caller must check the first element for the marker string before treating
	/// the result as output.
	/// </summary>
	public ArrayList RunExe()
		{
			//Start code generation
			EXEWorkSpace WS;
			WS=new EXEWorkSpace();
			// Everything up to Close sits in one try block, so a failure at any point, including
			// an unknown field type in GetFieldType, returns the error list instead of the partial
			// output.
			try
			{
			WS.StartNewWorkSpace("DataBase.sql");
			WS.Write("USE master;\r\n");
			WS.Write("if exists (Select * from master.dbo.sysdatabases where name='");
			WS.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
			WS.Write("')\r\n");
			WS.Write("drop database ");
			WS.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
			WS.Write("\r\nGO\r\n");
			WS.Write("create DataBase ");
			WS.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
			WS.Write("\r\nGO\r\n");
			WS.Write("use ");
			WS.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
			WS.Write(";\r\n");
			// Same per-entity list of written column names as in Run, cleared at the start of each
			// entity so that duplicates are dropped only within one table.
			ArrayList aa=new ArrayList();

			for(int ii=0;ii<SysDic.BizEntities.Count;ii++)
			{
				aa.Clear();
				WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[");
				WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
				WS.Write("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
				WS.Write("drop table [dbo].[");
				WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
				WS.Write("]\r\n");
				WS.Write("GO\r\n");
				WS.Write("CREATE TABLE [dbo].[");
				WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
				WS.Write("] (\r\n");
				WS.Write("\t" + "[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY\r\n");


				for(int jj=0;jj<SysDic.BizEntities[ii].Fields.Count;jj++)
				{
				// Same three-way column rule as in Run: relational fields are nullable bigint,
				// fields with an empty default are nullable, and fields with a default are NOT
				// NULL and get a DF_ constraint in the loop after the table batch.
				if(SysDic.BizEntities[ii].Fields[jj].IsRelational)
				{
				if(!aa.Contains(SysDic.BizEntities[ii].Fields[jj].Name))
				{
				WS.Write("\r\n\t,[");
				WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].Name);
				WS.Write("] [bigint] NULL\r\n");

				aa.Add(SysDic.BizEntities[ii].Fields[jj].Name);
				}
				}
				else if(SysDic.BizEntities[ii].Fields[jj].DefaultValue=="")
				{
				if(!aa.Contains(SysDic.BizEntities[ii].Fields[jj].Name))
				{
				WS.Write("\r\n\t,[");
				WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].Name);
				WS.Write("] ");
				WS.EvaluateWrite(GetFieldType(SysDic.BizEntities[ii].Fields[jj].DataType, SysDic.BizEntities[ii].Fields[jj].Size));
				WS.Write(" NULL\r\n");

				aa.Add(SysDic.BizEntities[ii].Fields[jj].Name);
				}
				}
				else
				{
				if(!aa.Contains(SysDic.BizEntities[ii].Fields[jj].Name))
				{
				WS.Write("\r\n\t,[");
				WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].Name);
				WS.Write("] ");
				WS.EvaluateWrite(GetFieldType(SysDic.BizEntities[ii].Fields[jj].DataType, SysDic.BizEntities[ii].Fields[jj].Size));
				WS.Write(" NOT NULL\r\n");
				
				aa.Add(SysDic.BizEntities[ii].Fields[jj].Name);
				}
				}
				}

				WS.Write("\r\n) ON [PRIMARY]\r\n");
				WS.Write("GO\r\n");

				// GUID tagging of the table and then of each column, done after the GO so that the
				// objects exist.
				WS.Write("EXEC sys.sp_addextendedproperty @name=N'GUID', @value=N'");
				WS.EvaluateWrite(SysDic.BizEntities[ii].GUID);
				WS.Write(" ' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'");
				WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
				WS.Write("'\r\n");

				for(int jj=0;jj<SysDic.BizEntities[ii].Fields.Count;jj++)
				{
					WS.Write("EXECUTE sp_addextendedproperty N'GUID', '");
					WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].GUID);
					WS.Write("', N'SCHEMA', N'dbo', N'TABLE', N'");
					WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
					WS.Write("', N'COLUMN', N'");
					WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].Name);
					WS.Write("'\r\n");

					// The constraint value comes from ProcessDefaultValue, so a null DefaultValue
					// on a String field, which also passes this test, produces DEFAULT('').
					if(SysDic.BizEntities[ii].Fields[jj].DefaultValue!="")
					{
					WS.Write("ALTER TABLE dbo.");
					WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
					WS.Write(" ADD CONSTRAINT DF_");
					WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
					WS.Write("_");
					WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].Name);
					WS.Write(" DEFAULT(");
					WS.EvaluateWrite(ProcessDefaultValue(SysDic.BizEntities[ii].Fields[jj].DataType, SysDic.BizEntities[ii].Fields[jj].DefaultValue));
					WS.Write(") FOR [");
					WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].Name);
					WS.Write("]\r\n");
					}
				}

				//foreign keys constraints
				
				for(int jj=0;jj<SysDic.BizEntities[ii].Fields.Count;jj++)
				{
				// Foreign keys are added per field once all of this entity's columns exist; as in
				// Run, the empty CATCH keeps a failed ALTER from stopping the script.
				if(SysDic.BizEntities[ii].Fields[jj].IsRelational)
				{
				WS.Write("\r\nBegin Try\r\n");
				WS.Write("ALTER TABLE dbo.");
				WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
				WS.Write(" ADD CONSTRAINT\r\n");
				WS.Write("\tFK_");
				WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
				WS.Write("_");
				WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].RelatedBizEntity.Name);
				WS.Write(" FOREIGN KEY\r\n");
				WS.Write("\t([");
				WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].Name);
				WS.Write("]) REFERENCES dbo.");
				WS.EvaluateWrite(SysDic.BizEntities[ii].Fields[jj].RelatedBizEntity.Name);
				WS.Write(" (ID) ON UPDATE  NO ACTION ON DELETE  CASCADE\r\n");
				WS.Write("End Try Begin Catch End Catch;\r\n");
				}
				}
			}

			//===================================================================================
			//تم وضع التيبولز الخاصة بالثيمز في الداتا بيز
			//===================================================================================

			WS.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Themes]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			WS.Write("drop table [dbo].[Themes]\r\n");
			WS.Write("GO\r\n");
			WS.Write("CREATE TABLE dbo.[Themes](\r\n");
			WS.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			WS.Write("[Name] nvarchar(50) NULL,\r\n");
			WS.Write("[Default] bit NULL) ON [PRIMARY]\r\n");
			WS.Write("GO\r\n");

			//===================================================================================

			WS.Write("---------------------------------------------------------------------------------------------------------------------------------------\r\n");

			WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ThemeColors]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			WS.Write("drop table [dbo].[ThemeColors]\r\n");
			WS.Write("GO\r\n");
			
			WS.Write("CREATE TABLE dbo.[ThemeColors](\r\n");
			WS.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			WS.Write("[ThemeID] bigint NULL,\r\n");
			WS.Write("[NavColor1] nvarchar(100) NULL,\r\n");
			WS.Write("[NavColor2] nvarchar(100) NULL,\r\n");
			WS.Write("[LstBack] nvarchar(100) NULL,\r\n");
			WS.Write("[ShrtColor] nvarchar(100) NULL,\r\n");
			WS.Write("[FrmColor1] nvarchar(100) NULL,\r\n");
			WS.Write("[FrmColor2] nvarchar(100) NULL,\r\n");
			WS.Write("[Header1] nvarchar(100) NULL,\r\n");
			WS.Write("[Header2] nvarchar(100) NULL,\r\n");
			WS.Write("[LabelBtnHover] nvarchar(100) NULL,\r\n");
			WS.Write("[FrmForeD] nvarchar(100) NULL,\r\n");
			WS.Write("[FrmForeL] nvarchar(100) NULL,\r\n");
			WS.Write("[SrchBtnBack] nvarchar(100) NULL,\r\n");
			WS.Write("[SrchPBack] nvarchar(100) NULL,\r\n");
			WS.Write("[DataBtnBack] nvarchar(100) NULL,\r\n");
			WS.Write("[PnlBack] nvarchar(100) NULL,\r\n");
			WS.Write("[GrdHBack] nvarchar(100) NULL) ON [PRIMARY]\r\n");
			WS.Write("GO\r\n");
			// This seed order fixes the theme IDs at 1, 2 and 3, which the ThemeColors rows here
			// and RestoreDefaults rely on.
			WS.Write("Insert Into Themes ([Name],[Default]) values('Blue',1)\r\n");
			WS.Write("Insert Into ThemeColors( ThemeID, NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack    ) Values(1 ,'ff0d6aad'  ,'ff60ade9'   ,'ffdcdce1' ,'ffc1def5'  ,'ff6fb5e6'   ,'ffcfebfc'   ,'ff609fd0','ff025cab'   ,'ffcfa6d6'   ,'ff162981'   ,'White'   ,'ffcaeff5'  , 'ff94e1eb' ,'ff4280d5' ,'ffb4dcf6' ,'ffe2f3fd' )\r\n");

			WS.Write("Insert Into Themes ([Name],[Default]) values('Green',0)\r\n");
			WS.Write("Insert Into ThemeColors( ThemeID, NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack    ) Values(2 ,'ff7fc890'  ,'ff328945'   ,'ffd8efe7' ,'ffc8e8d3'  ,'ff8dd09d'   ,'ffdaf1dd'   ,'ff78b58b','26863e'   ,'fffaf1e0'   ,'ff217436'   ,'White'   ,'ffd4ead3'  , 'ffb9d8af' ,'ff64b283' ,'ffdcf1e1' ,'ffd4ead3' )\r\n");
				
			WS.Write("Insert Into Themes ([Name],[Default]) values('Orange',0)                                                                                                                                                                                                               -- NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack\r\n" );
			WS.Write("Insert Into ThemeColors( ThemeID, NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack    ) Values(3 ,'fff8b98b'  ,'fffa8c3a'   ,'fffaf1e0' ,'fffbcead'  ,'fffaa769'   ,'fffdcdaa'   ,'ffc65c06','ffe36a11'   ,'fffaf1e0'   ,'ffc65c05'   ,'White'   ,'ffffe4d3'  , 'ffffb482' ,'fffcb27c' ,'fff9a565' ,'fffee5d1' )\r\n");
			//===================================================================================
			WS.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");



			// AddTheme returns a result set only on a duplicate name; a successful add returns
			// none, so a caller sees success as the absence of a result.
			WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[AddTheme]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
			WS.Write("drop procedure [dbo].[AddTheme]\r\n");
			WS.Write("GO\r\n");
			WS.Write("CREATE PROCEDURE dbo.AddTheme\r\n");
			WS.Write("    @Name nvarchar(100),\r\n");
			WS.Write("	@NavColor1 nvarchar(100) ,\r\n");
			WS.Write("	@NavColor2  nvarchar(100) ,\r\n");
			WS.Write("	@LstBack  nvarchar(100) ,\r\n");
			WS.Write("	@ShrtColor  nvarchar(100) ,\r\n");
			WS.Write("	@FrmColor1  nvarchar(100) ,\r\n");
			WS.Write("	@FrmColor2  nvarchar(100) ,\r\n");
			WS.Write("	@Header1  nvarchar(100) ,\r\n");
			WS.Write("	@Header2  nvarchar(100) ,\r\n");
			WS.Write("	@LabelBtnHover  nvarchar(100) ,\r\n");
			WS.Write("	@FrmForeD  nvarchar(100) ,\r\n");
			WS.Write("	@FrmForeL  nvarchar(100) ,\r\n");
			WS.Write("	@SrchBtnBack  nvarchar(100) ,\r\n");
			WS.Write("	@SrchPBack  nvarchar(100) ,\r\n");
			WS.Write("	@GrdHBack  nvarchar(100) ,\r\n");
			WS.Write("	@DataBtnBack  nvarchar(100) ,\r\n");
			WS.Write("	@PnlBack  nvarchar(100)\r\n");
			WS.Write("AS\r\n");
			WS.Write("Begin transaction\r\n");
			WS.Write("declare @ThemeID bigint\r\n");
			WS.Write("if (select ID from Themes where Name = @Name) is null\r\n");
			WS.Write("begin\r\n");
			WS.Write("insert into Themes(Name)values(@Name)\r\n");
			WS.Write("set  @ThemeID = @@IDENTITY\r\n");
			WS.Write("Insert Into ThemeColors( ThemeID, NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack    ) Values(@ThemeID,@NavColor1  ,@NavColor2   ,@LstBack      ,@ShrtColor   ,@FrmColor1   ,@FrmColor2   ,@Header1,@Header2   ,@LabelBtnHover   ,@FrmForeD   ,@FrmForeL   ,@SrchBtnBack   ,@SrchPBack   ,@GrdHBack   ,@DataBtnBack   ,@PnlBack    )\r\n");
			WS.Write("end\r\n");
			WS.Write("else\r\n");
			WS.Write("begin\r\n");
			WS.Write("select '0' as indication ,' Duplicate in Theme Name' as Message\r\n");
			WS.Write("end\r\n");
			WS.Write("Commit\r\n");
			WS.Write("Return\r\n");
			WS.Write("GO\r\n");
			WS.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");



			WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[DeleteTheme]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
			WS.Write("drop procedure [dbo].[DeleteTheme]\r\n");
			WS.Write("GO\r\n");
			WS.Write("CREATE PROCEDURE dbo.DeleteTheme\r\n");
			WS.Write("	@ThemeID bigint\r\n");
			WS.Write("AS\r\n");
			// Both deletes run in one transaction, so the theme and its colors are removed
			// together.
			WS.Write("Begin transaction\r\n");
			WS.Write("Delete from Themes where ID = @ThemeID\r\n");
			WS.Write("Delete from ThemeColors where ThemeID = @ThemeID\r\n");
			WS.Write("Commit\r\n");
			WS.Write("Return\r\n");
			WS.Write("GO\r\n");
			WS.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");



			WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[EditTheme]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
			WS.Write("drop procedure [dbo].[EditTheme]\r\n");
			WS.Write("GO\r\n");
			WS.Write("CREATE PROCEDURE dbo.EditTheme\r\n");
			WS.Write("    @ThemeID bigint,\r\n");
			WS.Write("    @Name nvarchar(100) ,\r\n");		
			WS.Write("	@NavColor1 nvarchar(100) ,\r\n");
			WS.Write("	@NavColor2  nvarchar(100) ,\r\n");
			WS.Write("	@LstBack  nvarchar(100) ,\r\n");
			WS.Write("	@ShrtColor  nvarchar(100) ,\r\n");
			WS.Write("	@FrmColor1  nvarchar(100) ,\r\n");
			WS.Write("	@FrmColor2  nvarchar(100) ,\r\n");
			WS.Write("	@Header1  nvarchar(100) ,\r\n");
			WS.Write("	@Header2  nvarchar(100) ,\r\n");
			WS.Write("	@LabelBtnHover  nvarchar(100) ,\r\n");
			WS.Write("	@FrmForeD  nvarchar(100) ,\r\n");
			WS.Write("	@FrmForeL  nvarchar(100) ,\r\n");
			WS.Write("	@SrchBtnBack  nvarchar(100) ,\r\n");
			WS.Write("	@SrchPBack  nvarchar(100) ,\r\n");
			WS.Write("	@GrdHBack  nvarchar(100) ,\r\n");
			WS.Write("	@DataBtnBack  nvarchar(100) ,\r\n");
			WS.Write("	@PnlBack  nvarchar(100)\r\n");
			WS.Write("AS\r\n");
			WS.Write("Begin transaction\r\n");
			// The name check excludes the edited theme itself; the colors and the name are then
			// updated together inside the transaction.
			WS.Write("if (select ID from Themes where Name = @Name and ID <> @ThemeID) is null\r\n");
			WS.Write("begin\r\n");
			WS.Write("update ThemeColors set NavColor1 = @NavColor1 , NavColor2=@NavColor2   , LstBack =@LstBack    , ShrtColor=@ShrtColor   , FrmColor1=@FrmColor1   ,FrmColor2=@FrmColor2   , Header1= @Header1, Header2= @Header2   , LabelBtnHover =@LabelBtnHover  , FrmForeD=@FrmForeD   , FrmForeL=@FrmForeL   , SrchBtnBack=@SrchBtnBack   , SrchPBack=@SrchPBack   , GrdHBack=@GrdHBack  , DataBtnBack=@DataBtnBack   , PnlBack=@PnlBack\r\n");
			WS.Write("where themeid = @ThemeID\r\n");
			WS.Write("update Themes set Name = @Name where id = @ThemeID\r\n");
			WS.Write("end\r\n");
			WS.Write("else\r\n");
			WS.Write("begin\r\n");
			WS.Write("select '0' as indication ,' Duplicate in Theme Name' as Message\r\n");
			WS.Write("end\r\n");
			WS.Write("Commit\r\n");
			WS.Write("Return\r\n");
			WS.Write("GO\r\n");
			WS.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");



			WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SetDefaultTheme]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
			WS.Write("drop procedure [dbo].[SetDefaultTheme]\r\n");
			WS.Write("GO\r\n");
			WS.Write("CREATE PROCEDURE dbo.SetDefaultTheme\r\n");
			WS.Write(" @ThemeID bigint\r\n");
			WS.Write("As\r\n");
			// After a call with an existing ID exactly one theme is marked default, since IDs are
			// unique. A theme added by AddTheme starts with NULL and keeps it until such a call
			// sets it to 0 or 1.
			WS.Write("update Themes set [Default] = case when ID = @ThemeID then 1 else 0 end where exists (select ID from Themes where ID = @ThemeID)\r\n");
			WS.Write("Return\r\n");
			WS.Write("GO\r\n");
			WS.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");



			WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectAllThemes]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
			WS.Write("drop procedure [dbo].[SelectAllThemes]\r\n");
			WS.Write("GO\r\n");
			WS.Write("CREATE PROCEDURE dbo.SelectAllThemes\r\n");
			WS.Write("As\r\n");
			WS.Write("Select *\r\n");
			WS.Write("From Themes\r\n");
			WS.Write("Return\r\n");
			WS.Write("GO\r\n");
			WS.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");



			WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[RestoreDefaults]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
			WS.Write("drop procedure [dbo].[RestoreDefaults]\r\n");
			WS.Write("GO\r\n");
			WS.Write("CREATE PROCEDURE dbo.RestoreDefaults\r\n");
			WS.Write("As\r\n");
			// Resets only ThemeIDs 1 to 3 to the seed values; if one of those themes was deleted,
			// its update finds no row.
			WS.Write("update ThemeColors set NavColor1 = 'ff0d6aad' , NavColor2 = 'ff60ade9'   , LstBack  ='ffdcdce1'    , ShrtColor='ffc1def5'    , FrmColor1 ='ff6fb5e6'   ,FrmColor2 ='ffcfebfc'   , Header1 ='ff609fd0',Header2 ='ff025cab'   , LabelBtnHover ='ffcfa6d6'    , FrmForeD ='ff162981'   , FrmForeL ='White'    , SrchBtnBack ='ffcaeff5'   , SrchPBack ='ff94e1eb'   , GrdHBack ='ff4280d5'  , DataBtnBack ='ffb4dcf6'   , PnlBack='ffe2f3fd'\r\n");
			WS.Write("where ThemeID = 1\r\n");

			WS.Write("update ThemeColors set NavColor1 = 'ff7fc890' , NavColor2 = 'ff328945'   , LstBack  ='ffd8efe7'    , ShrtColor='ffc8e8d3'    , FrmColor1 ='ff8dd09d'   ,FrmColor2 ='ffdaf1dd'   , Header1 ='ff78b58b',Header2 ='26863e'   , LabelBtnHover ='fffaf1e0'    , FrmForeD ='ff217436'   , FrmForeL ='White'    , SrchBtnBack ='ffd4ead3'   , SrchPBack ='ffb9d8af'   , GrdHBack ='ff64b283'  , DataBtnBack ='ffdcf1e1'   , PnlBack='ffd4ead3'\r\n");
			WS.Write("where ThemeID = 2\r\n");

			WS.Write("update ThemeColors set NavColor1 = 'fff8b98b' , NavColor2 = 'fffa8c3a'   , LstBack  ='fffaf1e0'    , ShrtColor='fffbcead'    , FrmColor1 ='fffaa769'   ,FrmColor2 ='fffdcdaa'   , Header1 ='ffc65c06',Header2 ='ffe36a11'   , LabelBtnHover ='fffaf1e0'    , FrmForeD ='ffc65c05'   , FrmForeL ='White'    , SrchBtnBack ='ffffe4d3'   , SrchPBack ='ffffb482'   , GrdHBack ='fffcb27c'  , DataBtnBack ='fff9a565'   , PnlBack='fffee5d1'\r\n");
			WS.Write("where ThemeID = 3\r\n");
			WS.Write("Return\r\n");
			WS.Write("GO\r\n");
			WS.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");



			WS.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectThemeWhereID]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
			WS.Write("drop procedure [dbo].[SelectThemeWhereID]\r\n");
			WS.Write("GO\r\n");
			WS.Write("CREATE PROCEDURE dbo.SelectThemeWhereID\r\n");
			WS.Write("   @ThemeID bigint\r\n");
			WS.Write("As\r\n");
			WS.Write("Select *\r\n");
			// Returns the theme's colors joined with its name and Default flag in one row.
			WS.Write("From ThemeColors inner join themes on themes.id = themeid where ThemeId = @ThemeID\r\n");
			WS.Write("Return\r\n");
			WS.Write("GO\r\n");
			WS.Write("---------------------------------------------------------------\r\n");


			// This procedure is created without a preceding drop. The dashes after GO form a
			// comment, so CREATE PROCEDURE is still the first statement of its batch.
			WS.Write("CREATE PROCEDURE [dbo].[CCC_GetByBindingNavigator]\r\n");
			WS.Write("	@TableName varchar(100), @ColIDName varchar(100),\r\n");
			WS.Write("	@ID bigint , @StepMode int\r\n");
			WS.Write("As\r\n");
			WS.Write("declare @scs nvarchar(4000)\r\n");
			WS.Write("declare @tbl nvarchar(258)\r\n");
			WS.Write("declare @col nvarchar(258)\r\n");
			WS.Write("SET @tbl = QUOTENAME(@TableName)\r\n");
			WS.Write("SET @col = QUOTENAME(@ColIDName)\r\n");
			WS.Write("SET @scs= 'declare @count bigint '\r\n");
			WS.Write("SET @scs =@scs +' declare @minID bigint '\r\n");
			WS.Write("SET @scs =@scs +' declare @maxID bigint '\r\n");
			WS.Write("SET @scs =@scs +' declare @ID bigint '\r\n");
			// @ID is a bigint, so CONVERT yields plain digits; 42 becomes set @ID = 42 inside the
			// dynamic text.
			WS.Write("SET @scs =@scs +' set  @ID = '+CONVERT(varchar(50),@ID)\r\n");
			// On an empty table COUNT gives 0 while MIN and MAX give NULL. Then @ID=@minID and
			// @ID=@maxID are never true, so previous and next fall through to a TOP 1 query that
			// returns no row, while mode 5 returns 0, 1, 0.
			WS.Write("SET @scs =@scs +' SELECT @count=COUNT(*), @minID=MIN(' + @tbl+ '.'+@col+ '), @maxID=MAX(' + @tbl+ '.'+@col+ ') FROM '+@tbl\r\n");
			WS.Write("if @TableName = 'Users'\r\n");
			WS.Write("begin\r\n");
			WS.Write("SET @scs = @scs + ' where [Users].IsSalesman = 1'\r\n");
			WS.Write("end\r\n");
			WS.Write("SET @scs =@scs +' set @count=isnull(@count,0) '\r\n");
			WS.Write("SET  @scs =@scs + 'SELECT ROW_NUMBER() OVER (ORDER BY ' + @tbl+ '.'+@col+ ' ASC) AS ROWID ,' + @tbl+ '.'+@col+' AS ID'\r\n");
			WS.Write("SET @scs = @scs + ' INTO #tmp  FROM  '+@tbl +' '\r\n");
			WS.Write("if @TableName = 'Users'\r\n");
			WS.Write("begin\r\n");
			WS.Write("SET @scs = @scs + ' where [Users].IsSalesman = 1'\r\n");
			WS.Write("end\r\n");
			WS.Write("SET @scs = @scs + ' ORDER BY ' + @tbl+ '.'+@col+' ASC '\r\n");
			// Mode 5 skips the lookups and returns ID 0 with ROWID count+1, the slot a new record
			// would take.
			WS.Write("IF @StepMode <> 5 --New Item\r\n");
			WS.Write("begin\r\n");
			WS.Write("-- where UName = 'Admin'\r\n");
			WS.Write("IF  @StepMode = 0 --ThisID\r\n");
			WS.Write("BEGIN\r\n");
			WS.Write("	SET @scs =@scs + ' SELECT TOP 1 ID ,ROWID, @count as OfCount FROM  #tmp '\r\n");
			WS.Write("	SET @scs = @scs + ' WHERE ID =@ID '\r\n");
			WS.Write("END\r\n");
			WS.Write("ELSE IF  @StepMode = 1 --FirstItem\r\n");
			WS.Write("BEGIN\r\n");
			WS.Write("	SET @scs =@scs + ' SELECT TOP 1 ID ,ROWID, @count as OfCount FROM  #tmp '\r\n");
			WS.Write("	SET @scs = @scs + ' ORDER BY ID  ASC '\r\n");
			WS.Write("END\r\n");
			WS.Write("ELSE IF @StepMode = 2 --Pre Item\r\n");
			WS.Write("BEGIN\r\n");
			WS.Write("	");
			// Previous: at the first record it returns the new-record slot rather than wrapping
			// around; otherwise it returns the nearest smaller ID with its ROWID.
			WS.Write("	SET @scs =@scs + ' if(@ID=@minID) Begin SELECT  0 as ID ,(@count+1) as ROWID, @count as OfCount  end   '\r\n");
			WS.Write("	SET @scs =@scs + ' else begin SELECT TOP 1 ID ,ROWID, @count as OfCount FROM  #tmp '\r\n");
			WS.Write("	SET @scs = @scs + ' WHERE ID  < @ID'\r\n");
			WS.Write("	SET @scs = @scs + ' ORDER BY ID  DESC  end'\r\n");
			WS.Write("END\r\n");
			WS.Write("ELSE IF @StepMode = 3 --Next Item\r\n");
			WS.Write("BEGIN\r\n");
			// Next: at the last record it also returns the new-record slot; otherwise it returns
			// the nearest larger ID with its ROWID.
			WS.Write("SET @scs =@scs + ' if(@ID=@maxID) Begin SELECT  0 as ID ,(@count+1) as ROWID, @count as OfCount  end   '\r\n");
			WS.Write("	SET @scs =@scs + ' else begin SELECT TOP 1 ID ,ROWID, @count as OfCount FROM  #tmp '\r\n");
			WS.Write("	SET @scs = @scs + ' WHERE ID  > @ID'\r\n");
			WS.Write("	SET @scs = @scs + ' ORDER BY ID  ASC  end'\r\n");
			WS.Write("END\r\n");
			WS.Write("ELSE IF @StepMode = 4 --Last Item\r\n");
			WS.Write("BEGIN\r\n");
			WS.Write("	SET @scs =@scs + ' SELECT TOP 1 ID ,ROWID, @count as OfCount FROM  #tmp '\r\n");
			WS.Write("	SET @scs = @scs + ' ORDER BY ID  DESC  '\r\n");
			WS.Write("END\r\n");
			WS.Write("END\r\n");
			WS.Write("ELSE\r\n");
			WS.Write("BEGIN\r\n");
			WS.Write("SET @scs =@scs + ' SELECT  0 as ID ,(@count+1) as ROWID, @count as OfCount '\r\n");
			WS.Write("END\r\n");
			// Runs the assembled text as one batch, so #tmp exists only within that EXECUTE and is
			// gone when it ends.
			WS.Write("Execute(@scs)\r\n");
			WS.Write("Return\r\n");

			WS.Write("GO\r\n");
			WS.Write("---------------------------------------------------------------\r\n");

			// The instance rows of all entities go into one transaction that starts here and is
			// committed after the loop.
			WS.Write("Begin Transaction\r\n");

			
			for(int ii=0;ii<SysDic.BizEntities.Count;ii++)
			{
			if(SysDic.BizEntities[ii].HasInstances==1)
			{
			// IDENTITY_INSERT is switched on per entity and off after its rows, because only one
			// table in a session can have it on at a time.
			WS.Write("\r\nSET IDENTITY_INSERT dbo.[");
			WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
			WS.Write("] ON\r\n");

			for(int jj=0;jj<SysDic.BizEntities[ii].Instances.Rows.Count;jj++)
			{
			WS.Write("\r\nINSERT INTO [");
			WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
			WS.Write("](\r\n");
	
			// Column names come from the DataTable in Instances, not from the Fields list, so the
			// insert uses whatever columns that table holds.
			for(int kk=0;kk<SysDic.BizEntities[ii].Instances.Columns.Count;kk++)
			{
			WS.Write("\r\n[" );
			WS.EvaluateWrite(SysDic.BizEntities[ii].Instances.Columns[kk].ColumnName);WS.Write("]");
			
			if(kk==SysDic.BizEntities[ii].Instances.Columns.Count-1) 
			{
				WS.Write(")");
			} 
			else 
			{
				WS.Write(",");
			}
			}
			WS.Write("\r\nValues(\r\n");
	
			// One value per column, in the same order as the name list, each followed by a comma
			// or, for the last, the closing parenthesis.
			for(int kk=0; kk<SysDic.BizEntities[ii].Instances.Columns.Count; kk++ )
			{


	
					//bool
					if(SysDic.BizEntities[ii].Instances.Columns[kk].DataType==typeof(bool)) 
					{
						// DataTable bool cells print as True or False, so only True maps to 1.
						if(SysDic.BizEntities[ii].Instances.Rows[jj][kk].ToString()=="True")
						{
							WS.Write("\r\n1");
							if(kk==SysDic.BizEntities[ii].Instances.Columns.Count-1) 
							{
								WS.Write(")");
							} 
							else 
							{
								WS.Write(",");
							}
						}
						else
						{
							WS.Write("\r\n0");
							if(kk==SysDic.BizEntities[ii].Instances.Columns.Count-1) 
							{
								WS.Write(")");
							} 
							else 
							{
								WS.Write(",");
							}
						}

					}
					else  //all except bool
					{
							// Only string and DateTime columns are quoted with the N prefix.
							// Numeric and other columns go in as their ToString() text, so a
							// decimal value is written with the decimal separator of the
							// generating process's culture.
							if(SysDic.BizEntities[ii].Instances.Columns[kk].DataType==typeof(string)||SysDic.BizEntities[ii].Instances.Columns[kk].DataType==typeof(System.DateTime)) 
							{
								WS.EvaluateWrite("N'");
							}	
							WS.EvaluateWrite((SysDic.BizEntities[ii].Instances.Rows[jj][kk] is DBNull && SysDic.BizEntities[ii].Instances.Columns[kk].DataType!=typeof(string) && SysDic.BizEntities[ii].Instances.Columns[kk].DataType!=typeof(System.DateTime)) ? "NULL" : SysDic.BizEntities[ii].Instances.Rows[jj][kk].ToString().Replace("'", "''"));
							if(SysDic.BizEntities[ii].Instances.Columns[kk].DataType==typeof(string)||SysDic.BizEntities[ii].Instances.Columns[kk].DataType==typeof(System.DateTime)) 
							{
								WS.EvaluateWrite("'");
							}
							if(kk==SysDic.BizEntities[ii].Instances.Columns.Count-1) 
							{
								WS.Write(")");
							} 
							else 
							{
								WS.Write(",");
							}
					}

			}

			}
			// The OFF statement follows this entity's rows, before the next entity switches its
			// own table on.
			WS.Write("\r\nSET IDENTITY_INSERT dbo.[");
			WS.EvaluateWrite(SysDic.BizEntities[ii].Name);
			WS.Write("] OFF\r\n");

			}
			}
			WS.Write("\r\nCommit\r\n");

			// Reached only without an exception; OutputCode is returned after the try block.
			WS.Close();
			}
			catch(Exception error_problem)
			{
				// The error list takes the place of the script and holds, in order, the marker
				// string, the exception message and the stack trace.
				ArrayList errors=new ArrayList();
				errors.Add("#$* Exception Occured *$#");
				errors.Add(error_problem.Message);
				errors.Add(error_problem.StackTrace);
				return errors;
			}
			// Reached only when the try block completed, so the caller gets the generated output
			// rather than the error list.
			return WS.OutputCode;
			//End code generation
		}
	}
}
