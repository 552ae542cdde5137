/*
 * Generates the source of a WinForms helper class, ChangeChecker, which records the values of a
 * form's input controls and later compares them with the live controls to decide whether to ask
 * the user about saving. The constructors build a SystemDic through
 * CaltaVio.FactorySystemDictionary from the tree view and the settings they are given. Run writes
 * the class text through a WorkSpace opened on a file under a given folder. RunExe writes the same
 * text into an EXEWorkSpace and returns its OutputCode, or a three-item error list if anything
 * throws.
 */
using System;
using System.Collections;
using CodeModifierLib;
namespace QualeZo
{
    /// <summary>
    /// The constructors only set fields; no code is generated until Run or RunExe is called.
    /// </summary>
    public class AllaTixhangeCheckerTempTemplate
    {
        //------------------Method of loading System Dictionary-------------------
        CaltaVio.SystemDic SysDic;                  //Creating instance from SystemDic object
        /// <summary>
        /// Kept as passed in; the same instance is handed to GetSysDic.
        /// </summary>
        SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
        /// <summary>
        /// One settings list per array slot, stored as given and also forwarded to the dictionary
        /// factory.
        /// </summary>
        System.Collections.ArrayList[] factorySettingsData;
        // Constructor
        public AllaTixhangeCheckerTempTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData)
        {
            // Shortest overload: only the tree view and the factory settings reach GetSysDic.
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            // Each instance creates its own factory, and SysDic holds whatever GetSysDic returns
            // for these arguments.
            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            SysDic = factory.GetSysDic(treeView, factorySettingsData);
        }
        // Constructor
        public AllaTixhangeCheckerTempTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
        {
            // Template settings and the progress form are forwarded to the four-argument GetSysDic
            // but not kept in fields.
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            // The progress form goes to the factory as is, so any progress shown comes from inside
            // GetSysDic.
            SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        // Constructor
        public AllaTixhangeCheckerTempTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, System.Collections.ArrayList ProjectInfo, System.Collections.ArrayList executorSettingsData)
        {
            // Fullest overload: project info and executor settings are forwarded to GetSysDic as
            // well and are not stored.
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }

        //-------------------Executable Methods---------------------------------

        public void Run(string generation_path_to_go)
        {
            //---------EditablePart: INSERT any changes you want in the structure bellow inorder to generate/update your Business Layer methods and functionlities ------------------
            generation_path_to_go += @"\";
            // A backslash is appended to the folder before the file name is joined, so folder
            // "out" gives "out\ChangeChecker.cs"; a folder that already ends in a backslash gets a
            // second one.
            WorkSpace ws = new WorkSpace(generation_path_to_go + "ChangeChecker.cs");

            // Inside this verbatim string each doubled quote is emitted as a single quote mark, so
            // the generated file holds ordinary string literals. The emitted AddData clears all
            // six tables and then records each control under its Name: Text for TextBox and
            // DateTimePicker, SelectedIndex for ComboBox, Checked for CheckBox and RadioButton,
            // and DataSource for DataGrid. It looks only one level into Panels. At the top level
            // only TextBox and ComboBox are recorded. Hashtable.Add throws on a repeated key, so
            // two recorded controls of one kind cannot share a Name.
            ws.Write(@"using System;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
namespace WinUI
{
    public class ChangeChecker
    {
        Hashtable textBoxData = new Hashtable();
        Hashtable comboBoxData = new Hashtable();
        Hashtable DataGridData = new Hashtable();
        Hashtable DateTimePickerData = new Hashtable();
        Hashtable CheckBoxData = new Hashtable();
        Hashtable RadioButtonData = new Hashtable();
        public ChangeChecker()
        {
        }
        //DEV... START 2010 03 25
        public enum CalledAction
        {
            New = 0,
            Edit,
            Close
        };
        //DEV... END 2010 03 25
        public enum ChangeCheckResult
        {
            FormChanged, FormNotChanged, CancelChecking
        }
        public void AddData(Control.ControlCollection controls)
        {
            textBoxData.Clear();
            comboBoxData.Clear();
            DataGridData.Clear();
            DateTimePickerData.Clear();
            CheckBoxData.Clear();
            RadioButtonData.Clear();
            foreach (Control c in controls)
            {
                if (c is Panel)
                {
                    foreach (Control c2 in c.Controls)
                    {
                        if (c2 is TextBox)
                        {
                            textBoxData.Add(c2.Name, c2.Text);
                        }
                        else if (c2 is ComboBox)
                        {
                            comboBoxData.Add(c2.Name, ((ComboBox)c2).SelectedIndex);
                        }
                        else if (c2 is DateTimePicker)
                        {
                            DateTimePickerData.Add(c2.Name, ((DateTimePicker)c2).Text);
                        }
                        else if (c2 is CheckBox)
                        {
                            CheckBoxData.Add(c2.Name, ((CheckBox)c2).Checked);
                        }
                        else if (c2 is RadioButton)
                        {
                            RadioButtonData.Add(c2.Name, ((RadioButton)c2).Checked);
                        }
                        else if (c2 is DataGrid)
                        {
                            DataGridData.Add(c2.Name, ((DataGrid)c2).DataSource);
                        }
                    }
                }
                else if (c is TextBox)
                {
                    textBoxData.Add(c.Name, c.Text);
                }
                else if (c is ComboBox)
                {
                    comboBoxData.Add(c.Name, ((ComboBox)c).SelectedIndex);
                }
            }
        }
        public ChangeCheckResult CheckForChanges(Control.ControlCollection controls)
        {
            bool changeFound = false;
            foreach (Control c in controls)
            {
                if (c is Panel)
                {
                    foreach (Control c2 in c.Controls)
                    {
                        if (c2 is TextBox)
                        {
                            if (textBoxData[c2.Name].ToString() != c2.Text)
                            {
                                changeFound = true;
                            }
                        }
                        else if (c2 is ComboBox)
                        {
                            int oldData = Convert.ToInt32(comboBoxData[c2.Name]);
                            int newData = ((ComboBox)c2).SelectedIndex;
                            if (oldData != newData)
                            {
                                changeFound = true;
                            }
                        }
                        else if (c2 is DateTimePicker)
                        {
                            if (DateTimePickerData[c2.Name].ToString() != ((DateTimePicker)c2).Text)
                            {
                                changeFound = true;
                            }
                        }
                        else if (c2 is CheckBox)
                        {
                            bool x = false;
                            x = Convert.ToBoolean(CheckBoxData[c2.Name]);
                            if (((CheckBox)c2).Checked != x)
                            {
                                changeFound = true;
                            }
                        }
                        else if (c2 is RadioButton)
                        {
                            bool x = false;
                            x = Convert.ToBoolean(RadioButtonData[c2.Name]);
                            if (((RadioButton)c2).Checked != x)
                            {
                                changeFound = true;
                            }
                        }
                        else if (c2 is DataGrid)
                        {
                            DataTable dt = (DataTable)((DataGrid)c2).DataSource;
                            if (DataGridData[c2.Name] != dt)
                                changeFound = true;
                        }
                    }
                }
                else if (c is TextBox)
                {
                    if (textBoxData[c.Name].ToString() != c.Text)
                    {
                        changeFound = true;
                    }
                }
                else if (c is ComboBox)
                {
                    if (Convert.ToInt32(comboBoxData[c.Name]) != ((ComboBox)c).SelectedIndex)
                    {
                        changeFound = true;
                    }
                }
            }
            if (changeFound)
            {
                DialogResult dr = MessageBox.Show(WinUI.Language.Translate(""المعلومات المدخلة تغيرت , هل تريد الحفظ؟""), WinUI.Language.Translate(""تحذير""), MessageBoxButtons.YesNoCancel);
                switch (dr)
                {
                    case DialogResult.Yes:
                        return ChangeCheckResult.FormChanged;
                        break;
                    case DialogResult.No:
                        return ChangeCheckResult.FormNotChanged;
                        break;
                    case DialogResult.Cancel:
                        return ChangeCheckResult.CancelChecking;
                }
            }
            return ChangeCheckResult.FormNotChanged;
        }
        public bool DataTableHasChanges(DataTable dataTable)
        {
            if (dataTable == null)
            {
                return false;
            }
            DataTable changesDataTable = dataTable.GetChanges();
            return (changesDataTable != null);
        }
    }
}
");

            // Reached only if the single Write succeeds, because Run has no try block and any
            // exception passes to the caller.
            ws.Close();
        }
        // EXE method

        public System.Collections.ArrayList RunExe()
        {
            // Declared before the try so that ws.OutputCode can still be read after the block
            // ends.
            EXEWorkSpace ws = new EXEWorkSpace();
            // Every step that can fail, from starting the workspace to closing it, sits inside
            // this try.
            try
            {
                // Only a file name is given; unlike Run, no folder is involved here.
                ws.StartNewWorkSpace("ChangeChecker.cs");
                // This is the same text that Run writes, so an edit to one does not carry over to
                // the other. The emitted CheckForChanges looks up each control's recorded value by
                // Name, so AddData must run first on the same controls. A TextBox or
                // DateTimePicker with no entry yields null, and the ToString call on it throws. A
                // missing ComboBox entry converts to 0, so selecting index 0 shows no change. A
                // DataGrid counts as changed only when its DataSource is a different object.
                // DataTableHasChanges returns false for a null table and otherwise checks whether
                // GetChanges returns a non-null table.
                ws.Write(@"using System;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
namespace WinUI
{
    public class ChangeChecker
    {
        Hashtable textBoxData = new Hashtable();
        Hashtable comboBoxData = new Hashtable();
        Hashtable DataGridData = new Hashtable();
        Hashtable DateTimePickerData = new Hashtable();
        Hashtable CheckBoxData = new Hashtable();
        Hashtable RadioButtonData = new Hashtable();
        public ChangeChecker()
        {
        }
        //DEV... START 2010 03 25
        public enum CalledAction
        {
            New = 0,
            Edit,
            Close
        };
        //DEV... END 2010 03 25
        public enum ChangeCheckResult
        {
            FormChanged, FormNotChanged, CancelChecking
        }
        public void AddData(Control.ControlCollection controls)
        {
            textBoxData.Clear();
            comboBoxData.Clear();
            DataGridData.Clear();
            DateTimePickerData.Clear();
            CheckBoxData.Clear();
            RadioButtonData.Clear();
            foreach (Control c in controls)
            {
                if (c is Panel)
                {
                    foreach (Control c2 in c.Controls)
                    {
                        if (c2 is TextBox)
                        {
                            textBoxData.Add(c2.Name, c2.Text);
                        }
                        else if (c2 is ComboBox)
                        {
                            comboBoxData.Add(c2.Name, ((ComboBox)c2).SelectedIndex);
                        }
                        else if (c2 is DateTimePicker)
                        {
                            DateTimePickerData.Add(c2.Name, ((DateTimePicker)c2).Text);
                        }
                        else if (c2 is CheckBox)
                        {
                            CheckBoxData.Add(c2.Name, ((CheckBox)c2).Checked);
                        }
                        else if (c2 is RadioButton)
                        {
                            RadioButtonData.Add(c2.Name, ((RadioButton)c2).Checked);
                        }
                        else if (c2 is DataGrid)
                        {
                            DataGridData.Add(c2.Name, ((DataGrid)c2).DataSource);
                        }
                    }
                }
                else if (c is TextBox)
                {
                    textBoxData.Add(c.Name, c.Text);
                }
                else if (c is ComboBox)
                {
                    comboBoxData.Add(c.Name, ((ComboBox)c).SelectedIndex);
                }
            }
        }
        public ChangeCheckResult CheckForChanges(Control.ControlCollection controls)
        {
            bool changeFound = false;
            foreach (Control c in controls)
            {
                if (c is Panel)
                {
                    foreach (Control c2 in c.Controls)
                    {
                        if (c2 is TextBox)
                        {
                            if (textBoxData[c2.Name].ToString() != c2.Text)
                            {
                                changeFound = true;
                            }
                        }
                        else if (c2 is ComboBox)
                        {
                            int oldData = Convert.ToInt32(comboBoxData[c2.Name]);
                            int newData = ((ComboBox)c2).SelectedIndex;
                            if (oldData != newData)
                            {
                                changeFound = true;
                            }
                        }
                        else if (c2 is DateTimePicker)
                        {
                            if (DateTimePickerData[c2.Name].ToString() != ((DateTimePicker)c2).Text)
                            {
                                changeFound = true;
                            }
                        }
                        else if (c2 is CheckBox)
                        {
                            bool x = false;
                            x = Convert.ToBoolean(CheckBoxData[c2.Name]);
                            if (((CheckBox)c2).Checked != x)
                            {
                                changeFound = true;
                            }
                        }
                        else if (c2 is RadioButton)
                        {
                            bool x = false;
                            x = Convert.ToBoolean(RadioButtonData[c2.Name]);
                            if (((RadioButton)c2).Checked != x)
                            {
                                changeFound = true;
                            }
                        }
                        else if (c2 is DataGrid)
                        {
                            DataTable dt = (DataTable)((DataGrid)c2).DataSource;
                            if (DataGridData[c2.Name] != dt)
                                changeFound = true;
                        }
                    }
                }
                else if (c is TextBox)
                {
                    if (textBoxData[c.Name].ToString() != c.Text)
                    {
                        changeFound = true;
                    }
                }
                else if (c is ComboBox)
                {
                    if (Convert.ToInt32(comboBoxData[c.Name]) != ((ComboBox)c).SelectedIndex)
                    {
                        changeFound = true;
                    }
                }
            }
            if (changeFound)
            {
                DialogResult dr = MessageBox.Show(WinUI.Language.Translate(""المعلومات المدخلة تغيرت , هل تريد الحفظ؟""), WinUI.Language.Translate(""تحذير""), MessageBoxButtons.YesNoCancel);
                switch (dr)
                {
                    case DialogResult.Yes:
                        return ChangeCheckResult.FormChanged;
                        break;
                    case DialogResult.No:
                        return ChangeCheckResult.FormNotChanged;
                        break;
                    case DialogResult.Cancel:
                        return ChangeCheckResult.CancelChecking;
                }
            }
            return ChangeCheckResult.FormNotChanged;
        }
        public bool DataTableHasChanges(DataTable dataTable)
        {
            if (dataTable == null)
            {
                return false;
            }
            DataTable changesDataTable = dataTable.GetChanges();
            return (changesDataTable != null);
        }
    }
}
");

                // Close runs before OutputCode is read at the end of the method.
                ws.Close();
            }
            catch (Exception ex)
            {
                // On any exception a list is returned in place of code, so callers must inspect
                // its first item to tell failure from output.
                ArrayList ex_lst = new ArrayList();
                // This fixed marker is always the first item of a failure list.
                ex_lst.Add("#$* Exception Occured *$#");
                // The message comes second and the stack trace third, giving exactly three items.
                ex_lst.Add(ex.Message);
                ex_lst.Add(ex.StackTrace);
                return ex_lst;
            }
            // Reached only when StartNewWorkSpace, Write and Close all complete without an
            // exception.
            return ws.OutputCode;
        }
    }
}
