/*
 * Generates one SQL Server script of stored procedures from the SysDic model and writes it through
 * a WorkSpace into DataBase.Sql under the given folder. Run walks every business entity in
 * SysDic.BizEntities and, for each one, writes a fixed sequence of sections: per-field distinct
 * selects, Add/Edit/Delete procedures for the views bound to it, search procedures, lookup and
 * detail viewers, attach viewers, foreign-key getters, tree and report procedures, and
 * link-population procedures. Each procedure is written as a drop-if-exists, a GO, the CREATE
 * PROCEDURE text and a closing GO, so the script can be run again over an existing database.
 * Literal SQL goes through Write and every model-derived value through EvaluateWrite, in strict
 * text order, because the script is produced as one forward-only stream.
 */
using System;
using System.Windows.Forms;
using ProgressForms;
using CodeModifierLib;
using SystemDictionary;

namespace QualeZo
{
	public partial class ZalroRixStoredProceduresTemplate
	{
		/// <summary>
		/// Builds the whole script in one pass and closes the workspace at the end, so every
		/// section for entity i is finished before entity i+1 starts. The method reads SysDic,
		/// Internationalization.RightToLeft and the unshown helpers GetFieldType, GetFormType and
		/// ProcessLinkCondition. It returns nothing, and the script file is the only output.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			// The caller passes the folder without a trailing separator, and the backslash is
			// added here. For example, "Out" becomes "Out\", so the file opened below is
			// "Out\DataBase.Sql". A path that already ends in a backslash ends up with two.
			string generation_path = generation_path_to_go  + "\\";

			// A single WorkSpace receives every procedure. Its second constructor argument is
			// passed as true, and its meaning lies inside WorkSpace. The workspace stays open
			// until Close at the bottom of Run.
			WorkSpace workspace = new WorkSpace(generation_path + "DataBase.Sql", true);

			// The script starts with a use statement so that every following CREATE PROCEDURE
			// lands in the database named by TemplateSettings[1]. Whatever text that setting
			// converts to via ToString is placed verbatim after "use ".
			workspace.Write("use ");
			workspace.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
			workspace.Write(";\r\n");


			// The outer loop fixes the entity that every section below is about. Most inner loops
			// filter SysDic.Forms by comparing a view's ViewBizEntity.ID with this entity's ID, so
			// a view is only emitted under the entity it is bound to.
			for(int i = 0; i < SysDic.BizEntities.Count; i++)
			{
				// For each field of the entity, this loop writes a procedure returning that
				// column's distinct values. The field's index k is appended to the name so that
				// two fields with the same name cannot collide. For example, a field City at index
				// 2 of entity Customer yields SelectCity2FromCustomer.
				for(int k = 0; k < SysDic.BizEntities[i].Fields.Count; k++)
				{
					// Only these five data types get a distinct-values procedure. Fields of any
					// other type, such as Date, Time or Image, fall to the default branch and
					// produce nothing.
					switch(SysDic.BizEntities[i].Fields[k].DataType)
					{
						case "String":
						case "Integer":
						case "Float":
                        case "SmallInteger":
                        case "BigInteger":
							{
								// The drop-if-exists pattern is used before every CREATE in this
								// file. It checks sysobjects for a procedure of that exact name
								// and drops it, and the GO that follows ends the batch, since SQL
								// Server requires CREATE PROCEDURE to be the first statement of
								// its batch.
								workspace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Select");
								workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
                                workspace.EvaluateWrite(k);
								workspace.Write("From");
								workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
								workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
								workspace.Write("drop procedure [dbo].[Select");
								workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
                                workspace.EvaluateWrite(k);
								workspace.Write("From");
								workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
								workspace.Write("]\r\n");
								workspace.Write("GO\r\n");

								workspace.Write("\r\n");
								// The name written here must match the drop check above character
								// for character, including the index k. Otherwise re-running the
								// script would hit an existing procedure and fail on CREATE.
								workspace.Write("CREATE PROCEDURE dbo.Select");
								workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
                                workspace.EvaluateWrite(k);
								workspace.Write("From");
								workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
								workspace.Write("\r\n\t\r\n");
								
								workspace.Write("As\r\n");
								// DISTINCT collapses repeated values, so the procedure returns one
								// row per different value stored in the column, for use as a pick
								// list.
								workspace.Write("Select DISTINCT ");
								workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
								workspace.Write(" From [");
								workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
								workspace.Write("]\r\n");
								workspace.Write("\r\n");
								workspace.Write("Return\r\n");
								workspace.Write("GO\r\n");
							}
						break;
						default:
							break;
					}
				}


				// This pass writes the data-changing procedures for every view bound to entity i.
				// The form loop repeats for each entity, but the ID test inside keeps each view's
				// procedures under its own entity only.
				for(int j = 0; j < SysDic.Forms.Count; j++)
				{
					// Views on the form named ATTACHED_VIEWS_FORM are skipped entirely here, so
					// none of their views get Add, Edit or Delete procedures. The later search and
					// attach passes do not apply this skip.
					if(SysDic.Forms[j].Name == "ATTACHED_VIEWS_FORM")
					{
						continue ;
					}
					for(int m = 0; m < SysDic.Forms[j].Views.Count; m++)
					{
						// Data and Structure views share one template: Add, Edit and Delete over a
						// single table. Master views take the separate branch further down, which
						// also handles detail rows sent as XML.
						if(SysDic.Forms[j].Views[m].Type == "Data" || SysDic.Forms[j].Views[m].Type == "Structure")
						{
							// Views are matched to the entity by ID. A view whose ViewBizEntity is
							// null would fail on this dereference, so every Data or Structure view
							// is expected to have one.
							if(SysDic.Forms[j].Views[m].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
							{
								workspace.Write("\r\n\r\n");
								workspace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Add");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);
								workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
								workspace.Write("drop procedure [dbo].[Add");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);
								workspace.Write("]\r\n");
								workspace.Write("GO\r\n");

								// commaCounter acts as a count of items already written, so a
								// separator goes before every item except the first. With fields A
								// and B, the parameter list reads " @A type" then ", @B type". The
								// same counter is reset and reused for each list below.
								int commaCounter = 0;

								workspace.Write("\r\nCREATE PROCEDURE dbo.Add");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);

								for(int k = 0; k < SysDic.Forms[j].Views[m].Fields.Count; k++)
								{
									// Relational fields are declared as bigint because they hold
									// the ID of a related row. Every other field takes whatever
									// SQL type text GetFieldType returns for its DataType and
									// Size.
									if (SysDic.Forms[j].Views[m].Fields[k].IsRelational)
									{
										if (commaCounter != 0)
										{
											workspace.Write(",");
										}

										workspace.Write(" @");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Fields[k].Name);
										workspace.Write(" bigint\r\n");

										commaCounter++;
									}
									else
									{
										if (commaCounter != 0)
										{
											workspace.Write(",");
										}

										workspace.Write(" @");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Fields[k].Name);
										workspace.Write(" ");
										workspace.EvaluateWrite(GetFieldType(SysDic.Forms[j].Views[m].Fields[k].DataType, SysDic.Forms[j].Views[m].Fields[k].Size));

										commaCounter++;
									}

								}

								// A Structure view is a hierarchy. If none of its own fields is a
								// lookup pointing back to its own entity, the procedure gains an
								// extra @ParentID parameter to carry the parent link. The same
								// scan is repeated for the column list and the value list, and the
								// three results must agree for the parameters, columns and values
								// to line up.
								if (SysDic.Forms[j].Views[m].Type == "Structure")
								{
									int found = 0;

									for (int h = 0; h < SysDic.Forms[j].Views[m].Fields.Count; h++)
									{
										// The test for a self-reference needs all three conditions
										// together: the field is relational, its RelationType is
										// "LookUp", and its RelatedBizEntity has the same ID as
										// the view's own entity.
										if (SysDic.Forms[j].Views[m].Fields[h].IsRelational && SysDic.Forms[j].Views[m].Fields[h].RelationType == "LookUp" && SysDic.Forms[j].Views[m].Fields[h].RelatedBizEntity.ID == SysDic.Forms[j].Views[m].ViewBizEntity.ID)
										{
											found = 1;
											break;
										}
									}

									if (found != 1)
									{
										// The leading comma assumes at least one field parameter
										// was already written. @ParentID is declared bigint like
										// the other relational keys.
										workspace.Write("\r\n\t\t\t\t,@ParentID bigint\r\n");
									}
								}

								workspace.Write("\r\nAs\r\n");
								// The transaction opened here is closed by the Commit written
								// after the duplicate-check block, so the uniqueness test and the
								// insert run together.
								workspace.Write("Begin Transaction\r\n");


								commaCounter = 0;

								// Fields whose Description contains the marker "#ND" form a
								// uniqueness rule. They are combined with OR into one existence
								// test, so the insert only runs when no row matches any marked
								// value. For two marked fields A and B, the text is "if (select ID
								// from E where  A = @A OR  B = @B) is null begin".
								for(int h = 0; h < SysDic.BizEntities[i].Fields.Count; h++)
								{
									// The check reads the entity's fields but compares against
									// parameters named after them. A marked field must therefore
									// also be a field of the view, or the generated procedure
									// refers to an undeclared variable.
									if (SysDic.BizEntities[i].Fields[h].Description.IndexOf("#ND") != -1)
									{
										if(commaCounter == 0)
										{
											workspace.Write("if (select ID from ");
											workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
											workspace.Write(" where ");
										}
										if (commaCounter != 0)
										{
											workspace.Write(" OR ");
										}
										
										workspace.Write(" ");
										workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);
										workspace.Write(" = @");
										workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);

										commaCounter++;
									}
								}

								// The "is null begin" wrapper is only opened when at least one
								// marked field was found. The closing end/else block further down
								// uses the same test, so the begin and end stay paired.
								if(commaCounter != 0)
								{
									workspace.Write(") is null\r\n");
									workspace.Write("begin");

								}

								commaCounter = 0;
								// The Insert column list and the Values list further down walk the
								// same view fields in the same order. This keeps each column
								// paired positionally with its parameter.
								workspace.Write("\r\nInsert Into [");
								workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
								workspace.Write("](\r\n");
								
								for(int k = 0; k < SysDic.Forms[j].Views[m].Fields.Count; k++)
								{
									if (commaCounter != 0)
									{
										workspace.Write(",");
									}
									workspace.Write("[");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Fields[k].Name);
									workspace.Write("]\r\n");
									commaCounter++;
								}
								
								if (SysDic.Forms[j].Views[m].Type == "Structure")
								{
									int found = 0;

									for (int h = 0; h < SysDic.Forms[j].Views[m].Fields.Count; h++)
									{
										if (SysDic.Forms[j].Views[m].Fields[h].IsRelational && SysDic.Forms[j].Views[m].Fields[h].RelationType == "LookUp" && SysDic.Forms[j].Views[m].Fields[h].RelatedBizEntity.ID == SysDic.Forms[j].Views[m].ViewBizEntity.ID)
										{
											found = 1;
											break;
										}
									}

									if (found != 1)
									{
										// When the Structure view lacked its own self-lookup
										// field, the entity's self-referencing lookup columns are
										// added here. The @ParentID value appended to the Values
										// list below then fills them.
										for(int k = 0; k < SysDic.Forms[j].Views[m].ViewBizEntity.Fields.Count; k++)
										{
											if (SysDic.Forms[j].Views[m].ViewBizEntity.Fields[k].IsRelational && SysDic.Forms[j].Views[m].ViewBizEntity.Fields[k].RelationType == "LookUp" && SysDic.Forms[j].Views[m].ViewBizEntity.Fields[k].RelatedBizEntity.ID == SysDic.Forms[j].Views[m].ViewBizEntity.ID)
											{
												workspace.Write("\r\n\t,[");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[m].ViewBizEntity.Fields[k].Name);
												workspace.Write("]\r\n");
											}
										}

									}
								}

								workspace.Write("\r\n)\r\n");

								commaCounter = 0;
								workspace.Write("\r\nValues(\r\n");
								for(int k = 0; k < SysDic.Forms[j].Views[m].Fields.Count; k++)
								{
									if (commaCounter != 0)
									{
										workspace.Write(",");
									}
									workspace.Write("@");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Fields[k].Name);
									commaCounter++;
								}
								// This repeats the Structure scan from the parameter list so that
								// @ParentID appears in Values exactly when it was declared as a
								// parameter and added as a column.
								if (SysDic.Forms[j].Views[m].Type == "Structure")
								{
									int found = 0;

									for (int h = 0; h < SysDic.Forms[j].Views[m].Fields.Count; h++)
									{
										if (SysDic.Forms[j].Views[m].Fields[h].IsRelational && SysDic.Forms[j].Views[m].Fields[h].RelationType == "LookUp" && SysDic.Forms[j].Views[m].Fields[h].RelatedBizEntity.ID == SysDic.Forms[j].Views[m].ViewBizEntity.ID)
										{
											found = 1;
											break;
										}
									}

									if (found != 1)
									{
										workspace.Write("\r\n\t\t\t\t,@ParentID\r\n");
									}
								}
								workspace.Write("\r\n)\r\n");
								workspace.Write("\r\n");

								// Returning @@Identity as a one-column result named ID lets the
								// caller read the key of the row just inserted, since @@IDENTITY
								// holds the last identity value generated in the session.
								workspace.Write("select @@Identity as ID\r\n");

								commaCounter = 0;
								// Here commaCounter only ensures the closing block is written
								// once, on the first "#ND" field. That closing block ends the
								// insert branch and opens an else branch that reports the
								// duplicate instead of inserting.
								for(int h = 0; h < SysDic.BizEntities[i].Fields.Count; h++)
								{
									if (SysDic.BizEntities[i].Fields[h].Description.IndexOf("#ND") != -1 && commaCounter == 0)
									{
										workspace.Write("\r\nend\r\n");

										workspace.Write("else\r\n");
										workspace.Write("begin\r\n");

										// The language setting chooses which message text goes
										// into the result. Both branches return indication '0'
										// plus a Message column, and callers can tell a rejected
										// duplicate from the single ID column of a successful
										// insert.
										if(Internationalization.RightToLeft == 1)
										{
											workspace.Write("\r\nselect '0' as indication ,'  ادخــال بيـانـات مـتـشابـهة غير مسموح به في هذا الحقل' as Message\r\n");
										}
										else
										{
											workspace.Write("\r\nselect '0' as indication ,' Duplicate in unique data field' as Message\r\n");
										}
									  
										workspace.Write("\r\nend\r\n");
										commaCounter++;
									}
								}

								// Commit follows the whole if/else. A duplicate rejection
								// therefore still ends the transaction cleanly after returning its
								// message.
								workspace.Write("\r\nCommit\r\n");
								workspace.Write("GO\r\n");
								workspace.Write("\r\n");

								workspace.Write("\r\n");


								workspace.Write("--------------------------------------------------------------------------------------------------------------\r\n");

								// The Edit procedure for a Data or Structure view. It takes @ID
								// and one parameter per view field, and updates that row under the
								// same uniqueness rule as Add.
								workspace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Edit");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);
								workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
								workspace.Write("drop procedure [dbo].[Edit");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);
								workspace.Write("]\r\n");
								workspace.Write("GO\r\n");

								workspace.Write("\r\n");
								workspace.Write("CREATE PROCEDURE dbo.Edit");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);
								// @ID is declared first with no trailing comma, so each field
								// parameter after it is written with a leading comma. Structure
								// views get no @ParentID here.
								workspace.Write("\r\n\t@ID bigint\r\n");


								for(int k = 0; k < SysDic.Forms[j].Views[m].Fields.Count; k++)
								{
									if (SysDic.Forms[j].Views[m].Fields[k].IsRelational)
									{
										workspace.Write("\r\n\t,@");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Fields[k].Name);
										workspace.Write(" bigint\r\n");
									}
									else
									{
										workspace.Write("\r\n\t,@");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Fields[k].Name);
										workspace.Write(" ");
										workspace.EvaluateWrite(GetFieldType(SysDic.Forms[j].Views[m].Fields[k].DataType, SysDic.Forms[j].Views[m].Fields[k].Size));
									}
								}

								workspace.Write("\r\nAs\r\n");


								commaCounter = 0;
								workspace.Write("\r\nBegin Transaction\r\n");
								// Edit's uniqueness check wraps the OR group in parentheses and
								// excludes the row being edited. The result is "if (select ID from
								// E where ( A = @A OR  B = @B) and ID <> @ID) is null". Without
								// the exclusion, saving a row without changing its marked values
								// would count it as its own duplicate.
								for(int h = 0; h < SysDic.BizEntities[i].Fields.Count; h++)
								{
									if (SysDic.BizEntities[i].Fields[h].Description.IndexOf("#ND") != -1)
									{
										if(commaCounter == 0)
										{
											workspace.Write("if (select ID from ");
											workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
											workspace.Write(" where (");
										}
										if (commaCounter != 0)
										{
											workspace.Write(" OR ");
										}
										
										workspace.Write(" ");
										workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);
										workspace.Write(" = @");
										workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);

										commaCounter++;
									}
								}

								if(commaCounter != 0)
								{
									workspace.Write(") and ID <> @ID) is null\r\n");
									workspace.Write("begin");
								}
								commaCounter = 0;
								workspace.Write("\r\nUpdate [");
								workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
								workspace.Write("] Set\r\n");
								// The SET list assigns every view field from its same-named
								// parameter, separated by commas. Entity fields that are not in
								// the view keep their stored values.
								for(int k = 0; k < SysDic.Forms[j].Views[m].Fields.Count; k++)
								{
									if (commaCounter != 0)
									{
										workspace.Write(",");
									}
									workspace.Write("[");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Fields[k].Name);
									workspace.Write("] = @");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Fields[k].Name);
									commaCounter++;
								}
								workspace.Write("\r\nWhere [ID] = @ID\r\n");
								workspace.Write("select @@Identity as ID\r\n");

								commaCounter = 0;
								// The closing block mirrors the one in Add: it is written once, on
								// the first "#ND" field, and pairs with the "begin" opened above.
								for(int h = 0; h < SysDic.BizEntities[i].Fields.Count; h++)
								{
									if (SysDic.BizEntities[i].Fields[h].Description.IndexOf("#ND") != -1 && commaCounter == 0)
									{
										workspace.Write("\r\nend\r\n");

										workspace.Write("else\r\n");
										workspace.Write("begin\r\n");

										if(Internationalization.RightToLeft == 1)
										{
											workspace.Write("\r\nselect '0' as indication ,' ادخــال بيـانـات مـتـشابـهة غير مسموح به في هذا الحقل' as Message\r\n");
										}
										else
										{
											workspace.Write("\r\nselect '0' as indication ,' Duplicate in unique data field' as Message\r\n");
										}
									  
										workspace.Write("\r\nend\r\n");
										commaCounter++;
									}
								}
								workspace.Write("\r\nCommit\r\n");
								workspace.Write("Return\r\n");
								workspace.Write("GO\r\n");

								workspace.Write("\r\n");

								workspace.Write("---------------------------------------------------------------------------------------------------------------\r\n");

								// The Delete procedure removes the single row whose ID is @ID
								// inside a transaction. No uniqueness check applies here.
								workspace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Delete");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);
								workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
								workspace.Write("drop procedure [dbo].[Delete");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);
								workspace.Write("]\r\n");
								workspace.Write("GO\r\n");

								workspace.Write("\r\n");
								workspace.Write("CREATE PROCEDURE dbo.Delete");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);
								workspace.Write("\r\n\t@ID bigint\r\n");
								workspace.Write("As\r\n");
								workspace.Write("Begin Transaction\r\n");
								workspace.Write("Delete From [");
								workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
								workspace.Write("] Where  [ID] = @ID\r\n");


								workspace.Write("Commit\r\n");
								workspace.Write("Return\r\n");
								workspace.Write("GO\r\n");
								workspace.Write("---------------------------------------------------------------------------------------------------------------\r\n");

							}
						}
						else if (SysDic.Forms[j].Views[m].Type == "Master" && SysDic.Forms[j].Views[m].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
						{
								workspace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Add");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);
								workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
								workspace.Write("drop procedure [dbo].[Add");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);
								workspace.Write("]\r\n");
								workspace.Write("GO\r\n");

								workspace.Write("\r\n");
								workspace.Write("CREATE PROCEDURE dbo.Add");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);

								// Every field parameter ends with a trailing comma, so the
								// @DetailXml parameter written after the loop closes the list
								// without a separator of its own.
								for(int k = 0; k < SysDic.Forms[j].Views[m].Fields.Count; k++)
								{
									if (SysDic.Forms[j].Views[m].Fields[k].IsRelational)
									{
										workspace.Write("\r\n\t@");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Fields[k].Name);
										workspace.Write(" bigint,\r\n");
									}
									else
									{
										workspace.Write("\r\n\t\t@");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Fields[k].Name);
										workspace.Write(" ");
										workspace.EvaluateWrite(GetFieldType(SysDic.Forms[j].Views[m].Fields[k].DataType, SysDic.Forms[j].Views[m].Fields[k].Size));
										workspace.Write(",\r\n");
									}

								}

								workspace.Write("\r\n\t@DetailXml ntext\r\n");

								workspace.Write("As\r\n");
								workspace.Write("Begin Transaction\r\n");
								// @ID holds the new master key for the detail inserts, and @idoc
								// holds the handle of the parsed XML document.
								workspace.Write("\tdeclare @ID bigint\r\n");
								workspace.Write("\tdeclare @idoc int\r\n");


								int commaCounter = 0;

								// This is the same "#ND" uniqueness opener as the Data branch.
								// Without the ID exclusion it only guards the insert of the master
								// row.
								for(int h = 0; h < SysDic.BizEntities[i].Fields.Count; h++)
								{
									if (SysDic.BizEntities[i].Fields[h].Description.IndexOf("#ND") != -1)
									{
										if(commaCounter == 0)
										{
											workspace.Write("if (select ID from ");
											workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
											workspace.Write(" where ");
										}
										if (commaCounter != 0)
										{
											workspace.Write(" OR ");
										}
										
										workspace.Write(" ");
										workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);
										workspace.Write(" = @");
										workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);

										commaCounter++;
									}
								}

								if(commaCounter != 0)
								{
									workspace.Write(") is null\r\n");
									workspace.Write("begin");
								}
								commaCounter = 0;
								workspace.Write("\r\nInsert Into [");
								workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
								workspace.Write("](\r\n");

								for(int k = 0; k < SysDic.Forms[j].Views[m].Fields.Count; k++)
								{
									if (commaCounter != 0)
									{
										workspace.Write(",");
									}

									workspace.Write("[");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Fields[k].Name);
									workspace.Write("]\r\n");

									commaCounter++;
								}

								workspace.Write(")\r\n");


								commaCounter = 0;
								workspace.Write("\r\nValues(\r\n");
								for(int k = 0; k < SysDic.Forms[j].Views[m].Fields.Count; k++)
								{
									if (commaCounter != 0)
									{
										workspace.Write(",");
									}

									workspace.Write("@");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Fields[k].Name);
									commaCounter++;
								}

								workspace.Write(")\r\n");

								// The master key is captured immediately after the master insert.
								// The detail inserts that follow may themselves generate identity
								// values and change @@IDENTITY, so reading it later could pick up
								// a detail row's key instead.
								workspace.Write("SET @ID = @@IDENTITY\r\n");

								// Views of the same form are scanned for Detail views. Each one
								// gets its own XML parse, insert-from-XML and release, so a form
								// with two detail views parses @DetailXml twice.
								for(int k = 0; k < SysDic.Forms[j].Views.Count; k++)
								{
									if (SysDic.Forms[j].Views[k].Type == "Detail")
									{
										// sp_xml_preparedocument parses the XML text and returns a
										// handle in @idoc. The matching sp_xml_removedocument is
										// written after the insert to free the parsed document.
										workspace.Write("\r\nEXEC sp_xml_preparedocument @idoc OUTPUT, @DetailXml\r\n");
										workspace.Write("Insert Into [");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[k].ViewBizEntity.Name);
										workspace.Write("](\r\n");

										// The detail insert's column list starts with the detail
										// entity's MasterDetail field that points at this master
										// entity. Here the match is by object reference rather
										// than by ID. That column receives @ID through the leading
										// "Select @ID".
										for (int n = 0; n < SysDic.Forms[j].Views[k].ViewBizEntity.Fields.Count; n++)
										{
											if (SysDic.Forms[j].Views[k].ViewBizEntity.Fields[n].IsRelational && SysDic.Forms[j].Views[k].ViewBizEntity.Fields[n].RelationType == "MasterDetail" && SysDic.Forms[j].Views[k].ViewBizEntity.Fields[n].RelatedBizEntity == SysDic.BizEntities[i])
											{
												workspace.Write("\r\n[");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[k].ViewBizEntity.Fields[n].Name);
												workspace.Write("]\r\n");
											}
										}

										// The remaining detail columns are listed with a leading
										// comma, and the select list below repeats the same names
										// in the same order, so each XML value lands in its
										// column. commaCounter is incremented here but not read
										// afterwards in this branch.
										for(int n = 0; n < SysDic.Forms[j].Views[k].Fields.Count; n++)
										{
											workspace.Write("\r\n  ,[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Form.Views[k].Fields[n].Name);
											workspace.Write("]\r\n");
											commaCounter++;
										}

										workspace.Write("\r\n)\r\n");
										workspace.Write("Select @ID\r\n");
										for(int n = 0; n < SysDic.Forms[j].Views[m].Form.Views[k].Fields.Count; n++)
										{
											workspace.Write("\r\n\t,[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Form.Views[k].Fields[n].Name);
											workspace.Write("]\r\n");
										}

										workspace.Write("\r\n\r\n");
										// OPENXML reads elements under /NewDataSet/<DetailEntity>,
										// the layout a .NET DataSet named NewDataSet produces when
										// written as XML. Flag 2 selects element-centric mapping,
										// so each column is read from a child element, and the
										// WITH clause uses the detail table's own schema as the
										// row shape.
										workspace.Write("FROM OPENXML (@idoc, '/NewDataSet/");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Form.Views[k].ViewBizEntity.Name);
										workspace.Write("', 2)\r\n");
										workspace.Write("WITH [");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Form.Views[k].ViewBizEntity.Name);
										workspace.Write("]\r\n");
										workspace.Write("EXEC sp_xml_removedocument @idoc\r\n");
										workspace.Write("\r\n");
										
									}
								}
								
								// The master key is returned as ID, after the detail inserts and
								// inside the insert branch of the uniqueness check.
								workspace.Write("\r\nselect @ID as ID\r\n");


								commaCounter = 0;
								for(int h = 0; h < SysDic.BizEntities[i].Fields.Count; h++)
								{
									if (SysDic.BizEntities[i].Fields[h].Description.IndexOf("#ND") != -1 && commaCounter == 0)
									{
										workspace.Write("\r\nend\r\n");

										workspace.Write("else\r\n");
										workspace.Write("begin\r\n");

										if(Internationalization.RightToLeft == 1)
										{
											workspace.Write("\r\nselect '0' as indication ,' ادخــال بيـانـات مـتـشابـهة غير مسموح به في هذا الحقل' as Message\r\n");
										}
										else
										{
											workspace.Write("\r\nselect '0' as indication ,' Duplicate in unique data field' as Message\r\n");
										}
									  
										workspace.Write("\r\nend\r\n");
										commaCounter++;
									}
								}
								
								workspace.Write("\r\nCommit\r\n");
								workspace.Write("GO\r\n");

								workspace.Write("\r\n");

								workspace.Write("\r\n");

								workspace.Write("--------------------------------------------------------------------------------------------------------------\r\n");

								// Master Edit takes @ID, the master fields and @DetailXml. Both
								// @ID and each field line end with a trailing comma, so @DetailXml
								// closes the list.
								workspace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Edit");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);
								workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
								workspace.Write("drop procedure [dbo].[Edit");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);
								workspace.Write("]\r\n");
								workspace.Write("GO\r\n");

								workspace.Write("\r\n");
								workspace.Write("CREATE PROCEDURE dbo.Edit");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);
								workspace.Write("\r\n\t@ID bigint,\r\n");


								for(int k = 0; k < SysDic.Forms[j].Views[m].Fields.Count; k++)
								{
									if (SysDic.Forms[j].Views[m].Fields[k].IsRelational)
									{
										workspace.Write("\r\n\t@");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Fields[k].Name);
										workspace.Write(" bigint,\r\n");
									}
									else
									{
										workspace.Write("\r\n\t\t@");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Fields[k].Name);
										workspace.Write(" ");
										workspace.EvaluateWrite(GetFieldType(SysDic.Forms[j].Views[m].Fields[k].DataType, SysDic.Forms[j].Views[m].Fields[k].Size));
										workspace.Write(",\r\n");
									}
								}

								workspace.Write("\r\n\t@DetailXml ntext\r\n");

								workspace.Write("As\r\n");


								commaCounter = 0;
								workspace.Write("Begin Transaction\r\n");

								workspace.Write("\tdeclare @idoc int\r\n");


								// The uniqueness opener again excludes the edited row with "ID <>
								// @ID", as in the Data branch's Edit.
								for(int h = 0; h < SysDic.BizEntities[i].Fields.Count; h++)
								{
									if (SysDic.BizEntities[i].Fields[h].Description.IndexOf("#ND") != -1)
									{
										if(commaCounter == 0)
										{
											workspace.Write("if (select ID from ");
											workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
											workspace.Write(" where (");
										}
										if (commaCounter != 0)
										{
											workspace.Write(" OR ");
										}
										
										workspace.Write(" ");
										workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);
										workspace.Write(" = @");
										workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);

										commaCounter++;
									}
								}

								if(commaCounter != 0)
								{
									workspace.Write(" ) and ID <> @ID) is null\r\n");
									workspace.Write("begin");
								}

								commaCounter = 0;

								workspace.Write("\r\nUpdate [");
								workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
								workspace.Write("] Set\r\n");

								for(int k = 0; k < SysDic.Forms[j].Views[m].Fields.Count; k++)
								{
									if (commaCounter != 0)
									{
										workspace.Write(",");
									}
									workspace.Write("[");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Fields[k].Name);
									workspace.Write("] = @");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Fields[k].Name);
									commaCounter++;
								}

								workspace.Write("\r\nWhere [ID] = @ID\r\n");

								// Detail rows are replaced wholesale: for each Detail view, the
								// existing rows tied to this master are deleted. The same rows are
								// then re-inserted from @DetailXml below, so the detail table ends
								// up holding exactly what the XML carries.
								for(int k = 0; k < SysDic.Forms[j].Views.Count; k++)
								{
									if (SysDic.Forms[j].Views[k].Type == "Detail")
									{
										workspace.Write("\r\nDelete From [");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[k].ViewBizEntity.Name);
										workspace.Write("]\r\n");


										// The Where clause filters the detail table on its
										// MasterDetail field pointing at this entity, matched by
										// object reference, so only the detail rows of the master
										// @ID are removed.
										for (int n = 0; n < SysDic.Forms[j].Views[k].ViewBizEntity.Fields.Count; n++)
										{
											if (SysDic.Forms[j].Views[k].ViewBizEntity.Fields[n].IsRelational && SysDic.Forms[j].Views[k].ViewBizEntity.Fields[n].RelationType == "MasterDetail" && SysDic.Forms[j].Views[k].ViewBizEntity.Fields[n].RelatedBizEntity == SysDic.BizEntities[i])
											{
												workspace.Write("\r\nWhere [");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[k].ViewBizEntity.Name);
												workspace.Write("].[");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[k].ViewBizEntity.Fields[n].Name);
												workspace.Write("] = @ID\r\n");
											}
										}
									}
								}

								workspace.Write("\r\n\r\n");

								// The re-insert follows the same prepare,
								// Insert-Select-from-OPENXML, remove sequence as Master Add. It
								// reuses the @ID parameter as the foreign key value.
								for(int k = 0; k < SysDic.Forms[j].Views.Count; k++)
								{
									if (SysDic.Forms[j].Views[k].Type == "Detail")
									{
										workspace.Write("\r\nEXEC sp_xml_preparedocument @idoc OUTPUT, @DetailXml\r\n");
										workspace.Write("Insert Into [");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[k].ViewBizEntity.Name);
										workspace.Write("](\r\n");

										for (int n = 0; n < SysDic.Forms[j].Views[k].ViewBizEntity.Fields.Count; n++)
										{
											if (SysDic.Forms[j].Views[k].ViewBizEntity.Fields[n].IsRelational && SysDic.Forms[j].Views[k].ViewBizEntity.Fields[n].RelationType == "MasterDetail" && SysDic.Forms[j].Views[k].ViewBizEntity.Fields[n].RelatedBizEntity == SysDic.BizEntities[i])
											{
												workspace.Write("\r\n[");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[k].ViewBizEntity.Fields[n].Name);
												workspace.Write("]\r\n");
											}
										}

										for(int n = 0; n < SysDic.Forms[j].Views[k].Fields.Count; n++)
										{
											workspace.Write("\r\n\t,[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[n].Name);
											workspace.Write("]\r\n");
										}

										workspace.Write("\r\n)\r\n");
										workspace.Write("Select @ID\r\n");
										for(int n = 0; n < SysDic.Forms[j].Views[k].Fields.Count; n++)
										{
											workspace.Write("\r\n\t,[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[n].Name);
											workspace.Write("]\r\n");
										}

										workspace.Write("\r\n\r\n");
										workspace.Write("FROM OPENXML (@idoc, '/NewDataSet/");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[k].ViewBizEntity.Name);
										workspace.Write("', 2)\r\n");
										workspace.Write("WITH [");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[k].ViewBizEntity.Name);
										workspace.Write("]\r\n");
										workspace.Write("EXEC sp_xml_removedocument @idoc\r\n");
										workspace.Write("\r\n");
										workspace.Write("\r\n");
		
									}
								}




								commaCounter = 0;
								// The closing end/else block pairs with the "begin" written by the
								// Edit uniqueness opener, and is written once at most.
								for(int h = 0; h < SysDic.BizEntities[i].Fields.Count; h++)
								{
									if (SysDic.BizEntities[i].Fields[h].Description.IndexOf("#ND") != -1 && commaCounter == 0)
									{
										workspace.Write("\r\nend\r\n");

										workspace.Write("else\r\n");
										workspace.Write("begin\r\n");

										if(Internationalization.RightToLeft == 1)
										{
											workspace.Write("\r\nselect '0' as indication ,' ادخــال بيـانـات مـتـشابـهة غير مسموح به في هذا الحقل' as Message\r\n");
										}
										else
										{
											workspace.Write("\r\nselect '0' as indication ,' Duplicate in unique data field' as Message\r\n");
										}
									  
										workspace.Write("\r\nend\r\n");
										commaCounter++;
									}
								}

								workspace.Write("\r\nCommit\r\n");
								workspace.Write("Return\r\n");
								workspace.Write("GO\r\n");

								workspace.Write("\r\n");

								workspace.Write("---------------------------------------------------------------------------------------------------------------\r\n");

								workspace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Delete");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);
								workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
								workspace.Write("drop procedure [dbo].[Delete");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);
								workspace.Write("]\r\n");
								workspace.Write("GO\r\n");

								workspace.Write("\r\n");
								// Master Delete removes the master row and then, for each Detail
								// view on the form, the detail rows whose MasterDetail field
								// equals @ID. Both deletes run in one transaction.
								workspace.Write("CREATE PROCEDURE dbo.Delete");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Name);
								workspace.Write("\r\n\t@ID bigint\r\n");
								workspace.Write("As\r\n");
								workspace.Write("Begin Transaction\r\n");
								workspace.Write("Delete From [");
								workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
								workspace.Write("] Where  [ID] = @ID\r\n");

								workspace.Write("\r\n");
								// Detail views are reached here through the master view's Form
								// property instead of SysDic.Forms[j]. Either way, the loop covers
								// the views of the form that holds the master view.
								for(int k = 0; k < SysDic.Forms[j].Views[m].Form.Views.Count; k++)
								{
									if (SysDic.Forms[j].Views[m].Form.Views[k].Type == "Detail")
									{
										workspace.Write("\r\nDelete From [");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Form.Views[k].ViewBizEntity.Name);
										workspace.Write("]\r\n");


										for (int n = 0; n < SysDic.Forms[j].Views[m].Form.Views[k].ViewBizEntity.Fields.Count; n++)
										{
											if (SysDic.Forms[j].Views[m].Form.Views[k].ViewBizEntity.Fields[n].IsRelational && SysDic.Forms[j].Views[m].Form.Views[k].ViewBizEntity.Fields[n].RelationType == "MasterDetail" && SysDic.Forms[j].Views[m].Form.Views[k].ViewBizEntity.Fields[n].RelatedBizEntity == SysDic.BizEntities[i])
											{
												workspace.Write("\r\nWhere [");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Form.Views[k].ViewBizEntity.Name);
												workspace.Write("].[");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[m].Form.Views[k].ViewBizEntity.Fields[n].Name);
												workspace.Write("] = @ID\r\n");

											}
										}
									}
									
								}

								workspace.Write("\r\nCommit\r\n");
								workspace.Write("Return\r\n");
								workspace.Write("GO\r\n");
								workspace.Write("---------------------------------------------------------------------------------------------------------------\r\n");

								workspace.Write("\r\n");
						}

					}
				}

				// The second pass over the forms writes the search procedures. Only SearchCriteria
				// views bound to entity i start a group, and the ATTACHED_VIEWS_FORM skip used by
				// the first pass is not applied.
				for(int j = 0; j < SysDic.Forms.Count; j++)
				{
					for(int k = 0; k < SysDic.Forms[j].Views.Count; k++)
					{
						// Each SearchCriteria view yields a plain listing View<name>, a
						// dynamic-filter ViewMultiSearch<name>, and one View<name>By<field> for
						// each of its non-Image fields.
						if (SysDic.Forms[j].Views[k].Type == "SearchCriteria" && SysDic.Forms[j].Views[k].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
						{
							workspace.Write("\r\n\r\n");
	
							workspace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[View");
							workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
							workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
							workspace.Write("drop procedure [dbo].[View");
							workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
							workspace.Write("]\r\n");
							workspace.Write("GO\r\n");

							workspace.Write("\r\n");
							workspace.Write("CREATE PROCEDURE dbo.View");
							workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
							workspace.Write("\r\nAs\r\n");
							// The result always starts with the entity's ID. The other columns
							// come from every Search view on the same form that is bound to this
							// entity, while the SearchCriteria view itself only supplies the
							// procedure name.
							workspace.Write("Select [");
							workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
							workspace.Write("].[ID]\r\n");

							for(int n = 0; n < SysDic.Forms[j].Views.Count; n++)
							{
								if (SysDic.Forms[j].Views[n].Type == "Search" && SysDic.Forms[j].Views[n].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
								{
									for(int m = 0; m < SysDic.Forms[j].Views[n].Fields.Count; m++)
									{
										// A relational column is shown through a join alias made
										// of the related entity's name plus the field index m, so
										// two fields pointing at the same table get distinct
										// aliases. For example, fields 1 and 3 both pointing at
										// City give City1 and City3. The alias shows the related
										// MainField when one is set, and otherwise the related ID.
										if (SysDic.Forms[j].Views[n].Fields[m].IsRelational)
										{
											if (SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.MainField != null)
											{
												workspace.Write("\r\n,");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.Name);
                                                workspace.EvaluateWrite(m);
												workspace.Write(".[");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.MainField.Name);
												workspace.Write("] As [");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
												workspace.Write("]\r\n");
											}
											else
											{
												workspace.Write("\r\n,");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.Name);
                                                workspace.EvaluateWrite(m);
												workspace.Write(".[ID] As [");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
												workspace.Write("]\r\n");
											}
										}
										else if(SysDic.Forms[j].Views[n].Fields[m].DataType == "Date")
										{
											workspace.Write("\r\n,Convert(char,[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].FieldBizEntity.Name);
											workspace.Write("].[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
											workspace.Write("],103) As [");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
											workspace.Write("]\r\n");
										}
										else if(SysDic.Forms[j].Views[n].Fields[m].DataType == "Time")
										{
											workspace.Write("\r\n,Convert(char,[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].FieldBizEntity.Name);
											workspace.Write("].[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
											workspace.Write("],108) As [");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
											workspace.Write("]\r\n");
										}
										else
										{
											// Other columns are qualified by the field's
											// FieldBizEntity name. That table must therefore be
											// the FROM table or otherwise present in the query.
											workspace.Write("\r\n,[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].FieldBizEntity.Name);
											workspace.Write("].[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
											workspace.Write("]\r\n");
										}
									}
								}
							}

							workspace.Write("\r\nFrom [");
							workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
							workspace.Write("]\r\n");

							// The joins must use the same alias construction, related entity name
							// plus m, as the select list above. An inner join drops entity rows
							// whose foreign key has no matching related row.
							for(int n = 0; n < SysDic.Forms[j].Views.Count; n++)
							{
								if (SysDic.Forms[j].Views[n].Type == "Search" && SysDic.Forms[j].Views[n].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
								{
									for(int m = 0; m < SysDic.Forms[j].Views[n].Fields.Count; m++)
									{
										if (SysDic.Forms[j].Views[n].Fields[m].IsRelational)
										{
											workspace.Write("\r\nInner Join [");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.Name);
											workspace.Write("] ");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.Name);
                                            workspace.EvaluateWrite(m);
											workspace.Write(" ON [");
											workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
											workspace.Write("].[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
											workspace.Write("] = ");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.Name);
                                            workspace.EvaluateWrite(m);
											workspace.Write(".[ID]\r\n");
										}
									}
								}
							}

							workspace.Write("\r\n\r\n");
							workspace.Write("Return\r\n");
							workspace.Write("GO\r\n");
							workspace.Write("-----------------------------------------------------------------------------------------------------------------\r\n");

							workspace.Write("\r\n");
							workspace.Write("\r\n");

							workspace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewMultiSearch");
							workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
							workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
							workspace.Write("drop procedure [dbo].[ViewMultiSearch");
							workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
							workspace.Write("]\r\n");

							workspace.Write("GO\r\n");
							workspace.Write("\r\n");

							// ViewMultiSearch builds its query as text in @scs and runs it with
							// Execute. Both criteria parameters are SQL fragments supplied by the
							// caller and appended as written, and the whole statement must fit in
							// nvarchar(4000).
							workspace.Write("CREATE PROCEDURE dbo.ViewMultiSearch");
							workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
							workspace.Write("\r\n\t\t@SearchCriteriaString nvarchar(4000),@RecordsCriteriaString nvarchar(4000)\r\n");
							workspace.Write("As\r\n");

							workspace.Write("\r\n");
                            workspace.Write("declare @scs nvarchar(4000)\r\n");
							workspace.Write("\r\n");
							workspace.Write("set @scs = 'select '\r\n");
							workspace.Write("set @scs = @scs + ' [");
							workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
							workspace.Write("].[ID]\t'\r\n");	

							for(int n = 0; n < SysDic.Forms[j].Views.Count; n++)
							{
								if (SysDic.Forms[j].Views[n].Type == "Search" && SysDic.Forms[j].Views[n].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
								{
									for(int m = 0; m < SysDic.Forms[j].Views[n].Fields.Count; m++)
									{
										if (SysDic.Forms[j].Views[n].Fields[m].IsRelational)
										{
											if (SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.MainField != null)
											{
												workspace.Write("\r\nset @scs = @scs + ', ");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.Name);
                                                workspace.EvaluateWrite(m);
												workspace.Write(".[");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.MainField.Name);
												workspace.Write("] As [");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
												workspace.Write("]  '\r\n");
											}
											else
											{
												workspace.Write("\r\nset @scs = @scs + ', ");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.Name);
                                                workspace.EvaluateWrite(m);
												workspace.Write(".[ID] As [");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
												workspace.Write("] '\r\n");
											}
										}
										else if(SysDic.Forms[j].Views[n].Fields[m].DataType == "Date")
										{

											workspace.Write("\r\nset @scs = @scs + ', Convert(char,[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].FieldBizEntity.Name);
											workspace.Write("].[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
											workspace.Write("],103) As [");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
											workspace.Write("] '\r\n");
										}
										else if(SysDic.Forms[j].Views[n].Fields[m].DataType == "Time")
										{
											workspace.Write("\r\nset @scs = @scs + ', Convert(char,[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].FieldBizEntity.Name);
											workspace.Write("].[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
											workspace.Write("],108) As [");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
											workspace.Write("] '\r\n");
										}
										else if(SysDic.Forms[j].Views[n].Fields[m].DataType != "Image")
										{
											workspace.Write("\r\nset @scs = @scs + ', [");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].FieldBizEntity.Name);
											workspace.Write("].[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
											workspace.Write("] '\r\n");
										}
									}
								}
							}

							workspace.Write("\r\nset @scs = @scs + ' From [");
							workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
							workspace.Write("] '\r\n");

							for(int n = 0; n < SysDic.Forms[j].Views.Count; n++)
							{
								if (SysDic.Forms[j].Views[n].Type == "Search" && SysDic.Forms[j].Views[n].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
								{
									for(int m = 0; m < SysDic.Forms[j].Views[n].Fields.Count; m++)
									{
										if (SysDic.Forms[j].Views[n].Fields[m].IsRelational)
										{
											workspace.Write("\r\nset @scs = @scs + ' Inner Join [");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.Name);
											workspace.Write("] ");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.Name);
                                            workspace.EvaluateWrite(m);
											workspace.Write(" ON [");
											workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
											workspace.Write("].[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
											workspace.Write("] = ");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.Name);
                                            workspace.EvaluateWrite(m);
											workspace.Write(".[ID] '\r\n");
										}
									}
								}
							}

							workspace.Write("\r\n\r\n");

							// Outcomes for the WHERE part: with only RecordsCriteria set, the
							// query gets "where R". With only SearchCriteria set, it gets "where
							// S". With both set, it gets "where R And (S)". With neither set, the
							// query has no filter.
							workspace.Write("if not @RecordsCriteriaString = ''\r\n");
							workspace.Write("begin\r\n");

							workspace.Write("\tset @scs = @scs + ' where ' + @RecordsCriteriaString\r\n");

							workspace.Write("end\r\n");

							workspace.Write("if not @SearchCriteriaString = '' and @RecordsCriteriaString = ''\r\n");
							workspace.Write("begin\r\n");

							workspace.Write("\tset @scs = @scs + ' where ' + @SearchCriteriaString\r\n");

							workspace.Write("end\r\n");

							workspace.Write("if not @SearchCriteriaString = '' and @RecordsCriteriaString <> ''\r\n");
							workspace.Write("begin\r\n");

							workspace.Write("\tset @scs = @scs + ' And (' + @SearchCriteriaString +')'\r\n");

							workspace.Write("end\r\n");

							workspace.Write("Execute(@scs)\r\n");

							workspace.Write("\r\n");
							workspace.Write("Return\r\n");
							workspace.Write("GO\r\n");
							workspace.Write("-----------------------------------------------------------------------------------------------------------------\r\n");

							// One fixed-filter procedure is made per SearchCriteria field,
							// skipping Image fields. Each one repeats the static View<name> select
							// and joins and adds a WHERE on that field.
							for(int r = 0; r < SysDic.Forms[j].Views[k].Fields.Count; r++)
							{
								if (SysDic.Forms[j].Views[k].Fields[r].DataType != "Image")
								{
									workspace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[View");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
									workspace.Write("By");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[r].Name);
									workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
									workspace.Write("drop procedure [dbo].[View");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
									workspace.Write("By");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[r].Name);
									workspace.Write("]\r\n");
									workspace.Write("GO\r\n");

									workspace.Write("\r\n");
									workspace.Write("CREATE PROCEDURE dbo.View");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
									workspace.Write("By");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[r].Name);
									// Date, Time and DateTime fields filter on a range, so they
									// take two datetime parameters named <field>From and
									// <field>To. Relational fields take a bigint key, and the rest
									// take the type returned by GetFieldType.
									if (SysDic.Forms[j].Views[k].Fields[r].DataType == "DateTime" || SysDic.Forms[j].Views[k].Fields[r].DataType == "Date" || SysDic.Forms[j].Views[k].Fields[r].DataType == "Time")
									{
										workspace.Write("\r\n\t@");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[r].Name);
										workspace.Write("From datetime,\r\n");
										workspace.Write("\t@");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[r].Name);
										workspace.Write("To  datetime\r\n");
									}
									else if(SysDic.Forms[j].Views[k].Fields[r].IsRelational)
									{
										workspace.Write("\r\n\t@");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[r].Name);
										workspace.Write(" bigint\r\n");
									}
									else
									{
										workspace.Write("\r\n\t@");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[r].Name);
										workspace.Write(" ");
										workspace.EvaluateWrite(GetFieldType(SysDic.Forms[j].Views[k].Fields[r].DataType, SysDic.Forms[j].Views[k].Fields[r].Size));
									}
									workspace.Write("\r\nAs\r\n");
									workspace.Write("Select [");
									workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
									workspace.Write("].[ID]\r\n");

									// The select list is built the same way as the plain
									// View<name> procedure: the ID plus the columns of every
									// same-entity Search view, with m-indexed aliases for related
									// tables.
									for(int n = 0; n < SysDic.Forms[j].Views.Count; n++)
									{
										if (SysDic.Forms[j].Views[n].Type == "Search" && SysDic.Forms[j].Views[n].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
										{
											for(int m = 0; m < SysDic.Forms[j].Views[n].Fields.Count; m++)
											{
												if (SysDic.Forms[j].Views[n].Fields[m].IsRelational)
												{
													if (SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.MainField != null)
													{
														workspace.Write("\r\n,");
														workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.Name);
                                                        workspace.EvaluateWrite(m);
														workspace.Write(".[");
														workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.MainField.Name);
														workspace.Write("] As [");
														workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
														workspace.Write("]\r\n");
													}
													else
													{
														workspace.Write("\r\n,");
														workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.Name);
                                                        workspace.EvaluateWrite(m);
														workspace.Write(".[ID] As [");
														workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
														workspace.Write("]\r\n");
													}
												}
												else if(SysDic.Forms[j].Views[n].Fields[m].DataType == "Date")
												{
													workspace.Write("\r\n,Convert(char,[");
													workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].FieldBizEntity.Name);
													workspace.Write("].[");
													workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
													workspace.Write("],103) As [");
													workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
													workspace.Write("]\r\n");
												}
								else if(SysDic.Forms[j].Views[n].Fields[m].DataType == "Time")
								{
									workspace.Write("\r\n,Convert(char,[");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].FieldBizEntity.Name);
									workspace.Write("].[");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
									workspace.Write("],108) As [");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
									workspace.Write("]\r\n");
								}
												else
												{
													workspace.Write("\r\n,[");
													workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].FieldBizEntity.Name);
													workspace.Write("].[");
													workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
													workspace.Write("]\r\n");
												}
											}
										}
									}

									workspace.Write("\r\nFrom [");
									workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
									workspace.Write("]\r\n");

									// The join aliases repeat the select list's name-plus-m
									// scheme. Here the related ID is written as .ID without
									// brackets, which refers to the same column.
									for(int n = 0; n < SysDic.Forms[j].Views.Count; n++)
									{
										if (SysDic.Forms[j].Views[n].Type == "Search" && SysDic.Forms[j].Views[n].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
										{
											for(int m = 0; m < SysDic.Forms[j].Views[n].Fields.Count; m++)
											{
												if (SysDic.Forms[j].Views[n].Fields[m].IsRelational)
												{
													workspace.Write("\r\nInner Join [");
													workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.Name);
													workspace.Write("] ");
													workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.Name);
                                                    workspace.EvaluateWrite(m);
													workspace.Write(" ON [");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
													workspace.Write("].[");
													workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].Name);
													workspace.Write("] = ");
													workspace.EvaluateWrite(SysDic.Forms[j].Views[n].Fields[m].RelatedBizEntity.Name);
                                                    workspace.EvaluateWrite(m);
													workspace.Write(".ID\r\n");
												}
											}
										}
									}

									workspace.Write("\r\nWhere\r\n");




									// Both range ends are inclusive. With OrderDate between 1 and
									// 31 March, rows at 00:00 on the 31st match, but later times
									// that day do not unless @OrderDateTo carries the time.
									// Non-range fields use plain equality against the single
									// parameter.
									if (SysDic.Forms[j].Views[k].Fields[r].DataType == "DateTime" || SysDic.Forms[j].Views[k].Fields[r].DataType == "Date" || SysDic.Forms[j].Views[k].Fields[r].DataType == "Time")
									{
										workspace.Write("\r\n\t[");
										workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
										workspace.Write("].[");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[r].Name);
										workspace.Write("] >= @");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[r].Name);
										workspace.Write("From\r\n");

										workspace.Write("\tAND [");
										workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
										workspace.Write("].[");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[r].Name);
										workspace.Write("] <= @");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[r].Name);
										workspace.Write("To\r\n");
									}
									else
									{
										workspace.Write("\r\n\t[");
										workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
										workspace.Write("].[");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[r].Name);
										workspace.Write("] = @");
										workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[r].Name);
									}

									workspace.Write("\r\n\r\n");



									workspace.Write("Return\r\n");
									workspace.Write("GO\r\n");
									workspace.Write("----------------------------------------------------------------------------------------------------------------\r\n");

								}
							}
						}
					}

				}

				workspace.Write("\r\n\r\n");


				// Every entity gets a two-column lookup list. With a MainField Name on Customer,
				// the procedure is SelectNameFromCustomer returning ID and Name. Without one, it
				// is SelectIDFromCustomer returning ID twice, the second aliased ID_1, so callers
				// always receive two columns.
				if (SysDic.BizEntities[i].MainField != null)
				{
					workspace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Select");
					workspace.EvaluateWrite(SysDic.BizEntities[i].MainField.Name);
					workspace.Write("From");
					workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
					workspace.Write("drop procedure [dbo].[Select");
					workspace.EvaluateWrite(SysDic.BizEntities[i].MainField.Name);
					workspace.Write("From");
					workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workspace.Write("]\r\n");
				}
				else
				{
					workspace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectIDFrom");
					workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
					workspace.Write("drop procedure [dbo].[SelectIDFrom");
					workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workspace.Write("]\r\n");
				}

				workspace.Write("\r\nGO\r\n");

				// The CREATE name has to be chosen by the same MainField test as the drop above so
				// that the drop targets the procedure being recreated.
				if (SysDic.BizEntities[i].MainField != null)
				{
					workspace.Write("\r\nCREATE PROCEDURE dbo.Select");
					workspace.EvaluateWrite(SysDic.BizEntities[i].MainField.Name);
					workspace.Write("From");
					workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
				}
				else
				{
					workspace.Write("\r\nCREATE PROCEDURE dbo.SelectIDFrom");
					workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
				}
				workspace.Write("\r\nAs\r\n");
				workspace.Write("Select [ID]");
				if (SysDic.BizEntities[i].MainField != null)
				{
					workspace.Write(",[");
					workspace.EvaluateWrite(SysDic.BizEntities[i].MainField.Name);
					workspace.Write("]");
				}
				else
				{
					workspace.Write(",ID as \"ID_1\"");
				}
				workspace.Write("\r\n\tFrom [");
				workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
				workspace.Write("]\r\n");
				workspace.Write("Return\r\n");
				workspace.Write("GO\r\n");
				workspace.Write("\r\n");

				workspace.Write("--------------------------------------------------------------------------------------------------------------\r\n");
				workspace.Write("\r\n");
				workspace.Write("\r\n");
				workspace.Write("\r\n");
				workspace.Write("\r\n");

				// counterDetail becomes 1 when any form has a Detail view bound to this entity.
				// The break only leaves the inner view loop, but the flag is never reset, so one
				// match is enough.
				int counterDetail = 0;

				for(int k = 0; k < SysDic.Forms.Count; k++)
				{
					for(int m = 0; m < SysDic.Forms[k].Views.Count; m++)
					{
						if (SysDic.Forms[k].Views[m].Type == "Detail" && SysDic.Forms[k].Views[m].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
						{
							counterDetail = 1;
							break;
						}
					}
				}

				workspace.Write("\r\n\r\n");
				// Entities shown as details get View<Entity>Detail, which returns all rows whose
				// first MasterDetail field equals @ID, the master key. Other entities get
				// View<Entity>, which returns the single row with that ID.
				if (counterDetail == 1)
				{
					workspace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[View");
					workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workspace.Write("Detail]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
					workspace.Write("drop procedure [dbo].[View");
					workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workspace.Write("Detail]\r\n");
					workspace.Write("GO\r\n");

					workspace.Write("\r\n");
					workspace.Write("CREATE PROCEDURE dbo.View");
					workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workspace.Write("Detail\r\n");
					workspace.Write("\t@ID bigint\r\n");
					workspace.Write("As\r\n");
					workspace.Write("Select *\r\n");
					workspace.Write("From [");
					workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workspace.Write("]\r\n");

					// The break keeps only the first MasterDetail field, so an entity with several
					// such fields is filtered on the earliest one in field order.
					for(int k = 0; k < SysDic.BizEntities[i].Fields.Count; k++)
					{
						if (SysDic.BizEntities[i].Fields[k].IsRelational && SysDic.BizEntities[i].Fields[k].RelationType == "MasterDetail")
						{
							workspace.Write("\r\nWhere [");
							workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
							workspace.Write("].[");
							workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
							workspace.Write("] = @ID\r\n");
							break;
						}
					}

					workspace.Write("\r\nReturn\r\n");
					workspace.Write("GO\r\n");

				}
				else
				{
					workspace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[View");
					workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
					workspace.Write("drop procedure [dbo].[View");
					workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workspace.Write("]\r\n");
					workspace.Write("GO\r\n");

					workspace.Write("\r\n");
					workspace.Write("CREATE PROCEDURE dbo.View");
					workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workspace.Write("\r\n\t@ID bigint\r\n");
					workspace.Write("As\r\n");
					workspace.Write("Select * From [");
					workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workspace.Write("]\r\n");
					workspace.Write("Where [ID] = @ID\r\n");
					workspace.Write("Return\r\n");
					workspace.Write("GO\r\n");
				}

				workspace.Write("\r\n--------------------------------------------------------------------------------------------------------------\r\n");


				// Attach viewers are written for every Active field of every view bound to this
				// entity. Views with no ViewBizEntity are skipped by the null check, unlike the
				// earlier passes, which dereference it directly.
				for(int j = 0; j < SysDic.Forms.Count; j++)
				{
					for(int k = 0; k < SysDic.Forms[j].Views.Count; k++)
					{
						if (SysDic.Forms[j].Views[k].ViewBizEntity != null)
							if (SysDic.Forms[j].Views[k].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
							{
								for(int y = 0; y < SysDic.Forms[j].Views[k].Fields.Count; y++)
								{
									if (SysDic.Forms[j].Views[k].Fields[y].FieldState == "Active")
									{
										// With no RelatedView, the procedure
										// ViewAttach<Entity>Where<Field> returns every field of
										// the entity, showing relational fields through the
										// related table's MainField or ID, and filters on that
										// field equal to the parameter.
										if (SysDic.Forms[j].Views[k].Fields[y].RelatedView == null)
										{

											workspace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewAttach");
											workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
											workspace.Write("Where");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].Name);
											workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
											workspace.Write("drop procedure [dbo].[ViewAttach");
											workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
											workspace.Write("Where");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].Name);
											workspace.Write("]\r\n");
											workspace.Write("GO\r\n");

											workspace.Write("\r\n");
											workspace.Write("CREATE PROCEDURE dbo.ViewAttach");
											workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
											workspace.Write("Where");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].Name);

											if (SysDic.Forms[j].Views[k].Fields[y].IsRelational)
											{
												workspace.Write("\r\n\t@");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].Name);
												workspace.Write(" bigint\r\n");
											}
											else
											{
												workspace.Write("\r\n\t@");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].Name);
												workspace.Write(" ");
												workspace.EvaluateWrite(GetFieldType(SysDic.Forms[j].Views[k].Fields[y].DataType, SysDic.Forms[j].Views[k].Fields[y].Size));
											}
											workspace.Write("\r\nAs\r\n");
											workspace.Write("Select\r\n");

											for(int h = 0; h < SysDic.BizEntities[i].Fields.Count; h++)
											{
												if (SysDic.BizEntities[i].Fields[h].IsRelational)
												{
													if (SysDic.BizEntities[i].Fields[h].RelatedBizEntity.MainField != null)
													{
														// Columns are separated by testing the loop index,
														// so the first entity field (h = 0) never gets a
														// leading comma, whatever its kind.
														if (h != 0)
														{
															workspace.Write(" , ");
														}
														workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].RelatedBizEntity.Name);
                                                        workspace.EvaluateWrite(h);
														workspace.Write(".[");
														workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].RelatedBizEntity.MainField.Name);
														workspace.Write("] As [");
														workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);
														workspace.Write("]\r\n");
													}
													else
													{
														if (h != 0)
														{
															workspace.Write(" , ");
														}
														workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].RelatedBizEntity.Name);
                                                        workspace.EvaluateWrite(h);
														workspace.Write(".[ID] As [");
														workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);
														workspace.Write("]\r\n");
													}
												}
												else
												{
													if (h != 0)
													{
														workspace.Write(" , ");
													}
													workspace.Write("[");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
													workspace.Write("].[");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);
													workspace.Write("]\r\n");
												}
											}

											workspace.Write("\r\n From [");
											workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
											workspace.Write("]\r\n");

											// Joins use the related entity name plus h as the
											// alias, the same index used in the select list, so
											// each relational field joins its own copy of the
											// related table.
											for(int h = 0; h < SysDic.BizEntities[i].Fields.Count; h++)
											{
												if (SysDic.BizEntities[i].Fields[h].IsRelational)
												{
													workspace.Write("\r\n Inner join [");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].RelatedBizEntity.Name);
													workspace.Write("] ");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].RelatedBizEntity.Name);
                                                    workspace.EvaluateWrite(h);
													workspace.Write(" on ");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].RelatedBizEntity.Name);
                                                    workspace.EvaluateWrite(h);
													workspace.Write(".[ID] = [");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
													workspace.Write("].[");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);
													workspace.Write("]\r\n");
												}
											}

											workspace.Write("\r\nWhere\r\n");
											workspace.Write("[");
											workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
											workspace.Write("].[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].Name);
											workspace.Write("] = @");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].Name);
											workspace.Write("\r\nReturn\r\n");
											workspace.Write("GO\r\n");
										}
										else   //If this field links to a View, not a BizEntity
										{
											workspace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewAttach");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Name);
											workspace.Write("Where");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].Name);
											workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
											workspace.Write("drop procedure [dbo].[ViewAttach");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Name);
											workspace.Write("Where");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].Name);
											workspace.Write("]\r\n");
											workspace.Write("GO\r\n");

											workspace.Write("\r\n");
											workspace.Write("CREATE PROCEDURE dbo.ViewAttach");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Name);
											workspace.Write("Where");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].Name);

											if (SysDic.Forms[j].Views[k].Fields[y].IsRelational)
											{
												workspace.Write("\r\n\t@");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].Name);
												workspace.Write(" bigint\r\n");
											}
											else
											{
												workspace.Write("\r\n\t@");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].Name);
												workspace.Write(" ");
												workspace.EvaluateWrite(GetFieldType(SysDic.Forms[j].Views[k].Fields[y].DataType, SysDic.Forms[j].Views[k].Fields[y].Size));
											}

											workspace.Write("\r\nAs\r\n");
											workspace.Write("Select\r\n");

											for(int h = 0; h < SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Fields.Count; h++)
											{
												if (SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Fields[h].IsRelational)
												{
													if (SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Fields[h].RelatedBizEntity.MainField != null)
													{
														if (h != 0)
														{
															workspace.Write(" , ");
														}
														workspace.Write(" ");
														workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Fields[h].RelatedBizEntity.Name);
                                                        workspace.EvaluateWrite(h);
														workspace.Write(".[");
														workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Fields[h].RelatedBizEntity.MainField.Name);
														workspace.Write("] As [");
														// The shown related value is aliased as the field
														// name plus y, the index of the outer attaching
														// field, so it cannot clash with the raw column of
														// the same name that is also selected. For example,
														// a relational field City with y = 2 returns both
														// [City2] and [City].
														workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Fields[h].Name);
														workspace.EvaluateWrite(y);
														workspace.Write("]\r\n");
													}
													else
													{
														if (h != 0)
														{
															workspace.Write(" , ");
														}
														workspace.Write(" ");
														workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Fields[h].RelatedBizEntity.Name);
                                                        workspace.EvaluateWrite(h);
														workspace.Write(".[ID] As [");
														workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Fields[h].Name);
                                                        workspace.EvaluateWrite(y);
														workspace.Write("]\r\n");
													}
												}

												// For relational fields the raw column follows the
												// display column, so it needs a comma even at h = 0.
												// Trace: h = 0 relational writes "City0.[Name] As
												// [City2]" then " , [E].[City]", while h = 0 plain
												// writes only " [E].[Col]".
												if (h != 0 || SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Fields[h].IsRelational)
												{
													workspace.Write(" , ");
												}
												workspace.Write(" [");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Name);
												workspace.Write("].[");
												workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Fields[h].Name);
												workspace.Write("]\r\n");
											}

											workspace.Write("\r\nFrom [");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Name);
											workspace.Write("]\r\n");



											// Each relational field of the related view's entity
											// is joined under its own alias, entity name plus h,
											// matching the select list above.
											for(int h = 0; h < SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Fields.Count; h++)
											{
												if (SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Fields[h].IsRelational)
												{
													workspace.Write("\r\n inner join\t\t[");
													workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Fields[h].RelatedBizEntity.Name);
													workspace.Write("] ");
													workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Fields[h].RelatedBizEntity.Name);
                                                    workspace.EvaluateWrite(h);
													workspace.Write(" on ");
													workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Fields[h].RelatedBizEntity.Name);
                                                    workspace.EvaluateWrite(h);
													workspace.Write(".[ID] = [");
													workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Name);
													workspace.Write("].[");
													workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Fields[h].Name);
													workspace.Write("]\r\n");
												}
											}

											workspace.Write("\r\nWhere\r\n");
											workspace.Write("[");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].RelatedView.ViewBizEntity.Name);
											workspace.Write("].[ID] = @");
											workspace.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[y].Name);
											workspace.Write("\r\nReturn\r\n");
											workspace.Write("GO\r\n");
										}
									}
								}
							}
					}
				}

				workspace.Write("\r\n----------------------------------------------------------------------------------------------------------------------\r\n");




				// Every relational field that is not a MasterDetail link gets
				// Get<Field>From<Entity>, which returns all rows whose foreign key equals the
				// given related ID.
				for(int h = 0; h < SysDic.BizEntities[i].Fields.Count; h++)
				{
					if (SysDic.BizEntities[i].Fields[h].IsRelational && SysDic.BizEntities[i].Fields[h].RelationType != "MasterDetail")
					{
						workspace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Get");
						workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);
						workspace.Write("From");
						workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
						workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
						workspace.Write("drop procedure [dbo].[Get");
						workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);
						workspace.Write("From");
						workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
						workspace.Write("]\r\n");

						workspace.Write("GO\r\n");

						workspace.Write("\r\n");
						workspace.Write("CREATE PROCEDURE dbo.Get");
						workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);
						workspace.Write("From");
						workspace.EvaluateWrite(SysDic.BizEntities[i].Name);

						workspace.Write("\r\n\r\n");
						workspace.Write("\t@");
						workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);
						workspace.Write(" bigint\r\n");

						workspace.Write("As\r\n");


						workspace.Write("Select * From [");
						workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
						workspace.Write("] Where [");
						workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);
						workspace.Write("] = @");
						workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[h].Name);

						workspace.Write("\r\nReturn\r\n");
						workspace.Write("GO\r\n");
					}
				}

				workspace.Write("\r\n------------------------------------------------------------------------------------------------------------------------\r\n");
				workspace.Write("\r\n");

				// A relational field pointing back to its own entity yields GetTree<Entity>, which
				// returns the direct children of @ParentID. With several such fields, each writes
				// the same procedure name after a drop, so the last one in field order is what
				// remains.
				for(int k = 0; k < SysDic.BizEntities[i].Fields.Count; k++)
				{
					if (SysDic.BizEntities[i].Fields[k].IsRelational && SysDic.BizEntities[i].Fields[k].RelatedBizEntity.ID == SysDic.BizEntities[i].ID)
					{
						workspace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetTree");
						workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
						workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
						workspace.Write("drop procedure [dbo].[GetTree");
						workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
						workspace.Write("]\r\n");

						workspace.Write("GO\r\n");

						workspace.Write("\r\n");
						workspace.Write("CREATE PROCEDURE dbo.GetTree");
						workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
						workspace.Write("\r\n\t\t@ParentID bigint\r\n");
						workspace.Write("As\r\n");
						workspace.Write("\r\n");
						workspace.Write("Select * From [");
						workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
						workspace.Write("] Where [");
						workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
						workspace.Write("] = @ParentID\r\n");
						workspace.Write("\r\n");
						workspace.Write("Return\r\n");
						workspace.Write("GO\r\n");

					}
				}


				workspace.Write("\r\n-------------------------------------------------------------------------------------------------\r\n");

	
				// The report procedures loop over every form without filtering by entity i, so
				// they are written again under each entity. The drop-if-exists before each CREATE
				// lets the repeated definitions replace one another without error.
				for (int j = 0; j < SysDic.Forms.Count; j++)
				{
					// For a form GetFormType reports as "Data", the first view drives the report:
					// one row of its entity by @ID, with related fields shown through their
					// MainField or ID and Date/Time fields formatted with styles 103 and 108.
					if (GetFormType(SysDic.Forms[j]) == "Data")
					{

						workspace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[");
						workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Name);
						workspace.Write("_ReportPrint]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
						workspace.Write("drop procedure [dbo].[");
						workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Name);
						workspace.Write("_ReportPrint]\r\n");
						workspace.Write("GO\r\n");

						workspace.Write("\r\n");
						workspace.Write("CREATE PROCEDURE dbo.");
						workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Name);
						workspace.Write("_ReportPrint\r\n");
						workspace.Write("\t\t@ID bigint\r\n");
						workspace.Write("As\r\n");
						workspace.Write("\t\tSelect\r\n");

						// As in the attach viewer, the comma depends on the index, so the column
						// list only reads correctly when n = 0 is the first column written.
						for (int n = 0; n < SysDic.Forms[j].Views[0].Fields.Count; n++)
						{
							if (SysDic.Forms[j].Views[0].Fields[n].IsRelational)
							{
								if (SysDic.Forms[j].Views[0].Fields[n].RelatedBizEntity.MainField != null)
								{
									if (n != 0)
									{
										workspace.Write(",");
									}
									workspace.Write(" ");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].RelatedBizEntity.Name);
                                    workspace.EvaluateWrite(n);
									workspace.Write(".[");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].RelatedBizEntity.MainField.Name);
									workspace.Write("] As [");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].Name);
									workspace.Write("]\r\n");
								}
								else
								{
									if (n != 0)
									{
										workspace.Write(",");
									}
									workspace.Write(" ");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].RelatedBizEntity.Name);
                                    workspace.EvaluateWrite(n);
									workspace.Write(".[ID] As [");
									workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].Name);
									workspace.Write("]\r\n");
								}
							}
							else if(SysDic.Forms[j].Views[0].Fields[n].DataType == "Date")
							{
								if (n != 0)
								{
									workspace.Write(",");
								}
								workspace.Write(" convert(char,[");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].FieldBizEntity.Name);
								workspace.Write("].[");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].Name);
								workspace.Write("],103) As [");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].Name);
								workspace.Write("]\r\n");
							}
							else if(SysDic.Forms[j].Views[0].Fields[n].DataType == "Time")
							{
								if (n != 0)
								{
									workspace.Write(",");
								}
								workspace.Write(" convert(char,[");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].FieldBizEntity.Name);
								workspace.Write("].[");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].Name);
								workspace.Write("],108) As [");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].Name);
								workspace.Write("]\r\n");
							}
							else
							{
								if (n != 0)
								{
									workspace.Write(",");
								}
								workspace.Write(" [");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].FieldBizEntity.Name);
								workspace.Write("].[");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].Name);
								workspace.Write("] As [");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].Name);
								workspace.Write("]\r\n");
							}
						}

						workspace.Write("\r\n\r\n");
						workspace.Write("\t\tFrom [");
						workspace.EvaluateWrite(SysDic.Forms[j].Views[0].ViewBizEntity.Name);
						workspace.Write("]\r\n");

						// The joins reuse the alias scheme of related entity name plus n, pairing
						// each relational column in the select list with its own join.
						for (int n = 0; n < SysDic.Forms[j].Views[0].Fields.Count; n++)
						{
							if (SysDic.Forms[j].Views[0].Fields[n].IsRelational)
							{
								workspace.Write("\r\n\t\t\tinner join [");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].RelatedBizEntity.Name);
								workspace.Write("] ");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].RelatedBizEntity.Name);
                                workspace.EvaluateWrite(n);
								workspace.Write(" on [");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[0].ViewBizEntity.Name);
								workspace.Write("].[");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].Name);
								workspace.Write("] = ");
								workspace.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[n].RelatedBizEntity.Name);
                                workspace.EvaluateWrite(n);
								workspace.Write(".[ID]\r\n");
							}
						}

						workspace.Write("\r\n\t\tWhere [");
						workspace.EvaluateWrite(SysDic.Forms[j].Views[0].ViewBizEntity.Name);
						workspace.Write("].[ID] = @ID\r\n");


						workspace.Write("Return\r\n");
						workspace.Write("GO\r\n");

					}
					else if (GetFormType(SysDic.Forms[j]) == "MasterDetail")
					{
						// For a MasterDetail form, the first two views are taken as the pair: if
						// view 0 is of type Master it is the master and view 1 the detail, and
						// otherwise the roles are swapped. Other views on the form are ignored.
						SystemDictionary.View viewMaster = null;
						SystemDictionary.View viewDetail = null;

						if (SysDic.Forms[j].Views[0].Type == "Master")
						{
							viewMaster = SysDic.Forms[j].Views[0];
							viewDetail = SysDic.Forms[j].Views[1];
						}
						else
						{
							viewMaster = SysDic.Forms[j].Views[1];
							viewDetail = SysDic.Forms[j].Views[0];
						}

						workspace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[");
						workspace.EvaluateWrite(viewMaster.Name);
						workspace.Write("_ReportPrint]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
						workspace.Write("drop procedure [dbo].[");
						workspace.EvaluateWrite(viewMaster.Name);
						workspace.Write("_ReportPrint]\r\n");
						workspace.Write("GO\r\n");

						workspace.Write("\r\n");
						workspace.Write("CREATE PROCEDURE dbo.");
						workspace.EvaluateWrite(viewMaster.Name);
						workspace.Write("_ReportPrint\r\n");
						workspace.Write("\t\t@ID bigint\r\n");
						workspace.Write("As\r\n");
						// The master part returns the master row by @ID. Date and Time columns
						// here are qualified by the master entity name rather than by each field's
						// FieldBizEntity.
						workspace.Write("\t\tSelect [");
						workspace.EvaluateWrite(viewMaster.ViewBizEntity.Name);
						workspace.Write("].[ID]\r\n");

						for (int n = 0; n < viewMaster.Fields.Count; n++)
						{
							if (viewMaster.Fields[n].IsRelational)
							{
								if (viewMaster.Fields[n].RelatedBizEntity.MainField != null)
								{
									workspace.Write("\r\n,");
									workspace.EvaluateWrite(viewMaster.Fields[n].RelatedBizEntity.Name);
                                    workspace.EvaluateWrite(n);
									workspace.Write(".[");
									workspace.EvaluateWrite(viewMaster.Fields[n].RelatedBizEntity.MainField.Name);
									workspace.Write("] As [");
									workspace.EvaluateWrite(viewMaster.Fields[n].Name);
									workspace.Write("]\r\n");
								}
								else
								{
									workspace.Write("\r\n,");
									workspace.EvaluateWrite(viewMaster.Fields[n].RelatedBizEntity.Name);
                                    workspace.EvaluateWrite(n);
									workspace.Write(".[ID] As [");
									workspace.EvaluateWrite(viewMaster.Fields[n].Name);
									workspace.Write("]\r\n");
								}
							}
							else if(viewMaster.Fields[n].DataType == "Date")
							{
								workspace.Write("\r\n,convert(char,[");
								workspace.EvaluateWrite(viewMaster.ViewBizEntity.Name);
								workspace.Write("].[");
								workspace.EvaluateWrite(viewMaster.Fields[n].Name);
								workspace.Write("],103) As [");
								workspace.EvaluateWrite(viewMaster.Fields[n].Name);
								workspace.Write("]\r\n");
							}
							else if(viewMaster.Fields[n].DataType == "Time")
							{
								workspace.Write("\r\n,convert(char,[");
								workspace.EvaluateWrite(viewMaster.ViewBizEntity.Name);
								workspace.Write("].[");
								workspace.EvaluateWrite(viewMaster.Fields[n].Name);
								workspace.Write("],108) As [");
								workspace.EvaluateWrite(viewMaster.Fields[n].Name);
								workspace.Write("]\r\n");
							}
							else
							{
								workspace.Write("\r\n,[");
								workspace.EvaluateWrite(viewMaster.ViewBizEntity.Name);
								workspace.Write("].[");
								workspace.EvaluateWrite(viewMaster.Fields[n].Name);
								workspace.Write("] As [");
								workspace.EvaluateWrite(viewMaster.Fields[n].Name);
								workspace.Write("]\r\n");
							}
						}

						workspace.Write("\r\n\t\tFrom ");
						workspace.EvaluateWrite(viewMaster.ViewBizEntity.Name);


						for (int n = 0; n < viewMaster.Fields.Count; n++)
						{
							if (viewMaster.Fields[n].IsRelational)
							{
								workspace.Write("\r\n\t\t\tinner join [");
								workspace.EvaluateWrite(viewMaster.Fields[n].RelatedBizEntity.Name);
								workspace.Write("] ");
								workspace.EvaluateWrite(viewMaster.Fields[n].RelatedBizEntity.Name);
                                workspace.EvaluateWrite(n);
								workspace.Write(" on [");
								workspace.EvaluateWrite(viewMaster.ViewBizEntity.Name);
								workspace.Write("].[");
								workspace.EvaluateWrite(viewMaster.Fields[n].Name);
								workspace.Write("] = ");
								workspace.EvaluateWrite(viewMaster.Fields[n].RelatedBizEntity.Name);
                                workspace.EvaluateWrite(n);
								workspace.Write(".[ID]\r\n");
							}
						}

						workspace.Write("\r\n\t\tWhere [");
						workspace.EvaluateWrite(viewMaster.ViewBizEntity.Name);
						workspace.Write("].[ID] = @ID\r\n");


						workspace.Write("\r\n");

						//Send Detail
						string splittedName = "";
						// This finds the detail entity's MasterDetail field pointing at the master
						// entity, matched by ID. There is no break, so with several matches the
						// last one is used, and a line break is written for each match.
						for (int n = 0; n < viewDetail.ViewBizEntity.Fields.Count; n++)
						{
							if (viewDetail.ViewBizEntity.Fields[n].IsRelational && viewDetail.ViewBizEntity.Fields[n].RelationType == "MasterDetail" && viewDetail.ViewBizEntity.Fields[n].RelatedBizEntity.ID == viewMaster.ViewBizEntity.ID)
							{
								workspace.Write("\r\n\t");
								splittedName = viewDetail.ViewBizEntity.Fields[n].Name;
							}
						}

						// The procedure returns a second result set: the detail rows whose link
						// field equals @ID. One call therefore yields the master row followed by
						// its details.
						workspace.Write("\r\n\t\tSelect [");
						workspace.EvaluateWrite(viewDetail.ViewBizEntity.Name);
						workspace.Write("].[");
						workspace.EvaluateWrite(splittedName);
						workspace.Write("]\r\n");

						for(int n = 0; n < viewDetail.Fields.Count; n++)
						{
							if (viewDetail.Fields[n].IsRelational)
							{
								if (viewDetail.Fields[n].RelatedBizEntity.MainField != null)
								{
									workspace.Write("\r\n,");
									workspace.EvaluateWrite(viewDetail.Fields[n].RelatedBizEntity.Name);
                                    workspace.EvaluateWrite(n);
									workspace.Write(".[");
									workspace.EvaluateWrite(viewDetail.Fields[n].RelatedBizEntity.MainField.Name);
									workspace.Write("] As [");
									workspace.EvaluateWrite(viewDetail.Fields[n].Name);
									workspace.Write("]\r\n");
								}
								else
								{
									workspace.Write("\r\n,");
									workspace.EvaluateWrite(viewDetail.Fields[n].RelatedBizEntity.Name);
                                    workspace.EvaluateWrite(n);
									workspace.Write(".[ID] As [");
									workspace.EvaluateWrite(viewDetail.Fields[n].Name);
									workspace.Write("]\r\n");
								}
							}
							else if(viewDetail.Fields[n].DataType == "Date")
							{
								workspace.Write("\r\n,convert(char,[");
								workspace.EvaluateWrite(viewDetail.Fields[n].FieldBizEntity.Name);
								workspace.Write("].[");
								workspace.EvaluateWrite(viewDetail.Fields[n].Name);
								workspace.Write("],103) As [");
								workspace.EvaluateWrite(viewDetail.Fields[n].Name);
								workspace.Write("]\r\n");
							}
							else if(viewDetail.Fields[n].DataType == "Time")
							{
								workspace.Write("\r\n,convert(char,[");
								workspace.EvaluateWrite(viewDetail.Fields[n].FieldBizEntity.Name);
								workspace.Write("].[");
								workspace.EvaluateWrite(viewDetail.Fields[n].Name);
								workspace.Write("],108) As [");
								workspace.EvaluateWrite(viewDetail.Fields[n].Name);
								workspace.Write("]\r\n");
							}
							else
							{
								workspace.Write("\r\n,[");
								workspace.EvaluateWrite(viewDetail.Fields[n].FieldBizEntity.Name);
								workspace.Write("].[");
								workspace.EvaluateWrite(viewDetail.Fields[n].Name);
								workspace.Write("] As [");
								workspace.EvaluateWrite(viewDetail.Fields[n].Name);
								workspace.Write("]\r\n");
							}
						}

						workspace.Write("\r\n\t   From [");
						workspace.EvaluateWrite(viewDetail.ViewBizEntity.Name);
						workspace.Write("]\r\n");

						// The detail joins use the same entity-name-plus-n alias scheme as the
						// detail select list, counted over the detail view's own fields.
						for (int n = 0; n < viewDetail.Fields.Count; n++)
						{
							if (viewDetail.Fields[n].IsRelational)
							{
								workspace.Write("\r\n\t\t  inner join [");
								workspace.EvaluateWrite(viewDetail.Fields[n].RelatedBizEntity.Name);
								workspace.Write("] ");
								workspace.EvaluateWrite(viewDetail.Fields[n].RelatedBizEntity.Name);
                                workspace.EvaluateWrite(n);
								workspace.Write(" on [");
								workspace.EvaluateWrite(viewDetail.ViewBizEntity.Name);
								workspace.Write("].[");
								workspace.EvaluateWrite(viewDetail.Fields[n].Name);
								workspace.Write("] = ");
								workspace.EvaluateWrite(viewDetail.Fields[n].RelatedBizEntity.Name);
                                workspace.EvaluateWrite(n);
								workspace.Write(".[ID]\r\n");
							}
						}

						workspace.Write("\r\n\t   Where [");
						workspace.EvaluateWrite(viewDetail.ViewBizEntity.Name);
						workspace.Write("].[");

						workspace.EvaluateWrite(splittedName);

						workspace.Write("] = @ID\r\n");


						workspace.Write("\r\n");
						workspace.Write("Return\r\n");
						workspace.Write("GO\r\n");



					}

				}

				workspace.Write("\r\n------------------------------------------------------------------------------------------------------------------------\r\n");

				// For each destination link, the loop looks for a mapping placed "Home". The first
				// one found triggers a single GetPopulate<Link> procedure, and the break after it
				// stops the mapping loop, so a link yields at most one procedure however many Home
				// mappings it has.
				for(int h = 0; h < SysDic.BizEntities[i].DestinationLinks.Count; h++)
				{
					foreach (LinkMapping linkMapping in SysDic.BizEntities[i].DestinationLinks[h].LinkMappings)
					{
						if (linkMapping.Place != "Home")
						{
							continue;
						}

						// A link without link points is populated by key: the procedure selects
						// from the source entity where [ID] = @ID.
						if (SysDic.BizEntities[i].DestinationLinks[h].LinkPoints.Count == 0)
						{
							workspace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetPopulate");
							workspace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[h].Name);
							workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
							workspace.Write("drop procedure [dbo].[GetPopulate");
							workspace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[h].Name);
							workspace.Write("]\r\n");
							workspace.Write("GO\r\n");

							workspace.Write("\r\n");
							workspace.Write("CREATE PROCEDURE GetPopulate");
							workspace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[h].Name);
							workspace.Write("\r\n\t@ID bigint\r\n");
							workspace.Write("As\r\n");
							workspace.Write("\r\n");
							workspace.Write("Select\r\n");

							// For "One To One" and "One To Many", TOP 1 together with "Order By
							// [ID] Desc" returns only the row with the highest ID. Other Ordinal
							// values return every matching row.
							if (SysDic.BizEntities[i].DestinationLinks[h].Ordinal == "One To One" || SysDic.BizEntities[i].DestinationLinks[h].Ordinal == "One To Many")
							{
								workspace.Write(" TOP 1 ");
							}

							int commaCounter = 0;
							// Only Home mappings become columns. Source is written without
							// brackets, so it may be any expression valid against the source
							// table, and Destination becomes the column alias.
							for(int x = 0; x < SysDic.BizEntities[i].DestinationLinks[h].LinkMappings.Count; x++)
							{
								if (SysDic.BizEntities[i].DestinationLinks[h].LinkMappings[x].Place == "Home")
								{
									if (commaCounter != 0)
									{
										workspace.Write(" , ");
									}
									commaCounter = 1;
									workspace.Write(" ");
									workspace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[h].LinkMappings[x].Source);
									workspace.Write(" As [");
									workspace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[h].LinkMappings[x].Destination);
									workspace.Write("]\r\n");
								}
							}

							workspace.Write("\r\nFrom [");
							workspace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[h].SourceBizEntity.Name);
							workspace.Write("]\r\n");
							workspace.Write("Where [ID] = @ID\r\n");

							// A non-empty SourceCondition is passed through ProcessLinkCondition
							// and ANDed in parentheses, so an OR inside the condition cannot widen
							// the [ID] filter.
							if (SysDic.BizEntities[i].DestinationLinks[h].SourceCondition != "")
							{
								workspace.Write("\r\nAND (");
								workspace.EvaluateWrite(ProcessLinkCondition(SysDic.BizEntities[i].DestinationLinks[h].SourceCondition));
								workspace.Write(")\r\n");
							}

							if (SysDic.BizEntities[i].DestinationLinks[h].Ordinal == "One To One" || SysDic.BizEntities[i].DestinationLinks[h].Ordinal == "One To Many")
							{
								workspace.Write(" Order By [ID] Desc ");
							}

							workspace.Write("\r\nReturn\r\n");
							workspace.Write("GO\r\n");
						}
						else if (SysDic.BizEntities[i].DestinationLinks[h].Direction == "Bi-Directional")
						{
							workspace.Write("\r\n\r\n");
							workspace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetPopulate");
							workspace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[h].Name);
							workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
							workspace.Write("drop procedure [dbo].[GetPopulate");
							workspace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[h].Name);
							workspace.Write("]\r\n");
							workspace.Write("GO\r\n");

							workspace.Write("\r\n");
							workspace.Write("CREATE PROCEDURE GetPopulate");
							workspace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[h].Name);

							for(int x = 0; x < SysDic.BizEntities[i].DestinationLinks[h].LinkPoints.Count; x++)
							{
								if (x != 0)
								{
									workspace.Write(" , ");
								}
								workspace.Write(" @");
								workspace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[h].LinkPoints[x].SourceFieldName);
								workspace.Write(" ");
								// Each parameter's type is read from the source entity's field
								// found by name through the Fields string indexer, so every
								// SourceFieldName must name a field of the source entity.
								workspace.EvaluateWrite(GetFieldType(SysDic.BizEntities[i].DestinationLinks[h].SourceBizEntity.Fields[SysDic.BizEntities[i].DestinationLinks[h].LinkPoints[x].SourceFieldName].DataType, SysDic.BizEntities[i].DestinationLinks[h].SourceBizEntity.Fields[SysDic.BizEntities[i].DestinationLinks[h].LinkPoints[x].SourceFieldName].Size));
							}

							workspace.Write("\r\nAs\r\n");
							workspace.Write("Select\r\n");

							if (SysDic.BizEntities[i].DestinationLinks[h].Ordinal == "One To One" || SysDic.BizEntities[i].DestinationLinks[h].Ordinal == "One To Many")
							{
								workspace.Write(" TOP 1 ");
							}

							int commaCounter = 0;
							for(int x = 0; x < SysDic.BizEntities[i].DestinationLinks[h].LinkMappings.Count; x++)
							{
								if (SysDic.BizEntities[i].DestinationLinks[h].LinkMappings[x].Place == "Home")
								{
									if (commaCounter != 0)
									{
										workspace.Write(" , ");
									}
									commaCounter = 1;
									workspace.Write(" ");
									workspace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[h].LinkMappings[x].Source);
									workspace.Write(" As [");
									workspace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[h].LinkMappings[x].Destination);
									workspace.Write("]\r\n");
								}
							}

							workspace.Write("\r\nFrom [");
							workspace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[h].SourceBizEntity.Name);
							workspace.Write("]\r\n");
							workspace.Write("Where\r\n");

							// The WHERE clause requires every link point to match its parameter,
							// joined with AND. For points A and B it reads " [A]  = @A AND  [B]  =
							// @B".
							for(int x = 0; x < SysDic.BizEntities[i].DestinationLinks[h].LinkPoints.Count; x++)
							{
								if (x != 0)
								{
									workspace.Write(" AND ");
								}
								workspace.Write(" [");
								workspace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[h].LinkPoints[x].SourceFieldName);
								workspace.Write("]  = @");
								workspace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[h].LinkPoints[x].SourceFieldName);
							}

							if (SysDic.BizEntities[i].DestinationLinks[h].SourceCondition != "")
							{
								workspace.Write("\r\n AND (");
								workspace.EvaluateWrite(ProcessLinkCondition(SysDic.BizEntities[i].DestinationLinks[h].SourceCondition));
								workspace.Write(")\r\n");
							}

							if (SysDic.BizEntities[i].DestinationLinks[h].Ordinal == "One To One" || SysDic.BizEntities[i].DestinationLinks[h].Ordinal == "One To Many")
							{
								workspace.Write(" Order By [ID] Desc ");
							}

							workspace.Write("\r\nReturn\r\n");
							workspace.Write("GO\r\n");
						}
						break;
					}
				}

				workspace.Write("\r\n------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
				workspace.Write("\r\n");

				// For each Detail view of this entity, the loop follows its MasterDetail fields to
				// the master entity. If that entity has a Master view, Get<Link> procedures are
				// written for the master's source links that have "Away" mappings, so detail
				// screens can pull values from their master.
				for(int s = 0; s < SysDic.BizEntities[i].Views.Count; s++)
				{
					if(SysDic.BizEntities[i].Views[s].Type == "Detail")
					{
						for(int k = 0; k < SysDic.BizEntities[i].Fields.Count; k++)
						{
							if (SysDic.BizEntities[i].Fields[k].IsRelational && SysDic.BizEntities[i].Fields[k].RelationType == "MasterDetail")
							{
								for(int m = 0; m < SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views.Count; m++)
								{
									if (SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].Type == "Master")
									{
										for(int h = 0; h < SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks.Count; h++)
										{
											foreach (LinkMapping linkMapping in SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkMappings)
											{
												// Non-Away mappings are skipped. The first Away
												// mapping produces the procedure, and the break at
												// the end of the body stops this link's mapping
												// loop.
												if (linkMapping.Place != "Away")
												{
													continue;
												}

												// Without link points, the procedure joins the
												// master to this detail table and filters on the
												// detail's foreign key equal to @ID. In effect @ID
												// is the master key, and the mapped master columns
												// come back.
												if (SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkPoints.Count == 0)
												{
													workspace.Write("\r\n\r\n");
													workspace.Write("\r\n");
													workspace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Get");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].Name);
													workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
													workspace.Write("drop procedure [dbo].[Get");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].Name);
													workspace.Write("]\r\n");
													workspace.Write("GO\r\n");
													workspace.Write("\r\n");

													workspace.Write("CREATE PROCEDURE Get");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].Name);

													workspace.Write("\r\n\t@ID bigint\r\n");
													workspace.Write("As\r\n");
													workspace.Write("\r\n");
													workspace.Write("Select\r\n");

													// The select list keeps only Away mappings, with
													// Source written as an expression and Destination as
													// the alias. commaCounter is set to 1 after the
													// first column so that later columns get a leading
													// comma.
													int commaCounter = 0;
													for(int x = 0; x < SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkMappings.Count; x++)
													{
														if (SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkMappings[x].Place == "Away")
														{
															if (commaCounter != 0)
															{
																workspace.Write(" , ");
															}
															workspace.Write(" ");
															workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkMappings[x].Source);
															workspace.Write(" As [");
															workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkMappings[x].Destination);
															workspace.Write("]\r\n");

															commaCounter = 1;
														}
													}

													workspace.Write("\r\nFrom [");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
													workspace.Write("] inner join [");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
													workspace.Write("] on [");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
													workspace.Write("].[ID] = [");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
													workspace.Write("].[");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
													workspace.Write("]\r\n");
													workspace.Write("Where [");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
													workspace.Write("].[");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
													workspace.Write("] = @ID\r\n");

													if (SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].SourceCondition != "")
													{
														workspace.Write("\r\nAND (");
														workspace.EvaluateWrite(ProcessLinkCondition(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].SourceCondition));
														workspace.Write(")\r\n");
													}

													workspace.Write("\r\nReturn\r\n");
													workspace.Write("GO\r\n");
												}
												else if(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].Direction == "Bi-Directional")
												{
													workspace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Get");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].Name);
													workspace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
													workspace.Write("drop procedure [dbo].[Get");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].Name);
													workspace.Write("]\r\n");
													workspace.Write("GO\r\n");
													workspace.Write("\r\n");

													workspace.Write("CREATE PROCEDURE Get");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].Name);

													for(int x = 0; x < SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkPoints.Count; x++)
													{
														// Parameters are named after the master entity's
														// link-point fields, found by SourceFieldName, and
														// typed through GetFieldType with each field's
														// DataType and Size. No separator is written between
														// them.
														workspace.Write("\r\n\t\t@");
														workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkPoints[x].SourceFieldName].Name);

                                                        workspace.Write(" ");
														workspace.EvaluateWrite(GetFieldType(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkPoints[x].SourceFieldName].DataType, SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkPoints[x].SourceFieldName].Size));
													}

													workspace.Write("\r\nAs\r\n");

													workspace.Write("\r\n");
													workspace.Write("Select\r\n");

													int commaCounter = 0;
													for(int x = 0; x < SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkMappings.Count; x++)
													{
														if (SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkMappings[x].Place == "Away")
														{
															if (commaCounter != 0)
															{
																workspace.Write(" , ");
															}
															workspace.Write(" ");
															workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkMappings[x].Source);
															workspace.Write(" As [");
															workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkMappings[x].Destination);
															workspace.Write("]\r\n");

															commaCounter = 1;
														}
													}

													workspace.Write("\r\nFrom [");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
													workspace.Write("] inner join [");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
													workspace.Write("] on [");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
													workspace.Write("].[ID] = [");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Name);
													workspace.Write("].[");
													workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
													workspace.Write("]\r\n");

													workspace.Write("Where\r\n");
													// Every link point must match, joined with AND and
													// each qualified by the master table name, for
													// example "[Order].[Code] = @Code".
													for (int n = 0 ; n < SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkPoints.Count ; n++)
													{
														if (n != 0)
														{
															workspace.Write(" AND ");
														}
														workspace.Write("\t[");
														workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
														workspace.Write("].[");
														workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkPoints[n].SourceFieldName].Name);
														workspace.Write("] = @");
														workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkPoints[n].SourceFieldName].Name);
														workspace.Write("\r\n");
													}

													workspace.Write("\r\n");
													// For "One To Many" and "One To One", the rows are
													// narrowed to the highest master ID among those
													// matching the link points. With matching IDs 4, 9
													// and 7, only ID 9 is kept.
													if (SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].Ordinal == "One To Many" || SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].Ordinal == "One To One")
													{
														workspace.Write("\r\n\tAND [");
														workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
														workspace.Write("].[ID] in (Select Max([");
														workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
														workspace.Write("].[ID]) From [");
														workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
														workspace.Write("] Where ");
														for (int n = 0 ; n < SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkPoints.Count ; n++)
														{
															if (n != 0)
															{
																workspace.Write(" AND ");
															}
															workspace.Write("[");
															workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkPoints[n].SourceFieldName].Name);
															workspace.Write("] = @");
															workspace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].LinkPoints[n].SourceFieldName].Name);
														}
														workspace.Write(")\r\n");
													}

													workspace.Write("\r\n\r\n");

													// The optional SourceCondition is processed by
													// ProcessLinkCondition and ANDed last, after the
													// link-point filter and the newest-row restriction.
													if (SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].SourceCondition != "")
													{
														workspace.Write("\r\n AND (");
														workspace.EvaluateWrite(ProcessLinkCondition(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.SourceLinks[h].SourceCondition));
														workspace.Write(")\r\n");
													}

													workspace.Write("\r\n\r\n");
													workspace.Write("Return\r\n");
													workspace.Write("GO\r\n");
												}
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

			// The file is only complete after Close. Everything above writes into the workspace,
			// and nothing in this method reads the file back.
			workspace.Close();
		}
	}



}
