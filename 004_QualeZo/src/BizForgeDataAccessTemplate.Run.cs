/*
 * Run writes one C# source file per business entity in SysDic, each holding a class BL<Entity> in
 * namespace BLProvider whose methods forward to stored procedures through DPLayer.Get. For each
 * entity it walks the form views, commands, fields and links tied to that entity and appends text
 * in a fixed order: Add, Edit and Delete per data view, then custom commands, validators, a delete
 * guard, populate, tree, search, lookup, attach, link, detail, permission and print methods. Most
 * calls pass parallel arrays of parameter names, SqlDbTypes and sizes that must agree index for
 * index. Name lists skip methods already written, since a repeated signature would not compile.
 */
using System;
using System.Collections;
using System.Data;
using CodeModifierLib;

namespace QualeZo
{
	public partial class BizForgeDataAccessTemplate
	{
		/// <summary>
		/// Every entity gets a file even when no view, field or link refers to it, because the
		/// using lines, class header, ValidateDelete, GetPopulate, GetPopulateDetail and the two
		/// permission methods are written unconditionally. A WorkSpace is opened, filled and closed
		/// inside a single pass of the entity loop, so only one output file is open at a time.
		/// </summary>
		public void Run(string generation_path_to_go)
		{ 
			// A backslash is appended so the entity file name can be joined directly; a folder
			// named out yields out\BLCustomer.cs for an entity named Customer.
			generation_path_to_go = generation_path_to_go+"\\";

			WorkSpace ws;
			
			// arrNames holds the field names that already received a method in the current
			// section. It is cleared per entity and again before the GetAll section, so each
			// section deduplicates only against itself.
			System.Collections.ArrayList arrNames = new System.Collections.ArrayList();

			for(int j=0;j<SysDic.BizEntities.Count;j++)
			{
				
				// Clearing here keeps names recorded for the previous entity from suppressing
				// validators in this entity's file.
				arrNames.Clear();
				// The file name is BL plus the entity name, the same text written below as the
				// class name, so file and class stay paired one to one.
				ws = new WorkSpace(generation_path_to_go+"BL"+SysDic.BizEntities[j].Name+".cs");
				ws.Write("using System;\r\n");
				ws.Write("using System.Data;\r\n");
				ws.Write("using System.Data.SqlClient;\r\n");
				ws.Write("using DataAccessProvider;\r\n");
				ws.Write("namespace BLProvider\r\n");
				ws.Write("{\r\n");
				// Write is given literal C# text, while EvaluateWrite is given values from the
				// model such as names, sizes and indexes; the generated source is the plain
				// concatenation of both in call order.
				ws.Write("\tpublic class BL");
				ws.EvaluateWrite(SysDic.BizEntities[j].Name);
				ws.Write("\r\n\t{\r\n");

				// This pass finds every Data, Structure or Master view bound to the current entity
				// across all forms, matched by ID; each match yields its own Add, Edit and Delete
				// methods named after the view.
				for(int q=0;q<SysDic.Forms.Count;q++)
				{
					for(int w=0;w<SysDic.Forms[q].Views.Count;w++)
					{
						if(SysDic.Forms[q].Views[w].Type == "Data" || SysDic.Forms[q].Views[w].Type == "Structure" || SysDic.Forms[q].Views[w].Type =="Master")
						{
							if(SysDic.Forms[q].Views[w].ViewBizEntity.ID==SysDic.BizEntities[j].ID)
							{
								// The three flags only decide where each method's parameter list
								// comes from: a declared command of that kind, or the view's own
								// fields. Add, Edit and Delete methods are written for the view
								// whatever the flags hold.
								int isAdd=0; int isEdit = 0; int isDelete = 0;
								// Every command of the view is scanned; a command of any other
								// type, such as Others, leaves the flags as they are, and a second
								// command of the same type just sets the flag to 1 again.
								for(int p =0; p<SysDic.Forms[q].Views[w].Commands.Count;p++)
								{
									if(SysDic.Forms[q].Views[w].Commands[p].Type=="AddCommand")
										isAdd =1;
									else if(SysDic.Forms[q].Views[w].Commands[p].Type=="EditCommand")
										isEdit =1;
									else if(SysDic.Forms[q].Views[w].Commands[p].Type=="DeleteCommand")
										isDelete =1;
								}
				//Add Method
					ws.Write("\r\n\t\tpublic DataSet Add");
					// The method is Add plus the view name and takes its values as params
					// object[]; callers must pass them in the same order as the paramNames array
					// written further down.
					ws.EvaluateWrite(SysDic.Forms[q].Views[w].Name);
					ws.Write("(params object[] paramValues)\r\n");											
					ws.Write("\t\t{\r\n");
					ws.Write("\t\t\tDataSet ds = new DataSet();\r\n");
					// The paramTypes, paramSizes and paramNames arrays are written in three
					// separate passes that walk the same lists in the same order, so element k of
					// each describes the same stored-procedure parameter. Changing the selection
					// rule in one pass without the matching change in the other two shifts every
					// later parameter out of line.
					ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{\r\n");
		
					if(isAdd ==1)
					{
						// All AddCommand entries are walked in the three array passes, while the
						// dp.Get call further down uses only the first one's name.
						for(int i=0;i<SysDic.Forms[q].Views[w].Commands.Count;i++)
						{
							if(SysDic.Forms[q].Views[w].Commands[i].Type=="AddCommand")
							{
								// The separator is written before every element but the first, so
								// parameters A and B produce SqlDbType.X and then a line starting
								// with a comma for SqlDbType.Y.
								for(int j2=0;j2<SysDic.Forms[q].Views[w].Commands[i].Parameters.Count;j2++)
								{
									// Fixed names are tested first and case-sensitively: ID,
									// UserId, PermissionId and ParentID map to BigInt and
									// DetailXml to NText. Only other names are looked up by name
									// in the view's Fields collection, so each such BizFieldName
									// has to exist among the view's fields.
									if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="ID")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.BigInt\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="UserId")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.BigInt\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="PermissionId")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.BigInt\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="DetailXml")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.NText\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="ParentID")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.BigInt\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Fields[SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName].IsRelational)
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.BigInt\r\n");
									}
									else
									{
										// The model type picks the SqlDbType: String to NVarChar,
										// Integer to Int, Float to Float, SmallInteger to
										// SmallInt, BigInteger to BigInt, bit in lower case to
										// Bit, DateTime, Date and Time all to DateTime, and Image
										// to Image.
										switch(SysDic.Forms[q].Views[w].Fields[SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName].DataType)
										{
											case "String":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.NVarChar\r\n");
											break;
										
											case "Integer":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.Int\r\n");
												break;
										case "Float":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.Float\r\n");
												break;
										case "SmallInteger":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.SmallInt\r\n");
											break;
										case "BigInteger":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.BigInt\r\n");
											break;
										case "bit":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.Bit\r\n");
											break;
										case "DateTime":
										case "Date":
										case "Time":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.DateTime\r\n");
											break;
										case "Image":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.Image\r\n");
										break;
										}
									}
								}
							}
						}
					}
					else
					{
						// Without an AddCommand the parameter list is every view field in its
						// stored order; relational fields become BigInt and the rest take whatever
						// text GetFieldDataType returns for their DataType, joined by a bare
						// comma.
						for(int j2=0;j2<SysDic.Forms[q].Views[w].Fields.Count;j2++)
						{
							if(SysDic.Forms[q].Views[w].Fields[j2].IsRelational)
							{
								if(j2 !=0)
									ws.Write(",");
								ws.Write("SqlDbType.BigInt\r\n");
							}
							else
							{
								if(j2 !=0)
									ws.Write(",");					
								ws.EvaluateWrite(GetFieldDataType(SysDic.Forms[q].Views[w].Fields[j2].DataType));
							}
						}
						// A Master view gets one extra trailing NText entry, matched by the
						// @DetailXml name that the names pass appends in the same position.
						if(SysDic.Forms[q].Views[w].Type == "Master")
						{
							ws.Write(",SqlDbType.NText");
						}
						else if(SysDic.Forms[q].Views[w].Type == "Structure")
						{
							// A Structure view gets an extra trailing BigInt for @ParentID unless
							// one of its fields is a LookUp relation back to the view's own
							// entity; in that case the self-referencing field is already among the
							// listed fields. A Category view with a LookUp field to Category
							// therefore writes nothing extra.
							int structure =0;
							for(int i=0;i<SysDic.Forms[q].Views[w].Fields.Count;i++)
							{
								if(SysDic.Forms[q].Views[w].Fields[i].IsRelational && SysDic.Forms[q].Views[w].Fields[i].RelationType == "LookUp" && SysDic.Forms[q].Views[w].Fields[i].RelatedBizEntity.ID == SysDic.Forms[q].Views[w].ViewBizEntity.ID)
								{
									structure =1;
									break;
								}
							}
						   if(structure != 1)
							{
								ws.Write("\r\n\t\t\t\t,SqlDbType.BigInt\r\n");
							}
						}
					}
					// The closing brace of the types array is written in every case, so an
					// AddCommand with no parameters still yields an empty but valid array.
					ws.Write("\r\n\t\t\t\t};\r\n");
					ws.Write("\t\t\tint[] paramSizes = new int[]{\r\n");
					// Sizes mirror the type pass element for element: the fixed names, relational
					// fields and non-string types write 0, and only a String field writes its
					// model Size, so a String of Size 50 writes 50.
					if(isAdd ==1)
					{
						for(int i=0;i<SysDic.Forms[q].Views[w].Commands.Count;i++)
						{
							if(SysDic.Forms[q].Views[w].Commands[i].Type=="AddCommand")
							{
								for(int j2=0;j2<SysDic.Forms[q].Views[w].Commands[i].Parameters.Count;j2++)
								{
									if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="ID")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="UserId")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="PermissionId")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="DetailXml")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="ParentID")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Fields[SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName].IsRelational)
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else
									{
										switch(SysDic.Forms[q].Views[w].Fields[SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName].DataType)
										{
											case "String":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" ");
												// This branch writes the Size with no line break
												// after it, unlike the other branches; the next
												// element's separator simply follows on the same
												// line.
												ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName].Size);
											break;
										
											case "Integer":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
												break;
										case "Float":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
												break;
										case "SmallInteger":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											break;
										case "BigInteger":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											break;
										case "bit":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											break;
										case "DateTime":
										case "Date":
										case "Time":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											break;
										case "Image":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											break;
										}
									}
								}
							}
						}
					}
					else
					{
						// In the field-based branch every non-relational field writes its Size
						// whatever its type, whereas the command branch writes 0 for every
						// non-string type.
						for(int j2=0;j2<SysDic.Forms[q].Views[w].Fields.Count;j2++)
						{
							if(SysDic.Forms[q].Views[w].Fields[j2].IsRelational)
							{
								if(j2 !=0)
									ws.Write(",");
								ws.Write("0\r\n");
							}
							else
							{
								if(j2 !=0)
									ws.Write(",");					
								ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[j2].Size);
							}
						}
						// This trailing 0 pairs with the NText entry for @DetailXml written in the
						// types pass.
						if(SysDic.Forms[q].Views[w].Type == "Master")
						{
							ws.Write(",0");						
						}
						else if(SysDic.Forms[q].Views[w].Type == "Structure")
						{
							// This repeats the self-referencing LookUp test of the types pass;
							// both tests read the same fields, so the extra ParentID size appears
							// exactly when its type does.
							int structure =0;
							for(int i=0;i<SysDic.Forms[q].Views[w].Fields.Count;i++)
							{
								if(SysDic.Forms[q].Views[w].Fields[i].IsRelational && SysDic.Forms[q].Views[w].Fields[i].RelationType == "LookUp" && SysDic.Forms[q].Views[w].Fields[i].RelatedBizEntity.ID == SysDic.Forms[q].Views[w].ViewBizEntity.ID)
								{
									structure =1;
									break;
								}
							}
						   if(structure != 1)
							{
								ws.Write("\r\n\t\t\t\t,0\r\n");
							}
						}
					}
					ws.Write("\r\n\t\t\t\t\t         };\r\n");
			
					ws.Write("\t\t\tstring[] paramNames = new string[]{\r\n");
					// With an AddCommand the parameter names are written exactly as stored, with
					// no @ added, while the field-based branch below prefixes each field name with
					// @.
					if(isAdd ==1)
					{
						for(int i=0;i<SysDic.Forms[q].Views[w].Commands.Count;i++)
						{
							if(SysDic.Forms[q].Views[w].Commands[i].Type=="AddCommand")
							{
								for(int j2=0;j2<SysDic.Forms[q].Views[w].Commands[i].Parameters.Count;j2++)
								{
									if(j2!=0)
										ws.Write(" , ");
									ws.Write("\"");
									ws.EvaluateWrite(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].Name);
									ws.Write("\"\r\n");
								}
							}
						}
					}
					else
					{
						for(int j2=0;j2<SysDic.Forms[q].Views[w].Fields.Count;j2++)
						{
							if(j2 !=0)
								ws.Write(",");
							ws.Write("\"@");
							ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[j2].Name);
							ws.Write("\"\r\n");
						}
						// The @DetailXml and @ParentID names close the list in the same positions
						// where the two earlier passes wrote their extra type and size.
						if(SysDic.Forms[q].Views[w].Type == "Master")
						{
							ws.Write(",\"@DetailXml\"");						
						}
						else if(SysDic.Forms[q].Views[w].Type == "Structure")
						{
							int structure =0;
							for(int i=0;i<SysDic.Forms[q].Views[w].Fields.Count;i++)
							{
								if(SysDic.Forms[q].Views[w].Fields[i].IsRelational && SysDic.Forms[q].Views[w].Fields[i].RelationType == "LookUp" && SysDic.Forms[q].Views[w].Fields[i].RelatedBizEntity.ID == SysDic.Forms[q].Views[w].ViewBizEntity.ID)
								{
									structure =1;
									break;
								}
							}
						   if(structure != 1)
							{
								ws.Write("\r\n\t\t\t\t,\"@ParentID\"\r\n");
							}
						}
					}
					ws.Write("\r\n\t\t\t\t\t         \t  };\r\n");

					ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
					// The procedure name is the first AddCommand's Name when one exists, otherwise
					// Add plus the view name; the second argument is the literal ErrorMessages in
					// every Add, Edit and Delete method.
					if(isAdd == 1)
					{
						for(int i=0;i<SysDic.Forms[q].Views[w].Commands.Count;i++)
						{
							if(SysDic.Forms[q].Views[w].Commands[i].Type=="AddCommand")
							{
								ws.Write("\r\n\t\t\tds = dp.Get(\"");
								ws.EvaluateWrite(SysDic.Forms[q].Views[w].Commands[i].Name);
								ws.Write("\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
								// The break keeps a single dp.Get line even when the view holds
								// several AddCommands.
								break;
							}
						}
					}
					else
					{
						ws.Write("\r\n\t\t\tds = dp.Get(\"Add");
						ws.EvaluateWrite(SysDic.Forms[q].Views[w].Name);
						ws.Write("\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
					}
					ws.Write("\r\n");
					ws.Write("\r\n");
					// The generated method returns whatever DataSet dp.Get produced; the DataSet
					// created at the top of the body is replaced by that result.
					ws.Write("\t\t\treturn ds;\r\n");
					ws.Write("\t\t}\r\n");								
					//end add

					//IsEdit
					ws.Write("\t\tpublic DataSet Edit");
					ws.EvaluateWrite(SysDic.Forms[q].Views[w].Name);
					ws.Write("(params object[] paramValues)\r\n");
					ws.Write("\t\t{\r\n");
					ws.Write("\r\n");
					ws.Write("\t\t\tDataSet ds = new DataSet();\r\n");
					ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{\r\n");
					// Edit follows the Add pattern with EditCommand, but its field-based branch
					// differs: it starts with an @ID BigInt and adds no ParentID step for
					// Structure views.
					if(isEdit ==1)
					{
						for(int i=0;i<SysDic.Forms[q].Views[w].Commands.Count;i++)
						{
							if(SysDic.Forms[q].Views[w].Commands[i].Type=="EditCommand")
							{
								for(int j2=0;j2<SysDic.Forms[q].Views[w].Commands[i].Parameters.Count;j2++)
								{
									if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="ID")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.BigInt\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="UserId")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.BigInt\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="PermissionId")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.BigInt\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="DetailXml")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.NText\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="ParentID")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.BigInt\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Fields[SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName].IsRelational)
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.BigInt\r\n");
									}
									else
									{
										switch(SysDic.Forms[q].Views[w].Fields[SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName].DataType)
										{
											case "String":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.NVarChar\r\n");
											break;
										
											case "Integer":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.Int\r\n");
												break;
										case "Float":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.Float\r\n");
												break;
										case "SmallInteger":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.SmallInt\r\n");
											break;
										case "BigInteger":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.BigInt\r\n");
											break;
										case "bit":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.Bit\r\n");
											break;
										case "DateTime":
										case "Date":
										case "Time":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.DateTime\r\n");
											break;
										case "Image":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.Image\r\n");
										break;
										}
									}
								}
							}
						}
					}
					else
					{
						// The leading BigInt belongs to @ID, written first in the names pass, so
						// every field entry after it is prefixed with a comma and no index test is
						// needed.
						ws.Write("\r\nSqlDbType.BigInt\r\n");
						for(int j2=0;j2<SysDic.Forms[q].Views[w].Fields.Count;j2++)
						{
							if(SysDic.Forms[q].Views[w].Fields[j2].IsRelational)
							{
								ws.Write("\r\n,SqlDbType.BigInt\r\n");
							}
							else
							{
								ws.Write("\r\n,");
								ws.EvaluateWrite(GetFieldDataType(SysDic.Forms[q].Views[w].Fields[j2].DataType));
							}
						}
						// Master again appends NText for @DetailXml; in Edit a Structure view gets
						// nothing extra.
						if(SysDic.Forms[q].Views[w].Type == "Master")
						{
							ws.Write(",SqlDbType.NText");
						}
					}
					ws.Write("\r\n};\r\n");
					ws.Write("\t\t\tint[] paramSizes = new int[]{\r\n");
					// The sizes pass for Edit uses the same rules as for Add: 0 for the fixed
					// names, relational fields and non-string types, and the model Size for String
					// fields.
					if(isEdit ==1)
					{
						for(int i=0;i<SysDic.Forms[q].Views[w].Commands.Count;i++)
						{
							if(SysDic.Forms[q].Views[w].Commands[i].Type=="EditCommand")
							{
								for(int j2=0;j2<SysDic.Forms[q].Views[w].Commands[i].Parameters.Count;j2++)
								{
									if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="ID")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="UserId")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="PermissionId")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="DetailXml")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="ParentID")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Fields[SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName].IsRelational)
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else
									{
										switch(SysDic.Forms[q].Views[w].Fields[SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName].DataType)
										{
											case "String":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" ");
												ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName].Size);
											break;
										
											case "Integer":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
												break;
										case "Float":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
												break;
										case "SmallInteger":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											break;
										case "BigInteger":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											break;
										case "bit":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											break;
										case "DateTime":
										case "Date":
										case "Time":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											break;
										case "Image":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											break;
										}
									}
								}
							}
						}
					}
					else
					{
						// This leading 0 is the size for @ID and keeps the field sizes aligned
						// with the types written above.
						ws.Write("\r\n0\r\n");
						for(int j2=0;j2<SysDic.Forms[q].Views[w].Fields.Count;j2++)
						{
							if(SysDic.Forms[q].Views[w].Fields[j2].IsRelational)
							{
								ws.Write("\r\n,0\r\n");
							}
							else
							{
								ws.Write("\r\n,");
								ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[j2].Size);
							}
						}
						if(SysDic.Forms[q].Views[w].Type == "Master")
						{
							ws.Write(",0");						
						}
					}
					ws.Write("\r\n\t\t\t\t\t         };\r\n");
			
					ws.Write("\t\t\tstring[] paramNames = new string[]{\r\n");
					if(isEdit ==1)
					{
						for(int i=0;i<SysDic.Forms[q].Views[w].Commands.Count;i++)
						{
							if(SysDic.Forms[q].Views[w].Commands[i].Type=="EditCommand")
							{
								for(int j2=0;j2<SysDic.Forms[q].Views[w].Commands[i].Parameters.Count;j2++)
								{
									if(j2!=0)
										ws.Write(" , ");
									ws.Write("\"");
									ws.EvaluateWrite(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].Name);
									ws.Write("\"\r\n");
								}
							}
						}
					}
					else
					{
						// For a view with fields A and B the names come out as @ID, @A and @B,
						// followed by @DetailXml when the view is a Master view.
						ws.Write("\r\n\"@ID\"\r\n");
						for(int j2=0;j2<SysDic.Forms[q].Views[w].Fields.Count;j2++)
						{
							ws.Write("\r\n,\"@");
							ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[j2].Name);
							ws.Write("\"\r\n");
						}
						if(SysDic.Forms[q].Views[w].Type == "Master")
						{
							ws.Write(",\"@DetailXml\"");						
						}
				
					}

					ws.Write("\r\n\t\t\t\t\t         \t  };\r\n");

					ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
					// As in Add, the first EditCommand's Name is the procedure name when one
					// exists, otherwise Edit plus the view name.
					if(isEdit ==1)
					{
						for(int i=0;i<SysDic.Forms[q].Views[w].Commands.Count;i++)
						{
							if(SysDic.Forms[q].Views[w].Commands[i].Type=="EditCommand")
							{
								ws.Write("\r\n\t\t\tds = dp.Get(\"");
								ws.EvaluateWrite(SysDic.Forms[q].Views[w].Commands[i].Name);
								ws.Write("\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
								break;
							}
						}
						
					}
					else
					{
						ws.Write("\r\n\r\n");
						ws.Write("\t\t\tds = dp.Get(\"Edit");
						ws.EvaluateWrite(SysDic.Forms[q].Views[w].Name);
						ws.Write("\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
					}

					ws.Write("\r\n");
					ws.Write("\r\n");
					ws.Write("\t\t\treturn ds;\r\n");
					ws.Write("\t\t\t\t\t\r\n");
					ws.Write("\t\t}\r\n");
					//end Edit
					//is Delete
					ws.Write("\t\tpublic DataSet Delete");
					ws.EvaluateWrite(SysDic.Forms[q].Views[w].Name);
					ws.Write("(params object[] paramValues)\r\n");
					ws.Write("\t\t{\r\n");
					ws.Write("\t\t\tDataSet ds = new DataSet();\r\n");
					ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{\r\n");
					// Delete uses the DeleteCommand's parameters when one exists; otherwise the
					// whole list is a single @ID of type BigInt and size 0, whatever fields the
					// view holds.
					if(isDelete ==1)
					{
						for(int i=0;i<SysDic.Forms[q].Views[w].Commands.Count;i++)
						{
							if(SysDic.Forms[q].Views[w].Commands[i].Type=="DeleteCommand")
							{
								for(int j2=0;j2<SysDic.Forms[q].Views[w].Commands[i].Parameters.Count;j2++)
								{
									if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="ID")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.BigInt\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="UserId")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.BigInt\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="PermissionId")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.BigInt\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="DetailXml")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.NText\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="ParentID")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.BigInt\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Fields[SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName].IsRelational)
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" SqlDbType.BigInt\r\n");
									}
									else
									{
										switch(SysDic.Forms[q].Views[w].Fields[SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName].DataType)
										{
											case "String":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.NVarChar\r\n");
											break;
										
											case "Integer":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.Int\r\n");
												break;
										case "Float":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.Float\r\n");
												break;
										case "SmallInteger":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.SmallInt\r\n");
											break;
										case "BigInteger":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.BigInt\r\n");
											break;
										case "bit":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.Bit\r\n");
											break;
										case "DateTime":
										case "Date":
										case "Time":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.DateTime\r\n");
											break;
										case "Image":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.Image\r\n");
										break;
										}
									}
								}
							}
						}
					}
					else
					{
						// The single BigInt here matches the 0 size and the @ID name written by
						// the other two passes of the field-less branch.
						ws.Write("\r\nSqlDbType.BigInt\r\n");
					}
					ws.Write("\r\n};\r\n");
					ws.Write("\t\t\tint[] paramSizes = new int[]{\r\n");
					if(isDelete ==1)
					{
						for(int i=0;i<SysDic.Forms[q].Views[w].Commands.Count;i++)
						{
							if(SysDic.Forms[q].Views[w].Commands[i].Type=="DeleteCommand")
							{
								for(int j2=0;j2<SysDic.Forms[q].Views[w].Commands[i].Parameters.Count;j2++)
								{
									if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="ID")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="UserId")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="PermissionId")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="DetailXml")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="ParentID")
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else if(SysDic.Forms[q].Views[w].Fields[SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName].IsRelational)
									{
										if(j2!=0)
											ws.Write(" , ");
										ws.Write(" 0\r\n");
									}
									else
									{
										switch(SysDic.Forms[q].Views[w].Fields[SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName].DataType)
										{
											case "String":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" ");
												ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName].Size);
											break;
										
											case "Integer":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
												break;
										case "Float":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
												break;
										case "SmallInteger":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											break;
										case "BigInteger":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											break;
										case "bit":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											break;
										case "DateTime":
										case "Date":
										case "Time":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											break;
										case "Image":
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											break;
										}
									}
								}
							}
						}
					}
					else
					{
						ws.Write("\r\n0\r\n");
					}
					ws.Write("\r\n};\r\n");
					ws.Write("\t\t\tstring[] paramNames = new string[]{\r\n");
					if(isDelete ==1)
					{
						for(int i=0;i<SysDic.Forms[q].Views[w].Commands.Count;i++)
						{
							if(SysDic.Forms[q].Views[w].Commands[i].Type=="DeleteCommand")
							{
								for(int j2=0;j2<SysDic.Forms[q].Views[w].Commands[i].Parameters.Count;j2++)
								{
									// The separator here is a bare comma instead of " , "; both
									// yield valid array syntax in the generated code.
									if(j2!=0)
										ws.Write(",");
									ws.Write("\"");
									ws.EvaluateWrite(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].Name);
									ws.Write("\"\r\n");
								}
							}
						}
					}
					else
					{
						ws.Write("\r\n\"@ID\"\r\n");
				
					}

					ws.Write("\r\n};\r\n");

					ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
					// The procedure name is the first DeleteCommand's Name when one exists,
					// otherwise Delete plus the view name.
					if(isDelete == 1)
					{
						for(int i=0;i<SysDic.Forms[q].Views[w].Commands.Count;i++)
						{
							if(SysDic.Forms[q].Views[w].Commands[i].Type=="DeleteCommand")
							{
								ws.Write("\r\n\t\t\tds = dp.Get(\"");
								ws.EvaluateWrite(SysDic.Forms[q].Views[w].Commands[i].Name);
								ws.Write("\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
								break;
							}
						}
						
					}
					else
					{
						ws.Write("\r\n\t\t\tds = dp.Get(\"Delete");
						ws.EvaluateWrite(SysDic.Forms[q].Views[w].Name);
						ws.Write("\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
					}

					ws.Write("\r\n");
					ws.Write("\r\n");
					ws.Write("\r\n");
					ws.Write("\t\t\treturn ds;\r\n");
					ws.Write("\t\t}\r\n");
					//end Delete



							}				
						}
					}
				} // End For loop

				ws.Write("\r\n\r\n");

				ws.Write("\r\n");
				// A second pass over the forms writes one method per command of type Others in
				// Data, Master, Search or Structure views of this entity; Search views are
				// included here though the Add, Edit and Delete pass left them out. Each method is
				// named after the command itself.
				for(int q=0;q<SysDic.Forms.Count;q++)
				{
					for(int w=0;w<SysDic.Forms[q].Views.Count;w++)
					{
						if(SysDic.Forms[q].Views[w].Type == "Data" || SysDic.Forms[q].Views[w].Type == "Master" || SysDic.Forms[q].Views[w].Type == "Search" || SysDic.Forms[q].Views[w].Type == "Structure")
						{
							if(SysDic.Forms[q].Views[w].ViewBizEntity.ID == SysDic.BizEntities[j].ID)
							{
								for(int i=0;i<SysDic.Forms[q].Views[w].Commands.Count;i++)
								{
									if(SysDic.Forms[q].Views[w].Commands[i].Type=="Others")
									{
										ws.Write("\r\n\t\t\tpublic DataSet ");
										ws.EvaluateWrite(SysDic.Forms[q].Views[w].Commands[i].Name);
										ws.Write("(");
										// A command with no parameters gets an empty parameter
										// list, none of the three arrays, and a body that calls
										// the two-argument dp.Get.
										if(SysDic.Forms[q].Views[w].Commands[i].Parameters.Count>0)
										{
											ws.Write("params object[] paramValues");
										}
										ws.Write(")\r\n");											
										ws.Write("\t\t{\r\n");
										ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
										for(int j2=0;j2< SysDic.Forms[q].Views[w].Commands[i].Parameters.Count;j2++)
										{
											// The array header is written on the first loop pass,
											// so it only appears when there is at least one
											// parameter; the closing brace below is guarded by the
											// same count test.
											if(j2==0)
												ws.Write("\tstring[] paramNames = new string[]{");
											if(j2!= 0)
												ws.Write(",");
											ws.Write("\t\"");
											ws.EvaluateWrite(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].Name);
											ws.Write("\"");
											
										}
										if(SysDic.Forms[q].Views[w].Commands[i].Parameters.Count>0)
										{
											ws.Write("\r\n};\r\n");
										}
										ws.Write("\r\n\r\n");

										ws.Write("\r\n");
										for(int j2 = 0;j2< SysDic.Forms[q].Views[w].Commands[i].Parameters.Count;j2++)
										{
											if(j2 == 0)
												ws.Write("\tSqlDbType[] paramTypes = new SqlDbType[]{");
											// Type selection for Others commands has no
											// IsRelational test: any parameter outside the fixed
											// names takes GetFieldDataType of the view field named
											// by its BizFieldName, so a relational field gets the
											// type of its declared DataType, not BigInt.
											if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="ID")
											{
												if(j2!=0)
													ws.Write(",");
												ws.Write("\tSqlDbType.BigInt\r\n");
											}
											else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="UserId")
											{
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.BigInt\r\n");
											}
											else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="PermissionId")
											{
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.BigInt\r\n");
											}
											else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="DetailXml")
											{
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.NText\r\n");
											}
											else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="ParentID")
											{
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" SqlDbType.BigInt\r\n");
											}
											else
											{
												if(j2!= 0)
													ws.Write(",");
												ws.Write("\t");
												ws.EvaluateWrite(GetFieldDataType(SysDic.Forms[q].Views[w].Fields[SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName].DataType));

											}
											ws.Write("\r\n\t\t\t\r\n");
											
										}
										if(SysDic.Forms[q].Views[w].Commands[i].Parameters.Count>0)
										{
											ws.Write("\r\n};\r\n");
										}
										ws.Write("\r\n\r\n");
										for(int j2=0;j2< SysDic.Forms[q].Views[w].Commands[i].Parameters.Count;j2++)
										{
											if(j2==0)
												ws.Write("\tint[] paramSizes = new int[]{");
											// Sizes here give 0 to the fixed names and the field's
											// Size to every other parameter, whatever its type.
											if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="ID")
											{
												if(j2!=0)
													ws.Write(",");
												ws.Write("0\r\n");
											}
											else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="UserId")
											{
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											}
											else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="PermissionId")
											{
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											}
											else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="DetailXml")
											{
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											}
											else if(SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName=="ParentID")
											{
												if(j2!=0)
													ws.Write(" , ");
												ws.Write(" 0\r\n");
											}
											else
											{
												if(j2!= 0)
													ws.Write(",");
												ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[SysDic.Forms[q].Views[w].Commands[i].Parameters[j2].BizFieldName].Size);
											}
											
											ws.Write("\r\n\t\t\t\t    \r\n");

											
										}
													
										if(SysDic.Forms[q].Views[w].Commands[i].Parameters.Count>0)
										{
											ws.Write("\r\n};\r\n");
										}
										// Unlike Add, Edit and Delete, which pass ErrorMessages,
										// custom commands pass the entity name as the table name
										// and the command's Name as the procedure name.
										ws.Write("\r\n\t\tstring tableName = \"");
										ws.EvaluateWrite(SysDic.BizEntities[j].Name);
										ws.Write("\";\r\n");

										ws.Write("\t\tstring SPName = \"");
										ws.EvaluateWrite(SysDic.Forms[q].Views[w].Commands[i].Name);
										ws.Write("\";\r\n");
						
										// The call form follows the signature written above:
										// parameterless commands have no paramValues to pass.
										if(SysDic.Forms[q].Views[w].Commands[i].Parameters.Count>0)
										{
											ws.Write("\r\n\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
										}
										else
										{
											ws.Write("\r\n\t\t\treturn(dp.Get(SPName,tableName));\r\n");									
										}
										ws.Write("\r\n\r\n");
										ws.Write("\t\t}\r\n");

									}
								}

							}
						}
					}
				}
				ws.Write("\r\n\r\n");

				
				
				ws.Write("\r\n");
				// One ValidateBy method is written per entity field that is relational or has one
				// of the types handled below; fields of other types, such as bit, DateTime or
				// Image, get none.
				for(int y=0;y<SysDic.BizEntities[j].Fields.Count;y++)
				{
					if(SysDic.BizEntities[j].Fields[y].IsRelational)
					{
						// Only relational names are deduplicated through arrNames. The generated
						// validator takes an int and returns false only for -1.
						if(!arrNames.Contains(SysDic.BizEntities[j].Fields[y].Name))
						{
							ws.Write("\r\n\t\tpublic bool ValidateBy");
							ws.EvaluateWrite(SysDic.BizEntities[j].Fields[y].Name);
							ws.Write("(int Value)\r\n");											
							ws.Write("\t\t{\r\n");
							ws.Write("\t\t\tif (Value == -1)\r\n");
							ws.Write("\t\t\t\treturn false;\r\n");
							ws.Write("\t\t\telse\r\n");
							ws.Write("\t\t\t\treturn true;\r\n");
							ws.Write("\t\t}\r\n");
							arrNames.Add(SysDic.BizEntities[j].Fields[y].Name);
						}
					}
					else
					{
						switch(SysDic.BizEntities[j].Fields[y].DataType)
						{
							case "Integer":
							case "BigInteger":
							case "SmallInteger":
							case "Float":
								ws.Write("\r\n\t\tpublic bool ValidateBy");
								ws.EvaluateWrite(SysDic.BizEntities[j].Fields[y].Name);
								ws.Write("(string Value)\r\n");											
								ws.Write("\t\t{\r\n");
								ws.Write("\t\t\ttry\r\n");											
								ws.Write("\t\t\t{\r\n");
								// #NM in the field's Description makes the empty string valid
								// before any parsing; without it an empty value fails, because
								// Parse throws and the catch returns false.
								if(SysDic.BizEntities[j].Fields[y].Description.IndexOf("#NM") != -1)
								{
									ws.Write("\r\n\t\t\t\tif(Value == \"\")\r\n");
									ws.Write("\t\t\t\t{return true;}\r\n");
								}
								ws.Write("\r\n\t\t\t\tSystem.");
								// GetSystemDataType supplies the type name written between System.
								// and .Parse, so the generated check accepts exactly what that
								// type's Parse accepts.
								ws.EvaluateWrite(GetSystemDataType(SysDic.BizEntities[j].Fields[y].DataType));
								ws.Write(".Parse(Value);\r\n");
								ws.Write("\t\t\t\treturn true;\r\n");
								ws.Write("\t\t\t}\r\n");
								ws.Write("\t\t\tcatch\r\n");
								ws.Write("\t\t\t{\r\n");
								ws.Write("\t\t\t\treturn false;\r\n");
								ws.Write("\t\t\t}\r\n");
								ws.Write("\t\t}\r\n");
								break;
							case "String":
									ws.Write("\r\n\t\tpublic bool ValidateBy");
									ws.EvaluateWrite(SysDic.BizEntities[j].Fields[y].Name);
									ws.Write("(string Value)\r\n");											
									ws.Write("\t\t{\r\n");
									if(SysDic.BizEntities[j].Fields[y].Description.IndexOf("#NM") != -1)
									{
										ws.Write("\r\n\t\t\t\tif(Value == \"\")\r\n");
										ws.Write("\t\t\t\t{return true;}\r\n");
									}
									// String validation bounds only the length: with Size 50 a
									// value of 50 characters passes and one of 51 fails.
									ws.Write("\r\n\t\t\tif (Value.Length <= ");
									ws.EvaluateWrite(SysDic.BizEntities[j].Fields[y].Size);
									ws.Write(")\r\n");
									ws.Write("\t\t\t\treturn true;\r\n");
									ws.Write("\t\t\telse\r\n");
									ws.Write("\t\t\t\treturn false;\r\n");
									ws.Write("\t\t}\r\n");
								
								break;
						}
					}
				}
					// ValidateDelete plus the entity name is written for every entity. It calls
					// Get<Field>From<Other> for each other entity holding a relational field that
					// points here, MasterDetail relations excepted, and returns false at the first
					// call that returns rows; with no such fields it returns true.
					ws.Write("\r\n\t\tpublic bool ValidateDelete");
					ws.EvaluateWrite(SysDic.BizEntities[j].Name);
					ws.Write("(params object[] ID)\r\n");		
					ws.Write("\t\t{\r\n");
					ws.Write("\t\t\tDataSet ds = new DataSet();\r\n");
					ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
					ws.Write("\r\n");
					int firstChild =0;
					for(int q=0;q<SysDic.BizEntities.Count;q++)
					{
						// Fields of this entity itself are skipped, so a self-referencing field
						// never blocks a delete.
						if(SysDic.BizEntities[q].ID != SysDic.BizEntities[j].ID)
						{
							for(int w=0;w<SysDic.BizEntities[q].Fields.Count;w++)
							{
								if(SysDic.BizEntities[q].Fields[w].IsRelational && SysDic.BizEntities[q].Fields[w].RelationType != "MasterDetail" && SysDic.BizEntities[q].Fields[w].RelatedBizEntity.ID == SysDic.BizEntities[j].ID)
								{
									ws.Write("\r\n\t");
									// The first matching field declares paramName, paramType,
									// paramSize, SPName and tableName with their types; later ones
									// only assign to them, since declaring the same local twice in
									// one method would not compile.
									if(firstChild == 0)
									{
										ws.Write("  string[] ");
									}
									ws.Write("paramName = new string[]{\"@");
									ws.EvaluateWrite(SysDic.BizEntities[q].Fields[w].Name);
									ws.Write("\"};\r\n");
									ws.Write("\t");
									if(firstChild == 0)
									{
										ws.Write("  SqlDbType[] ");
									}
									ws.Write("paramType = new SqlDbType[]{SqlDbType.BigInt};\r\n");
									ws.Write("\t");
									if(firstChild == 0)
									{
										ws.Write("  int[] ");
									}
									ws.Write("paramSize = new int[]{0};\r\n");
									ws.Write("\t\t");
									if(firstChild == 0)
									{
										ws.Write("  string ");
									}
									ws.Write("SPName = \"Get");
									ws.EvaluateWrite(SysDic.BizEntities[q].Fields[w].Name);
									ws.Write("From");
									ws.EvaluateWrite(SysDic.BizEntities[q].Name);
									ws.Write("\";\r\n");
									ws.Write("\t");
									if(firstChild == 0)
									{
										ws.Write("  string ");
									}
									ws.Write("tableName = \"");
									ws.EvaluateWrite(SysDic.BizEntities[q].Name);
									ws.Write("\";\r\n");
									// The ID passed to ValidateDelete is forwarded as the single
									// @Field value, and the row check reads ds.Tables by the same
									// name passed as tableName.
									ws.Write("\t\t\tds = dp.Get(SPName,tableName,paramName,paramType,paramSize,ID);\r\n");
									ws.Write("\t\t\tif (ds.Tables[\"");
									ws.EvaluateWrite(SysDic.BizEntities[q].Name);
									ws.Write("\"].Rows.Count > 0)\r\n");
									ws.Write("\t\t\t\treturn false;\r\n");
									firstChild = 1;
								}
							}
						}				
					}
					ws.Write("\r\n\t\t\treturn true;\r\n");
					ws.Write("\t\t}\r\n");
				
				// GetPopulate and GetPopulateDetail each take one long and call View<Entity> or
				// View<Entity>Detail with a single @ID BigInt; for entity Customer these are
				// ViewCustomer and ViewCustomerDetail.
				ws.Write("\t\tpublic DataSet GetPopulate(long ID)\r\n");
				ws.Write("\t\t{\r\n");
				ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
				ws.Write("\t\t\tSqlDbType[] paramType = new SqlDbType[]{SqlDbType.BigInt};\r\n");
				ws.Write("\t\t\tint[] paramSize = new int[]{0};\r\n");
				ws.Write("\t\t\tstring[] paramName = new string[]{\"@ID\"};\r\n");
				ws.Write("\t\t\tstring SPName = \"View");
				ws.EvaluateWrite(SysDic.BizEntities[j].Name);
				ws.Write("\";\r\n");
				ws.Write("\t\t\tstring tableName = \"");
				ws.EvaluateWrite(SysDic.BizEntities[j].Name);
				ws.Write("\";\r\n");
				ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramName,paramType,paramSize,ID));\r\n");
				ws.Write("\r\n");
				ws.Write("\t\t}\r\n");
				ws.Write("\t\tpublic DataSet GetPopulateDetail(long ID)\r\n");
				ws.Write("\t\t{\r\n");
				ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
				ws.Write("\t\t\tSqlDbType[] paramType = new SqlDbType[]{SqlDbType.BigInt};\r\n");
				ws.Write("\t\t\tint[] paramSize = new int[]{0};\r\n");
				ws.Write("\t\t\tstring[] paramName = new string[]{\"@ID\"};\r\n");
				ws.Write("\t\t\tstring SPName = \"View");
				ws.EvaluateWrite(SysDic.BizEntities[j].Name);
				ws.Write("Detail\";\r\n");
				ws.Write("\t\t\tstring tableName = \"");
				ws.EvaluateWrite(SysDic.BizEntities[j].Name);
				ws.Write("\";\r\n");
				ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramName,paramType,paramSize,ID));\r\n");
				ws.Write("\r\n");
				ws.Write("\t\t}\r\n");
				for(int i =0;i< SysDic.BizEntities[j].Fields.Count;i++)
				{
					// One GetTree method is written when a field relates the entity to itself,
					// however many such fields there are. It reads children by @ParentID through GetTree<Entity>.
					if(SysDic.BizEntities[j].Fields[i].IsRelational && SysDic.BizEntities[j].Fields[i].RelatedBizEntity.ID==SysDic.BizEntities[j].ID)
					{
						ws.Write("\r\n\t\tpublic DataSet GetTree");
						ws.EvaluateWrite(SysDic.BizEntities[j].Name);
						ws.Write("(params object[] ParentID)\r\n");											
						ws.Write("\t\t{\r\n");
						ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
						ws.Write("\t\t\tSqlDbType[] paramType = new SqlDbType[]{SqlDbType.BigInt};\r\n");
						ws.Write("\t\t\tint[] paramSize = new int[]{0};\r\n");
						ws.Write("\t\t\tstring[] paramName = new string[]{\"@ParentID\"};\r\n");
						ws.Write("\t\t\tstring SPName = \"GetTree");
						ws.EvaluateWrite(SysDic.BizEntities[j].Name);
						ws.Write("\";\r\n");
						ws.Write("\t\t\tstring tableName = \"");
						ws.EvaluateWrite(SysDic.BizEntities[j].Name);
						ws.Write("\";\r\n");
						ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramName,paramType,paramSize,ParentID));\r\n");
						ws.Write("\t\t}\r\n");
						break;
					}
				}

				ws.Write("\r\n\r\n");
				// Each SearchCriteria view of this entity yields GetAll<View>, a criteria search
				// named Get<View>, and one Get<View>By<Field> method per view field.
				for(int q=0;q<SysDic.Forms.Count;q++)
				{
					for(int w=0;w<SysDic.Forms[q].Views.Count;w++)
					{
						if(SysDic.Forms[q].Views[w].Type == "SearchCriteria" && SysDic.Forms[q].Views[w].ViewBizEntity.ID == SysDic.BizEntities[j].ID)
						{
							ws.Write("\r\n\t\tpublic DataSet GetAll");
							ws.EvaluateWrite(SysDic.Forms[q].Views[w].Name);
							ws.Write("()\r\n");											
							ws.Write("\t\t{\r\n");
							ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
							ws.Write("\t\t\tstring SPName = \"View");
							ws.EvaluateWrite(SysDic.Forms[q].Views[w].Name);
							ws.Write("\";\r\n");
							ws.Write("\t\t\tstring tableName = \"");
							ws.EvaluateWrite(SysDic.BizEntities[j].Name);
							ws.Write("\";\r\n");
							ws.Write("\t\t\treturn(dp.Get(SPName,tableName));\r\n");
							ws.Write("\r\n");
							ws.Write("\t\t}\r\n");
							ws.Write("\t\t\r\n");
							ws.Write("\t\tpublic DataSet Get");
							ws.EvaluateWrite(SysDic.Forms[q].Views[w].Name);
							ws.Write("(string searchCriteriaString,string RecordsCriteriaString)\r\n");											
							ws.Write("\t\t{\r\n");
							ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
							ws.Write("\t\t\t\r\n");
							// The generated search drops the first five characters of a non-empty
							// criteria string before any substitution; an empty string is passed
							// on unchanged.
							ws.Write("\t\t\tif(searchCriteriaString!=\"\")\r\n");
							ws.Write("\t\t\t\tsearchCriteriaString = searchCriteriaString.Remove(0,5);\r\n");
							ws.Write("            \r\n");

							// Placeholders are keyed by the field's position in the view, not its
							// name: field index i is written as @Param<i>@ and replaced by the
							// bracketed [Entity].[Field] column. Reordering the view's fields
							// therefore changes which column each placeholder maps to.
							for(int i=0;i<SysDic.Forms[q].Views[w].Fields.Count;i++)
							{
								ws.Write("\r\n\t\t\t\r\n");
								if(SysDic.Forms[q].Views[w].Fields[i].IsRelational)
								{
									// Among relational fields only LookUp relations get a
									// replacement; a placeholder for any other relation type stays
									// in the string as is.
									switch(SysDic.Forms[q].Views[w].Fields[i].RelationType)
									{
										case "LookUp":
										ws.Write("\r\n\t\tsearchCriteriaString = searchCriteriaString.Replace(\"@Param");
										ws.EvaluateWrite(i);
										ws.Write("@\", \"[");
										ws.EvaluateWrite(SysDic.BizEntities[j].Name);
										ws.Write("].[");
										ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[i].Name);
										ws.Write("]\");\r\n");
											break;
									}

								}
								else
								{
									switch(SysDic.Forms[q].Views[w].Fields[i].DataType)
									{
										case "String":
										case "Integer":
										case "Float":
										case "SmallInteger":
										case "BigInteger":
										case "bit":
										ws.Write("\r\n\t\t\t\tsearchCriteriaString = searchCriteriaString.Replace(\"@Param");
										ws.EvaluateWrite(i);
										ws.Write("@\", \"[");
										ws.EvaluateWrite(SysDic.BizEntities[j].Name);
										ws.Write("].[");
										ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[i].Name);
										ws.Write("]\");\r\n");
										break;

										case "DateTime":
					                        ws.Write("\r\n                searchCriteriaString = searchCriteriaString.Replace(\"@Param");
											ws.EvaluateWrite(i);
											ws.Write("@\", \"[");
											ws.EvaluateWrite(SysDic.BizEntities[j].Name);
											ws.Write("].[");
											ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[i].Name);
											ws.Write("]\");\r\n");
											ws.Write("\t\t\t\t");

										break;
										
										// For a Date field at index 2 named Created in entity
										// Order, @Param2@ becomes
										// convert(datetime,[Order].[Created],101), while a
										// DateTime field is replaced by the bare column.
										case "Date":
											ws.Write("\r\n                searchCriteriaString = searchCriteriaString.Replace(\"@Param");
											ws.EvaluateWrite(i);
											ws.Write("@\", \"convert(datetime,[");
											ws.EvaluateWrite(SysDic.BizEntities[j].Name);
											ws.Write("].[");
											ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[i].Name);
											ws.Write("],101)\");\r\n");
											ws.Write("\t\t\t\t");
                                        break;
										// Time fields use two placeholders, @Param<i>h@ and
										// @Param<i>m@, replaced by the hour and minute datepart of
										// the column respectively.
										case "Time":
										ws.Write("\r\n\t\t\t\tsearchCriteriaString = searchCriteriaString.Replace(\"@Param");
										ws.EvaluateWrite(i);
										ws.Write("h@\", \"datepart(hh,[");
										ws.EvaluateWrite(SysDic.BizEntities[j].Name);
										ws.Write("].[");
										ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[i].Name);
										ws.Write("])\");\r\n");
										ws.Write("\t\t\t\tsearchCriteriaString = searchCriteriaString.Replace(\"@Param");
										ws.EvaluateWrite(i);
										ws.Write("m@\", \"datepart(n,[");
										ws.EvaluateWrite(SysDic.BizEntities[j].Name);
										ws.Write("].[");
										ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[i].Name);
										ws.Write("])\");\r\n");
										break;
									}
								}

							}
							
                            // Both strings go to ViewMultiSearch<View> as NVarChar parameters of
                            // size 4000, in the order search criteria, then records criteria.
                            ws.Write("\r\nSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.NVarChar,SqlDbType.NVarChar };\r\n");
							ws.Write("\t\t\tint[] paramSizes = new int[]{4000,4000};\r\n");
                            ws.Write("            string[] paramNames = new string[] { \"@SearchCriteriaString\", \"@RecordsCriteriaString\" };\r\n");
                            ws.Write("            object[] paramValues = new object[] { searchCriteriaString, RecordsCriteriaString };\r\n");
							ws.Write("\t\t\tstring SPName = \"ViewMultiSearch");
							ws.EvaluateWrite(SysDic.Forms[q].Views[w].Name);
							ws.Write("\";\r\n");
							ws.Write("\t\t\tstring tableName = \"");
							ws.EvaluateWrite(SysDic.BizEntities[j].Name);
							ws.Write("\";\r\n");
							ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
							ws.Write("\r\n");
							ws.Write("\t\t}\r\n");
							ws.Write("\t\t\r\n");
							for(int i=0;i<SysDic.Forms[q].Views[w].Fields.Count;i++)
							{
								// DateTime, Date and Time fields get a range query with two
								// parameters, @<Field>From and @<Field>To, of the same SqlDbType
								// and size 0, so callers pass two values.
								if(SysDic.Forms[q].Views[w].Fields[i].DataType == "DateTime" || SysDic.Forms[q].Views[w].Fields[i].DataType =="Date" || SysDic.Forms[q].Views[w].Fields[i].DataType =="Time")
								{
									ws.Write("\r\n\t\t\tpublic DataSet Get");
									ws.EvaluateWrite(SysDic.Forms[q].Views[w].Name);
									ws.Write("By");
									ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[i].Name);
									ws.Write("(params object[] paramValues)\r\n");											
									ws.Write("\t\t{\r\n");
									ws.Write("\r\n");
									ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
									ws.Write("\t\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{");
									ws.EvaluateWrite(GetFieldDataType(SysDic.Forms[q].Views[w].Fields[i].DataType));
									ws.Write(",");
									ws.EvaluateWrite(GetFieldDataType(SysDic.Forms[q].Views[w].Fields[i].DataType));
									ws.Write("};\r\n");
									ws.Write("\t\t\tint[] paramSizes = new int[]{0,0};\r\n");
									
									ws.Write("\t\t\t\tstring[] paramNames = new string[]{\"@");
									ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[i].Name);
									ws.Write("From\",\"@");
									ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[i].Name);
									ws.Write("To\"};\r\n");
									ws.Write("\t\t\tstring SPName = \"View");
									ws.EvaluateWrite(SysDic.Forms[q].Views[w].Name);
									ws.Write("By");
									ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[i].Name);
									ws.Write("\";\r\n");
									ws.Write("\t\t\tstring tableName = \"");
									ws.EvaluateWrite(SysDic.BizEntities[j].Name);
									ws.Write("\";\r\n");
									ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
									ws.Write("\r\n");
									ws.Write("\t\t\t\r\n");
									ws.Write("\t\t}\r\n");

								}
								else
								{
									ws.Write("\r\n\t\t\tpublic DataSet Get");
									ws.EvaluateWrite(SysDic.Forms[q].Views[w].Name);
									ws.Write("By");
									ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[i].Name);
									ws.Write("(params object[] paramValues)\r\n");											
									ws.Write("\t\t{\r\n");
									ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
									// Other fields take a single parameter named after the field:
									// BigInt of size 0 when relational, otherwise GetFieldDataType
									// of the field with its model Size.
									if(SysDic.Forms[q].Views[w].Fields[i].IsRelational)
									{
										ws.Write("\r\n\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
										ws.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
									}
									else
									{
										ws.Write("\r\n\t\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{");
										ws.EvaluateWrite(GetFieldDataType(SysDic.Forms[q].Views[w].Fields[i].DataType));
										ws.Write("};\r\n");
										ws.Write("\t\t\tint[] paramSizes = new int[]{");
										ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[i].Size);
										ws.Write("};\r\n");
									}
									ws.Write("\r\n\t\t\tstring[] paramNames = new string[]{\"@");
									ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[i].Name);
									ws.Write("\"};\r\n");
									ws.Write("\t\t\tstring SPName = \"View");
									ws.EvaluateWrite(SysDic.Forms[q].Views[w].Name);
									ws.Write("By");
									ws.EvaluateWrite(SysDic.Forms[q].Views[w].Fields[i].Name);
									ws.Write("\";\r\n");
									ws.Write("\t\t\tstring tableName = \"");
									ws.EvaluateWrite(SysDic.BizEntities[j].Name);
									ws.Write("\";\r\n");
									ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
									ws.Write("\t\t\t\r\n");
									ws.Write("\t\t}\r\n");
								}
							}
						}
					}
				}
				ws.Write("\r\n\r\n");

				// Without this clear, relational fields that already received a validator would be
				// skipped when their GetAll methods are written.
				arrNames.Clear();
				for(int i =0;i<SysDic.BizEntities[j].Fields.Count;i++)
				{
					if(SysDic.BizEntities[j].Fields[i].IsRelational)									
					{
						if(!arrNames.Contains(SysDic.BizEntities[j].Fields[i].Name))
						{						
							ws.Write("\r\n\t\tpublic DataSet GetAll");
							ws.EvaluateWrite(SysDic.BizEntities[j].Fields[i].Name);
							ws.Write("()\r\n");											
							ws.Write("\t\t{\r\n");
							ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
							// The lookup list reads the related entity's main field when one is
							// set, calling Select<MainField>From<Related>, otherwise
							// SelectIDFrom<Related>; in both cases the table is named after the
							// related entity.
							if(SysDic.BizEntities[j].Fields[i].RelatedBizEntity.MainField!=null)
							{
								ws.Write("\r\n\t\t\t\tstring SPName = \"Select");
								ws.EvaluateWrite(SysDic.BizEntities[j].Fields[i].RelatedBizEntity.MainField.Name);
								ws.Write("From");
								ws.EvaluateWrite(SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Name);
								ws.Write("\";\r\n");
							}
							else
							{
								ws.Write("\r\n\t\t\tstring SPName = \"SelectIDFrom");
								ws.EvaluateWrite(SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Name);
								ws.Write("\";\r\n");
							}

							ws.Write("\r\n\t\t\tstring tableName = \"");
							ws.EvaluateWrite(SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Name);
							ws.Write("\";\r\n");
							ws.Write("\t\t\treturn(dp.Get(SPName,tableName));\r\n");
							ws.Write("\t\t}\r\n");
							arrNames.Add(SysDic.BizEntities[j].Fields[i].Name);
						}
					}
					else
					{
						// Plain String and numeric fields get a GetAll method whose procedure name
						// inserts the field's index in the entity's field list: field Code at
						// index 3 of entity Item calls SelectCode3FromItem. Other types, including
						// bit and the date types, get none.
						switch(SysDic.BizEntities[j].Fields[i].DataType)
						{
							case "String":
							case "Integer":
							case "Float":
							case "SmallInteger":
							case "BigInteger":
								ws.Write("\r\n\t\tpublic DataSet GetAll");
								ws.EvaluateWrite(SysDic.BizEntities[j].Fields[i].Name);
								ws.Write("()\r\n");											
								ws.Write("\t\t\t\t{\r\n");
								ws.Write("\t\t\t\t\tDPLayer dp = new DPLayer();\r\n");
								ws.Write("\t\t\t\t\tstring SPName = \"Select");
								ws.EvaluateWrite(SysDic.BizEntities[j].Fields[i].Name);
								ws.EvaluateWrite(i);
								ws.Write("From");												
								ws.EvaluateWrite(SysDic.BizEntities[j].Name);
								ws.Write("\";\r\n");
								ws.Write("\t\t\t\t\tstring tableName = \"");
								ws.EvaluateWrite(SysDic.BizEntities[j].Name);
								ws.Write("\";\r\n");
								ws.Write("\t\t\t\t\treturn(dp.Get(SPName,tableName));\r\n");
								ws.Write("\t\t\t\t}\r\n");
							break;
						}
					}
					ws.Write("\r\n\r\n");
				}
				ws.Write("\r\n\r\n");

				ws.Write("\r\n");

				// arrAttachNames holds entity-and-field name pairs that already have a ViewAttach
				// method, because the same field can appear in several views of several forms.
				System.Collections.ArrayList arrAttachNames = new System.Collections.ArrayList();
				for(int n=0;n<SysDic.Forms.Count;n++)
				{
					for(int m=0;m<SysDic.Forms[n].Views.Count;m++)
					{
						// Only views whose ViewBizEntity is set and equals the current entity are
						// considered; a null ViewBizEntity is skipped here instead of being
						// dereferenced.
						if( SysDic.Forms[n].Views[m].ViewBizEntity != null && SysDic.Forms[n].Views[m].ViewBizEntity.ID == SysDic.BizEntities[j].ID)
						{
							for(int y=0;y<SysDic.Forms[n].Views[m].Fields.Count;y++)
							{
								// Only fields whose FieldState is exactly Active produce an attach
								// method.
								if(SysDic.Forms[n].Views[m].Fields[y].FieldState=="Active")
								{
									// A field without a RelatedView is attached under this entity;
									// one with a RelatedView is named and queried after that
									// view's entity, so field CustomerID with a related view on
									// Customer writes ViewAttachCustomerWhereCustomerID with table
									// Customer.
									if(SysDic.Forms[n].Views[m].Fields[y].RelatedView==null)
									{
										// The dedup key is the same entity-plus-field text used in
										// the method name, so the check blocks exactly a repeat of
										// that method name.
										if(!arrAttachNames.Contains(SysDic.BizEntities[j].Name+SysDic.Forms[n].Views[m].Fields[y].Name))
										{
											ws.Write("\r\n\t\t\tpublic DataSet ViewAttach");
											ws.EvaluateWrite(SysDic.BizEntities[j].Name);
											ws.Write("Where");
											ws.EvaluateWrite(SysDic.Forms[n].Views[m].Fields[y].Name);
											ws.Write("(params object[] paramValues)\r\n");											
											ws.Write("\t\t{\r\n");
											arrAttachNames.Add(SysDic.BizEntities[j].Name+SysDic.Forms[n].Views[m].Fields[y].Name);
											ws.Write("\r\n\t\t\tDPLayer dp = new DPLayer();\r\n");
											// A relational field is passed as BigInt with size 0;
											// any other field takes GetFieldDataType of its
											// DataType and its model Size.
											if(SysDic.Forms[n].Views[m].Fields[y].IsRelational)
											{
												ws.Write("\r\n\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
												ws.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
											}
											else
											{
												ws.Write("\r\n\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{");
												ws.EvaluateWrite(GetFieldDataType(SysDic.Forms[n].Views[m].Fields[y].DataType));
												ws.Write("};\r\n");
												ws.Write("\t\t\tint[] paramSizes = new int[]{");
												ws.EvaluateWrite(SysDic.Forms[n].Views[m].Fields[y].Size);
												ws.Write("};\r\n");
											}
											ws.Write("\r\n\t\t\tstring[] paramNames = new string[]{\"@");
											ws.EvaluateWrite(SysDic.Forms[n].Views[m].Fields[y].Name);
											ws.Write("\"};\r\n");
											ws.Write("\t\t\tstring SPName = \"ViewAttach");
											ws.EvaluateWrite(SysDic.BizEntities[j].Name);
											ws.Write("Where");
											ws.EvaluateWrite(SysDic.Forms[n].Views[m].Fields[y].Name);
											ws.Write("\";\r\n");
											ws.Write("\t\t\tstring tableName = \"");
											ws.EvaluateWrite(SysDic.BizEntities[j].Name);
											ws.Write("\";\r\n");
											ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
											ws.Write("\t\t}\r\n");
										}
									}		
									else
									{
										if(!arrAttachNames.Contains(SysDic.Forms[n].Views[m].Fields[y].RelatedView.ViewBizEntity.Name+SysDic.Forms[n].Views[m].Fields[y].Name))

										{
											ws.Write("\r\n\t\t\tpublic DataSet ViewAttach");
											ws.EvaluateWrite(SysDic.Forms[n].Views[m].Fields[y].RelatedView.ViewBizEntity.Name);
											ws.Write("Where");
											ws.EvaluateWrite(SysDic.Forms[n].Views[m].Fields[y].Name);
											ws.Write("(params object[] paramValues)\r\n");											
											ws.Write("\t\t{\r\n");
											arrAttachNames.Add(SysDic.Forms[n].Views[m].Fields[y].RelatedView.ViewBizEntity.Name+SysDic.Forms[n].Views[m].Fields[y].Name);

											ws.Write("\r\n\t\t\tDPLayer dp = new DPLayer();\r\n");
											if(SysDic.Forms[n].Views[m].Fields[y].IsRelational)
											{
												ws.Write("\r\n\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
												ws.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
											}
											else
											{
												ws.Write("\r\n\t\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{");
												ws.EvaluateWrite(GetFieldDataType(SysDic.Forms[n].Views[m].Fields[y].DataType));
												ws.Write("};\r\n");
												ws.Write("\t\t\tint[] paramSizes = new int[]{");
												ws.EvaluateWrite(SysDic.Forms[n].Views[m].Fields[y].Size);
												ws.Write("};\r\n");
											}
											ws.Write("\r\n\t\t\tstring[] paramNames = new string[]{\"@");
											ws.EvaluateWrite(SysDic.Forms[n].Views[m].Fields[y].Name);
											ws.Write("\"};\r\n");
											ws.Write("\t\t\t\tstring SPName = \"ViewAttach");
											ws.EvaluateWrite(SysDic.Forms[n].Views[m].Fields[y].RelatedView.ViewBizEntity.Name);
											ws.Write("Where");
											ws.EvaluateWrite(SysDic.Forms[n].Views[m].Fields[y].Name);
											ws.Write("\";\r\n");
											ws.Write("\t\t\tstring tableName = \"");
											ws.EvaluateWrite(SysDic.Forms[n].Views[m].Fields[y].RelatedView.ViewBizEntity.Name);
											ws.Write("\";\r\n");
											ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
											ws.Write("\r\n");
											ws.Write("\t\t}\r\n");

										}
									}
								}
							}
						}
					}
				}
				ws.Write("\r\n\r\n");
				/* Populate By Destination Links */
				ws.Write("\r\n");
				// Links without link points get GetPopulate<Link> keyed by @ID alone. Links with
				// link points are written only when Direction is exactly Bi-Directional; other
				// directions produce no method.
				for(int n =0;n<SysDic.BizEntities[j].DestinationLinks.Count;n++)
				{
					if(SysDic.BizEntities[j].DestinationLinks[n].LinkPoints.Count==0)
					{
						ws.Write("\r\n\t\tpublic DataSet GetPopulate");
						ws.EvaluateWrite(SysDic.BizEntities[j].DestinationLinks[n].Name);
						ws.Write("(params object[] paramValues)\r\n");											
						ws.Write("\t\t{\r\n");
						ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
						ws.Write("\t\t\tstring[] paramNames = new string[]{\"@ID\"};\r\n");
						ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
						ws.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
						ws.Write("\r\n");
						ws.Write("\t\t\tstring SPName = \"GetPopulate");
						ws.EvaluateWrite(SysDic.BizEntities[j].DestinationLinks[n].Name);
						ws.Write("\";\r\n");
						ws.Write("\t\t\tstring tableName = \"");
						ws.EvaluateWrite(SysDic.BizEntities[j].Name);
						ws.Write("\";\r\n");
						ws.Write("\r\n");
						ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
						ws.Write("\t\t}\r\n");


					}
					else
					{
						if(SysDic.BizEntities[j].DestinationLinks[n].Direction == "Bi-Directional")
						{
							ws.Write("\r\n\t\tpublic DataSet GetPopulate");
							ws.EvaluateWrite(SysDic.BizEntities[j].DestinationLinks[n].Name);
							ws.Write("(params object[] paramValues)\r\n");											
							ws.Write("\t\t{\r\n");
							ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
							ws.Write("\t\t\tstring[] paramNames = new string[]{\r\n");
							for(int m=0;m<SysDic.BizEntities[j].DestinationLinks[n].LinkPoints.Count;m++)
							{
								if(m!=0)
									ws.Write(" , ");
								ws.Write(" \"@");
								ws.EvaluateWrite(SysDic.BizEntities[j].DestinationLinks[n].LinkPoints[m].SourceFieldName);
								ws.Write("\"\r\n");
							}
							ws.Write("};\r\n");
							ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{\r\n");
							for(int m=0;m<SysDic.BizEntities[j].DestinationLinks[n].LinkPoints.Count;m++)
							{
								if(m!=0)
									ws.Write(" , ");
								ws.Write(" ");
								// Link-point types and sizes are read from the link's
								// SourceBizEntity field named by SourceFieldName, so each such
								// name must exist among that entity's fields.
								ws.EvaluateWrite(GetFieldDataType(SysDic.BizEntities[j].DestinationLinks[n].SourceBizEntity.Fields[SysDic.BizEntities[j].DestinationLinks[n].LinkPoints[m].SourceFieldName].DataType));
							}
							ws.Write("};\r\n");
							ws.Write("\r\n");
							ws.Write("\t\t\tint[] paramSizes = new int[]{\r\n");
							for(int m=0;m<SysDic.BizEntities[j].DestinationLinks[n].LinkPoints.Count;m++)
							{
								if(m!=0)
									ws.Write(" , ");
								ws.Write(" ");
								ws.EvaluateWrite(SysDic.BizEntities[j].DestinationLinks[n].SourceBizEntity.Fields[SysDic.BizEntities[j].DestinationLinks[n].LinkPoints[m].SourceFieldName].Size);
							}
							ws.Write("};\r\n");
							ws.Write("\r\n");
							ws.Write("\t\t\tstring SPName = \"GetPopulate");
							ws.EvaluateWrite(SysDic.BizEntities[j].DestinationLinks[n].Name);
							ws.Write("\";\r\n");
							ws.Write("\t\t\tstring tableName = \"");
							ws.EvaluateWrite(SysDic.BizEntities[j].Name);
							ws.Write("\";\r\n");
							ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
							ws.Write("\t\t}\r\n");

						}
					}
				}
				ws.Write("\r\n\r\n");

				/* End Populate By Destination Links */

				ws.Write("\r\n");
				ws.Write("\r\n");
				// methodNames collects Get<Link>Details names already written for this entity.
				System.Collections.ArrayList methodNames = new ArrayList();
				// The scan inside does not depend on which Detail view matched, so an entity with
				// two Detail views repeats it; methodNames keeps each Get<Link>Details from being
				// written twice.
				for(int n =0;n< SysDic.BizEntities[j].Views.Count;n++)
				{
					if(SysDic.BizEntities[j].Views[n].Type == "Detail")
					{
						for(int i=0;i<SysDic.BizEntities[j].Fields.Count;i++)
						{
							// Only MasterDetail relations are followed, into the related entity's
							// Master views, whose destination links produce the detail methods on
							// this class.
							if(SysDic.BizEntities[j].Fields[i].IsRelational && SysDic.BizEntities[j].Fields[i].RelationType == "MasterDetail")
							{
								for(int y=0;y<SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views.Count;y++)
								{
									if(SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].Type == "Master")
									{
										for(int m=0;m<SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks.Count;m++)
										{
											// The method is named Get<Link>Details, but the
											// procedure it calls is Get<Link> without the suffix,
											// and the table name is this entity's.
											if(!methodNames.Contains("Get"+SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks[m].Name+"Details"))
											{
												if(SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks[m].LinkPoints.Count==0)
												{
													methodNames.Add("Get"+SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks[m].Name+"Details");
													ws.Write("\r\n\t\t\tpublic DataSet Get");
													ws.EvaluateWrite(SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks[m].Name);
													ws.Write("Details(params object[] paramValues)\r\n");											
													ws.Write("\t\t{\r\n");
													ws.Write("\t\t\t\tDPLayer dp = new DPLayer();\r\n");
													ws.Write("\t\t\t\tstring[] paramNames = new string[]{\"@ID\"};\r\n");
													ws.Write("\t\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
													ws.Write("\t\t\t\tint[] paramSizes = new int[]{0};\r\n");
													ws.Write("\r\n");
													ws.Write("\t\t\t\t\tstring SPName = \"Get");
													ws.EvaluateWrite(SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks[m].Name);
													ws.Write("\";\r\n");
													ws.Write("\t\t\t\tstring tableName = \"");
													ws.EvaluateWrite(SysDic.BizEntities[j].Name);
													ws.Write("\";\r\n");
													ws.Write("\r\n");
													ws.Write("\t\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
													ws.Write("\r\n");
													ws.Write("\t\t}\r\n");

												}
												else
												{
													// As for the entity's own links, a link with link
													// points is written only when its Direction is
													// Bi-Directional, and its parameters come from the
													// source entity's fields.
													if(SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks[m].Direction == "Bi-Directional")
													{
														methodNames.Add("Get"+SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks[m].Name+"Details");
														ws.Write("\r\n\t\t\tpublic DataSet Get");
														ws.EvaluateWrite(SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks[m].Name);
														ws.Write("Details(params object[] paramValues)\r\n");											
														ws.Write("\t\t{\r\n");
														ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
														ws.Write("\t\t\tstring[] paramNames = new string[]{\r\n");
														for(int s=0;s<SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks[m].LinkPoints.Count;s++)
														{
															if(s!=0)
																ws.Write(" , ");
															ws.Write(" \"@");
															ws.EvaluateWrite(SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks[m].LinkPoints[s].SourceFieldName);
															ws.Write("\"\r\n");
														}
														ws.Write("};\r\n");
														ws.Write("\r\n");
														ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{\r\n");
														for(int s=0;s<SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks[m].LinkPoints.Count;s++)
														{
															if(s!=0)
																ws.Write(" , ");
															ws.Write(" ");
															ws.EvaluateWrite(GetFieldDataType(SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks[m].SourceBizEntity.Fields[SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks[m].LinkPoints[s].SourceFieldName].DataType));
														}
														ws.Write("};\r\n");
														ws.Write("\t\t\t");
                                                        ws.Write("\r\n");
														ws.Write("\t\t\tint[] paramSizes = new int[]{\r\n");
														for(int s=0;s<SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks[m].LinkPoints.Count;s++)
														{
															if(s!=0)
																ws.Write(" , ");
															ws.Write(" ");
															ws.EvaluateWrite(SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks[m].SourceBizEntity.Fields[SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks[m].LinkPoints[s].SourceFieldName].Size);
														}
														ws.Write("};\r\n");
														ws.Write("\r\n");
														ws.Write("\t\t\t\tstring SPName = \"Get");
														ws.EvaluateWrite(SysDic.BizEntities[j].Fields[i].RelatedBizEntity.Views[y].DestinationLinks[m].Name);
														ws.Write("\";\r\n");
														ws.Write("\t\t\tstring tableName = \"");
														ws.EvaluateWrite(SysDic.BizEntities[j].Name);
														ws.Write("\";\r\n");
														ws.Write("\r\n");
														ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
														ws.Write("\t\t}\r\n");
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

				// Both permission methods are written unchanged into every entity's class and call
				// PermissionValidator or PermissionValidatorName with table Permissions;
				// paramValues must hold a user ID, a permission ID or name, and a parameter list
				// string, in that order.
				ws.Write("\r\n\t\tpublic DataSet GetPermissions(params object[] paramValues)\r\n"); 
				ws.Write("\t\t{\r\n");
				ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
				ws.Write("\r\n");
				ws.Write("\t\t\tstring[] paramNames = new string[]{\"@UserID\",\"@PermissionID\",\"@ParamsList\"};\r\n");
				ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt,SqlDbType.NVarChar};\r\n");
				ws.Write("\t\t\tint[] paramSizes = new int[]{0,0,4000};\r\n");
				ws.Write("\r\n");
				ws.Write("\t\t\tstring tableName = \"Permissions\";\r\n");
				ws.Write("\t\t\tstring SPName = \"PermissionValidator\";\r\n");
				ws.Write("\r\n");
				ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
				ws.Write("\r\n");
				ws.Write("\t\t}\r\n");
				
				ws.Write("\t\tpublic DataSet GetPermissionsFromName(params object[] paramValues)\r\n"); 
				ws.Write("\t\t{\r\n");
				ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
				ws.Write("\r\n");
				ws.Write("\t\t\tstring[] paramNames = new string[]{\"@UserID\",\"@PermissionName\",\"@ParamsList\"};\r\n");
				ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.NVarChar,SqlDbType.NVarChar};\r\n");
				// The permission name goes as NVarChar of size 100, the parameter list as NVarChar
				// of size 4000, and the user ID as BigInt with size 0.
				ws.Write("\t\t\tint[] paramSizes = new int[]{0,100,4000};\r\n");
				ws.Write("\r\n");
				ws.Write("\t\t\tstring tableName = \"Permissions\";\r\n");
				ws.Write("\t\t\tstring SPName = \"PermissionValidatorName\";\r\n");
				ws.Write("\r\n");
				ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
				ws.Write("\r\n");
				ws.Write("\t\t}\r\n");
				ws.Write("\t\t\t\t\t\t\r\n");
				// Each Master or Data view listed on the entity itself, not on the forms, gets
				// Print_<View>, which calls <View>_ReportPrint with a single @ID and a table named
				// Report.
				for(int n=0;n<SysDic.BizEntities[j].Views.Count;n++)
				{
					if( SysDic.BizEntities[j].Views[n].Type == "Master" || SysDic.BizEntities[j].Views[n].Type == "Data")
					{
						ws.Write("\r\n\t\tpublic DataSet Print_");
						ws.EvaluateWrite(SysDic.BizEntities[j].Views[n].Name);
						ws.Write("(params object[] paramValues)\r\n"); 
						ws.Write("\t\t{\r\n");
						ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
						ws.Write("\t\t\tstring[] paramNames = new string[]{\"@ID\"};\r\n");
						ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
						ws.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
						ws.Write("\r\n");
						ws.Write("\t\t\tstring tableName = \"Report\";\r\n");
						ws.Write("\t\t\tstring SPName = \"");
						ws.EvaluateWrite(SysDic.BizEntities[j].Views[n].Name);
						ws.Write("_ReportPrint\";\r\n");
						ws.Write("\r\n");
						ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
						ws.Write("\t\t}\r\n");
					}
				}
				ws.Write("\r\n\r\n");

				ws.Write("\r\n");
				ws.Write("\r\n");
				ws.Write("\r\n");
				// These lines close the class and namespace opened at the top, and Close ends this
				// entity's file before the loop opens the next one.
				ws.Write("\t}\r\n");
				ws.Write("}\r\n");
				ws.Close();
			}
		}
	}
}
