/*
 * Generates the C# source of a partial WinUI.Updator class whose static UpdateData method
 * refreshes the other open MDI child forms that depend on data in the form named by FormName. A
 * constructor first builds a CaltaVio.SystemDic from the tree view and settings through
 * FactorySystemDictionary, and both generation methods read only that model's Forms collection.
 * Run writes the text to an Updator.cs file in a given folder through WorkSpace. RunExe writes the
 * same text into an EXEWorkSpace and returns its OutputCode list, or a marker list describing any
 * exception. Dependencies are found by matching each form's lookup fields against the business
 * entities behind other forms' views, and FormExsist decides whether a plain check or a Search
 * window check is written.
 */
using System;
using System.Collections;
using CaltaVio;
using SystemDictionary;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using CodeModifierLib;

namespace QualeZo
{
    /// <summary>
    /// All state is set by a constructor, and Run and RunExe both dereference SysDic, so one of the
    /// three constructors must finish before either generation method is called.
    /// </summary>
    public class ZalroRixUpdatorTemplate
    {
        /// <summary>
        /// The form model that generation reads. Each constructor sets it once and nothing
        /// reassigns it, so Run and RunExe on the same instance read the same model.
        /// </summary>
        CaltaVio.SystemDic SysDic;
        /// <summary>
        /// These inputs are kept as given; the generation methods work from SysDic rather than from
        /// these fields.
        /// </summary>
        SpriteTreeView treeView;
        ArrayList[] factorySettingsData;


        /// <summary>
        /// Builds the model from the tree view and factory settings alone. The other constructors
        /// differ only in how many further inputs they pass to FactorySystemDictionary.GetSysDic.
        /// </summary>
        public ZalroRixUpdatorTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            // The factory is used only here to produce SysDic and is not kept.
            FactorySystemDictionary factory = new FactorySystemDictionary();
            SysDic = factory.GetSysDic(treeView, factorySettingsData);
        }


        /// <summary>
        /// Also forwards the template settings and the progress form to GetSysDic; which GetSysDic
        /// overload runs depends only on the arguments given here.
        /// </summary>
        public ZalroRixUpdatorTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary factory = new FactorySystemDictionary();
            SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }


        /// <summary>
        /// Widest overload: it adds project information and executor settings, all forwarded
        /// unchanged to GetSysDic.
        /// </summary>
        public ZalroRixUpdatorTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo ,ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary factory = new FactorySystemDictionary();
            SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }


        /// <summary>
        /// Writes Updator.cs into the folder generation_path_to_go. The emitted text is the same as
        /// RunExe's, so a change to the generated code has to be made in both methods to keep their
        /// outputs equal. Exceptions from WorkSpace or from reading the model are not caught here
        /// and reach the caller.
        /// </summary>
        public void Run(string generation_path_to_go)
        {
            // The separator is appended unconditionally, so "C:\out" gives "C:\out\Updator.cs",
            // and a path that already ends in a backslash gets a second one.
            generation_path_to_go = generation_path_to_go + @"\";
            WorkSpace THIS = new WorkSpace(generation_path_to_go + "Updator.cs");

            // Fixed preamble: the usings, the WinUI namespace and the Updator class with the
            // static MainForm and FormName properties that the generated UpdateData reads. Every
            // emitted line ends in "\r\n", so the output uses Windows line endings.
            THIS.Write("using System;\r\n");
            THIS.Write("using System.Collections.Generic;\r\n");
            THIS.Write("using System.Text;\r\n");
            THIS.Write("using System.Threading;\r\n");
            THIS.Write("using System.Collections;\r\n");
            THIS.Write("using System.Windows.Forms;\r\n");
            THIS.Write("namespace WinUI\r\n");
            THIS.Write("{\r\n");
            // Being partial, the generated class can be merged with other partial declarations of
            // Updator in the same target namespace.
            THIS.Write("    partial class Updator\r\n");
            THIS.Write("    {\r\n");
            THIS.Write("        private static System.Windows.Forms.Form m_form;\r\n");
            THIS.Write("        private static string formName;\r\n");
            THIS.Write("        public Updator()\r\n");
            THIS.Write("        {\r\n");
            THIS.Write("        }\r\n");
            // The generated setters only store the value and start no update, so a caller of the
            // generated code sets MainForm and FormName and then calls UpdateData itself.
            THIS.Write("        public static System.Windows.Forms.Form MainForm\r\n");
            THIS.Write("        {\r\n");
            THIS.Write("            get\r\n");
            THIS.Write("            {\r\n");
            THIS.Write("                return m_form;\r\n");
            THIS.Write("            }\r\n");
            THIS.Write("            set\r\n");
            THIS.Write("            {\r\n");
            THIS.Write("                m_form = value;\r\n");
            // Whitespace-only writes like this one only change the layout of the generated file
            // and add no code.
            THIS.Write("               ");
            THIS.Write("            }\r\n");
            THIS.Write("        }\r\n");

            THIS.Write("        public static string FormName\r\n");
            THIS.Write("        {\r\n");
            THIS.Write("            get\r\n");
            THIS.Write("            {\r\n");
            THIS.Write("                return formName;\r\n");
            THIS.Write("            }\r\n");
            THIS.Write("            set\r\n");
            THIS.Write("            {\r\n");
            THIS.Write("                formName = value;\r\n");
            THIS.Write("                               ");
            THIS.Write("            }\r\n");
            THIS.Write("        }\r\n");
            THIS.Write("      ");

            // MainForm must be set before the generated UpdateData runs, because its loop reads
            // MainForm.MdiChildren directly. The switch sits inside that loop and runs once for
            // each open child whose Name equals formName; if no open child has that name, nothing
            // is refreshed.
            THIS.Write("        public static  void UpdateData()\r\n");
            THIS.Write("        {\r\n");
            THIS.Write("            foreach (System.Windows.Forms.Form mdiChild in MainForm.MdiChildren)\r\n");
            THIS.Write("            {\r\n");
            THIS.Write("               ");
            THIS.Write("                if (mdiChild.Name == formName )\r\n");
            THIS.Write("                {\r\n");
            THIS.Write("                    switch (formName)\r\n");
            THIS.Write("                    {\r\n");

            // A case label is emitted for each form that is not ATTACHED_VIEWS_FORM, has at least
            // one view, and whose first view has Type Data, Master, Detail or Structure. Only the
            // first view is tested, so the types of later views don't matter. Forms that fail the
            // test get no case, and UpdateData does nothing when FormName names one of them.
            for (int i = 0; i < SysDic.Forms.Count; i++)
            {
                if (SysDic.Forms[i].Name != "ATTACHED_VIEWS_FORM" && SysDic.Forms[i].Views.Count > 0)
                {
                    if (SysDic.Forms[i].Views[0].Type == "Data" || SysDic.Forms[i].Views[0].Type == "Master" || SysDic.Forms[i].Views[0].Type == "Detail" || SysDic.Forms[i].Views[0].Type == "Structure")
                    {
                        THIS.Write("                        case \"");
                        // The form name from the model is written between quotes as the case label
                        // and must equal the FormName string the caller sets. Names go through
                        // EvaluateWrite, while fixed text goes through Write.
                        THIS.EvaluateWrite(SysDic.Forms[i].Name);
                        THIS.Write("\":\r\n");
                        THIS.Write("                            foreach (System.Windows.Forms.Form child in MainForm.MdiChildren)\r\n");
                        THIS.Write("                            {\r\n");
                        // When another form in the model has the same name, the case first
                        // refreshes this form's own Search window. A form named Customers that
                        // appears twice gets "if (child is CustomersSearch)", and a form with a
                        // unique name gets no check for itself.
                        if (this.FormExsist(SysDic, SysDic.Forms[i]))
                        {
                            // The Search suffix is added to the form name to make the type name
                            // tested in the generated code.
                            THIS.Write("                                if (child is ");
                            THIS.EvaluateWrite(SysDic.Forms[i].Name);
                            THIS.Write("Search)\r\n");
                            THIS.Write("                                {\r\n");
                            THIS.Write("                                    child.Refresh();\r\n");
                            THIS.Write("                                    ");
                            THIS.Write("                                }\r\n");
                        }

                        // For each view j of form i, every qualifying form m is scanned for lookup
                        // fields into view j's business entity. The scan repeats for each view, so
                        // a form m that matches two views of form i has its checks written twice.
                        for (int j = 0; j < SysDic.Forms[i].Views.Count; j++)
                        {
                            for (int m = 0; m < SysDic.Forms.Count; m++)
                            {
                                // Forms with no views are skipped before Views[0] is read. Form m
                                // must pass the same first-view Type test as form i, so a form
                                // whose first view has another type is never refreshed by this
                                // code.
                                if (SysDic.Forms[m].Views.Count > 0)
                                {
                                    if (SysDic.Forms[m].Views[0].Type == "Data" || SysDic.Forms[m].Views[0].Type == "Master" || SysDic.Forms[m].Views[0].Type == "Detail" || SysDic.Forms[m].Views[0].Type == "Structure")
                            {
                                        // Comparing IDs keeps form i out of its own dependents, so
                                        // only other forms are written under its case.
                                        if (SysDic.Forms[m].ID != SysDic.Forms[i].ID)
                                        {
                                            for (int h = 0; h < SysDic.Forms[m].Views.Count; h++)
                                            {
                                                for (int l = 0; l < SysDic.Forms[m].Views[h].Fields.Count; l++)
                            {
                                                    // Only fields whose FieldClass is Ordinary and that
                                                    // are relational take part. A RelationType other
                                                    // than LookUp leaves the switch without writing
                                                    // anything.
                                                    if (SysDic.Forms[m].Views[h].Fields[l].FieldClass == "Ordinary" && SysDic.Forms[m].Views[h].Fields[l].IsRelational)
                                {
                                                        switch (SysDic.Forms[m].Views[h].Fields[l].RelationType)
                                        {
                                                            case "LookUp":
                                                                // This is the core rule. Form m gets refresh code
                                                                // under form i's case only when one of its lookup
                                                                // fields points at the business entity behind any
                                                                // view of form i. Changing data in form i then
                                                                // refreshes every other open form that offers that
                                                                // data as a lookup. Each matching field emits its
                                                                // own check (a form whose name FormExsist finds
                                                                // twice gets the Search one instead), so one form
                                                                // can be tested several times inside the same case.
                                                                if (SysDic.Forms[m].Views[h].Fields[l].RelatedBizEntity.ID == SysDic.Forms[i].Views[j].ViewBizEntity.ID && SysDic.Forms[m].Name != "ATTACHED_VIEWS_FORM" && SysDic.Forms[m].Views.Count > 0)
                                        {
                                                                    // Example: Customers has a view whose
                                                                    // ViewBizEntity.ID is 5, and Orders has an Ordinary
                                                                    // lookup field whose RelatedBizEntity.ID is 5. If no
                                                                    // other form is also named Orders, the case for
                                                                    // Customers gets "if (child is Orders) {
                                                                    // child.Refresh(); }".
                                                                    if (!this.FormExsist(SysDic, SysDic.Forms[m]))
                                        {
                                                                        THIS.Write("                                if (child is ");
                                                                        THIS.EvaluateWrite(SysDic.Forms[m].Name);
                                                                        THIS.Write(")\r\n");
                                                                        THIS.Write("                                {\r\n");
                                                                        THIS.Write("                                    child.Refresh();\r\n");
                                                                        THIS.Write("                                    ");
                                                                        THIS.Write("                                }\r\n");
                                    }
                                                                    // This writes the check for the search window
                                                                    // of form m. The leading line break keeps it from
                                                                    // running onto the end of the previous block.
                                                                    if (this.FormExsist(SysDic, SysDic.Forms[m]))
                                    {
                                                                        THIS.Write("\r\n                                if (child is ");
                                                                        THIS.EvaluateWrite(SysDic.Forms[m].Name);
                                                                        THIS.Write("Search)\r\n");
                                                                        THIS.Write("                                {\r\n");
                                                                        THIS.Write("                                    child.Refresh();\r\n");
                                                                        THIS.Write("                                    ");
                                                                        THIS.Write("                                }\r\n");
                                    }
                                }
                                                                // C# requires this break to end the LookUp switch
                                                                // section.
                                                                break;
                                }
                                        }
                                    }
                                }
                                        }
                                    }
                            }
                        }
                    }
                        // Closes the generated foreach over MdiChildren and ends the case with
                        // break. Each case is therefore complete even when no dependent form was
                        // found and the loop body is empty.
                        THIS.Write("\r\n                               ");
                        THIS.Write("                            }\r\n");
                        THIS.Write("                            break;\r\n");
                        THIS.Write("                            ");
                    }
                }
            }
            // Closes, in this order, the generated switch, if, foreach, UpdateData method, class
            // and namespace, matching the braces opened earlier.
            THIS.Write("\r\n                      ");
            THIS.Write("                    }\r\n");
            THIS.Write("                }\r\n");
            THIS.Write("               ");
            THIS.Write("            }\r\n");
            THIS.Write("          ");
            THIS.Write("        }\r\n");
            THIS.Write("    }\r\n");
            THIS.Write("}\r\n");
            // Close is reached only after every write succeeded; an exception earlier leaves the
            // method before this call.
            THIS.Close();
        }

        /// <summary>
        /// Reports whether another entry in sysDic.Forms, one that is not Equal to frm, has the
        /// same Name. A form that is the only one with its name gives false, and so does an empty
        /// Forms list. The generator emits the "is &lt;Name&gt;Search" checks on a true result and
        /// a dependent form's "is &lt;Name&gt;" check on a false one.
        /// </summary>
        private bool FormExsist(CaltaVio.SystemDic sysDic, Form frm)
        {
            // Compares frm with every entry and skips any entry that Equals it, so a form never
            // matches itself. The first other entry with the same Name ends the scan with true.
            for (int i = 0; i < sysDic.Forms.Count; i++)
            {
                if (!frm.Equals(sysDic.Forms[i]))
                    if (frm.Name == sysDic.Forms[i].Name)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Runs the same generation as Run into an in-memory EXEWorkSpace under the name
        /// Updator.cs. On success it returns THIS.OutputCode. Any exception is caught and turned
        /// into a list, so callers check the first element to tell the two results apart.
        /// </summary>
        public ArrayList RunExe()
        {
            EXEWorkSpace THIS = new EXEWorkSpace();
            try
            {
                // StartNewWorkSpace is inside the try, so a failure while starting the workspace
                // is reported the same way as a failure while writing.
                THIS.StartNewWorkSpace("Updator.cs");

                // This preamble has to stay identical to the one in Run, character for character,
                // for both outputs to match.
                THIS.Write("using System;\r\n");
                THIS.Write("using System.Collections.Generic;\r\n");
                THIS.Write("using System.Text;\r\n");
                THIS.Write("using System.Threading;\r\n");
                THIS.Write("using System.Collections;\r\n");
                THIS.Write("using System.Windows.Forms;\r\n");
                THIS.Write("namespace WinUI\r\n");
                THIS.Write("{\r\n");
                THIS.Write("    partial class Updator\r\n");
                THIS.Write("    {\r\n");
                THIS.Write("        private static System.Windows.Forms.Form m_form;\r\n");
                THIS.Write("        private static string formName;\r\n");
                THIS.Write("        public Updator()\r\n");
                THIS.Write("        {\r\n");
                THIS.Write("        }\r\n");
                THIS.Write("        public static System.Windows.Forms.Form MainForm\r\n");
                THIS.Write("        {\r\n");
                THIS.Write("            get\r\n");
                THIS.Write("            {\r\n");
                THIS.Write("                return m_form;\r\n");
                THIS.Write("            }\r\n");
                THIS.Write("            set\r\n");
                THIS.Write("            {\r\n");
                THIS.Write("                m_form = value;\r\n");
                THIS.Write("               ");
                THIS.Write("            }\r\n");
                THIS.Write("        }\r\n");
                THIS.Write("        public static string FormName\r\n");
                THIS.Write("        {\r\n");
                THIS.Write("            get\r\n");
                THIS.Write("            {\r\n");
                THIS.Write("                return formName;\r\n");
                THIS.Write("            }\r\n");
                THIS.Write("            set\r\n");
                THIS.Write("            {\r\n");
                THIS.Write("                formName = value;\r\n");
                THIS.Write("                               ");
                THIS.Write("            }\r\n");
                THIS.Write("        }\r\n");
                THIS.Write("      ");
                THIS.Write("        public static  void UpdateData()\r\n");
                THIS.Write("        {\r\n");
                THIS.Write("            foreach (System.Windows.Forms.Form mdiChild in MainForm.MdiChildren)\r\n");
                THIS.Write("            {\r\n");
                THIS.Write("               ");
                THIS.Write("                if (mdiChild.Name == formName )\r\n");
                THIS.Write("                {\r\n");
                THIS.Write("                    switch (formName)\r\n");
                THIS.Write("                    {\r\n");

                // Selecting forms for case labels follows Run exactly: not ATTACHED_VIEWS_FORM, at
                // least one view, and a first view of type Data, Master, Detail or Structure.
                for (int i = 0; i < SysDic.Forms.Count; i++)
                {
                    if (SysDic.Forms[i].Name != "ATTACHED_VIEWS_FORM" && SysDic.Forms[i].Views.Count > 0)
                    {
                        if (SysDic.Forms[i].Views[0].Type == "Data" || SysDic.Forms[i].Views[0].Type == "Master" || SysDic.Forms[i].Views[0].Type == "Detail" || SysDic.Forms[i].Views[0].Type == "Structure")
                        {
                            THIS.Write("                        case \"");
                            THIS.EvaluateWrite(SysDic.Forms[i].Name);
                            THIS.Write("\":\r\n");
                            THIS.Write("                            foreach (System.Windows.Forms.Form child in MainForm.MdiChildren)\r\n");
                            THIS.Write("                            {\r\n");
                            // As in Run, a form whose name appears more than once in the model has
                            // its own Search window refreshed first.
                            if (this.FormExsist(SysDic, SysDic.Forms[i]))
                            {
                                THIS.Write("                                if (child is ");
                                THIS.EvaluateWrite(SysDic.Forms[i].Name);
                                THIS.Write("Search)\r\n");
                                THIS.Write("                                {\r\n");
                                THIS.Write("                                    child.Refresh();\r\n");
                                THIS.Write("                                    ");
                                THIS.Write("                                }\r\n");
                            }

                            for (int j = 0; j < SysDic.Forms[i].Views.Count; j++)
                            {
                                for (int m = 0; m < SysDic.Forms.Count; m++)
                                {
                                    if (SysDic.Forms[m].Views.Count > 0)
                                    {
                                        if (SysDic.Forms[m].Views[0].Type == "Data" || SysDic.Forms[m].Views[0].Type == "Master" || SysDic.Forms[m].Views[0].Type == "Detail" || SysDic.Forms[m].Views[0].Type == "Structure")
                                        {
                                            // Form i is kept out of its own dependents by
                                            // comparing IDs.
                                            if (SysDic.Forms[m].ID != SysDic.Forms[i].ID)
                                            {
                                                for (int h = 0; h < SysDic.Forms[m].Views.Count; h++)
                                                {
                                                    for (int l = 0; l < SysDic.Forms[m].Views[h].Fields.Count; l++)
                                                    {
                                                        if (SysDic.Forms[m].Views[h].Fields[l].FieldClass == "Ordinary" && SysDic.Forms[m].Views[h].Fields[l].IsRelational)
                                                        {
                                                            switch (SysDic.Forms[m].Views[h].Fields[l].RelationType)
                                                            {
                                                                case "LookUp":
                                                                    // A match means a lookup field of form m points at
                                                                    // the business entity behind view j of form i. Form
                                                                    // m then gets a plain type check when its name is
                                                                    // unique, or a Search check when FormExsist finds
                                                                    // another form with that name.
                                                                    if (SysDic.Forms[m].Views[h].Fields[l].RelatedBizEntity.ID == SysDic.Forms[i].Views[j].ViewBizEntity.ID && SysDic.Forms[m].Name != "ATTACHED_VIEWS_FORM" && SysDic.Forms[m].Views.Count > 0)
                                                                    {
                                                                        if (!this.FormExsist(SysDic, SysDic.Forms[m]))
                                                                        {
                                                                            THIS.Write("                                if (child is ");
                                                                            THIS.EvaluateWrite(SysDic.Forms[m].Name);
                                                                            THIS.Write(")\r\n");
                                                                            THIS.Write("                                {\r\n");
                                                                            THIS.Write("                                    child.Refresh();\r\n");
                                                                            THIS.Write("                                    ");
                                                                            THIS.Write("                                }\r\n");
                                                                        }
                                                                        if (this.FormExsist(SysDic, SysDic.Forms[m]))
                                                                        {
                                                                            // The leading line break keeps this check from
                                                                            // running onto the end of the previous block in the
                                                                            // output.
                                                                            THIS.Write("\r\n                                if (child is ");
                                                                            THIS.EvaluateWrite(SysDic.Forms[m].Name);
                                                                            THIS.Write("Search)\r\n");
                                                                            THIS.Write("                                {\r\n");
                                                                            THIS.Write("                                    child.Refresh();\r\n");
                                                                            THIS.Write("                                    ");
                                                                            THIS.Write("                                }\r\n");
                                                                        }
                                                                    }
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Closes the generated loop over MdiChildren and ends the case with
                            // break, as in Run.
                            THIS.Write("\r\n                               ");
                            THIS.Write("                            }\r\n");
                            THIS.Write("                            break;\r\n");
                            THIS.Write("                            ");
                        }
                    }
                }
                // Closes the generated switch, if, foreach, method, class and namespace, then ends
                // the workspace.
                THIS.Write("\r\n                      ");
                THIS.Write("                    }\r\n");
                THIS.Write("                }\r\n");
                THIS.Write("               ");
                THIS.Write("            }\r\n");
                THIS.Write("          ");
                THIS.Write("        }\r\n");
                THIS.Write("    }\r\n");
                THIS.Write("}\r\n");
                THIS.Close();
            }
            catch (Exception Exc)
            {
                // The failure list holds three strings in order: the fixed marker "#$* Exception
                // Occured *$#", the exception message and its stack trace. On this path Close is
                // not reached and OutputCode is not returned.
                ArrayList al = new ArrayList();
                al.Add("#$* Exception Occured *$#");
                al.Add(Exc.Message);
                al.Add(Exc.StackTrace);
                return (al);
            }
            // Reached only after Close has run without throwing. The list holds whatever
            // EXEWorkSpace collected for Updator.cs.
            return (THIS.OutputCode);

        }
    }
}
