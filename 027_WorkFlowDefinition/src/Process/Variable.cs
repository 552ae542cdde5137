/*
 * A declared process variable with its type, element and the parts listed inside it.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
namespace WorkFlowDefinition.Process
{
    public class Variable:Node
    {
        public Collection parts;
        public string type;
        public string element;
        public Variable()
        {
            parts = new Collection();
        }
    }
}
