/*
 * Generates a SQL Server script that rebuilds a set of user, role and permission tables and seeds
 * them from a system dictionary. The constructors pass their tree view and settings lists to
 * FactorySystemDictionary, and the resulting SysDic is the only state that Run and RunExe read.
 * Both methods emit the same text. First come drop-and-create batches for eight tables. Then one
 * transaction inserts an administrator user and role, a permission row for each qualifying form
 * command under its own explicit ID, an EntityPermissions row for each business entity, and an
 * identity-numbered permission row for each menu in the flattened menu tree. Run writes to a file
 * in a given folder, while RunExe writes through an EXEWorkSpace and returns its output, or a
 * three-item error list if anything throws.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.CodeDom.Compiler;
using CodeModifierLib;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using SystemDictionary;
using CaltaVio;

namespace QualeZo
{
	/// <summary>
	/// Each instance holds one dictionary, built by whichever constructor was used. Run and RunExe
	/// both regenerate the whole script from that dictionary on every call, so either can be called
	/// more than once on the same instance.
	/// </summary>
	public class BizForgePermissionsDataBaseTemplate
	{
		/// <summary>
		/// Built once in the constructor and read by both generators. Its Forms, Views,
		/// CommandsPermissions, BizEntities, Menus and TemplateSettings collections supply every
		/// value written into the script.
		/// </summary>
		CaltaVio.SystemDic SysDic;
		/// <summary>
		/// Tree view passed to the constructor; it is stored here and also handed to GetSysDic to
		/// build the dictionary.
		/// </summary>
		SpriteTreeView treeView;
		/// <summary>
		/// Factory settings passed to the constructor, stored as given and also handed to
		/// GetSysDic.
		/// </summary>
		ArrayList[] factorySettingsData;

		/// <summary>
		/// Smallest overload: the dictionary is built from the tree view and factory settings
		/// alone. Every overload assigns the same three fields, and nothing else in the class
		/// assigns SysDic.
		/// </summary>
		public BizForgePermissionsDataBaseTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary factory = new FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView,factorySettingsData);
		}

		/// <summary>
		/// Adds the template settings list and a progress form to the dictionary build. The stored
		/// fields are the same as in the smallest overload; only the GetSysDic call receives the
		/// extra arguments.
		/// </summary>
		public BizForgePermissionsDataBaseTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData
			,ArrayList templateSettingsData,ProgressForms.ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary factory = new FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm);
		}

		/// <summary>
		/// Widest overload. It also passes project info and executor settings through to GetSysDic,
		/// and otherwise stores exactly what the other two overloads store.
		/// </summary>
		public BizForgePermissionsDataBaseTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData
			,ArrayList templateSettingsData,ProgressForms.ProgressFrm2 progreesFrm,
			ArrayList ProjectInfo,ArrayList executorSettingsData)//add the project info
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary factory = new FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView,factorySettingsData,templateSettingsData,
				progreesFrm,ProjectInfo,executorSettingsData);
		}
		/// <summary>
		/// Writes the script to PermissionsDataBase.sql inside the given folder. The text is
		/// produced strictly top to bottom: a header, the database switch, eight drop-and-create
		/// batches, then one transaction holding every insert. Run has no catch, so an exception
		/// raised while walking the dictionary propagates to the caller.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			// A backslash is appended unconditionally, so for a folder named Gen the file becomes
			// Gen\PermissionsDataBase.sql.
			generation_path_to_go = generation_path_to_go + "\\";
			// The WorkSpace is opened on the full path and receives every fragment below in order
			// until Close at the end of the method.
			WorkSpace ws = new WorkSpace(generation_path_to_go + "PermissionsDataBase.sql");

			// The three dash lines are SQL line comments, so the header has no effect when the
			// script runs.
			ws.Write("------------------------------------------------\r\n");
			ws.Write("-- Permissions AND Roles tables:      -\r\n");
			ws.Write("------------------------------------------------\r\n");
			// The entry at index 1 of TemplateSettings is written as the database name, so every
			// later batch runs against that database. Indexing position 1 requires the list to
			// have at least two entries.
			ws.Write("use ");
			ws.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
			ws.Write(";\r\n");
			// Each table is dropped only when sysobjects shows a user table of that name. The
			// script therefore runs on a database without these tables and also on one where it
			// already ran; a rerun discards all existing rows.
			ws.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Users]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			ws.Write("drop table [dbo].[Users]\r\n");
			// GO is the batch separator read by SQL Server client tools, not a T-SQL statement. It
			// puts the drop and the following CREATE TABLE in separate batches.
			ws.Write("GO\r\n");
			// Users has an identity ID starting at 1 and stepping by 1, plus four nullable text
			// columns that the administrator seed below fills.
			ws.Write("CREATE TABLE dbo.[Users](\r\n");
			ws.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			ws.Write("[UName] nvarchar(50) NULL,\r\n");
			ws.Write("[PSWD] nvarchar(50) NULL,\r\n");
			ws.Write("[FullName] nvarchar(100) NULL,\r\n");
			ws.Write("[Desc] nvarchar(100) NULL) ON [PRIMARY]\r\n");
			ws.Write("GO\r\n");
			

			// Same drop-then-create pattern for Roles, whose identity ID becomes @RoleID for the
			// seeded administrator role.
			ws.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Roles]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			ws.Write("drop table [dbo].[Roles]\r\n");
			ws.Write("GO\r\n");
			ws.Write("CREATE TABLE dbo.[Roles](\r\n");
			ws.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			ws.Write("[RoleName] nvarchar(50) NULL,\r\n");
			ws.Write("[Description] nvarchar(50) NULL) ON [PRIMARY]\r\n");
			ws.Write("GO\r\n");
			

			
			ws.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Permissions]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			ws.Write("drop table [dbo].[Permissions]\r\n");
			ws.Write("GO\r\n");
			// Permissions holds one row per qualifying form command and one per menu. Form-command
			// rows get explicit IDs and menu rows get identity values, so both kinds share one
			// primary key space.
			ws.Write("CREATE TABLE dbo.[Permissions](\r\n");
			ws.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			ws.Write("[CommandName] nvarchar(100) NULL,\r\n");
			ws.Write("[ActionID] [bigint] NULL,\r\n");
			ws.Write("[PermissionText] nvarchar(100) NULL,\r\n");
			ws.Write("[CommandDisplayName] nvarchar(100) NULL) ON [PRIMARY]\r\n");
			ws.Write("GO\r\n");
			
			// RecordsConditions and FieldsConditions are only created by this script; no rows are
			// inserted into either.
			ws.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[RecordsConditions]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			ws.Write("drop table [dbo].[RecordsConditions]\r\n");
			ws.Write("GO\r\n");
			ws.Write("CREATE TABLE dbo.[RecordsConditions](\r\n");
			ws.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			ws.Write("[RoleID] [bigint] NULL,\r\n");
			ws.Write("[EntityID] [bigint] NULL,\r\n");
			ws.Write("[ConditionText] nvarchar(400) NULL)ON [PRIMARY]\r\n");
			ws.Write("GO\r\n");
			
			ws.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[FieldsConditions]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			ws.Write("drop table [dbo].[FieldsConditions]\r\n");
			ws.Write("GO\r\n");
			ws.Write("CREATE TABLE dbo.[FieldsConditions](\r\n");
			ws.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			ws.Write("[RoleID] [bigint] NULL,\r\n");
			ws.Write("[EntityID] [bigint] NULL,\r\n");
			ws.Write("[ConditionText] nvarchar(100) NULL,\r\n");
			ws.Write("[Action] nvarchar(50) NULL)ON [PRIMARY]\r\n");
			ws.Write("GO\r\n");
			
			// RolesPermissions and UsersRoles are link tables with NOT NULL key columns but no
			// declared foreign keys. That is why the script can insert a role link before the
			// Permissions row it points to.
			ws.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[RolesPermissions]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			ws.Write("drop table [dbo].[RolesPermissions]\r\n");
			ws.Write("GO\r\n");
			ws.Write("CREATE TABLE dbo.[RolesPermissions](\r\n");
			ws.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			ws.Write("[RoleID] [bigint] NOT NULL,\r\n");
			ws.Write("[PermissionID] [bigint] NOT NULL) ON [PRIMARY]\r\n");
			ws.Write("GO\r\n");
			
			ws.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[UsersRoles]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			ws.Write("drop table [dbo].[UsersRoles]\r\n");			
			ws.Write("GO\r\n");
			ws.Write("CREATE TABLE dbo.[UsersRoles](\r\n");
			ws.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			ws.Write("[UserID] [bigint] NOT NULL,\r\n");
			ws.Write("[RoleID] [bigint] NOT NULL) ON [PRIMARY]\r\n");
			ws.Write("GO\r\n");

			// EntityPermissions gets one row per business entity, written after the form-command
			// loop.
			ws.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[EntityPermissions]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			ws.Write("drop table [dbo].[EntityPermissions]\r\n");
			ws.Write("GO\r\n");
			ws.Write("CREATE TABLE dbo.[EntityPermissions](\r\n");
			ws.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			ws.Write("[Entity] nvarchar(100)  NULL) ON [PRIMARY]\r\n");
			ws.Write("GO\r\n");




			// Begin Transaction opens the final batch, which runs to Commit with no GO in between.
			// This matters because @UserID, @RoleID and @menuID are local variables, and a batch
			// separator anywhere below would end their scope.
			ws.Write("Begin Transaction\r\n");
			ws.Write("declare @UserID bigint\r\n");
			ws.Write("declare @RoleID bigint\r\n");
			// Seeds the administrator user. @@IDENTITY is read on the very next line, so it still
			// holds the ID generated for this insert.
			ws.Write("Insert Into Users(UName,PSWD,FullName,[Desc]) Values('Admin','123','Administrator','System Administrtor who have the full privilage')\r\n");
			ws.Write("select @UserID = @@IDENTITY\r\n");
			// Seeds the administrator role and captures its identity the same way, just as the
			// user insert above does.
			ws.Write("Insert Into Roles(RoleName,[Description]) Values('Administrator','Full Access')\r\n");
			ws.Write("select @RoleID = @@IDENTITY\r\n");
			// Links the seeded user to the seeded role. @RoleID is then reused by every
			// RolesPermissions insert below, so every generated permission is granted to this one
			// role.
			ws.Write("Insert Into UsersRoles(UserID,RoleID) Values(@UserID,@RoleID)\r\n");
			// With IDENTITY_INSERT on, the command inserts below must name the ID column and
			// supply each command's own ID. SQL Server allows this setting on only one table per
			// session at a time.
			ws.Write("SET IDENTITY_INSERT [Permissions] ON\r\n");
			// Walks every command of every view of every form in dictionary order. The tests form
			// a single if/else-if chain, so each command yields at most one RolesPermissions row
			// and one Permissions row, chosen by the view type and the start of the command name.
			for(int formIndex=0; formIndex<SysDic.Forms.Count; formIndex++)
			{
				for(int viewIndex=0; viewIndex<SysDic.Forms[formIndex].Views.Count; viewIndex++)
				{
					for(int actionIndex=0; actionIndex<SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions.Count; actionIndex++)
					{
						// The language flag changes only the CommandDisplayName text. A value of 1
						// appends a fixed right-to-left label after the form name, and any other
						// value puts an English verb before it. The branch tests and the other
						// four columns are identical in both halves.
						if(Internationalization.RightToLeft == 1) //Right To Left
						{
							// Non-search views are tested in the order Add, Edit, Delete, then a
							// catch-all. The prefix comparisons are ordinal and case-sensitive, so
							// AddressBook matches Add while addItem falls to a later test.
							if(SysDic.Forms[formIndex].Views[viewIndex].Type!="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].Type!="SearchCriteria" &&
								SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().Substring(0, 3)=="Add")
							{
								// The role link is written before the permission row, and both use
								// the command's ID. That ID becomes the Permissions primary key,
								// so IDs must be unique across all forms and views, or the
								// repeated insert fails when the script runs.
								ws.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(")\r\n");
								// The five values are written as the ID, quoted CommandName,
								// unquoted ActionType, quoted DefaultMessage and quoted display
								// text, each on its own line. ActionType lands in the bigint
								// ActionID column, so it has to render as a number.
								ws.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								ws.Write("Values(");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								ws.Write("',\r\n");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								ws.Write("',\r\n");
								// In this branch the display text is the form's DisplayName, then
								// a space, then a fixed right-to-left label.
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
								ws.Write(" اضــافة')\r\n");
							}
							else if(SysDic.Forms[formIndex].Views[viewIndex].Type!="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].Type!="SearchCriteria" &&
								SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().Substring(0, 4)=="Edit")
							{
								ws.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(")\r\n");
								ws.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								ws.Write("Values(");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								ws.Write("',\r\n");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								ws.Write("',\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
								ws.Write(" تـعـديـل')\r\n");
							}
							else if(SysDic.Forms[formIndex].Views[viewIndex].Type!="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].Type!="SearchCriteria" &&
								SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().StartsWith("Delete"))
							{
								ws.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(")\r\n");
								ws.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								ws.Write("Values(");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								ws.Write("',\r\n");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								ws.Write("',\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
								ws.Write(" حــذف')\r\n");
							}
							else if(SysDic.Forms[formIndex].Views[viewIndex].Type!="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].Type!="SearchCriteria")
							{
								ws.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(")\r\n");
								ws.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								ws.Write("Values(");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								ws.Write("',\r\n");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								ws.Write("',\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DisplayName);
								ws.Write(" ')\r\n");
							}
						else if(SysDic.Forms[formIndex].Views[viewIndex].Type=="Search" &&
							SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().Substring(0, 4)=="View")
						{
							ws.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
							ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
							ws.Write(")\r\n");
							ws.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
							ws.Write("Values(");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
							ws.Write(",\r\n");
							ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
							ws.Write("',\r\n");
							ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
							ws.Write(",\r\n");
							ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
							ws.Write("',\r\n");
							ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
							ws.Write(" عـــرض')\r\n");
						}
						else if(SysDic.Forms[formIndex].Views[viewIndex].Type=="Search" &&
							SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().StartsWith("Search"))
						{
							ws.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
							ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
							ws.Write(")\r\n");
							ws.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
							ws.Write("Values(");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
							ws.Write(",\r\n");
							ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
							ws.Write("',\r\n");
							ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
							ws.Write(",\r\n");
							ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
							ws.Write("',\r\n");
							ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
							ws.Write(" بــحـث')\r\n");
						}
						}
						else //Left to Right
						{
							// The left-to-right half repeats the same tests in the same order.
							// Only the display text changes: for a form whose DisplayName is
							// Orders, the text becomes Add Orders, Edit Orders, Delete Orders,
							// View Orders or Search Orders.
							if(SysDic.Forms[formIndex].Views[viewIndex].Type!="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].Type!="SearchCriteria" &&
								SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().Substring(0, 3)=="Add")
							{
								ws.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(")\r\n");
								ws.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								ws.Write("Values(");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								ws.Write("',\r\n");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								ws.Write("',\r\n");
								// The verb is written inside the opening quote, so the stored text
								// is the verb, a space and the form DisplayName, with nothing
								// after it.
								ws.Write("'Add ");ws.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
								ws.Write("')\r\n");
							}
							else if(SysDic.Forms[formIndex].Views[viewIndex].Type!="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].Type!="SearchCriteria" &&
								SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().Substring(0, 4)=="Edit")
							{
								ws.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(")\r\n");
								ws.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								ws.Write("Values(");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								ws.Write("',\r\n");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								ws.Write("',\r\n");
								ws.Write("'Edit ");ws.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
								ws.Write("')\r\n");
							}
							else if(SysDic.Forms[formIndex].Views[viewIndex].Type!="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].Type!="SearchCriteria" &&
								SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().StartsWith("Delete"))
							{
								ws.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(")\r\n");
								ws.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								ws.Write("Values(");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								ws.Write("',\r\n");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								ws.Write("',\r\n");
								ws.Write("'Delete ");ws.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
								ws.Write("')\r\n");
							}
							else if(SysDic.Forms[formIndex].Views[viewIndex].Type!="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].Type!="SearchCriteria")
							{
								ws.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(")\r\n");
								ws.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								ws.Write("Values(");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								ws.Write("',\r\n");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								ws.Write("',\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DisplayName);
								ws.Write(" ')\r\n");
							}
							else if(SysDic.Forms[formIndex].Views[viewIndex].Type=="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().Substring(0, 4)=="View")
							{
								ws.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(")\r\n");
								ws.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								ws.Write("Values(");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								ws.Write("',\r\n");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								ws.Write("',\r\n");
								ws.Write("'View ");ws.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
								ws.Write("')\r\n");
							}
							else if(SysDic.Forms[formIndex].Views[viewIndex].Type=="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().StartsWith("Search"))
							{
								ws.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(")\r\n");
								ws.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								ws.Write("Values(");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								ws.Write("',\r\n");
								ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								ws.Write(",\r\n");
								ws.Write("'");ws.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								ws.Write("',\r\n");
								ws.Write("'Search ");ws.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
								ws.Write("')\r\n");
							}
						}
					}
				}
			}

			// One row per business entity name, in SysDic order. These inserts omit the ID, so
			// EntityPermissions numbers them from its own identity even though IDENTITY_INSERT is
			// still on for Permissions.
			for(int kk = 0;kk<SysDic.BizEntities.Count;kk++)
			{
				ws.Write("\r\nInsert Into [EntityPermissions] (Entity)\r\n");
				ws.Write("Values('");ws.EvaluateWrite(SysDic.BizEntities[kk].Name);
				ws.Write("')\r\n");
			}	
			// Identity insert must be off before the menu inserts, because they omit the ID
			// column. SQL Server has already raised the Permissions identity to the largest
			// explicit ID inserted, so if command IDs reach 40, the first menu row gets 41.
			ws.Write("SET IDENTITY_INSERT [Permissions] OFF\r\n");
			// Declared once inside the open transaction's batch and overwritten for each menu
			// below.
			ws.Write("declare @menuID bigint\r\n");
			// The menu tree is flattened into one list before writing, so nested menus get
			// permission rows just like top-level ones.
			ArrayList menus = new ArrayList();
			for(int mm = 0;mm<SysDic.Menus.Count;mm++)
			{
				// Each top-level menu is appended together with its whole subtree before the next
				// top-level menu is visited.
				PrepareMenuArray(ref menus,SysDic.Menus[mm],mm);
			}

			// Each menu gets a permission row numbered by the identity, plus a link to the
			// administrator role. Asterisks are stripped from the display name, so a DisplayName
			// of *Reports is written as Reports followed by the label.
			for(int mm = 0;mm<menus.Count;mm++)
			{
				if(Internationalization.RightToLeft == 1) //Right To Left
				{
					ws.Write("\r\nInsert Into [Permissions](CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
					ws.Write("Values('");ws.EvaluateWrite(((Menu)menus[mm]).Name);
					ws.Write("',\r\n");
					// ActionID is written unquoted, like ActionType in the command rows, and fills
					// the bigint ActionID column.
					ws.EvaluateWrite(((Menu)menus[mm]).ActionID);
					ws.Write(",\r\n");
					ws.Write("'");ws.EvaluateWrite(((Menu)menus[mm]).ActionText);
					ws.Write("','");ws.EvaluateWrite(((Menu)menus[mm]).DisplayName.ToString().Replace("*",""));
					ws.Write(" عـــرض')\r\n");
					// The identity is captured before the link insert. That insert also generates
					// an identity value, in RolesPermissions, and would replace what @@IDENTITY
					// returns.
					ws.Write("Select @menuID = @@IDENTITY\r\n");
					ws.Write("Insert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,@menuID)\r\n");
				}
				else //Left To Right
				{
					// Differs from the right-to-left branch only in its fixed label, a space and
					// View after the cleaned display name.
					ws.Write("\r\nInsert Into [Permissions](CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
					ws.Write("Values('");ws.EvaluateWrite(((Menu)menus[mm]).Name);
					ws.Write("',\r\n");
					ws.EvaluateWrite(((Menu)menus[mm]).ActionID);
					ws.Write(",\r\n");
					ws.Write("'");ws.EvaluateWrite(((Menu)menus[mm]).ActionText);
					ws.Write("','");ws.EvaluateWrite(((Menu)menus[mm]).DisplayName.ToString().Replace("*",""));
					ws.Write(" View')\r\n");
					ws.Write("Select @menuID = @@IDENTITY\r\n");
					ws.Write("Insert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,@menuID)\r\n");
				}
			}			
			// Ends the transaction opened before the administrator seed, closing the last batch of
			// the script.
			ws.Write("Commit\r\n");
				// Reached only when nothing above threw; it ends the workspace's writing of the
				// file.
				ws.Close();
		}
		/// <summary>
		/// Flattens a menu tree in depth-first pre-order: the menu is appended first, then each
		/// child's subtree in turn. For a menu A with children B and D, where B has child C, the
		/// list gains A, B, C, D. Nothing is filtered, and recursion depth follows the nesting
		/// depth of the menus.
		/// </summary>
		private void PrepareMenuArray(ref ArrayList menusArray,Menu menu,int index)
		{
			menusArray.Add(menu);
			for(int mn = 0;mn<menu.Menus.Count;mn++)
			{
				PrepareMenuArray(ref menusArray,menu.Menus[mn],mn);
			}
		}
		/// <summary>
		/// Produces the same script text as Run, through an EXEWorkSpace started under the name
		/// PermissionsDataBase.sql with no folder. On success it returns the workspace's
		/// OutputCode. If any step throws, it returns a new three-item list instead: a fixed marker
		/// string, the exception message and the stack trace.
		/// </summary>
		public ArrayList RunExe()
		{
			// Created before the try so the success path can read its OutputCode after the try
			// block ends.
			EXEWorkSpace eews = new EXEWorkSpace();
			try
			{
				// Starting the workspace is inside the try, so a failure here also comes back as
				// the error list.
				eews.StartNewWorkSpace("PermissionsDataBase.sql");



			eews.Write("------------------------------------------------\r\n");
			eews.Write("-- Permissions AND Roles tables:      -\r\n");
			eews.Write("------------------------------------------------\r\n");
			eews.Write("use ");
			// Same database switch as Run. A TemplateSettings list with fewer than two entries is
			// caught below and reported rather than thrown.
			eews.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
			eews.Write(";\r\n");
			// The eight drop-and-create batches match Run's text exactly, in the same order.
			eews.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Users]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			eews.Write("drop table [dbo].[Users]\r\n");
			eews.Write("GO\r\n");
			eews.Write("CREATE TABLE dbo.[Users](\r\n");
			eews.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			eews.Write("[UName] nvarchar(50) NULL,\r\n");
			eews.Write("[PSWD] nvarchar(50) NULL,\r\n");
			eews.Write("[FullName] nvarchar(100) NULL,\r\n");
			eews.Write("[Desc] nvarchar(100) NULL) ON [PRIMARY]\r\n");
			eews.Write("GO\r\n");
			

			eews.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Roles]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			eews.Write("drop table [dbo].[Roles]\r\n");
			eews.Write("GO\r\n");
			eews.Write("CREATE TABLE dbo.[Roles](\r\n");
			eews.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			eews.Write("[RoleName] nvarchar(50) NULL,\r\n");
			eews.Write("[Description] nvarchar(50) NULL) ON [PRIMARY]\r\n");
			eews.Write("GO\r\n");
			

			
			eews.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Permissions]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			eews.Write("drop table [dbo].[Permissions]\r\n");
			eews.Write("GO\r\n");
			eews.Write("CREATE TABLE dbo.[Permissions](\r\n");
			eews.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			eews.Write("[CommandName] nvarchar(100) NULL,\r\n");
			eews.Write("[ActionID] [bigint] NULL,\r\n");
			eews.Write("[PermissionText] nvarchar(100) NULL,\r\n");
			eews.Write("[CommandDisplayName] nvarchar(100) NULL) ON [PRIMARY]\r\n");
			eews.Write("GO\r\n");
			
			eews.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[RecordsConditions]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			eews.Write("drop table [dbo].[RecordsConditions]\r\n");
			eews.Write("GO\r\n");
			eews.Write("CREATE TABLE dbo.[RecordsConditions](\r\n");
			eews.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			eews.Write("[RoleID] [bigint] NULL,\r\n");
			eews.Write("[EntityID] [bigint] NULL,\r\n");
			eews.Write("[ConditionText] nvarchar(400) NULL)ON [PRIMARY]\r\n");
			eews.Write("GO\r\n");
			
			eews.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[FieldsConditions]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			eews.Write("drop table [dbo].[FieldsConditions]\r\n");
			eews.Write("GO\r\n");
			eews.Write("CREATE TABLE dbo.[FieldsConditions](\r\n");
			eews.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			eews.Write("[RoleID] [bigint] NULL,\r\n");
			eews.Write("[EntityID] [bigint] NULL,\r\n");
			eews.Write("[ConditionText] nvarchar(100) NULL,\r\n");
			eews.Write("[Action] nvarchar(50) NULL)ON [PRIMARY]\r\n");
			eews.Write("GO\r\n");
			
			eews.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[RolesPermissions]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			eews.Write("drop table [dbo].[RolesPermissions]\r\n");
			eews.Write("GO\r\n");
			eews.Write("CREATE TABLE dbo.[RolesPermissions](\r\n");
			eews.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			eews.Write("[RoleID] [bigint] NOT NULL,\r\n");
			eews.Write("[PermissionID] [bigint] NOT NULL) ON [PRIMARY]\r\n");
			eews.Write("GO\r\n");
			
			eews.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[UsersRoles]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			eews.Write("drop table [dbo].[UsersRoles]\r\n");			
			eews.Write("GO\r\n");
			eews.Write("CREATE TABLE dbo.[UsersRoles](\r\n");
			eews.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			eews.Write("[UserID] [bigint] NOT NULL,\r\n");
			eews.Write("[RoleID] [bigint] NOT NULL) ON [PRIMARY]\r\n");
			eews.Write("GO\r\n");

			eews.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[EntityPermissions]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
			eews.Write("drop table [dbo].[EntityPermissions]\r\n");
			eews.Write("GO\r\n");
			eews.Write("CREATE TABLE dbo.[EntityPermissions](\r\n");
			eews.Write("[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY,\r\n");
			eews.Write("[Entity] nvarchar(100)  NULL) ON [PRIMARY]\r\n");
			eews.Write("GO\r\n");




			// As in Run, everything from here to Commit forms one batch so that the declared
			// variables stay in scope.
			eews.Write("Begin Transaction\r\n");
			eews.Write("declare @UserID bigint\r\n");
			eews.Write("declare @RoleID bigint\r\n");
			eews.Write("Insert Into Users(UName,PSWD,FullName,[Desc]) Values('Admin','123','Administrator','System Administrtor who have the full privilage')\r\n");
			eews.Write("select @UserID = @@IDENTITY\r\n");
			eews.Write("Insert Into Roles(RoleName,[Description]) Values('Administrator','Full Access')\r\n");
			eews.Write("select @RoleID = @@IDENTITY\r\n");
			eews.Write("Insert Into UsersRoles(UserID,RoleID) Values(@UserID,@RoleID)\r\n");
			eews.Write("SET IDENTITY_INSERT [Permissions] ON\r\n");
			// This walk matches Run's branch for branch. A change to the generated permission rows
			// has to be made in both methods to keep the written file and the returned output
			// identical.
			for(int formIndex=0; formIndex<SysDic.Forms.Count; formIndex++)
			{
				for(int viewIndex=0; viewIndex<SysDic.Forms[formIndex].Views.Count; viewIndex++)
				{
					for(int actionIndex=0; actionIndex<SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions.Count; actionIndex++)
					{
						if(Internationalization.RightToLeft == 1) //Right To Left
						{
							// The prefix matching is the same as in Run. A non-search command name
							// shorter than 4 characters that is not an Add throws. Here the
							// exception is caught and returned as the error list, rather than
							// escaping.
							if(SysDic.Forms[formIndex].Views[viewIndex].Type!="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].Type!="SearchCriteria" &&
								SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().Substring(0, 3)=="Add")
							{
								eews.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(")\r\n");
								eews.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								eews.Write("Values(");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								eews.Write("',\r\n");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								eews.Write("',\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
								eews.Write(" اضــافة')\r\n");
							}
							else if(SysDic.Forms[formIndex].Views[viewIndex].Type!="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].Type!="SearchCriteria" &&
								SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().Substring(0, 4)=="Edit")
							{
								eews.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(")\r\n");
								eews.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								eews.Write("Values(");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								eews.Write("',\r\n");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								eews.Write("',\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
								eews.Write(" تـعـديـل')\r\n");
							}
							else if(SysDic.Forms[formIndex].Views[viewIndex].Type!="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].Type!="SearchCriteria" &&
								SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().StartsWith("Delete"))
							{
								eews.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(")\r\n");
								eews.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								eews.Write("Values(");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								eews.Write("',\r\n");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								eews.Write("',\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
								eews.Write(" حــذف')\r\n");
							}
							else if(SysDic.Forms[formIndex].Views[viewIndex].Type!="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].Type!="SearchCriteria")
							{
								eews.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(")\r\n");
								eews.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								eews.Write("Values(");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								eews.Write("',\r\n");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								eews.Write("',\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DisplayName);
								eews.Write(" ')\r\n");
							}
						else if(SysDic.Forms[formIndex].Views[viewIndex].Type=="Search" &&
							SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().Substring(0, 4)=="View")
						{
							eews.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
							eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
							eews.Write(")\r\n");
							eews.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
							eews.Write("Values(");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
							eews.Write(",\r\n");
							eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
							eews.Write("',\r\n");
							eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
							eews.Write(",\r\n");
							eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
							eews.Write("',\r\n");
							eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
							eews.Write(" عـــرض')\r\n");
						}
						else if(SysDic.Forms[formIndex].Views[viewIndex].Type=="Search" &&
							SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().StartsWith("Search"))
						{
							eews.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
							eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
							eews.Write(")\r\n");
							eews.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
							eews.Write("Values(");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
							eews.Write(",\r\n");
							eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
							eews.Write("',\r\n");
							eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
							eews.Write(",\r\n");
							eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
							eews.Write("',\r\n");
							eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
							eews.Write(" بــحـث')\r\n");
						}
						}
						else //Left to Right
						{
							// Left-to-right half, with the same test order and verb-before-name
							// display text as Run.
							if(SysDic.Forms[formIndex].Views[viewIndex].Type!="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].Type!="SearchCriteria" &&
								SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().Substring(0, 3)=="Add")
							{
								eews.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(")\r\n");
								eews.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								eews.Write("Values(");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								eews.Write("',\r\n");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								eews.Write("',\r\n");
								eews.Write("'Add ");eews.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
								eews.Write("')\r\n");
							}
							else if(SysDic.Forms[formIndex].Views[viewIndex].Type!="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].Type!="SearchCriteria" &&
								SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().Substring(0, 4)=="Edit")
							{
								eews.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(")\r\n");
								eews.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								eews.Write("Values(");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								eews.Write("',\r\n");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								eews.Write("',\r\n");
								eews.Write("'Edit ");eews.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
								eews.Write("')\r\n");
							}
							else if(SysDic.Forms[formIndex].Views[viewIndex].Type!="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].Type!="SearchCriteria" &&
								SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().StartsWith("Delete"))
							{
								eews.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(")\r\n");
								eews.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								eews.Write("Values(");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								eews.Write("',\r\n");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								eews.Write("',\r\n");
								eews.Write("'Delete ");eews.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
								eews.Write("')\r\n");
							}
							else if(SysDic.Forms[formIndex].Views[viewIndex].Type!="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].Type!="SearchCriteria")
							{
								eews.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(")\r\n");
								eews.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								eews.Write("Values(");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								eews.Write("',\r\n");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								eews.Write("',\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DisplayName);
								eews.Write(" ')\r\n");
							}
							else if(SysDic.Forms[formIndex].Views[viewIndex].Type=="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().Substring(0, 4)=="View")
							{
								eews.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(")\r\n");
								eews.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								eews.Write("Values(");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								eews.Write("',\r\n");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								eews.Write("',\r\n");
								eews.Write("'View ");eews.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
								eews.Write("')\r\n");
							}
							else if(SysDic.Forms[formIndex].Views[viewIndex].Type=="Search" &&
								SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName.ToString().StartsWith("Search"))
							{
								eews.Write("\r\nInsert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(")\r\n");
								eews.Write("Insert Into [Permissions] (ID,CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
								eews.Write("Values(");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ID);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].CommandName);
								eews.Write("',\r\n");
								eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].ActionType);
								eews.Write(",\r\n");
								eews.Write("'");eews.EvaluateWrite(SysDic.Forms[formIndex].Views[viewIndex].CommandsPermissions[actionIndex].DefaultMessage);
								eews.Write("',\r\n");
								eews.Write("'Search ");eews.EvaluateWrite(SysDic.Forms[formIndex].DisplayName);
								eews.Write("')\r\n");
							}
						}
					}
				}
			}

			// Entity rows, identical to Run's, numbered by EntityPermissions' own identity.
			for(int kk = 0;kk<SysDic.BizEntities.Count;kk++)
			{
				eews.Write("\r\nInsert Into [EntityPermissions] (Entity)\r\n");
				eews.Write("Values('");eews.EvaluateWrite(SysDic.BizEntities[kk].Name);
				eews.Write("')\r\n");
			}	
			// Switched off before the menu rows, which rely on the Permissions identity continuing
			// above the largest command ID.
			eews.Write("SET IDENTITY_INSERT [Permissions] OFF\r\n");
			eews.Write("declare @menuID bigint\r\n");
			// Flattened with the same pre-order helper as in Run, so menu rows appear in the same
			// order in both outputs.
			ArrayList menus = new ArrayList();
			for(int mm = 0;mm<SysDic.Menus.Count;mm++)
			{
				PrepareMenuArray(ref menus,SysDic.Menus[mm],mm);
			}

			// Each menu's identity is captured into @menuID immediately after its insert and
			// linked to the administrator role.
			for(int mm = 0;mm<menus.Count;mm++)
			{
				if(Internationalization.RightToLeft == 1) //Right To Left
				{
					eews.Write("\r\nInsert Into [Permissions](CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
					eews.Write("Values('");eews.EvaluateWrite(((Menu)menus[mm]).Name);
					eews.Write("',\r\n");
					eews.EvaluateWrite(((Menu)menus[mm]).ActionID);
					eews.Write(",\r\n");
					eews.Write("'");eews.EvaluateWrite(((Menu)menus[mm]).ActionText);
					eews.Write("','");eews.EvaluateWrite(((Menu)menus[mm]).DisplayName.ToString().Replace("*",""));
					eews.Write(" عـــرض')\r\n");
					eews.Write("Select @menuID = @@IDENTITY\r\n");
					eews.Write("Insert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,@menuID)\r\n");
				}
				else //Left To Right
				{
					eews.Write("\r\nInsert Into [Permissions](CommandName,ActionID,PermissionText,CommandDisplayName)\r\n");
					eews.Write("Values('");eews.EvaluateWrite(((Menu)menus[mm]).Name);
					eews.Write("',\r\n");
					eews.EvaluateWrite(((Menu)menus[mm]).ActionID);
					eews.Write(",\r\n");
					eews.Write("'");eews.EvaluateWrite(((Menu)menus[mm]).ActionText);
					eews.Write("','");eews.EvaluateWrite(((Menu)menus[mm]).DisplayName.ToString().Replace("*",""));
					eews.Write(" View')\r\n");
					eews.Write("Select @menuID = @@IDENTITY\r\n");
					eews.Write("Insert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,@menuID)\r\n");
				}
			}			
			// Closes the transaction opened before the administrator seed.
			eews.Write("Commit\r\n");
				// Runs only when the whole script was written without an exception; the catch path
				// returns without calling Close.
				eews.Close();
			}
			catch(System.Exception e)
			{
				// A fresh list is built for the failure, so none of the partially written output
				// is returned when an exception occurs.
				ArrayList error = new ArrayList();
				// The marker is the first item, followed by the exception's Message and StackTrace
				// in that order.
				error.Add("#$* Exception Occured *$#");
				error.Add(e.Message);
				error.Add(e.StackTrace);
				return error;
			}
			// Reached only after the try completed, so the OutputCode returned here is read after
			// Close.
			return eews.OutputCode;
		}
	}
}
