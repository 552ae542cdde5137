/*
 * Generates one SQL Server script that drops and recreates stored procedures for logins, roles,
 * users, permissions and record or field conditions. A constructor builds SysDic through
 * FactorySystemDictionary. Run then writes the script to PermissionsSPs.sql in a given folder, and
 * RunExe writes the same text into an EXEWorkSpace and returns its OutputCode, or a three-item
 * error list if anything throws. Almost all of the script is fixed text. Only the
 * ConditionValidator body comes from SysDic: each record condition under each command permission,
 * view and form is translated by ProcessRecordCondition and ConditionParsing into a T-SQL test
 * whose operands XmlParser reads from @ParamsList.
 */
using System;
using CaltaVio;
using System.Collections;
using CodeModifierLib;
using ProgressForms;
using SpritesLibrary;
using SystemDictionary;
using SpritesLibrary.DrawingSurfaceControl;





namespace QualeZo
{
	/// <summary>
	/// Holds nothing but the dictionary it builds at construction, so one instance can produce the
	/// script as often as Run or RunExe is called. Each call opens its own workspace and its own
	/// local lists, and the script text depends only on SysDic and on
	/// Internationalization.RightToLeft at the time of the call.
	/// </summary>
	public class ZalroRixPermissionsStoredProceduresTemplate
	{
		/// <summary>
		/// Set in every constructor and read by Run and RunExe for TemplateSettings[1] and the
		/// Forms tree. Both methods dereference it without a check, so GetSysDic must have returned
		/// a usable dictionary before either of them runs.
		/// </summary>
		CaltaVio.SystemDic SysDic;

		/// <summary>
		/// The tree view given to the constructor; besides being kept here, it is the first
		/// argument handed to GetSysDic.
		/// </summary>
		SpriteTreeView treeView;
		/// <summary>
		/// Array of settings lists from the caller, kept here and also passed on to GetSysDic when
		/// SysDic is built.
		/// </summary>
		ArrayList[] factorySettingsData;

        #region Constructor
        /// <summary>
        /// Smallest overload: only the tree view and factory settings reach GetSysDic, so the
        /// dictionary is built from those two inputs alone.
        /// </summary>
        public ZalroRixPermissionsStoredProceduresTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData)
        {
            
            this.treeView = treeView;

			this.factorySettingsData = factorySettingsData;
            
            // A new factory is made per instance, and the dictionary it returns becomes the sole
            // source of forms, views and template settings for both output methods.
            FactorySystemDictionary factorySystemDictionary = new FactorySystemDictionary();

            SysDic = factorySystemDictionary.GetSysDic(treeView,factorySettingsData);

		}

        /// <summary>
        /// Adds the template settings list and a progress form to the GetSysDic call; the fields
        /// set here are the same two as in the other overloads.
        /// </summary>
        public ZalroRixPermissionsStoredProceduresTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;

            this.factorySettingsData = factorySettingsData;

            FactorySystemDictionary factorySystemDictionary = new FactorySystemDictionary();

            // The progress form is only forwarded to the factory; nothing in this class calls it
            // directly.
            SysDic = factorySystemDictionary.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);

        }

		/// <summary>
		/// Fullest overload, which also passes project information and executor settings to
		/// GetSysDic. The stored fields and the way SysDic is assigned do not differ from the
		/// smaller overloads.
		/// </summary>
		public ZalroRixPermissionsStoredProceduresTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData,ArrayList templateSettingsData,ProgressFrm2 progreesFrm ,ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
            

			this.treeView = treeView;

			this.factorySettingsData = factorySettingsData;

			FactorySystemDictionary factorySystemDictionary = new FactorySystemDictionary();

			SysDic = factorySystemDictionary.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm,ProjectInfo,executorSettingsData);

		}

		#endregion



		#region Methods

		/// <param name="generation_path_to_go"></param>
		public void Run(string generation_path_to_go)
		{


            // Run writes straight to a file in the given folder. The backslash is appended every
            // time, so a folder "C:\Out" gives "C:\Out\PermissionsSPs.sql".
            generation_path_to_go = generation_path_to_go + @"\";
			
			// All output goes through this WorkSpace in the order of the calls below, ending with
			// W1.Close(). Unlike RunExe, Run has no catch, so any exception reaches the caller.
			WorkSpace W1 = new WorkSpace(generation_path_to_go + @"PermissionsSPs.sql");
            
			#region add the (use DBName command) ...
			W1.Write(@"use ");
			// The database name comes from slot 1 of TemplateSettings. A null slot makes
			// ToString() throw before any procedure text is written.
			W1.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
			// The semicolon and CRLF end the use statement, so the first if exists check starts on
			// its own line.
			W1.Write(@";" +"\r\n");
			#endregion

			
			// Holds the Entity.Field names found in the current condition only; it is cleared
			// before each condition is parsed.
			ArrayList conditionMembers = new ArrayList(); 
			// Spans every condition. All branches end up inside the single ConditionValidator
			// procedure, where a T-SQL variable may be declared only once. A name is therefore
			// recorded here the first time its declare is emitted and skipped afterwards.
			ArrayList processedMembers = new ArrayList();
			// Working copy of the current condition, rewritten step by step until it is T-SQL.
			string Cond = "";


			
			// GetLoginInfo matches UName and PSWD and left-joins UsersRoles. A user with no role
			// therefore still comes back, with a null RoleID, and a user with several roles comes
			// back once per role. The text then stops right after the AS of ConditionValidator, so
			// the branches emitted by the loops below become that procedure's body.
			W1.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetLoginInfo]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetLoginInfo]
GO


CREATE PROCEDURE dbo.GetLoginInfo
	@UName nvarchar(50),
	@PSWD nvarchar(50)
AS

Select Users.ID,UName,PSWD,RoleID From Users left join UsersRoles on  UserID = Users.ID Where UName = @UName AND PSWD = @PSWD

Return
GO
------------------------------------------------------------------------------------------------------------------

if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ConditionValidator]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[ConditionValidator]
GO

CREATE PROCEDURE dbo.ConditionValidator
	@ConditionID bigint,
	@ParamsList nvarchar(4000),
	@Output bit output
AS
");

			// Zero until the first condition has been written, then 1 for the rest of the run. It
			// is not reset per form or view, so only the first condition across the whole
			// dictionary gets a plain if.
			int counter = 0;

			// Walks forms, their views, each view's command permissions and their record
			// conditions. Every record condition anywhere in the tree yields one branch, in this
			// nesting order.
			for (int f=0;f<SysDic.Forms.Count;f++)
			{
				for (int v=0;v<SysDic.Forms[f].Views.Count;v++)
				{		
				
					for (int cp=0;cp<SysDic.Forms[f].Views[v].CommandsPermissions.Count;cp++)
					{
						
							for(int rc=0;rc<SysDic.Forms[f].Views[v].CommandsPermissions[cp].RecordsConditions.Count;rc++)
							{
							
								// The first branch opens the chain and every later one continues
								// it. With conditions whose IDs are 4 and 9 the output reads if
								// (@ConditionID = 4) Begin ... End followed by else if
								// (@ConditionID = 9) Begin ... End. At most one branch runs per
								// call, and none if the ID matches no condition, which leaves
								// @Output unset.
								if (counter ==0)
								{
								
								
								W1.Write(@"
if (@ConditionID = ");
								// No quotes are written around the ID, so it stands as a bare
								// value compared with the bigint @ConditionID.
								W1.EvaluateWrite(SysDic.Forms[f].Views[v].CommandsPermissions[cp].RecordsConditions[rc].ID);
								W1.Write(@")
");
								}
								else
								{
									W1.Write(@"
else if (@ConditionID = ");
									W1.EvaluateWrite(SysDic.Forms[f].Views[v].CommandsPermissions[cp].RecordsConditions[rc].ID);
									W1.Write(@")
");
								}

								// Begin opens a block holding the declares, the XmlParser calls
								// and the final test for this one condition; the matching End is
								// written after the test.
								W1.Write(@"
Begin

");
								

								// Translated before parsing, because the Ents. prefixes must be
								// gone for the Entity.Field names to match. For example
								// Ents.Orders.Qty == 5 && Ents.Orders.Name != "x" becomes
								// Orders.Qty = 5 AND Orders.Name <> 'x'.
								Cond = ProcessRecordCondition(SysDic.Forms[f].Views[v].CommandsPermissions[cp].RecordsConditions[rc].ConditionText);
								
								
								conditionMembers.Clear();


								// Only fields of this view's own ViewBizEntity are looked for, so
								// a dotted name from another entity stays in Cond as plain text.
								ConditionParsing(SysDic.Forms[f].Views[v],Cond,ref conditionMembers);
								   

								// For each member found, declares its variable once, fills it from
								// @ParamsList and swaps the dotted name in Cond for that variable.
								for (int i=0;i<conditionMembers.Count;i++)
								{

									// The variable name is the member with its dots removed:
									// Orders.Qty becomes OrdersQty.
									if (!processedMembers.Contains(conditionMembers[i].ToString().Replace(".","")))
									{
										W1.Write(@"
declare @");
										W1.EvaluateWrite(conditionMembers[i].ToString().Replace(".",""));
										// nvarchar(4000) matches the size of XmlParser's output
										// parameter, so the extracted text fits without
										// truncation.
										W1.Write(@" nvarchar(4000)
");
										processedMembers.Add(conditionMembers[i].ToString().Replace(".",""));
									}

										// Emitted for every condition that uses the member, even
										// when the declare was skipped, so each branch loads its
										// own value. The tag passed to XmlParser equals the
										// variable name, which means @ParamsList must contain, for
										// example, <OrdersQty>7</OrdersQty> for Orders.Qty.
										W1.Write(@"
EXEC XmlParser ");
										W1.EvaluateWrite(conditionMembers[i].ToString().Replace(".",""));
										W1.Write(@",@ParamsList,@");
										W1.EvaluateWrite(conditionMembers[i].ToString().Replace(".",""));
										W1.Write(@" output");
									
										// Every occurrence of the dotted name is replaced:
										// Orders.Qty = 5 AND Orders.Name <> 'x' becomes @OrdersQty
										// = 5 AND @OrdersName <> 'x' once both members are
										// processed.
										Cond = Cond.Replace(conditionMembers[i].ToString(), "@" + conditionMembers[i].ToString().Replace(".","") );
			

								}


								/*create the body of the sp*/
								W1.Write(@"
");
								// Writes the test that sets the output bit. The variables are
								// nvarchar, so a comparison such as @OrdersQty = 5 relies on SQL
								// Server converting the text to int by data type precedence.
								W1.Write(@"
	if (");
                                W1.EvaluateWrite(Cond);
                                W1.Write(@")
	set @Output = 1
	else
	set @Output = 0
	
End
");
								
							// first time in the method make the qery start with IF not with else IF	
								counter = 1;

							}// end records conditions loop
					
					}//end cp foor looop

				
				}//end view for looop
				
			}// end form for looop


			// Closes ConditionValidator. If the dictionary has no record conditions, the loops
			// write nothing and the procedure consists of Return alone.
			W1.Write(@"
Return
GO
");

			// The separator lines are SQL comments and have no effect when the script runs.
			W1.Write(@"
------------------------------------------------------------------------------------------------------------------------------------------------
------------------------------------------------------------------------------------------------------------------------------------------------
");



			// sp for checking permission
			
			W1.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[PermissionValidator]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[PermissionValidator]
GO
CREATE PROCEDURE dbo.PermissionValidator
	@UserID bigint,
	@PermissionID bigint,
	@ParamsList nvarchar(4000)
AS

	declare @RoleID bigint
	declare @ConditionID bigint
	declare @Output bit

if not exists (Select usersRoles.[ID] from UsersRoles Inner Join RolesPermissions on UsersRoles.RoleID = RolesPermissions.RoleID Where UsersRoles.UserID = @UserID AND RolesPermissions.PermissionID = @PermissionID)
Begin
	Select ActionID,PermissionText As MessageText From [Permissions] Where [ID]= @PermissionID
	Return
End
else
Begin

		
	Select 'True' From [Permissions]

End

Return
GO
");

			// PermissionValidatorName first maps @PermissionName to an ID through CommandName. If
			// no row matches, @PermissionID stays null, the not exists test holds and the denial
			// select returns no rows. Both validators answer a granted request with one 'True' row
			// per row of Permissions. GetPermissionID does the name lookup on its own, and
			// AddRolesMasterView inserts a role only when the name is new, returning @@IDENTITY as
			// RoleID.
			W1.Write(@"---------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[PermissionValidatorName]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[PermissionValidatorName]
GO
CREATE PROCEDURE dbo.PermissionValidatorName
	@UserID bigint,
	@PermissionName nvarchar(100),
	@ParamsList nvarchar(4000)
AS

	declare @RoleID bigint
	declare @ConditionID bigint
	declare @Output bit
	declare @PermissionID bigint
	
Select @PermissionID = ID From [Permissions] Where [CommandName]= @PermissionName

if not exists (Select usersRoles.[ID] from UsersRoles Inner Join RolesPermissions on UsersRoles.RoleID = RolesPermissions.RoleID Where UsersRoles.UserID = @UserID AND RolesPermissions.PermissionID = @PermissionID)
Begin
	Select ActionID,PermissionText As MessageText From [Permissions] Where [ID]= @PermissionID
	Return
End
else
Begin

	
		
	Select 'True' From [Permissions]

End

Return
GO
---------------------------------------------------------------------------------------------------------------------------------------------------------------------------
---------------------------------------------------------------------------------------------------------------------------------------------------------------------------

if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetPermissionID]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetPermissionID]
GO

CREATE PROCEDURE [dbo].[GetPermissionID]
@PermissionName nvarchar(100)
 AS
Select [ID] From [Permissions] Where  CommandName = @PermissionName

Return
GO


----------------------------------------------------------------------------------------------------------------------------------------------------------------------------
----------------------------------------------------------------------------------------------------------------------------------------------------------------------------

if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[AddRolesMasterView]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[AddRolesMasterView]
GO

CREATE PROCEDURE dbo.AddRolesMasterView
	@RoleName nvarchar(50),
	@RoleDescription nvarchar(100)
As
Begin Transaction

if (select ID from  Roles where RoleName = @RoleName) is null
begin
Insert Into Roles(RoleName,[Description]) Values(@RoleName,@RoleDescription)
Select @@IDENTITY As RoleID
end
else
begin
");
			// The text for a duplicate role name depends on Internationalization.RightToLeft: 1
			// selects the right-to-left message and any other value the English one. Either way
			// the procedure returns indication '0' with a Message column, which sets this result
			// apart from the RoleID column of a successful insert.
			if (Internationalization.RightToLeft == 1)
			{
				W1.Write(@"
select '0' as indication ,'  ادخــال بيـانـات مـتـشابـهة في اسم الوظيفة' as Message
");
			}
			else
			{
				W1.Write(@"
select '0' as indication ,' Duplicate in role name' as Message
");
				
			}


			// Closes the else branch and commits the transaction opened at Begin Transaction, on
			// both the insert path and the duplicate path.
			W1.Write(@"
end
Commit
Return
GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
");
			
			
			// EditRolesMasterView checks names with ID <> @ID. Saving a role under its own current
			// name is therefore allowed, while taking another role's name is refused.
			W1.Write(@"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[EditRolesMasterView]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[EditRolesMasterView]
GO

CREATE PROCEDURE dbo.EditRolesMasterView
	@ID bigint,
	@RoleName nvarchar(50),
	@RoleDescription nvarchar(100)
As
Begin Transaction

if (select ID from  Roles where RoleName = @RoleName and ID <> @ID) is null
begin
Update Roles Set RoleName = @RoleName,[Description] = @RoleDescription
Where ID = @ID
end
else
begin
");
			// Same language choice as for AddRolesMasterView. Each of the four duplicate checks in
			// the script makes this choice on its own, so all of them must be changed together.
			if (Internationalization.RightToLeft == 1)
			{
				W1.Write(@"
select '0' as indication ,'  ادخــال بيـانـات مـتـشابـهة في اسم الوظيفة' as Message
");
			}
			else
			{
				W1.Write(@"
select '0' as indication ,' Duplicate in role name' as Message
");
				
			}


			// Ends EditRolesMasterView; the commit runs whether the update happened or the
			// duplicate message was returned.
			W1.Write(@"
end

Commit
Return
GO
-------------------------------------------------------------------------------------------------------------------------------------------------------------------
");
			
			
			// DeleteRolesMasterView removes the role and its RolesPermissions rows inside one
			// transaction; ViewRoles returns the Roles row for one ID.
			W1.Write(@"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[DeleteRolesMasterView]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[DeleteRolesMasterView]
GO
CREATE PROCEDURE dbo.DeleteRolesMasterView
	@ID bigint
As
Begin Transaction
Delete From Roles Where  ID = @ID
Delete From RolesPermissions
Where RolesPermissions.RoleID = @ID
Commit
Return
GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewRoles]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[ViewRoles]
GO

CREATE PROCEDURE dbo.ViewRoles
	@ID bigint
As
Select * From Roles
Where ID = @ID
Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
");
			// GetAvaialablePermissions and GetSelectedPermissions split Permissions into those the
			// role lacks and those it has, using not in and in over the same subquery. The
			// condition getters filter FieldsConditions or RecordsConditions either by entity and
			// role ID, or by entity name and user through UsersRoles and EntityPermissions. The
			// block ends inside AddUsersDataView, which inserts only when UName is not yet taken.
			W1.Write(@"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetAvaialablePermissions]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetAvaialablePermissions]
GO

CREATE PROCEDURE dbo.GetAvaialablePermissions
	@RoleID bigint
AS

Select [Permissions].ID,([Permissions].CommandDisplayName) As PermissionNameAction
From [Permissions]
Where [Permissions].ID not in (Select PermissionID From RolesPermissions Where RoleID = @RoleID)



Return
GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetSelectedPermissions]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetSelectedPermissions]
GO

CREATE PROCEDURE dbo.GetSelectedPermissions
	@RoleID bigint
AS

Select [Permissions].ID,([Permissions].CommandDisplayName) As PermissionNameAction
From [Permissions]
Where [Permissions].ID in (Select PermissionID From RolesPermissions Where RoleID = @RoleID)



Return
GO


--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[NewRolePermission]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[NewRolePermission]
GO

CREATE PROCEDURE dbo.NewRolePermission
	@RoleID bigint,
	@PermissionID bigint
AS
Begin transaction

Insert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,@PermissionID)

Commit
Return
GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[RemoveRolePermission]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[RemoveRolePermission]
GO

CREATE PROCEDURE dbo.RemoveRolePermission
	@RoleID bigint,
	@PermissionID bigint
AS
Begin transaction

Delete from RolesPermissions where RoleID = @RoleID AND PermissionID = @PermissionID

Commit
Return
GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetFieldConditionsWhereEntityID]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetFieldConditionsWhereEntityID]
GO

CREATE PROCEDURE dbo.GetFieldConditionsWhereEntityID
	@EntityID bigint,@RoleID bigint
As

Select [ID],ConditionText,Action From FieldsConditions Where EntityID = @EntityID and RoleID = @RoleID

Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetFieldConditionsWhereEntityName]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetFieldConditionsWhereEntityName]
GO

CREATE PROCEDURE dbo.GetFieldConditionsWhereEntityName
	@EntityName nvarchar(100),@UserID bigint
As

Select FieldsConditions.[ID],ConditionText,Action From FieldsConditions inner join UsersRoles on UsersRoles.RoleID = FieldsConditions.RoleID inner join EntityPermissions on EntityPermissions.ID = EntityID Where Entity = @EntityName and UserID = @UserID
Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetRecordsConditionsWhereEntityName]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetRecordsConditionsWhereEntityName]
GO

CREATE PROCEDURE dbo.GetRecordsConditionsWhereEntityName
	@EntityName nvarchar(100),@UserID bigint
As

Select RecordsConditions.[ID],ConditionText From RecordsConditions inner join UsersRoles on UsersRoles.RoleID = RecordsConditions.RoleID inner join EntityPermissions on EntityPermissions.ID = EntityID Where Entity = @EntityName and UserID = @UserID
Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetRecordConditionsWhereEntityID]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetRecordConditionsWhereEntityID]
GO

CREATE PROCEDURE dbo.GetRecordConditionsWhereEntityID
	@EntityID bigint,@RoleID bigint
As

Select [ID],ConditionText From RecordsConditions Where EntityID = @EntityID and RoleID = @RoleID

Return

GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewRolesPermissions]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[ViewRolesPermissions]
GO

CREATE PROCEDURE dbo.ViewRolesPermissions
	@ID bigint
As
Select *
From RolesPermissions
Where RolesPermissions.RoleID = @ID
Return

GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectCommandNameFromPermissions]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[SelectCommandNameFromPermissions]
GO

CREATE PROCEDURE dbo.SelectCommandNameFromPermissions
As
Select ID,CommandName
From [Permissions]
Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectConditionTextFromRecordConditions]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[SelectConditionTextFromRecordConditions]
GO

CREATE PROCEDURE dbo.SelectConditionTextFromRecordConditions
As
Select ID,ConditionText
From RecordsConditions
Return

GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectConditionTextFromFieldConditions]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[SelectConditionTextFromFieldConditions]
GO

CREATE PROCEDURE dbo.SelectConditionTextFromFieldConditions
As
Select ID,ConditionText
From FieldsConditions
Return

GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectRoleNameFromRoles]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[SelectRoleNameFromRoles]
GO

CREATE PROCEDURE dbo.SelectRoleNameFromRoles
As
Select ID,RoleName
From Roles
Return

GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[AddUsersDataView ]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[AddUsersDataView ]
GO

CREATE PROCEDURE dbo.AddUsersDataView
	@UName nvarchar(50),
	@PSWD nvarchar(50),
	@FullName nvarchar(100),
	@Desc nvarchar(100)
As
Begin Transaction
if (select ID from  Users where UName = @UName) is null
begin
Insert Into Users(UName,PSWD,FullName,[Desc])
Values(@UName,@PSWD,@FullName,@Desc)
end
else
begin
");
			// Right-to-left or English text for a duplicate user name, chosen by the same flag as
			// the role messages.
			if (Internationalization.RightToLeft == 1)
			{
				W1.Write(@"
select '0' as indication ,'  ادخــال بيـانـات مـتـشابـهة في اسم المستخدم' as Message
");
			}
			else
			{
				W1.Write(@"
select '0' as indication ,' Duplicate in user name' as Message
");
				
			}


			
			// Ends AddUsersDataView. EditUsersDataView, like the role edit, leaves the row being
			// edited out of its UName check, and overwrites all four columns, PSWD included, when
			// the name is free.
			W1.Write(@"
end
Commit
Return

GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[EditUsersDataView]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[EditUsersDataView]
GO

CREATE PROCEDURE dbo.EditUsersDataView
	@ID bigint
	,@UName nvarchar(50)
	,@PSWD nvarchar(50)
	,@FullName nvarchar(100)
	,@Desc nvarchar(100)
As
Begin Transaction
if (select ID from  Users where UName = @UName and ID <> @ID) is null
begin
Update Users Set	UName = @UName,PSWD = @PSWD,FullName = @FullName,[Desc] = @Desc
Where ID = @ID
end
else
begin
");
			// Same message choice as above, now for EditUsersDataView.
			if (Internationalization.RightToLeft == 1)
			{
				W1.Write(@"
select '0' as indication ,'  ادخــال بيـانـات مـتـشابـهة في اسم المستخدم' as Message
");
			}
			else
			{
				W1.Write(@"
select '0' as indication ,' Duplicate in user name' as Message
");
				
			}


			
			// DeleteUsersDataView removes a user and its UsersRoles links together.
			// GetEntityFieldsWhereEntityID reads a table name from EntityPermissions and lists its
			// columns and data types. NewUserRole inserts a link only when the pair is absent.
			// XmlParser returns the text between <Tag> and </Tag>: for OrdersQty in
			// <OrdersQty>7</OrdersQty>, the open tag starts at 1 and is 22 bytes, 11 characters.
			// The value therefore starts at 12 and the close tag at 13, so the length is 13 - 12 =
			// 1, giving 7.
			W1.Write(@"
end
Commit
Return

GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[DeleteUsersDataView]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[DeleteUsersDataView]
GO


CREATE PROCEDURE dbo.DeleteUsersDataView
	@ID bigint
As
Begin Transaction
Delete From Users Where  ID = @ID
Delete From UsersRoles Where UserID = @ID
Commit
Return
GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewUsers]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[ViewUsers]
GO

CREATE PROCEDURE dbo.ViewUsers
	@ID bigint
As
Select * From Users
Where ID = @ID
Return

GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetAllRoles]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetAllRoles]
GO

CREATE PROCEDURE dbo.GetAllRoles
AS

Select [ID],RoleName From Roles

Return
GO
-------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetEntityFieldsWhereEntityID]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetEntityFieldsWhereEntityID]
GO

Create PROCEDURE [dbo].[GetEntityFieldsWhereEntityID] @EntityID bigint
As

Begin Transaction

Declare @Entity nvarchar(100)

select @Entity = Entity from EntityPermissions where ID = @EntityID

SELECT column_name,Data_Type FROM INFORMATION_SCHEMA.Columns where TABLE_NAME =  @Entity


COMMIT

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[AddFieldCondition]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[AddFieldCondition]
GO

CREATE PROCEDURE dbo.AddFieldCondition
	@EntityID bigint,
	@ConditionText nvarchar(100),
	@Action nvarchar(50),@RoleID bigint
	
As
Begin Transaction
Insert Into FieldsConditions(EntityID,ConditionText,Action,RoleID)
Values(@EntityID,@ConditionText,@Action,@RoleID)
Commit
Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[AddRecordCondition]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[AddRecordCondition]
GO

CREATE PROCEDURE dbo.AddRecordCondition
	@EntityID bigint,
	@ConditionText nvarchar(100) ,@RoleID bigint
	
	
As
Begin Transaction
Insert Into RecordsConditions(EntityID,ConditionText,RoleID)
Values(@EntityID,@ConditionText,@RoleID)
Commit
Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[DeleteFieldCondition]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[DeleteFieldCondition]
GO

CREATE PROCEDURE dbo.DeleteFieldCondition
	@ID bigint
		
As
Begin Transaction

Delete From FieldsConditions where ID = @ID

Commit
Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[DeleteRecordCondition]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[DeleteRecordCondition]
GO

CREATE PROCEDURE dbo.DeleteRecordCondition
	@ID bigint
		
As
Begin Transaction

Delete From RecordsConditions where ID = @ID

Commit
Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetEntities]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetEntities]
GO

CREATE PROCEDURE dbo.GetEntities
AS

Select * From EntityPermissions

Return
GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetUsersWhereRoleID]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetUsersWhereRoleID]
GO

CREATE PROCEDURE dbo.GetUsersWhereRoleID
	@RoleID bigint
AS

Select users.[ID],users.UName From Users Where Users.[ID] in (Select UserID From UsersRoles Where RoleID = @RoleID)
Return
GO


--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetUsersWhereNotRoleID]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetUsersWhereNotRoleID]
GO

CREATE PROCEDURE dbo.GetUsersWhereNotRoleID
	@RoleID bigint
AS

Select users.[ID],users.UName From Users Where Users.[ID] not in (Select UserID From UsersRoles Where RoleID = @RoleID)

Return
GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[NewUserRole ]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[NewUserRole ]
GO

CREATE PROCEDURE dbo.NewUserRole
	@UserID bigint,
	@RoleID bigint
AS

Begin Transaction
if (Select [ID] from UsersRoles Where UserID = @UserID AND RoleID = @RoleID) is null
Begin
Select [ID] from UsersRoles Where UserID = @UserID AND RoleID = @RoleID
Insert into usersroles(UserID,RoleID) Values(@UserID,@RoleID)
End
else
Select 'Found' From UsersRoles

Commit
Return
GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[RemoveUserRole ]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[RemoveUserRole ]
GO

CREATE PROCEDURE dbo.RemoveUserRole
	@UserID bigint,
	@RoleID bigint
AS
Begin transaction
Delete From UsersRoles Where RoleId = @RoleID AND UserID = @USerID

Commit
Return
GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ValidateDeleteRole]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[ValidateDeleteRole]
GO

CREATE PROCEDURE dbo.ValidateDeleteRole
	@RoleID bigint
AS

Select * From UsersRoles Where RoleId = @RoleID


Return
GO
---------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[XmlParser]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[XmlParser]
GO
CREATE PROCEDURE dbo.XmlParser
	@Tag nvarchar(100),
	@XmlText nvarchar(4000),
	@output nvarchar(4000) output
As


set @output = SUBSTRING(@XmlText,PATINDEX('%<' + @Tag +'>%',@XmlText)+ (datalength('<' + @Tag + '>')/2),PATINDEX('%</' + @Tag +'>%',@XmlText)-(PATINDEX('%<' + @Tag + '>%',@XmlText)+(datalength('<' + @Tag + '>')/2)))

Return
GO
---------------------------------------------------------------------------------------
");


			// Closes the workspace once the last procedure has been written; nothing more is added
			// after this.
			W1.Close();

		}


		/// <summary>
		/// Collects each Entity.Field name of this view that occurs in conditionText, in the order
		/// of view.Fields and without duplicates. The search is a plain substring match, so a field
		/// name that is a prefix of another field name in the text is also collected. The list is
		/// passed by ref but only added to, never replaced.
		/// </summary>
		private void ConditionParsing(View view,string conditionText,ref ArrayList conditionMembers)
		{
			

			foreach(ViewField field in view.Fields)
			{

				// The name is built from ViewBizEntity.Name. Conditions must therefore spell the
				// entity exactly as the view's business entity does, and letter case counts
				// because IndexOf with a string argument is case-sensitive.
				if (conditionText.IndexOf(view.ViewBizEntity.Name + "." + field.Name) != -1 && !conditionMembers.Contains(view.ViewBizEntity.Name + "." + field.Name))
				{
					// Stores the dotted form. The callers remove the dot later to get the variable
					// and tag name.
					conditionMembers.Add(view.ViewBizEntity.Name + "." + field.Name);
				}

			}

			
		}
		/// <summary>
		/// Maps a type name to a SQL Server column type through two parallel arrays: Integer gives
		/// int, Date and Time both give datetime, and String with size 50 gives nvarchar(50). The
		/// size is used only for String. A name not in the list makes Array.IndexOf return -1, and
		/// indexing typesValues with it throws IndexOutOfRangeException. Matching is
		/// case-sensitive, so "string" takes the array lookup rather than the nvarchar(size) branch
		/// and throws.
		/// </summary>
		private string GetFieldType(string datatype , long size)
		{


			// Positions pair up with typesValues below. Inserting into one array without the other
			// shifts every later mapping.
			string[] datatypes = { "Integer", "SmallInteger", "BigInteger", "DateTime", "Date", "Time" , "Float" , "String" , "bit" , "Image" };
			string[] typesValues = { "int", "smallint", "bigint","datetime","datetime","datetime","float" , "nvarchar" , "bit","Image" };

			if (datatype != "String")
				return typesValues[Array.IndexOf(datatypes,datatype)];

			else
				return "nvarchar(" + size.ToString() + ")";
		}
		/// <summary>
		/// Turns a condition written with C#-like operators and Ents. prefixes into T-SQL syntax.
		/// It first removes every Ents. that follows one of the charsBefore characters or opens the
		/// text, then swaps operators in array order.
		/// </summary>
		private string ProcessRecordCondition(string condition)
		{


			// Order matters. != is replaced before the lone !, or a != b would become a not= b,
			// and == goes first so a == b ends as a = b. <= and >= pass through unchanged. A !
			// before a parenthesis becomes not with no space, as in !(a == 1) turning into not(a =
			// 1).
			string[] recordsConditionsStrings = { "==", "!=", "\"", "&&" , "||" , "!" };
			string[] replaceWith = { "=", "<>", "'", "AND", "OR", "not" };

			// The characters after which an Ents. prefix is stripped: a space, an arithmetic,
			// comparison or logical operator, or a parenthesis. Ents. directly after any other
			// character, such as a letter or a comma, is left in place.
			string[] charsBefore = { " ", "+","-","*","/","%","^","&","|","=","!","(",")","<",">","~" };
			
			for (int i = 0 ; i<charsBefore.Length  ; i++)
				condition = condition.Replace(charsBefore[i] + "Ents.",charsBefore[i]);
			
			// Catches a prefix at the very start of the text, which the loop above misses because
			// nothing precedes it. Substring(5) drops exactly the five characters of Ents. and its
			// dot.
			if (condition.IndexOf("Ents.") == 0)
				condition = condition.Substring(5);

			// Applies each operator swap to the whole string before the next one, so a later rule
			// sees the output of every earlier rule.
			for (int i = 0; i < recordsConditionsStrings.Length ; i++)
				condition = condition.Replace(recordsConditionsStrings[i], replaceWith[i]);


			return condition;

		}

		/// <summary>
		/// Produces the same script as Run, but into an in-memory EXEWorkSpace, and returns its
		/// OutputCode. Any exception is caught and returned as a list instead, so callers must
		/// check the first element for the marker string before treating the result as code. The
		/// SQL text here follows Run's text, so a change to one must be made to the other to keep
		/// both outputs alike.
		/// </summary>
		public ArrayList RunExe()

		{
            // Created outside the try so that the final return can reach its OutputCode.
            EXEWorkSpace W1 = new EXEWorkSpace();

			try
			{
				// Only a file name is given, with no folder, and the workspace receives it before
				// any Write.
				W1.StartNewWorkSpace("PermissionsSPs.sql");
				#region add the (use DBName command) ...
				W1.Write(@"use ");
				// Same database-name slot as in Run. Here a failure lands in the catch below
				// rather than reaching the caller.
				W1.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
				W1.Write(@";" +"\r\n");
				#endregion



				// Cleared before each condition, so it lists only the current condition's members.
				ArrayList conditionMembers = new ArrayList(); 

				// As in Run, shared by all conditions so each variable is declared once inside
				// ConditionValidator.
				ArrayList processedMembers = new ArrayList();
				// Rewritten for each condition from its translated text.
				string Cond = "";


    
				// The same GetLoginInfo procedure and ConditionValidator header that Run writes,
				// ending after AS so the generated branches form the body.
				W1.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetLoginInfo]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetLoginInfo]
GO


CREATE PROCEDURE dbo.GetLoginInfo
	@UName nvarchar(50),
	@PSWD nvarchar(50)
AS

Select Users.ID,UName,PSWD,RoleID From Users left join UsersRoles on  UserID = Users.ID Where UName = @UName AND PSWD = @PSWD

Return
GO
------------------------------------------------------------------------------------------------------------------

if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ConditionValidator]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[ConditionValidator]
GO

CREATE PROCEDURE dbo.ConditionValidator
	@ConditionID bigint,
	@ParamsList nvarchar(4000),
	@Output bit output
AS
");

				// Switches from if to else if after the first condition written anywhere in the
				// dictionary.
				int counter = 0;

				// Same form, view, command permission and record condition walk as in Run,
				// yielding one branch per record condition in the same order.
				for (int f=0;f<SysDic.Forms.Count;f++)
				{
					for (int v=0;v<SysDic.Forms[f].Views.Count;v++)
					{		
				
						for (int cp=0;cp<SysDic.Forms[f].Views[v].CommandsPermissions.Count;cp++)
						{
						
							for(int rc=0;rc<SysDic.Forms[f].Views[v].CommandsPermissions[cp].RecordsConditions.Count;rc++)
							{
							
								// If the dictionary holds just one record condition,
								// ConditionValidator gets a single if with no else.
								if (counter ==0)
								{
								
								
									W1.Write(@"
if (@ConditionID = ");
									// The condition's own ID becomes the value this branch answers
									// to.
									W1.EvaluateWrite(SysDic.Forms[f].Views[v].CommandsPermissions[cp].RecordsConditions[rc].ID);
									W1.Write(@")
");
								}
								else
								{
									W1.Write(@"
else if (@ConditionID = ");
									W1.EvaluateWrite(SysDic.Forms[f].Views[v].CommandsPermissions[cp].RecordsConditions[rc].ID);
									W1.Write(@")
");
								}

								// Each branch is wrapped in Begin and End so its declares, calls
								// and test run together under the if.
								W1.Write(@"
Begin

");
								

								// Translation happens before the member search. A condition such
								// as Ents.Users.Age >= 18 || Ents.Users.Vip == 1 turns into
								// Users.Age >= 18 OR Users.Vip = 1.
								Cond = ProcessRecordCondition(SysDic.Forms[f].Views[v].CommandsPermissions[cp].RecordsConditions[rc].ConditionText);
								
								
								conditionMembers.Clear();


								// Must follow the translation: ConditionParsing looks for
								// Users.Age, not Ents.Users.Age.
								ConditionParsing(SysDic.Forms[f].Views[v],Cond,ref conditionMembers);
								   

								for (int i=0;i<conditionMembers.Count;i++)
								{

									// The dotless name serves as the variable, the XmlParser tag
									// and the processedMembers key. Users.Age is therefore
									// declared as @UsersAge only the first time any condition uses
									// it.
									if (!processedMembers.Contains(conditionMembers[i].ToString().Replace(".","")))
									{
										W1.Write(@"
declare @");
										W1.EvaluateWrite(conditionMembers[i].ToString().Replace(".",""));
										W1.Write(@" nvarchar(4000)
");
										// Recorded right after its declare, so later conditions
										// skip straight to the XmlParser call.
										processedMembers.Add(conditionMembers[i].ToString().Replace(".",""));
									}

										// Loads the member from @ParamsList on every use; for
										// Users.Age the caller must supply
										// <UsersAge>...</UsersAge>.
										W1.Write(@"
EXEC XmlParser ");
										W1.EvaluateWrite(conditionMembers[i].ToString().Replace(".",""));
										W1.Write(@",@ParamsList,@");
										W1.EvaluateWrite(conditionMembers[i].ToString().Replace(".",""));
										W1.Write(@" output");
									
										// Users.Age >= 18 OR Users.Vip = 1 becomes @UsersAge >= 18
										// OR @UsersVip = 1 once both members are replaced.
										Cond = Cond.Replace(conditionMembers[i].ToString(), "@" + conditionMembers[i].ToString().Replace(".","") );
			

								}


								/*create the body of the sp*/
								W1.Write(@"
");
								// Writes the test into the branch. A true test sets @Output to 1,
								// and anything else, including an unknown result from a null
								// comparison, sets it to 0.
								W1.Write(@"
	if (");
                                W1.EvaluateWrite(Cond);
                                W1.Write(@")
	set @Output = 1
	else
	set @Output = 0
	
End
");
								
							// first time in the method make the qery start with IF not with else IF	
								counter = 1;

							}// end records conditions loop
						
						}//end cp foor looop
				
				
					}//end view for looop
				
				}// end form for looop


				// Ends ConditionValidator. Everything written after this is fixed text, the same
				// procedures Run writes.
				W1.Write(@"
Return
GO
");

				W1.Write(@"
------------------------------------------------------------------------------------------------------------------------------------------------
------------------------------------------------------------------------------------------------------------------------------------------------
");



				// sp for checking permission
			
				W1.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[PermissionValidator]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[PermissionValidator]
GO
CREATE PROCEDURE dbo.PermissionValidator
	@UserID bigint,
	@PermissionID bigint,
	@ParamsList nvarchar(4000)
AS

	declare @RoleID bigint
	declare @ConditionID bigint
	declare @Output bit

if not exists (Select usersRoles.[ID] from UsersRoles Inner Join RolesPermissions on UsersRoles.RoleID = RolesPermissions.RoleID Where UsersRoles.UserID = @UserID AND RolesPermissions.PermissionID = @PermissionID)
Begin
	Select ActionID,PermissionText As MessageText From [Permissions] Where [ID]= @PermissionID
	Return
End
else
Begin

		
	Select 'True' From [Permissions]

End

Return
GO
");



				// PermissionValidatorName, GetPermissionID and the opening of AddRolesMasterView.
				// The denial branch of both validators selects ActionID and PermissionText renamed
				// MessageText, while the granted branch selects the constant 'True', so the two
				// outcomes differ in column shape.
				W1.Write(@"---------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[PermissionValidatorName]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[PermissionValidatorName]
GO
CREATE PROCEDURE dbo.PermissionValidatorName
	@UserID bigint,
	@PermissionName nvarchar(100),
	@ParamsList nvarchar(4000)
AS

	declare @RoleID bigint
	declare @ConditionID bigint
	declare @Output bit
	declare @PermissionID bigint
	
Select @PermissionID = ID From [Permissions] Where [CommandName]= @PermissionName

if not exists (Select usersRoles.[ID] from UsersRoles Inner Join RolesPermissions on UsersRoles.RoleID = RolesPermissions.RoleID Where UsersRoles.UserID = @UserID AND RolesPermissions.PermissionID = @PermissionID)
Begin
	Select ActionID,PermissionText As MessageText From [Permissions] Where [ID]= @PermissionID
	Return
End
else
Begin

	
		
	Select 'True' From [Permissions]

End

Return
GO
---------------------------------------------------------------------------------------------------------------------------------------------------------------------------
---------------------------------------------------------------------------------------------------------------------------------------------------------------------------

if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetPermissionID]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetPermissionID]
GO

CREATE PROCEDURE [dbo].[GetPermissionID]
@PermissionName nvarchar(100)
 AS
Select [ID] From [Permissions] Where  CommandName = @PermissionName

Return
GO


----------------------------------------------------------------------------------------------------------------------------------------------------------------------------
----------------------------------------------------------------------------------------------------------------------------------------------------------------------------

if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[AddRolesMasterView]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[AddRolesMasterView]
GO

CREATE PROCEDURE dbo.AddRolesMasterView
	@RoleName nvarchar(50),
	@RoleDescription nvarchar(100)
As
Begin Transaction

if (select ID from  Roles where RoleName = @RoleName) is null
begin
Insert Into Roles(RoleName,[Description]) Values(@RoleName,@RoleDescription)
Select @@IDENTITY As RoleID
end
else
begin
");
				// Same RightToLeft choice as in Run, for a duplicate role name on insert.
				if (Internationalization.RightToLeft==1)
				{
					W1.Write(@"
select '0' as indication ,'  ادخــال بيـانـات مـتـشابـهة في اسم الوظيفة' as Message
");
				}
				else
				{
					W1.Write(@"
select '0' as indication ,' Duplicate in role name' as Message
");
				
				}

				// Ends AddRolesMasterView; the commit runs whether a row was inserted or the
				// duplicate message was returned.
				W1.Write(@"
end
Commit
Return
GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
");
			
			
				// EditRolesMasterView: the ID <> @ID test keeps a role's own current name from
				// counting as a duplicate.
				W1.Write(@"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[EditRolesMasterView]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[EditRolesMasterView]
GO

CREATE PROCEDURE dbo.EditRolesMasterView
	@ID bigint,
	@RoleName nvarchar(50),
	@RoleDescription nvarchar(100)
As
Begin Transaction

if (select ID from  Roles where RoleName = @RoleName and ID <> @ID) is null
begin
Update Roles Set RoleName = @RoleName,[Description] = @RoleDescription
Where ID = @ID
end
else
begin
");
				// Duplicate-role message for the edit procedure, by the same flag.
				if (Internationalization.RightToLeft==1)
				{
					W1.Write(@"
select '0' as indication ,'  ادخــال بيـانـات مـتـشابـهة في اسم الوظيفة' as Message
");
				}
				else
				{
					W1.Write(@"
select '0' as indication ,' Duplicate in role name' as Message
");
				
				}


				// Closes the edit procedure's else branch and commits.
				W1.Write(@"
end

Commit
Return
GO
-------------------------------------------------------------------------------------------------------------------------------------------------------------------
");
			
			
				// Deletion runs on Roles before RolesPermissions, and both statements sit between
				// Begin Transaction and Commit. ViewRoles follows.
				W1.Write(@"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[DeleteRolesMasterView]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[DeleteRolesMasterView]
GO
CREATE PROCEDURE dbo.DeleteRolesMasterView
	@ID bigint
As
Begin Transaction
Delete From Roles Where  ID = @ID
Delete From RolesPermissions
Where RolesPermissions.RoleID = @ID
Commit
Return
GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewRoles]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[ViewRoles]
GO

CREATE PROCEDURE dbo.ViewRoles
	@ID bigint
As
Select * From Roles
Where ID = @ID
Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
");
				// Permission lists, role-permission links, condition getters, plain ID-and-name
				// selects and the start of AddUsersDataView. RemoveRolePermission deletes by the
				// RoleID and PermissionID pair, so the role's other links are untouched.
				W1.Write(@"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetAvaialablePermissions]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetAvaialablePermissions]
GO

CREATE PROCEDURE dbo.GetAvaialablePermissions
	@RoleID bigint
AS

Select [Permissions].ID,([Permissions].CommandDisplayName) As PermissionNameAction
From [Permissions]
Where [Permissions].ID not in (Select PermissionID From RolesPermissions Where RoleID = @RoleID)



Return
GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetSelectedPermissions]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetSelectedPermissions]
GO

CREATE PROCEDURE dbo.GetSelectedPermissions
	@RoleID bigint
AS

Select [Permissions].ID,([Permissions].CommandDisplayName) As PermissionNameAction
From [Permissions]
Where [Permissions].ID in (Select PermissionID From RolesPermissions Where RoleID = @RoleID)



Return
GO


--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[NewRolePermission]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[NewRolePermission]
GO

CREATE PROCEDURE dbo.NewRolePermission
	@RoleID bigint,
	@PermissionID bigint
AS
Begin transaction

Insert Into RolesPermissions(RoleID,PermissionID) Values(@RoleID,@PermissionID)

Commit
Return
GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[RemoveRolePermission]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[RemoveRolePermission]
GO

CREATE PROCEDURE dbo.RemoveRolePermission
	@RoleID bigint,
	@PermissionID bigint
AS
Begin transaction

Delete from RolesPermissions where RoleID = @RoleID AND PermissionID = @PermissionID

Commit
Return
GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetFieldConditionsWhereEntityID]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetFieldConditionsWhereEntityID]
GO

CREATE PROCEDURE dbo.GetFieldConditionsWhereEntityID
	@EntityID bigint,@RoleID bigint
As

Select [ID],ConditionText,Action From FieldsConditions Where EntityID = @EntityID and RoleID = @RoleID

Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetFieldConditionsWhereEntityName]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetFieldConditionsWhereEntityName]
GO

CREATE PROCEDURE dbo.GetFieldConditionsWhereEntityName
	@EntityName nvarchar(100),@UserID bigint
As

Select FieldsConditions.[ID],ConditionText,Action From FieldsConditions inner join UsersRoles on UsersRoles.RoleID = FieldsConditions.RoleID inner join EntityPermissions on EntityPermissions.ID = EntityID Where Entity = @EntityName and UserID = @UserID
Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetRecordsConditionsWhereEntityName]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetRecordsConditionsWhereEntityName]
GO

CREATE PROCEDURE dbo.GetRecordsConditionsWhereEntityName
	@EntityName nvarchar(100),@UserID bigint
As

Select RecordsConditions.[ID],ConditionText From RecordsConditions inner join UsersRoles on UsersRoles.RoleID = RecordsConditions.RoleID inner join EntityPermissions on EntityPermissions.ID = EntityID Where Entity = @EntityName and UserID = @UserID
Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetRecordConditionsWhereEntityID]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetRecordConditionsWhereEntityID]
GO

CREATE PROCEDURE dbo.GetRecordConditionsWhereEntityID
	@EntityID bigint,@RoleID bigint
As

Select [ID],ConditionText From RecordsConditions Where EntityID = @EntityID and RoleID = @RoleID

Return

GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewRolesPermissions]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[ViewRolesPermissions]
GO

CREATE PROCEDURE dbo.ViewRolesPermissions
	@ID bigint
As
Select *
From RolesPermissions
Where RolesPermissions.RoleID = @ID
Return

GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectCommandNameFromPermissions]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[SelectCommandNameFromPermissions]
GO

CREATE PROCEDURE dbo.SelectCommandNameFromPermissions
As
Select ID,CommandName
From [Permissions]
Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectConditionTextFromRecordConditions]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[SelectConditionTextFromRecordConditions]
GO

CREATE PROCEDURE dbo.SelectConditionTextFromRecordConditions
As
Select ID,ConditionText
From RecordsConditions
Return

GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectConditionTextFromFieldConditions]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[SelectConditionTextFromFieldConditions]
GO

CREATE PROCEDURE dbo.SelectConditionTextFromFieldConditions
As
Select ID,ConditionText
From FieldsConditions
Return

GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectRoleNameFromRoles]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[SelectRoleNameFromRoles]
GO

CREATE PROCEDURE dbo.SelectRoleNameFromRoles
As
Select ID,RoleName
From Roles
Return

GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[AddUsersDataView ]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[AddUsersDataView ]
GO

CREATE PROCEDURE dbo.AddUsersDataView
	@UName nvarchar(50),
	@PSWD nvarchar(50),
	@FullName nvarchar(100),
	@Desc nvarchar(100)
As
Begin Transaction
if (select ID from  Users where UName = @UName) is null
begin
Insert Into Users(UName,PSWD,FullName,[Desc])
Values(@UName,@PSWD,@FullName,@Desc)
end
else
begin
");
				// Duplicate-user-name message, chosen by the same flag.
				if (Internationalization.RightToLeft==1)
				{
					W1.Write(@"
select '0' as indication ,'  ادخــال بيـانـات مـتـشابـهة في اسم المستخدم' as Message
");
				}
				else
				{
					W1.Write(@"
select '0' as indication ,' Duplicate in user name' as Message
");
				
				}


			
				// Ends AddUsersDataView and writes EditUsersDataView, whose name check leaves out
				// the user being edited.
				W1.Write(@"
end
Commit
Return

GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[EditUsersDataView]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[EditUsersDataView]
GO

CREATE PROCEDURE dbo.EditUsersDataView
	@ID bigint
	,@UName nvarchar(50)
	,@PSWD nvarchar(50)
	,@FullName nvarchar(100)
	,@Desc nvarchar(100)
As
Begin Transaction
if (select ID from  Users where UName = @UName and ID <> @ID) is null
begin
Update Users Set	UName = @UName,PSWD = @PSWD,FullName = @FullName,[Desc] = @Desc
Where ID = @ID
end
else
begin
");
				// Duplicate-user-name message for the edit procedure.
				if (Internationalization.RightToLeft==1)
				{
					W1.Write(@"
select '0' as indication ,'  ادخــال بيـانـات مـتـشابـهة في اسم المستخدم' as Message
");
				}
				else
				{
					W1.Write(@"
select '0' as indication ,' Duplicate in user name' as Message
");
				
				}


			
				// The remaining procedures up to XmlParser. XmlParser divides datalength by 2
				// because the tag string is nvarchar, two bytes per character. A tag of n
				// characters plus its brackets therefore adds n + 2 to the start position.
				W1.Write(@"
end
Commit
Return

GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[DeleteUsersDataView]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[DeleteUsersDataView]
GO


CREATE PROCEDURE dbo.DeleteUsersDataView
	@ID bigint
As
Begin Transaction
Delete From Users Where  ID = @ID
Delete From UsersRoles Where UserID = @ID
Commit
Return
GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewUsers]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[ViewUsers]
GO

CREATE PROCEDURE dbo.ViewUsers
	@ID bigint
As
Select * From Users
Where ID = @ID
Return

GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetAllRoles]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetAllRoles]
GO

CREATE PROCEDURE dbo.GetAllRoles
AS

Select [ID],RoleName From Roles

Return
GO
-------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetEntityFieldsWhereEntityID]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetEntityFieldsWhereEntityID]
GO

Create PROCEDURE [dbo].[GetEntityFieldsWhereEntityID] @EntityID bigint
As

Begin Transaction

Declare @Entity nvarchar(100)

select @Entity = Entity from EntityPermissions where ID = @EntityID

SELECT column_name,Data_Type FROM INFORMATION_SCHEMA.Columns where TABLE_NAME =  @Entity


COMMIT

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[AddFieldCondition]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[AddFieldCondition]
GO

CREATE PROCEDURE dbo.AddFieldCondition
	@EntityID bigint,
	@ConditionText nvarchar(100),
	@Action nvarchar(50),@RoleID bigint
	
As
Begin Transaction
Insert Into FieldsConditions(EntityID,ConditionText,Action,RoleID)
Values(@EntityID,@ConditionText,@Action,@RoleID)
Commit
Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[AddRecordCondition]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[AddRecordCondition]
GO

CREATE PROCEDURE dbo.AddRecordCondition
	@EntityID bigint,
	@ConditionText nvarchar(100) ,@RoleID bigint
	
	
As
Begin Transaction
Insert Into RecordsConditions(EntityID,ConditionText,RoleID)
Values(@EntityID,@ConditionText,@RoleID)
Commit
Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[DeleteFieldCondition]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[DeleteFieldCondition]
GO

CREATE PROCEDURE dbo.DeleteFieldCondition
	@ID bigint
		
As
Begin Transaction

Delete From FieldsConditions where ID = @ID

Commit
Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[DeleteRecordCondition]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[DeleteRecordCondition]
GO

CREATE PROCEDURE dbo.DeleteRecordCondition
	@ID bigint
		
As
Begin Transaction

Delete From RecordsConditions where ID = @ID

Commit
Return

GO
--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetEntities]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetEntities]
GO

CREATE PROCEDURE dbo.GetEntities
AS

Select * From EntityPermissions

Return
GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetUsersWhereRoleID]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetUsersWhereRoleID]
GO

CREATE PROCEDURE dbo.GetUsersWhereRoleID
	@RoleID bigint
AS

Select users.[ID],users.UName From Users Where Users.[ID] in (Select UserID From UsersRoles Where RoleID = @RoleID)
Return
GO


--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetUsersWhereNotRoleID]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[GetUsersWhereNotRoleID]
GO

CREATE PROCEDURE dbo.GetUsersWhereNotRoleID
	@RoleID bigint
AS

Select users.[ID],users.UName From Users Where Users.[ID] not in (Select UserID From UsersRoles Where RoleID = @RoleID)

Return
GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[NewUserRole ]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[NewUserRole ]
GO

CREATE PROCEDURE dbo.NewUserRole
	@UserID bigint,
	@RoleID bigint
AS

Begin Transaction
if (Select [ID] from UsersRoles Where UserID = @UserID AND RoleID = @RoleID) is null
Begin
Select [ID] from UsersRoles Where UserID = @UserID AND RoleID = @RoleID
Insert into usersroles(UserID,RoleID) Values(@UserID,@RoleID)
End
else
Select 'Found' From UsersRoles

Commit
Return
GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[RemoveUserRole ]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[RemoveUserRole ]
GO

CREATE PROCEDURE dbo.RemoveUserRole
	@UserID bigint,
	@RoleID bigint
AS
Begin transaction
Delete From UsersRoles Where RoleId = @RoleID AND UserID = @USerID

Commit
Return
GO

--------------------------------------------------------------------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ValidateDeleteRole]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[ValidateDeleteRole]
GO

CREATE PROCEDURE dbo.ValidateDeleteRole
	@RoleID bigint
AS

Select * From UsersRoles Where RoleId = @RoleID


Return
GO
---------------------------------------------------------------------------------------------------------
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[XmlParser]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[XmlParser]
GO
CREATE PROCEDURE dbo.XmlParser
	@Tag nvarchar(100),
	@XmlText nvarchar(4000),
	@output nvarchar(4000) output
As


set @output = SUBSTRING(@XmlText,PATINDEX('%<' + @Tag +'>%',@XmlText)+ (datalength('<' + @Tag + '>')/2),PATINDEX('%</' + @Tag +'>%',@XmlText)-(PATINDEX('%<' + @Tag + '>%',@XmlText)+(datalength('<' + @Tag + '>')/2)))

Return
GO
---------------------------------------------------------------------------------------
");

				// Reached only on success; after an exception, control jumps to the catch before
				// this line.
				W1.Close();

			}
			catch(Exception ex)
			{
				// Save here the exception informations from ex variable
				ArrayList templateExceptionArrayList = new ArrayList();
				// The first element is a fixed marker that callers can compare against to
				// recognise a failure result, followed by the message and the stack trace.
				templateExceptionArrayList.Add("#$* Exception Occured *$#");
				templateExceptionArrayList.Add(ex.Message);
				templateExceptionArrayList.Add(ex.StackTrace);
				// Returns early, so OutputCode is not returned on failure.
				return templateExceptionArrayList;

			}

			// On success the caller receives whatever the workspace accumulated as OutputCode.
			return W1.OutputCode;
		}
		#endregion
		
	}
}
