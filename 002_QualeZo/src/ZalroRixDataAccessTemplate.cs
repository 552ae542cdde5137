/*
 * Generates, for each business entity in the system dictionary model, the C# source of a
 * business-layer class BL<EntityName> in namespace BLProvider, whose methods fill stored-procedure
 * parameter arrays and call DPLayer.Get. A constructor builds the model once through
 * CaltaVio.FactorySystemDictionary. Run then writes one .cs file per entity into a folder, while
 * RunExe collects the same text in memory through an EXEWorkSpace. Both pass two delegates to
 * WriteBusinessClass: write for literal code and evaluate for model values such as names and
 * sizes. WriteBusinessClass calls the per-feature Write methods in a fixed order, and each walks
 * the model's forms, views, fields, commands or links.
 */
using System;
using System.Collections;

namespace QualeZo
{
	public class ZalroRixDataAccessTemplate
	{
		/// <summary>
		/// Model of entities, forms, views, commands and links that every Write method reads; it is
		/// assigned only in the constructors.
		/// </summary>
		private CaltaVio.SystemDic SysDic;
		private SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
		private ArrayList[] factorySettingsData;

		/// <summary>
		/// Model data type names. The position of each name indexes the parallel tables in
		/// GetFieldDataType and GetSystemDataType, so "Float" at position 6 yields SqlDbType.Float
		/// and Double. A new type must be inserted at the same position in all three arrays.
		/// </summary>
		private static readonly string[] DataTypeNames = new string[]{
			"Integer", "SmallInteger", "BigInteger", "DateTime", "Date", "Time", "Float", "String", "bit", "Image"
		};

		/// <summary>
		/// Builds the model from the tree view and factory settings only; the other overloads
		/// differ just in how much extra data they hand to GetSysDic.
		/// </summary>
		public ZalroRixDataAccessTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView, factorySettingsData);
		}

		/// <summary>
		/// Also passes template settings and a progress form on to GetSysDic.
		/// </summary>
		public ZalroRixDataAccessTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
		}

		/// <summary>
		/// Also passes project info and executor settings. Of all the arguments, only the tree view
		/// and factory settings are kept, apart from the model GetSysDic returns.
		/// </summary>
		public ZalroRixDataAccessTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
		}

		public void Run(string generation_path_to_go)
		{
			// A backslash is always appended, so folder C:\out gives C:\out\BLCustomer.cs for an
			// entity named Customer.
			generation_path_to_go += "\\";
			CodeModifierLib.WorkSpace workSpace;
			// Entities are processed in model order, one file each. There is no try block here, so
			// a failure in any generator propagates to the caller, unlike RunExe.
			for (int entityIndex = 0; entityIndex < SysDic.BizEntities.Count; entityIndex++)
			{
				workSpace = new CodeModifierLib.WorkSpace(generation_path_to_go + "BL" + SysDic.BizEntities[entityIndex].Name + ".cs");
				// The lambdas capture the workspace variable, so they reach the instance created
				// for the current entity.
				WriteBusinessClass(entityIndex, text => workSpace.Write(text), value => workSpace.EvaluateWrite(value));
				workSpace.Close();
			}
		}

		public ArrayList RunExe()
		{
			// One in-memory workspace serves every entity: StartNewWorkSpace begins each entity's
			// file, and OutputCode is returned after the loop.
			CodeModifierLib.EXEWorkSpace workSpace = new CodeModifierLib.EXEWorkSpace();
			try
			{
				for (int entityIndex = 0; entityIndex < SysDic.BizEntities.Count; entityIndex++)
				{
					workSpace.StartNewWorkSpace("BL" + SysDic.BizEntities[entityIndex].Name + ".cs");
					WriteBusinessClass(entityIndex, text => workSpace.Write(text), value => workSpace.EvaluateWrite(value));
					workSpace.Close();
				}
			}
			catch (Exception ex)
			{
				// A failure replaces all output with a three-item list: a fixed marker string, the
				// message and the stack trace. Callers can tell an error from generated code by
				// the first item.
				ArrayList error = new ArrayList();
				error.Add("#$* Exception Occured *$#");
				error.Add(ex.Message);
				error.Add(ex.StackTrace);
				return error;
			}
			return workSpace.OutputCode;
		}

		/// <summary>
		/// Writes one complete class: the usings, namespace BLProvider and class BL&lt;entity&gt;,
		/// then the member groups in the order below, then the closing braces. Member order only
		/// shapes the output file, but every group must be written between the opening braces here
		/// and the two closing ones at the end.
		/// </summary>
		private void WriteBusinessClass(int entityIndex, Action<string> write, Action<object> evaluate)
		{
			// De-duplication list of field names. WriteFieldValidators records relational fields
			// in it so that each ValidateBy method appears once.
			ArrayList written = new ArrayList();
			write("using System;\r\n");
			write("using System.Data;\r\n");
			write("using System.Data.SqlClient;\r\n");
			write("using DataAccessProvider;\r\n");
			write("namespace BLProvider\r\n");
			write("{\r\n");
			write("\tpublic class BL");
			// The class name is BL plus the entity name, which matches the file name used by Run
			// and RunExe.
			evaluate(SysDic.BizEntities[entityIndex].Name);
			write("\r\n\t{\r\n");
			WriteCrudMethods(entityIndex, write, evaluate);
			WriteOtherCommands(entityIndex, write, evaluate);
			WriteFieldValidators(entityIndex, written, write, evaluate);
			WriteValidateDelete(entityIndex, write, evaluate);
			WritePopulateMethod(entityIndex, "GetPopulate", "", write, evaluate);
			WritePopulateMethod(entityIndex, "GetPopulateDetail", "Detail", write, evaluate);
			WriteTreeMethods(entityIndex, write, evaluate);
			WriteSearchMethods(entityIndex, write, evaluate);
			// Cleared so WriteLookupMethods starts empty. Without this, every relational field
			// that already got a validator would be skipped, and no GetAll lookup method would be
			// written for it.
			written.Clear();
			WriteLookupMethods(entityIndex, written, write, evaluate);
			WriteAttachMethods(entityIndex, write, evaluate);
			WriteDestinationLinkMethods(entityIndex, write, evaluate);
			WriteDetailLinkMethods(entityIndex, write, evaluate);
			// Permission methods take no model data and are identical in every generated class.
			WritePermissionMethods(write);
			WritePrintMethods(entityIndex, write, evaluate);
			write("\t}\r\n");
			write("}\r\n");
		}

		/// <summary>
		/// Every view of type Data, Structure or Master bound to this entity gets Add, Edit and
		/// Delete methods named after the view. The three flags decide, per method, whether its
		/// parameters come from the view's own command or from the default field-based layout.
		/// </summary>
		private void WriteCrudMethods(int entityIndex, Action<string> write, Action<object> evaluate)
		{
			for (int formIndex = 0; formIndex < SysDic.Forms.Count; formIndex++)
			{
				for (int viewIndex = 0; viewIndex < SysDic.Forms[formIndex].Views.Count; viewIndex++)
				{
					var view = SysDic.Forms[formIndex].Views[viewIndex];
					if (view.Type != "Data" && view.Type != "Structure" && view.Type != "Master")
						continue;
					if (view.ViewBizEntity.ID != SysDic.BizEntities[entityIndex].ID)
						continue;
					bool hasAdd = false;
					bool hasEdit = false;
					bool hasDelete = false;
					// The flags record presence only. If a view has several commands of one type,
					// the parameter helpers read every matching command, while WriteCommandCall
					// takes its name from the first.
					for (int commandIndex = 0; commandIndex < view.Commands.Count; commandIndex++)
					{
						if (view.Commands[commandIndex].Type == "AddCommand")
							hasAdd = true;
						else if (view.Commands[commandIndex].Type == "EditCommand")
							hasEdit = true;
						else if (view.Commands[commandIndex].Type == "DeleteCommand")
							hasDelete = true;
					}
					// All three methods are written for each matching view, so two such views of
					// one entity yield methods under both view names.
					WriteAddMethod(formIndex, viewIndex, hasAdd, write, evaluate);
					WriteEditMethod(formIndex, viewIndex, hasEdit, write, evaluate);
					WriteDeleteMethod(formIndex, viewIndex, hasDelete, write, evaluate);
				}
			}
		}

		private void WriteAddMethod(int formIndex, int viewIndex, bool hasAdd, Action<string> write, Action<object> evaluate)
		{
			var view = SysDic.Forms[formIndex].Views[viewIndex];
			write("\r\n\t\tpublic DataSet Add");
			evaluate(view.Name);
			write("(params object[] paramValues)\r\n");
			write("\t\t{\r\n");
			write("\t\t\tDataSet ds = new DataSet();\r\n");
			write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{\r\n");
			if (hasAdd)
			{
				WriteCommandParameterTypes(formIndex, viewIndex, "AddCommand", write);
			}
			else
			{
				bool first = true;
				for (int fieldIndex = 0; fieldIndex < view.Fields.Count; fieldIndex++)
				{
					if (IsExcludedField(formIndex, viewIndex, fieldIndex))
						continue;
					// The comma test tracks whether an entry has been written, so an excluded
					// field 0 leaves no leading comma, and excluded fields keep the lists aligned.
					if (!first)
						write(",");
					first = false;
					// Relational fields are written as BigInt whatever their DataType.
					if (view.Fields[fieldIndex].IsRelational)
						write("SqlDbType.BigInt\r\n");
					else
						evaluate(GetFieldDataType(view.Fields[fieldIndex].DataType));
				}
				// The Master and Structure extras are mutually exclusive; a Data view gets no
				// extra parameter. Master appends DetailXml as NText, and Structure appends
				// ParentID unless HasSelfLookup finds a self lookup.
				if (view.Type == "Master")
					write(",SqlDbType.NText");
				else if (view.Type == "Structure" && !HasSelfLookup(formIndex, viewIndex))
					write("\r\n\t\t\t\t,SqlDbType.BigInt\r\n");
			}
			write("\r\n\t\t\t\t};\r\n");
			write("\t\t\tint[] paramSizes = new int[]{\r\n");
			if (hasAdd)
			{
				// In custom command sizes, only NVarChar parameters carry a real size; every other
				// parameter gets 0.
				WriteCommandParameterSizes(formIndex, viewIndex, "AddCommand", write, evaluate);
			}
			else
			{
				bool first = true;
				for (int fieldIndex = 0; fieldIndex < view.Fields.Count; fieldIndex++)
				{
					if (IsExcludedField(formIndex, viewIndex, fieldIndex))
						continue;
					if (!first)
						write(",");
					first = false;
					// Size 0 for relational keys pairs with the BigInt written in the types array.
					if (view.Fields[fieldIndex].IsRelational)
						write("0\r\n");
					else
						evaluate(view.Fields[fieldIndex].Size);
				}
				if (view.Type == "Master")
					write(",0");
				else if (view.Type == "Structure" && !HasSelfLookup(formIndex, viewIndex))
					write("\r\n\t\t\t\t,0\r\n");
			}
			write("\r\n\t\t\t\t\t         };\r\n");
			write("\t\t\tstring[] paramNames = new string[]{\r\n");
			if (hasAdd)
			{
				// Names come from the command's parameter names, separated by " , ".
				WriteCommandParameterNames(formIndex, viewIndex, "AddCommand", " , ", write, evaluate);
			}
			else
			{
				bool first = true;
				for (int fieldIndex = 0; fieldIndex < view.Fields.Count; fieldIndex++)
				{
					if (IsExcludedField(formIndex, viewIndex, fieldIndex))
						continue;
					if (!first)
						write(",");
					first = false;
					write("\"@");
					evaluate(view.Fields[fieldIndex].Name);
					write("\"\r\n");
				}
				if (view.Type == "Master")
					write(",\"@DetailXml\"");
				else if (view.Type == "Structure" && !HasSelfLookup(formIndex, viewIndex))
					write("\r\n\t\t\t\t,\"@ParentID\"\r\n");
			}
			write("\r\n\t\t\t\t\t         \t  };\r\n");
			write("\t\t\tDPLayer dp = new DPLayer();\r\n");
			if (hasAdd)
			{
				WriteCommandCall(formIndex, viewIndex, "AddCommand", write, evaluate);
			}
			else
			{
				// The default stored procedure is Add<View>. The second argument, which other
				// generated methods fill with tableName, is the fixed string ErrorMessages.
				write("\r\n\t\t\tds = dp.Get(\"Add");
				evaluate(view.Name);
				write("\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
			}
			write("\t\t\treturn ds;\r\n");
			write("\t\t}\r\n");
		}

		private void WriteEditMethod(int formIndex, int viewIndex, bool hasEdit, Action<string> write, Action<object> evaluate)
		{
			var view = SysDic.Forms[formIndex].Views[viewIndex];
			write("\t\tpublic DataSet Edit");
			evaluate(view.Name);
			write("(params object[] paramValues)\r\n");
			write("\t\t{\r\n");
			write("\t\t\tDataSet ds = new DataSet();\r\n");
			write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{\r\n");
			if (hasEdit)
			{
				WriteCommandParameterTypes(formIndex, viewIndex, "EditCommand", write);
			}
			else
			{
				// The ID entry always comes first, so the loop below can put a comma before every
				// field entry.
				write("\r\nSqlDbType.BigInt\r\n");
				for (int fieldIndex = 0; fieldIndex < view.Fields.Count; fieldIndex++)
				{
					if (view.Fields[fieldIndex].IsRelational)
					{
						write("\r\n,SqlDbType.BigInt\r\n");
					}
					else
					{
						write("\r\n,");
						evaluate(GetFieldDataType(view.Fields[fieldIndex].DataType));
					}
				}
				if (view.Type == "Master")
					write(",SqlDbType.NText");
			}
			write("\r\n};\r\n");
			write("\t\t\tint[] paramSizes = new int[]{\r\n");
			if (hasEdit)
			{
				WriteCommandParameterSizes(formIndex, viewIndex, "EditCommand", write, evaluate);
			}
			else
			{
				write("\r\n0\r\n");
				for (int fieldIndex = 0; fieldIndex < view.Fields.Count; fieldIndex++)
				{
					if (view.Fields[fieldIndex].IsRelational)
					{
						write("\r\n,0\r\n");
					}
					else
					{
						write("\r\n,");
						evaluate(view.Fields[fieldIndex].Size);
					}
				}
				if (view.Type == "Master")
					write(",0");
			}
			write("\r\n\t\t\t\t\t         };\r\n");
			write("\t\t\tstring[] paramNames = new string[]{\r\n");
			if (hasEdit)
			{
				WriteCommandParameterNames(formIndex, viewIndex, "EditCommand", " , ", write, evaluate);
			}
			else
			{
				write("\r\n\"@ID\"\r\n");
				for (int fieldIndex = 0; fieldIndex < view.Fields.Count; fieldIndex++)
				{
					write("\r\n,\"@");
					evaluate(view.Fields[fieldIndex].Name);
					write("\"\r\n");
				}
				if (view.Type == "Master")
					write(",\"@DetailXml\"");
			}
			write("\r\n\t\t\t\t\t         \t  };\r\n");
			write("\t\t\tDPLayer dp = new DPLayer();\r\n");
			if (hasEdit)
			{
				WriteCommandCall(formIndex, viewIndex, "EditCommand", write, evaluate);
			}
			else
			{
				// The default procedure is Edit<View>, with ErrorMessages again as the table-name
				// argument.
				write("\t\t\tds = dp.Get(\"Edit");
				evaluate(view.Name);
				write("\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
			}
			write("\t\t\treturn ds;\r\n");
			write("\t\t\t\t\t");
			write("\t\t}\r\n");
		}

		private void WriteDeleteMethod(int formIndex, int viewIndex, bool hasDelete, Action<string> write, Action<object> evaluate)
		{
			var view = SysDic.Forms[formIndex].Views[viewIndex];
			write("\t\tpublic DataSet Delete");
			evaluate(view.Name);
			write("(params object[] paramValues)\r\n");
			write("\t\t{\r\n");
			write("\t\t\tDataSet ds = new DataSet();\r\n");
			write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{\r\n");
			if (hasDelete)
				WriteCommandParameterTypes(formIndex, viewIndex, "DeleteCommand", write);
			else
				write("\r\nSqlDbType.BigInt\r\n");
			write("\r\n};\r\n");
			write("\t\t\tint[] paramSizes = new int[]{\r\n");
			if (hasDelete)
				WriteCommandParameterSizes(formIndex, viewIndex, "DeleteCommand", write, evaluate);
			else
				write("\r\n0\r\n");
			write("\r\n};\r\n");
			write("\t\t\tstring[] paramNames = new string[]{\r\n");
			if (hasDelete)
				WriteCommandParameterNames(formIndex, viewIndex, "DeleteCommand", ",", write, evaluate);
			else
				write("\r\n\"@ID\"\r\n");
			write("\r\n};\r\n");
			write("\t\t\tDPLayer dp = new DPLayer();\r\n");
			if (hasDelete)
			{
				WriteCommandCall(formIndex, viewIndex, "DeleteCommand", write, evaluate);
			}
			else
			{
				write("\r\n\t\t\tds = dp.Get(\"Delete");
				evaluate(view.Name);
				write("\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
			}
			write("\t\t\treturn ds;\r\n");
			write("\t\t}\r\n");
		}

		/// <summary>
		/// A field is left out of the default Add layout when the entity field of the same name has
		/// #NE anywhere in its Description. The lookup is by name in ViewBizEntity.Fields, not in
		/// the view, so it relies on the view field's name existing in the entity.
		/// </summary>
		private bool IsExcludedField(int formIndex, int viewIndex, int fieldIndex)
		{
			var view = SysDic.Forms[formIndex].Views[viewIndex];
			return view.ViewBizEntity.Fields[view.Fields[fieldIndex].Name].Description.ToString().IndexOf("#NE") != -1;
		}

		/// <summary>
		/// Returns true as soon as one relational view field is a LookUp into the view's own
		/// entity. WriteAddMethod then omits the ParentID extra for Structure views.
		/// </summary>
		private bool HasSelfLookup(int formIndex, int viewIndex)
		{
			var view = SysDic.Forms[formIndex].Views[viewIndex];
			for (int fieldIndex = 0; fieldIndex < view.Fields.Count; fieldIndex++)
			{
				if (view.Fields[fieldIndex].IsRelational && view.Fields[fieldIndex].RelationType == "LookUp" && view.Fields[fieldIndex].RelatedBizEntity.ID == view.ViewBizEntity.ID)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Maps a command parameter's bound field name to SqlDbType text. The reserved names ID,
		/// UserId, PermissionId and ParentID give BigInt and DetailXml gives NText, all without
		/// touching the view. Any other name is looked up among the view fields: relational fields
		/// are BigInt and the rest follow their DataType, so a Time field yields
		/// SqlDbType.DateTime.
		/// </summary>
		private string GetParameterSqlType(int formIndex, int viewIndex, string bizFieldName)
		{
			switch (bizFieldName)
			{
				case "ID":
				case "UserId":
				case "PermissionId":
				case "ParentID":
					return "SqlDbType.BigInt";
				case "DetailXml":
					return "SqlDbType.NText";
			}
			// Reached only for non-reserved names, so reserved parameters need no matching view
			// field.
			var field = SysDic.Forms[formIndex].Views[viewIndex].Fields[bizFieldName];
			if (field.IsRelational)
				return "SqlDbType.BigInt";
			switch (field.DataType)
			{
				case "String":
					return "SqlDbType.NVarChar";
				case "Integer":
					return "SqlDbType.Int";
				case "Float":
					return "SqlDbType.Float";
				case "SmallInteger":
					return "SqlDbType.SmallInt";
				case "BigInteger":
					return "SqlDbType.BigInt";
				case "bit":
					return "SqlDbType.Bit";
				case "DateTime":
				case "Date":
				case "Time":
					return "SqlDbType.DateTime";
				case "Image":
					return "SqlDbType.Image";
				// An unlisted DataType returns null, and the type and size writers skip that
				// parameter.
				default:
					return null;
			}
		}

		/// <summary>
		/// Writes the type entries for every command of the requested type on the view, skipping
		/// parameters whose type resolves to null. The separator depends on the parameter's index
		/// within its command.
		/// </summary>
		private void WriteCommandParameterTypes(int formIndex, int viewIndex, string commandType, Action<string> write)
		{
			var view = SysDic.Forms[formIndex].Views[viewIndex];
			for (int commandIndex = 0; commandIndex < view.Commands.Count; commandIndex++)
			{
				if (view.Commands[commandIndex].Type != commandType)
					continue;
				for (int parameterIndex = 0; parameterIndex < view.Commands[commandIndex].Parameters.Count; parameterIndex++)
				{
					string sqlType = GetParameterSqlType(formIndex, viewIndex, view.Commands[commandIndex].Parameters[parameterIndex].BizFieldName);
					if (sqlType == null)
						continue;
					if (parameterIndex != 0)
						write(" , ");
					write(" " + sqlType + "\r\n");
				}
			}
		}

		/// <summary>
		/// Walks the same parameters in the same order as WriteCommandParameterTypes and skips the
		/// same null-typed ones, so both arrays get the same entries. NVarChar entries take the
		/// view field's Size; everything else, reserved names included, is 0, so reserved names
		/// never reach the view field lookup.
		/// </summary>
		private void WriteCommandParameterSizes(int formIndex, int viewIndex, string commandType, Action<string> write, Action<object> evaluate)
		{
			var view = SysDic.Forms[formIndex].Views[viewIndex];
			for (int commandIndex = 0; commandIndex < view.Commands.Count; commandIndex++)
			{
				if (view.Commands[commandIndex].Type != commandType)
					continue;
				for (int parameterIndex = 0; parameterIndex < view.Commands[commandIndex].Parameters.Count; parameterIndex++)
				{
					string bizFieldName = view.Commands[commandIndex].Parameters[parameterIndex].BizFieldName;
					string sqlType = GetParameterSqlType(formIndex, viewIndex, bizFieldName);
					if (sqlType == null)
						continue;
					if (parameterIndex != 0)
						write(" , ");
					if (sqlType == "SqlDbType.NVarChar")
					{
						write(" ");
						evaluate(view.Fields[bizFieldName].Size);
					}
					else
					{
						write(" 0\r\n");
					}
				}
			}
		}

		/// <summary>
		/// Writes each parameter's Name in quotes with the caller's separator between entries, for
		/// every parameter of every matching command.
		/// </summary>
		private void WriteCommandParameterNames(int formIndex, int viewIndex, string commandType, string separator, Action<string> write, Action<object> evaluate)
		{
			var view = SysDic.Forms[formIndex].Views[viewIndex];
			for (int commandIndex = 0; commandIndex < view.Commands.Count; commandIndex++)
			{
				if (view.Commands[commandIndex].Type != commandType)
					continue;
				for (int parameterIndex = 0; parameterIndex < view.Commands[commandIndex].Parameters.Count; parameterIndex++)
				{
					if (parameterIndex != 0)
						write(separator);
					write("\"");
					evaluate(view.Commands[commandIndex].Parameters[parameterIndex].Name);
					write("\"\r\n");
				}
			}
		}

		/// <summary>
		/// Only the first command of the requested type supplies the stored procedure name. The
		/// generated call passes the three arrays built above, with ErrorMessages as the table
		/// name.
		/// </summary>
		private void WriteCommandCall(int formIndex, int viewIndex, string commandType, Action<string> write, Action<object> evaluate)
		{
			var view = SysDic.Forms[formIndex].Views[viewIndex];
			for (int commandIndex = 0; commandIndex < view.Commands.Count; commandIndex++)
			{
				if (view.Commands[commandIndex].Type == commandType)
				{
					write("\r\n\t\t\tds = dp.Get(\"");
					evaluate(view.Commands[commandIndex].Name);
					write("\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
					break;
				}
			}
		}

		/// <summary>
		/// Each command of type Others on a Data, Master, Search or Structure view of this entity
		/// becomes a public method named after the command. It calls the stored procedure of the
		/// same name, with the entity name as table name. A command with no parameters yields a
		/// parameterless method, declares none of the three arrays, and uses the two-argument
		/// dp.Get call.
		/// </summary>
		private void WriteOtherCommands(int entityIndex, Action<string> write, Action<object> evaluate)
		{
			for (int formIndex = 0; formIndex < SysDic.Forms.Count; formIndex++)
			{
				for (int viewIndex = 0; viewIndex < SysDic.Forms[formIndex].Views.Count; viewIndex++)
				{
					var view = SysDic.Forms[formIndex].Views[viewIndex];
					if (view.Type != "Data" && view.Type != "Master" && view.Type != "Search" && view.Type != "Structure")
						continue;
					if (view.ViewBizEntity.ID != SysDic.BizEntities[entityIndex].ID)
						continue;
					for (int commandIndex = 0; commandIndex < view.Commands.Count; commandIndex++)
					{
						var command = view.Commands[commandIndex];
						if (command.Type != "Others")
							continue;
						int parameterCount = command.Parameters.Count;
						write("\r\n\t\t\tpublic DataSet ");
						evaluate(command.Name);
						write("(");
						if (parameterCount > 0)
							write("params object[] paramValues");
						write(")\r\n");
						write("\t\t{\r\n");
						write("\t\t\tDPLayer dp = new DPLayer();\r\n");
						// The three arrays are built in three separate passes over the parameters.
						// Each pass writes its array's opening text at index 0, and its closing
						// text is written only when there is at least one parameter.
						for (int parameterIndex = 0; parameterIndex < parameterCount; parameterIndex++)
						{
							if (parameterIndex == 0)
								write("\tstring[] paramNames = new string[]{");
							if (parameterIndex != 0)
								write(",");
							write("\t\"");
							evaluate(command.Parameters[parameterIndex].Name);
							write("\"\r\n");
							write("\t\t\t\t    ");
						}
						if (parameterCount > 0)
							write("  };\r\n");
						for (int parameterIndex = 0; parameterIndex < parameterCount; parameterIndex++)
						{
							if (parameterIndex == 0)
								write("\tSqlDbType[] paramTypes = new SqlDbType[]{");
							string bizFieldName = command.Parameters[parameterIndex].BizFieldName;
							// Reserved names map to fixed types as in GetParameterSqlType. Any
							// other name is looked up in the view's fields by its bound field name
							// and typed by that field's DataType.
							if (bizFieldName == "ID")
							{
								if (parameterIndex != 0)
									write(",");
								write("\tSqlDbType.BigInt\r\n");
							}
							else if (bizFieldName == "UserId" || bizFieldName == "PermissionId" || bizFieldName == "ParentID")
							{
								if (parameterIndex != 0)
									write(" , ");
								write(" SqlDbType.BigInt\r\n");
							}
							else if (bizFieldName == "DetailXml")
							{
								if (parameterIndex != 0)
									write(" , ");
								write(" SqlDbType.NText\r\n");
							}
							else
							{
								if (parameterIndex != 0)
									write(",");
								write("\t");
								evaluate(GetFieldDataType(view.Fields[bizFieldName].DataType));
							}
							write("\r\n\t\t\t");
						}
						if (parameterCount > 0)
							write(" \t     };\r\n");
						for (int parameterIndex = 0; parameterIndex < parameterCount; parameterIndex++)
						{
							if (parameterIndex == 0)
								write("\tint[] paramSizes = new int[]{");
							string bizFieldName = command.Parameters[parameterIndex].BizFieldName;
							// Reserved parameters, DetailXml included, always get size 0. Others
							// take the view field's Size, so a String field of size 100 yields
							// 100.
							if (bizFieldName == "ID")
							{
								if (parameterIndex != 0)
									write(",");
								write("0\r\n");
							}
							else if (bizFieldName == "UserId" || bizFieldName == "PermissionId" || bizFieldName == "DetailXml" || bizFieldName == "ParentID")
							{
								if (parameterIndex != 0)
									write(" , ");
								write(" 0\r\n");
							}
							else
							{
								if (parameterIndex != 0)
									write(",");
								evaluate(view.Fields[bizFieldName].Size);
							}
							write("\r\n\t\t\t\t    ");
						}
						if (parameterCount > 0)
							write(" };\r\n");
						write("\t\tstring tableName = \"");
						evaluate(SysDic.BizEntities[entityIndex].Name);
						write("\";\r\n");
						write("\t\tstring SPName = \"");
						evaluate(command.Name);
						write("\";\r\n");
						if (parameterCount > 0)
							write("\r\n\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
						else
							write("\r\n\t\t\treturn(dp.Get(SPName,tableName));\r\n");
						write("\t\t}\r\n");
					}
				}
			}
		}

		/// <summary>
		/// Emits one ValidateBy&lt;Field&gt; method per entity field of a checked kind. Relational
		/// fields get an int version that rejects only -1, numeric fields a Parse test, and String
		/// fields a length test. DateTime, Date, Time, bit and Image fields fall through the switch
		/// and get none.
		/// </summary>
		private void WriteFieldValidators(int entityIndex, ArrayList written, Action<string> write, Action<object> evaluate)
		{
			var entity = SysDic.BizEntities[entityIndex];
			for (int fieldIndex = 0; fieldIndex < entity.Fields.Count; fieldIndex++)
			{
				var field = entity.Fields[fieldIndex];
				if (field.IsRelational)
				{
					// Relational names are recorded in the shared list, so a repeated name yields
					// only one method.
					if (!written.Contains(field.Name))
					{
						write("\r\n\t\tpublic bool ValidateBy");
						evaluate(field.Name);
						write("(int Value)\r\n");
						write("\t\t{\r\n");
						write("\t\t\tif (Value == -1)\r\n");
						write("\t\t\t\treturn false;\r\n");
						write("\t\t\telse\r\n");
						write("\t\t\t\treturn true;\r\n");
						write("\t\t}\r\n");
						written.Add(field.Name);
					}
					continue;
				}
				switch (field.DataType)
				{
					case "Integer":
					case "BigInteger":
					case "SmallInteger":
					case "Float":
						write("\r\n\t\tpublic bool ValidateBy");
						evaluate(field.Name);
						write("(string Value)\r\n");
						write("\t\t{\r\n");
						write("\t\t\ttry\r\n");
						write("\t\t\t{\r\n");
						// A #NM marker in the field Description lets an empty string pass before
						// parsing is attempted.
						if (field.Description.IndexOf("#NM") != -1)
						{
							write("\r\n\t\t\t\tif(Value == \"\")\r\n");
							write("\t\t\t\t{return true;}\r\n");
						}
						write("\r\n\t\t\t\tSystem.");
						// The model type picks the parse target: Integer gives
						// System.Int32.Parse(Value) and Float gives System.Double.Parse(Value).
						// Any exception makes the generated method return false.
						evaluate(GetSystemDataType(field.DataType));
						write(".Parse(Value);\r\n");
						write("\t\t\t\treturn true;\r\n");
						write("\t\t\t}\r\n");
						write("\t\t\tcatch\r\n");
						write("\t\t\t{\r\n");
						write("\t\t\t\treturn false;\r\n");
						write("\t\t\t}\r\n");
						write("\t\t}\r\n");
						break;
					case "String":
						write("\r\n\t\tpublic bool ValidateBy");
						evaluate(field.Name);
						write("(string Value)\r\n");
						write("\t\t{\r\n");
						if (field.Description.IndexOf("#NM") != -1)
						{
							write("\r\n\t\t\t\tif(Value == \"\")\r\n");
							write("\t\t\t\t{return true;}\r\n");
						}
						// The value is checked against the field Size; with Size 50, a
						// 50-character value passes and a 51-character one fails.
						write("\r\n\t\t\tif (Value.Length <= ");
						evaluate(field.Size);
						write(")\r\n");
						write("\t\t\t\treturn true;\r\n");
						write("\t\t\telse\r\n");
						write("\t\t\t\treturn false;\r\n");
						write("\t\t}\r\n");
						break;
				}
			}
		}

		/// <summary>
		/// Emits ValidateDelete&lt;Entity&gt;, which refuses a delete while another entity still
		/// references this one. For each relational, non-MasterDetail field of another entity that
		/// points here, it calls Get&lt;Field&gt;From&lt;Other&gt; with the ID and returns false if
		/// that table has rows. When no such field exists, the generated method just returns true.
		/// </summary>
		private void WriteValidateDelete(int entityIndex, Action<string> write, Action<object> evaluate)
		{
			var entity = SysDic.BizEntities[entityIndex];
			write("\r\n\t\tpublic bool ValidateDelete");
			evaluate(entity.Name);
			write("(params object[] ID)\r\n");
			write("\t\t{\r\n");
			write("\t\t\tDataSet ds = new DataSet();\r\n");
			write("\t\t\tDPLayer dp = new DPLayer();\r\n");
			// The generated locals are declared only in the first reference block and merely
			// reassigned in later ones, because declaring them twice in one method body would not
			// compile.
			bool declared = false;
			for (int otherIndex = 0; otherIndex < SysDic.BizEntities.Count; otherIndex++)
			{
				var other = SysDic.BizEntities[otherIndex];
				// Only other entities are scanned, so a field of this entity that points back to
				// itself never blocks the delete.
				if (other.ID == entity.ID)
					continue;
				for (int fieldIndex = 0; fieldIndex < other.Fields.Count; fieldIndex++)
				{
					var field = other.Fields[fieldIndex];
					if (!field.IsRelational || field.RelationType == "MasterDetail" || field.RelatedBizEntity.ID != entity.ID)
						continue;
					write("\r\n\t");
					if (!declared)
						write("  string[] ");
					write("paramName = new string[]{\"@");
					evaluate(field.Name);
					write("\"};\r\n");
					write("\t");
					if (!declared)
						write("  SqlDbType[] ");
					write("paramType = new SqlDbType[]{SqlDbType.BigInt};\r\n");
					write("\t");
					if (!declared)
						write("  int[] ");
					write("paramSize = new int[]{0};\r\n");
					write("\t\t");
					if (!declared)
						write("  string ");
					write("SPName = \"Get");
					evaluate(field.Name);
					write("From");
					evaluate(other.Name);
					write("\";\r\n");
					write("\t");
					if (!declared)
						write("  string ");
					write("tableName = \"");
					evaluate(other.Name);
					write("\";\r\n");
					// ID is the generated method's params array, passed straight through as the
					// parameter values.
					write("\t\t\tds = dp.Get(SPName,tableName,paramName,paramType,paramSize,ID);\r\n");
					write("\t\t\tif (ds.Tables[\"");
					evaluate(other.Name);
					write("\"].Rows.Count > 0)\r\n");
					write("\t\t\t\treturn false;\r\n");
					declared = true;
				}
			}
			write("\r\n\t\t\treturn true;\r\n");
			write("\t\t}\r\n");
		}

		private void WritePopulateMethod(int entityIndex, string methodName, string spNameSuffix, Action<string> write, Action<object> evaluate)
		{
			var entity = SysDic.BizEntities[entityIndex];
			write("\t\tpublic DataSet " + methodName + "(long ID)\r\n");
			write("\t\t{\r\n");
			write("\t\t\tDPLayer dp = new DPLayer();\r\n");
			write("\t\t\tSqlDbType[] paramType = new SqlDbType[]{SqlDbType.BigInt};\r\n");
			write("\t\t\tint[] paramSize = new int[]{0};\r\n");
			write("\t\t\tstring[] paramName = new string[]{\"@ID\"};\r\n");
			write("\t\t\tstring SPName = \"View");
			evaluate(entity.Name);
			write(spNameSuffix + "\";\r\n");
			write("\t\t\tstring tableName = \"");
			evaluate(entity.Name);
			write("\";\r\n");
			write("\t\t\treturn(dp.Get(SPName,tableName,paramName,paramType,paramSize,ID));\r\n");
			write("\t\t}\r\n");
		}

		/// <summary>
		/// One GetTree method is written when any field relates the entity to itself, however many
		/// such fields there are.
		/// </summary>
		private void WriteTreeMethods(int entityIndex, Action<string> write, Action<object> evaluate)
		{
			var entity = SysDic.BizEntities[entityIndex];
			for (int fieldIndex = 0; fieldIndex < entity.Fields.Count; fieldIndex++)
			{
				// Any relation back to the same entity counts, whatever its RelationType. The
				// generated method passes its ParentID array to GetTree<Entity> as @ParentID.
				if (!entity.Fields[fieldIndex].IsRelational || entity.Fields[fieldIndex].RelatedBizEntity.ID != entity.ID)
					continue;
				write("\r\n\t\tpublic DataSet GetTree");
				evaluate(entity.Name);
				write("(params object[] ParentID)\r\n");
				write("\t\t{\r\n");
				write("\t\t\tDPLayer dp = new DPLayer();\r\n");
				write("\t\t\tSqlDbType[] paramType = new SqlDbType[]{SqlDbType.BigInt};\r\n");
				write("\t\t\tint[] paramSize = new int[]{0};\r\n");
				write("\t\t\tstring[] paramName = new string[]{\"@ParentID\"};\r\n");
				write("\t\t\tstring SPName = \"GetTree");
				evaluate(entity.Name);
				write("\";\r\n");
				write("\t\t\tstring tableName = \"");
				evaluate(entity.Name);
				write("\";\r\n");
				write("\t\t\treturn(dp.Get(SPName,tableName,paramName,paramType,paramSize,ParentID));\r\n");
				write("\t\t}\r\n");
				break;
			}
		}

		/// <summary>
		/// For each SearchCriteria view of this entity, writes three kinds of method.
		/// GetAll&lt;View&gt; calls View&lt;View&gt; with no parameters, Get&lt;View&gt;(string)
		/// sends free-form criteria to ViewMultiSearch&lt;View&gt;, and each view field gets
		/// Get&lt;View&gt;By&lt;Field&gt; calling View&lt;View&gt;By&lt;Field&gt;.
		/// </summary>
		private void WriteSearchMethods(int entityIndex, Action<string> write, Action<object> evaluate)
		{
			var entity = SysDic.BizEntities[entityIndex];
			for (int formIndex = 0; formIndex < SysDic.Forms.Count; formIndex++)
			{
				for (int viewIndex = 0; viewIndex < SysDic.Forms[formIndex].Views.Count; viewIndex++)
				{
					var view = SysDic.Forms[formIndex].Views[viewIndex];
					if (view.Type != "SearchCriteria" || view.ViewBizEntity.ID != entity.ID)
						continue;
					write("\r\n\t\tpublic DataSet GetAll");
					evaluate(view.Name);
					write("()\r\n");
					write("\t\t{\r\n");
					write("\t\t\tDPLayer dp = new DPLayer();\r\n");
					write("\t\t\tstring SPName = \"View");
					evaluate(view.Name);
					write("\";\r\n");
					write("\t\t\tstring tableName = \"");
					evaluate(entity.Name);
					write("\";\r\n");
					write("\t\t\treturn(dp.Get(SPName,tableName));\r\n");
					write("\t\t}\r\n");
					write("\t\t");
					write("\t\tpublic DataSet Get");
					evaluate(view.Name);
					write("(string searchCriteriaString)\r\n");
					write("\t\t{\r\n");
					write("\t\t\tDPLayer dp = new DPLayer();\r\n");
					write("\t\t\t");
					// When the criteria string is non-empty, the generated code drops its first
					// five characters before replacing placeholders.
					write("\t\t\tif(searchCriteriaString!=\"\")\r\n");
					write("\t\t\t\tsearchCriteriaString = searchCriteriaString.Remove(0,5);\r\n");
					write("            ");
					// Each placeholder @Param<index>@ becomes a bracketed column, so for entity
					// Product with Price at index 2, @Param2@ becomes [Product].[Price]. The
					// closing @ keeps @Param1@ from matching inside @Param10@.
					for (int fieldIndex = 0; fieldIndex < view.Fields.Count; fieldIndex++)
					{
						write("\r\n\t\t\tsearchCriteriaString = searchCriteriaString.Replace(\"@Param");
						evaluate(fieldIndex);
						write("@\", \"[");
						evaluate(entity.Name);
						write("].[");
						evaluate(view.Fields[fieldIndex].Name);
						write("]\");\r\n");
					}
					// The rewritten criteria reach the procedure as one NVarChar parameter of size
					// 500.
					write("\r\n\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.NVarChar};\r\n");
					write("\t\t\tint[] paramSizes = new int[]{500};\r\n");
					write("\t\t\tstring[] paramNames = new string[]{\"@SearchCriteriaString\"};\r\n");
					write("\t\t\tstring[] paramValues = new string[]{searchCriteriaString};\r\n");
					write("\t\t\tstring SPName = \"ViewMultiSearch");
					evaluate(view.Name);
					write("\";\r\n");
					write("\t\t\tstring tableName = \"");
					evaluate(entity.Name);
					write("\";\r\n");
					write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
					write("\t\t}\r\n");
					write("\t\t");
					for (int fieldIndex = 0; fieldIndex < view.Fields.Count; fieldIndex++)
					{
						var field = view.Fields[fieldIndex];
						write("\r\n\t\t\tpublic DataSet Get");
						evaluate(view.Name);
						write("By");
						evaluate(field.Name);
						write("(params object[] paramValues)\r\n");
						write("\t\t{\r\n");
						write("\t\t\tDPLayer dp = new DPLayer();\r\n");
						// Date and time fields get a range search: two parameters, @<Field>From
						// and @<Field>To, of the same type and size 0, so callers pass two values.
						if (field.DataType == "DateTime" || field.DataType == "Date" || field.DataType == "Time")
						{
							write("\t\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{");
							evaluate(GetFieldDataType(field.DataType));
							write(",");
							evaluate(GetFieldDataType(field.DataType));
							write("};\r\n");
							write("\t\t\tint[] paramSizes = new int[]{0,0};\r\n");
							write("\t\t\t\tstring[] paramNames = new string[]{\"@");
							evaluate(field.Name);
							write("From\",\"@");
							evaluate(field.Name);
							write("To\"};\r\n");
						}
						else
						{
							// Other fields take one parameter: relational ones as BigInt with size
							// 0, the rest by their type and Size.
							if (field.IsRelational)
							{
								write("\r\n\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
								write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
							}
							else
							{
								write("\r\n\t\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{");
								evaluate(GetFieldDataType(field.DataType));
								write("};\r\n");
								write("\t\t\tint[] paramSizes = new int[]{");
								evaluate(field.Size);
								write("};\r\n");
							}
							write("\r\n\t\t\tstring[] paramNames = new string[]{\"@");
							evaluate(field.Name);
							write("\"};\r\n");
						}
						write("\t\t\tstring SPName = \"View");
						evaluate(view.Name);
						write("By");
						evaluate(field.Name);
						write("\";\r\n");
						write("\t\t\tstring tableName = \"");
						evaluate(entity.Name);
						write("\";\r\n");
						write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
						write("\t\t\t");
						write("\t\t}\r\n");
					}
				}
			}
		}

		/// <summary>
		/// Writes GetAll&lt;Field&gt; for each relational entity field not already in the list,
		/// returning the related entity's rows. The stored procedure is
		/// Select&lt;MainField&gt;From&lt;Related&gt;, or SelectIDFrom&lt;Related&gt; when the
		/// related entity has no MainField; CustomerId related to Customer with main field Name
		/// gives SelectNameFromCustomer.
		/// </summary>
		private void WriteLookupMethods(int entityIndex, ArrayList written, Action<string> write, Action<object> evaluate)
		{
			var entity = SysDic.BizEntities[entityIndex];
			for (int fieldIndex = 0; fieldIndex < entity.Fields.Count; fieldIndex++)
			{
				var field = entity.Fields[fieldIndex];
				if (!field.IsRelational || written.Contains(field.Name))
					continue;
				write("\r\n\t\tpublic DataSet GetAll");
				evaluate(field.Name);
				write("()\r\n");
				write("\t\t{\r\n");
				write("\t\t\tDPLayer dp = new DPLayer();\r\n");
				if (field.RelatedBizEntity.MainField != null)
				{
					write("\r\n\t\t\t\tstring SPName = \"Select");
					evaluate(field.RelatedBizEntity.MainField.Name);
					write("From");
					evaluate(field.RelatedBizEntity.Name);
					write("\";\r\n");
				}
				else
				{
					write("\r\n\t\t\tstring SPName = \"SelectIDFrom");
					evaluate(field.RelatedBizEntity.Name);
					write("\";\r\n");
				}
				write("\r\n\t\t\tstring tableName = \"");
				evaluate(field.RelatedBizEntity.Name);
				write("\";\r\n");
				write("\t\t\treturn(dp.Get(SPName,tableName));\r\n");
				write("\t\t}\r\n");
				// Recording the name keeps a repeated field name from producing a duplicate
				// method.
				written.Add(field.Name);
			}
		}

		/// <summary>
		/// Scans every view of this entity across all forms and writes one ViewAttach method per
		/// active field. Each method is keyed by entity name plus field name, so a field shown on
		/// several views is written once.
		/// </summary>
		private void WriteAttachMethods(int entityIndex, Action<string> write, Action<object> evaluate)
		{
			var entity = SysDic.BizEntities[entityIndex];
			ArrayList attached = new ArrayList();
			for (int formIndex = 0; formIndex < SysDic.Forms.Count; formIndex++)
			{
				for (int viewIndex = 0; viewIndex < SysDic.Forms[formIndex].Views.Count; viewIndex++)
				{
					var view = SysDic.Forms[formIndex].Views[viewIndex];
					// Views with no entity are skipped before the ID comparison is made.
					if (view.ViewBizEntity == null || view.ViewBizEntity.ID != entity.ID)
						continue;
					for (int fieldIndex = 0; fieldIndex < view.Fields.Count; fieldIndex++)
					{
						var field = view.Fields[fieldIndex];
						if (field.FieldState != "Active")
							continue;
						// A field without a related view is named after this entity; one with a
						// related view is named after that view's entity. Key "Customer" plus
						// "CityId" gives ViewAttachCustomerWhereCityId.
						if (field.RelatedView == null)
						{
							if (!attached.Contains(entity.Name + field.Name))
							{
								attached.Add(entity.Name + field.Name);
								WriteAttachMethod(entity.Name, formIndex, viewIndex, fieldIndex, "\t\t\t", "\t\t\t", write, evaluate);
							}
						}
						else if (!attached.Contains(field.RelatedView.ViewBizEntity.Name + field.Name))
						{
							attached.Add(field.RelatedView.ViewBizEntity.Name + field.Name);
							WriteAttachMethod(field.RelatedView.ViewBizEntity.Name, formIndex, viewIndex, fieldIndex, "\t\t\t\t", "\t\t\t\t", write, evaluate);
						}
					}
				}
			}
		}

		/// <summary>
		/// Both indent arguments change only whitespace in the output. The method takes one
		/// parameter named after the field: BigInt with size 0 when relational, otherwise the
		/// field's own type and Size. It calls the stored procedure that has the same name as the
		/// method.
		/// </summary>
		private void WriteAttachMethod(string entityName, int formIndex, int viewIndex, int fieldIndex, string typesIndent, string spNameIndent, Action<string> write, Action<object> evaluate)
		{
			var field = SysDic.Forms[formIndex].Views[viewIndex].Fields[fieldIndex];
			write("\r\n\t\t\tpublic DataSet ViewAttach");
			evaluate(entityName);
			write("Where");
			evaluate(field.Name);
			write("(params object[] paramValues)\r\n");
			write("\t\t{\r\n");
			write("\r\n\t\t\tDPLayer dp = new DPLayer();\r\n");
			if (field.IsRelational)
			{
				write("\r\n\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
				write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
			}
			else
			{
				write("\r\n" + typesIndent + "SqlDbType[] paramTypes = new SqlDbType[]{");
				evaluate(GetFieldDataType(field.DataType));
				write("};\r\n");
				write("\t\t\tint[] paramSizes = new int[]{");
				evaluate(field.Size);
				write("};\r\n");
			}
			write("\r\n\t\t\tstring[] paramNames = new string[]{\"@");
			evaluate(field.Name);
			write("\"};\r\n");
			write(spNameIndent + "string SPName = \"ViewAttach");
			evaluate(entityName);
			write("Where");
			evaluate(field.Name);
			write("\";\r\n");
			write("\t\t\tstring tableName = \"");
			evaluate(entityName);
			write("\";\r\n");
			write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
			write("\t\t}\r\n");
		}

		private void WriteDestinationLinkMethods(int entityIndex, Action<string> write, Action<object> evaluate)
		{
			var entity = SysDic.BizEntities[entityIndex];
			for (int linkIndex = 0; linkIndex < entity.DestinationLinks.Count; linkIndex++)
			{
				var link = entity.DestinationLinks[linkIndex];
				if (link.LinkPoints.Count == 0)
				{
					write("\r\n\t\tpublic DataSet GetPopulate");
					evaluate(link.Name);
					write("(params object[] paramValues)\r\n");
					write("\t\t{\r\n");
					write("\t\t\tDPLayer dp = new DPLayer();\r\n");
					write("\t\t\tstring[] paramNames = new string[]{\"@ID\"};\r\n");
					write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
					write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
				}
				else if (link.Direction == "Bi-Directional")
				{
					write("\r\n\t\tpublic DataSet GetPopulate");
					evaluate(link.Name);
					write("(params object[] paramValues)\r\n");
					write("\t\t{\r\n");
					write("\t\t\tDPLayer dp = new DPLayer();\r\n");
					write("\t\t\tstring[] paramNames = new string[]{\r\n");
					// Each point contributes its source field name, and its type and size come
					// from that field on the link's source entity, so the three arrays follow
					// point order.
					for (int pointIndex = 0; pointIndex < link.LinkPoints.Count; pointIndex++)
					{
						if (pointIndex != 0)
							write(" , ");
						write(" \"@");
						evaluate(link.LinkPoints[pointIndex].SourceFieldName);
						write("\"\r\n");
					}
					write("};\r\n");
					write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{\r\n");
					for (int pointIndex = 0; pointIndex < link.LinkPoints.Count; pointIndex++)
					{
						if (pointIndex != 0)
							write(" , ");
						write(" ");
						evaluate(GetFieldDataType(link.SourceBizEntity.Fields[link.LinkPoints[pointIndex].SourceFieldName].DataType));
					}
					write("};\r\n");
					write("\t\t\tint[] paramSizes = new int[]{\r\n");
					for (int pointIndex = 0; pointIndex < link.LinkPoints.Count; pointIndex++)
					{
						if (pointIndex != 0)
							write(" , ");
						write(" ");
						evaluate(link.SourceBizEntity.Fields[link.LinkPoints[pointIndex].SourceFieldName].Size);
					}
					write("};\r\n");
				}
				else
				{
					continue;
				}
				// Shared tail for both branches above: the stored procedure is named like the
				// method, and the entity name is the table name.
				write("\t\t\tstring SPName = \"GetPopulate");
				evaluate(link.Name);
				write("\";\r\n");
				write("\t\t\tstring tableName = \"");
				evaluate(entity.Name);
				write("\";\r\n");
				write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
				write("\t\t}\r\n");
			}
		}

		/// <summary>
		/// For a detail entity, follows each MasterDetail relation to the related entity's Master
		/// views and their destination links. Each link gets Get&lt;Link&gt;Details, which calls
		/// stored procedure Get&lt;Link&gt;. The walk repeats for every Detail view of the entity,
		/// and the key list keeps one copy per link. Links that have points but are not
		/// Bi-Directional get no method.
		/// </summary>
		private void WriteDetailLinkMethods(int entityIndex, Action<string> write, Action<object> evaluate)
		{
			var entity = SysDic.BizEntities[entityIndex];
			ArrayList written = new ArrayList();
			for (int viewIndex = 0; viewIndex < entity.Views.Count; viewIndex++)
			{
				if (entity.Views[viewIndex].Type != "Detail")
					continue;
				// This field loop does not depend on the current Detail view.
				for (int fieldIndex = 0; fieldIndex < entity.Fields.Count; fieldIndex++)
				{
					var field = entity.Fields[fieldIndex];
					if (!field.IsRelational || field.RelationType != "MasterDetail")
						continue;
					for (int masterIndex = 0; masterIndex < field.RelatedBizEntity.Views.Count; masterIndex++)
					{
						var masterView = field.RelatedBizEntity.Views[masterIndex];
						if (masterView.Type != "Master")
							continue;
						for (int linkIndex = 0; linkIndex < masterView.DestinationLinks.Count; linkIndex++)
						{
							var link = masterView.DestinationLinks[linkIndex];
							// One key per link name, so link Lines gives GetLinesDetails.
							string key = "Get" + link.Name + "Details";
							if (written.Contains(key))
								continue;
							if (link.LinkPoints.Count == 0)
							{
								// The key is recorded only when a method is actually written.
								written.Add(key);
								write("\r\n\t\t\tpublic DataSet Get");
								evaluate(link.Name);
								write("Details(params object[] paramValues)\r\n");
								write("\t\t{\r\n");
								write("\t\t\t\tDPLayer dp = new DPLayer();\r\n");
								write("\t\t\t\tstring[] paramNames = new string[]{\"@ID\"};\r\n");
								write("\t\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
								write("\t\t\t\tint[] paramSizes = new int[]{0};\r\n");
								write("\t\t\t\t\tstring SPName = \"Get");
								evaluate(link.Name);
								write("\";\r\n");
								write("\t\t\t\tstring tableName = \"");
								evaluate(entity.Name);
								write("\";\r\n");
								write("\t\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
								write("\t\t}\r\n");
							}
							else if (link.Direction == "Bi-Directional")
							{
								written.Add(key);
								write("\r\n\t\t\tpublic DataSet Get");
								evaluate(link.Name);
								write("Details(params object[] paramValues)\r\n");
								write("\t\t{\r\n");
								write("\t\t\tDPLayer dp = new DPLayer();\r\n");
								write("\t\t\tstring[] paramNames = new string[]{\r\n");
								for (int pointIndex = 0; pointIndex < link.LinkPoints.Count; pointIndex++)
								{
									if (pointIndex != 0)
										write(" , ");
									write(" \"@");
									evaluate(link.LinkPoints[pointIndex].SourceFieldName);
									write("\"\r\n");
								}
								write("};\r\n");
								write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{\r\n");
								for (int pointIndex = 0; pointIndex < link.LinkPoints.Count; pointIndex++)
								{
									if (pointIndex != 0)
										write(" , ");
									write(" ");
									evaluate(GetFieldDataType(link.SourceBizEntity.Fields[link.LinkPoints[pointIndex].SourceFieldName].DataType));
								}
								write("};\r\n");
								write("\t\t\t");
								write("\t\t\tint[] paramSizes = new int[]{\r\n");
								for (int pointIndex = 0; pointIndex < link.LinkPoints.Count; pointIndex++)
								{
									if (pointIndex != 0)
										write(" , ");
									write(" ");
									evaluate(link.SourceBizEntity.Fields[link.LinkPoints[pointIndex].SourceFieldName].Size);
								}
								write("};\r\n");
								write("\t\t\t\tstring SPName = \"Get");
								evaluate(link.Name);
								write("\";\r\n");
								write("\t\t\tstring tableName = \"");
								evaluate(entity.Name);
								write("\";\r\n");
								write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
								write("\t\t}\r\n");
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes a fixed set of three permission queries, all with table name Permissions.
		/// GetPermissions takes a user, a permission and an NVarChar list of size 4000.
		/// GetFieldsConditions takes a user and a permission, and GetFieldConditionInfo takes a
		/// field ID.
		/// </summary>
		private void WritePermissionMethods(Action<string> write)
		{
			write("\r\n\t\tpublic DataSet GetPermissions(params object[] paramValues)\r\n");
			write("\t\t{\r\n");
			write("\t\t\tDPLayer dp = new DPLayer();\r\n");
			write("\t\t\tstring[] paramNames = new string[]{\"@UserID\",\"@PermissionID\",\"@ParamsList\"};\r\n");
			write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt,SqlDbType.NVarChar};\r\n");
			write("\t\t\tint[] paramSizes = new int[]{0,0,4000};\r\n");
			write("\t\t\tstring tableName = \"Permissions\";\r\n");
			write("\t\t\tstring SPName = \"PermissionValidator\";\r\n");
			write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
			write("\t\t}\r\n");
			write("\t\tpublic DataSet GetFieldsConditions(params object[] paramValues)\r\n");
			write("\t\t{\r\n");
			write("\t\t\tDPLayer dp = new DPLayer();\r\n");
			write("\t\t\tstring[] paramNames = new string[]{\"@UserID\",\"@PermissionID\"};\r\n");
			write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt};\r\n");
			write("\t\t\tint[] paramSizes = new int[]{0,0};\r\n");
			write("\t\t\tstring tableName = \"Permissions\";\r\n");
			write("\t\t\tstring SPName = \"GetFieldsConditions\";\r\n");
			write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
			write("\t\t}\r\n");
			write("\t\tpublic DataSet GetFieldConditionInfo(params object[] paramValues)\r\n");
			write("\t\t{\r\n");
			write("\t\t\tDPLayer dp = new DPLayer();\r\n");
			write("\t\t\tstring[] paramNames = new string[]{\"@FieldID\"};\r\n");
			write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
			write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
			write("\t\t\tstring tableName = \"Permissions\";\r\n");
			write("\t\t\tstring SPName = \"GetFieldConditionInfo\";\r\n");
			write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
			write("\t\t}\r\n");
		}

		private void WritePrintMethods(int entityIndex, Action<string> write, Action<object> evaluate)
		{
			var entity = SysDic.BizEntities[entityIndex];
			for (int viewIndex = 0; viewIndex < entity.Views.Count; viewIndex++)
			{
				if (entity.Views[viewIndex].Type != "Master" && entity.Views[viewIndex].Type != "Data")
					continue;
				write("\r\n\t\tpublic DataSet Print_");
				evaluate(entity.Views[viewIndex].Name);
				write("(params object[] paramValues)\r\n");
				write("\t\t{\r\n");
				write("\t\t\tDPLayer dp = new DPLayer();\r\n");
				write("\t\t\tstring[] paramNames = new string[]{\"@ID\"};\r\n");
				write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
				write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
				write("\t\t\tstring tableName = \"Report\";\r\n");
				write("\t\t\tstring SPName = \"");
				evaluate(entity.Views[viewIndex].Name);
				write("_ReportPrint\";\r\n");
				write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
				write("\t\t}\r\n");
			}
		}

		/// <summary>
		/// Translates a model type name to SqlDbType text by its position in DataTypeNames; Date
		/// and Time share DateTime. A name not in the list makes IndexOf return -1, and the array
		/// access then throws IndexOutOfRangeException, which RunExe turns into its error list.
		/// </summary>
		private string GetFieldDataType(string datatype)
		{
			string[] sqlTypes = new string[]{
				"SqlDbType.Int", "SqlDbType.SmallInt", "SqlDbType.BigInt", "SqlDbType.DateTime", "SqlDbType.DateTime",
				"SqlDbType.DateTime", "SqlDbType.Float", "SqlDbType.NVarChar", "SqlDbType.Bit", "SqlDbType.Image"
			};
			return sqlTypes[Array.IndexOf<string>(DataTypeNames, datatype)];
		}

		/// <summary>
		/// The same positional lookup, giving the System type for generated Parse calls.
		/// WriteFieldValidators sends it only numeric names: BigInteger gives Int64 and
		/// SmallInteger gives Int16.
		/// </summary>
		private string GetSystemDataType(string datatype)
		{
			string[] systemTypes = new string[]{
				"Int32", "Int16", "Int64", "DateTime", "DateTime", "DateTime", "Double", "String", "bool", "Image"
			};
			return systemTypes[Array.IndexOf<string>(DataTypeNames, datatype)];
		}
	}
}
