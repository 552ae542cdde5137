/*
 * Generates a SQL Server creation script called DataBase.sql from the entity model held in SysDic.
 * Run writes it to a file under a given directory, and RunExe writes it through an EXEWorkSpace
 * and returns that workspace's output code. Each constructor overload hands its arguments to
 * FactorySystemDictionary.GetSysDic, so SysDic is complete before either generation method runs,
 * and both methods only read it. The script drops and recreates the database named by the second
 * template setting. For each entity it then emits the table, GUID extended properties, default
 * constraints and foreign keys, followed by fixed theme tables, seed themes and theme procedures.
 * It ends with the entities' instance rows inside one transaction. GetFieldType and
 * ProcessDefaultValue turn the model's type names and default texts into SQL column types and
 * literals.
 */
using System;
using System.Collections;
using CodeModifierLib;
using CaltaVio;
using ProgressForms;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary;
namespace QualeZo 
{
	/// <summary>
	/// This is a Template that creates a C# DataBase.
	/// </summary>
	public class BizForgeDataBaseTemplateTemplate
	{
		
		/// <summary>
		/// The entity model both generation methods read: TemplateSettings[1] supplies the database
		/// name, and BizEntities supplies the tables, their fields and any seed rows.
		/// </summary>
		private SystemDic SysDic;
		/// <summary>
		/// treeView and factorySettingsData keep constructor arguments that were also handed to
		/// GetSysDic; Run and RunExe work from SysDic alone.
		/// </summary>
		private SpriteTreeView treeView;
		private ArrayList[] factorySettingsData;

		/// <summary>
		/// Builds SysDic from the tree view and factory settings only. The other overloads also
		/// pass template settings and a progress form, and the widest adds project and executor
		/// settings; the three differ only in which GetSysDic overload they call.
		/// </summary>
		public BizForgeDataBaseTemplateTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			
			// A new FactorySystemDictionary is made for each construction, and only the dictionary
			// it returns is kept on this object.
			FactorySystemDictionary factorySysdic = new FactorySystemDictionary();
			SysDic            = factorySysdic.GetSysDic(treeView,factorySettingsData);
		}

		/// <summary>
		/// Used when template settings and a progress form are available; progreesFrm and
		/// templateSettingsData are passed on to GetSysDic and are not stored here.
		/// </summary>
		public BizForgeDataBaseTemplateTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData,ArrayList templateSettingsData,ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			
			FactorySystemDictionary factorySysdic = new FactorySystemDictionary();
			SysDic            = factorySysdic.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm);
		}

			/// <summary>
    /// This Constructor is called by BizForge when running the Template
    /// </summary>		
    public BizForgeDataBaseTemplateTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData,ArrayList templateSettingsData,ProgressFrm2 progreesFrm,ArrayList ProjectInfo,ArrayList executorSettingsData)        
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			
			FactorySystemDictionary factorySysdic = new FactorySystemDictionary();
			// All six arguments are passed through in the order they arrive; ProjectInfo and
			// executorSettingsData are not stored, so they matter only while SysDic is being
			// built.
			SysDic            = factorySysdic.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm,ProjectInfo,executorSettingsData);
		}


        #region Methods for Regular pipeline
        
        #region Run
        /// <summary>
        /// This method generates the database script of the Template.
        /// </summary>
        /// <param name="generation_path_to_go">the directory path where the script is written</param>
        public void Run(string generation_path_to_go)
        {
            // The file is always named DataBase.sql and is placed by joining the directory with a
            // backslash, so a path such as C:\Out gives C:\Out\DataBase.sql.
            generation_path_to_go +="\\";
            // Run has no try/catch, so an exception from the model, from GetFieldType or from the
            // workspace propagates straight to the caller.
            WorkSpace wrk;
            // Every statement of the script goes through this one WorkSpace, which receives the
            // full file path and is closed as the method's last step.
            wrk = new WorkSpace(generation_path_to_go + "DataBase.sql");
            // Switching to master first lets the script drop the target database, since SQL Server
            // will not drop the database a connection is currently using. The name from
            // TemplateSettings[1] is written four times: for the existence check, the drop, the
            // create and the final use.
            wrk.Write("USE master;\r\n");
            wrk.Write("if exists (Select * from master.dbo.sysdatabases where name='");
            wrk.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
            wrk.Write("')\r\n");
            wrk.Write("drop database ");
            wrk.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
            // GO is a batch separator understood by client tools such as sqlcmd and SQL Server
            // Management Studio, not a T-SQL statement, so the script has to be run through such a
            // tool. Here it ends the batch so the new database exists before the following use
            // statement.
            wrk.Write("\r\nGO\r\n");
            wrk.Write("\r\n");
            wrk.Write("create DataBase ");
            wrk.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
            wrk.Write("\r\nGO\r\n");
            wrk.Write("\r\n");
            wrk.Write("use ");
            wrk.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
            wrk.Write(";\r\n");
            // wrote collects the column names already emitted for the current entity. It is
            // cleared at the start of each entity, so a name may repeat across tables but appears
            // only once within a table.
            ArrayList wrote=new ArrayList();
            // One pass per entity, in BizEntities order, emits everything for that entity before
            // moving on: drop-if-exists, CREATE TABLE, GUID properties, default constraints and
            // foreign keys.
            for (int i = 0; i < SysDic.BizEntities.Count; i++)
            {
                wrote.Clear();
                wrk.Write("\r\n\r\n");
                wrk.Write("\r\n");
                // The drop happens only when sysobjects lists the name as a user table, so an
                // object of another kind with the same name is not dropped by this statement.
                wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[");
                wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                wrk.Write("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
                wrk.Write("drop table [dbo].[");
                wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                wrk.Write("]\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("\r\n");
                wrk.Write("CREATE TABLE [dbo].[");
                wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                wrk.Write("] (\r\n");
                // Every table gets a bigint identity primary key named ID, starting at 1 and
                // stepping by 1. Because ID is always the first column, each later column is
                // written with a leading comma.
                wrk.Write("\t[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY\r\n");
                for (int j = 0; j < SysDic.BizEntities[i].Fields.Count; j++)
                {	
                    
                    
                    // Column rules: a relational field always becomes a nullable bigint that holds
                    // a row ID of the related table. A non-relational field whose DefaultValue is
                    // exactly "" becomes nullable. Any other non-relational field, including one
                    // whose DefaultValue is null, becomes NOT NULL and receives a default
                    // constraint further down. A name already in wrote is skipped in every branch,
                    // so the first field with that name decides the column's type.
                    if (SysDic.BizEntities[i].Fields[j].IsRelational)
                    {
                        if(!wrote.Contains(SysDic.BizEntities[i].Fields[j].Name))
                        {
                            wrk.Write("\r\n\t,[");
                            wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                            wrk.Write("] [bigint] NULL\r\n");
                            wrote.Add(SysDic.BizEntities[i].Fields[j].Name);
                        }                    
                    }
                    else if (SysDic.BizEntities[i].Fields[j].DefaultValue == "")
                    {
                        if(!wrote.Contains(SysDic.BizEntities[i].Fields[j].Name))
                        {
                            wrk.Write("\r\n\t,[");
                            wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                            wrk.Write("] ");
                            // GetFieldType turns the model type into SQL; for example, DataType
                            // "String" with Size 80 gives nvarchar(80).
                            wrk.EvaluateWrite(GetFieldType(SysDic.BizEntities[i].Fields[j].DataType , SysDic.BizEntities[i].Fields[j].Size));
                            wrk.Write(" NULL\r\n");
                            wrote.Add(SysDic.BizEntities[i].Fields[j].Name);
                        }
                    }
                    else if(!wrote.Contains(SysDic.BizEntities[i].Fields[j].Name))
                    {
                        wrk.Write("\r\n\t,[");
                        wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                        wrk.Write("] ");
                        wrk.EvaluateWrite(GetFieldType(SysDic.BizEntities[i].Fields[j].DataType , SysDic.BizEntities[i].Fields[j].Size));
                        // NOT NULL is paired with a default value here; the DEFAULT constraint
                        // itself is added by an ALTER TABLE in the loop below, once the table
                        // exists.
                        wrk.Write(" NOT NULL\r\n");
                        wrote.Add(SysDic.BizEntities[i].Fields[j].Name);
                    }
                }

                // The table is created on the PRIMARY filegroup, and GO ends the batch so the
                // extended-property and ALTER statements below find the table in place.
                wrk.Write("\r\n) ON [PRIMARY]\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("\r\n");
                // The entity's GUID is attached to the table as an extended property named GUID,
                // which places it in the database's metadata next to the table.
                wrk.Write("EXEC sys.sp_addextendedproperty @name=N'GUID', @value=N'");
                wrk.EvaluateWrite(SysDic.BizEntities[i].GUID);
                wrk.Write(" ' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'");
                wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                wrk.Write("'\r\n");
                wrk.Write("\r\n");
                wrk.Write("\r\n");
                // This second pass over all fields writes a column-level GUID property for each
                // one. When DefaultValue is not "", it also writes a named default constraint.
                // Both calls need the table and its columns, which is why this pass comes after
                // the CREATE TABLE batch.
                for (int j = 0; j < SysDic.BizEntities[i].Fields.Count; j++)
                {
                    wrk.Write("\r\n\r\n");

                    wrk.Write("EXECUTE sp_addextendedproperty N'GUID', '");
                    wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].GUID);
                    wrk.Write("', N'SCHEMA', N'dbo', N'TABLE', N'");
                    wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                    wrk.Write("', N'COLUMN', N'");
                    wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                    wrk.Write("'\r\n");
                    wrk.Write("\r\n");
                    // Constraint names follow DF_<entity>_<field>; for entity Invoice and field
                    // Status that gives DF_Invoice_Status. ProcessDefaultValue supplies the
                    // literal, quoted for text and date types.
                    if (SysDic.BizEntities[i].Fields[j].DefaultValue != "")
                    {
                    wrk.Write("\r\n\r\n");
                    wrk.Write("ALTER TABLE dbo.");
                    wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                    wrk.Write(" ADD CONSTRAINT DF_");
                    wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                    wrk.Write("_");
                    wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                    wrk.Write(" DEFAULT(");
                    wrk.EvaluateWrite(ProcessDefaultValue(SysDic.BizEntities[i].Fields[j].DataType , SysDic.BizEntities[i].Fields[j].DefaultValue));
                    wrk.Write(") FOR [");
                    wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                    wrk.Write("]\r\n");
                    wrk.Write("\r\n");
                    }
                }
                

                wrk.Write("\r\n\r\n");

                // A third pass adds one foreign key per relational field. Each key is named
                // FK_<entity>_<related entity> and points at the related table's ID column.
                for (int j = 0; j < SysDic.BizEntities[i].Fields.Count; j++)
                {
                    
                    
                    if (SysDic.BizEntities[i].Fields[j].IsRelational)
                    {
                        // Each ALTER is wrapped in TRY/CATCH with an empty CATCH. An error while
                        // adding the key is therefore caught and not reported, and the script goes
                        // on. One such case is a related table that is created later in this
                        // script and does not exist yet.
                        wrk.Write("\r\nBegin Try\r\n");
                        wrk.Write("ALTER TABLE dbo.");
                        wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                        wrk.Write(" ADD CONSTRAINT\r\n");
                        wrk.Write("	FK_");
                        wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                        wrk.Write("_");
                        wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].RelatedBizEntity.Name);
                        wrk.Write(" FOREIGN KEY\r\n");
                        wrk.Write("	([");
                        wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                        wrk.Write("]) REFERENCES dbo.");
                        wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].RelatedBizEntity.Name);
                        // ON DELETE CASCADE means that deleting a row in the related table also
                        // deletes the rows here that reference it; changes to the referenced ID
                        // are not propagated.
                        wrk.Write(" (ID) ON UPDATE  NO ACTION ON DELETE  CASCADE\r\n");
                        wrk.Write("End Try Begin Catch End Catch;\r\n");
                    }
                }
                

                wrk.Write("\r\n\r\n");
                wrk.Write("\r\n");
                wrk.Write("\r\n");
                wrk.Write("\r\n");


            }
            // After all entity tables comes a fixed theme schema that does not depend on the
            // model. Themes holds a name and a Default flag, and ThemeColors holds one row of
            // colour text columns per theme. Both tables are dropped first if present, so each run
            // of the script starts them empty.
            wrk.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Themes]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
            wrk.Write("drop table [dbo].[Themes]\r\n");
            wrk.Write("GO\r\n");
            wrk.Write("CREATE TABLE dbo.[Themes](\r\n");
            wrk.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
            wrk.Write("[Name] nvarchar(50) NULL,\r\n");
            wrk.Write("[Default] bit NULL) ON [PRIMARY]\r\n");
            wrk.Write("GO\r\n");
            wrk.Write("\r\n");
            wrk.Write("---------------------------------------------------------------------------------------------------------------------------------------\r\n");
            wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ThemeColors]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
            wrk.Write("drop table [dbo].[ThemeColors]\r\n");
            wrk.Write("GO\r\n");
            wrk.Write("CREATE TABLE dbo.[ThemeColors](\r\n");
            wrk.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
            // ThemeID is a plain nullable bigint with no foreign key, which is why DeleteTheme
            // removes the colours row itself rather than relying on a cascade.
            wrk.Write("[ThemeID] bigint NULL,\r\n");
            wrk.Write("[NavColor1] nvarchar(100) NULL,\r\n");
            wrk.Write("[NavColor2] nvarchar(100) NULL,\r\n");
            wrk.Write("[LstBack] nvarchar(100) NULL,\r\n");
            wrk.Write("[ShrtColor] nvarchar(100) NULL,\r\n");
            wrk.Write("[FrmColor1] nvarchar(100) NULL,\r\n");
            wrk.Write("[FrmColor2] nvarchar(100) NULL,\r\n");
            wrk.Write("[Header1] nvarchar(100) NULL,\r\n");
            wrk.Write("[Header2] nvarchar(100) NULL,\r\n");
            wrk.Write("[LabelBtnHover] nvarchar(100) NULL,\r\n");
            wrk.Write("[FrmForeD] nvarchar(100) NULL,\r\n");
            wrk.Write("[FrmForeL] nvarchar(100) NULL,\r\n");
            wrk.Write("[SrchBtnBack] nvarchar(100) NULL,\r\n");
            wrk.Write("[SrchPBack] nvarchar(100) NULL,\r\n");
            wrk.Write("[DataBtnBack] nvarchar(100) NULL,\r\n");
            wrk.Write("[PnlBack] nvarchar(100) NULL,\r\n");
            wrk.Write("[GrdHBack] nvarchar(100) NULL) ON [PRIMARY]\r\n");
            wrk.Write("GO\r\n");
            // The seed rows rely on freshly created tables. Themes' identity starts at 1, so the
            // three themes inserted in this order get IDs 1, 2 and 3. Those IDs are hard-coded as
            // ThemeID in the matching ThemeColors inserts and in RestoreDefaults. Only the first
            // theme is flagged as the default.
            wrk.Write("Insert Into Themes ([Name],[Default]) values('Blue',1)\r\n");
            // The insert names its columns, so the values follow the listed order, which ends
            // GrdHBack, DataBtnBack, PnlBack. The CREATE TABLE order, where GrdHBack comes last,
            // does not matter here.
            wrk.Write("Insert Into ThemeColors( ThemeID, NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack    ) Values(1 ,'ff0d6aad'  ,'ff60ade9'   ,'ffdcdce1' ,'ffc1def5'  ,'ff6fb5e6'   ,'ffcfebfc'   ,'ff609fd0','ff025cab'   ,'ffcfa6d6'   ,'ff162981'   ,'White'   ,'ffcaeff5'  , 'ff94e1eb' ,'ff4280d5' ,'ffb4dcf6' ,'ffe2f3fd' )\r\n");
            wrk.Write("Insert Into Themes ([Name],[Default]) values('Green',0)\r\n");
            wrk.Write("Insert Into ThemeColors( ThemeID, NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack    ) Values(2 ,'ff7fc890'  ,'ff328945'   ,'ffd8efe7' ,'ffc8e8d3'  ,'ff8dd09d'   ,'ffdaf1dd'   ,'ff78b58b','26863e'   ,'fffaf1e0'   ,'ff217436'   ,'White'   ,'ffd4ead3'  , 'ffb9d8af' ,'ff64b283' ,'ffdcf1e1' ,'ffd4ead3' )\r\n");
            // Everything after -- on this line is a SQL line comment, so the long trailing column
            // list has no effect on the insert.
            wrk.Write("Insert Into Themes ([Name],[Default]) values('Orange',0)                                                                                                                                                                                                               -- NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack\r\n");
            wrk.Write("Insert Into ThemeColors( ThemeID, NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack    ) Values(3 ,'fff8b98b'  ,'fffa8c3a'   ,'fffaf1e0' ,'fffbcead'  ,'fffaa769'   ,'fffdcdaa'   ,'ffc65c06','ffe36a11'   ,'fffaf1e0'   ,'ffc65c05'   ,'White'   ,'ffffe4d3'  , 'ffffb482' ,'fffcb27c' ,'fff9a565' ,'fffee5d1' )\r\n");
            wrk.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
            // Each procedure is dropped if it exists and then created after a GO, because CREATE
            // PROCEDURE must be the first statement in its batch.
            wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[AddTheme]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
            wrk.Write("drop procedure [dbo].[AddTheme]\r\n");
            wrk.Write("GO\r\n");
            wrk.Write("\r\n");
            wrk.Write("CREATE PROCEDURE dbo.AddTheme\r\n");
            wrk.Write("    @Name nvarchar(100),\r\n");
            wrk.Write("	@NavColor1 nvarchar(100) ,\r\n");
            wrk.Write("	@NavColor2  nvarchar(100) ,\r\n");
            wrk.Write("	@LstBack  nvarchar(100) ,\r\n");
            wrk.Write("	@ShrtColor  nvarchar(100) ,\r\n");
            wrk.Write("	@FrmColor1  nvarchar(100) ,\r\n");
            wrk.Write("	@FrmColor2  nvarchar(100) ,\r\n");
            wrk.Write("	@Header1  nvarchar(100) ,\r\n");
            wrk.Write("	@Header2  nvarchar(100) ,\r\n");
            wrk.Write("	@LabelBtnHover  nvarchar(100) ,\r\n");
            wrk.Write("	@FrmForeD  nvarchar(100) ,\r\n");
            wrk.Write("	@FrmForeL  nvarchar(100) ,\r\n");
            wrk.Write("	@SrchBtnBack  nvarchar(100) ,\r\n");
            wrk.Write("	@SrchPBack  nvarchar(100) ,\r\n");
            wrk.Write("	@GrdHBack  nvarchar(100) ,\r\n");
            wrk.Write("	@DataBtnBack  nvarchar(100) ,\r\n");
            wrk.Write("	@PnlBack  nvarchar(100)\r\n");
            wrk.Write("AS\r\n");
            // AddTheme runs inside a transaction. When no theme has the given name, it inserts the
            // theme, reads the new ID from @@IDENTITY and inserts the colours row with that ID.
            // Otherwise it returns a one-row result with indication '0' and a message instead of
            // raising an error. A theme added this way has its Default left NULL.
            wrk.Write("Begin transaction\r\n");
            wrk.Write("declare @ThemeID bigint\r\n");
            wrk.Write("if (select ID from Themes where Name = @Name) is null\r\n");
            wrk.Write("\r\n");
            wrk.Write("begin\r\n");
            wrk.Write("insert into Themes(Name)values(@Name)\r\n");
            wrk.Write("set  @ThemeID = @@IDENTITY\r\n");
            wrk.Write("Insert Into ThemeColors( ThemeID, NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack    ) Values(@ThemeID,@NavColor1  ,@NavColor2   ,@LstBack      ,@ShrtColor   ,@FrmColor1   ,@FrmColor2   ,@Header1,@Header2   ,@LabelBtnHover   ,@FrmForeD   ,@FrmForeL   ,@SrchBtnBack   ,@SrchPBack   ,@GrdHBack   ,@DataBtnBack   ,@PnlBack    )\r\n");
            wrk.Write("end\r\n");
            wrk.Write("\r\n");
            wrk.Write("else\r\n");
            wrk.Write("begin\r\n");
            wrk.Write("\r\n");
            wrk.Write("select '0' as indication ,' Duplicate in Theme Name' as Message\r\n");
            wrk.Write("\r\n");
            wrk.Write("end\r\n");
            wrk.Write("Commit\r\n");
            wrk.Write("Return\r\n");
            wrk.Write("GO\r\n");
            wrk.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
            wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[DeleteTheme]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
            wrk.Write("drop procedure [dbo].[DeleteTheme]\r\n");
            wrk.Write("GO\r\n");
            wrk.Write("\r\n");
            wrk.Write("CREATE PROCEDURE dbo.DeleteTheme\r\n");
            wrk.Write("	@ThemeID bigint\r\n");
            wrk.Write("AS\r\n");
            // DeleteTheme removes the theme and its colours row in one transaction; an ID that
            // matches nothing simply deletes no rows.
            wrk.Write("Begin transaction\r\n");
            wrk.Write("\r\n");
            wrk.Write("Delete from Themes where ID = @ThemeID\r\n");
            wrk.Write("Delete from ThemeColors where ThemeID = @ThemeID\r\n");
            wrk.Write("\r\n");
            wrk.Write("Commit\r\n");
            wrk.Write("Return\r\n");
            wrk.Write("GO\r\n");
            wrk.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
            wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[EditTheme]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
            wrk.Write("drop procedure [dbo].[EditTheme]\r\n");
            wrk.Write("GO\r\n");
            wrk.Write("\r\n");
            wrk.Write("CREATE PROCEDURE dbo.EditTheme\r\n");
            wrk.Write("    @ThemeID bigint,\r\n");
            wrk.Write("    @Name nvarchar(100) ,\r\n");
            wrk.Write("	@NavColor1 nvarchar(100) ,\r\n");
            wrk.Write("	@NavColor2  nvarchar(100) ,\r\n");
            wrk.Write("	@LstBack  nvarchar(100) ,\r\n");
            wrk.Write("	@ShrtColor  nvarchar(100) ,\r\n");
            wrk.Write("	@FrmColor1  nvarchar(100) ,\r\n");
            wrk.Write("	@FrmColor2  nvarchar(100) ,\r\n");
            wrk.Write("	@Header1  nvarchar(100) ,\r\n");
            wrk.Write("	@Header2  nvarchar(100) ,\r\n");
            wrk.Write("	@LabelBtnHover  nvarchar(100) ,\r\n");
            wrk.Write("	@FrmForeD  nvarchar(100) ,\r\n");
            wrk.Write("	@FrmForeL  nvarchar(100) ,\r\n");
            wrk.Write("	@SrchBtnBack  nvarchar(100) ,\r\n");
            wrk.Write("	@SrchPBack  nvarchar(100) ,\r\n");
            wrk.Write("	@GrdHBack  nvarchar(100) ,\r\n");
            wrk.Write("	@DataBtnBack  nvarchar(100) ,\r\n");
            wrk.Write("	@PnlBack  nvarchar(100)\r\n");
            wrk.Write("AS\r\n");
            wrk.Write("Begin transaction\r\n");
            // The duplicate test excludes the theme being edited, so saving a theme under its own
            // current name passes. Taking another theme's name returns the same indication '0'
            // result as AddTheme and changes nothing.
            wrk.Write("if (select ID from Themes where Name = @Name and ID <> @ThemeID) is null\r\n");
            wrk.Write("\r\n");
            wrk.Write("begin\r\n");
            wrk.Write("update ThemeColors set NavColor1 = @NavColor1 , NavColor2=@NavColor2   , LstBack =@LstBack    , ShrtColor=@ShrtColor   , FrmColor1=@FrmColor1   ,FrmColor2=@FrmColor2   , Header1= @Header1, Header2= @Header2   , LabelBtnHover =@LabelBtnHover  , FrmForeD=@FrmForeD   , FrmForeL=@FrmForeL   , SrchBtnBack=@SrchBtnBack   , SrchPBack=@SrchPBack   , GrdHBack=@GrdHBack  , DataBtnBack=@DataBtnBack   , PnlBack=@PnlBack\r\n");
            wrk.Write("where themeid = @ThemeID\r\n");
            wrk.Write("\r\n");
            wrk.Write("update Themes set Name = @Name where id = @ThemeID\r\n");
            wrk.Write("end\r\n");
            wrk.Write("\r\n");
            wrk.Write("else\r\n");
            wrk.Write("begin\r\n");
            wrk.Write("select '0' as indication ,' Duplicate in Theme Name' as Message\r\n");
            wrk.Write("end\r\n");
            wrk.Write("\r\n");
            wrk.Write("Commit\r\n");
            wrk.Write("Return\r\n");
            wrk.Write("GO\r\n");
            wrk.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
            wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SetDefaultTheme]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
            wrk.Write("drop procedure [dbo].[SetDefaultTheme]\r\n");
            wrk.Write("GO\r\n");
            wrk.Write("\r\n");
            // The EXISTS guard makes an unknown @ThemeID a no-op, so the current default is kept
            // rather than every flag being cleared.
            wrk.Write("CREATE PROCEDURE dbo.SetDefaultTheme\r\n");
            wrk.Write(" @ThemeID bigint\r\n");
            wrk.Write("As\r\n");
            // SetDefaultTheme sets the flag on the given theme and clears it on every other theme.
            wrk.Write("update Themes set [Default] = case when ID = @ThemeID then 1 else 0 end where exists (select ID from Themes where ID = @ThemeID)\r\n");
            wrk.Write("\r\n");
            wrk.Write("Return\r\n");
            wrk.Write("\r\n");
            wrk.Write("GO\r\n");
            wrk.Write("\r\n");
            wrk.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
            wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectAllThemes]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
            wrk.Write("drop procedure [dbo].[SelectAllThemes]\r\n");
            wrk.Write("GO\r\n");
            wrk.Write("\r\n");
            wrk.Write("CREATE PROCEDURE dbo.SelectAllThemes\r\n");
            wrk.Write("As\r\n");
            // SelectAllThemes returns Themes rows only; a theme's colours are read through
            // SelectThemeWhereID.
            wrk.Write("Select *\r\n");
            wrk.Write("From Themes\r\n");
            wrk.Write("Return\r\n");
            wrk.Write("\r\n");
            wrk.Write("GO\r\n");
            wrk.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
            wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[RestoreDefaults]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
            wrk.Write("drop procedure [dbo].[RestoreDefaults]\r\n");
            wrk.Write("GO\r\n");
            wrk.Write("\r\n");
            wrk.Write("CREATE PROCEDURE dbo.RestoreDefaults\r\n");
            wrk.Write("As\r\n");
            wrk.Write("\r\n");
            // RestoreDefaults writes back the same literals as the three seed inserts, for
            // ThemeIDs 1 to 3 only. Themes added later through AddTheme are not touched, and a
            // seed theme that was deleted is not recreated, because this procedure only updates.
            wrk.Write("update ThemeColors set NavColor1 = 'ff0d6aad' , NavColor2 = 'ff60ade9'   , LstBack  ='ffdcdce1'    , ShrtColor='ffc1def5'    , FrmColor1 ='ff6fb5e6'   ,FrmColor2 ='ffcfebfc'   , Header1 ='ff609fd0',Header2 ='ff025cab'   , LabelBtnHover ='ffcfa6d6'    , FrmForeD ='ff162981'   , FrmForeL ='White'    , SrchBtnBack ='ffcaeff5'   , SrchPBack ='ff94e1eb'   , GrdHBack ='ff4280d5'  , DataBtnBack ='ffb4dcf6'   , PnlBack='ffe2f3fd'\r\n");
            wrk.Write("where ThemeID = 1\r\n");
            wrk.Write("update ThemeColors set NavColor1 = 'ff7fc890' , NavColor2 = 'ff328945'   , LstBack  ='ffd8efe7'    , ShrtColor='ffc8e8d3'    , FrmColor1 ='ff8dd09d'   ,FrmColor2 ='ffdaf1dd'   , Header1 ='ff78b58b',Header2 ='26863e'   , LabelBtnHover ='fffaf1e0'    , FrmForeD ='ff217436'   , FrmForeL ='White'    , SrchBtnBack ='ffd4ead3'   , SrchPBack ='ffb9d8af'   , GrdHBack ='ff64b283'  , DataBtnBack ='ffdcf1e1'   , PnlBack='ffd4ead3'\r\n");
            wrk.Write("where ThemeID = 2\r\n");
            wrk.Write("update ThemeColors set NavColor1 = 'fff8b98b' , NavColor2 = 'fffa8c3a'   , LstBack  ='fffaf1e0'    , ShrtColor='fffbcead'    , FrmColor1 ='fffaa769'   ,FrmColor2 ='fffdcdaa'   , Header1 ='ffc65c06',Header2 ='ffe36a11'   , LabelBtnHover ='fffaf1e0'    , FrmForeD ='ffc65c05'   , FrmForeL ='White'    , SrchBtnBack ='ffffe4d3'   , SrchPBack ='ffffb482'   , GrdHBack ='fffcb27c'  , DataBtnBack ='fff9a565'   , PnlBack='fffee5d1'\r\n");
            wrk.Write("where ThemeID = 3\r\n");
            wrk.Write("\r\n");
            wrk.Write("\r\n");
            wrk.Write("Return\r\n");
            wrk.Write("\r\n");
            wrk.Write("GO\r\n");
            wrk.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
            wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectThemeWhereID]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
            wrk.Write("drop procedure [dbo].[SelectThemeWhereID]\r\n");
            wrk.Write("GO\r\n");
            wrk.Write("\r\n");
            wrk.Write("CREATE PROCEDURE dbo.SelectThemeWhereID\r\n");
            wrk.Write("   @ThemeID bigint\r\n");
            wrk.Write("As\r\n");
            wrk.Write("Select *\r\n");
            // The join returns the colours row and its theme row together, so Select * yields the
            // ID columns of both tables.
            wrk.Write("From ThemeColors inner join themes on themes.id = themeid where ThemeId = @ThemeID\r\n");
            wrk.Write("Return\r\n");
            wrk.Write("\r\n");
            wrk.Write("GO\r\n");

            wrk.Write("---------------------------------------------------------------\r\n");
            // All entity seed data is written inside one transaction, and only entities whose
            // HasInstances equals exactly 1 are included.
            wrk.Write("Begin Transaction\r\n");
            for (int i = 0 ; i < SysDic.BizEntities.Count ; i++)
            {
                if(SysDic.BizEntities[i].HasInstances == 1)
                {
                    // IDENTITY_INSERT is switched on so the rows keep the ID values stored in
                    // Instances. It is switched off again after the entity, since SQL Server
                    // allows it on for only one table at a time in a session.
                    wrk.Write("\r\nSET IDENTITY_INSERT dbo.[");
                    wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                    wrk.Write("] ON\r\n");
                    for(int j = 0 ; j <  SysDic.BizEntities[i].Instances.Rows.Count ; j++)
                    {
                        wrk.Write("\r\nINSERT INTO [");
                        wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                        wrk.Write("](\r\n");
                        // The column list comes from Instances' own columns, not from Fields, so
                        // those column names, including ID, must match the table created above. A
                        // comma follows each name and a closing parenthesis follows the last;
                        // columns ID and Name give ([ID],[Name]).
                        for(int k = 0 ; k <  SysDic.BizEntities[i].Instances.Columns.Count ; k++)
                        {

                            wrk.Write("\r\n[");
                            wrk.EvaluateWrite(SysDic.BizEntities[i].Instances.Columns[k].ColumnName);
                            wrk.Write("]");
                            
                            if(k == SysDic.BizEntities[i].Instances.Columns.Count - 1)
                                wrk.Write(")");
                            else
                                wrk.Write(",");
                        
                        }
                        wrk.Write("\r\nValues(\r\n");
                        for(int k = 0 ; k <  SysDic.BizEntities[i].Instances.Columns.Count ; k++)
                        {
                        // A boolean cell becomes 1 when its text is exactly "True" and 0
                        // otherwise, so a null boolean cell is written as 0. continue skips the
                        // generic quoting below.
                        if(SysDic.BizEntities[i].Instances.Columns[k].DataType == typeof(bool))
                        {
                            if(SysDic.BizEntities[i].Instances.Rows[j][k].ToString() == "True")
                            {
                                wrk.Write("\r\n1");
                                if(k == SysDic.BizEntities[i].Instances.Columns.Count - 1)
                                    wrk.Write(")");
                                else
                                    wrk.Write(",");
                                continue;
                            }
                            else
                            {
                                wrk.Write("\r\n0");
                                if(k == SysDic.BizEntities[i].Instances.Columns.Count - 1)
                                    wrk.Write(")");
                                else
                                    wrk.Write(",");
                                continue;
                            }
                        }


                        // String and DateTime cells are wrapped in N'...' with single quotes
                        // doubled, so O'Hara becomes N'O''Hara'. A null cell of any other type is
                        // written as NULL. A null string or DateTime cell is written as N'',
                        // because only non-text types are tested for null. DateTime text comes
                        // from ToString and so follows the current culture's format.
                        if(SysDic.BizEntities[i].Instances.Columns[k].DataType == typeof(string) || SysDic.BizEntities[i].Instances.Columns[k].DataType == typeof(DateTime))
                            wrk.EvaluateWrite("N'");

                        wrk.EvaluateWrite(SysDic.BizEntities[i].Instances.Rows[j].IsNull(k) && SysDic.BizEntities[i].Instances.Columns[k].DataType != typeof(string) && SysDic.BizEntities[i].Instances.Columns[k].DataType != typeof(DateTime) ? "NULL" : SysDic.BizEntities[i].Instances.Rows[j][k].ToString().Replace("'", "''"));

                        if(SysDic.BizEntities[i].Instances.Columns[k].DataType == typeof(string) || SysDic.BizEntities[i].Instances.Columns[k].DataType == typeof(DateTime))
                            wrk.EvaluateWrite("'");

                            // Same separator rule as the column list: a comma between values, a
                            // closing parenthesis after the last.
                            if(k == SysDic.BizEntities[i].Instances.Columns.Count - 1)
                                wrk.Write(")");
                            else
                                wrk.Write(",");

                        }

                    }
                    wrk.Write("\r\nSET IDENTITY_INSERT dbo.[");
                    wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                    wrk.Write("] OFF\r\n");
                    

                }
            }
            // A single Commit closes the transaction opened before the seed loop; it is written
            // even when no entity has instances.
            wrk.Write("\r\nCommit\r\n");

            wrk.Write("\r\n");
            wrk.Write("\r\n");
            wrk.Close();

        }

        #endregion

        #region GetFieldType
        /// <summary>
        /// Maps a model type name to a SQL Server type by position in two parallel arrays.
        /// "Integer" at index 0 gives int, and Date, Time and DateTime all give datetime. Only
        /// "String" uses size, so size 255 gives nvarchar(255). Matching is exact and
        /// case-sensitive. A name outside the list makes Array.IndexOf return -1, and indexing
        /// data2 with it throws IndexOutOfRangeException.
        /// </summary>
        private string GetFieldType(string datatype,long size)
        {
            // data and data2 must stay the same length and aligned, so a new type needs an entry
            // at the same index in both arrays.
            string[] data = {"Integer","SmallInteger","BigInteger","DateTime","Date","Time","Float","String","bit","Image"};
            string[] data2 = {"int","smallint","bigint","datetime","datetime","datetime","float","nvarchar","bit","image"};
            if (datatype != "String")
                return data2[Array.IndexOf(data,datatype)];
            else
                return "nvarchar("+size.ToString()+")";
        }
        #endregion
        #region ProcessDefaultValue
        /// <summary>
        /// Turns a field's default text into the literal used inside DEFAULT(...). Text and date
        /// types are quoted with embedded quotes doubled: O'Neil gives 'O''Neil', and a null value
        /// gives ''.
        /// </summary>
        private string ProcessDefaultValue(string dataType , string DefaultValue)
        {
            if(dataType == "String" || dataType == "DateTime" || dataType == "Date" || dataType == "Time")
                return "'"+(DefaultValue ?? "").Replace("'", "''")+"'";
            // For bit, the trimmed text "true" in any case, or "1", gives 1; everything else
            // gives 0. This branch calls Trim on DefaultValue, so a null value throws here.
            if(dataType == "bit")
                if(DefaultValue.Trim().ToLower() == "true" || DefaultValue.Trim() == "1")
                    return "1";
                else
                    return "0";
            // Integer, float and every other type not matched above are returned unchanged, so a
            // default of 10 is written as DEFAULT(10).
            return DefaultValue;
        }
        #endregion
        #region RunExe
        /// <summary>
        /// Builds the same script as Run, statement for statement, into an EXEWorkSpace started
        /// under the name DataBase.sql instead of a file path, and returns the workspace's
        /// OutputCode. Any exception is caught and turned into a list of three strings: a fixed
        /// marker, the message and the stack trace. The caller must check the first element to tell
        /// a failure from output.
        /// </summary>
        public ArrayList RunExe()
        {
            EXEWorkSpace wrk = new EXEWorkSpace();
            try{
                
                
                // StartNewWorkSpace comes before any Write and sits inside the try, so a failure
                // here also produces the exception list.
                wrk.StartNewWorkSpace("DataBase.sql");
                wrk.Write("USE master;\r\n");
                wrk.Write("if exists (Select * from master.dbo.sysdatabases where name='");
                wrk.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
                wrk.Write("')\r\n");
                wrk.Write("drop database ");
                wrk.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
                wrk.Write("\r\nGO\r\n");
                wrk.Write("\r\n");
                wrk.Write("create DataBase ");
                wrk.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
                wrk.Write("\r\nGO\r\n");
                wrk.Write("\r\n");
                wrk.Write("use ");
                wrk.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
                wrk.Write(";\r\n");
                ArrayList wrote=new ArrayList();
                for (int i = 0; i < SysDic.BizEntities.Count; i++)
                {
                    wrote.Clear();
                    wrk.Write("\r\n\r\n");
                    wrk.Write("\r\n");
                    wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[");
                    wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                    wrk.Write("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
                    wrk.Write("drop table [dbo].[");
                    wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                    wrk.Write("]\r\n");
                    wrk.Write("GO\r\n");
                    wrk.Write("\r\n");
                    wrk.Write("CREATE TABLE [dbo].[");
                    wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                    wrk.Write("] (\r\n");
                    wrk.Write("\t[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY\r\n");
                    // For entity Invoice with fields Name (String, size 50, DefaultValue ""), Qty
                    // (Integer, DefaultValue "0") and relational CustomerID, this loop writes
                    // [Name] nvarchar(50) NULL, [Qty] int NOT NULL and [CustomerID] [bigint] NULL
                    // after the ID column.
                    for (int j = 0; j < SysDic.BizEntities[i].Fields.Count; j++)
                    {	
                        
                        
                        if (SysDic.BizEntities[i].Fields[j].IsRelational)
                        {
                            if(!wrote.Contains(SysDic.BizEntities[i].Fields[j].Name))
                            {
                                wrk.Write("\r\n\t,[");
                                wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                                wrk.Write("] [bigint] NULL\r\n");
                                wrote.Add(SysDic.BizEntities[i].Fields[j].Name);
                            }                    
                        }
                        else if (SysDic.BizEntities[i].Fields[j].DefaultValue == "")
                        {
                            if(!wrote.Contains(SysDic.BizEntities[i].Fields[j].Name))
                            {
                                wrk.Write("\r\n\t,[");
                                wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                                wrk.Write("] ");
                                wrk.EvaluateWrite(GetFieldType(SysDic.BizEntities[i].Fields[j].DataType , SysDic.BizEntities[i].Fields[j].Size));
                                wrk.Write(" NULL\r\n");
                                wrote.Add(SysDic.BizEntities[i].Fields[j].Name);
                            }
                        }
                        else if(!wrote.Contains(SysDic.BizEntities[i].Fields[j].Name))
                        {
                            wrk.Write("\r\n\t,[");
                            wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                            wrk.Write("] ");
                            wrk.EvaluateWrite(GetFieldType(SysDic.BizEntities[i].Fields[j].DataType , SysDic.BizEntities[i].Fields[j].Size));
                            wrk.Write(" NOT NULL\r\n");
                            wrote.Add(SysDic.BizEntities[i].Fields[j].Name);
                        }
                    }

                    wrk.Write("\r\n) ON [PRIMARY]\r\n");
                    wrk.Write("GO\r\n");
                    wrk.Write("\r\n");
                    wrk.Write("EXEC sys.sp_addextendedproperty @name=N'GUID', @value=N'");
                    wrk.EvaluateWrite(SysDic.BizEntities[i].GUID);
                    wrk.Write(" ' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'");
                    wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                    wrk.Write("'\r\n");
                    wrk.Write("\r\n");
                    wrk.Write("\r\n");
                    for (int j = 0; j < SysDic.BizEntities[i].Fields.Count; j++)
                    {
                        wrk.Write("\r\n\r\n");

                        wrk.Write("EXECUTE sp_addextendedproperty N'GUID', '");
                        wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].GUID);
                        wrk.Write("', N'SCHEMA', N'dbo', N'TABLE', N'");
                        wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                        wrk.Write("', N'COLUMN', N'");
                        wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                        wrk.Write("'\r\n");
                        wrk.Write("\r\n");
                        // For the Qty field above, this block writes ALTER TABLE dbo.Invoice ADD
                        // CONSTRAINT DF_Invoice_Qty DEFAULT(0) FOR [Qty]. Name has DefaultValue
                        // "", so it gets only its GUID property.
                        if (SysDic.BizEntities[i].Fields[j].DefaultValue != "")
                        {
                        wrk.Write("\r\n\r\n");
                        wrk.Write("ALTER TABLE dbo.");
                        wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                        wrk.Write(" ADD CONSTRAINT DF_");
                        wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                        wrk.Write("_");
                        wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                        wrk.Write(" DEFAULT(");
                        wrk.EvaluateWrite(ProcessDefaultValue(SysDic.BizEntities[i].Fields[j].DataType , SysDic.BizEntities[i].Fields[j].DefaultValue));
                        wrk.Write(") FOR [");
                        wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                        wrk.Write("]\r\n");
                        wrk.Write("\r\n");
                        }
                    }
                    

                    wrk.Write("\r\n\r\n");

                    for (int j = 0; j < SysDic.BizEntities[i].Fields.Count; j++)
                    {
                        
                        
                        // For CustomerID related to an entity named Customer, this writes
                        // constraint FK_Invoice_Customer on [CustomerID] referencing dbo.Customer
                        // (ID), inside the same empty TRY/CATCH as in Run.
                        if (SysDic.BizEntities[i].Fields[j].IsRelational)
                        {
                            wrk.Write("\r\nBegin Try\r\n");
                            wrk.Write("ALTER TABLE dbo.");
                            wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                            wrk.Write(" ADD CONSTRAINT\r\n");
                            wrk.Write("	FK_");
                            wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                            wrk.Write("_");
                            wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].RelatedBizEntity.Name);
                            wrk.Write(" FOREIGN KEY\r\n");
                            wrk.Write("	([");
                            wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                            wrk.Write("]) REFERENCES dbo.");
                            wrk.EvaluateWrite(SysDic.BizEntities[i].Fields[j].RelatedBizEntity.Name);
                            wrk.Write(" (ID) ON UPDATE  NO ACTION ON DELETE  CASCADE\r\n");
                            wrk.Write("End Try Begin Catch End Catch;\r\n");
                        }
                    }
                    

                    wrk.Write("\r\n\r\n");
                    wrk.Write("\r\n");
                    wrk.Write("\r\n");
                    wrk.Write("\r\n");


                }
                // The theme tables, seed rows and procedures from here down to the seed-data
                // transaction are fixed text identical to Run's and do not read SysDic.
                wrk.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Themes]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
                wrk.Write("drop table [dbo].[Themes]\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("CREATE TABLE dbo.[Themes](\r\n");
                wrk.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
                wrk.Write("[Name] nvarchar(50) NULL,\r\n");
                wrk.Write("[Default] bit NULL) ON [PRIMARY]\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("\r\n");
                wrk.Write("---------------------------------------------------------------------------------------------------------------------------------------\r\n");
                wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ThemeColors]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
                wrk.Write("drop table [dbo].[ThemeColors]\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("CREATE TABLE dbo.[ThemeColors](\r\n");
                wrk.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
                wrk.Write("[ThemeID] bigint NULL,\r\n");
                wrk.Write("[NavColor1] nvarchar(100) NULL,\r\n");
                wrk.Write("[NavColor2] nvarchar(100) NULL,\r\n");
                wrk.Write("[LstBack] nvarchar(100) NULL,\r\n");
                wrk.Write("[ShrtColor] nvarchar(100) NULL,\r\n");
                wrk.Write("[FrmColor1] nvarchar(100) NULL,\r\n");
                wrk.Write("[FrmColor2] nvarchar(100) NULL,\r\n");
                wrk.Write("[Header1] nvarchar(100) NULL,\r\n");
                wrk.Write("[Header2] nvarchar(100) NULL,\r\n");
                wrk.Write("[LabelBtnHover] nvarchar(100) NULL,\r\n");
                wrk.Write("[FrmForeD] nvarchar(100) NULL,\r\n");
                wrk.Write("[FrmForeL] nvarchar(100) NULL,\r\n");
                wrk.Write("[SrchBtnBack] nvarchar(100) NULL,\r\n");
                wrk.Write("[SrchPBack] nvarchar(100) NULL,\r\n");
                wrk.Write("[DataBtnBack] nvarchar(100) NULL,\r\n");
                wrk.Write("[PnlBack] nvarchar(100) NULL,\r\n");
                wrk.Write("[GrdHBack] nvarchar(100) NULL) ON [PRIMARY]\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("Insert Into Themes ([Name],[Default]) values('Blue',1)\r\n");
                wrk.Write("Insert Into ThemeColors( ThemeID, NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack    ) Values(1 ,'ff0d6aad'  ,'ff60ade9'   ,'ffdcdce1' ,'ffc1def5'  ,'ff6fb5e6'   ,'ffcfebfc'   ,'ff609fd0','ff025cab'   ,'ffcfa6d6'   ,'ff162981'   ,'White'   ,'ffcaeff5'  , 'ff94e1eb' ,'ff4280d5' ,'ffb4dcf6' ,'ffe2f3fd' )\r\n");
                wrk.Write("Insert Into Themes ([Name],[Default]) values('Green',0)\r\n");
                wrk.Write("Insert Into ThemeColors( ThemeID, NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack    ) Values(2 ,'ff7fc890'  ,'ff328945'   ,'ffd8efe7' ,'ffc8e8d3'  ,'ff8dd09d'   ,'ffdaf1dd'   ,'ff78b58b','26863e'   ,'fffaf1e0'   ,'ff217436'   ,'White'   ,'ffd4ead3'  , 'ffb9d8af' ,'ff64b283' ,'ffdcf1e1' ,'ffd4ead3' )\r\n");
                wrk.Write("Insert Into Themes ([Name],[Default]) values('Orange',0)                                                                                                                                                                                                               -- NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack\r\n");
                wrk.Write("Insert Into ThemeColors( ThemeID, NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack    ) Values(3 ,'fff8b98b'  ,'fffa8c3a'   ,'fffaf1e0' ,'fffbcead'  ,'fffaa769'   ,'fffdcdaa'   ,'ffc65c06','ffe36a11'   ,'fffaf1e0'   ,'ffc65c05'   ,'White'   ,'ffffe4d3'  , 'ffffb482' ,'fffcb27c' ,'fff9a565' ,'fffee5d1' )\r\n");
                wrk.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
                wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[AddTheme]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                wrk.Write("drop procedure [dbo].[AddTheme]\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("\r\n");
                wrk.Write("CREATE PROCEDURE dbo.AddTheme\r\n");
                wrk.Write("    @Name nvarchar(100),\r\n");
                wrk.Write("	@NavColor1 nvarchar(100) ,\r\n");
                wrk.Write("	@NavColor2  nvarchar(100) ,\r\n");
                wrk.Write("	@LstBack  nvarchar(100) ,\r\n");
                wrk.Write("	@ShrtColor  nvarchar(100) ,\r\n");
                wrk.Write("	@FrmColor1  nvarchar(100) ,\r\n");
                wrk.Write("	@FrmColor2  nvarchar(100) ,\r\n");
                wrk.Write("	@Header1  nvarchar(100) ,\r\n");
                wrk.Write("	@Header2  nvarchar(100) ,\r\n");
                wrk.Write("	@LabelBtnHover  nvarchar(100) ,\r\n");
                wrk.Write("	@FrmForeD  nvarchar(100) ,\r\n");
                wrk.Write("	@FrmForeL  nvarchar(100) ,\r\n");
                wrk.Write("	@SrchBtnBack  nvarchar(100) ,\r\n");
                wrk.Write("	@SrchPBack  nvarchar(100) ,\r\n");
                wrk.Write("	@GrdHBack  nvarchar(100) ,\r\n");
                wrk.Write("	@DataBtnBack  nvarchar(100) ,\r\n");
                wrk.Write("	@PnlBack  nvarchar(100)\r\n");
                wrk.Write("AS\r\n");
                wrk.Write("Begin transaction\r\n");
                wrk.Write("declare @ThemeID bigint\r\n");
                wrk.Write("if (select ID from Themes where Name = @Name) is null\r\n");
                wrk.Write("\r\n");
                wrk.Write("begin\r\n");
                wrk.Write("insert into Themes(Name)values(@Name)\r\n");
                // @@IDENTITY returns the last identity value generated in the session, here the
                // new Themes ID, which the colours row then uses as its ThemeID.
                wrk.Write("set  @ThemeID = @@IDENTITY\r\n");
                wrk.Write("Insert Into ThemeColors( ThemeID, NavColor1  , NavColor2   , LstBack      , ShrtColor   , FrmColor1   ,FrmColor2   , Header1,Header2   , LabelBtnHover   , FrmForeD   , FrmForeL   , SrchBtnBack   , SrchPBack   , GrdHBack   , DataBtnBack   , PnlBack    ) Values(@ThemeID,@NavColor1  ,@NavColor2   ,@LstBack      ,@ShrtColor   ,@FrmColor1   ,@FrmColor2   ,@Header1,@Header2   ,@LabelBtnHover   ,@FrmForeD   ,@FrmForeL   ,@SrchBtnBack   ,@SrchPBack   ,@GrdHBack   ,@DataBtnBack   ,@PnlBack    )\r\n");
                wrk.Write("end\r\n");
                wrk.Write("\r\n");
                wrk.Write("else\r\n");
                wrk.Write("begin\r\n");
                wrk.Write("\r\n");
                wrk.Write("select '0' as indication ,' Duplicate in Theme Name' as Message\r\n");
                wrk.Write("\r\n");
                wrk.Write("end\r\n");
                wrk.Write("Commit\r\n");
                wrk.Write("Return\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
                wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[DeleteTheme]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                wrk.Write("drop procedure [dbo].[DeleteTheme]\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("\r\n");
                wrk.Write("CREATE PROCEDURE dbo.DeleteTheme\r\n");
                wrk.Write("	@ThemeID bigint\r\n");
                wrk.Write("AS\r\n");
                wrk.Write("Begin transaction\r\n");
                wrk.Write("\r\n");
                wrk.Write("Delete from Themes where ID = @ThemeID\r\n");
                wrk.Write("Delete from ThemeColors where ThemeID = @ThemeID\r\n");
                wrk.Write("\r\n");
                wrk.Write("Commit\r\n");
                wrk.Write("Return\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
                wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[EditTheme]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                wrk.Write("drop procedure [dbo].[EditTheme]\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("\r\n");
                wrk.Write("CREATE PROCEDURE dbo.EditTheme\r\n");
                wrk.Write("    @ThemeID bigint,\r\n");
                wrk.Write("    @Name nvarchar(100) ,\r\n");
                wrk.Write("	@NavColor1 nvarchar(100) ,\r\n");
                wrk.Write("	@NavColor2  nvarchar(100) ,\r\n");
                wrk.Write("	@LstBack  nvarchar(100) ,\r\n");
                wrk.Write("	@ShrtColor  nvarchar(100) ,\r\n");
                wrk.Write("	@FrmColor1  nvarchar(100) ,\r\n");
                wrk.Write("	@FrmColor2  nvarchar(100) ,\r\n");
                wrk.Write("	@Header1  nvarchar(100) ,\r\n");
                wrk.Write("	@Header2  nvarchar(100) ,\r\n");
                wrk.Write("	@LabelBtnHover  nvarchar(100) ,\r\n");
                wrk.Write("	@FrmForeD  nvarchar(100) ,\r\n");
                wrk.Write("	@FrmForeL  nvarchar(100) ,\r\n");
                wrk.Write("	@SrchBtnBack  nvarchar(100) ,\r\n");
                wrk.Write("	@SrchPBack  nvarchar(100) ,\r\n");
                wrk.Write("	@GrdHBack  nvarchar(100) ,\r\n");
                wrk.Write("	@DataBtnBack  nvarchar(100) ,\r\n");
                wrk.Write("	@PnlBack  nvarchar(100)\r\n");
                wrk.Write("AS\r\n");
                wrk.Write("Begin transaction\r\n");
                wrk.Write("if (select ID from Themes where Name = @Name and ID <> @ThemeID) is null\r\n");
                wrk.Write("\r\n");
                wrk.Write("begin\r\n");
                wrk.Write("update ThemeColors set NavColor1 = @NavColor1 , NavColor2=@NavColor2   , LstBack =@LstBack    , ShrtColor=@ShrtColor   , FrmColor1=@FrmColor1   ,FrmColor2=@FrmColor2   , Header1= @Header1, Header2= @Header2   , LabelBtnHover =@LabelBtnHover  , FrmForeD=@FrmForeD   , FrmForeL=@FrmForeL   , SrchBtnBack=@SrchBtnBack   , SrchPBack=@SrchPBack   , GrdHBack=@GrdHBack  , DataBtnBack=@DataBtnBack   , PnlBack=@PnlBack\r\n");
                wrk.Write("where themeid = @ThemeID\r\n");
                wrk.Write("\r\n");
                wrk.Write("update Themes set Name = @Name where id = @ThemeID\r\n");
                wrk.Write("end\r\n");
                wrk.Write("\r\n");
                wrk.Write("else\r\n");
                wrk.Write("begin\r\n");
                wrk.Write("select '0' as indication ,' Duplicate in Theme Name' as Message\r\n");
                wrk.Write("end\r\n");
                wrk.Write("\r\n");
                wrk.Write("Commit\r\n");
                wrk.Write("Return\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
                wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SetDefaultTheme]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                wrk.Write("drop procedure [dbo].[SetDefaultTheme]\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("\r\n");
                wrk.Write("CREATE PROCEDURE dbo.SetDefaultTheme\r\n");
                wrk.Write(" @ThemeID bigint\r\n");
                wrk.Write("As\r\n");
                wrk.Write("update Themes set [Default] = case when ID = @ThemeID then 1 else 0 end where exists (select ID from Themes where ID = @ThemeID)\r\n");
                wrk.Write("\r\n");
                wrk.Write("Return\r\n");
                wrk.Write("\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("\r\n");
                wrk.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
                wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectAllThemes]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                wrk.Write("drop procedure [dbo].[SelectAllThemes]\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("\r\n");
                wrk.Write("CREATE PROCEDURE dbo.SelectAllThemes\r\n");
                wrk.Write("As\r\n");
                wrk.Write("Select *\r\n");
                wrk.Write("From Themes\r\n");
                wrk.Write("Return\r\n");
                wrk.Write("\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
                wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[RestoreDefaults]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                wrk.Write("drop procedure [dbo].[RestoreDefaults]\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("\r\n");
                wrk.Write("CREATE PROCEDURE dbo.RestoreDefaults\r\n");
                wrk.Write("As\r\n");
                wrk.Write("\r\n");
                wrk.Write("update ThemeColors set NavColor1 = 'ff0d6aad' , NavColor2 = 'ff60ade9'   , LstBack  ='ffdcdce1'    , ShrtColor='ffc1def5'    , FrmColor1 ='ff6fb5e6'   ,FrmColor2 ='ffcfebfc'   , Header1 ='ff609fd0',Header2 ='ff025cab'   , LabelBtnHover ='ffcfa6d6'    , FrmForeD ='ff162981'   , FrmForeL ='White'    , SrchBtnBack ='ffcaeff5'   , SrchPBack ='ff94e1eb'   , GrdHBack ='ff4280d5'  , DataBtnBack ='ffb4dcf6'   , PnlBack='ffe2f3fd'\r\n");
                wrk.Write("where ThemeID = 1\r\n");
                wrk.Write("update ThemeColors set NavColor1 = 'ff7fc890' , NavColor2 = 'ff328945'   , LstBack  ='ffd8efe7'    , ShrtColor='ffc8e8d3'    , FrmColor1 ='ff8dd09d'   ,FrmColor2 ='ffdaf1dd'   , Header1 ='ff78b58b',Header2 ='26863e'   , LabelBtnHover ='fffaf1e0'    , FrmForeD ='ff217436'   , FrmForeL ='White'    , SrchBtnBack ='ffd4ead3'   , SrchPBack ='ffb9d8af'   , GrdHBack ='ff64b283'  , DataBtnBack ='ffdcf1e1'   , PnlBack='ffd4ead3'\r\n");
                wrk.Write("where ThemeID = 2\r\n");
                wrk.Write("update ThemeColors set NavColor1 = 'fff8b98b' , NavColor2 = 'fffa8c3a'   , LstBack  ='fffaf1e0'    , ShrtColor='fffbcead'    , FrmColor1 ='fffaa769'   ,FrmColor2 ='fffdcdaa'   , Header1 ='ffc65c06',Header2 ='ffe36a11'   , LabelBtnHover ='fffaf1e0'    , FrmForeD ='ffc65c05'   , FrmForeL ='White'    , SrchBtnBack ='ffffe4d3'   , SrchPBack ='ffffb482'   , GrdHBack ='fffcb27c'  , DataBtnBack ='fff9a565'   , PnlBack='fffee5d1'\r\n");
                wrk.Write("where ThemeID = 3\r\n");
                wrk.Write("\r\n");
                wrk.Write("\r\n");
                wrk.Write("Return\r\n");
                wrk.Write("\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("--------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
                wrk.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectThemeWhereID]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                wrk.Write("drop procedure [dbo].[SelectThemeWhereID]\r\n");
                wrk.Write("GO\r\n");
                wrk.Write("\r\n");
                wrk.Write("CREATE PROCEDURE dbo.SelectThemeWhereID\r\n");
                wrk.Write("   @ThemeID bigint\r\n");
                wrk.Write("As\r\n");
                wrk.Write("Select *\r\n");
                wrk.Write("From ThemeColors inner join themes on themes.id = themeid where ThemeId = @ThemeID\r\n");
                wrk.Write("Return\r\n");
                wrk.Write("\r\n");
                wrk.Write("GO\r\n");

                wrk.Write("---------------------------------------------------------------\r\n");
                // Seed rows follow the same rules as in Run. A row with ID 7, Name null and Active
                // true, in columns ID (long), Name (string) and Active (bool), gives the column
                // list ([ID],[Name],[Active]) and the values 7, N'' and 1.
                wrk.Write("Begin Transaction\r\n");
                for (int i = 0 ; i < SysDic.BizEntities.Count ; i++)
                {
                    if(SysDic.BizEntities[i].HasInstances == 1)
                    {
                        wrk.Write("\r\nSET IDENTITY_INSERT dbo.[");
                        wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                        wrk.Write("] ON\r\n");
                        for(int j = 0 ; j <  SysDic.BizEntities[i].Instances.Rows.Count ; j++)
                        {
                            wrk.Write("\r\nINSERT INTO [");
                            wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                            wrk.Write("](\r\n");
                            for(int k = 0 ; k <  SysDic.BizEntities[i].Instances.Columns.Count ; k++)
                            {
    
                                wrk.Write("\r\n[");
                                wrk.EvaluateWrite(SysDic.BizEntities[i].Instances.Columns[k].ColumnName);
                                wrk.Write("]");
                                
                                if(k == SysDic.BizEntities[i].Instances.Columns.Count - 1)
                                    wrk.Write(")");
                                else
                                    wrk.Write(",");
                            
                            }
                            wrk.Write("\r\nValues(\r\n");
                            for(int k = 0 ; k <  SysDic.BizEntities[i].Instances.Columns.Count ; k++)
                            {
                            if(SysDic.BizEntities[i].Instances.Columns[k].DataType == typeof(bool))
                            {
                                if(SysDic.BizEntities[i].Instances.Rows[j][k].ToString() == "True")
                                {
                                    wrk.Write("\r\n1");
                                    if(k == SysDic.BizEntities[i].Instances.Columns.Count - 1)
                                        wrk.Write(")");
                                    else
                                        wrk.Write(",");
                                    continue;
                                }
                                else
                                {
                                    wrk.Write("\r\n0");
                                    if(k == SysDic.BizEntities[i].Instances.Columns.Count - 1)
                                        wrk.Write(")");
                                    else
                                        wrk.Write(",");
                                    continue;
                                }
                            }
    
    
                            if(SysDic.BizEntities[i].Instances.Columns[k].DataType == typeof(string) || SysDic.BizEntities[i].Instances.Columns[k].DataType == typeof(DateTime))
                                wrk.EvaluateWrite("N'");
    
                            wrk.EvaluateWrite(SysDic.BizEntities[i].Instances.Rows[j].IsNull(k) && SysDic.BizEntities[i].Instances.Columns[k].DataType != typeof(string) && SysDic.BizEntities[i].Instances.Columns[k].DataType != typeof(DateTime) ? "NULL" : SysDic.BizEntities[i].Instances.Rows[j][k].ToString().Replace("'", "''"));
    
                            if(SysDic.BizEntities[i].Instances.Columns[k].DataType == typeof(string) || SysDic.BizEntities[i].Instances.Columns[k].DataType == typeof(DateTime))
                                wrk.EvaluateWrite("'");
    
                                if(k == SysDic.BizEntities[i].Instances.Columns.Count - 1)
                                    wrk.Write(")");
                                else
                                    wrk.Write(",");
    
                            }
    
                        }
                        wrk.Write("\r\nSET IDENTITY_INSERT dbo.[");
                        wrk.EvaluateWrite(SysDic.BizEntities[i].Name);
                        wrk.Write("] OFF\r\n");
                        
    
                    }
                }
                // The transaction is committed once for all entities, after each IDENTITY_INSERT
                // has been switched off again.
                wrk.Write("\r\nCommit\r\n");

                wrk.Write("\r\n");
                wrk.Write("\r\n");
                wrk.Close();
            }
            catch(Exception dbx)
            {
                // The marker is element 0 so the caller can tell this list from generated output;
                // the message and stack trace follow as elements 1 and 2. Nothing written to wrk
                // before the failure is returned.
                ArrayList exceptionBag = new ArrayList();
				exceptionBag.Add("#$* Exception Occured *$#");
				exceptionBag.Add(dbx.Message);
				exceptionBag.Add(dbx.StackTrace);
				return exceptionBag;

            }
            

            // Reached only when the try block finished without an exception; the caller receives
            // whatever OutputCode holds for the finished workspace.
            return wrk.OutputCode;
        }
        #endregion 
        #endregion
	}
}
