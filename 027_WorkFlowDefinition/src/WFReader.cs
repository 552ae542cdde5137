/*
 * Parses a workflow process XML file into a WorkFlowDefinitionTree by recursive descent over one
 * forward-only XmlTextReader. Read finds the process element, and each ReadX helper starts on its
 * element's start tag, copies attributes with namespace prefixes removed, then reads children
 * until the end tag with its own local name, calling ReadActivity for nested activities. The
 * reader and the tree being built are shared fields: a helper leaves the reader on the end tag it
 * consumed, and the caller's loop carries on from there. Every invoke is also gathered into a flat
 * list on the tree.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml;
using System.Windows.Forms;
using WorkFlowDefinition;
using WorkFlowDefinition.Process;
using WorkFlowDefinition.Process.Activities;
namespace WorkFlowDefinition
{
    /// <summary>
    ///在解析xml文件的时候我们只考虑element节点
    ///对于element节点里的属性不通过属性节点解析
    ///XML大小写敏感
    ///XML 的错误处理是从"不灵活"到 "完全停止"
    /// </summary>
    public class WFReader
    {
        /// <summary>
        /// Shared cursor over the file; every helper reads and advances this same reader.
        /// </summary>
        private XmlTextReader reader;
        /// <summary>
        /// Tree being built for the current Read call; ReadInvoke appends to its invokeActs.
        /// </summary>
        private WorkFlowDefinitionTree WFDTree;

        public WFReader()
        {
        }
        /// <summary>
        /// XmlFile is a bare process name: for "Order" the file read is
        /// StartupPath\Processes\Order.xml and WorkFlowName is "Order". Parse errors reach the
        /// caller after the reader is closed; if no process element exists, process stays null.
        /// </summary>
        public WorkFlowDefinitionTree Read(string XmlFile)
        {
            string path = Application.StartupPath + "\\Processes\\" + XmlFile + ".xml";
            WFDTree = new WorkFlowDefinitionTree();
            WFDTree.WorkFlowName = XmlFile;
            reader = new XmlTextReader(path);
            // No resolver, so external DTDs and entities are not loaded.
            reader.XmlResolver = null;
            try
            {
            while (reader.Read())
            {
                //只关心element等于process时的process节点
                if (reader.IsStartElement())
                {
                    // Only a process start tag met here matters, since ReadProcess consumes
                    // everything inside it; a second process element would replace the first.
                    string elementName = ReadElementName();
                    switch (elementName)
                    {
                        case "process":
                            WFDTree.process = ReadProcess();
                            break;
                    }
                }
            }
            }
            finally
            {
                reader.Close();
            }
            return WFDTree;
        }
        /// <summary>
        /// Local name of the current node: "bpws:invoke" becomes "invoke", a name without a colon
        /// is unchanged, and a name ending in a colon is returned whole. Text and other unnamed
        /// nodes give an empty string, which matches no case.
        /// </summary>
        private string ReadElementName()
        {
            string name = reader.Name.Substring(reader.Name.LastIndexOf(':') + 1);

            if (name == "" )
            {
                return reader.Name;
            }
            return name;
        }
        /// <summary>
        /// Same prefix stripping for attribute values, e.g. "tns:OrderPort" becomes "OrderPort"; a
        /// missing attribute becomes an empty string, so fields set through it are never null.
        /// </summary>
        private string ReadName(string name)
        {
            if (name == null)
            {
                return "";
            }
            string str = name.Substring(name.LastIndexOf(':') + 1);

            if (str == "" )
            {
                return name;
            }
            return str;
        }
        /// <summary>
        /// Called on the process start tag. IsStartElement skips whitespace and comments before
        /// testing, so the else branch sees end tags; end tags of children such as part or
        /// inputParam fall through, and only the process end tag returns.
        /// </summary>
        private ProcessRoot ReadProcess()
        {
            ProcessRoot process = new ProcessRoot();
            process.Name = reader.GetAttribute("name");
            while (reader.Read())
            {
                if (reader.IsStartElement())
                {
                    switch (this.ReadElementName())
                    {
                        case "variable":
                            process.variables.Add(ReadVariable());
                            break;
                        case "inputParam":
                            process.inputParams.Add(ReadParamPart());
                            break;
                    }
                    // Runs after the switch: after a variable the reader sits on its end tag and
                    // the test is false, and inputParam is not an activity, so no child is handled
                    // twice.
                    if (IsActivity())
                    {
                        process.activities.Add(ReadActivity());
                    }
                }
                else if (this.ReadElementName() == "process")
                {
                    return process;
                }

            }
            return process;
        }
        /// <summary>
        /// Recognises exactly the four kinds ReadActivity can build, so its callers never reach
        /// ReadActivity's default branch.
        /// </summary>
        private bool IsActivity()
        {
            if (reader.IsStartElement())
            {
                switch (this .ReadElementName())
                {
                    case "invoke":
                        return true;
                    case "switch":
                        return true;
                    case "while":
                        return true;
                    case "cursor":
                        return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Dispatches on the current start tag; each branch returns with the reader on that
        /// activity's end tag, or still on the start tag when the element is empty.
        /// </summary>
        private Activity ReadActivity()
        {

            Activity activity = new Activity();

            switch (ReadElementName())
            {
                case "invoke":
                    activity = ReadInvoke();
                    break;
                case "cursor":
                    activity = ReadCursor();
                    break;
                case "while":
                    activity = ReadWhile();
                    break;
                case "switch":
                    activity = ReadSwitch();
                    break;
                default:
                    return null;
            }
            return activity;
        }
        /// <summary>
        /// Reads only name and type; the part element is not descended into and Value stays null.
        /// </summary>
        private Part ReadPart()
        {
            Part part = new Part();
            part.Name = ReadName(reader.GetAttribute("name"));
            part.Type = ReadName(reader.GetAttribute("type"));
            return part;
        }
        /// <summary>
        /// Reads attributes only and leaves the reader on the start tag, so any children are met by
        /// the caller's loop. operation passes through ReadName, so the replacements below never
        /// see null, but any text up to a colon in it is cut off.
        /// </summary>
        private ParamPart ReadParamPart()
        {
            ParamPart part = new ParamPart();
            part.Name = ReadName(reader.GetAttribute("name"));
            part.Type = ReadName(reader.GetAttribute("type"));
            part.Value = ReadName(reader.GetAttribute("value"));
            part.bizFieldName = ReadName(reader.GetAttribute("bizFieldName"));
            part.operation = ReadName(reader.GetAttribute("operation"));
            //在xml文件中不能保存表达king<100
            //将它变换成king{100，再将{变为<,将}变为>
            part.operation = part.operation.Replace('{','<');
            part.operation = part.operation.Replace('}','>');
            return part;
        }
        /// <summary>
        /// The empty check matters: an empty variable element has no end tag, so the loop would
        /// otherwise run on into sibling elements.
        /// </summary>
        private Variable ReadVariable()
        {
            Variable varia = new Variable();
            varia.Name = ReadName(reader.GetAttribute("name"));
            varia.type = ReadName(reader.GetAttribute("type"));
            varia.element = ReadName(reader.GetAttribute("element"));
            if (reader.IsEmptyElement)
            {
                return varia;
            }
            while (reader.Read())
            {
                if (reader.IsStartElement())
                {
                    switch (ReadElementName())
                    {
                        case "part":
                            varia.parts.Add(ReadPart());
                            break;
                    }
                }
                else if (ReadElementName() == "variable")
                {
                    return varia;
                }
            }
            return varia;
        }
        private WhileActivity ReadWhile()
        {
            WhileActivity whilea = new WhileActivity();
            whilea.activityType = "while";
            // Taken raw, without ReadName, so a colon in the condition is kept; a while without a
            // condition attribute leaves null here and the Replace below throws.
            whilea.condition = reader.GetAttribute("condition");
            //在xml文件中不能保存表达king<100
            //将它变换成king{100，再将{变为<,将}变为>
            whilea.condition =whilea.condition.Replace('{', '<');
            whilea.condition = whilea.condition.Replace('}', '>');
            whilea.Name = ReadName(reader.GetAttribute("name"));

            if (reader.IsEmptyElement)
            {
                return whilea;
            }
            // Only activity children are kept and other child elements are skipped; a nested while
            // consumes its own end tag, so the end tag matched here is this element's own.
            while (reader.Read())
            {
                if (reader.IsStartElement())
                {
                    if (IsActivity())
                    {
                        whilea.activities.Add(ReadActivity());
                    }
                }
                else if (ReadElementName() == "while")
                {
                    return whilea;
                }
            }
            return whilea;
        }
        private SwitchActivity ReadSwitch()
        {
            SwitchActivity swicha = new SwitchActivity();
            swicha.activityType = "switch";
            swicha.Name = ReadName(reader.GetAttribute("name"));
            if (reader.IsEmptyElement)
            {
                return swicha;
            }

            while (reader.Read())
            {
                if (reader.IsStartElement())
                {
                    // case and otherwise children both go into cases in document order; any other
                    // child is ignored.
                    if (ReadElementName() == "case")
                    {
                        swicha.cases.Add(ReadCase());
                    }
                    else if (ReadElementName() == "otherwise")
                    {
                        swicha.cases.Add(ReadOtherwise());
                    }
                }
                else if (ReadElementName() == "switch")
                {
                    return swicha;
                }
            }
            return swicha;
        }
        /// <summary>
        /// condition is read raw as in ReadWhile, so a case without one throws at the Replace;
        /// activities inside are gathered until the case end tag.
        /// </summary>
        private Node ReadCase()
        {
            CaseNode casea = new CaseNode();
            //在xml文件中不能保存表达king<100
            //将它变换成king{100，再将{变为<,将}变为>
            casea.condition = reader.GetAttribute("condition");
            casea.condition = casea.condition.Replace('{', '<');
            casea.condition = casea.condition.Replace('}', '>');
            if (reader.IsEmptyElement)
            {
                return casea;
            }
            while (reader.Read())
            {
                if (reader.IsStartElement())
                {
                    if (IsActivity())
                    {
                        casea.activities.Add(ReadActivity());
                    }
                }
                else if (ReadElementName() == "case")
                {
                    return casea;
                }
            }
            return casea;
        }
        /// <summary>
        /// An otherwise is a CaseNode whose condition stays null, which is what sets it apart from
        /// a case in the cases list.
        /// </summary>
        private Node ReadOtherwise()
        {
            CaseNode casea = new CaseNode();

            if (reader.IsEmptyElement)
            {
                return casea;
            }
            while (reader.Read())
            {
                if (reader.IsStartElement())
                {
                    if (IsActivity())
                    {
                        casea.activities.Add(ReadActivity());
                    }
                }
                else if (ReadElementName() == "otherwise")
                {
                    return casea;
                }
            }
            return casea;
        }
        /// <summary>
        /// Attributes are read before the empty check, so both element forms yield the same fields;
        /// inputParam, outputParam and OutputParam children become ParamParts and other children
        /// are skipped.
        /// </summary>
        private InvokeActivity ReadInvoke()
        {
            
            InvokeActivity inva = new InvokeActivity();
            inva.activityType = "invoke";
            inva.portType = ReadName(reader.GetAttribute("portType"));
            inva.operation = ReadName(reader.GetAttribute("operation"));
            inva.inputVariable = ReadName(reader.GetAttribute("inputVariable"));
            inva.outputVariable = ReadName(reader.GetAttribute("outputVariable"));
            inva.bizEntityName = ReadName(reader.GetAttribute("bizEntityName"));
            inva.Name = ReadName(reader.GetAttribute("name"));
            if (reader.IsEmptyElement)
            {
                // The empty form has no end tag, so the invoke is registered here before
                // returning.
                WFDTree.invokeActs.Add(inva);
                return inva;
            }
            while (reader.Read())
            {
                if (reader.IsStartElement())
                {
                    switch (ReadElementName())
                    {
                        case "inputParam":
                            inva.inputParams.Add(ReadParamPart());
                            break;
                        case"outputParam":
                        case"OutputParam":
                            inva.outputParams.Add(ReadParamPart());
                            break;
                    }
                }
                else if (ReadElementName() == "invoke")
                {
                    // Every invoke, however deeply nested, is also listed flat on the tree.
                    WFDTree.invokeActs.Add(inva);
                    return inva;
                }
            }
            // Reached only if the file ends before the invoke end tag; the invoke is still
            // registered.
            WFDTree.invokeActs.Add(inva);
            return inva;
        }
        /// <summary>
        /// Like ReadInvoke, but also reads from and nested activities; a cursor is not added to
        /// invokeActs.
        /// </summary>
        private CursorActivity ReadCursor()
        {
            CursorActivity cura = new CursorActivity();
            cura.activityType = "cursor";
            cura.portType = ReadName(reader.GetAttribute("portType"));
            cura.operation = ReadName(reader.GetAttribute("operation"));
            cura.inputVariable = ReadName(reader.GetAttribute("inputVariable"));
            cura.outputVariable = ReadName(reader.GetAttribute("outputVariable"));
            cura.bizEntityName = ReadName(reader.GetAttribute("bizEntityName"));
            cura.from = ReadName(reader.GetAttribute("from"));
            cura.Name = ReadName(reader.GetAttribute("name"));
            if (reader.IsEmptyElement)
            {
                return cura;
            }
            while (reader.Read())
            {
                if (reader.IsStartElement())
                {
                    switch (this.ReadElementName())
                    {
                        case "inputParam":
                            cura.inputParams.Add(ReadParamPart());
                            break;
                        case "outputParam":
                        case "OutputParam":
                            cura.outputParams.Add(ReadParamPart());
                            break;
                    }
                    // After a param child the reader is still on that start tag, so this test is
                    // false for it and only activity children are read here.
                    if (IsActivity())
                    {
                        cura.activities.Add(ReadActivity());
                    }
                }
                else if (this.ReadElementName() == "cursor")
                {
                    return cura;
                }
            }
            return cura;
        }
    }

}
