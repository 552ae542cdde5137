/*
 * Generates a SQL Server script of stored procedures from the model held in SysDic and returns it
 * as the workspace's OutputCode. RunExe visits each BizEntity in turn. For each one it writes
 * distinct-value selects, add/edit/delete procedures for the views that target it, search
 * procedures, lookup, attach, foreign-key and tree selects, report prints and link-populate
 * procedures. Each procedure is written as an if-exists drop, a GO, then a CREATE ending in GO, so
 * the script can be rerun over existing objects. Column types come from GetFieldType, form kinds
 * from GetFormType and link filters from ProcessLinkCondition.
 */
using System;
using SystemDictionary;
using CodeModifierLib;
using System.Collections;

namespace QualeZo
{
	public partial class ZalroRixStoredProceduresTemplate
	{
			#region Mehtods
			/// <summary>
			/// Builds the whole script in one pass and returns the workspace's OutputCode. SysDic
			/// (entities, forms, views, links and TemplateSettings) must already be populated when
			/// this runs, because everything is read from it directly. On any exception the return
			/// value is instead a short error list, described at the catch block, so callers must
			/// check which kind of list they received.
			/// </summary>
			public ArrayList RunExe()
			{
				try
				   {
					  // All output goes through this one workspace. StartNewWorkSpace names the
					  // target "DataBase.Sql" and must run before any Write. Close, at the end of
					  // the try block, must run after the last Write, before OutputCode is read.
					  EXEWorkSpace WorkSpace = new EXEWorkSpace();
					  WorkSpace.StartNewWorkSpace("DataBase.Sql", true);
					  // The script starts by switching to the database named by the second
					  // template setting, so every later drop and CREATE targets that database.
					  WorkSpace.Write(@"use ");
					  WorkSpace.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
					  WorkSpace.Write(@";
");
					  // Everything from here to the Close runs once per business entity, in list
					  // order. Each pass only appends text for entity i. Apart from the workspace,
					  // nothing carries over from one pass to the next, because the counters and
					  // flags are declared inside the loop body.
					  for (int i=0 ; i<SysDic.BizEntities.Count ; i++)
					  {
						 for (int j=0 ; j<SysDic.BizEntities[i].Fields.Count ; j++)
						 {
							// Only these five scalar types get a distinct-value procedure. Any
							// other DataType, such as a date, time or image field, matches no case
							// and produces no output here.
							switch (SysDic.BizEntities[i].Fields[j].DataType)
							{
								case "String" : 
								case "Integer" : 
								case "Float" : 
								case "SmallInteger" : 
								case "BigInteger" :
								   
									// The procedure name joins field name, field index and entity
									// name. For example, field Name at index 2 of entity Customer
									// gives SelectName2FromCustomer. The index keeps this name
									// apart from the SelectNameFromCustomer main-field procedure
									// written later for the same entity.
									WorkSpace.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Select");
									WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
									WorkSpace.EvaluateWrite(j);
									WorkSpace.Write("From");
									WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
									WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
									// The existence test against sysobjects with OBJECTPROPERTY
									// IsProcedure drops the procedure only if it is already there,
									// so the script runs on both a fresh and an existing database.
									WorkSpace.Write("drop procedure [dbo].[Select");
									WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
									WorkSpace.EvaluateWrite(j);
									WorkSpace.Write("From");
									WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
									// GO is the batch separator understood by SQL Server tools,
									// not a T-SQL statement. CREATE PROCEDURE must be the first
									// statement in its batch, so the drop is closed with GO before
									// the CREATE is written.
									WorkSpace.Write(@"]
GO
");
									WorkSpace.Write(@"
CREATE PROCEDURE dbo.Select");
									WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
									WorkSpace.EvaluateWrite(j);
									WorkSpace.Write("From");
									WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
									WorkSpace.Write(@"
	
");
									WorkSpace.Write(@"As
");
									// The body returns each distinct value of this one column over
									// the whole table, with no parameters and no filter.
									WorkSpace.Write("Select DISTINCT ");
									WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
									WorkSpace.Write(" From [");
									WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
									WorkSpace.Write(@"]
");
									WorkSpace.Write(@"
");
									WorkSpace.Write(@"Return
");
									WorkSpace.Write(@"GO
");
									break;
							}
						 }
						// This second pass over the forms finds the views that edit this entity.
						// The form named ATTACHED_VIEWS_FORM is skipped here, but not by the
						// search-procedure loop further down.
						for (int f = 0 ; f<SysDic.Forms.Count ; f++)
						{
							if (SysDic.Forms[f].Name != "ATTACHED_VIEWS_FORM")
							{
								for (int v=0 ; v<SysDic.Forms[f].Views.Count ; v++)
								{
								// Data and Structure views get single-table add, edit and delete
								// procedures. A view qualifies only when its ViewBizEntity has the
								// same ID as the current entity. A view over another table is
								// ignored on this pass and picked up when that table's turn comes.
								if (SysDic.Forms[f].Views[v].Type == "Data" || SysDic.Forms[f].Views[v].Type == "Structure" )
								{
									if (SysDic.Forms[f].Views[v].ViewBizEntity.ID == SysDic.BizEntities[i].ID )
									{
										WorkSpace.Write(@"

");
										WorkSpace.Write(@"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Add");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
										WorkSpace.Write("drop procedure [dbo].[Add");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"]
");
										WorkSpace.Write(@"GO
");
                                        // fcount counts the parameters already written, so that
                                        // every parameter after the first is preceded by a comma.
                                        // Relational fields always become bigint keys. The other
                                        // fields take their SQL type from GetFieldType, called
                                        // with the field's DataType and Size.
                                        int fcount = 0;
										WorkSpace.Write(@"
CREATE PROCEDURE dbo.Add");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);

										for (int k = 0 ; k<SysDic.Forms[f].Views[v].Fields.Count ; k++)
										{
											if(SysDic.Forms[f].Views[v].Fields[k].IsRelational)
											{
                                                if (fcount != 0)
                                                {
                                                    WorkSpace.Write(",");
                                                }
												WorkSpace.Write(" @");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
												WorkSpace.Write(" bigint");

													WorkSpace.Write(@"
");

                                                fcount++;
											}
											else
											{
                                                if (fcount != 0)
                                                {
                                                    WorkSpace.Write(",");
                                                }
												WorkSpace.Write(" @");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
												WorkSpace.Write(" ");
												WorkSpace.EvaluateWrite(GetFieldType(SysDic.Forms[f].Views[v].Fields[k].DataType,SysDic.Forms[f].Views[v].Fields[k].Size)); 
                                                fcount++;
											}
											 
										}
										// A Structure view gets an extra @ParentID bigint
										// parameter only when none of its own fields is a LookUp
										// relation back to its own entity.
										if(SysDic.Forms[f].Views[v].Type == "Structure" )
										{  
											// This self-lookup scan is repeated for the column
											// list and again for the VALUES list. The column list
											// gains one entry per self-lookup field of the entity,
											// while VALUES gains a single @ParentID. The three
											// agree when the entity has exactly one such field.
											int someLookup = 0;
											for(int sl = 0 ; sl < SysDic.Forms[f].Views[v].Fields.Count ; sl++)
											{
													if(SysDic.Forms[f].Views[v].Fields[sl].IsRelational && SysDic.Forms[f].Views[v].Fields[sl].RelationType == "LookUp" && SysDic.Forms[f].Views[v].Fields[sl].RelatedBizEntity.ID == SysDic.Forms[f].Views[v].ViewBizEntity.ID)
													{
														someLookup = 1;
														break;
													}
											}
											if(someLookup != 1)
											{
												WorkSpace.Write(@"
				,@ParentID bigint
");
											}
										}
										
										WorkSpace.Write(@"
As
");
										// The uniqueness guard, the insert and the result select
										// sit between this Begin Transaction and the Commit
										// written near the end of the procedure.
										WorkSpace.Write(@"Begin Transaction
");

										// Entity fields whose Description contains the text #ND
										// form a uniqueness guard. The first such field opens "if
										// (select ID from Entity where" and later ones are joined
										// with OR. For example, Code and Email give "where  Code =
										// @Code OR  Email = @Email". The guard names its @
										// parameters after entity fields, so it relies on those
										// fields being view parameters too.
										int coun = 0;
										for (int j = 0 ; j<SysDic.BizEntities[i].Fields.Count ; j++)
										{
											if(SysDic.BizEntities[i].Fields[j].Description.IndexOf("#ND") != -1)
											{
												if(coun == 0)
												{
													WorkSpace.Write("if (select ID from ");
													WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
													WorkSpace.Write(" where ");
												}
												if(coun != 0)
												{
													WorkSpace.Write(" OR ");
												}
												WorkSpace.Write(" ");
												WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
												WorkSpace.Write(" = @");
												WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
												coun++;

											}
										}
										// The guard is closed with ") is null" and a begin only
										// when at least one #ND field was found. The insert then
										// runs only when no existing row matches any of the
										// guarded values.
										if(coun != 0)
										{
											WorkSpace.Write(") is null");
											WorkSpace.Write(@"
begin");
										}
										coun = 0;
										// coun is reused as the comma counter for the column list.
										// It is reset first so that the first column has no
										// leading comma.
										WorkSpace.Write(@"
Insert Into [");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
										WorkSpace.Write(@"](
");
										// The column list follows the view's fields in order. The
										// VALUES list below walks the same fields in the same
										// order, so each column lines up with its @ parameter by
										// position.
										for (int j = 0 ; j<SysDic.Forms[f].Views[v].Fields.Count ; j++)
										{
										   if (coun != 0)
										   {
											   WorkSpace.Write(@",");
										   }
										   WorkSpace.Write("[");
										   WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[j].Name);
										   WorkSpace.Write(@"]
");                                            
										   coun++;
										}
										if(SysDic.Forms[f].Views[v].Type == "Structure" )
										{
											int someLookup = 0;
											for(int sl = 0 ; sl < SysDic.Forms[f].Views[v].Fields.Count ; sl++)
											{
													if(SysDic.Forms[f].Views[v].Fields[sl].IsRelational && SysDic.Forms[f].Views[v].Fields[sl].RelationType == "LookUp" && SysDic.Forms[f].Views[v].Fields[sl].RelatedBizEntity.ID == SysDic.Forms[f].Views[v].ViewBizEntity.ID)
													{
														someLookup = 1;
														break;
													}
											}
											if(someLookup != 1)
											{
												 // This adds each self-lookup column of the entity to
												 // the insert list, meaning a LookUp field whose
												 // RelatedBizEntity has the entity's own ID. Each
												 // such column pairs with the @ParentID value
												 // appended to VALUES below.
												 for (int j = 0 ; j<SysDic.Forms[f].Views[v].ViewBizEntity.Fields.Count ; j++)
												 {
														if(SysDic.Forms[f].Views[v].ViewBizEntity.Fields[j].IsRelational && SysDic.Forms[f].Views[v].ViewBizEntity.Fields[j].RelationType == "LookUp"&& SysDic.Forms[f].Views[v].ViewBizEntity.Fields[j].RelatedBizEntity.ID == SysDic.Forms[f].Views[v].ViewBizEntity.ID)
														{
																WorkSpace.Write(@"
	,[");
																WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].ViewBizEntity.Fields[j].Name);
																WorkSpace.Write("]");
																WorkSpace.Write(@"
");
														}
												 }
											}
										}
										WorkSpace.Write(@"
)
");
										coun = 0;
										WorkSpace.Write(@"
Values(
");
										// Every value is the parameter of the same name, prefixed
										// with @, with commas placed the same way as in the column
										// list.
										for (int j = 0 ; j<SysDic.Forms[f].Views[v].Fields.Count ; j++)
										{
										   if (coun != 0)
										   {
											   WorkSpace.Write(@",");
										   }
										   WorkSpace.Write("@");
										   WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[j].Name);
										   coun++;
										}
										if(SysDic.Forms[f].Views[v].Type == "Structure" )
										{
											int someLookup = 0;
											for(int sl = 0 ; sl < SysDic.Forms[f].Views[v].Fields.Count ; sl++)
											{
													if(SysDic.Forms[f].Views[v].Fields[sl].IsRelational && SysDic.Forms[f].Views[v].Fields[sl].RelationType == "LookUp" && SysDic.Forms[f].Views[v].Fields[sl].RelatedBizEntity.ID == SysDic.Forms[f].Views[v].ViewBizEntity.ID)
													{
														someLookup = 1;
														break;
													}
											}
											if(someLookup != 1)
											{
												WorkSpace.Write(@"
				,@ParentID
");
											}
										}
										WorkSpace.Write(@"
)
");
										WorkSpace.Write(@"
");
										// Returns the new row's key to the caller as a one-column
										// result named ID. @@IDENTITY holds the last identity
										// value produced in the current session.
										WorkSpace.Write(@"select @@Identity as ID
");

										// This writes the "end else begin ... end" that matches
										// the guard. It is written once, on the first #ND field,
										// because coun then stops further passes. With no #ND
										// fields nothing is written, which matches the earlier
										// step where no begin was opened.
										coun = 0;
										for (int j = 0 ; j<SysDic.BizEntities[i].Fields.Count ; j++)
										{
											if(SysDic.BizEntities[i].Fields[j].Description.IndexOf("#ND") != -1 && coun == 0)
											{
											WorkSpace.Write(@"
end
");
											WorkSpace.Write(@"else
");
											WorkSpace.Write(@"begin
");
											// When Internationalization.RightToLeft equals 1, the
											// duplicate message is the right-to-left language
											// text; any other value gives the English text. The
											// caller then receives an indication of '0' and a
											// Message column instead of an ID. The same choice
											// appears in all four guarded procedures.
											if(Internationalization.RightToLeft == 1)
											{
											WorkSpace.Write(@"
select '0' as indication ,'  ادخــال بيـانـات مـتـشابـهة غير مسموح به في هذا الحقل' as Message
");
											}
											else
											{
											WorkSpace.Write(@"
select '0' as indication ,' Duplicate in unique data field' as Message
");
											}
											WorkSpace.Write(@"
end
");
											coun++;
											}
										}

										// The Commit is written after the else block, so it closes
										// the transaction on both the insert path and the
										// duplicate path.
										WorkSpace.Write(@"
Commit
");
										WorkSpace.Write(@"GO
");
										WorkSpace.Write(@"
");
										WorkSpace.Write(@"
");
										// The dashed lines are SQL comments in the output. They
										// only separate one procedure block from the next.
										WorkSpace.Write(@"--------------------------------------------------------------------------------------------------------------
");
										WorkSpace.Write(@"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Edit");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
										WorkSpace.Write("drop procedure [dbo].[Edit");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"]
");
										WorkSpace.Write(@"GO
");
										WorkSpace.Write(@"
");
										// The Edit procedure always takes @ID first, so every
										// field parameter can start with a comma. Unlike Add, Edit
										// gets no @ParentID, even for Structure views.
										WorkSpace.Write(@"CREATE PROCEDURE dbo.Edit");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"
	@ID bigint
");
										for (int k = 0 ; k<SysDic.Forms[f].Views[v].Fields.Count ; k++)
										{
											if(SysDic.Forms[f].Views[v].Fields[k].IsRelational)
											{
												WorkSpace.Write(@"
	,@");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
												WorkSpace.Write(" bigint");
													WorkSpace.Write(@"
");
											}
											else
											{
												WorkSpace.Write(@"
	,@");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
												WorkSpace.Write(" ");
												WorkSpace.EvaluateWrite(GetFieldType(SysDic.Forms[f].Views[v].Fields[k].DataType,SysDic.Forms[f].Views[v].Fields[k].Size)); 
											}
											 
										}
										WorkSpace.Write(@"
As
");
										coun = 0;
										WorkSpace.Write(@"
Begin Transaction
");

										// This is the same #ND guard as in Add, with two
										// differences. The ORed tests are wrapped in parentheses
										// and followed by "and ID <> @ID", so the row being edited
										// never counts as its own duplicate. For example, the
										// result reads "where ( Code = @Code) and ID <> @ID) is
										// null".
										for (int j = 0 ; j<SysDic.BizEntities[i].Fields.Count ; j++)
										{
											if(SysDic.BizEntities[i].Fields[j].Description.IndexOf("#ND") != -1)
											{
												if(coun == 0)
												{
													WorkSpace.Write("if (select ID from ");
													WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
													WorkSpace.Write(" where (");
												}
												if(coun != 0)
												{
													WorkSpace.Write(" OR ");
												}
												WorkSpace.Write(" ");
												WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
												WorkSpace.Write(" = @");
												WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
												coun++;

											}
										}
										if(coun != 0)
										{
											WorkSpace.Write(") and ID <> @ID) is null");
											WorkSpace.Write(@"
begin");
										}
										coun = 0;

										WorkSpace.Write(@"
Update [");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
										WorkSpace.Write(@"] Set
");
										// Each view field is set from its same-named parameter.
										// Commas go before every assignment except the first.
										for (int j = 0 ; j<SysDic.Forms[f].Views[v].Fields.Count ; j++)
										{
										   if (coun != 0)
										   {
											   WorkSpace.Write(@",");
										   }
										   WorkSpace.Write("[");
										   WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[j].Name);
										   WorkSpace.Write(@"] = @");
										   WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[j].Name);
  										   coun++;
										}
										// The WHERE on [ID] limits the update to the one row
										// passed in @ID.
										WorkSpace.Write(@"
Where [ID] = @ID
");
										WorkSpace.Write(@"select @@Identity as ID
");

										coun = 0;
										for (int j = 0 ; j<SysDic.BizEntities[i].Fields.Count ; j++)
										{
											if(SysDic.BizEntities[i].Fields[j].Description.IndexOf("#ND") != -1 && coun == 0)
											{
											WorkSpace.Write(@"
end
");
											WorkSpace.Write(@"else
");
											WorkSpace.Write(@"begin
");
											if(Internationalization.RightToLeft == 1)
											{
											WorkSpace.Write(@"
select '0' as indication ,' ادخــال بيـانـات مـتـشابـهة غير مسموح به في هذا الحقل' as Message
");
											}
											else
											{
											WorkSpace.Write(@"
select '0' as indication ,' Duplicate in unique data field' as Message
");
											}
											WorkSpace.Write(@"
end
");
											coun++;
											}
										}

										WorkSpace.Write(@"
Commit
");
										WorkSpace.Write(@"Return
");
										WorkSpace.Write(@"GO
");
										WorkSpace.Write(@"
");
										WorkSpace.Write(@"---------------------------------------------------------------------------------------------------------------
");
										WorkSpace.Write(@"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Delete");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
										WorkSpace.Write("drop procedure [dbo].[Delete");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"]
");
										WorkSpace.Write(@"GO
");
										WorkSpace.Write(@"
");
										// For Data and Structure views, Delete removes only the
										// entity row with the given ID. No other table is touched,
										// unlike the Master variant further down.
										WorkSpace.Write(@"CREATE PROCEDURE dbo.Delete");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"
	@ID bigint
");
										WorkSpace.Write(@"As
");
										WorkSpace.Write(@"Begin Transaction
");
										WorkSpace.Write(@"Delete From [");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
										WorkSpace.Write(@"] Where  [ID] = @ID
");
										WorkSpace.Write(@"Commit
");
										WorkSpace.Write(@"Return
");
										WorkSpace.Write(@"GO
");
										WorkSpace.Write(@"---------------------------------------------------------------------------------------------------------------
");
										// continue moves straight to the next view. The Master
										// test below could not match a Data or Structure view
										// anyway, so it only skips that check.
										continue;
									}
								}

								// Master views get add, edit and delete procedures that also
								// handle the rows of every Detail view on the same form. Those
								// rows are passed together as one XML document in @DetailXml.
								if ( SysDic.Forms[f].Views[v].Type == "Master" && SysDic.Forms[f].Views[v].ViewBizEntity.ID == SysDic.BizEntities[i].ID )
								{
										WorkSpace.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Add");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
										WorkSpace.Write("drop procedure [dbo].[Add");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"]
");
										WorkSpace.Write(@"GO
");
										WorkSpace.Write(@"
");
										WorkSpace.Write(@"CREATE PROCEDURE dbo.Add");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
	
										// Here each parameter ends with a trailing comma instead
										// of a leading one. This is valid because @DetailXml ntext
										// is always written last and closes the list.
										for (int k = 0 ; k<SysDic.Forms[f].Views[v].Fields.Count ; k++)
										{
											if(SysDic.Forms[f].Views[v].Fields[k].IsRelational)
											{
												WorkSpace.Write(@"
	@");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
												WorkSpace.Write(" bigint,");

													WorkSpace.Write(@"
");
											}
											else
											{
												WorkSpace.Write(@"
		@");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
												WorkSpace.Write(" ");
												WorkSpace.EvaluateWrite(GetFieldType(SysDic.Forms[f].Views[v].Fields[k].DataType,SysDic.Forms[f].Views[v].Fields[k].Size)); 
												WorkSpace.Write(@",
");
											}
											 
										}
										WorkSpace.Write(@"
");										WorkSpace.Write(@"	@DetailXml ntext
");
										WorkSpace.Write(@"As
");
										WorkSpace.Write(@"Begin Transaction
");
										// @ID will hold the new master key and @idoc the handle of
										// the parsed detail XML. Both are declared ahead of the
										// guard so the guarded block can use them.
										WorkSpace.Write(@"	declare @ID bigint
");
										WorkSpace.Write(@"	declare @idoc int
");

										// This is the same #ND uniqueness guard as in the Data Add
										// procedure, applied to the master entity only. Detail
										// rows are not checked.
										int coun = 0;
										for (int j = 0 ; j<SysDic.BizEntities[i].Fields.Count ; j++)
										{
											if(SysDic.BizEntities[i].Fields[j].Description.IndexOf("#ND") != -1)
											{
												if(coun == 0)
												{
													WorkSpace.Write("if (select ID from ");
													WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
													WorkSpace.Write(" where ");
												}
												if(coun != 0)
												{
													WorkSpace.Write(" OR ");
												}
												WorkSpace.Write(" ");
												WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
												WorkSpace.Write(" = @");
												WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
												coun++;

											}
										}
										if(coun != 0)
										{
											WorkSpace.Write(") is null");
											WorkSpace.Write(@"
begin");
										}
										coun = 0;

										WorkSpace.Write(@"
Insert Into [");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
										WorkSpace.Write(@"](
");
										// The master insert lists only the Master view's fields.
										// The VALUES list walks the same fields with the same
										// comma rule, so positions match.
										for (int j = 0 ; j<SysDic.Forms[f].Views[v].Fields.Count ; j++)
										{
										   if (coun != 0)
										   {
											   WorkSpace.Write(@",");
										   }
										   WorkSpace.Write("[");
										   WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[j].Name);
									   	   WorkSpace.Write(@"]
");
										   coun++;
										}
										WorkSpace.Write(@")
");
										coun = 0;
										WorkSpace.Write(@"
Values(
");
										for (int j = 0 ; j<SysDic.Forms[f].Views[v].Fields.Count ; j++)
										{
										   if (coun != 0)
										   {
											   WorkSpace.Write(@",");
										   }
										   WorkSpace.Write("@");
										   WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[j].Name);
										   coun++;
										}
										WorkSpace.Write(@")
");
										// @@IDENTITY is copied into @ID straight after the master
										// insert. The detail inserts that follow may produce
										// identity values of their own and change @@IDENTITY,
										// while @ID keeps the master key.
										WorkSpace.Write("SET @ID = @@IDENTITY\r\n");
										// One insert block is written for each Detail view on the
										// form. Each block parses @DetailXml again with
										// sp_xml_preparedocument and releases the handle with
										// sp_xml_removedocument at its end, so handles do not
										// accumulate when there are several detail views.
										for (int x = 0 ; x<SysDic.Forms[f].Views.Count ; x++)
										{
											if(SysDic.Forms[f].Views[x].Type == "Detail")
											{
												WorkSpace.Write(@"
EXEC sp_xml_preparedocument @idoc OUTPUT, @DetailXml
");
												WorkSpace.Write(@"Insert Into [");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[x].ViewBizEntity.Name);
												WorkSpace.Write(@"](
");
												// The first insert column is the detail entity's
												// MasterDetail link field whose RelatedBizEntity is
												// this very entity object, compared by reference
												// rather than by ID. That column receives @ID
												// through "Select @ID" below, which is why every
												// detail field column after it starts with a comma.
												for (int j = 0 ; j<SysDic.Forms[f].Views[x].ViewBizEntity.Fields.Count ; j++)
												{
													if(SysDic.Forms[f].Views[x].ViewBizEntity.Fields[j].IsRelational && SysDic.Forms[f].Views[x].ViewBizEntity.Fields[j].RelationType == "MasterDetail" && SysDic.Forms[f].Views[x].ViewBizEntity.Fields[j].RelatedBizEntity == SysDic.BizEntities[i])
													{
														WorkSpace.Write(@"
[");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[x].ViewBizEntity.Fields[j].Name);
														WorkSpace.Write(@"]
");
													}
												}

												// The column names here are read through the master
												// view's Form property at index x, while the loop
												// bound is taken from Forms[f].Views[x]. The select
												// list below reads its names the same way, so
												// columns and selected values stay in the same
												// order.
												for (int j = 0 ; j<SysDic.Forms[f].Views[x].Fields.Count ; j++)
												{
												   WorkSpace.Write(@"
  ,[");
												   WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Form.Views[x].Fields[j].Name);
												   WorkSpace.Write(@"]
");
												   coun++;
												}
												WorkSpace.Write(@"
)
");
												// "Select @ID" supplies the link column for every
												// detail row. The remaining columns are pulled from
												// the parsed XML by name.
												WorkSpace.Write(@"Select @ID
");

												for (int j = 0 ; j<SysDic.Forms[f].Views[v].Form.Views[x].Fields.Count ; j++)
												{
													   WorkSpace.Write(@"
	,[");
													   WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Form.Views[x].Fields[j].Name);
													   WorkSpace.Write(@"]
");
												}
												WorkSpace.Write(@"

");
												// OPENXML reads one row per element under
												// /NewDataSet/<detail entity name>, for example
												// '/NewDataSet/OrderLine' for entity OrderLine. Flag
												// 2 selects element-centric mapping, so each value
												// comes from a child element. WITH [table] takes the
												// column names and types from the detail table
												// itself.
												WorkSpace.Write(@"FROM OPENXML (@idoc, '/NewDataSet/");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Form.Views[x].ViewBizEntity.Name);
												WorkSpace.Write(@"', 2)
");
												WorkSpace.Write(@"WITH [");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Form.Views[x].ViewBizEntity.Name);
												WorkSpace.Write(@"]
");
												WorkSpace.Write(@"EXEC sp_xml_removedocument @idoc
");
												WorkSpace.Write(@"
");
											}
										}

										// The master key is returned only after all detail rows
										// are inserted. It uses the same one-column ID result that
										// the Data Add procedure returns.
										WorkSpace.Write(@"
select @ID as ID
");

										coun = 0;
										for (int j = 0 ; j<SysDic.BizEntities[i].Fields.Count ; j++)
										{
											if(SysDic.BizEntities[i].Fields[j].Description.IndexOf("#ND") != -1 && coun == 0)
											{
											WorkSpace.Write(@"
end
");
											WorkSpace.Write(@"else
");
											WorkSpace.Write(@"begin
");
											if(Internationalization.RightToLeft == 1)
											{
											WorkSpace.Write(@"
select '0' as indication ,' ادخــال بيـانـات مـتـشابـهة غير مسموح به في هذا الحقل' as Message
");
											}
											else
											{
											WorkSpace.Write(@"
select '0' as indication ,' Duplicate in unique data field' as Message
");
											}
											WorkSpace.Write(@"
end
");
											coun++;
											}
										}


										WorkSpace.Write(@"
Commit
");
										WorkSpace.Write(@"GO
");
										WorkSpace.Write(@"
");
										WorkSpace.Write(@"
");
										WorkSpace.Write(@"--------------------------------------------------------------------------------------------------------------
");
										WorkSpace.Write(@"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Edit");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
										WorkSpace.Write("drop procedure [dbo].[Edit");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"]
");
										WorkSpace.Write(@"GO
");
										WorkSpace.Write(@"
");
										WorkSpace.Write(@"CREATE PROCEDURE dbo.Edit");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										// @ID is the master row to edit. As in the master Add,
										// each later parameter carries a trailing comma and
										// @DetailXml comes last to close the list.
										WorkSpace.Write(@"
	@ID bigint,
");
										for (int k = 0 ; k<SysDic.Forms[f].Views[v].Fields.Count ; k++)
										{
											if(SysDic.Forms[f].Views[v].Fields[k].IsRelational)
											{
												WorkSpace.Write(@"
	@");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
												WorkSpace.Write(" bigint,");
													WorkSpace.Write(@"
");
											}
											else
											{
												WorkSpace.Write(@"
		@");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
												WorkSpace.Write(" ");
												WorkSpace.EvaluateWrite(GetFieldType(SysDic.Forms[f].Views[v].Fields[k].DataType,SysDic.Forms[f].Views[v].Fields[k].Size)); 
												WorkSpace.Write(@",
");
											}											 
										}
										WorkSpace.Write(@"
	@DetailXml ntext
");
										WorkSpace.Write(@"As
");
										WorkSpace.Write(@"Begin Transaction
");
										WorkSpace.Write(@"	declare @idoc int
");
										coun = 0;
										// The guard excludes the edited row through "and ID <>
										// @ID", exactly as in the Data Edit procedure. Its ") and
										// ID <> @ID) is null" closing carries an extra space only.
										for (int j = 0 ; j<SysDic.BizEntities[i].Fields.Count ; j++)
										{
											if(SysDic.BizEntities[i].Fields[j].Description.IndexOf("#ND") != -1)
											{
												if(coun == 0)
												{
													WorkSpace.Write("if (select ID from ");
													WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
													WorkSpace.Write(" where (");
												}
												if(coun != 0)
												{
													WorkSpace.Write(" OR ");
												}
												WorkSpace.Write(" ");
												WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
												WorkSpace.Write(" = @");
												WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
												coun++;

											}
										}
										if(coun != 0)
										{
											WorkSpace.Write(" ) and ID <> @ID) is null");
											WorkSpace.Write(@"
begin");
										}
										coun = 0;
										WorkSpace.Write(@"
Update [");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
										WorkSpace.Write(@"] Set
");
										// Only the master row's own view fields are updated here.
										// Detail rows are handled by the delete-and-reinsert steps
										// that follow.
										for (int j = 0 ; j<SysDic.Forms[f].Views[v].Fields.Count ; j++)
										{
										   if (coun != 0)
										   {
											   WorkSpace.Write(@",");
										   }
										   WorkSpace.Write("[");
										   WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[j].Name);
										   WorkSpace.Write(@"] = @");
										   WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[j].Name);
 
										   coun++;
										}
										// Detail rows are replaced rather than merged. For each
										// Detail view, this deletes the rows linked to @ID through
										// the MasterDetail field, and the next loop reinserts them
										// from @DetailXml.
										WorkSpace.Write(@"
Where [ID] = @ID
");										for (int x = 0 ; x<SysDic.Forms[f].Views.Count ; x++)
										{
											if(SysDic.Forms[f].Views[x].Type == "Detail")
											{
												WorkSpace.Write(@"
Delete From [");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[x].ViewBizEntity.Name);
												WorkSpace.Write(@"]
");
												for (int j = 0 ; j<SysDic.Forms[f].Views[x].ViewBizEntity.Fields.Count ; j++)
												{
													// The Where clause is built from the detail entity's
													// MasterDetail field whose RelatedBizEntity is this
													// entity object. Only rows of the edited master are
													// matched.
													if(SysDic.Forms[f].Views[x].ViewBizEntity.Fields[j].IsRelational && SysDic.Forms[f].Views[x].ViewBizEntity.Fields[j].RelationType == "MasterDetail"  && SysDic.Forms[f].Views[x].ViewBizEntity.Fields[j].RelatedBizEntity == SysDic.BizEntities[i])
													{
														WorkSpace.Write(@"
Where [");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[x].ViewBizEntity.Name);
														WorkSpace.Write(@"].[");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[x].ViewBizEntity.Fields[j].Name);
														WorkSpace.Write(@"] = @ID
");
													}
												}
											}
										}
										WorkSpace.Write(@"

");
										// Reinsertion mirrors the master Add: the link column gets
										// @ID and the detail view's fields are read from the XML
										// document. Edit uses Forms[f].Views[x] directly for both
										// lists.
										for (int x = 0 ; x<SysDic.Forms[f].Views.Count ; x++)
										{
											if(SysDic.Forms[f].Views[x].Type == "Detail")
											{
												WorkSpace.Write(@"
EXEC sp_xml_preparedocument @idoc OUTPUT, @DetailXml
");
												WorkSpace.Write(@"Insert Into [");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[x].ViewBizEntity.Name);
												WorkSpace.Write(@"](
");
												for (int j = 0 ; j<SysDic.Forms[f].Views[x].ViewBizEntity.Fields.Count ; j++)
												{
													if(SysDic.Forms[f].Views[x].ViewBizEntity.Fields[j].IsRelational  && SysDic.Forms[f].Views[x].ViewBizEntity.Fields[j].RelationType == "MasterDetail" && SysDic.Forms[f].Views[x].ViewBizEntity.Fields[j].RelatedBizEntity == SysDic.BizEntities[i])
													{
														WorkSpace.Write(@"
[");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[x].ViewBizEntity.Fields[j].Name);
														WorkSpace.Write(@"]
");
													}
												}

												for (int j = 0 ; j<SysDic.Forms[f].Views[x].Fields.Count ; j++)
												{
													  WorkSpace.Write(@"
	,[");
													  WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[x].Fields[j].Name);
													   WorkSpace.Write(@"]
");
												}
												WorkSpace.Write(@"
)
");
												WorkSpace.Write(@"Select @ID
");
												for (int j = 0 ; j<SysDic.Forms[f].Views[x].Fields.Count ; j++)
												{
													   WorkSpace.Write(@"
	,[");
													   WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[x].Fields[j].Name);
													   WorkSpace.Write(@"]
");
												}
												WorkSpace.Write(@"

");
												WorkSpace.Write(@"FROM OPENXML (@idoc, '/NewDataSet/");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[x].ViewBizEntity.Name);
												WorkSpace.Write(@"', 2)
");
												WorkSpace.Write(@"WITH [");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[x].ViewBizEntity.Name);
												WorkSpace.Write(@"]
");
												WorkSpace.Write(@"EXEC sp_xml_removedocument @idoc
");
												WorkSpace.Write(@"
");
												WorkSpace.Write(@"
");											}
										}
										coun = 0;
										for (int j = 0 ; j<SysDic.BizEntities[i].Fields.Count ; j++)
										{
											if(SysDic.BizEntities[i].Fields[j].Description.IndexOf("#ND") != -1 && coun == 0)
											{
											WorkSpace.Write(@"
end
");
											WorkSpace.Write(@"else
");
											WorkSpace.Write(@"begin
");
											if(Internationalization.RightToLeft == 1)
											{
											WorkSpace.Write(@"
select '0' as indication ,' ادخــال بيـانـات مـتـشابـهة غير مسموح به في هذا الحقل' as Message
");
											}
											else
											{
											WorkSpace.Write(@"
select '0' as indication ,' Duplicate in unique data field' as Message
");
											}
											WorkSpace.Write(@"
end
");
											coun++;
											}
										}

										WorkSpace.Write(@"
Commit
");
										WorkSpace.Write(@"Return
");
										WorkSpace.Write(@"GO
");
										WorkSpace.Write(@"
");
										WorkSpace.Write(@"---------------------------------------------------------------------------------------------------------------
");
										WorkSpace.Write(@"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Delete");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
										WorkSpace.Write("drop procedure [dbo].[Delete");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"]
");
										WorkSpace.Write(@"GO
");
										WorkSpace.Write(@"
");
										WorkSpace.Write(@"CREATE PROCEDURE dbo.Delete");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"
	@ID bigint
");
										WorkSpace.Write(@"As
");
										WorkSpace.Write(@"Begin Transaction
");
										// The master row is deleted first. Then, in the same
										// transaction, the rows of each Detail view on the master
										// view's Form that point to it through the MasterDetail
										// link are deleted.
										WorkSpace.Write(@"Delete From [");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
										WorkSpace.Write(@"] Where  [ID] = @ID
");
										WorkSpace.Write(@"
");
												for (int x = 0 ; x<SysDic.Forms[f].Views[v].Form.Views.Count ; x++)
												{
													if(SysDic.Forms[f].Views[v].Form.Views[x].Type == "Detail")
													{
														WorkSpace.Write(@"
Delete From [");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Form.Views[x].ViewBizEntity.Name);
														WorkSpace.Write(@"]
");
														for (int j = 0 ; j<SysDic.Forms[f].Views[v].Form.Views[x].ViewBizEntity.Fields.Count ; j++)
														{
															if(SysDic.Forms[f].Views[v].Form.Views[x].ViewBizEntity.Fields[j].IsRelational && SysDic.Forms[f].Views[v].Form.Views[x].ViewBizEntity.Fields[j].RelationType == "MasterDetail"  && SysDic.Forms[f].Views[v].Form.Views[x].ViewBizEntity.Fields[j].RelatedBizEntity == SysDic.BizEntities[i])
															{
																WorkSpace.Write(@"
Where [");
																WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Form.Views[x].ViewBizEntity.Name);
																WorkSpace.Write(@"].[");
																WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Form.Views[x].ViewBizEntity.Fields[j].Name);
																WorkSpace.Write(@"] = @ID
");
															}
														}
													}
												}

										WorkSpace.Write(@"
Commit
");
										WorkSpace.Write(@"Return
");
										WorkSpace.Write(@"GO
");
										WorkSpace.Write(@"---------------------------------------------------------------------------------------------------------------
");
										WorkSpace.Write(@"
");
								}
								}
							}
						}

						// This third pass over the forms also includes ATTACHED_VIEWS_FORM. Each
						// SearchCriteria view on this entity yields a View procedure, a
						// ViewMultiSearch procedure and one ViewBy procedure per non-image field.
						// Their columns come from the Search views on the same form that target
						// the same entity.
						for (int f = 0 ; f<SysDic.Forms.Count ; f++)
						{
							for (int v=0 ; v<SysDic.Forms[f].Views.Count ; v++)
							{
								if(SysDic.Forms[f].Views[v].Type == "SearchCriteria" && SysDic.Forms[f].Views[v].ViewBizEntity.ID == SysDic.BizEntities[i].ID )
								{
										WorkSpace.Write(@"

");
										WorkSpace.Write(@"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[View");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
										WorkSpace.Write("drop procedure [dbo].[View");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"]
");
										WorkSpace.Write(@"GO
");
										WorkSpace.Write(@"
");
										// The View procedure has no parameters and returns every
										// row of the entity. The row count is limited only by the
										// inner joins below.
										WorkSpace.Write(@"CREATE PROCEDURE dbo.View");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"
As
");
										// The result always starts with the entity's [ID]. The
										// Search views' fields follow in view order and field
										// order.
										WorkSpace.Write(@"Select [");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
										WorkSpace.Write(@"].[ID]
");

										for (int k=0 ; k<SysDic.Forms[f].Views.Count ; k++)
										{
											if (SysDic.Forms[f].Views[k].Type == "Search" && SysDic.Forms[f].Views[k].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
											{
												for (int l = 0 ; l<SysDic.Forms[f].Views[k].Fields.Count ; l++)
												{
													// A relational field is shown through a table alias
													// made of the related entity's name plus the field
													// index l. For example, field 3 pointing to City
													// gives alias City3. The join loop below builds the
													// same alias from the same index, which lets one
													// table be joined several times. The related
													// MainField is shown when present, otherwise its ID.
													if (SysDic.Forms[f].Views[k].Fields[l].IsRelational)
													{
														if (SysDic.Forms[f].Views[k].Fields[l].RelatedBizEntity.MainField != null)
														{
															WorkSpace.Write(@"
,");
															WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].RelatedBizEntity.Name);
															WorkSpace.EvaluateWrite(l);
															WorkSpace.Write(".[");
															WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].RelatedBizEntity.MainField.Name);
															WorkSpace.Write("] As [");
															WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].Name);
															WorkSpace.Write(@"]
");				
														}
														else
														{
															WorkSpace.Write(@"
,");
															WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].RelatedBizEntity.Name);
															WorkSpace.EvaluateWrite(l);
															WorkSpace.Write(@".[ID] As [");
															WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].Name);
															WorkSpace.Write(@"]
");	 
														}
													}
													else if (SysDic.Forms[f].Views[k].Fields[l].DataType == "Date")
													{
														// Date columns are converted to text with CONVERT
														// style 103, day/month/year. Time columns use style
														// 108, hh:mi:ss. The field name is kept as the
														// column alias. Non-relational columns are qualified
														// with the field's FieldBizEntity name.
														WorkSpace.Write(@"
,Convert(char,[");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].FieldBizEntity.Name);
														WorkSpace.Write(@"].[");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].Name);
														WorkSpace.Write("],103) As [");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].Name);
														WorkSpace.Write(@"]
");	
													}
													else if (SysDic.Forms[f].Views[k].Fields[l].DataType == "Time")
													{
														WorkSpace.Write(@"
,Convert(char,[");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].FieldBizEntity.Name);
														WorkSpace.Write(@"].[");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].Name);
														WorkSpace.Write("],108) As [");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].Name);
														WorkSpace.Write(@"]
");	
													}
													else
													{
														WorkSpace.Write(@"
,[");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].FieldBizEntity.Name);
														WorkSpace.Write(@"].[");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].Name);
														WorkSpace.Write(@"]
");	
													}
												}
											}
										}
										WorkSpace.Write(@"
From [");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
										WorkSpace.Write(@"]
");
										// Each relational Search field adds an inner join on
										// entity.field = alias.[ID]. Because these are inner
										// joins, rows whose link finds no related row are dropped
										// from the result.
										for (int k=0 ; k<SysDic.Forms[f].Views.Count ; k++)
										{
											if (SysDic.Forms[f].Views[k].Type == "Search" && SysDic.Forms[f].Views[k].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
											{
												for (int l = 0 ; l<SysDic.Forms[f].Views[k].Fields.Count ; l++)
												{
													if(SysDic.Forms[f].Views[k].Fields[l].IsRelational)
													{
														WorkSpace.Write(@"
Inner Join [");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].RelatedBizEntity.Name);
														WorkSpace.Write("] ");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].RelatedBizEntity.Name);
														WorkSpace.EvaluateWrite(l);
														WorkSpace.Write(" ON [");
														WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
														WorkSpace.Write("].[");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].Name);
														WorkSpace.Write("] = ");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].RelatedBizEntity.Name);
														WorkSpace.EvaluateWrite(l);
														WorkSpace.Write(@".[ID]
");
													}
												}
											}
										}
										WorkSpace.Write(@"

");
										WorkSpace.Write(@"Return
");
										WorkSpace.Write(@"GO
");
										WorkSpace.Write(@"-----------------------------------------------------------------------------------------------------------------
");
										WorkSpace.Write(@"
");
										WorkSpace.Write(@"
");
										// ViewMultiSearch returns the same columns as the View
										// procedure. It filters by criteria text supplied at run
										// time, so the query is built as a string and executed
										// dynamically.
										WorkSpace.Write(@"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewMultiSearch");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
										WorkSpace.Write("drop procedure [dbo].[ViewMultiSearch");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"]
");
										WorkSpace.Write(@"GO
");
										WorkSpace.Write(@"
");
										WorkSpace.Write(@"CREATE PROCEDURE dbo.ViewMultiSearch");
										WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
										WorkSpace.Write(@"
		@SearchCriteriaString nvarchar(4000),@RecordsCriteriaString nvarchar(4000)
");
										WorkSpace.Write(@"As
");
										WorkSpace.Write(@"
");
										// The query is assembled in @scs, an nvarchar(4000). Each
										// generated line appends one quoted fragment, so the full
										// select, joins and criteria must fit in 4000 characters.
										WorkSpace.Write(@"declare @scs nvarchar(4000)
");
										WorkSpace.Write(@"
");
										WorkSpace.Write(@"set @scs = 'select '
");
										WorkSpace.Write(@"set @scs = @scs + ' [");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
										WorkSpace.Write(@"].[ID]	'
");
										for (int k=0 ; k<SysDic.Forms[f].Views.Count ; k++)
										{
											if (SysDic.Forms[f].Views[k].Type == "Search" && SysDic.Forms[f].Views[k].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
											{
												for (int l = 0 ; l<SysDic.Forms[f].Views[k].Fields.Count ; l++)
												{
													if (SysDic.Forms[f].Views[k].Fields[l].IsRelational)
													{
														if (SysDic.Forms[f].Views[k].Fields[l].RelatedBizEntity.MainField != null)
														{
															WorkSpace.Write(@"
set @scs = @scs + ', ");
															WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].RelatedBizEntity.Name);
															WorkSpace.EvaluateWrite(l);
															WorkSpace.Write(".[");
															WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].RelatedBizEntity.MainField.Name);
															WorkSpace.Write("] As [");
															WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].Name);
															WorkSpace.Write(@"]  '
");				
														}
														else
														{
															WorkSpace.Write(@"
set @scs = @scs + ', ");
															WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].RelatedBizEntity.Name);
															WorkSpace.EvaluateWrite(l);
															WorkSpace.Write(@".[ID] As [");
															WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].Name);
															WorkSpace.Write(@"] '
");	 
														}
													}
													else if (SysDic.Forms[f].Views[k].Fields[l].DataType == "Date")
													{
														WorkSpace.Write(@"
set @scs = @scs + ', Convert(char,[");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].FieldBizEntity.Name);
														WorkSpace.Write(@"].[");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].Name);
														WorkSpace.Write("],103) As [");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].Name);
														WorkSpace.Write(@"] '
");	
													}
													else if (SysDic.Forms[f].Views[k].Fields[l].DataType == "Time")
													{
														WorkSpace.Write(@"
set @scs = @scs + ', Convert(char,[");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].FieldBizEntity.Name);
														WorkSpace.Write(@"].[");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].Name);
														WorkSpace.Write("],108) As [");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].Name);
														WorkSpace.Write(@"] '
");	
													}
													else if (SysDic.Forms[f].Views[k].Fields[l].DataType != "Image")
													{
														WorkSpace.Write(@"
set @scs = @scs + ', [");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].FieldBizEntity.Name);
														WorkSpace.Write(@"].[");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].Name);
														WorkSpace.Write(@"] '
");
													}
												}
											}
										}
										WorkSpace.Write(@"
set @scs = @scs + ' From [");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
										WorkSpace.Write(@"] '
");
										for (int k=0 ; k<SysDic.Forms[f].Views.Count ; k++)
										{
											if (SysDic.Forms[f].Views[k].Type == "Search" && SysDic.Forms[f].Views[k].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
											{
												for (int l = 0 ; l<SysDic.Forms[f].Views[k].Fields.Count ; l++)
												{
													if(SysDic.Forms[f].Views[k].Fields[l].IsRelational)
													{
														// The join fragments use the same alias<index> names
														// as the column fragments above, so the aliases
														// resolve when @scs runs.
														WorkSpace.Write(@"
set @scs = @scs + ' Inner Join [");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].RelatedBizEntity.Name);
														WorkSpace.Write("] ");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].RelatedBizEntity.Name);
														WorkSpace.EvaluateWrite(l);
														WorkSpace.Write(" ON [");
														WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
														WorkSpace.Write("].[");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].Name);
														WorkSpace.Write("] = ");
														WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[k].Fields[l].RelatedBizEntity.Name);
														WorkSpace.EvaluateWrite(l);
														WorkSpace.Write(@".[ID] '
");
													}
												}
											}
										}
										WorkSpace.Write(@"

");
										// The criteria are combined in three cases. Records
										// criteria alone become the WHERE. Search criteria alone
										// become the WHERE. Both together give "where <records>
										// And (<search>)". When both are empty the query is
										// unfiltered. Execute then runs the assembled text.
										WorkSpace.Write("if not @RecordsCriteriaString = ''\r\nbegin\r\n\tset @scs = @scs + ' where ' + @RecordsCriteriaString\r\nend\r\n");
										WorkSpace.Write("if not @SearchCriteriaString = '' and @RecordsCriteriaString = ''\r\nbegin\r\n\tset @scs = @scs + ' where ' + @SearchCriteriaString\r\nend\r\n");
										WorkSpace.Write("if not @SearchCriteriaString = '' and @RecordsCriteriaString <> ''\r\nbegin\r\n\tset @scs = @scs + ' And (' + @SearchCriteriaString +')'\r\nend\r\n");
										WorkSpace.Write("Execute(@scs)\r\n");
										WorkSpace.Write(@"
");
										WorkSpace.Write(@"Return
");
										WorkSpace.Write(@"GO
");
										WorkSpace.Write(@"-----------------------------------------------------------------------------------------------------------------
");

										// One ViewBy procedure is written per non-image field of
										// the SearchCriteria view. For example, view
										// CustomerSearch with field City gives
										// ViewCustomerSearchByCity.
										for (int k=0 ; k<SysDic.Forms[f].Views[v].Fields.Count ; k++)
										{
											if (SysDic.Forms[f].Views[v].Fields[k].DataType != "Image")
											{
												WorkSpace.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[View");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
												WorkSpace.Write("By");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
												WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
												WorkSpace.Write("drop procedure [dbo].[View");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
												WorkSpace.Write("By");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
												WorkSpace.Write(@"]
");
												WorkSpace.Write(@"GO
");
												WorkSpace.Write(@"
");
												WorkSpace.Write(@"CREATE PROCEDURE dbo.View");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Name);
												WorkSpace.Write("By");
												WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
												// DateTime, Date and Time fields take a From and To
												// datetime pair and are filtered by an inclusive
												// range, >= From and <= To. Relational fields take a
												// bigint key. All other fields take the GetFieldType
												// type and are filtered by equality.
												if(SysDic.Forms[f].Views[v].Fields[k].DataType == "DateTime" || SysDic.Forms[f].Views[v].Fields[k].DataType == "Date" || SysDic.Forms[f].Views[v].Fields[k].DataType == "Time")
												{
													WorkSpace.Write(@"
	@");
													WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
													WorkSpace.Write("From datetime,\r\n");
													WorkSpace.Write("	@");
													WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
													WorkSpace.Write("To  datetime\r\n"); 
												}
												else if (SysDic.Forms[f].Views[v].Fields[k].IsRelational)
												{
													WorkSpace.Write(@"
	@");
													WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
													WorkSpace.Write(" bigint\r\n"); 
												}
												else
												{
													WorkSpace.Write(@"
	@");
													WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
													WorkSpace.Write(" ");
													WorkSpace.EvaluateWrite(GetFieldType(SysDic.Forms[f].Views[v].Fields[k].DataType,SysDic.Forms[f].Views[v].Fields[k].Size)); 
												}
												WorkSpace.Write(@"
As
");
												WorkSpace.Write(@"Select [");
												WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
												WorkSpace.Write(@"].[ID]
");

												// The column list and joins repeat the View
												// procedure's logic, using loop indexes l and m. The
												// alias suffix m must be the same in the select loop
												// and the join loop.
												for (int l=0 ; l<SysDic.Forms[f].Views.Count ; l++)
												{
													if (SysDic.Forms[f].Views[l].Type == "Search" && SysDic.Forms[f].Views[l].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
													{
														for (int m = 0 ; m<SysDic.Forms[f].Views[l].Fields.Count ; m++)
														{
															if (SysDic.Forms[f].Views[l].Fields[m].IsRelational)
															{
																if (SysDic.Forms[f].Views[l].Fields[m].RelatedBizEntity.MainField != null)
																{
																	WorkSpace.Write(@"
,");
																	WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[l].Fields[m].RelatedBizEntity.Name);
																	WorkSpace.EvaluateWrite(m);
																	WorkSpace.Write(".[");
																	WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[l].Fields[m].RelatedBizEntity.MainField.Name);
																	WorkSpace.Write("] As [");
																	WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[l].Fields[m].Name);
																	WorkSpace.Write(@"]
");				
																}
																else
																{
																	WorkSpace.Write(@"
,");
																	WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[l].Fields[m].RelatedBizEntity.Name);
																	WorkSpace.EvaluateWrite(m);
																	WorkSpace.Write(@".[ID] As [");
																	WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[l].Fields[m].Name);
																	WorkSpace.Write(@"]
");	
																 
																}
															}
															else if (SysDic.Forms[f].Views[l].Fields[m].DataType == "Date")
															{
																WorkSpace.Write(@"
,Convert(char,[");
																WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[l].Fields[m].FieldBizEntity.Name);
																WorkSpace.Write(@"].[");
																WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[l].Fields[m].Name);
																WorkSpace.Write("],103) As [");
																WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[l].Fields[m].Name);
																WorkSpace.Write(@"]
");	
															}
															else if (SysDic.Forms[f].Views[l].Fields[m].DataType == "Time")
															{
																WorkSpace.Write(@"
,Convert(char,[");
																WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[l].Fields[m].FieldBizEntity.Name);
																WorkSpace.Write(@"].[");
																WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[l].Fields[m].Name);
																WorkSpace.Write("],108) As [");
																WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[l].Fields[m].Name);
																WorkSpace.Write(@"]
");	
															}
															else
															{
																WorkSpace.Write(@"
,[");
																WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[l].Fields[m].FieldBizEntity.Name);
																WorkSpace.Write(@"].[");
																WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[l].Fields[m].Name);
																WorkSpace.Write(@"]
");	
															}
														}
													}
												}
												WorkSpace.Write(@"
From [");
												WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
												WorkSpace.Write(@"]
");
												for (int l=0 ; l<SysDic.Forms[f].Views.Count ; l++)
												{
													if (SysDic.Forms[f].Views[l].Type == "Search" && SysDic.Forms[f].Views[l].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
													{
														for (int m = 0 ; m<SysDic.Forms[f].Views[l].Fields.Count ; m++)
														{
															if(SysDic.Forms[f].Views[l].Fields[m].IsRelational)
															{
																WorkSpace.Write(@"
Inner Join [");
																WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[l].Fields[m].RelatedBizEntity.Name);
																WorkSpace.Write("] ");
																WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[l].Fields[m].RelatedBizEntity.Name);
																WorkSpace.EvaluateWrite(m);
																WorkSpace.Write(" ON [");
																WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
																WorkSpace.Write("].[");
																WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[l].Fields[m].Name);
																WorkSpace.Write("] = ");
																WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[l].Fields[m].RelatedBizEntity.Name);
																WorkSpace.EvaluateWrite(m);
																WorkSpace.Write(@".ID
");
															}
														}
													}
												}
												WorkSpace.Write(@"
Where
");
												// The same three-way type test as in the parameter
												// list decides between the range filter and the
												// equality filter, so the parameter names used here
												// always exist.
												if(SysDic.Forms[f].Views[v].Fields[k].DataType == "DateTime" || SysDic.Forms[f].Views[v].Fields[k].DataType == "Date" || SysDic.Forms[f].Views[v].Fields[k].DataType == "Time")
												{
													WorkSpace.Write(@"
	[");
													WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
													WorkSpace.Write(@"].[");
													WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
													WorkSpace.Write(@"] >= @");
													WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
													WorkSpace.Write("From\r\n");
													WorkSpace.Write("	AND [");
													WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
													WorkSpace.Write(@"].[");
													WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
													WorkSpace.Write(@"] <= @");
													WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
													WorkSpace.Write("To\r\n");
												}
												else
												{
													WorkSpace.Write(@"
	[");
													WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
													WorkSpace.Write(@"].[");
													WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
													WorkSpace.Write(@"] = @");
													WorkSpace.EvaluateWrite(SysDic.Forms[f].Views[v].Fields[k].Name);
												}
												WorkSpace.Write(@"

");
												WorkSpace.Write(@"Return
");
												WorkSpace.Write(@"GO
");
												WorkSpace.Write(@"----------------------------------------------------------------------------------------------------------------
");
											}
										}
								}
							}
						}

						WorkSpace.Write(@"

");
						// This writes one lookup procedure per entity. With a MainField it is
						// Select<MainField>From<entity>, returning [ID] and that field. Without
						// one it is SelectIDFrom<entity>, returning ID twice with the second copy
						// named ID_1, so callers always receive two columns.
						if (SysDic.BizEntities[i].MainField != null)
						{
							WorkSpace.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Select");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].MainField.Name);
							WorkSpace.Write("From");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
							WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
							WorkSpace.Write("drop procedure [dbo].[Select");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].MainField.Name);
							WorkSpace.Write("From");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
							WorkSpace.Write(@"]
");
						}
						else
						{
							WorkSpace.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectIDFrom");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
							WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
							WorkSpace.Write("drop procedure [dbo].[SelectIDFrom");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
							WorkSpace.Write(@"]
");
						}
						WorkSpace.Write(@"
GO
");
						if (SysDic.BizEntities[i].MainField != null)
						{
							WorkSpace.Write(@"
CREATE PROCEDURE dbo.Select");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].MainField.Name);
							WorkSpace.Write("From");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
						}
						else
						{
							WorkSpace.Write(@"
CREATE PROCEDURE dbo.SelectIDFrom");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
						}

						WorkSpace.Write(@"
As
");
						WorkSpace.Write(@"Select [ID]");
						if (SysDic.BizEntities[i].MainField != null)
						{
							WorkSpace.Write(@",[");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].MainField.Name);
							WorkSpace.Write(@"]");
						}
						else
						{
							// The doubled quotes in this verbatim string write ID_1 wrapped in
							// double quotes, a quoted identifier in T-SQL.
							WorkSpace.Write(@",ID as ""ID_1""");
						}
						WorkSpace.Write(@"
	From [");
						WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
						WorkSpace.Write(@"]
");
						WorkSpace.Write(@"Return
");
						WorkSpace.Write(@"GO
");
						WorkSpace.Write(@"
");
						WorkSpace.Write(@"--------------------------------------------------------------------------------------------------------------
");
						WorkSpace.Write(@"
");
						WorkSpace.Write(@"
");
						WorkSpace.Write(@"
");
						WorkSpace.Write(@"
");


						// flag becomes 1 if any Detail view on any form targets this entity. The
						// break leaves only the inner view loop, but flag is never reset, so
						// scanning the remaining forms cannot change the result.
						int flag = 0;
						for (int f = 0 ; f<SysDic.Forms.Count ; f++)
						{
							for (int v=0 ; v<SysDic.Forms[f].Views.Count ; v++)
							{
								if(SysDic.Forms[f].Views[v].Type == "Detail" && SysDic.Forms[f].Views[v].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
								{
								flag = 1;
								break;
								}
							}
						}
						WorkSpace.Write(@"

");
						// A detail entity gets View<entity>Detail, where @ID is matched against
						// its first MasterDetail field (the break stops at the first one), so it
						// returns every detail row of one master. Any other entity gets
						// View<entity>, which returns the single row with that ID.
						if (flag == 1)
						{
							WorkSpace.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[View");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
							WorkSpace.Write(@"Detail]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
							WorkSpace.Write("drop procedure [dbo].[View");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
							WorkSpace.Write(@"Detail]
");
							WorkSpace.Write(@"GO
");
							WorkSpace.Write(@"
");
							WorkSpace.Write(@"CREATE PROCEDURE dbo.View");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
							WorkSpace.Write(@"Detail
	@ID bigint
");
							WorkSpace.Write(@"As
");
							WorkSpace.Write(@"Select *
");
							WorkSpace.Write(@"From [");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
							WorkSpace.Write(@"]
");

							for (int r = 0 ; r<SysDic.BizEntities[i].Fields.Count ; r++)
							{
								if(SysDic.BizEntities[i].Fields[r].IsRelational && SysDic.BizEntities[i].Fields[r].RelationType == "MasterDetail")
								{
									WorkSpace.Write(@"
Where [");
									WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
									WorkSpace.Write(@"].[");
									WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[r].Name);
									WorkSpace.Write(@"] = @ID
");
									break;
								}
							}

							WorkSpace.Write(@"
Return
");
							WorkSpace.Write(@"GO
");
						}
						else
						{
							WorkSpace.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[View");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
							WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
							WorkSpace.Write("drop procedure [dbo].[View");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
							WorkSpace.Write(@"]
");
							WorkSpace.Write(@"GO
");
							WorkSpace.Write(@"
");
							WorkSpace.Write(@"CREATE PROCEDURE dbo.View");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
							WorkSpace.Write(@"
	@ID bigint
");
							WorkSpace.Write(@"As
");
							WorkSpace.Write(@"Select * From [");
							WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
							WorkSpace.Write(@"]
");
							WorkSpace.Write(@"Where [ID] = @ID
");
							WorkSpace.Write(@"Return
");
							WorkSpace.Write(@"GO
");

						}

						WorkSpace.Write(@"
--------------------------------------------------------------------------------------------------------------
");
						// Attach procedures are written for every view of every form whose
						// ViewBizEntity is this entity. Views with a null ViewBizEntity are
						// skipped before .ID is read.
						for (int q = 0 ; q<SysDic.Forms.Count ; q++)
						{
							for (int p = 0 ; p<SysDic.Forms[q].Views.Count ; p++)
							{
								if (SysDic.Forms[q].Views[p].ViewBizEntity != null && SysDic.Forms[q].Views[p].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
								{
									for(int kk=0; kk<SysDic.Forms[q].Views[p].Fields.Count ; kk++)
									{
										// Only fields whose FieldState is Active get a ViewAttach
										// procedure. If the same field appears in several views,
										// the procedure name repeats, and the drop before each
										// CREATE lets the later copy replace the earlier one.
										if (SysDic.Forms[q].Views[p].Fields[kk].FieldState == "Active")
										{
										// With no RelatedView, the procedure is named after this
										// entity. It returns all the entity's fields and filters
										// on this entity's own column equal to the parameter.
										if (SysDic.Forms[q].Views[p].Fields[kk].RelatedView == null)
										{

											WorkSpace.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewAttach");
									WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
									WorkSpace.Write("Where");
									WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].Name);
									WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
											WorkSpace.Write("drop procedure [dbo].[ViewAttach");
											WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
											WorkSpace.Write("Where");
											WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].Name);
											WorkSpace.Write(@"]
");
											WorkSpace.Write(@"GO
");
											WorkSpace.Write(@"
");
											WorkSpace.Write(@"CREATE PROCEDURE dbo.ViewAttach");
											WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
											WorkSpace.Write("Where");
											WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].Name);
											if (SysDic.Forms[q].Views[p].Fields[kk].IsRelational)
											{
												WorkSpace.Write(@"
	@");
												WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].Name);
												WorkSpace.Write(" bigint\r\n");
											}
											else
											{

												WorkSpace.Write(@"
	@");
												WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].Name);
												WorkSpace.Write(" ");
												WorkSpace.EvaluateWrite(GetFieldType(SysDic.Forms[q].Views[p].Fields[kk].DataType,SysDic.Forms[q].Views[p].Fields[kk].Size)); 
											}
											WorkSpace.Write(@"
As
");
											WorkSpace.Write(@"Select
");
											// Every entity field writes exactly one column: a
											// relational field writes only its aliased display
											// column, not the raw key. So "j != 0" is enough to
											// place the commas.
											for (int j=0 ; j<SysDic.BizEntities[i].Fields.Count ; j++)
											{

												if(SysDic.BizEntities[i].Fields[j].IsRelational)
												{
											
													if (SysDic.BizEntities[i].Fields[j].RelatedBizEntity.MainField != null)
													{
														if (j != 0)
														{
														WorkSpace.Write(@" , ");
														}
														WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].RelatedBizEntity.Name);
														WorkSpace.EvaluateWrite(j);
														WorkSpace.Write(".[");
														WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].RelatedBizEntity.MainField.Name);
														WorkSpace.Write("] As [");
														WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
														WorkSpace.Write(@"]
");
													}
													else
													{
														if (j != 0)
														{
														WorkSpace.Write(@" , ");
														}
														WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].RelatedBizEntity.Name);
														WorkSpace.EvaluateWrite(j);
														WorkSpace.Write(".[ID] As [");
														WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
														WorkSpace.Write(@"]
");
													}
												}
												else
												{
													if (j != 0)
													{
													WorkSpace.Write(@" , ");
													}
													WorkSpace.Write("[");
													WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
													WorkSpace.Write(@"].[");
													WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
													WorkSpace.Write(@"]
");
												}
											}

											WorkSpace.Write(@"
 From [");
											WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
											WorkSpace.Write(@"]
");
											// The joins reuse the alias <related entity><j>,
											// matching the select list above index for index.
											for (int j=0 ; j<SysDic.BizEntities[i].Fields.Count ; j++)
											{

												if(SysDic.BizEntities[i].Fields[j].IsRelational)
												{
													WorkSpace.Write(@"
 Inner join [");
													WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].RelatedBizEntity.Name);
													WorkSpace.Write("] ");
													WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].RelatedBizEntity.Name);
													WorkSpace.EvaluateWrite(j);
													WorkSpace.Write(" on ");
													WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].RelatedBizEntity.Name);
													WorkSpace.EvaluateWrite(j);
													WorkSpace.Write(".[ID] = [");
													WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
													WorkSpace.Write(@"].[");
													WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
													WorkSpace.Write("]\r\n");
												}

											}
											WorkSpace.Write(@"
Where
");
											WorkSpace.Write("[");
											WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
											WorkSpace.Write(@"].[");
											WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].Name);
											WorkSpace.Write(@"] = @");
											WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].Name);
											WorkSpace.Write(@"
Return
");
											WorkSpace.Write(@"GO
");
										}
										else
										{
											// With a RelatedView, the procedure reads the related
											// view's entity instead. It is named
											// ViewAttach<related entity>Where<field> and matches
											// that entity's [ID] against the parameter.
											WorkSpace.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewAttach");
											WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Name);
											WorkSpace.Write("Where");
											WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].Name);
											WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
											WorkSpace.Write("drop procedure [dbo].[ViewAttach");
											WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Name);
											WorkSpace.Write("Where");
											WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].Name);
											WorkSpace.Write(@"]
");
											WorkSpace.Write(@"GO
");
											WorkSpace.Write(@"
");
											WorkSpace.Write(@"CREATE PROCEDURE dbo.ViewAttach");
											WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Name);
											WorkSpace.Write("Where");
											WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].Name);
											if (SysDic.Forms[q].Views[p].Fields[kk].IsRelational)
											{
												WorkSpace.Write(@"
	@");
												WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].Name);
												WorkSpace.Write(" bigint\r\n");
											}
											else
											{

												WorkSpace.Write(@"
	@");
												WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].Name);
												WorkSpace.Write(" ");
												WorkSpace.EvaluateWrite(GetFieldType(SysDic.Forms[q].Views[p].Fields[kk].DataType,SysDic.Forms[q].Views[p].Fields[kk].Size)); 
											}
											WorkSpace.Write(@"
As
");
											WorkSpace.Write(@"Select
");
											for (int j=0 ; j<SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Fields.Count ; j++)
											{
												if (SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Fields[j].IsRelational)
												{
												
													if (SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Fields[j].RelatedBizEntity.MainField != null)
													{
														if (j != 0)
														{
														WorkSpace.Write(@" , ");
														}
														WorkSpace.Write(@" ");
														WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Fields[j].RelatedBizEntity.Name);
														WorkSpace.EvaluateWrite(j);
														WorkSpace.Write(".[");
														WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Fields[j].RelatedBizEntity.MainField.Name);
														WorkSpace.Write("] As [");
														WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Fields[j].Name);
														// The display column's alias has kk appended, so it
														// does not collide with the raw column of the same
														// field written next. For example, field Owner with
														// kk equal to 3 becomes Owner3.
														WorkSpace.EvaluateWrite(kk);
														WorkSpace.Write(@"]
");
													}
													else
													{
														if (j != 0)
														{
														WorkSpace.Write(@" , ");
														}
														WorkSpace.Write(@" ");
														WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Fields[j].RelatedBizEntity.Name);
														WorkSpace.EvaluateWrite(j);
														WorkSpace.Write(".[ID] As [");
														WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Fields[j].Name);
														WorkSpace.EvaluateWrite(kk);
														WorkSpace.Write(@"]
");
													}
												}
												// Every field, relational or not, also writes its
												// raw column. A comma goes before it unless it is
												// the very first column, which only happens at j 0
												// when no display column was written just before.
												if (j != 0 || SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Fields[j].IsRelational)
												{
												WorkSpace.Write(@" , ");
												}
												WorkSpace.Write(@" [");
												WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Name);
												WorkSpace.Write("].[");
												WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Fields[j].Name);
												WorkSpace.Write(@"]
");
											}

											WorkSpace.Write(@"
From [");
											WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Name);
											WorkSpace.Write(@"]
");
											// The joins are built for each relational field of the
											// related entity. Their alias <related entity><j>
											// matches the display columns in the select list.
											for (int j=0 ; j<SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Fields.Count ; j++)
											{
												if(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Fields[j].IsRelational)
												{
													WorkSpace.Write(@"
 inner join		[");
													WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Fields[j].RelatedBizEntity.Name);
													WorkSpace.Write("] ");
													WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Fields[j].RelatedBizEntity.Name);
													WorkSpace.EvaluateWrite(j);
													WorkSpace.Write(" on ");
													WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Fields[j].RelatedBizEntity.Name);
													WorkSpace.EvaluateWrite(j);
													WorkSpace.Write(".[ID] = [");
													WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Name);
													WorkSpace.Write(@"].[");
													WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Fields[j].Name);
													WorkSpace.Write("]\r\n");
												}
											}
											WorkSpace.Write(@"
Where
");
											WorkSpace.Write("[");
											WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].RelatedView.ViewBizEntity.Name);
											WorkSpace.Write(@"].[ID] = @");
											WorkSpace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[kk].Name);
											WorkSpace.Write(@"
Return
");
											WorkSpace.Write(@"GO
");
										}
										}
									}
								}
							}
						}
						WorkSpace.Write(@"
----------------------------------------------------------------------------------------------------------------------
");

						// Get<field>From<entity> is written for each relational field that is not
						// a MasterDetail link. It returns every row whose foreign key equals the
						// bigint parameter.
						for (int j=0 ; j<SysDic.BizEntities[i].Fields.Count ; j++)
						{

							if(SysDic.BizEntities[i].Fields[j].IsRelational && SysDic.BizEntities[i].Fields[j].RelationType != "MasterDetail") 
							{
								WorkSpace.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Get");
								WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
								WorkSpace.Write("From");
								WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
								WorkSpace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
								WorkSpace.Write("drop procedure [dbo].[Get");
								WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
								WorkSpace.Write("From");
								WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
								WorkSpace.Write(@"]
");
								WorkSpace.Write(@"GO
");
								WorkSpace.Write(@"
");
								WorkSpace.Write(@"CREATE PROCEDURE dbo.Get");
								WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
								WorkSpace.Write("From");
								WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
								WorkSpace.Write(@"

	@");
								WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
								WorkSpace.Write(" bigint\r\n");
								WorkSpace.Write(@"As
");
								WorkSpace.Write(@"Select * From [");
								WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
								WorkSpace.Write(@"] Where [");
								WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
								WorkSpace.Write(@"] = @");
								WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
								WorkSpace.Write(@"
Return
");
								WorkSpace.Write(@"GO
");
							}
						}

						WorkSpace.Write(@"
------------------------------------------------------------------------------------------------------------------------
");
						WorkSpace.Write(@"
");
						// GetTree<entity> exists only for entities with a relational field
						// pointing back to the same entity. It returns the rows whose parent field
						// equals @ParentID. If there are several such fields, each writes the same
						// procedure name and the later one replaces the earlier.
						for (int j=0 ; j<SysDic.BizEntities[i].Fields.Count ; j++)
						{
							if(SysDic.BizEntities[i].Fields[j].IsRelational && SysDic.BizEntities[i].Fields[j].RelatedBizEntity.ID == SysDic.BizEntities[i].ID)
							{
								WorkSpace.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetTree");
								WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
								WorkSpace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
								WorkSpace.Write("drop procedure [dbo].[GetTree");
								WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
								WorkSpace.Write(@"]
");
								WorkSpace.Write(@"GO
");
								WorkSpace.Write(@"
");
								WorkSpace.Write(@"CREATE PROCEDURE dbo.GetTree");
								WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
								WorkSpace.Write(@"
		@ParentID bigint
");
								WorkSpace.Write(@"As
");
								WorkSpace.Write(@"
");
								WorkSpace.Write(@"Select * From [");
								WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
								WorkSpace.Write("] Where [");
								WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
								WorkSpace.Write(@"] = @ParentID
");
								WorkSpace.Write(@"
");
								WorkSpace.Write(@"Return
");
								WorkSpace.Write(@"GO
");
							}
						}


						WorkSpace.Write(@"
-------------------------------------------------------------------------------------------------
");


						
						
						// The form type is read from GetFormType, and only "Data" and
						// "MasterDetail" produce output. Nothing in this loop reads i, so the same
						// blocks are written again on every entity pass. Each block is dropped
						// before it is created, so the repeats still run.
						for (int p = 0 ; p<SysDic.Forms.Count ; p++)
						{
							// For a Data form, <first view>_ReportPrint returns one row of the
							// entity behind Views[0], chosen by @ID. Relational fields are shown
							// through alias<index> joins, and dates and times are converted as in
							// the search procedures.
							if (GetFormType(SysDic.Forms[p]) == "Data")

							{
								WorkSpace.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[");
								WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Name);
								WorkSpace.Write(@"_ReportPrint]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
								WorkSpace.Write("drop procedure [dbo].[");
								WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Name);
								WorkSpace.Write(@"_ReportPrint]
");
								WorkSpace.Write(@"GO
");
								WorkSpace.Write(@"
");
								WorkSpace.Write(@"CREATE PROCEDURE dbo.");
								WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Name);
								WorkSpace.Write(@"_ReportPrint
		@ID bigint
");
								WorkSpace.Write(@"As
");
								WorkSpace.Write(@"		Select
");
								for (int x=0 ; x<SysDic.Forms[p].Views[0].Fields.Count ; x++)
								{

									if(SysDic.Forms[p].Views[0].Fields[x].IsRelational)
									{
												if (SysDic.Forms[p].Views[0].Fields[x].RelatedBizEntity.MainField != null)
												{
													// Every field writes one column, so each branch puts
													// a comma before every column except the one at x 0.
													if (x != 0)
													{
													WorkSpace.Write(@",");
													}
													WorkSpace.Write(@" ");
													WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].RelatedBizEntity.Name);
													WorkSpace.EvaluateWrite(x);
													WorkSpace.Write(".[");
													WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].RelatedBizEntity.MainField.Name);
													WorkSpace.Write("] As [");
													WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].Name);
													WorkSpace.Write(@"]
");
												}
												else
												{
													if (x != 0)
													{
													WorkSpace.Write(@",");
													}
													WorkSpace.Write(@" ");
													WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].RelatedBizEntity.Name);
													WorkSpace.EvaluateWrite(x);
													WorkSpace.Write(".[ID] As [");
													WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].Name);
													WorkSpace.Write(@"]
");
												}
									}
									else if (SysDic.Forms[p].Views[0].Fields[x].DataType == "Date")
									{
										if (x != 0)
										{
										WorkSpace.Write(@",");
										}
										WorkSpace.Write(@" convert(char,[");
										WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].FieldBizEntity.Name);
										WorkSpace.Write(@"].[");
										WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].Name);
										WorkSpace.Write("],103) As [");
										WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].Name);
										WorkSpace.Write(@"]
");
									}
									else if (SysDic.Forms[p].Views[0].Fields[x].DataType == "Time")
									{
										if (x != 0)
										{
										WorkSpace.Write(@",");
										}
										WorkSpace.Write(@" convert(char,[");
										WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].FieldBizEntity.Name);
										WorkSpace.Write(@"].[");
										WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].Name);
										WorkSpace.Write("],108) As [");
										WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].Name);
										WorkSpace.Write(@"]
");
									}
									else
									{
										if (x != 0)
										{
										WorkSpace.Write(@",");
										}
										WorkSpace.Write(@" [");
										WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].FieldBizEntity.Name);
										WorkSpace.Write(@"].[");
										WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].Name);
										WorkSpace.Write(@"] As [");
										WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].Name);
										WorkSpace.Write(@"]
");
									}
								}

								WorkSpace.Write(@"

");
								WorkSpace.Write(@"		From [");
								WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].ViewBizEntity.Name);
								WorkSpace.Write(@"]
");
								for (int x=0 ; x<SysDic.Forms[p].Views[0].Fields.Count ; x++)
								{
									if(SysDic.Forms[p].Views[0].Fields[x].IsRelational)
									{
										WorkSpace.Write(@"
			inner join [");
										WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].RelatedBizEntity.Name);
										WorkSpace.Write("] ");
										WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].RelatedBizEntity.Name);
										WorkSpace.EvaluateWrite(x);
										WorkSpace.Write(" on [");
										WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].ViewBizEntity.Name);
										WorkSpace.Write("].[");
										WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].Name);
										WorkSpace.Write("] = ");
										WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].Fields[x].RelatedBizEntity.Name);
										WorkSpace.EvaluateWrite(x);
										WorkSpace.Write(@".[ID]
");
									}
								}
								WorkSpace.Write(@"
		Where [");
								WorkSpace.EvaluateWrite(SysDic.Forms[p].Views[0].ViewBizEntity.Name);
								WorkSpace.Write(@"].[ID] = @ID
");
								WorkSpace.Write(@"Return
");
								WorkSpace.Write(@"GO
");
							}
							else if (GetFormType(SysDic.Forms[p]) == "MasterDetail")
							{
								// For a MasterDetail form, the Master and Detail views are taken
								// from positions 0 and 1, swapped when Views[0] is not the Master.
								// The form must therefore have at least two views.
								View Master = null;
								View Detail = null;

								if(SysDic.Forms[p].Views[0].Type == "Master")
								{
									Master = SysDic.Forms[p].Views[0];
									Detail = SysDic.Forms[p].Views[1];
								}
								else
								{
									Master = SysDic.Forms[p].Views[1];
									Detail = SysDic.Forms[p].Views[0];
								}

								WorkSpace.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[");
								WorkSpace.EvaluateWrite(Master.Name);
								WorkSpace.Write(@"_ReportPrint]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
								WorkSpace.Write("drop procedure [dbo].[");
								WorkSpace.EvaluateWrite(Master.Name);
								WorkSpace.Write(@"_ReportPrint]
");
								WorkSpace.Write(@"GO
");
								WorkSpace.Write(@"
");
								WorkSpace.Write(@"CREATE PROCEDURE dbo.");
								WorkSpace.EvaluateWrite(Master.Name);
								WorkSpace.Write(@"_ReportPrint
		@ID bigint
");
								WorkSpace.Write(@"As
");
								// The procedure returns two result sets: first the master row by
								// @ID, then the detail rows that point to it.
								WorkSpace.Write(@"		Select [");
								WorkSpace.EvaluateWrite(Master.ViewBizEntity.Name);
								WorkSpace.Write("].[ID]\r\n");
								for (int x=0 ; x<Master.Fields.Count ; x++)
								{

									if(Master.Fields[x].IsRelational)
									{		
												if (Master.Fields[x].RelatedBizEntity.MainField != null)
												{
													WorkSpace.Write(@"
,");
													WorkSpace.EvaluateWrite(Master.Fields[x].RelatedBizEntity.Name);
													WorkSpace.EvaluateWrite(x);
													WorkSpace.Write(".[");
													WorkSpace.EvaluateWrite(Master.Fields[x].RelatedBizEntity.MainField.Name);
													WorkSpace.Write("] As [");
													WorkSpace.EvaluateWrite(Master.Fields[x].Name);
													WorkSpace.Write(@"]
");
												}
												else
												{
													WorkSpace.Write(@"
,");
													WorkSpace.EvaluateWrite(Master.Fields[x].RelatedBizEntity.Name);
													WorkSpace.EvaluateWrite(x);
													WorkSpace.Write(".[ID] As [");
													WorkSpace.EvaluateWrite(Master.Fields[x].Name);
													WorkSpace.Write(@"]
");
												}
									}
									else if (Master.Fields[x].DataType == "Date")
									{
										WorkSpace.Write(@"
,convert(char,[");
										WorkSpace.EvaluateWrite(Master.ViewBizEntity.Name);
										WorkSpace.Write(@"].[");
										WorkSpace.EvaluateWrite(Master.Fields[x].Name);
										WorkSpace.Write("],103) As [");
										WorkSpace.EvaluateWrite(Master.Fields[x].Name);
										WorkSpace.Write(@"]
");
									}
									else if (Master.Fields[x].DataType == "Time")
									{
										WorkSpace.Write(@"
,convert(char,[");
										WorkSpace.EvaluateWrite(Master.ViewBizEntity.Name);
										WorkSpace.Write(@"].[");
										WorkSpace.EvaluateWrite(Master.Fields[x].Name);
										WorkSpace.Write("],108) As [");
										WorkSpace.EvaluateWrite(Master.Fields[x].Name);
										WorkSpace.Write(@"]
");
									}
									else
									{
										WorkSpace.Write(@"
,[");
										WorkSpace.EvaluateWrite(Master.ViewBizEntity.Name);
										WorkSpace.Write(@"].[");
										WorkSpace.EvaluateWrite(Master.Fields[x].Name);
										WorkSpace.Write(@"] As [");
										WorkSpace.EvaluateWrite(Master.Fields[x].Name);
										WorkSpace.Write(@"]
");
									}
								}

								WorkSpace.Write(@"
		From ");
								WorkSpace.EvaluateWrite(Master.ViewBizEntity.Name);
								for (int x=0 ; x<Master.Fields.Count ; x++)
								{
									if(Master.Fields[x].IsRelational)
									{
										WorkSpace.Write(@"
			inner join [");
										WorkSpace.EvaluateWrite(Master.Fields[x].RelatedBizEntity.Name);
										WorkSpace.Write("] ");
										WorkSpace.EvaluateWrite(Master.Fields[x].RelatedBizEntity.Name);
										WorkSpace.EvaluateWrite(x);
										WorkSpace.Write(" on [");
										WorkSpace.EvaluateWrite(Master.ViewBizEntity.Name);
										WorkSpace.Write("].[");
										WorkSpace.EvaluateWrite(Master.Fields[x].Name);
										WorkSpace.Write("] = ");
										WorkSpace.EvaluateWrite(Master.Fields[x].RelatedBizEntity.Name);
										WorkSpace.EvaluateWrite(x);
										WorkSpace.Write(@".[ID]
");
									}
								}
								WorkSpace.Write(@"
		Where [");
								WorkSpace.EvaluateWrite(Master.ViewBizEntity.Name);
								WorkSpace.Write(@"].[ID] = @ID
");
								WorkSpace.Write(@"
");

								// DetailMasterLinkField ends up holding the name of the last
								// detail entity field that is a MasterDetail link to the master
								// entity's ID. It is used both as the first column and as the
								// filter of the detail select.
								string DetailMasterLinkField = "";

								for (int d = 0 ; d<Detail.ViewBizEntity.Fields.Count ; d++)
								{
										if (Detail.ViewBizEntity.Fields[d].IsRelational && Detail.ViewBizEntity.Fields[d].RelationType == "MasterDetail" && Detail.ViewBizEntity.Fields[d].RelatedBizEntity.ID == Master.ViewBizEntity.ID)

										{
											WorkSpace.Write(@"
	");
											DetailMasterLinkField = Detail.ViewBizEntity.Fields[d].Name;
										}
								}

								// The detail select starts with the link column and then the
								// Detail view's fields. Relational fields use the same
								// alias<index> join scheme as the master select.
								WorkSpace.Write(@"
		Select [");
								WorkSpace.EvaluateWrite(Detail.ViewBizEntity.Name);
								WorkSpace.Write(@"].[");
								WorkSpace.EvaluateWrite(DetailMasterLinkField);
								WorkSpace.Write(@"]
");
								for (int x=0 ; x<Detail.Fields.Count ; x++)
								{
									if(Detail.Fields[x].IsRelational)
									{
										if (Detail.Fields[x].RelatedBizEntity.MainField != null)
										{
											WorkSpace.Write(@"
,");
											WorkSpace.EvaluateWrite(Detail.Fields[x].RelatedBizEntity.Name);
											WorkSpace.EvaluateWrite(x);
											WorkSpace.Write(".[");
											WorkSpace.EvaluateWrite(Detail.Fields[x].RelatedBizEntity.MainField.Name);
											WorkSpace.Write("] As [");
											WorkSpace.EvaluateWrite(Detail.Fields[x].Name);
											WorkSpace.Write(@"]
");
										}
										else
										{
											WorkSpace.Write(@"
,");
											WorkSpace.EvaluateWrite(Detail.Fields[x].RelatedBizEntity.Name);
											WorkSpace.EvaluateWrite(x);
											WorkSpace.Write(".[ID] As [");
											WorkSpace.EvaluateWrite(Detail.Fields[x].Name);
											WorkSpace.Write(@"]
");
										}
									}
									else if (Detail.Fields[x].DataType == "Date")
									{
										WorkSpace.Write(@"
,convert(char,[");
										WorkSpace.EvaluateWrite(Detail.Fields[x].FieldBizEntity.Name);
										WorkSpace.Write(@"].[");
										WorkSpace.EvaluateWrite(Detail.Fields[x].Name);
										WorkSpace.Write("],103) As [");
										WorkSpace.EvaluateWrite(Detail.Fields[x].Name);
										WorkSpace.Write(@"]
");
									}
									else if (Detail.Fields[x].DataType == "Time")
									{
										WorkSpace.Write(@"
,convert(char,[");
										WorkSpace.EvaluateWrite(Detail.Fields[x].FieldBizEntity.Name);
										WorkSpace.Write(@"].[");
										WorkSpace.EvaluateWrite(Detail.Fields[x].Name);
										WorkSpace.Write("],108) As [");
										WorkSpace.EvaluateWrite(Detail.Fields[x].Name);
										WorkSpace.Write(@"]
");
									}
									else
									{
										WorkSpace.Write(@"
,[");
										WorkSpace.EvaluateWrite(Detail.Fields[x].FieldBizEntity.Name);
										WorkSpace.Write(@"].[");
										WorkSpace.EvaluateWrite(Detail.Fields[x].Name);
										WorkSpace.Write(@"] As [");
										WorkSpace.EvaluateWrite(Detail.Fields[x].Name);
										WorkSpace.Write(@"]
");
									}
								}
								WorkSpace.Write(@"
	   From [");
								WorkSpace.EvaluateWrite(Detail.ViewBizEntity.Name);
								WorkSpace.Write(@"]
");
								for (int x=0 ; x<Detail.Fields.Count ; x++)
								{
									if(Detail.Fields[x].IsRelational)
									{
										WorkSpace.Write(@"
		  inner join [");
										WorkSpace.EvaluateWrite(Detail.Fields[x].RelatedBizEntity.Name);
										WorkSpace.Write("] ");
										WorkSpace.EvaluateWrite(Detail.Fields[x].RelatedBizEntity.Name);
										WorkSpace.EvaluateWrite(x);
										WorkSpace.Write(" on [");
										WorkSpace.EvaluateWrite(Detail.ViewBizEntity.Name);
										WorkSpace.Write("].[");
										WorkSpace.EvaluateWrite(Detail.Fields[x].Name);
										WorkSpace.Write("] = ");
										WorkSpace.EvaluateWrite(Detail.Fields[x].RelatedBizEntity.Name);
										WorkSpace.EvaluateWrite(x);
										WorkSpace.Write(@".[ID]
");
									}
								}
								WorkSpace.Write(@"
	   Where [");
										WorkSpace.EvaluateWrite(Detail.ViewBizEntity.Name);
										WorkSpace.Write(@"].[");
										WorkSpace.EvaluateWrite(DetailMasterLinkField);
										WorkSpace.Write(@"] = @ID
");
								WorkSpace.Write(@"
");
								WorkSpace.Write(@"Return
");
								WorkSpace.Write(@"GO
");
							}
						}
						WorkSpace.Write(@"
------------------------------------------------------------------------------------------------------------------------
");
						// GetPopulate procedures come from the links that point to this entity.
						// For each link, the first mapping with Place Home decides what is
						// written, and the break in either branch stops after one procedure per
						// link.
						for (int j=0 ; j<SysDic.BizEntities[i].DestinationLinks.Count ; j++)
						{
							foreach(LinkMapping lm in SysDic.BizEntities[i].DestinationLinks[j].LinkMappings)
							{
								if (lm.Place == "Home")
								{
									// A link with no link points is keyed by the source row's ID.
									// GetPopulate<link> @ID selects the Home mappings from the
									// source entity where [ID] = @ID.
									if (SysDic.BizEntities[i].DestinationLinks[j].LinkPoints.Count == 0)
									{
										WorkSpace.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetPopulate");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].Name);
										WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
										WorkSpace.Write("drop procedure [dbo].[GetPopulate");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].Name);
										WorkSpace.Write(@"]
");
										WorkSpace.Write(@"GO
");
										WorkSpace.Write(@"
");
										WorkSpace.Write(@"CREATE PROCEDURE GetPopulate");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].Name);
										WorkSpace.Write(@"
	@ID bigint
");
										WorkSpace.Write(@"As
");
										WorkSpace.Write(@"
");
										WorkSpace.Write(@"Select
");


										// For One To One and One To Many links, the select is
										// limited with TOP 1 and ordered by [ID] Desc further
										// down, so it returns the matching row with the highest
										// ID.
										if (SysDic.BizEntities[i].DestinationLinks[j].Ordinal == "One To One" || SysDic.BizEntities[i].DestinationLinks[j].Ordinal == "One To Many")
										{
												WorkSpace.Write(@" TOP 1 ");
										}

										// flag1 records that a mapping has already been written,
										// so each later Home mapping is preceded by a comma. Each
										// mapping is written as "<Source> As [<Destination>]",
										// with Source passed through as SQL text.
										int flag1 = 0;
										for (int k=0 ; k<SysDic.BizEntities[i].DestinationLinks[j].LinkMappings.Count ; k++)
										{
											if (SysDic.BizEntities[i].DestinationLinks[j].LinkMappings[k].Place == "Home")
											{
												if (flag1 != 0)
												{
												WorkSpace.Write(@" , ");
												}
												flag1 = 1;
												WorkSpace.Write(@" ");
												WorkSpace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].LinkMappings[k].Source);
												WorkSpace.Write(@" As [");
												WorkSpace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].LinkMappings[k].Destination);
												WorkSpace.Write(@"]
");
											}
										}
										WorkSpace.Write(@"
From [");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].SourceBizEntity.Name);
										WorkSpace.Write(@"]
");
										WorkSpace.Write(@"Where [ID] = @ID
");
										// A SourceCondition that is not empty is passed through
										// ProcessLinkCondition and ANDed onto the filter in
										// parentheses.
										if (SysDic.BizEntities[i].DestinationLinks[j].SourceCondition != "")
										{
											WorkSpace.Write(@"
AND (");
											WorkSpace.EvaluateWrite(ProcessLinkCondition(SysDic.BizEntities[i].DestinationLinks[j].SourceCondition));
											WorkSpace.Write(@")
");
										}
										if (SysDic.BizEntities[i].DestinationLinks[j].Ordinal == "One To One" || SysDic.BizEntities[i].DestinationLinks[j].Ordinal == "One To Many")
										{
												WorkSpace.Write(" Order By [ID] Desc ");
										}

										WorkSpace.Write(@"
Return
");
										WorkSpace.Write(@"GO
");
										break;
									}
									else if (SysDic.BizEntities[i].DestinationLinks[j].Direction == "Bi-Directional")
									{
										WorkSpace.Write(@"

");
										WorkSpace.Write(@"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetPopulate");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].Name);
										WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
										WorkSpace.Write("drop procedure [dbo].[GetPopulate");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].Name);
										WorkSpace.Write(@"]
");
										WorkSpace.Write(@"GO
");
										WorkSpace.Write(@"
");
										WorkSpace.Write(@"CREATE PROCEDURE GetPopulate");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].Name);

										// Each link point becomes a parameter named after its
										// SourceFieldName. Its type comes from looking that name
										// up in the source entity's Fields and passing the field's
										// DataType and Size to GetFieldType.
										for (int k=0 ; k<SysDic.BizEntities[i].DestinationLinks[j].LinkPoints.Count ; k++)
										{
										   if (k != 0)
											{
												WorkSpace.Write(" , ");
											}
											WorkSpace.Write(" @");
											WorkSpace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].LinkPoints[k].SourceFieldName);
											WorkSpace.Write(" ");
											WorkSpace.EvaluateWrite(GetFieldType(SysDic.BizEntities[i].DestinationLinks[j].SourceBizEntity.Fields[SysDic.BizEntities[i].DestinationLinks[j].LinkPoints[k].SourceFieldName].DataType,SysDic.BizEntities[i].DestinationLinks[j].SourceBizEntity.Fields[SysDic.BizEntities[i].DestinationLinks[j].LinkPoints[k].SourceFieldName].Size)); 
										}
										WorkSpace.Write(@"
As
");
										WorkSpace.Write(@"Select
");

											if (SysDic.BizEntities[i].DestinationLinks[j].Ordinal == "One To One" || SysDic.BizEntities[i].DestinationLinks[j].Ordinal == "One To Many")
											{
													WorkSpace.Write(@" TOP 1 ");
											}

										int flag2 = 0;
										for (int k=0 ; k<SysDic.BizEntities[i].DestinationLinks[j].LinkMappings.Count ; k++)
										{
											if (SysDic.BizEntities[i].DestinationLinks[j].LinkMappings[k].Place == "Home")
											{
												if (flag2 != 0)
												{
												WorkSpace.Write(@" , ");
												}
												flag2 = 1;
												WorkSpace.Write(@" ");
												WorkSpace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].LinkMappings[k].Source);
												WorkSpace.Write(@" As [");
												WorkSpace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].LinkMappings[k].Destination);
												WorkSpace.Write(@"]
");
											}
										}
										WorkSpace.Write(@"
From [");
										WorkSpace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].SourceBizEntity.Name);
										WorkSpace.Write(@"]
");
										WorkSpace.Write(@"Where
");
										// The WHERE ANDs one equality per link point, each tying a
										// source column to the parameter of the same name.
										for (int k=0 ; k<SysDic.BizEntities[i].DestinationLinks[j].LinkPoints.Count ; k++)
										{
										   if (k != 0)
											{
												WorkSpace.Write(" AND ");
											}
											WorkSpace.Write(" [");
											WorkSpace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].LinkPoints[k].SourceFieldName);
											WorkSpace.Write(@"]  = @");
											WorkSpace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].LinkPoints[k].SourceFieldName);
										}
										if (SysDic.BizEntities[i].DestinationLinks[j].SourceCondition != "")
										{
											WorkSpace.Write(@"
 AND (");
											WorkSpace.EvaluateWrite(ProcessLinkCondition(SysDic.BizEntities[i].DestinationLinks[j].SourceCondition));
											WorkSpace.Write(@")
");
										}
										if (SysDic.BizEntities[i].DestinationLinks[j].Ordinal == "One To One" || SysDic.BizEntities[i].DestinationLinks[j].Ordinal == "One To Many")
										{
												WorkSpace.Write(" Order By [ID] Desc ");
										}

										WorkSpace.Write(@"
Return
");
										WorkSpace.Write(@"GO
");
										break;
									}
								}
							}
						}

						WorkSpace.Write(@"
------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------
");
						WorkSpace.Write(@"
");

						// For each Detail view of this entity, every MasterDetail field leads to
						// the related master entity. For every Master view of that entity, its
						// source links with an Away mapping produce Get<link> procedures. The
						// Master-view loop does not change the text, so several Master views
						// repeat the same blocks, each dropped first.
						for (int j=0 ; j<SysDic.BizEntities[i].Views.Count ; j++)
						{
							if (SysDic.BizEntities[i].Views[j].Type == "Detail")
							{
								

								for (int k=0 ; k<SysDic.BizEntities[i].Fields.Count ; k++)
								{
									if(SysDic.BizEntities[i].Fields[k].IsRelational && SysDic.BizEntities[i].Fields[k].RelationType == "MasterDetail")
									{
											for (int l=0 ; l<SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views.Count ; l++)
											{
												if (SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[l].Type == "Master")
												{
													for (int m=0 ; m<SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks.Count ; m++)
													{
														foreach(LinkMapping lm in SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkMappings)
														{
															if (lm.Place == "Away")
															{
																// With no link points, Get<link> @ID joins the
																// master entity to this detail entity on the
																// MasterDetail field and filters on that field. @ID
																// is therefore a master key, and the Away mappings
																// are read from the joined rows.
																if (SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkPoints.Count == 0)
																{
																WorkSpace.Write(@"

");

																WorkSpace.Write(@"
");
																WorkSpace.Write(@"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Get");
																WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].Name);
																WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
																WorkSpace.Write("drop procedure [dbo].[Get");
																WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].Name);
																WorkSpace.Write(@"]
");
																WorkSpace.Write(@"GO
");
																WorkSpace.Write(@"
");
																WorkSpace.Write(@"CREATE PROCEDURE Get");
																WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].Name);
																WorkSpace.Write(@"
	@ID bigint
");
																WorkSpace.Write(@"As
");
																WorkSpace.Write(@"
");
																WorkSpace.Write(@"Select
");

																// flag3 gives the Away mappings the same comma rule
																// as flag1 does for Home mappings. Each mapping is
																// written as "<Source> As [<Destination>]".
																int flag3 = 0;
																for (int n=0 ; n<SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkMappings.Count ; n++)
																{
																	if (SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkMappings[n].Place == "Away")
																	{
																		if (flag3 != 0)
																		{
																		WorkSpace.Write(@" , ");
																		}
																		WorkSpace.Write(@" ");
																		WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkMappings[n].Source);
																		WorkSpace.Write(@" As [");
																		WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkMappings[n].Destination);
																		WorkSpace.Write(@"]
");
																		flag3 = 1;
																	}
																}
																WorkSpace.Write(@"
From [");
																WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
																WorkSpace.Write("] inner join [");
																WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
																WorkSpace.Write("] on [");
																WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
																WorkSpace.Write("].[ID] = [");
																WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
																WorkSpace.Write("].[");
																WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
																WorkSpace.Write(@"]
");
																WorkSpace.Write(@"Where [");
																WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
																WorkSpace.Write(@"].[");
																WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
																WorkSpace.Write(@"] = @ID
");
																// A SourceCondition that is not empty is added
																// through ProcessLinkCondition, as in GetPopulate.
																if (SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].SourceCondition != "")
																{
																		WorkSpace.Write(@"
AND (");
																		WorkSpace.EvaluateWrite(ProcessLinkCondition(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].SourceCondition));
																		WorkSpace.Write(@")
");
																}

																WorkSpace.Write(@"
Return
");
																WorkSpace.Write(@"GO
");
																break;
																}
																else if (SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].Direction == "Bi-Directional")
																{
																		WorkSpace.Write(@"
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Get");
																		WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].Name);
																		WorkSpace.Write(@"]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
");
																		WorkSpace.Write("drop procedure [dbo].[Get");
																		WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].Name);
																		WorkSpace.Write(@"]
");
																		WorkSpace.Write(@"GO
");
																		WorkSpace.Write(@"
");
																		WorkSpace.Write(@"CREATE PROCEDURE Get");
																		WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].Name);

																		// In the bi-directional form, each link point
																		// becomes a parameter named after the master entity
																		// field found by SourceFieldName. Its type comes
																		// from that field through GetFieldType.
																		for (int n=0 ; n<SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkPoints.Count ; n++)
																		{
																			WorkSpace.Write(@"
		@");
																			WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkPoints[n].SourceFieldName].Name);
																			WorkSpace.Write(" ");
																			WorkSpace.EvaluateWrite(GetFieldType(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkPoints[n].SourceFieldName].DataType,SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkPoints[n].SourceFieldName].Size)); 
																		}
																		WorkSpace.Write(@"
As
");
																		WorkSpace.Write(@"
");
																		WorkSpace.Write(@"Select
");
																		int flag4 = 0;
																		for (int n=0 ; n<SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkMappings.Count ; n++)
																		{
																			if (SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkMappings[n].Place == "Away")
																			{
																				if (flag4 != 0)
																				{
																				WorkSpace.Write(@" , ");
																				}
																				WorkSpace.Write(@" ");
																				WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkMappings[n].Source);
																				WorkSpace.Write(@" As [");
																				WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkMappings[n].Destination);
																				WorkSpace.Write(@"]
");
																				flag4 = 1;
																			}
																		}
																		WorkSpace.Write(@"
From [");
																		WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
																		WorkSpace.Write("] inner join [");
																		WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
																		WorkSpace.Write("] on [");
																		WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
																		WorkSpace.Write("].[ID] = [");
																		WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Name);
																		WorkSpace.Write("].[");
																		WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
																		WorkSpace.Write(@"]
");
																		WorkSpace.Write(@"Where
");
																		// Each link point adds a test [master].[field] =
																		// @field, and the tests are joined with AND.
																		for (int n = 0 ; n < SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkPoints.Count ; n++)
																		{
																			if (n != 0)
																			{
																			WorkSpace.Write(" AND ");
																			}
																			WorkSpace.Write("\t[");
																			WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
																			WorkSpace.Write("].[");
																			WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkPoints[n].SourceFieldName].Name);
																			WorkSpace.Write("] = @");
																			WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkPoints[n].SourceFieldName].Name);
																			WorkSpace.Write("\r\n");
																		}
WorkSpace.Write(@"
");
																		// For One To Many and One To One links, "[ID] in
																		// (Select Max([ID]) ...)" repeats the link-point
																		// tests and keeps only the newest matching master
																		// row. This is the counterpart of TOP 1 with Order
																		// By [ID] Desc in GetPopulate.
																		if (SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].Ordinal == "One To Many" || SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].Ordinal == "One To One")
																		{
																			WorkSpace.Write(@"
	AND [");
																			WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
																			WorkSpace.Write(@"].[ID] in (Select Max([");
																			WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
																			WorkSpace.Write(@"].[ID]) From [");
																			WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
																			WorkSpace.Write("] Where ");
																			for (int n = 0 ; n < SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkPoints.Count ; n++)
																			{
																				if (n != 0)
																				{
																				WorkSpace.Write(" AND ");
																				}
																				WorkSpace.Write("[");
																				WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkPoints[n].SourceFieldName].Name);
																				WorkSpace.Write("] = @");
																				WorkSpace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].LinkPoints[n].SourceFieldName].Name);
																			}
																			WorkSpace.Write(@")
");
																		}
																		
																		WorkSpace.Write(@"

");
																		if (SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].SourceCondition != "")
																		{
																				WorkSpace.Write(@"
 AND (");
																				WorkSpace.EvaluateWrite(ProcessLinkCondition(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[m].SourceCondition));
																				WorkSpace.Write(@")
");
																		}

																		WorkSpace.Write(@"

");


																		WorkSpace.Write(@"Return
");
																		WorkSpace.Write(@"GO
");
																		break;
																}
															}
														}
													}
												}
											}
									}
								}
							}
						}


					}
				   // Close runs after the last entity's blocks, and OutputCode is then returned as
				   // the finished script.
				   WorkSpace.Close();
				   return WorkSpace.OutputCode;
			   }
			   catch(Exception ex)
			   {
					// On any exception the partial script is discarded and the caller receives a
					// three-item list: the fixed marker string first, then the exception message,
					// then the stack trace. Callers can tell failure from output by checking the
					// first item.
					ArrayList ExceptionsArrayList = new ArrayList();
					ExceptionsArrayList.Add("#$* Exception Occured *$#");
					ExceptionsArrayList.Add(ex.Message);
					ExceptionsArrayList.Add(ex.StackTrace);
					return ExceptionsArrayList;
			   }
			} 
		#endregion
		}
}
