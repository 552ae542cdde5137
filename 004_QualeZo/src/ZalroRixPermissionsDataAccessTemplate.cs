/*
 * Writes the C# source of four business-layer classes (BLRoles, BLUsers, BLUsersRoles and
 * BLRolesPermissions, all in namespace BLProvider) as fixed text, one class per output file. Each
 * emitted method fills parallel arrays of parameter names, SqlDbType values and sizes, then hands
 * them with a stored-procedure name and a table name to DPLayer.Get. A constructor first stores
 * the tree view and settings and builds SysDic through CaltaVio.FactorySystemDictionary; the
 * caller then invokes Run or RunExe. Run writes files under a folder through WorkSpace. RunExe
 * writes the same classes through one EXEWorkSpace and returns its OutputCode, or a three-item
 * error list if anything throws.
 */
using System;
using System.Collections;
using CodeModifierLib;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary;
using ProgressForms;

namespace QualeZo
{
    /// <summary>
    /// Holds the inputs for one generation run and exposes two emitters, Run and RunExe. Their
    /// output text does not depend on the fields, so adding a method means changing both emitters
    /// in the same way.
    /// </summary>
    public class ZalroRixPermissionsDataAccessTemplate
    {
        /// <summary>
        /// Dictionary built once by the factory in the constructor and kept for the life of the
        /// object. Which of the three constructors ran decides which GetSysDic overload produced
        /// it.
        /// </summary>
        private CaltaVio.SystemDic SysDic;
        /// <summary>
        /// Tree view handed in by the caller; every constructor stores it here and also passes it
        /// to the factory.
        /// </summary>
        private SpriteTreeView treeView;
        /// <summary>
        /// Array of settings lists supplied by the caller; every constructor stores it and also
        /// passes it to the factory.
        /// </summary>
        private ArrayList[] factorySettingsData;
        /// <summary>
        /// Shortest constructor: it has no template settings, progress form, project info or
        /// executor settings, so it calls the two-argument GetSysDic.
        /// </summary>
        public ZalroRixPermissionsDataAccessTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            // A new factory is created on each construction and is not kept; only the dictionary
            // it returns is stored.
            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            // The result of this call is the only place SysDic is set, so the dictionary exists as
            // soon as the constructor returns.
            SysDic = factory.GetSysDic(treeView, factorySettingsData);
        }
        /// <summary>
        /// Adds the template settings and a progress form. Both go straight to the four-argument
        /// GetSysDic and are not stored on this object.
        /// </summary>
        public ZalroRixPermissionsDataAccessTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData,ArrayList templateSettingsData,ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            // The progress form is passed through as given. What the factory does with it is up to
            // GetSysDic.
            SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }
        /// <summary>
        /// Widest constructor. The project info and executor settings join the other inputs in the
        /// six-argument GetSysDic call and are not kept as fields.
        /// </summary>
        public ZalroRixPermissionsDataAccessTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm,ArrayList ProjectInfo,ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            // Argument order here must match the six-parameter GetSysDic overload. The two
            // ArrayList parameters at the end share a type, so swapping them would still compile.
            SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }
        #region Generation Path
        /// <summary>
        /// Writes the four class files into the folder named by the argument, in this order:
        /// BLRoles.cs, BLUsers.cs, BLUsersRoles.cs, BLRolesPermissions.cs. Nothing is caught here,
        /// so an exception from WorkSpace reaches the caller. Sections after the failing one never
        /// start, and Close is not reached for the file being written.
        /// </summary>
        public void Run(string generation_path_to_go)
        {
            // A backslash is added before file names are joined on. The folder "Gen" becomes
            // "Gen\" and the first file "Gen\BLRoles.cs". A folder that already ends in a
            // backslash gets a second one. Null becomes just "\" because C# concatenation treats
            // null as empty.
            generation_path_to_go = generation_path_to_go + "\\";
            #region Work Space For BLRoles.cs
                // One local variable is reused for all four files. Each section assigns it a new
                // WorkSpace for its own path and closes it before the next assignment.
                WorkSpace WorkSpace;
                // The WorkSpace is built with a full path: the folder plus separator plus a fixed
                // file name.
                WorkSpace = new WorkSpace(generation_path_to_go + "BLRoles.cs");
                // Every generated file starts with the same four using lines. DataAccessProvider
                // is where the emitted code expects DPLayer to come from.
                WorkSpace.Write("using System;\r\n");
                WorkSpace.Write("using System.Data;\r\n");
                WorkSpace.Write("using System.Data.SqlClient;\r\n");
                WorkSpace.Write("using DataAccessProvider;\r\n");

                // Escape sequences here are C# escapes in this generator: "\t" becomes a tab and
                // "\r\n" a CRLF line break in the output. Each Write that ends in "\r\n" therefore
                // produces one line of the generated file.
                WorkSpace.Write("namespace BLProvider\r\n");
                WorkSpace.Write("{\r\n");
                WorkSpace.Write("\tpublic class BLRoles\r\n");
                WorkSpace.Write("\t{\r\n");
                // The emitted AddRolesMaster takes its values through params. The caller must pass
                // them in the order of paramNames: role name first, then description.
                WorkSpace.Write("\t\tpublic DataSet AddRolesMaster(params object[] paramValues)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                // The three arrays written next run in parallel: element i of names, types and
                // sizes describes the same parameter. Here @RoleName is NVarChar of size 50 and
                // @RoleDescription is NVarChar of size 100. Changing a parameter means changing
                // the same position in all three arrays and in the caller's argument order.
                WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.NVarChar\t,SqlDbType.NVarChar};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{50,100};\r\n");
                WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleName\",\"@RoleDescription\"};\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                // Add, edit and delete methods in BLRoles and BLUsers pass the literal
                // "ErrorMessages" as the table name rather than an entity table. Other emitted
                // methods use entity table names such as "Roles" or "Permissions".
                WorkSpace.Write("\t\t\tds = dp.Get(\"AddRolesMasterView\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
                WorkSpace.Write("\t\t\treturn ds;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // The edit method puts @ID first as BigInt with size 0, followed by the same two
                // NVarChar parameters as the add method. Callers pass the key value first: ID,
                // name, description.
                WorkSpace.Write("\t\tpublic DataSet EditRolesMaster(params object[] paramValues)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.NVarChar,SqlDbType.NVarChar};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0,50,100};\r\n");
                WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@ID\",\"@RoleName\",\"@RoleDescription\"};\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tds = dp.Get(\"EditRolesMasterView\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
                WorkSpace.Write("\t\t\treturn ds;\r\n");
                // Writes that end without "\r\n" only put extra tabs or spaces at the start of the
                // next emitted line. They leave the generated code's meaning unchanged.
                WorkSpace.Write("\t\t\t\t\t");
                WorkSpace.Write("\t\t}\r\n");
                // The delete method needs only the key: one BigInt @ID of size 0. As with add and
                // edit, it returns whatever DataSet DPLayer.Get gives back for
                // "DeleteRolesMasterView".
                WorkSpace.Write("\t\tpublic DataSet DeleteRolesMaster(params object[] paramValues)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@ID\"};\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tds = dp.Get(\"DeleteRolesMasterView\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
                WorkSpace.Write("\t\t\treturn ds;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // Emitted length check that matches the size-50 @RoleName parameter above. A
                // 50-character name returns true and a 51-character name returns false. A null
                // Value would throw on Length, because the emitted code has no null test.
                WorkSpace.Write("\t\tpublic bool ValidateByRoleName(string Value)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tif (Value.Length <= 50)\r\n");
                WorkSpace.Write("\t\t\t\treturn true;\r\n");
                WorkSpace.Write("\t\t\telse\r\n");
                WorkSpace.Write("\t\t\t\treturn false;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // Same pattern as the role-name check, with the limit of 100 that matches
                // @RoleDescription's size. If a size in the arrays changes, the limit here has to
                // change with it.
                WorkSpace.Write("\t\tpublic bool ValidateByDescription(string Value)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tif (Value.Length <= 100)\r\n");
                WorkSpace.Write("\t\t\t\treturn true;\r\n");
                WorkSpace.Write("\t\t\telse\r\n");
                WorkSpace.Write("\t\t\t\treturn false;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // Emits a check that queries before a role is deleted. Its parameter is named
                // @RoleID although the method's argument is called ID; the values go through in
                // the order given.
                WorkSpace.Write("\t\tpublic bool ValidateDeleteRoles(params object[] ID)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\t");
                WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\"};\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                WorkSpace.Write("\t\t\t");
                WorkSpace.Write("\t\t\tstring SPName = \"ValidateDeleteRole\";\r\n");
                WorkSpace.Write("\t\t\tstring tableName = \"UsersRoles\";\r\n");
                WorkSpace.Write("\t\t\t");
                WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,ID);\r\n");
                // The emitted result depends only on the row count of the first returned table.
                // One or more rows gives false; zero rows gives true. Indexing Tables[0] assumes
                // DPLayer.Get returned at least one table; DataTableCollection throws if there is
                // none.
                WorkSpace.Write("\t\t\tif (ds.Tables[0].Rows.Count > 0)\r\n");
                WorkSpace.Write("\t\t\t\treturn false;\r\n");
                WorkSpace.Write("\t\t\treturn true;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // GetPopulate takes a single long rather than params. It passes that value as the
                // last argument of Get to the "ViewRoles" procedure, under table name "Roles".
                WorkSpace.Write("\t\tpublic DataSet GetPopulate(long ID)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tstring SPName;\r\n");
                WorkSpace.Write("\t\t\tstring tableName;\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramType = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSize = new int[]{0};\r\n");
                WorkSpace.Write("\t\t\tstring[] paramName = new string[]{\"@ID\"};\r\n");
                WorkSpace.Write("\t\t\tSPName = \"ViewRoles\";\r\n");
                WorkSpace.Write("\t\t\ttableName = \"Roles\";\r\n");
                WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName,paramName,paramType,paramSize,ID);\r\n");
                WorkSpace.Write("\t\t\treturn ds;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // The procedure string matches the method name letter for letter, including its
                // spelling. Renaming the method would not change the procedure called unless the
                // string changes too.
                WorkSpace.Write("\t\tpublic DataSet GetAvaialablePermissions(params object[] paramValues)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\"};\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                WorkSpace.Write("\t\t\tstring SPName = \"GetAvaialablePermissions\";\r\n");
                WorkSpace.Write("\t\t\tstring tableName = \"Permissions\";\r\n");
                // This method has no intermediate DataSet variable; it returns Get's result
                // directly. The call is the same as in methods that assign to ds first.
                WorkSpace.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // Same one-parameter shape as the method above: a BigInt @RoleID with size 0
                // against table name "Permissions". Only the procedure name differs.
                WorkSpace.Write("\t\tpublic DataSet GetSelectedPermissions(params object[] paramValues)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\"};\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                WorkSpace.Write("\t\t\tstring SPName = \"GetSelectedPermissions\";\r\n");
                WorkSpace.Write("\t\t\tstring tableName = \"Permissions\";\r\n");
                WorkSpace.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // Two BigInt parameters in the order @RoleID, @PermissionID. The caller's params
                // values must follow that order, because Get receives names and values as separate
                // arrays.
                WorkSpace.Write("\t\tpublic DataSet NewRolePermission(params object[] paramValues)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\",\"@PermissionID\"};\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0,0};\r\n");
                WorkSpace.Write("\t\t\tstring SPName = \"NewRolePermission\";\r\n");
                // The table name string is emitted exactly as written. DPLayer.Get receives
                // whatever text is here.
                WorkSpace.Write("\t\t\tstring tableName = \"RolesPErmissions\";\r\n");
                WorkSpace.Write("\t\t\treturn (dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // Mirror of NewRolePermission: same names, types, sizes and table name, with a
                // different procedure string.
                WorkSpace.Write("\t\tpublic DataSet RemoveRolePermission(params object[] paramValues)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\",\"@PermissionID\"};\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0,0};\r\n");
                WorkSpace.Write("\t\t\tstring SPName = \"RemoveRolePermission\";\r\n");
                WorkSpace.Write("\t\t\tstring tableName = \"RolesPErmissions\";\r\n");
                WorkSpace.Write("\t\t\treturn (dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // Looks up field conditions by permission alone: one BigInt @PermissionID, with
                // table name "FieldsConditions".
                WorkSpace.Write("\t\tpublic DataSet GetFieldConditionsWherePermissionID(params object[] paramValues)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@PermissionID\"};\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                WorkSpace.Write("\t\t\tstring SPName = \"GetFieldConditionsWherePermissionID\";\r\n");
                WorkSpace.Write("\t\t\tstring tableName = \"FieldsConditions\";\r\n");
                WorkSpace.Write("\t\t\treturn (dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // Counterpart for record conditions: same single BigInt parameter, with table name
                // "RecordsConditions".
                WorkSpace.Write("\t\tpublic DataSet GetRecordConditionsWherePermissionID(params object[] paramValues)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@PermissionID\"};\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                WorkSpace.Write("\t\t\tstring SPName = \"GetRecordConditionsWherePermissionID\";\r\n");
                WorkSpace.Write("\t\t\tstring tableName = \"RecordsConditions\";\r\n");
                WorkSpace.Write("\t\t\treturn (dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // Filters by both role and permission, in the order @RoleID then @PermissionID.
                // The table name here is "RolesPermissions".
                WorkSpace.Write("\t\tpublic DataSet GetSelectedRecordCondition(params object[] paramValues)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\",\"@PermissionID\"};\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramTypes =new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSizes =new int[]{0,0};\r\n");
                WorkSpace.Write("\t\t\tstring SPName =\"GetSelectedRecordCondition\";\r\n");
                WorkSpace.Write("\t\t\tstring tableName = \"RolesPermissions\";\r\n");
                WorkSpace.Write("\t\t\treturn (dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // Same inputs and table as GetSelectedRecordCondition; only the procedure name
                // differs.
                WorkSpace.Write("\t\tpublic DataSet GetSelectedFieldCondition(params object[] paramValues)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\",\"@PermissionID\"};\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramTypes =new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSizes =new int[]{0,0};\r\n");
                WorkSpace.Write("\t\t\tstring SPName =\"GetSelectedFieldCondition\";\r\n");
                WorkSpace.Write("\t\t\tstring tableName = \"RolesPermissions\";\r\n");
                WorkSpace.Write("\t\t\treturn (dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // The emitted update method is void. It stores Get's DataSet in a local and
                // returns nothing, so callers get no rows back from it.
                WorkSpace.Write("\t\tpublic void UpdateSelectedRecordCondition(params object[] paramValues)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                // The third parameter carries the chosen condition's ID. All three parameters are
                // BigInt with size 0, so the sizes array is {0,0,0}.
                WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\",\"@PermissionID\",\"@SelectedRecordConditionID\"};\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt,SqlDbType.BigInt};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0,0,0};\r\n");
                WorkSpace.Write("\t\t\tstring SPName = \"UpdateSelectedRecordCondition\";\r\n");
                WorkSpace.Write("\t\t\tstring tableName = \"RolesPermissions\";\r\n");
                WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues);\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // Field-condition twin of the update above, with @SelectedFieldConditionID as the
                // third parameter.
                WorkSpace.Write("\t\tpublic void UpdateSelectedFieldCondition(params object[] paramValues)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\",\"@PermissionID\",\"@SelectedFieldConditionID\"};\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt,SqlDbType.BigInt};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0,0,0};\r\n");
                WorkSpace.Write("\t\t\tstring SPName = \"UpdateSelectedFieldCondition\";\r\n");
                WorkSpace.Write("\t\t\tstring tableName = \"RolesPermissions\";\r\n");
                WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues);\r\n");
                WorkSpace.Write("\t\t}\r\n");

                // These two writes close the class and then the namespace. Their order must match
                // the two opening braces written after the using lines.
                WorkSpace.Write("\t}\r\n");
                WorkSpace.Write("}\r\n");

                // Close ends the BLRoles.cs WorkSpace before the variable is reassigned for the
                // next file.
                WorkSpace.Close();
            #endregion
            #region Work Space For BLUsers.cs
                // Second file. The same folder prefix is reused with the fixed name BLUsers.cs.
                WorkSpace = new WorkSpace(generation_path_to_go + "BLUsers.cs");
                WorkSpace.Write("using System;\r\n");
                WorkSpace.Write("using System.Data;\r\n");
                WorkSpace.Write("using System.Data.SqlClient;\r\n");
                WorkSpace.Write("using DataAccessProvider;\r\n");

                WorkSpace.Write("namespace BLProvider\r\n");
                WorkSpace.Write("{\r\n");
                WorkSpace.Write("\tpublic class BLUsers\r\n");
                WorkSpace.Write("\t{\r\n");
                // Adding a user takes four NVarChar values in the order @UName, @PSWD, @FullName,
                // @Desc. Their sizes are 50, 50, 100 and 100.
                WorkSpace.Write("\t\tpublic DataSet AddUsersDataView(params object[] paramValues)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.NVarChar\t,SqlDbType.NVarChar\t,SqlDbType.NVarChar\t,SqlDbType.NVarChar};\r\n");
                // These sizes line up with the ValidateBy methods emitted below. User name and
                // password are checked against 50, and full name and description against 100.
                WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{50,50,100,100};\r\n");
                WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@UName\",\"@PSWD\",\"@FullName\",\"@Desc\"};\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tds = dp.Get(\"AddUsersDataView\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
                WorkSpace.Write("\t\t\treturn ds;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // The edit form puts the BigInt @ID in front of the four text parameters, giving
                // five entries in each of the three arrays.
                WorkSpace.Write("\t\tpublic DataSet EditUsersDataView(params object[] paramValues)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.NVarChar,SqlDbType.NVarChar,SqlDbType.NVarChar,SqlDbType.NVarChar};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0,50,50,100,100};\r\n");
                WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@ID\",\"@UName\",\"@PSWD\",\"@FullName\",\"@Desc\"};\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tds = dp.Get(\"EditUsersDataView\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
                WorkSpace.Write("\t\t\treturn ds;\r\n");
                WorkSpace.Write("\t\t\t\t\t");
                WorkSpace.Write("\t\t}\r\n");
                // The delete method sends one BigInt @ID to "DeleteUsersDataView", with the same
                // "ErrorMessages" table name as add and edit.
                WorkSpace.Write("\t\tpublic DataSet DeleteUsersDataView(params object[] paramValues)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@ID\"};\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tds = dp.Get(\"DeleteUsersDataView\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
                WorkSpace.Write("\t\t\treturn ds;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                WorkSpace.Write("  \t\t   ");
                // A 50-character user name gives true and a 51-character one gives false, matching
                // the size-50 @UName parameter.
                WorkSpace.Write("\t\tpublic bool ValidateByUName(string Value)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tif (Value.Length <= 50)\r\n");
                WorkSpace.Write("\t\t\t\treturn true;\r\n");
                WorkSpace.Write("\t\t\telse\r\n");
                WorkSpace.Write("\t\t\t\treturn false;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // Same limit of 50 as the user name, matching the size of @PSWD.
                WorkSpace.Write("\t\tpublic bool ValidateByPSWD(string Value)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tif (Value.Length <= 50)\r\n");
                WorkSpace.Write("\t\t\t\treturn true;\r\n");
                WorkSpace.Write("\t\t\telse\r\n");
                WorkSpace.Write("\t\t\t\treturn false;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // Limit of 100, matching @FullName's size. With 100 characters the result is true;
                // with 101 it is false.
                WorkSpace.Write("\t\tpublic bool ValidateByFullName(string Value)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tif (Value.Length <= 100)\r\n");
                WorkSpace.Write("\t\t\t\treturn true;\r\n");
                WorkSpace.Write("\t\t\telse\r\n");
                WorkSpace.Write("\t\t\t\treturn false;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // Limit of 100 for the description, matching @Desc.
                WorkSpace.Write("\t\tpublic bool ValidateByDesc(string Value)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tif (Value.Length <= 100)\r\n");
                WorkSpace.Write("\t\t\t\treturn true;\r\n");
                WorkSpace.Write("\t\t\telse\r\n");
                WorkSpace.Write("\t\t\t\treturn false;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                WorkSpace.Write("\t\tpublic bool ValidateDeleteUsers(params object[] ID)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
                WorkSpace.Write("\t\t\treturn true;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // Loads one user by key through "ViewUsers" with table name "Users". Like the
                // other GetPopulate methods, it takes a long rather than params.
                WorkSpace.Write("\t\tpublic DataSet GetPopulate(long ID)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tstring SPName;\r\n");
                WorkSpace.Write("\t\t\tstring tableName;\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramType = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSize = new int[]{0};\r\n");
                WorkSpace.Write("\t\t\tstring[] paramName = new string[]{\"@ID\"};\r\n");
                WorkSpace.Write("\t\t\tSPName = \"ViewUsers\";\r\n");
                WorkSpace.Write("\t\t\ttableName = \"Users\";\r\n");
                WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName,paramName,paramType,paramSize,ID);\r\n");
                WorkSpace.Write("\t\t\treturn ds;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                WorkSpace.Write("  \t\t  \t\t \t\t");
                WorkSpace.Write("\t}\r\n");
                WorkSpace.Write("}\r\n");

                // Ends the BLUsers.cs WorkSpace. The same variable then gets the third file.
                WorkSpace.Close();
            #endregion
            #region Work Space For BLUsersRoles.cs
                // Third file. The Write calls in this section have a space before the parenthesis;
                // this makes no difference to the call.
                WorkSpace = new WorkSpace(generation_path_to_go + "BLUsersRoles.cs");
                WorkSpace.Write ("using System;\r\n");
                WorkSpace.Write ("using System.Data;\r\n");
                WorkSpace.Write ("using System.Data.SqlClient;\r\n");
                WorkSpace.Write ("using DataAccessProvider;\r\n");

                WorkSpace.Write ("namespace BLProvider\r\n");
                WorkSpace.Write ("{\r\n");
                // This section emits XML doc-comment lines as part of the generated class text.
                // They are output, not comments in this generator.
                WorkSpace.Write ("\t/// <summary>\r\n");
                WorkSpace.Write ("\t/// Summary description for BLUsersRoles.\r\n");
                WorkSpace.Write ("\t/// </summary>\r\n");
                WorkSpace.Write ("\tpublic class BLUsersRoles\r\n");
                WorkSpace.Write ("\t{\r\n");
                WorkSpace.Write ("\t\tpublic BLUsersRoles()\r\n");
                WorkSpace.Write ("\t\t{\r\n");
                WorkSpace.Write ("\t\t\t//\r\n");
                WorkSpace.Write ("\t\t\t// TODO: Add constructor logic here\r\n");
                WorkSpace.Write ("\t\t\t//\r\n");
                WorkSpace.Write ("\t\t}\r\n");
                // Uses the two-argument Get overload for procedures without parameters, passing
                // only the procedure name and the table name "EntityPermissions".
                WorkSpace.Write ("        public DataSet GetEntities()\r\n");
                WorkSpace.Write ("        {\r\n");
                WorkSpace.Write ("            DataSet ds = new DataSet();\r\n");
                WorkSpace.Write ("            DPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write ("            string SPName = \"GetEntities\";\r\n");
                WorkSpace.Write ("            string tableName = \"EntityPermissions\";\r\n");
                WorkSpace.Write ("            ds = dp.Get(SPName, tableName);\r\n");
                WorkSpace.Write ("            return ds;\r\n");
                WorkSpace.Write ("        }\r\n");
                WorkSpace.Write ("      \r\n");
                // Adds a field condition with four values in the order @EntityID, @ConditionText,
                // @Action, @RoleID. The NVarChar sizes are 100 for the text and 50 for the action;
                // both IDs are BigInt with size 0.
                WorkSpace.Write ("        public DataSet AddFieldCondition(params object[] paramValues)\r\n");
                WorkSpace.Write ("        {\r\n");
                WorkSpace.Write ("            DataSet ds = new DataSet();\r\n");
                WorkSpace.Write ("            DPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write ("            string[] paramNames = new string[] { \"@EntityID\", \"@ConditionText\", \"@Action\", \"@RoleID\" };\r\n");
                WorkSpace.Write ("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.BigInt, SqlDbType.NVarChar, SqlDbType.NVarChar,SqlDbType.BigInt };\r\n");
                WorkSpace.Write ("            int[] paramSizes = new int[] { 0 ,100,50,0};\r\n");
                WorkSpace.Write ("            string SPName = \"AddFieldCondition\";\r\n");
                WorkSpace.Write ("            string tableName = \"FieldsConditions\";\r\n");
                WorkSpace.Write ("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                WorkSpace.Write ("            return ds;\r\n");
                WorkSpace.Write ("        }\r\n");
                // The record-condition form has no @Action and allows condition text up to size
                // 400. Its order is @EntityID, @ConditionText, @RoleID.
                WorkSpace.Write ("        public DataSet AddRecordCondition(params object[] paramValues)\r\n");
                WorkSpace.Write ("        {\r\n");
                WorkSpace.Write ("            DataSet ds = new DataSet();\r\n");
                WorkSpace.Write ("            DPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write ("            string[] paramNames = new string[] { \"@EntityID\", \"@ConditionText\",\"@RoleID\" };\r\n");
                WorkSpace.Write ("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.BigInt, SqlDbType.NVarChar, SqlDbType.BigInt };\r\n");
                WorkSpace.Write ("            int[] paramSizes = new int[] { 0, 400,0};\r\n");
                WorkSpace.Write ("            string SPName = \"AddRecordCondition\";\r\n");
                WorkSpace.Write ("            string tableName = \"RecordsConditions\";\r\n");
                WorkSpace.Write ("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                WorkSpace.Write ("            return ds;\r\n");
                WorkSpace.Write ("        }\r\n");
                // Deletes by one BigInt @ID. The table name string is emitted exactly as written.
                WorkSpace.Write ("        public DataSet DeleteFieldCondition(params object[] paramValues)\r\n");
                WorkSpace.Write ("        {\r\n");
                WorkSpace.Write ("            DataSet ds = new DataSet();\r\n");
                WorkSpace.Write ("            DPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write ("            string[] paramNames = new string[] { \"@ID\"};\r\n");
                WorkSpace.Write ("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.BigInt};\r\n");
                WorkSpace.Write ("            int[] paramSizes = new int[] { 0 };\r\n");
                WorkSpace.Write ("            string SPName = \"DeleteFieldCondition\";\r\n");
                WorkSpace.Write ("            string tableName = \"FieldssConditions\";\r\n");
                WorkSpace.Write ("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                WorkSpace.Write ("            return ds;\r\n");
                WorkSpace.Write ("        }\r\n");
                // Deletes a record condition by one BigInt @ID against "RecordsConditions".
                WorkSpace.Write ("        public DataSet DeleteRecordCondition(params object[] paramValues)\r\n");
                WorkSpace.Write ("        {\r\n");
                WorkSpace.Write ("            DataSet ds = new DataSet();\r\n");
                WorkSpace.Write ("            DPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write ("            string[] paramNames = new string[] { \"@ID\"};\r\n");
                WorkSpace.Write ("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.BigInt};\r\n");
                WorkSpace.Write ("            int[] paramSizes = new int[] { 0};\r\n");
                WorkSpace.Write ("            string SPName = \"DeleteRecordCondition\";\r\n");
                WorkSpace.Write ("            string tableName = \"RecordsConditions\";\r\n");
                WorkSpace.Write ("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                WorkSpace.Write ("            return ds;\r\n");
                WorkSpace.Write ("        }\r\n");
                // The method name and the procedure string differ: the method is
                // "GetFieldsConditions…" but it calls "GetFieldConditionsWhereEntityID". Searching
                // for one name will not find the other. It filters by @EntityID and @RoleID.
                WorkSpace.Write ("        public DataSet GetFieldsConditionsWhereEntityID(params object[] paramValues)\r\n");
                WorkSpace.Write ("        {\r\n");
                WorkSpace.Write ("            DataSet ds = new DataSet();\r\n");
                WorkSpace.Write ("            DPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write ("            string[] paramNames = new string[] { \"@EntityID\" ,\"@RoleID\"};\r\n");
                WorkSpace.Write ("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.BigInt, SqlDbType.BigInt };\r\n");
                WorkSpace.Write ("            int[] paramSizes = new int[] { 0 ,0};\r\n");
                WorkSpace.Write ("            string SPName = \"GetFieldConditionsWhereEntityID\";\r\n");
                WorkSpace.Write ("            string tableName = \"FieldsConditions\";\r\n");
                WorkSpace.Write ("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                WorkSpace.Write ("            return ds;\r\n");
                WorkSpace.Write ("        }\r\n");
                // Looks up by entity name and user instead of entity ID and role. @EntityName is
                // NVarChar of size 100 and @UserID is BigInt.
                WorkSpace.Write ("         public DataSet GetFieldsConditionsWhereEntityName(params object[] paramValues)\r\n");
                WorkSpace.Write ("        {\r\n");
                WorkSpace.Write ("            DataSet ds = new DataSet();\r\n");
                WorkSpace.Write ("            DPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write ("            string[] paramNames = new string[] { \"@EntityName\", \"@UserID\" };\r\n");
                WorkSpace.Write ("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.NVarChar, SqlDbType.BigInt };\r\n");
                WorkSpace.Write ("            int[] paramSizes = new int[] { 100,0 };\r\n");
                WorkSpace.Write ("            string SPName = \"GetFieldConditionsWhereEntityName\";\r\n");
                WorkSpace.Write ("            string tableName = \"FieldsConditions\";\r\n");
                WorkSpace.Write ("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                WorkSpace.Write ("            return ds;\r\n");
                WorkSpace.Write ("        }\r\n");
                // Record-condition counterpart of the entity-name lookup: same two parameters,
                // table name "RecordsConditions".
                WorkSpace.Write ("        public DataSet GetRecordsConditionsWhereEntityName(params object[] paramValues)\r\n");
                WorkSpace.Write ("        {\r\n");
                WorkSpace.Write ("            DataSet ds = new DataSet();\r\n");
                WorkSpace.Write ("            DPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write ("            string[] paramNames = new string[] { \"@EntityName\", \"@UserID\" };\r\n");
                WorkSpace.Write ("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.NVarChar, SqlDbType.BigInt };\r\n");
                WorkSpace.Write ("            int[] paramSizes = new int[] { 100,0 };\r\n");
                WorkSpace.Write ("            string SPName = \"GetRecordsConditionsWhereEntityName\";\r\n");
                WorkSpace.Write ("            string tableName = \"RecordsConditions\";\r\n");
                WorkSpace.Write ("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                WorkSpace.Write ("            return ds;\r\n");
                WorkSpace.Write ("        }\r\n");
                // As with the field-condition version, the method says "Records" but the procedure
                // string says "GetRecordConditionsWhereEntityID". It takes @EntityID and @RoleID.
                WorkSpace.Write ("        public DataSet GetRecordsConditionsWhereEntityID(params object[] paramValues)\r\n");
                WorkSpace.Write ("        {\r\n");
                WorkSpace.Write ("            DataSet ds = new DataSet();\r\n");
                WorkSpace.Write ("            DPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write ("            string[] paramNames = new string[] { \"@EntityID\", \"@RoleID\" };\r\n");
                WorkSpace.Write ("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.BigInt, SqlDbType.BigInt };\r\n");
                WorkSpace.Write ("            int[] paramSizes = new int[] { 0,0 };\r\n");
                WorkSpace.Write ("            string SPName = \"GetRecordConditionsWhereEntityID\";\r\n");
                WorkSpace.Write ("            string tableName = \"RecordsConditions\";\r\n");
                WorkSpace.Write ("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                WorkSpace.Write ("            return ds;\r\n");
                WorkSpace.Write ("        }\r\n");
                // Takes a single @EntityID and uses table name "FormsPermissions".
                WorkSpace.Write ("        public DataSet GetEntityFieldsWhereEntityID(params object[] paramValues)\r\n");
                WorkSpace.Write ("        {\r\n");
                WorkSpace.Write ("            DataSet ds = new DataSet();\r\n");
                WorkSpace.Write ("            DPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write ("            string[] paramNames = new string[] { \"@EntityID\" };\r\n");
                WorkSpace.Write ("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.BigInt };\r\n");
                WorkSpace.Write ("            int[] paramSizes = new int[] { 0 };\r\n");
                WorkSpace.Write ("            string SPName = \"GetEntityFieldsWhereEntityID\";\r\n");
                WorkSpace.Write ("            string tableName = \"FormsPermissions\";\r\n");
                WorkSpace.Write ("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                WorkSpace.Write ("            return ds;\r\n");
                WorkSpace.Write ("        }\r\n");

                // Writes a dashed comment line into the generated class. Role and user-role
                // methods follow it.
                WorkSpace.Write("        //--------------------------------------------------------------------\r\n");

                // Parameterless two-argument Get call: procedure "GetAllRoles", table name
                // "Roles".
                WorkSpace.Write ("\t\tpublic DataSet GetAllRoles()\r\n");
                WorkSpace.Write ("\t\t{\r\n");
                WorkSpace.Write ("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write ("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write ("\t\t\tstring SPName = \"GetAllRoles\";\r\n");
                WorkSpace.Write ("\t\t\tstring tableName = \"Roles\";\r\n");
                WorkSpace.Write ("\t\t\tds = dp.Get(SPName,tableName);\r\n");
                WorkSpace.Write ("\t\t\treturn ds;\r\n");
                WorkSpace.Write ("\t\t}\r\n");
                // The params argument is named ID but is passed as the values for @RoleID. A
                // caller passes one role key.
                WorkSpace.Write ("\t\tpublic DataSet GetUsersWhereRoleID(params object[] ID)\r\n");
                WorkSpace.Write ("\t\t{\r\n");
                WorkSpace.Write ("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write ("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write ("\t\t\tstring[] paramNames = new string[]{\"@RoleID\"};\r\n");
                WorkSpace.Write ("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                WorkSpace.Write ("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                WorkSpace.Write ("\t\t\tstring SPName = \"GetUsersWhereRoleID\";\r\n");
                WorkSpace.Write ("\t\t\tstring tableName = \"Users\";\r\n");
                WorkSpace.Write ("\t\t\tds = dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,ID);\r\n");
                WorkSpace.Write ("\t\t\treturn ds;\r\n");
                WorkSpace.Write ("\t\t\t\t\t}\r\n");
                // Same inputs as GetUsersWhereRoleID, with procedure "GetUsersWhereNotRoleID".
                // Callers can use the pair to split users by whether they hold a role.
                WorkSpace.Write ("\t\tpublic DataSet GetUsersWhereNotRoleID(params object[] ID)\r\n");
                WorkSpace.Write ("\t\t{\r\n");
                WorkSpace.Write ("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write ("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write ("\t\t\tstring[] paramNames = new string[]{\"@RoleID\"};\r\n");
                WorkSpace.Write ("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                WorkSpace.Write ("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                WorkSpace.Write ("\t\t\tstring SPName = \"GetUsersWhereNotRoleID\";\r\n");
                WorkSpace.Write ("\t\t\tstring tableName = \"Users\";\r\n");
                WorkSpace.Write ("\t\t\tds = dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,ID);\r\n");
                WorkSpace.Write ("\t\t\treturn ds;\r\n");
                WorkSpace.Write ("\t\t\t\t\t}\r\n");
                // Links a user to a role. Values go in the order @UserID then @RoleID, both BigInt
                // with size 0, against table name "UsersRoles".
                WorkSpace.Write ("\t\tpublic DataSet NewUserRole(params object[] paramValues)\r\n");
                WorkSpace.Write ("\t\t{\r\n");
                WorkSpace.Write ("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write ("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write ("\t\t\tstring[] paramNames = new string[]{\"@UserID\",\"@RoleID\"};\r\n");
                WorkSpace.Write ("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt};\r\n");
                WorkSpace.Write ("\t\t\tint[] paramSizes = new int[]{0,0};\r\n");
                WorkSpace.Write ("\t\t\tstring SPName = \"NewUserRole\";\r\n");
                WorkSpace.Write ("\t\t\tstring tableName = \"UsersRoles\";\r\n");
                WorkSpace.Write ("\t\t\tds = dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues);\r\n");
                WorkSpace.Write ("\t\t\treturn ds;\r\n");
                WorkSpace.Write ("\t\t}\r\n");
                // Reverse of NewUserRole: identical parameter arrays and table name, with
                // procedure "RemoveUserRole".
                WorkSpace.Write ("\t\tpublic DataSet RemoveUserRole(params object[] paramValues)\r\n");
                WorkSpace.Write ("\t\t{\r\n");
                WorkSpace.Write ("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write ("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write ("\t\t\tstring[] paramNames = new string[]{\"@UserID\",\"@RoleID\"};\r\n");
                WorkSpace.Write ("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt};\r\n");
                WorkSpace.Write ("\t\t\tint[] paramSizes = new int[]{0,0};\r\n");
                WorkSpace.Write ("\t\t\tstring SPName = \"RemoveUserRole\";\r\n");
                WorkSpace.Write ("\t\t\tstring tableName = \"UsersRoles\";\r\n");
                WorkSpace.Write ("\t\t\tds = dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues);\r\n");
                WorkSpace.Write ("\t\t\treturn ds;\r\n");
                WorkSpace.Write ("\t\t}\r\n");
                WorkSpace.Write ("\t}\r\n");
                WorkSpace.Write ("}\r\n");

                // Ends BLUsersRoles.cs before the last file is opened.
                WorkSpace.Close();
            #endregion
            #region Work Space For BLRolesPermissions.cs
                // Fourth and last file that Run writes.
                WorkSpace = new WorkSpace(generation_path_to_go + "BLRolesPermissions.cs");
    
                WorkSpace.Write("using System;\r\n");
                WorkSpace.Write("using System.Data;\r\n");
                WorkSpace.Write("using System.Data.SqlClient;\r\n");
                WorkSpace.Write("using DataAccessProvider;\r\n");

                WorkSpace.Write("namespace BLProvider\r\n");
                WorkSpace.Write("{\r\n");
                WorkSpace.Write ("\tpublic class BLRolesPermissions\r\n");
                WorkSpace.Write ("\t{\r\n");
                WorkSpace.Write("     ");
                // The emitted ID check treats -1 as the only invalid value. -1 gives false; 0, 5
                // or any other int gives true.
                WorkSpace.Write("\t\tpublic bool ValidateByPermissionID(int Value)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tif (Value == -1)\r\n");
                WorkSpace.Write("\t\t\t\treturn false;\r\n");
                WorkSpace.Write("\t\t\telse\r\n");
                WorkSpace.Write("\t\t\t\treturn true;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // Same -1 rule for role IDs as for permission IDs.
                WorkSpace.Write("\t\tpublic bool ValidateByRoleID(int Value)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tif (Value == -1)\r\n");
                WorkSpace.Write("\t\t\t\treturn false;\r\n");
                WorkSpace.Write("\t\t\telse\r\n");
                WorkSpace.Write("\t\t\t\treturn true;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                WorkSpace.Write("\t\tpublic bool ValidateDeleteRolesPermissions(params object[] ID)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\t\t\t\t\t\t");
                WorkSpace.Write("\t\t\treturn true;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                // Loads one row through "ViewRolesPermissions" with table name "RolesPermissions",
                // taking a long key.
                WorkSpace.Write("\t\tpublic DataSet GetPopulate(long ID)\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tstring SPName;\r\n");
                WorkSpace.Write("\t\t\tstring tableName;\r\n");
                WorkSpace.Write("\t\t\tSqlDbType[] paramType = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                WorkSpace.Write("\t\t\tint[] paramSize = new int[]{0};\r\n");
                WorkSpace.Write("\t\t\tstring[] paramName = new string[]{\"@ID\"};\r\n");
                WorkSpace.Write("\t\t\tSPName = \"ViewRolesPermissions\";\r\n");
                WorkSpace.Write("\t\t\ttableName = \"RolesPermissions\";\r\n");
                WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName,paramName,paramType,paramSize,ID);\r\n");
                WorkSpace.Write("\t\t\treturn ds;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                WorkSpace.Write("  \t\t  \t\t \t\t");
                // The method name says permission IDs but the procedure is
                // "SelectCommandNameFromPermissions". What the returned rows contain depends on
                // that procedure.
                WorkSpace.Write("\t\tpublic DataSet GetAllPermissionID()\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tstring SPName = \"SelectCommandNameFromPermissions\";\r\n");
                WorkSpace.Write("\t\t\tstring tableName = \"Permissions\";\r\n");
                WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName);\r\n");
                WorkSpace.Write("\t\t\treturn ds;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                WorkSpace.Write("\t\t");
                // Similarly named for role IDs, but it calls "SelectRoleNameFromRoles" with table
                // name "Roles".
                WorkSpace.Write("\t\tpublic DataSet GetAllRoleID()\r\n");
                WorkSpace.Write("\t\t{\r\n");
                WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                WorkSpace.Write("\t\t\tstring SPName = \"SelectRoleNameFromRoles\";\r\n");
                WorkSpace.Write("\t\t\tstring tableName = \"Roles\";\r\n");
                WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName);\r\n");
                WorkSpace.Write("\t\t\treturn ds;\r\n");
                WorkSpace.Write("\t\t}\r\n");
                WorkSpace.Write("    ");
                WorkSpace.Write("\t}\r\n");
                WorkSpace.Write("}\r\n");
                // Closes the last file. After this Run returns; it has no return value to report
                // success.
                WorkSpace.Close();
            #endregion
        }
        #endregion
        #region Generation Path using EXE
        /// <summary>
        /// Builds the same four BLProvider classes, member for member, but through one
        /// EXEWorkSpace, and returns an ArrayList. On success the list is the workspace's
        /// OutputCode. If anything in the try block throws, it is a new list of three items: a
        /// fixed marker string, the exception message and the stack trace. Callers can check the
        /// first item to tell the two apart.
        /// </summary>
        public ArrayList RunExe()
        {
            // A single EXEWorkSpace serves all four files. It is created before the try so that
            // the final return can read its OutputCode.
            EXEWorkSpace WorkSpace = new EXEWorkSpace();
            // Every section runs inside this one try. A failure in any file skips the rest and
            // returns the error list instead of partial output.
            try
            {
                #region Work Space For BLRoles.cs
                    // Unlike Run, no folder is joined on: StartNewWorkSpace receives only the bare
                    // file name. Each section pairs one StartNewWorkSpace with one Close, and any
                    // added section should keep that pairing.
                    WorkSpace.StartNewWorkSpace("BLRoles.cs");
                    WorkSpace.Write("using System;\r\n");
                    WorkSpace.Write("using System.Data;\r\n");
                    WorkSpace.Write("using System.Data.SqlClient;\r\n");
                    WorkSpace.Write("using DataAccessProvider;\r\n");

                    WorkSpace.Write("namespace BLProvider\r\n");
                    WorkSpace.Write("{\r\n");
                    WorkSpace.Write("\tpublic class BLRoles\r\n");
                    WorkSpace.Write("\t{\r\n");
                    // From here the BLRoles text is the same as in Run. A change to an emitted
                    // method has to be made in both places to keep the two paths in step.
                    WorkSpace.Write("\t\tpublic DataSet AddRolesMaster(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.NVarChar\t,SqlDbType.NVarChar};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{50,100};\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleName\",\"@RoleDescription\"};\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(\"AddRolesMasterView\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
                    WorkSpace.Write("\t\t\treturn ds;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet EditRolesMaster(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.NVarChar,SqlDbType.NVarChar};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0,50,100};\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@ID\",\"@RoleName\",\"@RoleDescription\"};\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(\"EditRolesMasterView\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
                    WorkSpace.Write("\t\t\treturn ds;\r\n");
                    WorkSpace.Write("\t\t\t\t\t");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet DeleteRolesMaster(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@ID\"};\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(\"DeleteRolesMasterView\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
                    WorkSpace.Write("\t\t\treturn ds;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic bool ValidateByRoleName(string Value)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tif (Value.Length <= 50)\r\n");
                    WorkSpace.Write("\t\t\t\treturn true;\r\n");
                    WorkSpace.Write("\t\t\telse\r\n");
                    WorkSpace.Write("\t\t\t\treturn false;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic bool ValidateByDescription(string Value)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tif (Value.Length <= 100)\r\n");
                    WorkSpace.Write("\t\t\t\treturn true;\r\n");
                    WorkSpace.Write("\t\t\telse\r\n");
                    WorkSpace.Write("\t\t\t\treturn false;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic bool ValidateDeleteRoles(params object[] ID)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\t");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\"};\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                    WorkSpace.Write("\t\t\t");
                    WorkSpace.Write("\t\t\tstring SPName = \"ValidateDeleteRole\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"UsersRoles\";\r\n");
                    WorkSpace.Write("\t\t\t");
                    WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,ID);\r\n");
                    // Same emitted rule as in Run: any row in the first table of
                    // "ValidateDeleteRole" makes the check return false.
                    WorkSpace.Write("\t\t\tif (ds.Tables[0].Rows.Count > 0)\r\n");
                    WorkSpace.Write("\t\t\t\treturn false;\r\n");
                    WorkSpace.Write("\t\t\treturn true;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet GetPopulate(long ID)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring SPName;\r\n");
                    WorkSpace.Write("\t\t\tstring tableName;\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramType = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSize = new int[]{0};\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramName = new string[]{\"@ID\"};\r\n");
                    WorkSpace.Write("\t\t\tSPName = \"ViewRoles\";\r\n");
                    WorkSpace.Write("\t\t\ttableName = \"Roles\";\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName,paramName,paramType,paramSize,ID);\r\n");
                    WorkSpace.Write("\t\t\treturn ds;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet GetAvaialablePermissions(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\"};\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                    WorkSpace.Write("\t\t\tstring SPName = \"GetAvaialablePermissions\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"Permissions\";\r\n");
                    WorkSpace.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet GetSelectedPermissions(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\"};\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                    WorkSpace.Write("\t\t\tstring SPName = \"GetSelectedPermissions\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"Permissions\";\r\n");
                    WorkSpace.Write("\t\t\treturn(dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet NewRolePermission(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\",\"@PermissionID\"};\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0,0};\r\n");
                    WorkSpace.Write("\t\t\tstring SPName = \"NewRolePermission\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"RolesPErmissions\";\r\n");
                    WorkSpace.Write("\t\t\treturn (dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet RemoveRolePermission(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\",\"@PermissionID\"};\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0,0};\r\n");
                    WorkSpace.Write("\t\t\tstring SPName = \"RemoveRolePermission\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"RolesPErmissions\";\r\n");
                    WorkSpace.Write("\t\t\treturn (dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet GetFieldConditionsWherePermissionID(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@PermissionID\"};\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                    WorkSpace.Write("\t\t\tstring SPName = \"GetFieldConditionsWherePermissionID\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"FieldsConditions\";\r\n");
                    WorkSpace.Write("\t\t\treturn (dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet GetRecordConditionsWherePermissionID(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@PermissionID\"};\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                    WorkSpace.Write("\t\t\tstring SPName = \"GetRecordConditionsWherePermissionID\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"RecordsConditions\";\r\n");
                    WorkSpace.Write("\t\t\treturn (dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet GetSelectedRecordCondition(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\",\"@PermissionID\"};\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes =new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes =new int[]{0,0};\r\n");
                    WorkSpace.Write("\t\t\tstring SPName =\"GetSelectedRecordCondition\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"RolesPermissions\";\r\n");
                    WorkSpace.Write("\t\t\treturn (dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet GetSelectedFieldCondition(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\",\"@PermissionID\"};\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes =new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes =new int[]{0,0};\r\n");
                    WorkSpace.Write("\t\t\tstring SPName =\"GetSelectedFieldCondition\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"RolesPermissions\";\r\n");
                    WorkSpace.Write("\t\t\treturn (dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues));\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic void UpdateSelectedRecordCondition(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\",\"@PermissionID\",\"@SelectedRecordConditionID\"};\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt,SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0,0,0};\r\n");
                    WorkSpace.Write("\t\t\tstring SPName = \"UpdateSelectedRecordCondition\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"RolesPermissions\";\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues);\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic void UpdateSelectedFieldCondition(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\",\"@PermissionID\",\"@SelectedFieldConditionID\"};\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt,SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0,0,0};\r\n");
                    WorkSpace.Write("\t\t\tstring SPName = \"UpdateSelectedFieldCondition\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"RolesPermissions\";\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues);\r\n");
                    WorkSpace.Write("\t\t}\r\n");

                    WorkSpace.Write("\t}\r\n");
                    WorkSpace.Write("}\r\n");

                    // Closes the BLRoles.cs section on the shared workspace before the next
                    // StartNewWorkSpace call.
                    WorkSpace.Close();
                #endregion
                #region Work Space For BLUsers.cs
                    // Second section on the same EXEWorkSpace instance, named BLUsers.cs.
                    WorkSpace.StartNewWorkSpace("BLUsers.cs");
                    WorkSpace.Write("using System;\r\n");
                    WorkSpace.Write("using System.Data;\r\n");
                    WorkSpace.Write("using System.Data.SqlClient;\r\n");
                    WorkSpace.Write("using DataAccessProvider;\r\n");

                    WorkSpace.Write("namespace BLProvider\r\n");
                    WorkSpace.Write("{\r\n");
                    WorkSpace.Write("\tpublic class BLUsers\r\n");
                    WorkSpace.Write("\t{\r\n");
                    WorkSpace.Write("\t\tpublic DataSet AddUsersDataView(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.NVarChar\t,SqlDbType.NVarChar\t,SqlDbType.NVarChar\t,SqlDbType.NVarChar};\r\n");
                    // Sizes 50, 50, 100, 100 again line up with the 50 and 100 limits in the
                    // ValidateBy methods emitted below.
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{50,50,100,100};\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@UName\",\"@PSWD\",\"@FullName\",\"@Desc\"};\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(\"AddUsersDataView\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
                    WorkSpace.Write("\t\t\treturn ds;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet EditUsersDataView(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.NVarChar,SqlDbType.NVarChar,SqlDbType.NVarChar,SqlDbType.NVarChar};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0,50,50,100,100};\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@ID\",\"@UName\",\"@PSWD\",\"@FullName\",\"@Desc\"};\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(\"EditUsersDataView\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
                    WorkSpace.Write("\t\t\treturn ds;\r\n");
                    WorkSpace.Write("\t\t\t\t\t");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet DeleteUsersDataView(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@ID\"};\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(\"DeleteUsersDataView\",\"ErrorMessages\",paramNames,paramTypes,paramSizes,paramValues);\r\n");
                    WorkSpace.Write("\t\t\treturn ds;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("  \t\t   ");
                    WorkSpace.Write("\t\tpublic bool ValidateByUName(string Value)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tif (Value.Length <= 50)\r\n");
                    WorkSpace.Write("\t\t\t\treturn true;\r\n");
                    WorkSpace.Write("\t\t\telse\r\n");
                    WorkSpace.Write("\t\t\t\treturn false;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic bool ValidateByPSWD(string Value)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tif (Value.Length <= 50)\r\n");
                    WorkSpace.Write("\t\t\t\treturn true;\r\n");
                    WorkSpace.Write("\t\t\telse\r\n");
                    WorkSpace.Write("\t\t\t\treturn false;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic bool ValidateByFullName(string Value)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tif (Value.Length <= 100)\r\n");
                    WorkSpace.Write("\t\t\t\treturn true;\r\n");
                    WorkSpace.Write("\t\t\telse\r\n");
                    WorkSpace.Write("\t\t\t\treturn false;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic bool ValidateByDesc(string Value)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tif (Value.Length <= 100)\r\n");
                    WorkSpace.Write("\t\t\t\treturn true;\r\n");
                    WorkSpace.Write("\t\t\telse\r\n");
                    WorkSpace.Write("\t\t\t\treturn false;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic bool ValidateDeleteUsers(params object[] ID)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
                    WorkSpace.Write("\t\t\treturn true;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet GetPopulate(long ID)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring SPName;\r\n");
                    WorkSpace.Write("\t\t\tstring tableName;\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramType = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSize = new int[]{0};\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramName = new string[]{\"@ID\"};\r\n");
                    WorkSpace.Write("\t\t\tSPName = \"ViewUsers\";\r\n");
                    WorkSpace.Write("\t\t\ttableName = \"Users\";\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName,paramName,paramType,paramSize,ID);\r\n");
                    WorkSpace.Write("\t\t\treturn ds;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("  \t\t  \t\t \t\t");
                    WorkSpace.Write("\t}\r\n");
                    WorkSpace.Write("}\r\n");

                    // Ends the BLUsers.cs section.
                    WorkSpace.Close();
                #endregion
                #region Work Space For BLUsersRoles.cs
                    // Third section on the shared workspace. Its Write calls are spelled without
                    // the space before the parenthesis that Run uses, which makes no difference to
                    // the emitted text.
                    WorkSpace.StartNewWorkSpace("BLUsersRoles.cs");
                    WorkSpace.Write("using System;\r\n");
                    WorkSpace.Write("using System.Data;\r\n");
                    WorkSpace.Write("using System.Data.SqlClient;\r\n");
                    WorkSpace.Write("using DataAccessProvider;\r\n");

                    WorkSpace.Write("namespace BLProvider\r\n");
                    WorkSpace.Write("{\r\n");
                    WorkSpace.Write("\t/// <summary>\r\n");
                    WorkSpace.Write("\t/// Summary description for BLUsersRoles.\r\n");
                    WorkSpace.Write("\t/// </summary>\r\n");
                    WorkSpace.Write("\tpublic class BLUsersRoles\r\n");
                    WorkSpace.Write("\t{\r\n");
                    WorkSpace.Write("\t\tpublic BLUsersRoles()\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\t//\r\n");
                    WorkSpace.Write("\t\t\t// TODO: Add constructor logic here\r\n");
                    WorkSpace.Write("\t\t\t//\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("        public DataSet GetEntities()\r\n");
                    WorkSpace.Write("        {\r\n");
                    WorkSpace.Write("            DataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("            DPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("            string SPName = \"GetEntities\";\r\n");
                    WorkSpace.Write("            string tableName = \"EntityPermissions\";\r\n");
                    WorkSpace.Write("            ds = dp.Get(SPName, tableName);\r\n");
                    WorkSpace.Write("            return ds;\r\n");
                    WorkSpace.Write("        }\r\n");
                    WorkSpace.Write("      \r\n");
                    WorkSpace.Write("        public DataSet AddFieldCondition(params object[] paramValues)\r\n");
                    WorkSpace.Write("        {\r\n");
                    WorkSpace.Write("            DataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("            DPLayer dp = new DPLayer();\r\n");
                    // Parameter order for AddFieldCondition is the same as in Run: entity ID,
                    // condition text (100), action (50), role ID.
                    WorkSpace.Write("            string[] paramNames = new string[] { \"@EntityID\", \"@ConditionText\", \"@Action\", \"@RoleID\" };\r\n");
                    WorkSpace.Write("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.BigInt, SqlDbType.NVarChar, SqlDbType.NVarChar,SqlDbType.BigInt };\r\n");
                    WorkSpace.Write("            int[] paramSizes = new int[] { 0 ,100,50,0};\r\n");
                    WorkSpace.Write("            string SPName = \"AddFieldCondition\";\r\n");
                    WorkSpace.Write("            string tableName = \"FieldsConditions\";\r\n");
                    WorkSpace.Write("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                    WorkSpace.Write("            return ds;\r\n");
                    WorkSpace.Write("        }\r\n");
                    WorkSpace.Write("        public DataSet AddRecordCondition(params object[] paramValues)\r\n");
                    WorkSpace.Write("        {\r\n");
                    WorkSpace.Write("            DataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("            DPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("            string[] paramNames = new string[] { \"@EntityID\", \"@ConditionText\",\"@RoleID\" };\r\n");
                    WorkSpace.Write("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.BigInt, SqlDbType.NVarChar, SqlDbType.BigInt };\r\n");
                    WorkSpace.Write("            int[] paramSizes = new int[] { 0, 400,0};\r\n");
                    WorkSpace.Write("            string SPName = \"AddRecordCondition\";\r\n");
                    WorkSpace.Write("            string tableName = \"RecordsConditions\";\r\n");
                    WorkSpace.Write("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                    WorkSpace.Write("            return ds;\r\n");
                    WorkSpace.Write("        }\r\n");
                    WorkSpace.Write("        public DataSet DeleteFieldCondition(params object[] paramValues)\r\n");
                    WorkSpace.Write("        {\r\n");
                    WorkSpace.Write("            DataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("            DPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("            string[] paramNames = new string[] { \"@ID\"};\r\n");
                    WorkSpace.Write("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("            int[] paramSizes = new int[] { 0 };\r\n");
                    WorkSpace.Write("            string SPName = \"DeleteFieldCondition\";\r\n");
                    WorkSpace.Write("            string tableName = \"FieldssConditions\";\r\n");
                    WorkSpace.Write("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                    WorkSpace.Write("            return ds;\r\n");
                    WorkSpace.Write("        }\r\n");
                    WorkSpace.Write("        public DataSet DeleteRecordCondition(params object[] paramValues)\r\n");
                    WorkSpace.Write("        {\r\n");
                    WorkSpace.Write("            DataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("            DPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("            string[] paramNames = new string[] { \"@ID\"};\r\n");
                    WorkSpace.Write("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("            int[] paramSizes = new int[] { 0};\r\n");
                    WorkSpace.Write("            string SPName = \"DeleteRecordCondition\";\r\n");
                    WorkSpace.Write("            string tableName = \"RecordsConditions\";\r\n");
                    WorkSpace.Write("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                    WorkSpace.Write("            return ds;\r\n");
                    WorkSpace.Write("        }\r\n");
                    WorkSpace.Write("        public DataSet GetFieldsConditionsWhereEntityID(params object[] paramValues)\r\n");
                    WorkSpace.Write("        {\r\n");
                    WorkSpace.Write("            DataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("            DPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("            string[] paramNames = new string[] { \"@EntityID\" ,\"@RoleID\"};\r\n");
                    WorkSpace.Write("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.BigInt, SqlDbType.BigInt };\r\n");
                    WorkSpace.Write("            int[] paramSizes = new int[] { 0 ,0};\r\n");
                    WorkSpace.Write("            string SPName = \"GetFieldConditionsWhereEntityID\";\r\n");
                    WorkSpace.Write("            string tableName = \"FieldsConditions\";\r\n");
                    WorkSpace.Write("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                    WorkSpace.Write("            return ds;\r\n");
                    WorkSpace.Write("        }\r\n");
                    WorkSpace.Write("         public DataSet GetFieldsConditionsWhereEntityName(params object[] paramValues)\r\n");
                    WorkSpace.Write("        {\r\n");
                    WorkSpace.Write("            DataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("            DPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("            string[] paramNames = new string[] { \"@EntityName\", \"@UserID\" };\r\n");
                    WorkSpace.Write("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.NVarChar, SqlDbType.BigInt };\r\n");
                    WorkSpace.Write("            int[] paramSizes = new int[] { 100,0 };\r\n");
                    WorkSpace.Write("            string SPName = \"GetFieldConditionsWhereEntityName\";\r\n");
                    WorkSpace.Write("            string tableName = \"FieldsConditions\";\r\n");
                    WorkSpace.Write("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                    WorkSpace.Write("            return ds;\r\n");
                    WorkSpace.Write("        }\r\n");
                    WorkSpace.Write("        public DataSet GetRecordsConditionsWhereEntityName(params object[] paramValues)\r\n");
                    WorkSpace.Write("        {\r\n");
                    WorkSpace.Write("            DataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("            DPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("            string[] paramNames = new string[] { \"@EntityName\", \"@UserID\" };\r\n");
                    WorkSpace.Write("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.NVarChar, SqlDbType.BigInt };\r\n");
                    WorkSpace.Write("            int[] paramSizes = new int[] { 100,0 };\r\n");
                    WorkSpace.Write("            string SPName = \"GetRecordsConditionsWhereEntityName\";\r\n");
                    WorkSpace.Write("            string tableName = \"RecordsConditions\";\r\n");
                    WorkSpace.Write("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                    WorkSpace.Write("            return ds;\r\n");
                    WorkSpace.Write("        }\r\n");
                    WorkSpace.Write("        public DataSet GetRecordsConditionsWhereEntityID(params object[] paramValues)\r\n");
                    WorkSpace.Write("        {\r\n");
                    WorkSpace.Write("            DataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("            DPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("            string[] paramNames = new string[] { \"@EntityID\", \"@RoleID\" };\r\n");
                    WorkSpace.Write("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.BigInt, SqlDbType.BigInt };\r\n");
                    WorkSpace.Write("            int[] paramSizes = new int[] { 0,0 };\r\n");
                    // The procedure string is singular "Record" although the method name is plural
                    // "Records", the same as in Run.
                    WorkSpace.Write("            string SPName = \"GetRecordConditionsWhereEntityID\";\r\n");
                    WorkSpace.Write("            string tableName = \"RecordsConditions\";\r\n");
                    WorkSpace.Write("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                    WorkSpace.Write("            return ds;\r\n");
                    WorkSpace.Write("        }\r\n");
                    WorkSpace.Write("        public DataSet GetEntityFieldsWhereEntityID(params object[] paramValues)\r\n");
                    WorkSpace.Write("        {\r\n");
                    WorkSpace.Write("            DataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("            DPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("            string[] paramNames = new string[] { \"@EntityID\" };\r\n");
                    WorkSpace.Write("            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.BigInt };\r\n");
                    WorkSpace.Write("            int[] paramSizes = new int[] { 0 };\r\n");
                    WorkSpace.Write("            string SPName = \"GetEntityFieldsWhereEntityID\";\r\n");
                    WorkSpace.Write("            string tableName = \"FormsPermissions\";\r\n");
                    WorkSpace.Write("            ds = dp.Get(SPName, tableName, paramNames, paramTypes, paramSizes, paramValues);\r\n");
                    WorkSpace.Write("            return ds;\r\n");
                    WorkSpace.Write("        }\r\n");

                    WorkSpace.Write("        //--------------------------------------------------------------------\r\n");

                    WorkSpace.Write("\t\tpublic DataSet GetAllRoles()\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring SPName = \"GetAllRoles\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"Roles\";\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName);\r\n");
                    WorkSpace.Write("\t\t\treturn ds;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet GetUsersWhereRoleID(params object[] ID)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\"};\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                    WorkSpace.Write("\t\t\tstring SPName = \"GetUsersWhereRoleID\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"Users\";\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,ID);\r\n");
                    WorkSpace.Write("\t\t\treturn ds;\r\n");
                    WorkSpace.Write("\t\t\t\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet GetUsersWhereNotRoleID(params object[] ID)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@RoleID\"};\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0};\r\n");
                    WorkSpace.Write("\t\t\tstring SPName = \"GetUsersWhereNotRoleID\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"Users\";\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,ID);\r\n");
                    WorkSpace.Write("\t\t\treturn ds;\r\n");
                    WorkSpace.Write("\t\t\t\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet NewUserRole(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@UserID\",\"@RoleID\"};\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0,0};\r\n");
                    WorkSpace.Write("\t\t\tstring SPName = \"NewUserRole\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"UsersRoles\";\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues);\r\n");
                    WorkSpace.Write("\t\t\treturn ds;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet RemoveUserRole(params object[] paramValues)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramNames = new string[]{\"@UserID\",\"@RoleID\"};\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramTypes = new SqlDbType[]{SqlDbType.BigInt,SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSizes = new int[]{0,0};\r\n");
                    WorkSpace.Write("\t\t\tstring SPName = \"RemoveUserRole\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"UsersRoles\";\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName,paramNames,paramTypes,paramSizes,paramValues);\r\n");
                    WorkSpace.Write("\t\t\treturn ds;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t}\r\n");
                    WorkSpace.Write("}\r\n");

                    // Ends the BLUsersRoles.cs section.
                    WorkSpace.Close();
                #endregion
                #region Work Space For BLRolesPermissions.cs
                    // Last section on the shared workspace, named BLRolesPermissions.cs.
                    WorkSpace.StartNewWorkSpace("BLRolesPermissions.cs");
                    WorkSpace.Write("using System;\r\n");
                    WorkSpace.Write("using System.Data;\r\n");
                    WorkSpace.Write("using System.Data.SqlClient;\r\n");
                    WorkSpace.Write("using DataAccessProvider;\r\n");

                    WorkSpace.Write("namespace BLProvider\r\n");
                    WorkSpace.Write("{\r\n");
                    WorkSpace.Write("\tpublic class BLRolesPermissions\r\n");
                    WorkSpace.Write("\t{\r\n");
                    WorkSpace.Write("     ");
                    WorkSpace.Write("\t\tpublic bool ValidateByPermissionID(int Value)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    // Same -1 sentinel check as in Run: only -1 returns false.
                    WorkSpace.Write("\t\t\tif (Value == -1)\r\n");
                    WorkSpace.Write("\t\t\t\treturn false;\r\n");
                    WorkSpace.Write("\t\t\telse\r\n");
                    WorkSpace.Write("\t\t\t\treturn true;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic bool ValidateByRoleID(int Value)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tif (Value == -1)\r\n");
                    WorkSpace.Write("\t\t\t\treturn false;\r\n");
                    WorkSpace.Write("\t\t\telse\r\n");
                    WorkSpace.Write("\t\t\t\treturn true;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic bool ValidateDeleteRolesPermissions(params object[] ID)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\t\t\t\t\t\t");
                    WorkSpace.Write("\t\t\treturn true;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\tpublic DataSet GetPopulate(long ID)\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring SPName;\r\n");
                    WorkSpace.Write("\t\t\tstring tableName;\r\n");
                    WorkSpace.Write("\t\t\tSqlDbType[] paramType = new SqlDbType[]{SqlDbType.BigInt};\r\n");
                    WorkSpace.Write("\t\t\tint[] paramSize = new int[]{0};\r\n");
                    WorkSpace.Write("\t\t\tstring[] paramName = new string[]{\"@ID\"};\r\n");
                    WorkSpace.Write("\t\t\tSPName = \"ViewRolesPermissions\";\r\n");
                    WorkSpace.Write("\t\t\ttableName = \"RolesPermissions\";\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName,paramName,paramType,paramSize,ID);\r\n");
                    WorkSpace.Write("\t\t\treturn ds;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("  \t\t  \t\t \t\t");
                    WorkSpace.Write("\t\tpublic DataSet GetAllPermissionID()\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring SPName = \"SelectCommandNameFromPermissions\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"Permissions\";\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName);\r\n");
                    WorkSpace.Write("\t\t\treturn ds;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("\t\t");
                    WorkSpace.Write("\t\tpublic DataSet GetAllRoleID()\r\n");
                    WorkSpace.Write("\t\t{\r\n");
                    WorkSpace.Write("\t\t\tDataSet ds = new DataSet();\r\n");
                    WorkSpace.Write("\t\t\tDPLayer dp = new DPLayer();\r\n");
                    WorkSpace.Write("\t\t\tstring SPName = \"SelectRoleNameFromRoles\";\r\n");
                    WorkSpace.Write("\t\t\tstring tableName = \"Roles\";\r\n");
                    WorkSpace.Write("\t\t\tds = dp.Get(SPName,tableName);\r\n");
                    WorkSpace.Write("\t\t\treturn ds;\r\n");
                    WorkSpace.Write("\t\t}\r\n");
                    WorkSpace.Write("    ");
                    WorkSpace.Write("\t}\r\n");
                    WorkSpace.Write("}\r\n");
                    // Closing the last section ends the try block. Control then goes to the return
                    // of OutputCode after the catch.
                    WorkSpace.Close();
                #endregion
            }
            catch (Exception exp)
            {
                // A fresh list is built instead of reading OutputCode, so whatever the workspace
                // held before the failure is not returned.
                ArrayList list = new ArrayList();
                // The first item is a fixed marker string, followed by the message and then the
                // stack trace. Code that reads this result has to rely on that order and on the
                // marker's exact text.
                list.Add("#$* Exception Occured *$#");
                list.Add(exp.Message);
                list.Add(exp.StackTrace);
                return list;
            }
            // This return is reached only when no exception occurred. The list returned is
            // whatever OutputCode holds after the four sections were written and closed.
            return WorkSpace.OutputCode;
        }
        #endregion
    }
}
