/*
 * Base of every definition-tree element, holding only its Name.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
namespace WorkFlowDefinition
{
    public class Node
    {
        public string Name;

        public Node()
        {
        }

    }
}
