/*
 * Data classes for the four activity kinds WFReader builds (invoke, cursor, while and switch) plus
 * the case branches of a switch. WFReader sets activityType to the same lowercase word as the
 * element that produced the node, and the container kinds create their Collections in their
 * constructors, so these lists are usable right after construction.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
namespace WorkFlowDefinition.Process.Activities
{
    public class Activity:Node
    {
       public string activityType;
        public Activity()
        {
        }
    }
    public class WhileActivity : Activity
    {
        public Collection activities;
        public string condition;
        public WhileActivity()
        {
            activities = new Collection();
        }
    }
    public class SwitchActivity : Activity
    {
        public Collection cases;
        public bool VariableAccessSerializable;
        public SwitchActivity()
        {
            cases = new Collection();
        }
    }
    /// <summary>
    /// Holds either a case with a condition or an otherwise branch whose condition stays null; both
    /// are stored in SwitchActivity.cases in document order.
    /// </summary>
    public class CaseNode : Node
    {
        public Collection activities;
        public string condition;
        public CaseNode()
        {
            activities = new Collection();
        }

    }
    public class InvokeActivity : Activity
    {
        //加入输入输出参数的集合，通过解析节点来处理。
        public Collection outputParams;
        public Collection inputParams;
        public string portType;
        public string operation;
        public string inputVariable;
        public string outputVariable;
        public string bizEntityName;
        public InvokeActivity()
        {
            inputParams = new Collection();
            outputParams = new Collection();
        }

    }
    /// <summary>
    /// Like InvokeActivity but also carries a from attribute and a body of nested activities;
    /// unlike invokes, cursors are not added to the tree's invokeActs list.
    /// </summary>
    public class CursorActivity : Activity
    {
        public Collection outputParams;
        public Collection inputParams;
        public Collection activities;
        public string portType;
        public string operation;
        public string from;
        public string inputVariable;
        public string outputVariable;
        public string bizEntityName;
        public CursorActivity()
        {
            inputParams = new Collection();
            outputParams = new Collection();
            activities = new Collection();
        }

    }


}
