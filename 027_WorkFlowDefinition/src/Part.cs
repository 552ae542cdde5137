/*
 * Parts describe the fields of a variable; ParamPart adds the business field name and operation
 * text read from inputParam and outputParam elements.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace WorkFlowDefinition
{
    public class Part:Node
    {
        public string Type;
        public string Value;
        public Part()
        {
        }
    }
    public class ParamPart : Part
    {
        public string bizFieldName;
        public string operation;
        public ParamPart()
        { }
    }
}
