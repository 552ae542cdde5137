/*
 * Root of a parsed process: declared variables, top-level activities and process-level inputParam
 * entries, each in document order. The lists start empty, so a process without such children still
 * has usable collections.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
namespace WorkFlowDefinition.Process
{
    public class ProcessRoot:Node
    {
        public Collection variables;
        public Collection activities;
        //加一个处理输入参数的集合
        public Collection inputParams;
        public ProcessRoot()
        {
            variables = new Collection();
            activities = new Collection();
            inputParams = new Collection();
        }
    }
}
