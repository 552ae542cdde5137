/*
 * Generates a SQL Server script that drops and recreates a database named by
 * SysDic.TemplateSettings[1], creates one table per business entity and inserts each entity's
 * stored rows. Each constructor builds the shared SysDic from the tree view and settings through
 * FactorySystemDictionary, and both generators read only that dictionary. Run writes the script to
 * DataBase.sql in a given folder. RunExe builds the same text in an EXEWorkSpace and returns its
 * output, or an error list if anything throws. Column types and default literals come from
 * GetFieldType and ProcessDefaultValue, which both generators call for non-relational fields.
 */
using System;
using System.Collections;
using CodeModifierLib;
using CaltaVio;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary.Sprites;
using ProgressForms;
namespace QualeZo
{
//-------------------------------------------BizForgeDataBaseTemplateTemplate------------------------------------------
//------------------------START OF CLASS DECLARATION----------------------------------------------------------
	public class BizForgeDataBaseTemplateTemplate
	{
//--------------------Declarations---------------------------
		private CaltaVio.SystemDic SysDic;
		/// <summary>
		/// Kept as passed to the constructor; the generators themselves read SysDic.
		/// </summary>
		private SpriteTreeView treeView;
		private ArrayList[] factorySettingsData;
//----------------------------END OF DECLARATIONS-------------------------------------------------
		public BizForgeDataBaseTemplateTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;
			// SysDic is assigned only in the constructors, so Run and RunExe depend on this call
			// having produced it. This overload passes only the tree view and factory settings.
			CaltaVio.FactorySystemDictionary fsd=new CaltaVio.FactorySystemDictionary();
			SysDic = fsd.GetSysDic(treeView,factorySettingsData);
		}



		/// <summary>
		/// Same as the first constructor, with template settings and a progress form also handed to
		/// GetSysDic.
		/// </summary>
		public BizForgeDataBaseTemplateTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData,ArrayList templateSettingsData,ProgressFrm2 progreesFrm)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;
			CaltaVio.FactorySystemDictionary fsd=new CaltaVio.FactorySystemDictionary();
			SysDic=fsd.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm);
		}
		
		/// <summary>
		/// Widest overload: also passes project info and executor settings to GetSysDic; nothing
		/// else differs.
		/// </summary>
		public BizForgeDataBaseTemplateTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData,ArrayList templateSettingsData,ProgressFrm2 progreesFrm,ArrayList ProjectInfo,ArrayList executorSettingsData)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;
			CaltaVio.FactorySystemDictionary fsd=new CaltaVio.FactorySystemDictionary();
			SysDic=fsd.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm,ProjectInfo,executorSettingsData);
		}

	
		/// <summary>
		/// Writes the script in three phases: recreate the database, create a table per entity,
		/// then one transaction of inserts. The WorkSpace is closed after the last line.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			// The separator is added unconditionally, so "C:\out" yields "C:\out\DataBase.sql".
			generation_path_to_go=generation_path_to_go+"\\";
			WorkSpace w;
			w = new WorkSpace(generation_path_to_go+"DataBase.sql");
				// The script switches to master first because SQL Server will not drop the
				// database a session is using. Each GO ends a batch for tools such as sqlcmd, so
				// create and use are sent after the drop.
				w.Write("USE master;\r\n");
				w.Write("if exists (Select * from master.dbo.sysdatabases where name='");
				w.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
				w.Write("')\r\n");
				w.Write("drop database ");
				w.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
				w.Write("\r\nGO\r\n");
				
				w.Write("\r\n");
				w.Write("create DataBase ");
				w.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
				w.Write("\r\nGO\r\n");
				
				w.Write("\r\n");
				w.Write("use ");
				w.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
				w.Write(";\r\n");
				
				// Holds the column names already emitted for the current entity. The first field
				// with a given name wins, and any later field with that name is skipped whatever
				// its kind. For example, a relational CustomerID followed by a string CustomerID
				// gives a single [CustomerID] [bigint] column.
				System.Collections.ArrayList duplicate_fields=new System.Collections.ArrayList();
				for(int i=0;i<SysDic.BizEntities.Count;i++)
				{
					// Cleared per entity so the same name can still be a column in different
					// tables.
					duplicate_fields.Clear();
					
				
				w.Write("\r\n\r\n");
				w.Write("\r\n");
				w.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[");
				w.EvaluateWrite(SysDic.BizEntities[i].Name);
				w.Write("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
				w.Write("drop table [dbo].[");
				w.EvaluateWrite(SysDic.BizEntities[i].Name);
				w.Write("]\r\n");
				w.Write("GO\r\n");
					
				w.Write("\r\n");
				w.Write("CREATE TABLE [dbo].[");
				w.EvaluateWrite(SysDic.BizEntities[i].Name);
				w.Write("] (\r\n");
				// Every table gets an identity ID as its first column, which is why each following
				// column line starts with a comma.
				w.Write("\t[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY\r\n");
				
				for(int j=0;j<SysDic.BizEntities[i].Fields.Count;j++)
				{
					
					// Relational fields become nullable bigint columns, the same type as every
					// table's ID column.
					if(SysDic.BizEntities[i].Fields[j].IsRelational)
					{
						if(duplicate_fields.Contains(SysDic.BizEntities[i].Fields[j].Name))
						{
						}
						else
						{
							w.Write("\r\n\t,[");
							w.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
							w.Write("] [bigint] NULL\r\n");	
							duplicate_fields.Add(SysDic.BizEntities[i].Fields[j].Name);
						}				
					}
					else
					{
						// An empty default makes the column nullable with no default. Any other
						// value makes it NOT NULL with a DEFAULT built by ProcessDefaultValue; for
						// example, Integer with default "0" becomes [int] NOT NULL DEFAULT(0).
						if(SysDic.BizEntities[i].Fields[j].DefaultValue=="")
						{
								if(duplicate_fields.Contains(SysDic.BizEntities[i].Fields[j].Name))
								{
								}
								else
								{
									w.Write("\r\n\t,[");
									w.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
									w.Write("] ");
									w.EvaluateWrite(this.GetFieldType(SysDic.BizEntities[i].Fields[j].DataType,SysDic.BizEntities[i].Fields[j].Size));
									w.Write(" NULL\r\n");
									duplicate_fields.Add(SysDic.BizEntities[i].Fields[j].Name);
								}	
						}
						else
						{
								if(duplicate_fields.Contains(SysDic.BizEntities[i].Fields[j].Name))
								{
								
								}
								else
								{
									w.Write("\r\n\t,[");
									w.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
									w.Write("] ");
									w.EvaluateWrite(this.GetFieldType(SysDic.BizEntities[i].Fields[j].DataType,SysDic.BizEntities[i].Fields[j].Size));
									w.Write(" NOT NULL " +"  "+ "DEFAULT");
									w.Write("(");
									w.EvaluateWrite(this.ProcessDefaultValue(SysDic.BizEntities[i].Fields[j].DataType,SysDic.BizEntities[i].Fields[j].DefaultValue));
									w.Write(")");
									w.Write("\r\n");
								
									duplicate_fields.Add(SysDic.BizEntities[i].Fields[j].Name);
								}	
						}

					}

					
				}
		
				// Closes the column list opened by CREATE TABLE; the GO puts each table's drop and
				// create in its own batch.
				w.Write("\r\n) ON [PRIMARY]\r\n");
				w.Write("GO\r\n");
				
				
				}
				
				
				w.Write("\r\n\r\n");
				w.Write("\r\n");
				// All inserts run inside one transaction that is committed at the end. No GO is
				// written inside it, so the inserts stay in a single batch.
				w.Write("Begin Transaction\r\n");
				
				for(int i=0;i<SysDic.BizEntities.Count;i++)
				{
					// Only entities whose HasInstances is exactly 1 get rows. Their rows come from
					// the Instances table, whose column names are used as written for the insert
					// column list.
					if(SysDic.BizEntities[i].HasInstances==1)
					{
						// IDENTITY_INSERT is switched on so that ID values in the rows can be
						// written to the identity column. It is switched off again after the
						// entity's rows because SQL Server allows it on for only one table per
						// session at a time.
						w.Write("\r\nSET IDENTITY_INSERT dbo.[");
						w.EvaluateWrite(SysDic.BizEntities[i].Name);
						w.Write("] ON\r\n");
						for(int j=0;j<SysDic.BizEntities[i].Instances.Rows.Count;j++)
						{													
								w.Write("\r\nINSERT INTO [");
								w.EvaluateWrite(SysDic.BizEntities[i].Name);
								w.Write("](\r\n");
								for(int k=0;k<SysDic.BizEntities[i].Instances.Columns.Count;k++)
								{
									w.Write("\r\n[");
									w.EvaluateWrite(SysDic.BizEntities[i].Instances.Columns[k].ColumnName);
									w.Write("]");
									// The last column closes the list with ")" and the others get
									// ",". With columns ID, Name, Active this writes
									// [ID],[Name],[Active]) across separate lines.
									if(k==SysDic.BizEntities[i].Instances.Columns.Count-1)
									{
										w.Write(")");
									}
									else
									{
										w.Write(",");
									}
								}
								w.Write("\r\nValues(\r\n");
								for(int k=0;k<SysDic.BizEntities[i].Instances.Columns.Count;k++)
								{
									// Boolean cells become 1 when ToString gives "True" and 0
									// otherwise. A DBNull cell, whose ToString is empty, is
									// therefore written as 0 rather than NULL.
									if(SysDic.BizEntities[i].Instances.Columns[k].DataType==typeof(Boolean))
									{
										if(SysDic.BizEntities[i].Instances.Rows[j][k].ToString()=="True")
										{
											w.Write("\r\n1");
											if(k==SysDic.BizEntities[i].Instances.Columns.Count-1)
											{
												w.Write(")");
											}
											else
											{
												w.Write(",");
											}

										}
										else
										{
											w.Write("\r\n0");
											if(k==SysDic.BizEntities[i].Instances.Columns.Count-1)
											{
												w.Write(")");
											}
											else
											{
												w.Write(",");
											}
										} 
									}
									else
									{
										// String and DateTime cells are wrapped in N'...'; other
										// types are written bare, and a null cell is written as NULL.
										if(!SysDic.BizEntities[i].Instances.Rows[j].IsNull(k)&&(SysDic.BizEntities[i].Instances.Columns[k].DataType==typeof(String)||SysDic.BizEntities[i].Instances.Columns[k].DataType==typeof(DateTime)))
										{
											w.EvaluateWrite("N'");
										}
										// Single quotes inside a value are doubled, so O'Brien is
										// written as N'O''Brien'. Non-null cells of other types
										// are written as their ToString text with no quotes.
										w.EvaluateWrite(SysDic.BizEntities[i].Instances.Rows[j].IsNull(k)?"NULL":SysDic.BizEntities[i].Instances.Rows[j][k].ToString().Replace("'","''"));
										if(!SysDic.BizEntities[i].Instances.Rows[j].IsNull(k)&&(SysDic.BizEntities[i].Instances.Columns[k].DataType==typeof(String)||SysDic.BizEntities[i].Instances.Columns[k].DataType==typeof(DateTime)))
										{
											w.EvaluateWrite("'");
										}
										if(k==SysDic.BizEntities[i].Instances.Columns.Count-1)
										{
											w.Write(")");						
										}
										else
										{
											w.Write(",");
										}
									}
								}
						}
						
						// Switched off after the entity's last row, and before the next entity's
						// SET IDENTITY_INSERT ... ON.
						w.Write("\r\nSET IDENTITY_INSERT dbo.[");
						w.EvaluateWrite(SysDic.BizEntities[i].Name);
						w.Write("] OFF\r\n");
					}
				}
				// Commit closes the transaction opened before the insert loop, even when no entity
				// has instances and nothing was inserted.
				w.Write("\r\nCommit\r\n");
				w.Write("\r\n");
				
				w.Write("\r\n");
			w.Close();
		
		}
		/// <summary>
		/// Maps a dictionary type name to a SQL Server column type. datatype must be one of the
		/// listed names; otherwise IndexOf returns -1 and indexing the array throws. Date and Time
		/// both map to datetime.
		/// </summary>
		private string GetFieldType(string datatype,long size)
		{
			// The two arrays are parallel: position n in the first maps to position n in the
			// second.
			string [] sysDicDataType = new string[]{"Integer","SmallInteger","BigInteger","DateTime","Date","Time","Float","String","bit","Image"};
			string [] dataBaseDataType = new string[]{"int","smallint","bigint","datetime","datetime","datetime","float","nvarchar","bit","image"};
			if(datatype!="String")
			{
				return dataBaseDataType[Array.IndexOf(sysDicDataType,datatype)];
			}
			else
			{
				// String carries its length, so size 50 gives nvarchar(50). The "String" entry in
				// the arrays is never reached because this branch returns first.
				return "nvarchar"+"("+size.ToString()+")";
			}
		}


		/// <summary>
		/// Turns a default-value string into the literal written inside DEFAULT(...).
		/// </summary>
		private string ProcessDefaultValue(string dataType,string DefaultValue)
		{
			// String and date-like types are wrapped in quotes as given, so "abc" becomes 'abc'.
			if(dataType=="String" || dataType=="DateTime" || dataType=="Date" || dataType=="Time")
			{
				return "'"+DefaultValue+"'";
			}
			else if(dataType=="bit")
			{
				// "true" in any case, or "1", after trimming gives 1; anything else gives 0.
				if(DefaultValue.Trim().ToLower()=="true" || DefaultValue.Trim()=="1")
				{
					return "1";
				}
				else
				{
					return "0";
				}
			}
			else
			{
				// Numeric and other types pass through unchanged, so "0" stays 0.
				return DefaultValue;
			}
		}
		
		/// <summary>
		/// Builds the same script as Run, but into an EXEWorkSpace instead of a folder path. On
		/// success it returns the workspace's OutputCode. On any exception it returns a
		/// three-element list that callers can recognize by its first marker string, so they must
		/// check for that marker before treating the result as generated code.
		/// </summary>
		public ArrayList RunExe()
		{
			EXEWorkSpace w = new EXEWorkSpace();
			try
			{
				// Only a file name is given to the workspace here; no folder is involved, unlike
				// in Run.
				w.StartNewWorkSpace("DataBase.sql");
				w.Write("USE master;\r\n");
				w.Write("if exists (Select * from master.dbo.sysdatabases where name='");
				w.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
				w.Write("')\r\n");
				w.Write("drop database ");
				w.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
				w.Write("\r\nGO\r\n");
				
				w.Write("\r\n");
				w.Write("create DataBase ");
				w.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
				w.Write("\r\nGO\r\n");
				
				w.Write("\r\n");
				w.Write("use ");
				w.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
				w.Write(";\r\n");
				
				// Same per-entity duplicate handling as in Run: the first field with each name
				// becomes the column.
				System.Collections.ArrayList duplicate_fields=new System.Collections.ArrayList();
				for(int i=0;i<SysDic.BizEntities.Count;i++)
				{
					duplicate_fields.Clear();
					
				
				w.Write("\r\n\r\n");
				w.Write("\r\n");
				w.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[");
				w.EvaluateWrite(SysDic.BizEntities[i].Name);
				w.Write("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\r\n");
				w.Write("drop table [dbo].[");
				w.EvaluateWrite(SysDic.BizEntities[i].Name);
				w.Write("]\r\n");
				w.Write("GO\r\n");
					
				w.Write("\r\n");
				w.Write("CREATE TABLE [dbo].[");
				w.EvaluateWrite(SysDic.BizEntities[i].Name);
				w.Write("] (\r\n");
				w.Write("\t[ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY\r\n");
				
				for(int j=0;j<SysDic.BizEntities[i].Fields.Count;j++)
				{
					
					if(SysDic.BizEntities[i].Fields[j].IsRelational)
					{
						if(duplicate_fields.Contains(SysDic.BizEntities[i].Fields[j].Name))
						{
						}
						else
						{
							w.Write("\r\n\t,[");
							w.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
							w.Write("] [bigint] NULL\r\n");	
							duplicate_fields.Add(SysDic.BizEntities[i].Fields[j].Name);
						}				
					}
					else
					{
						if(SysDic.BizEntities[i].Fields[j].DefaultValue=="")
						{
								if(duplicate_fields.Contains(SysDic.BizEntities[i].Fields[j].Name))
								{
								}
								else
								{
									w.Write("\r\n\t,[");
									w.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
									w.Write("] ");
									w.EvaluateWrite(this.GetFieldType(SysDic.BizEntities[i].Fields[j].DataType,SysDic.BizEntities[i].Fields[j].Size));
									w.Write(" NULL\r\n");
									duplicate_fields.Add(SysDic.BizEntities[i].Fields[j].Name);
								}	
						}
						else
						{
								if(duplicate_fields.Contains(SysDic.BizEntities[i].Fields[j].Name))
								{
								
								}
								else
								{
									w.Write("\r\n\t,[");
									w.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
									w.Write("] ");
									w.EvaluateWrite(this.GetFieldType(SysDic.BizEntities[i].Fields[j].DataType,SysDic.BizEntities[i].Fields[j].Size));
									w.Write(" NOT NULL " +"  "+ "DEFAULT");
									w.Write("(");
									w.EvaluateWrite(this.ProcessDefaultValue(SysDic.BizEntities[i].Fields[j].DataType,SysDic.BizEntities[i].Fields[j].DefaultValue));
									w.Write(")");
									w.Write("\r\n");
								
									duplicate_fields.Add(SysDic.BizEntities[i].Fields[j].Name);
								}	
						}

					}

					
				}
		
				w.Write("\r\n) ON [PRIMARY]\r\n");
				w.Write("GO\r\n");
				
				
				}
				
				
				w.Write("\r\n\r\n");
				w.Write("\r\n");
				w.Write("Begin Transaction\r\n");
				
				// Same insert phase as in Run: each entity with instances gets its own
				// IDENTITY_INSERT on/off pair.
				for(int i=0;i<SysDic.BizEntities.Count;i++)
				{
					if(SysDic.BizEntities[i].HasInstances==1)
					{
						w.Write("\r\nSET IDENTITY_INSERT dbo.[");
						w.EvaluateWrite(SysDic.BizEntities[i].Name);
						w.Write("] ON\r\n");
						for(int j=0;j<SysDic.BizEntities[i].Instances.Rows.Count;j++)
						{													
								w.Write("\r\nINSERT INTO [");
								w.EvaluateWrite(SysDic.BizEntities[i].Name);
								w.Write("](\r\n");
								for(int k=0;k<SysDic.BizEntities[i].Instances.Columns.Count;k++)
								{
									w.Write("\r\n[");
									w.EvaluateWrite(SysDic.BizEntities[i].Instances.Columns[k].ColumnName);
									w.Write("]");
									if(k==SysDic.BizEntities[i].Instances.Columns.Count-1)
									{
										w.Write(")");
									}
									else
									{
										w.Write(",");
									}
								}
								w.Write("\r\nValues(\r\n");
								for(int k=0;k<SysDic.BizEntities[i].Instances.Columns.Count;k++)
								{
									if(SysDic.BizEntities[i].Instances.Columns[k].DataType==typeof(Boolean))
									{
										if(SysDic.BizEntities[i].Instances.Rows[j][k].ToString()=="True")
										{
											w.Write("\r\n1");
											if(k==SysDic.BizEntities[i].Instances.Columns.Count-1)
											{
												w.Write(")");
											}
											else
											{
												w.Write(",");
											}

										}
										else
										{
											w.Write("\r\n0");
											if(k==SysDic.BizEntities[i].Instances.Columns.Count-1)
											{
												w.Write(")");
											}
											else
											{
												w.Write(",");
											}
										} 
									}
									else
									{
										if(!SysDic.BizEntities[i].Instances.Rows[j].IsNull(k)&&(SysDic.BizEntities[i].Instances.Columns[k].DataType==typeof(String)||SysDic.BizEntities[i].Instances.Columns[k].DataType==typeof(DateTime)))
										{
											w.EvaluateWrite("N'");
										}
										w.EvaluateWrite(SysDic.BizEntities[i].Instances.Rows[j].IsNull(k)?"NULL":SysDic.BizEntities[i].Instances.Rows[j][k].ToString().Replace("'","''"));
										if(!SysDic.BizEntities[i].Instances.Rows[j].IsNull(k)&&(SysDic.BizEntities[i].Instances.Columns[k].DataType==typeof(String)||SysDic.BizEntities[i].Instances.Columns[k].DataType==typeof(DateTime)))
										{
											w.EvaluateWrite("'");
										}
										if(k==SysDic.BizEntities[i].Instances.Columns.Count-1)
										{
											w.Write(")");						
										}
										else
										{
											w.Write(",");
										}
									}
								}
						}
						
						w.Write("\r\nSET IDENTITY_INSERT dbo.[");
						w.EvaluateWrite(SysDic.BizEntities[i].Name);
						w.Write("] OFF\r\n");
					}
				}
				w.Write("\r\nCommit\r\n");
				w.Write("\r\n");
				
				w.Write("\r\n");
				w.Close();
			}
			catch(Exception ex)
			{
				// The error list holds the marker, the exception message and the stack trace, in
				// that order.
				ArrayList err_message = new ArrayList();			
				err_message.Add("#$* Exception Occured *$#");
				err_message.Add(ex.Message);
				err_message.Add(ex.StackTrace);
				return err_message;
			}
			// Reached only when the try block, including Close, finished without throwing.
			return w.OutputCode;
		}
	}
}
