/*
 * Result of WFReader.Read: the workflow name, the process root, and invokeActs, a flat list of
 * every InvokeActivity in the process at any depth.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using WorkFlowDefinition.Process;
using WorkFlowDefinition.Process.Activities;
namespace WorkFlowDefinition
{
    public class WorkFlowDefinitionTree
    {

        public string WorkFlowName;
        public ProcessRoot process;
        public Collection invokeActs;



        public WorkFlowDefinitionTree()
        {
            invokeActs = new Collection();
        }
        /// <summary>
        /// Shares the source's process object rather than copying it, and starts with an empty
        /// invokeActs list instead of the source's.
        /// </summary>
        public WorkFlowDefinitionTree(WorkFlowDefinitionTree tree)
        {
            process = tree.process;
            WorkFlowName = tree.WorkFlowName;
            invokeActs = new Collection();
        }
    }

}
