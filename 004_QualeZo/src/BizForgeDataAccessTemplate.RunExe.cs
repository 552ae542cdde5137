/*
 * Generates the C# source of one data-access class for each business entity in SysDic.BizEntities.
 * Each class is named BL<entity name>, sits in namespace BLProvider, and is written through a
 * single EXEWorkSpace under the name BL<entity name>.cs. Each generated method builds parallel
 * arrays of parameter names, SqlDbType values and sizes. It passes them, with a stored procedure
 * name and a table name, to DPLayer.Get and returns the resulting DataSet. For every entity, the
 * method rescans the shared dictionary's forms, views, commands, fields and links. It emits, in
 * this order, CRUD, custom command, validator, populate, search, lookup, attachment, link, detail,
 * permission and print methods, then closes the class. On success the workspace's OutputCode is
 * returned; any exception instead yields a three-item list headed by a marker string.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using CodeModifierLib;

namespace QualeZo
{
	public partial class BizForgeDataAccessTemplate
	{

		/// <summary>
		/// Returns either the workspace's OutputCode or, on failure, a list whose first element is
		/// a fixed marker string, followed by the exception message and stack trace.
		/// </summary>
		public ArrayList RunExe()
		{
			// One workspace serves every entity: each entity's writes sit between a
			// StartNewWorkSpace call and a Close call, and OutputCode is read only once all
			// entities have been written.
			EXEWorkSpace ws = new EXEWorkSpace();
			try
			{
				// Records names that already received a generated method, so that a repeated name
				// produces one method rather than two members with the same signature; such
				// duplicates would stop the generated class from compiling. The list is reused in
				// two passes, validators and GetAll lookups, and is cleared before each.
				ArrayList ValidatedFields = new ArrayList();
				// Entities are handled one at a time in dictionary order. Each entity produces one
				// complete class, and the form and view collections are scanned again from the
				// start for every entity.
				for(int i=0;i<SysDic.BizEntities.Count;i++)
				{
					// Clearing at the top of each entity lets two different entities each get a
					// validator for a field of the same name.
					ValidatedFields.Clear();
					// The workspace name is 'BL' plus the entity name plus '.cs'. For example,
					// entity Invoice gives BLInvoice.cs, matching the class name BLInvoice written
					// just below.
					ws.StartNewWorkSpace("BL" +SysDic.BizEntities[i].Name+".cs" );						
					
					// Every generated file opens with the same using directives. The emitted
					// bodies use DataSet and SqlDbType, so these lines must stay in step with what
					// the methods below write.
					ws.Write("using System;\r\n");
					ws.Write("using System.Data;\r\n");
					ws.Write("using System.Data.SqlClient;\r\n");
					ws.Write("using DataAccessProvider;\r\n");
					ws.Write("namespace BLProvider\r\n");
					ws.Write("{\r\n");
					// The class name is written with EvaluateWrite, the same call used below for
					// every value taken from the dictionary; literal C# text goes through Write.
					ws.Write("\tpublic class BL");ws.EvaluateWrite(SysDic.BizEntities[i].Name);ws.Write("\r\n\t{\r\n");					
					
					// CRUD pass over every view of every form. Add, Edit and Delete methods are
					// emitted only for Data, Structure and Master views bound to the current
					// entity. An entity can therefore get several triples, one per matching view,
					// each named after its view.
					for(int k=0;k<SysDic.Forms.Count;k++)
					{
						for(int m=0;m<SysDic.Forms[k].Views.Count;m++)
						{
							//Data Manipulation for Data, Structure and Master CRUD Views
							if(SysDic.Forms[k].Views[m].Type == "Data" || SysDic.Forms[k].Views[m].Type == "Structure" ||  SysDic.Forms[k].Views[m].Type == "Master")
							{
								// Views are matched to the entity by ID, not by name.
								if(SysDic.Forms[k].Views[m].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
								{
									// Each flag is set to 1 when the view has at least one command
									// of that type. The flag switches the matching Add, Edit or
									// Delete method from command-driven parameters to parameters
									// derived from the view's fields.
									int AddExists = 0;
									int EditExists = 0;
									int DeleteExists = 0;
									// Only each command's Type is checked here. Which command's
									// parameters are used is decided again inside each array block
									// further down.
									for(int j=0;j<SysDic.Forms[k].Views[m].Commands.Count;j++)
									{
										if(SysDic.Forms[k].Views[m].Commands[j].Type == "AddCommand")
										{
											AddExists = 1;
										}
											
										else if(SysDic.Forms[k].Views[m].Commands[j].Type == "EditCommand")
										{
											EditExists = 1;
										}
										else if(SysDic.Forms[k].Views[m].Commands[j].Type == "DeleteCommand")
										{
											DeleteExists = 1;
										}
									}
									//Add Method Start
									ws.Write("\r\n\t\tpublic DataSet Add");
									// The method name is 'Add' plus the view name, so view
									// Customer gives AddCustomer(params object[] paramValues).
									ws.EvaluateWrite(SysDic.Forms[k].Views[m].Name);
									ws.Write("(params object[] paramValues)\r\n");

									ws.Write("\t\t{\r\n");
									ws.Write("\t\t\tDataSet ds = new DataSet();\r\n");
									// Types, sizes and names are built in three separate blocks.
									// Each block walks the same list, either the AddCommand
									// parameters or the view fields plus trailing extras, in the
									// same order. Entry n of each array therefore describes the
									// same parameter, and a change to one block must be mirrored
									// in the other two.
									ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{\r\n");
									if(AddExists == 1)
									{
										// Parameters of every AddCommand on the view are written
										// out in sequence. The dp.Get call further down takes only
										// the first AddCommand's name.
										for(int j=0;j<SysDic.Forms[k].Views[m].Commands.Count;j++)
										{
											if(SysDic.Forms[k].Views[m].Commands[j].Type == "AddCommand")
											{
												for(int l=0;l<SysDic.Forms[k].Views[m].Commands[j].Parameters.Count;l++)
												{
													// Parameters bound to ID, UserId, PermissionId and
													// ParentID map to BigInt, and DetailXml maps to
													// NText, without consulting the view's fields. Any
													// other BizFieldName is looked up by name in the
													// view's Fields, so that field must be present on
													// the view. If that field is relational, it maps to
													// BigInt whatever its DataType.
													if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "ID")
													{
														// A separator precedes every entry except the one at
														// l == 0, which produces a comma-separated
														// initializer list in the generated code.
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.BigInt\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "UserId")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.BigInt\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "PermissionId")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.BigInt\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "DetailXml")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.NText\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "ParentID")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.BigInt\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Fields[SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName].IsRelational)
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.BigInt\r\n");
													}
													else
													{
														// Maps the field's DataType string as follows:
														// String to NVarChar, Integer to Int, Float to
														// Float, SmallInteger to SmallInt, BigInteger to
														// BigInt, bit to Bit, Date, Time and DateTime to
														// DateTime, and Image to Image. Matching is
														// case-sensitive ('bit' is lowercase). A type that
														// is not listed writes nothing, not even the
														// separator.
														string type = SysDic.Forms[k].Views[m].Fields[SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName].DataType;
														switch(type)
														{
															case "String":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.NVarChar\r\n");
																break;
															case "Integer":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.Int\r\n");
																break;
															case "Float":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.Float\r\n");
																break;
															case "SmallInteger":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.SmallInt\r\n");
																break;	
															case "BigInteger":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.BigInt\r\n");
																break;	
															case "bit":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.Bit\r\n");
																break;
															case "DateTime":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.DateTime\r\n");
																break;
															case "Date":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.DateTime\r\n");
																break;
															case "Time":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.DateTime\r\n");
																break;
															case "Image":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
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
										
										// Without an AddCommand, one entry is written per view
										// field in field order. Relational fields become BigInt;
										// other fields become whatever GetFieldDataType returns
										// for their DataType.
										for(int j=0;j<SysDic.Forms[k].Views[m].Fields.Count;j++)
										{
											if(SysDic.Forms[k].Views[m].Fields[j].IsRelational)
											{
												if(j!=0)
												{
													ws.Write(",");
												}
												ws.Write("SqlDbType.BigInt\r\n");
											}
											else
											{
												if(j!=0)
												{
													ws.Write(",");
												}
												ws.EvaluateWrite(GetFieldDataType(SysDic.Forms[k].Views[m].Fields[j].DataType));
											}
										}
										
										// Master views get one more NText entry. It pairs with the
										// '@DetailXml' name and the size 0 appended in the blocks
										// below.
										if(SysDic.Forms[k].Views[m].Type == "Master")
										{
											ws.Write(",SqlDbType.NText");
										}
										else if(SysDic.Forms[k].Views[m].Type == "Structure")
										{
											// View4Data becomes 1 when the Structure view has a
											// LookUp relational field pointing back at the view's
											// own entity. Only when no such field exists is a
											// trailing BigInt appended, named '@ParentID' below.
											// The same scan is repeated for sizes and names, so
											// all three arrays keep the same length.
											int View4Data = 0;
											for(int pp=0;pp<SysDic.Forms[k].Views[m].Fields.Count;pp++)
											{
												if(SysDic.Forms[k].Views[m].Fields[pp].IsRelational && SysDic.Forms[k].Views[m].Fields[pp].RelationType == "LookUp")
												{
													if(SysDic.Forms[k].Views[m].Fields[pp].RelatedBizEntity.ID == SysDic.Forms[k].Views[m].ViewBizEntity.ID )
													{
														View4Data = 1;
														break;
													}
												}
											}
											if(View4Data != 1)
												ws.Write("\r\n\t\t\t\t,SqlDbType.BigInt\r\n");
										}
										
									}
									// Closes the types initializer. The generated method declares
									// paramTypes, paramSizes and paramNames in that order, each as
									// a separate array literal.
									ws.Write("\r\n\t\t\t\t};\r\n");
									// For command parameters, sizes are 0 for fixed-name,
									// relational and non-String parameters. Only String parameters
									// take their field's Size; for example, a String field of Size
									// 50 contributes 50.
									ws.Write("\t\t\tint[] paramSizes = new int[]{\r\n");
									if(AddExists == 1)
									{
										for(int j=0;j<SysDic.Forms[k].Views[m].Commands.Count;j++)
										{
											if(SysDic.Forms[k].Views[m].Commands[j].Type == "AddCommand")
											{
												for(int l=0;l<SysDic.Forms[k].Views[m].Commands[j].Parameters.Count;l++)
												{
													if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "ID")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "UserId")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "PermissionId")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "DetailXml")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "ParentID")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Fields[SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName].IsRelational)
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else
													{
														string type = SysDic.Forms[k].Views[m].Fields[SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName].DataType;
														switch(type)
														{
															case "String":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" ");
																// String sizes are written without a trailing line
																// break, unlike the other cases, so the next
																// separator continues on the same line of generated
																// code.
																ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName].Size);
																break;
															case "Integer":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "Float":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "SmallInteger":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;	
															case "BigInteger":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;	
															case "bit":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "DateTime":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "Date":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "Time":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "Image":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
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
										// Fallback sizes are 0 for relational fields and the
										// field's Size for every other field, whatever its
										// DataType, in the same order as the types. For example,
										// fields Name (String, Size 50) and CityId (relational) in
										// a Master view give {50, 0, 0}, where the last 0 belongs
										// to DetailXml.
										for(int j=0;j<SysDic.Forms[k].Views[m].Fields.Count;j++)
										{
											if(SysDic.Forms[k].Views[m].Fields[j].IsRelational)
											{
												if(j!=0)
												{
													ws.Write(",");
												}
												ws.Write("0\r\n");
											}
											else
											{
												if(j!=0)
												{
													ws.Write(",");
												}
												ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[j].Size);
											}
										}
										
										if(SysDic.Forms[k].Views[m].Type == "Master")
										{
											ws.Write(",0");
										}
										else if(SysDic.Forms[k].Views[m].Type == "Structure")
										{
											int View4Data = 0;
											for(int pp=0;pp<SysDic.Forms[k].Views[m].Fields.Count;pp++)
											{
												if(SysDic.Forms[k].Views[m].Fields[pp].IsRelational && SysDic.Forms[k].Views[m].Fields[pp].RelationType == "LookUp")
												{
													if(SysDic.Forms[k].Views[m].Fields[pp].RelatedBizEntity.ID == SysDic.Forms[k].Views[m].ViewBizEntity.ID )
													{
														View4Data = 1;
														break;
													}
												}
											}
											if(View4Data != 1)
												ws.Write("\r\n\t\t\t\t,0\r\n");
										}
									}
									ws.Write("\r\n\t\t\t\t\t         };\r\n");
									// Command parameter names are written verbatim inside quotes,
									// with no '@' added. The field-derived fallback below prefixes
									// each field name with '@' itself.
									ws.Write("\t\t\tstring[] paramNames = new string[]{\r\n");
									if(AddExists == 1)
									{
										for(int j=0;j<SysDic.Forms[k].Views[m].Commands.Count;j++)
										{
											if(SysDic.Forms[k].Views[m].Commands[j].Type == "AddCommand")
											{
												for(int l=0;l<SysDic.Forms[k].Views[m].Commands[j].Parameters.Count;l++)
												{
													if(l!=0)
													{
														ws.Write(" , ");
													}
													ws.Write("\"");
													ws.EvaluateWrite(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].Name);
													ws.Write("\"\r\n");

												}
											}
										}
									}
									else
									{
										// Fallback example: a Master view with fields Name and
										// CityId yields "@Name", "@CityId", "@DetailXml". These
										// line up with the types {GetFieldDataType of Name's type,
										// BigInt, NText} written above.
										for(int j=0;j<SysDic.Forms[k].Views[m].Fields.Count;j++)
										{
											if(j!=0)
											{
												ws.Write(",");
											}
											ws.Write("\"@");
											ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[j].Name);
											ws.Write("\"\r\n");
										}
										
										if(SysDic.Forms[k].Views[m].Type == "Master")
										{
											ws.Write(",\"@DetailXml\"");
										}
										else if(SysDic.Forms[k].Views[m].Type == "Structure")
										{
											int View4Data = 0;
											for(int pp=0;pp<SysDic.Forms[k].Views[m].Fields.Count;pp++)
											{
												if(SysDic.Forms[k].Views[m].Fields[pp].IsRelational && SysDic.Forms[k].Views[m].Fields[pp].RelationType == "LookUp")
												{
													if(SysDic.Forms[k].Views[m].Fields[pp].RelatedBizEntity.ID == SysDic.Forms[k].Views[m].ViewBizEntity.ID )
													{
														View4Data = 1;
														break;
													}
												}
											}
											if(View4Data != 1)
												ws.Write("\r\n\t\t\t\t,\"@ParentID\"\r\n");
										}
										
									}
									ws.Write("\r\n\t\t\t\t\t         \t  };\r\n");
									ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
									// When an AddCommand exists, the stored procedure name is the
									// Name of the first one found; the loop breaks after it.
									// Otherwise the name is 'Add' plus the view name. In both
									// cases the table name argument is 'ErrorMessages'.
									if(AddExists == 1)
									{
										for(int j=0;j<SysDic.Forms[k].Views[m].Commands.Count;j++)
										{
											if(SysDic.Forms[k].Views[m].Commands[j].Type == "AddCommand")
											{
												ws.Write("\r\n\t\t\tds = dp.Get(\"");
												ws.EvaluateWrite(SysDic.Forms[k].Views[m].Commands[j].Name);
												ws.Write("\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
												break;
											}
										}
									}
									else
									{
										ws.Write("\r\n\t\t\tds = dp.Get(\"Add");
										ws.EvaluateWrite(SysDic.Forms[k].Views[m].Name);
										ws.Write("\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
									}
									ws.Write("\r\n\r\n");	
									ws.Write("\t\t\treturn ds;\r\n");
									ws.Write("\t\t}\r\n");
									//Add Method End
									//Edit Method Start
									ws.Write("\t\tpublic DataSet Edit");
									// Edit<View> follows the same layout as Add<View>. It is
									// driven by EditCommand parameters when the view has one, and
									// by the view's fields otherwise.
									ws.EvaluateWrite(SysDic.Forms[k].Views[m].Name);
									ws.Write("(params object[] paramValues)\r\n");

									ws.Write("\t\t{\r\n");
									ws.Write("\r\n");

									ws.Write("\t\t\tDataSet ds = new DataSet();\r\n");
									// EditCommand parameters go through the same fixed-name,
									// relational and DataType rules as the Add block, with the
									// same per-command separator logic.
									ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{\r\n");
									if(EditExists == 1)
									{
										for(int j=0;j<SysDic.Forms[k].Views[m].Commands.Count;j++)
										{
											if(SysDic.Forms[k].Views[m].Commands[j].Type == "EditCommand")
											{
												for(int l=0;l<SysDic.Forms[k].Views[m].Commands[j].Parameters.Count;l++)
												{
													if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "ID")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.BigInt\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "UserId")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.BigInt\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "PermissionId")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.BigInt\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "DetailXml")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.NText\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "ParentID")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.BigInt\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Fields[SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName].IsRelational)
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.BigInt\r\n");
													}
													else
													{
										
														string type = SysDic.Forms[k].Views[m].Fields[SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName].DataType;
										
														switch(type)
														{
															case "String":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.NVarChar\r\n");
																break;
															case "Integer":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.Int\r\n");
																break;
															case "Float":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.Float\r\n");
																break;
															case "SmallInteger":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.SmallInt\r\n");
																break;	
															case "BigInteger":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.BigInt\r\n");
																break;	
															case "bit":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.Bit\r\n");
																break;
															case "DateTime":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.DateTime\r\n");
																break;
															case "Date":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.DateTime\r\n");
																break;
															case "Time":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.DateTime\r\n");
																break;
															case "Image":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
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
										// Without an EditCommand, the list starts with a BigInt
										// for the row ID, followed by one entry per field and a
										// final NText for Master views. Unlike Add, no '@ParentID'
										// entry is added for Structure views. Every field entry
										// gets a leading comma, because position 0 always belongs
										// to the ID.
										ws.Write("\r\nSqlDbType.BigInt\r\n");
										for(int j=0;j<SysDic.Forms[k].Views[m].Fields.Count;j++)
										{
											if(SysDic.Forms[k].Views[m].Fields[j].IsRelational)
											{
												ws.Write("\r\n,SqlDbType.BigInt\r\n");
											}
											else
											{
												ws.Write("\r\n,");
												ws.EvaluateWrite(GetFieldDataType(SysDic.Forms[k].Views[m].Fields[j].DataType));
											}
										}
										
										if(SysDic.Forms[k].Views[m].Type == "Master")
										{
											ws.Write(",SqlDbType.NText");
										}
									}
									
									ws.Write("\r\n};\r\n");

									// Sizes for Edit follow the same rules as for Add: command
									// parameters get 0 except String fields, which take their
									// Size.
									ws.Write("\t\t\tint[] paramSizes = new int[]{\r\n");
									if(EditExists == 1)
									{
										for(int j=0;j<SysDic.Forms[k].Views[m].Commands.Count;j++)
										{
											if(SysDic.Forms[k].Views[m].Commands[j].Type == "EditCommand")
											{
												for(int l=0;l<SysDic.Forms[k].Views[m].Commands[j].Parameters.Count;l++)
												{
													if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "ID")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "UserId")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "PermissionId")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "DetailXml")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "ParentID")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Fields[SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName].IsRelational)
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else
													{
														string type = SysDic.Forms[k].Views[m].Fields[SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName].DataType;
										
														switch(type)
														{
															case "String":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" ");
																ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName].Size);
																break;
															case "Integer":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "Float":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "SmallInteger":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;	
															case "BigInteger":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;	
															case "bit":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "DateTime":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "Date":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "Time":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "Image":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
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
										// Fallback sizes mirror the types: 0 for the ID, 0 for
										// relational fields, the field's Size for any other field,
										// and a final 0 for DetailXml on Master views.
										ws.Write("\r\n0\r\n");
										for(int j=0;j<SysDic.Forms[k].Views[m].Fields.Count;j++)
										{
											if(SysDic.Forms[k].Views[m].Fields[j].IsRelational)
											{
												ws.Write("\r\n,0\r\n");
											}
											else
											{
												ws.Write("\r\n,");
												ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[j].Size);
											}
										}
										
										if(SysDic.Forms[k].Views[m].Type == "Master")
										{
											ws.Write(",0");
										}
									}
									
									ws.Write("\r\n\t\t\t\t\t         };\r\n");
									ws.Write("\t\t\tstring[] paramNames = new string[]{\r\n");
									if(EditExists == 1)
									{
										for(int j=0;j<SysDic.Forms[k].Views[m].Commands.Count;j++)
										{
											if(SysDic.Forms[k].Views[m].Commands[j].Type == "EditCommand")
											{
												for(int l=0;l<SysDic.Forms[k].Views[m].Commands[j].Parameters.Count;l++)
												{
													if(l!=0)
													{
														ws.Write(" , ");
													}
													ws.Write("\"");
													ws.EvaluateWrite(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].Name);
													ws.Write("\"\r\n");
												}
											}
										}
									}
									else
									{
										// Fallback names begin with '@ID' to match the leading
										// BigInt and size 0. For example, fields Name and CityId
										// in a Data view give "@ID", "@Name", "@CityId".
										ws.Write("\r\n\"@ID\"\r\n");
										for(int j=0;j<SysDic.Forms[k].Views[m].Fields.Count;j++)
										{
											ws.Write("\r\n,\"@");
											ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[j].Name);
											ws.Write("\"\r\n");
										}
										
										if(SysDic.Forms[k].Views[m].Type == "Master")
										{
											ws.Write(",\"@DetailXml\"");
										}
									}

									ws.Write("\r\n\t\t\t\t\t         \t  };\r\n");
									ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
									// The procedure name is the first EditCommand's Name, or
									// 'Edit' plus the view name when there is none. The table name
									// is again 'ErrorMessages'.
									if(EditExists == 1)
									{
										for(int j=0;j<SysDic.Forms[k].Views[m].Commands.Count;j++)
										{
											if(SysDic.Forms[k].Views[m].Commands[j].Type == "EditCommand")
											{
												ws.Write("\r\n\t\t\tds = dp.Get(\"");
												ws.EvaluateWrite(SysDic.Forms[k].Views[m].Commands[j].Name);
												ws.Write("\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
												break;
											}
										}
									}
									else
									{
										ws.Write("\r\n\r\n");
										ws.Write("\t\t\tds = dp.Get(\"Edit");
										ws.EvaluateWrite(SysDic.Forms[k].Views[m].Name);
										ws.Write("\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
									}
									//Edit Method End
										
									ws.Write("\r\n\r\n");

										
									ws.Write("\t\t\treturn ds;\r\n");
									ws.Write("\t\t\t\t\t\r\n");
									ws.Write("\t\t}\r\n");
									//Delete Method Start
									ws.Write("\t\tpublic DataSet Delete");
									// Delete<View> uses DeleteCommand parameters when present.
									// Otherwise it takes a single BigInt parameter named '@ID'
									// with size 0.
									ws.EvaluateWrite(SysDic.Forms[k].Views[m].Name);
									ws.Write("(params object[] paramValues)\r\n");
									ws.Write("\t\t{\r\n");

									ws.Write("\t\t\tDataSet ds = new DataSet();\r\n");
									ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{\r\n");
									if(DeleteExists == 1)
									{
										for(int j=0;j<SysDic.Forms[k].Views[m].Commands.Count;j++)
										{
											if(SysDic.Forms[k].Views[m].Commands[j].Type == "DeleteCommand")
											{
												for(int l=0;l<SysDic.Forms[k].Views[m].Commands[j].Parameters.Count;l++)
												{
													if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "ID")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.BigInt\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "UserId")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.BigInt\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "PermissionId")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.BigInt\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "DetailXml")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.NText\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "ParentID")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.BigInt\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Fields[SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName].IsRelational)
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" SqlDbType.BigInt\r\n");
													}
													else
													{
										
														string type = SysDic.Forms[k].Views[m].Fields[SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName].DataType;
										
														switch(type)
														{
															case "String":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.NVarChar\r\n");
																break;
															case "Integer":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.Int\r\n");
																break;
															case "Float":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.Float\r\n");
																break;
															case "SmallInteger":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.SmallInt\r\n");
																break;	
															case "BigInteger":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.BigInt\r\n");
																break;	
															case "bit":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.Bit\r\n");
																break;
															case "DateTime":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.DateTime\r\n");
																break;
															case "Date":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.DateTime\r\n");
																break;
															case "Time":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" SqlDbType.DateTime\r\n");
																break;
															case "Image":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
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
										// Without a DeleteCommand, the row is identified by its ID
										// alone. The sizes and names blocks below write the
										// matching 0 and '@ID'.
										ws.Write("\r\nSqlDbType.BigInt\r\n");
									}
										
									ws.Write("\r\n};\r\n");
									ws.Write("\t\t\tint[] paramSizes = new int[]{\r\n");
									if(DeleteExists == 1)
									{
										for(int j=0;j<SysDic.Forms[k].Views[m].Commands.Count;j++)
										{
											if(SysDic.Forms[k].Views[m].Commands[j].Type == "DeleteCommand")
											{
												for(int l=0;l<SysDic.Forms[k].Views[m].Commands[j].Parameters.Count;l++)
												{
													if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "ID")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "UserId")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "PermissionId")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "DetailXml")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "ParentID")
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else if(SysDic.Forms[k].Views[m].Fields[SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName].IsRelational)
													{
														if(l!=0)
														{
															ws.Write(" , ");
														}
														ws.Write(" 0\r\n");
													}
													else
													{
														string type = SysDic.Forms[k].Views[m].Fields[SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName].DataType;
										
														switch(type)
														{
															case "String":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" ");
																ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName].Size);
																break;
															case "Integer":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "Float":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "SmallInteger":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;	
															case "BigInteger":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;	
															case "bit":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "DateTime":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "Date":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "Time":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
																ws.Write(" 0\r\n");
																break;
															case "Image":
																if(l!=0)
																{
																	ws.Write(" , ");
																}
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
									if(DeleteExists == 1)
									{
										for(int j=0;j<SysDic.Forms[k].Views[m].Commands.Count;j++)
										{
											if(SysDic.Forms[k].Views[m].Commands[j].Type == "DeleteCommand")
											{
												for(int l=0;l<SysDic.Forms[k].Views[m].Commands[j].Parameters.Count;l++)
												{
													if(l!=0)
													{
														ws.Write(",");
													}
													ws.Write("\"");
													ws.EvaluateWrite(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].Name);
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
									// The procedure name is the first DeleteCommand's Name, or
									// 'Delete' plus the view name when there is none.
									if(DeleteExists == 1)
									{
										for(int j=0;j<SysDic.Forms[k].Views[m].Commands.Count;j++)
										{
											if(SysDic.Forms[k].Views[m].Commands[j].Type == "DeleteCommand")
											{
												ws.Write("\r\n\t\t\tds = dp.Get(\"");
												ws.EvaluateWrite(SysDic.Forms[k].Views[m].Commands[j].Name);
												ws.Write("\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
												break;
											}
										}
									}
									else
									{
										ws.Write("\r\n\t\t\tds = dp.Get(\"Delete");
										ws.EvaluateWrite(SysDic.Forms[k].Views[m].Name);
										ws.Write("\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
									}
									//Delete Method End
										
									ws.Write("\r\n\r\n");
									ws.Write("\r\n");

									ws.Write("\t\t\treturn ds;\r\n");
									ws.Write("\t\t}\r\n");
								}
							}
						}
							
					}
					ws.Write("\r\n\r\n");
					

					//Other Methods
					ws.Write("\r\n");
					// Pass for custom commands. Each 'Others' command on a view bound to this
					// entity becomes a public method named after the command. It calls the stored
					// procedure of the same name, using this entity's name as the table name.
					for(int k=0;k<SysDic.Forms.Count;k++)
					{
						
						for(int m=0;m<SysDic.Forms[k].Views.Count;m++)
						{
							// This filter also admits Search views, which the CRUD pass above
							// leaves out.
							if(SysDic.Forms[k].Views[m].Type == "Data" || SysDic.Forms[k].Views[m].Type == "Master" || SysDic.Forms[k].Views[m].Type == "Search" || SysDic.Forms[k].Views[m].Type == "Structure")
							{
								if(SysDic.Forms[k].Views[m].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
								{
									for(int j=0;j<SysDic.Forms[k].Views[m].Commands.Count;j++)
									{
										if(SysDic.Forms[k].Views[m].Commands[j].Type == "Others")
										{
											ws.Write("\r\n\t\t\tpublic DataSet ");
											ws.EvaluateWrite(SysDic.Forms[k].Views[m].Commands[j].Name);
											ws.Write("(");
											// A command without parameters gets an empty parameter
											// list and none of the three arrays. The generated
											// call at the end then uses the two-argument form of
											// dp.Get.
											if(SysDic.Forms[k].Views[m].Commands[j].Parameters.Count>0)
											{
												ws.Write("params object[] paramValues");
											}
											ws.Write(")\r\n");
											ws.Write("\t\t{\r\n");
											ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
											
											// Names are written verbatim in quotes,
											// comma-separated, in parameter order.
											for(int l=0;l<SysDic.Forms[k].Views[m].Commands[j].Parameters.Count;l++)
											{
												// Each array declaration is opened by the first
												// parameter, so a command with no parameters writes
												// nothing here. The closing brace below is guarded
												// by the same count check.
												if(l == 0)
												{
													ws.Write("\tstring[] paramNames = new string[]{");
												}
												if(l!=0)
												{
													ws.Write(",");
												}
												ws.Write("\t\"");
												ws.EvaluateWrite(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].Name);
												ws.Write("\"");
												
											}
											if(SysDic.Forms[k].Views[m].Commands[j].Parameters.Count>0)
											{
												ws.Write("\r\n};\r\n");
											}
											ws.Write("\r\n\r\n");
											ws.Write("\r\n");
											
											for(int l=0;l<SysDic.Forms[k].Views[m].Commands[j].Parameters.Count;l++)
											{
												if(l == 0)
												{
													ws.Write("\tSqlDbType[] paramTypes = new SqlDbType[]{");
												}
												// Types follow the CRUD rules for the fixed names.
												// Any other parameter, relational or not, takes
												// GetFieldDataType of its view field's DataType
												// rather than BigInt.
												if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "ID")
												{
													if(l!=0)
													{
														ws.Write(",");
													}
													ws.Write("\tSqlDbType.BigInt\r\n");
												}
												
												else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "UserId")
												{
													if(l!=0)
													{
														ws.Write(" , ");
													}
													ws.Write(" SqlDbType.BigInt\r\n");
												}
												else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "PermissionId")
												{
													if(l!=0)
													{
														ws.Write(" , ");
													}
													ws.Write(" SqlDbType.BigInt\r\n");
												}
												else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "DetailXml")
												{
													if(l!=0)
													{
														ws.Write(" , ");
													}
													ws.Write(" SqlDbType.NText\r\n");
												}
												else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "ParentID")
												{
													if(l!=0)
													{
														ws.Write(" , ");
													}
													ws.Write(" SqlDbType.BigInt\r\n");
												}
												else
												{
													if(l!=0)
													{
														ws.Write(",");
													}
													ws.Write("\t");
													ws.EvaluateWrite(GetFieldDataType(SysDic.Forms[k].Views[m].Fields[SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName].DataType));
												}
												ws.Write("\r\n\t\t\t\r\n");
												
											}
											if(SysDic.Forms[k].Views[m].Commands[j].Parameters.Count>0)
											{
												ws.Write("\r\n};\r\n");
											}
											ws.Write("\r\n\r\n");
										
											for(int l=0;l<SysDic.Forms[k].Views[m].Commands[j].Parameters.Count;l++)
											{
												if(l == 0)
												{
													ws.Write("\tint[] paramSizes = new int[]{");
												}
												// Sizes are 0 for the fixed names and the view
												// field's Size for any other parameter, regardless
												// of its type.
												if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "ID")
												{
													if(l!=0)
													{
														ws.Write(",");
													}
													ws.Write("0\r\n");
												}
												else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "UserId")
												{
													if(l!=0)
													{
														ws.Write(" , ");
													}
													ws.Write(" 0\r\n");
												}
												else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "PermissionId")
												{
													if(l!=0)
													{
														ws.Write(" , ");
													}
													ws.Write(" 0\r\n");
												}
												else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "DetailXml")
												{
													if(l!=0)
													{
														ws.Write(" , ");
													}
													ws.Write(" 0\r\n");
												}
												else if(SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName == "ParentID")
												{
													if(l!=0)
													{
														ws.Write(" , ");
													}
													ws.Write(" 0\r\n");
												}
												else
												{
													if(l!=0)
													{
														ws.Write(",");
													}
													ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[SysDic.Forms[k].Views[m].Commands[j].Parameters[l].BizFieldName].Size);
												}
												ws.Write("\r\n\t\t\t\t    \r\n");
											}
											if(SysDic.Forms[k].Views[m].Commands[j].Parameters.Count>0)
											{
												ws.Write("\r\n};\r\n");
											}
											// For example, command GetOverdue on a view of entity
											// Invoice sets SPName to "GetOverdue" and tableName to
											// "Invoice".
											ws.Write("\r\n\t\tstring tableName = \"");
											ws.EvaluateWrite(SysDic.BizEntities[i].Name);
											ws.Write("\";\r\n");
											ws.Write("\t\tstring SPName = \"");
											ws.EvaluateWrite(SysDic.Forms[k].Views[m].Commands[j].Name);
											ws.Write("\";\r\n");
											// With parameters, the generated call passes the
											// names, types, sizes and caller values. Without
											// parameters, it passes only SPName and tableName.
											if(SysDic.Forms[k].Views[m].Commands[j].Parameters.Count>0)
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
					
					
					// Validators: one ValidateBy<Field> method per entity field. Relational fields
					// get an int overload, and ValidatedFields prevents a relational name from
					// being emitted twice. Non-relational fields are not checked against the list.
					for(int k=0;k<SysDic.BizEntities[i].Fields.Count;k++)
					{
						if(SysDic.BizEntities[i].Fields[k].IsRelational)
						{
							if(!ValidatedFields.Contains(SysDic.BizEntities[i].Fields[k].Name))
							{

								ws.Write("\r\n\t\tpublic bool ValidateBy");
								ws.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
								ws.Write("(int Value)\r\n");
								ws.Write("\t\t{\r\n");
								// In the generated relational validator, -1 is the only rejected
								// value; any other int passes.
								ws.Write("\t\t\tif (Value == -1)\r\n");
								ws.Write("\t\t\t\treturn false;\r\n");
								ws.Write("\t\t\telse\r\n");
								ws.Write("\t\t\t\treturn true;\r\n");
								ws.Write("\t\t}\r\n");
								ValidatedFields.Add(SysDic.BizEntities[i].Fields[k].Name);
							}
						}
						else
						{
							// Integer, BigInteger, SmallInteger and Float fields get a string
							// validator. It calls System.<type>.Parse, with the type name supplied
							// by GetSystemDataType, and returns false on any exception. Fields of
							// other types, such as bit, Date or Image, get no validator.
							switch(SysDic.BizEntities[i].Fields[k].DataType)
							{
								case "Integer":
								case "BigInteger":
								case "SmallInteger":
								case "Float":
									ws.Write("\r\n\t\tpublic bool ValidateBy");
									ws.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
									ws.Write("(string Value)\r\n");
									ws.Write("\t\t{\r\n");
									ws.Write("\t\t\ttry\r\n");
									ws.Write("\t\t\t{\r\n");
									// A '#NM' marker anywhere in the field's Description makes the
									// empty string valid. The check runs before parsing, which
									// would otherwise throw on the empty string and return false.
									if(SysDic.BizEntities[i].Fields[k].Description.IndexOf("#NM")!=-1)
									{
										ws.Write("\r\n\t\t\t\tif(Value == \"\")\r\n");
										ws.Write("\t\t\t\t{return true;}\r\n");
									}
									ws.Write("\r\n\t\t\t\tSystem.");
									ws.EvaluateWrite(GetSystemDataType(SysDic.BizEntities[i].Fields[k].DataType));
									ws.Write(".Parse(Value);\r\n");
									ws.Write("\t\t\t\treturn true;\r\n");
									ws.Write("\t\t\t}\r\n");
									ws.Write("\t\t\tcatch\r\n");
									ws.Write("\t\t\t{\r\n");
									ws.Write("\t\t\t\treturn false;\r\n");
									ws.Write("\t\t\t}\r\n");
									ws.Write("\t\t}\r\n");
									break;
								// String validators accept lengths up to and including Size: with
								// Size 50, a 50-character value passes and a 51-character value
								// fails. A '#NM' marker again lets the empty string through before
								// the length test.
								case "String":
									ws.Write("\r\n\t\tpublic bool ValidateBy");
									ws.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
									ws.Write("(string Value)\r\n");
									ws.Write("\t\t{\r\n");
									if(SysDic.BizEntities[i].Fields[k].Description.IndexOf("#NM")!=-1)
									{
										ws.Write("\r\n\t\t\t\tif(Value == \"\")\r\n");
										ws.Write("\t\t\t\t{return true;}\r\n");
									}
									ws.Write("\r\n\t\t\tif (Value.Length <= ");ws.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Size);ws.Write(")\r\n");
									ws.Write("\t\t\t\treturn true;\r\n");
									ws.Write("\t\t\telse\r\n");
									ws.Write("\t\t\t\treturn false;\r\n");
									ws.Write("\t\t}\r\n");
									break;
							}
						}
					}
					
					
					// ValidateDelete<Entity> returns false when any other entity still refers to
					// the row through a non-MasterDetail relational field. Referencing fields are
					// checked one at a time in the generated code. When no such field exists, the
					// method always returns true.
					ws.Write("\r\n\t\tpublic bool ValidateDelete");
					ws.EvaluateWrite(SysDic.BizEntities[i].Name);
					ws.Write("(params object[] ID)\r\n");
					ws.Write("\t\t{\r\n");
					ws.Write("\t\t\tDataSet ds = new DataSet();\r\n");
					ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
					ws.Write("\r\n");
					// ji becomes 1 after the first referencing field. The first block declares its
					// locals with their types, and every later block only reassigns them, because
					// declaring the same locals twice in one generated method would not compile.
					int ji = 0;
					for (int l=0;l<SysDic.BizEntities.Count;l++)
					{
						// The entity's own fields are skipped, so a field referring to the same
						// entity does not take part in this check.
						if(SysDic.BizEntities[l].ID != SysDic.BizEntities[i].ID)
						{
							for(int m=0;m<SysDic.BizEntities[l].Fields.Count;m++)
							{
								// Example: for entity Customer referenced by Order.CustomerId, the
								// emitted check calls 'GetCustomerIdFromOrder' with '@CustomerId'
								// as BigInt. It returns false if the 'Order' table of the result
								// has any row.
								if(SysDic.BizEntities[l].Fields[m].IsRelational && SysDic.BizEntities[l].Fields[m].RelationType != "MasterDetail" && SysDic.BizEntities[l].Fields[m].RelatedBizEntity.ID == SysDic.BizEntities[i].ID)
								{
									ws.Write("\r\n\t");
									if(ji == 0)
									{
										ws.Write("  string[] ");
									}
									
									ws.Write("paramName = new string[]{\"@");
									ws.EvaluateWrite(SysDic.BizEntities[l].Fields[m].Name);
									ws.Write("\"};\r\n");
									ws.Write("\t");
									if(ji == 0)
									{
										ws.Write("  SqlDbType[] ");
									}
									ws.Write("paramType = new SqlDbType[]{SqlDbType.BigInt};\r\n");
									ws.Write("\t");
									if(ji == 0)
									{
										ws.Write("  int[] ");
									}
									ws.Write("paramSize = new int[]{0};\r\n");
									ws.Write("\t\t");
									if(ji == 0)
									{
										ws.Write("  string ");
									}
									ws.Write("SPName = \"Get");
									ws.EvaluateWrite(SysDic.BizEntities[l].Fields[m].Name);
									ws.Write("From");
									ws.EvaluateWrite(SysDic.BizEntities[l].Name);
									ws.Write("\";\r\n");
									ws.Write("\t");
									if(ji == 0)
									{
										ws.Write("  string ");
									}
									ws.Write("tableName = \"");
									ws.EvaluateWrite(SysDic.BizEntities[l].Name);
									ws.Write("\";\r\n");
									// The values passed to ValidateDelete are forwarded as the
									// single parameter's value. The result table is then read by
									// the referencing entity's name.
									ws.Write("\t\t\tds = dp.Get(SPName,tableName,paramName,paramType,paramSize,ID);\r\n");
									ws.Write("\t\t\tif (ds.Tables[\"");ws.EvaluateWrite(SysDic.BizEntities[l].Name);ws.Write("\"].Rows.Count > 0)\r\n");
									ws.Write("\t\t\t\treturn false;\r\n");
									ji = 1;
								}
							}
						}
					}
					ws.Write("\r\n\t\t\treturn true;\r\n");
					ws.Write("\t\t}\r\n");
					// GetPopulate(long ID) and GetPopulateDetail(long ID) are emitted for every
					// entity. They call 'View<Entity>' and 'View<Entity>Detail' respectively, each
					// with one BigInt '@ID' of size 0.
					ws.Write("\t\tpublic DataSet GetPopulate(long ID)\r\n");
					ws.Write("\t\t{\r\n");
					ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
					ws.Write("\t\t\tSqlDbType[] paramType = new SqlDbType[]{SqlDbType.BigInt};\r\n");
					ws.Write("\t\t\tint[] paramSize = new int[]{0};\r\n");
					ws.Write("\t\t\tstring[] paramName = new string[]{\"@ID\"};\r\n");
					ws.Write("\t\t\tstring SPName = \"View");
					ws.EvaluateWrite(SysDic.BizEntities[i].Name);
					ws.Write("\";\r\n");
					ws.Write("\t\t\tstring tableName = \"");
					ws.EvaluateWrite(SysDic.BizEntities[i].Name);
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
					ws.EvaluateWrite(SysDic.BizEntities[i].Name);
					ws.Write("Detail\";\r\n");
					ws.Write("\t\t\tstring tableName = \"");
					ws.EvaluateWrite(SysDic.BizEntities[i].Name);
					ws.Write("\";\r\n");
					ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramName,paramType,paramSize,ID));\r\n");
					ws.Write("\r\n");
					ws.Write("\t\t}\r\n");
					// GetTree<Entity> is emitted once, for the first relational field that points
					// back at the entity itself. It passes '@ParentID' to 'GetTree<Entity>'. The
					// break keeps a second self-reference from producing a duplicate method.
					for(int m=0;m<SysDic.BizEntities[i].Fields.Count;m++)
					{
						if(SysDic.BizEntities[i].Fields[m].IsRelational && SysDic.BizEntities[i].Fields[m].RelatedBizEntity.ID == SysDic.BizEntities[i].ID)
						{
							ws.Write("\r\n\t\tpublic DataSet GetTree");
							ws.EvaluateWrite(SysDic.BizEntities[i].Name);
							ws.Write("(params object[] ParentID)\r\n");
							ws.Write("\t\t{\r\n");
							ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
							ws.Write("\t\t\tSqlDbType[] paramType = new SqlDbType[]{SqlDbType.BigInt};\r\n");
							ws.Write("\t\t\tint[] paramSize = new int[]{0};\r\n");
							ws.Write("\t\t\tstring[] paramName = new string[]{\"@ParentID\"};\r\n");
							ws.Write("\t\t\tstring SPName = \"GetTree");
							ws.EvaluateWrite(SysDic.BizEntities[i].Name);
							ws.Write("\";\r\n");
							ws.Write("\t\t\tstring tableName = \"");
							ws.EvaluateWrite(SysDic.BizEntities[i].Name);
							ws.Write("\";\r\n");
							ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramName,paramType,paramSize,ParentID));\r\n");
							ws.Write("\t\t}\r\n");
							break;
						}
					}
					ws.Write("\r\n\r\n");

					//Search Views Data Access
					for(int k=0;k<SysDic.Forms.Count;k++)
					{
						for(int m=0;m<SysDic.Forms[k].Views.Count;m++)
						{
							// Each SearchCriteria view bound to this entity yields two methods.
							// GetAll<View> calls 'View<View>' without parameters. Get<View>
							// rewrites the caller's criteria text into column references before
							// passing it to 'ViewMultiSearch<View>'.
							if(SysDic.Forms[k].Views[m].Type == "SearchCriteria" && SysDic.Forms[k].Views[m].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
							{
								ws.Write("\r\n\t\tpublic DataSet GetAll");
								ws.EvaluateWrite(SysDic.Forms[k].Views[m].Name);
								ws.Write("()\r\n");
								ws.Write("\t\t{\r\n");
								ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
								ws.Write("\t\t\tstring SPName = \"View");
								ws.EvaluateWrite(SysDic.Forms[k].Views[m].Name);
								ws.Write("\";\r\n");
								ws.Write("\t\t\tstring tableName = \"");
								ws.EvaluateWrite(SysDic.BizEntities[i].Name);
								ws.Write("\";\r\n");
								ws.Write("\t\t\treturn(dp.Get(SPName,tableName));\r\n");
								ws.Write("\r\n");
								ws.Write("\t\t}\r\n");
								ws.Write("\t\t\r\n");
								ws.Write("\t\tpublic DataSet Get");
								ws.EvaluateWrite(SysDic.Forms[k].Views[m].Name);
								ws.Write("(string searchCriteriaString,string RecordsCriteriaString)\r\n");
								ws.Write("\t\t{\r\n");
								
								//Reading Input SearchCriteriaString and Replacing @Param# With BizField Name 
								ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
								ws.Write("\t\t\t");
								// The generated method drops the first five characters of a
								// non-empty criteria string before replacing placeholders. An
								// empty string is passed to the procedure unchanged.
								ws.Write("\r\n\t\t\tif(searchCriteriaString!=\"\")\r\n");
								ws.Write("\t\t\t\tsearchCriteriaString = searchCriteriaString.Remove(0,5);\r\n");
								ws.Write("            \r\n");
								// The placeholder '@Param<p>@' refers to the view field at index p
								// and is replaced by '[<Entity>].[<Field>]'. For example, with p =
								// 2 on field Amount of entity Order, '@Param2@' becomes
								// '[Order].[Amount]'. The closing '@' keeps '@Param1@' from
								// matching inside '@Param12@'.
								for(int p=0;p<SysDic.Forms[k].Views[m].Fields.Count;p++)	
								{
									ws.Write("\r\n\t\t\t\r\n");
									if(SysDic.Forms[k].Views[m].Fields[p].IsRelational)
									{	
										string Type = SysDic.Forms[k].Views[m].Fields[p].RelationType;
										
										switch(Type)
										{
											// Only LookUp relations get a replacement. Other
											// relational fields leave their placeholder in the
											// string.
											case "LookUp":
												ws.Write("\r\n\t\tsearchCriteriaString = searchCriteriaString.Replace(\"@Param");
												ws.EvaluateWrite(p);
												ws.Write("@\", \"[");
												ws.EvaluateWrite(SysDic.BizEntities[i].Name);
												ws.Write("].[");
												ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[p].Name);
												ws.Write("]\");\r\n");
												break;
										}
									}
									else
									{
										string type = SysDic.Forms[k].Views[m].Fields[p].DataType;

										switch(type)
										{
											case "String":
											case "Integer":
											case "Float":
											case "SmallInteger":
											case "BigInteger":
											case "bit":
												ws.Write("\r\n\t\t\t\tsearchCriteriaString = searchCriteriaString.Replace(\"@Param");
												ws.EvaluateWrite(p);
												ws.Write("@\", \"[");
												ws.EvaluateWrite(SysDic.BizEntities[i].Name);
												ws.Write("].[");
												ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[p].Name);
												ws.Write("]\");\r\n");
												break;
											case "DateTime":
												ws.Write("\r\n                searchCriteriaString = searchCriteriaString.Replace(\"@Param");
												ws.EvaluateWrite(p);ws.Write("@\", \"[");
												ws.EvaluateWrite(SysDic.BizEntities[i].Name);ws.Write("].[");
												ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[p].Name);
												ws.Write("]\");\r\n");
												ws.Write("\t\t\t\t");
												break;
											// Date placeholders are replaced by the column wrapped
											// in convert(datetime, ..., 101), rather than by the
											// bare column reference used for DateTime.
											case "Date":
												ws.Write("\r\n                searchCriteriaString = searchCriteriaString.Replace(\"@Param");
												ws.EvaluateWrite(p);ws.Write("@\", \"convert(datetime,[");
												ws.EvaluateWrite(SysDic.BizEntities[i].Name);ws.Write("].[");
												ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[p].Name);
												ws.Write("],101)\");\r\n");
												ws.Write("\t\t\t\t");
												break;
											// Time fields use two placeholders. '@Param<p>h@'
											// becomes datepart(hh, column) and '@Param<p>m@'
											// becomes datepart(n, column); a plain '@Param<p>@' is
											// not replaced for these fields.
											case "Time":
												ws.Write("\r\n\t\t\t\tsearchCriteriaString = searchCriteriaString.Replace(\"@Param");
												ws.EvaluateWrite(p);
												ws.Write("h@\", \"datepart(hh,[");
												ws.EvaluateWrite(SysDic.BizEntities[i].Name);ws.Write("].[");
												ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[p].Name);
												ws.Write("])\");\r\n");
												ws.Write("\t\t\t\tsearchCriteriaString = searchCriteriaString.Replace(\"@Param");
												ws.EvaluateWrite(p);
												ws.Write("m@\", \"datepart(n,[");
												ws.EvaluateWrite(SysDic.BizEntities[i].Name);ws.Write("].[");
												ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[p].Name);
												ws.Write("])\");\r\n");
												break;
										}
									}

								}
								// Both strings go to the procedure as NVarChar of size 4000, named
								// '@SearchCriteriaString' and '@RecordsCriteriaString'.
								// RecordsCriteriaString is passed on untouched.
								ws.Write("\r\nSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.NVarChar,SqlDbType.NVarChar };\r\n");
								ws.Write("\t\t\tint[] paramSizes = new int[]{4000,4000};\r\n");
								ws.Write("            string[] paramNames = new string[] { \"@SearchCriteriaString\", \"@RecordsCriteriaString\" };\r\n");
								ws.Write("            object[] paramValues = new object[] { searchCriteriaString, RecordsCriteriaString };\r\n");
								ws.Write("\t\t\tstring SPName = \"ViewMultiSearch");
								ws.EvaluateWrite(SysDic.Forms[k].Views[m].Name);
								ws.Write("\";\r\n");
								ws.Write("\t\t\tstring tableName = \"");
								ws.EvaluateWrite(SysDic.BizEntities[i].Name);
								ws.Write("\";\r\n");
								ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
								ws.Write("\r\n");
								ws.Write("\t\t}\r\n");
								ws.Write("\t\t\r\n");
								
								// Per-field lookups Get<View>By<Field> call 'View<View>By<Field>'.
								// DateTime, Date and Time fields take a range, '@<Field>From' and
								// '@<Field>To', both of the field's mapped type with size 0. Other
								// fields take a single value: BigInt with size 0 if relational,
								// otherwise the mapped type with the field's Size.
								for(int p=0;p<SysDic.Forms[k].Views[m].Fields.Count;p++)	
								{
									if(SysDic.Forms[k].Views[m].Fields[p].DataType == "DateTime" || SysDic.Forms[k].Views[m].Fields[p].DataType == "Date" || SysDic.Forms[k].Views[m].Fields[p].DataType == "Time")
									{
										ws.Write("\r\n\t\t\tpublic DataSet Get");
										ws.EvaluateWrite(SysDic.Forms[k].Views[m].Name);
										ws.Write("By");
										ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[p].Name);
										ws.Write("(params object[] paramValues)\r\n");
										ws.Write("\t\t{\r\n");
										ws.Write("\r\n");
										ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
										ws.Write("\t\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{");
										ws.EvaluateWrite(GetFieldDataType(SysDic.Forms[k].Views[m].Fields[p].DataType));
										ws.Write(",");
										ws.EvaluateWrite(GetFieldDataType(SysDic.Forms[k].Views[m].Fields[p].DataType));ws.Write("};\r\n");
										ws.Write("\t\t\tint[] paramSizes = new int[]{0,0};\r\n");
										ws.Write("\t\t\t\tstring[] paramNames = new string[]{\"@");
										ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[p].Name);
										ws.Write("From\",\"@");
										ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[p].Name);
										ws.Write("To\"};\r\n");
										ws.Write("\t\t\tstring SPName = \"View");
										ws.EvaluateWrite(SysDic.Forms[k].Views[m].Name);
										ws.Write("By");
										ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[p].Name);
										ws.Write("\";\r\n");
										ws.Write("\t\t\tstring tableName = \"");
										ws.EvaluateWrite(SysDic.BizEntities[i].Name);
										ws.Write("\";\r\n");
										ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
										ws.Write("\r\n");
										ws.Write("\t\t\t\r\n");
										ws.Write("\t\t}\r\n");
									}
									else
									{
										ws.Write("\r\n\t\t\tpublic DataSet Get");
										ws.EvaluateWrite(SysDic.Forms[k].Views[m].Name);
										ws.Write("By");
										ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[p].Name);
										ws.Write("(params object[] paramValues)\r\n");
										ws.Write("\t\t{\r\n");
										ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
										if(SysDic.Forms[k].Views[m].Fields[p].IsRelational)
										{
											ws.Write("\r\n");
											ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
											ws.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
										}
										else
										{
											ws.Write("\r\n");
											ws.Write("\t\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{");
											ws.EvaluateWrite(GetFieldDataType(SysDic.Forms[k].Views[m].Fields[p].DataType));
											ws.Write("};\r\n");
											ws.Write("\t\t\tint[] paramSizes = new int[]{");
											ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[p].Size);
											ws.Write("};\r\n");
										}
										ws.Write("\r\n");
										ws.Write("\t\t\tstring[] paramNames = new string[]{\"@");
										ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[p].Name);
										ws.Write("\"};\r\n");
										ws.Write("\t\t\tstring SPName = \"View");
										ws.EvaluateWrite(SysDic.Forms[k].Views[m].Name);
										ws.Write("By");
										ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[p].Name);
										ws.Write("\";\r\n");
										ws.Write("\t\t\tstring tableName = \"");
										ws.EvaluateWrite(SysDic.BizEntities[i].Name);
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
					
					// Cleared because the validator pass left relational names in the list.
					// Without this, every relational field already validated would be skipped by
					// the GetAll pass below.
					ValidatedFields.Clear();
					
					// GetAll<Field> for each field. A relational field lists rows of its related
					// entity, using the related entity's name as the table name; ValidatedFields
					// again keeps each relational name to one method.
					for(int k=0;k<SysDic.BizEntities[i].Fields.Count;k++)
					{
						if(SysDic.BizEntities[i].Fields[k].IsRelational)
						{
							if(!ValidatedFields.Contains(SysDic.BizEntities[i].Fields[k].Name))
							{
								ws.Write("\r\n\t\tpublic DataSet GetAll");
								ws.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
								ws.Write("()\r\n");
								ws.Write("\t\t{\r\n");
								ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
								// When the related entity has a MainField, the procedure is
								// 'Select<MainField>From<Related>'. Only when MainField is null
								// does it fall back to 'SelectIDFrom<Related>'.
								if(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.MainField != null)
								{
									ws.Write("\r\n\t\t\t\tstring SPName = \"Select");
									ws.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.MainField.Name);
									ws.Write("From");
									ws.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
									ws.Write("\";\r\n");
								}
								else
								{
									ws.Write("\r\n\t\t\tstring SPName = \"SelectIDFrom");
									ws.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
									ws.Write("\";\r\n");
								}
								ws.Write("\r\n\t\t\tstring tableName = \"");
								ws.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Name);
								ws.Write("\";\r\n");
								ws.Write("\t\t\treturn(dp.Get(SPName,tableName));\r\n");
								ws.Write("\t\t}\r\n");
								ValidatedFields.Add(SysDic.BizEntities[i].Fields[k].Name);
							}

						}
						else
						{
							// Non-relational String and numeric fields call
							// 'Select<Field><k>From<Entity>', where k is the field's index in the
							// entity. For example, field Title at index 3 of entity Book gives
							// 'SelectTitle3FromBook'. bit, date, time and image fields get no
							// GetAll method.
							switch(SysDic.BizEntities[i].Fields[k].DataType)
							{
								case "String":
								case "Integer":
								case "Float":
								case "SmallInteger":
								case "BigInteger":
									ws.Write("\r\n\t\tpublic DataSet GetAll");
									ws.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
									ws.Write("()\r\n");
									ws.Write("\t\t\t\t{\r\n");

									ws.Write("\t\t\t\t\tDPLayer dp = new DPLayer();\r\n");
									ws.Write("\t\t\t\t\tstring SPName = \"Select");
									ws.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
									ws.EvaluateWrite(k);
									ws.Write("From");
									ws.EvaluateWrite(SysDic.BizEntities[i].Name);
									ws.Write("\";\r\n");
									ws.Write("\t\t\t\t\tstring tableName = \"");
									ws.EvaluateWrite(SysDic.BizEntities[i].Name);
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
					
					//Getting Entity Attachment Views Data Access
					ArrayList ValidatedAttachments = new ArrayList();

					// Attachment lookups for the Active fields of views bound to this entity.
					// Views without a ViewBizEntity are skipped by the null check.
					// ValidatedAttachments prevents duplicates, using a key made of an entity name
					// followed directly by the field name.
					for(int k=0; k<SysDic.Forms.Count; k++)
					{
						for(int m=0; m<SysDic.Forms[k].Views.Count; m++)
						{
							if(SysDic.Forms[k].Views[m].ViewBizEntity != null)
							{
								if(SysDic.Forms[k].Views[m].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
								{
									for(int j=0; j<SysDic.Forms[k].Views[m].Fields.Count; j++)
									{
										if(SysDic.Forms[k].Views[m].Fields[j].FieldState == "Active")
										{
											// Without a RelatedView, the method and procedure are
											// both named ViewAttach<ThisEntity>Where<Field>. With
											// a RelatedView, its entity replaces this entity in
											// both names, in the table name and in the dedup key.
											if(SysDic.Forms[k].Views[m].Fields[j].RelatedView == null)
											{
												if(!ValidatedAttachments.Contains(SysDic.BizEntities[i].Name + SysDic.Forms[k].Views[m].Fields[j].Name))
												{
													ws.Write("\r\n\t\t\tpublic DataSet ViewAttach");
													ws.EvaluateWrite(SysDic.BizEntities[i].Name);
													ws.Write("Where");
													ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[j].Name);
													ws.Write("(params object[] paramValues)\r\n");
													ws.Write("\t\t{\r\n");
													ValidatedAttachments.Add(SysDic.BizEntities[i].Name + SysDic.Forms[k].Views[m].Fields[j].Name);
											
													ws.Write("\r\n\t\t\tDPLayer dp = new DPLayer();\r\n");
													if (SysDic.Forms[k].Views[m].Fields[j].IsRelational)
													{
														ws.Write("\r\n\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
														ws.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
													}
													else
													{
														ws.Write("\r\n\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{");
														ws.EvaluateWrite(GetFieldDataType(SysDic.Forms[k].Views[m].Fields[j].DataType));
														ws.Write("};\r\n");
														ws.Write("\t\t\tint[] paramSizes = new int[]{");ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[j].Size);ws.Write("};\r\n");
													}
													ws.Write("\r\n\t\t\tstring[] paramNames = new string[]{\"@");
													ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[j].Name);
													ws.Write("\"};\r\n");
													ws.Write("\t\t\tstring SPName = \"ViewAttach");
													ws.EvaluateWrite(SysDic.BizEntities[i].Name);
													ws.Write("Where");
													ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[j].Name);
													ws.Write("\";\r\n");
													ws.Write("\t\t\tstring tableName = \"");
													ws.EvaluateWrite(SysDic.BizEntities[i].Name);
													ws.Write("\";\r\n");
													ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
													ws.Write("\t\t}\r\n");
												}
											}
											else
											{
												if(!ValidatedAttachments.Contains(SysDic.Forms[k].Views[m].Fields[j].RelatedView.ViewBizEntity.Name + SysDic.Forms[k].Views[m].Fields[j].Name))
												{
													
													ws.Write("\r\n\t\t\tpublic DataSet ViewAttach");
													ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[j].RelatedView.ViewBizEntity.Name);
													ws.Write("Where");
													ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[j].Name);
													ws.Write("(params object[] paramValues)\r\n");
													ws.Write("\t\t{\r\n");
													ValidatedAttachments.Add(SysDic.Forms[k].Views[m].Fields[j].RelatedView.ViewBizEntity.Name + SysDic.Forms[k].Views[m].Fields[j].Name);
											
													ws.Write("\r\n\t\t\tDPLayer dp = new DPLayer();\r\n");
													if (SysDic.Forms[k].Views[m].Fields[j].IsRelational)
													{
														ws.Write("\r\n\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
														ws.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
													}
													else
													{
														ws.Write("\r\n\t\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{");
														ws.EvaluateWrite(GetFieldDataType(SysDic.Forms[k].Views[m].Fields[j].DataType));
														ws.Write("};\r\n");ws.Write("\t\t\tint[] paramSizes = new int[]{");
														ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[j].Size);
														ws.Write("};\r\n");
													}
													ws.Write("\r\n\t\t\tstring[] paramNames = new string[]{\"@");
													ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[j].Name);
													ws.Write("\"};\r\n");
													ws.Write("\t\t\t\tstring SPName = \"ViewAttach");
													ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[j].RelatedView.ViewBizEntity.Name);
													ws.Write("Where");
													ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[j].Name);
													ws.Write("\";\r\n");
													ws.Write("\t\t\tstring tableName = \"");
													ws.EvaluateWrite(SysDic.Forms[k].Views[m].Fields[j].RelatedView.ViewBizEntity.Name);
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
					}
					ws.Write("\r\n\r\n");
					ws.Write("\r\n");
					
				
					// Handling of each destination link of the entity. A link with no LinkPoints
					// gets GetPopulate<Link> taking one BigInt '@ID'. A Bi-Directional link with
					// points takes one parameter per point. Links that have points but another
					// Direction produce nothing.
					for(int j=0;j<SysDic.BizEntities[i].DestinationLinks.Count;j++)
					{
						if (SysDic.BizEntities[i].DestinationLinks[j].LinkPoints.Count == 0)
						{
							ws.Write("\r\n\t\tpublic DataSet GetPopulate");
							ws.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].Name);
							ws.Write("(params object[] paramValues)\r\n");
							ws.Write("\t\t{\r\n");
							ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
							ws.Write("\t\t\tstring[] paramNames = new string[]{\"@ID\"};\r\n");
							ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
							ws.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
							ws.Write("\r\n");
							ws.Write("\t\t\tstring SPName = \"GetPopulate");
							ws.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].Name);
							ws.Write("\";\r\n");
							ws.Write("\t\t\tstring tableName = \"");
							ws.EvaluateWrite(SysDic.BizEntities[i].Name);
							ws.Write("\";\r\n");
							ws.Write("\r\n");
							ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
							ws.Write("\t\t}\r\n");

						}
						else if(SysDic.BizEntities[i].DestinationLinks[j].Direction == "Bi-Directional")
						{
							ws.Write("\r\n\t\tpublic DataSet GetPopulate");
							ws.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].Name);
							ws.Write("(params object[] paramValues)\r\n");
							ws.Write("\t\t{\r\n");
							ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
							ws.Write("\t\t\tstring[] paramNames = new string[]{\r\n");
							// Each link point contributes '@<SourceFieldName>'. All three arrays
							// walk LinkPoints in the same order. For example, points OrderNo and
							// Year give the names "@OrderNo", "@Year".
							for(int k=0;k<SysDic.BizEntities[i].DestinationLinks[j].LinkPoints.Count;k++)
							{
								if(k!=0)
								{
									ws.Write(" , ");
								}
								ws.Write(" \"@");
								ws.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].LinkPoints[k].SourceFieldName);
								ws.Write("\"\r\n");
							}
							ws.Write("};\r\n");
							
							ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{\r\n");
							for(int k=0;k<SysDic.BizEntities[i].DestinationLinks[j].LinkPoints.Count;k++)
							{
								if(k!=0)
								{
									ws.Write(" , ");
								}
								ws.Write(" ");
								// Type and size are read from the field of that name on the link's
								// SourceBizEntity. The lookup is by name, so the field must exist
								// there.
								ws.EvaluateWrite(GetFieldDataType(SysDic.BizEntities[i].DestinationLinks[j].SourceBizEntity.Fields[SysDic.BizEntities[i].DestinationLinks[j].LinkPoints[k].SourceFieldName].DataType));
							}
							ws.Write("};\r\n");
							
							ws.Write("\r\n");
							
							ws.Write("\t\t\tint[] paramSizes = new int[]{\r\n");
							for(int k=0;k<SysDic.BizEntities[i].DestinationLinks[j].LinkPoints.Count;k++)
							{
								if(k!=0)
								{
									ws.Write(" , ");
								}
								ws.Write(" ");
								ws.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].SourceBizEntity.Fields[SysDic.BizEntities[i].DestinationLinks[j].LinkPoints[k].SourceFieldName].Size);
							}
							ws.Write("};\r\n");
							ws.Write("\r\n");
							
							ws.Write("\t\t\tstring SPName = \"GetPopulate");
							ws.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].Name);
							ws.Write("\";\r\n");
							ws.Write("\t\t\tstring tableName = \"");
							ws.EvaluateWrite(SysDic.BizEntities[i].Name);
							ws.Write("\";\r\n");
							ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
							ws.Write("\t\t}\r\n");
						}																																																	
					}
					ws.Write("\r\n\r\n");
					ws.Write("\r\n");
					
					ws.Write("\r\n");
					// Holds the 'Get<Link>Details' names already written. A link reached through
					// several Detail views or several MasterDetail fields is therefore emitted
					// only once.
					ArrayList existingDetailviews = new ArrayList();
					// For each Detail view of this entity, every MasterDetail field leads to its
					// related entity's Master views and their destination links. Each such link
					// produces Get<Link>Details in this class. The procedure called is
					// 'Get<Link>', without the Details suffix, and the table name is this entity's
					// name.
					for(int j=0;j<SysDic.BizEntities[i].Views.Count;j++)
					{
						if(SysDic.BizEntities[i].Views[j].Type == "Detail")
						{
							for(int k=0; k<SysDic.BizEntities[i].Fields.Count; k++)
							{
								if(SysDic.BizEntities[i].Fields[k].IsRelational && SysDic.BizEntities[i].Fields[k].RelationType == "MasterDetail")
								{
									for(int m=0; m<SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views.Count; m++)
									{
										if(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].Type == "Master")
										{
											for(int p=0; p<SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks.Count; p++)
											{
												if(!existingDetailviews.Contains("Get" + SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks[p].Name + "Details"))
												{
													// Same split as for the entity's own links: no
													// points means a single '@ID', and Bi-Directional
													// with points means one parameter per point. Any
													// other link is skipped, and its name is not
													// recorded.
													if (SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks[p].LinkPoints.Count == 0)
													{
														existingDetailviews.Add("Get" + SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks[p].Name + "Details");
														ws.Write("\r\n\t\t\tpublic DataSet Get");
														ws.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks[p].Name);
														ws.Write("Details(params object[] paramValues)\r\n");
														ws.Write("\t\t{\r\n");
														ws.Write("\t\t\t\tDPLayer dp = new DPLayer();\r\n");
														ws.Write("\t\t\t\tstring[] paramNames = new string[]{\"@ID\"};\r\n");
														ws.Write("\t\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
														ws.Write("\t\t\t\tint[] paramSizes = new int[]{0};\r\n");
														ws.Write("\r\n");
														ws.Write("\t\t\t\t\tstring SPName = \"Get");
														ws.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks[p].Name);
														ws.Write("\";\r\n");
														ws.Write("\t\t\t\tstring tableName = \"");
														ws.EvaluateWrite(SysDic.BizEntities[i].Name);
														ws.Write("\";\r\n");
														ws.Write("\r\n");
														ws.Write("\t\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
														ws.Write("\r\n");
														ws.Write("\t\t}\r\n");
													}
													else if(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks[p].Direction == "Bi-Directional")
													{
														existingDetailviews.Add("Get" + SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks[p].Name + "Details");
														ws.Write("\r\n\t\t\tpublic DataSet Get");
														ws.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks[p].Name);
														ws.Write("Details(params object[] paramValues)\r\n");
														ws.Write("\t\t{\r\n");
														ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
														ws.Write("\t\t\tstring[] paramNames = new string[]{\r\n");
														for(int l=0;l<SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks[p].LinkPoints.Count;l++)
														{
															if(l!=0)
															{
																ws.Write(" , ");
															}
															ws.Write(" \"@");
															ws.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks[p].LinkPoints[l].SourceFieldName);
															ws.Write("\"\r\n");
														}
														ws.Write("};\r\n");
														
														ws.Write("\r\n");
														ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{\r\n");
														for(int l=0;l<SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks[p].LinkPoints.Count;l++)
														{
															if(l!=0)
															{
																ws.Write(" , ");
															}
															ws.Write(" ");
															ws.EvaluateWrite(GetFieldDataType(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks[p].SourceBizEntity.Fields[SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks[p].LinkPoints[l].SourceFieldName].DataType));
														}
														ws.Write("};\r\n");
														ws.Write("\t\t\t\r\n");
														ws.Write("\t\t\tint[] paramSizes = new int[]{\r\n");
														for(int l=0;l<SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks[p].LinkPoints.Count;l++)
														{
															if(l!=0)
															{
																ws.Write(" , ");
															}
															ws.Write(" ");
															ws.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks[p].SourceBizEntity.Fields[SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks[p].LinkPoints[l].SourceFieldName].Size);
														}
														ws.Write("};\r\n");
														ws.Write("\r\n");
														ws.Write("\t\t\t\tstring SPName = \"Get");
														ws.EvaluateWrite(SysDic.BizEntities[i].Fields[k].RelatedBizEntity.Views[m].DestinationLinks[p].Name);
														ws.Write("\";\r\n");
														ws.Write("\t\t\tstring tableName = \"");
														ws.EvaluateWrite(SysDic.BizEntities[i].Name);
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

					// Identical permission methods are written into every generated class.
					// GetPermissions sends user ID, permission ID and a parameter list to
					// 'PermissionValidator'. GetPermissionsFromName sends the permission by name
					// as NVarChar 100 to 'PermissionValidatorName'. Both read into table
					// 'Permissions'.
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
					ws.Write("\t\t\tint[] paramSizes = new int[]{0,100,4000};\r\n");
					ws.Write("\r\n");
					ws.Write("\t\t\tstring tableName = \"Permissions\";\r\n");
					ws.Write("\t\t\tstring SPName = \"PermissionValidatorName\";\r\n");
					ws.Write("\r\n");
					ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
					ws.Write("\r\n");
					ws.Write("\t\t}\r\n");

					ws.Write("\t\t\t\t\t\t\r\n");
					// Print_<View> methods are generated for each Master or Data view in the
					// entity's own Views list. Each calls '<View>_ReportPrint' with a BigInt '@ID'
					// and reads into table 'Report'.
					for(int j=0; j<SysDic.BizEntities[i].Views.Count; j++)
					{
						if (SysDic.BizEntities[i].Views[j].Type == "Master" || SysDic.BizEntities[i].Views[j].Type == "Data")
						{
							ws.Write("\r\n\t\tpublic DataSet Print_");
							ws.EvaluateWrite(SysDic.BizEntities[i].Views[j].Name);
							ws.Write("(params object[] paramValues)\r\n");
							ws.Write("\t\t{\r\n");
							ws.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
							ws.Write("\t\t\tstring[] paramNames = new string[]{\"@ID\"};\r\n");
							ws.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
							ws.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
							ws.Write("\r\n");
							ws.Write("\t\t\tstring tableName = \"Report\";\r\n");
							ws.Write("\t\t\tstring SPName = \"");
							ws.EvaluateWrite(SysDic.BizEntities[i].Views[j].Name);
							ws.Write("_ReportPrint\";\r\n");
							ws.Write("\r\n");
							ws.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
							ws.Write("\t\t}\r\n");
						}
					}

					ws.Write("\r\n\r\n");
					ws.Write("\r\n");
					ws.Write("\r\n");
					// Closes the generated class and namespace, then ends this entity's workspace
					// before the loop moves to the next entity.
					ws.Write("\t}\r\n");
					ws.Write("}\r\n");
					ws.Close();
				}
			}
			catch(Exception e)
			{
				// Any exception aborts the whole run, including entities not yet reached. The
				// caller gets the marker string, the message and the stack trace in place of
				// generated output.
				ArrayList excepobj = new ArrayList();
				excepobj.Add("#$* Exception Occured *$#") ;
				excepobj.Add(e.Message);
				excepobj.Add(e.StackTrace);
				return excepobj;
			}
			// Reached only after every entity has been written and closed.
			return ws.OutputCode;
		}
	}
}
