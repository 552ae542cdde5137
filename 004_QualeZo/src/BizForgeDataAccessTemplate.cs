/*
 * Turns an abstract field type name into the text of a SqlDbType member or of a .NET type name.
 * Both methods use parallel arrays: the position of the name in the abstract list picks the entry
 * at the same position in the target list.
 */
namespace QualeZo {
    public partial class BizForgeDataAccessTemplate {
        private string GetFieldDataType(string datatype) {
            string[] vDataTypeAbstraction = {
                "Integer",
                "SmallInteger",
                "BigInteger",
                "DateTime",
                "Date",
                "Time",
                "Float",
                "String",
                "bit",
                "Image"

            };

            // Must stay in the same order and length as the abstract list, since entries are
            // matched by position; Date and Time both map to DateTime.
            string[] vDataTypeFullNameSQLServer = {
                "SqlDbType.Int",
                "SqlDbType.SmallInt",
                "SqlDbType.BigInt",
                "SqlDbType.DateTime",
                "SqlDbType.DateTime",
                "SqlDbType.DateTime",
                "SqlDbType.Float",
                "SqlDbType.NVarChar",
                "SqlDbType.Bit",
                "SqlDbType.Image"
                }; 

            // The match is exact and case-sensitive, so "bit" matches but "Bit" does not. An
            // unknown name gives -1 and indexing then throws IndexOutOfRangeException. For
            // example, "Float" is at index 6 and yields "SqlDbType.Float".
            int vTypeIndex = System.Array.IndexOf(vDataTypeAbstraction, datatype);
            return vDataTypeFullNameSQLServer[vTypeIndex];
        }

        private string GetSystemDataType(string datatype) {
            string[] vDataTypeAbstraction = {
                "Integer",
                "SmallInteger",
                "BigInteger",
                "DateTime",
                "Date",
                "Time",
                "Float",
                "String",
                "bit",
                "Image"

            };

            string[] vDataTypeSystem = {
                "Int32",
                "Int16",
                "Int64",
                "DateTime",
                "DateTime",
                "DateTime",
                "Double",
                "String",
                "bool",
                "Image"
                };

            // Same positional lookup. For example, "Float" yields "Double" and "bit" yields
            // "bool".
            int vTypeIndex = System.Array.IndexOf(vDataTypeAbstraction, datatype);
            return vDataTypeSystem[vTypeIndex];
        }
    }
}
