/*
 * Generates one WinForms report-filter form source file per entry in SysDic.Reports, writing C#
 * text through a WorkSpace opened at the output folder plus the report Name and ".cs". For every
 * report, Run walks the report's Filters many times. Each walk resolves a filter to an entity
 * field by comparing Filters[i1].BizEntity with BizEntities[].Name and BizField with
 * Fields[].Name, then branches on IsRelational and RelationType, or on DataType. The walks emit,
 * in order: field declarations, control creation, the cell layout inside tableLayoutPanel1, the
 * fixed controls and form sizes, a Load handler that fills the combo boxes, a Print handler that
 * calls BLReports and shows a StiReport, a validation method and label click handlers. A control
 * name emitted in one walk is referenced by text in later walks, so every walk has to cover the
 * same field cases. The layout counters col and countLookUpFields and the flags temp and
 * argWritten hold state between steps within one report only.
 */
using System;
using System.Collections.Generic;
using CodeModifierLib;
using SystemDictionary;

namespace QualeZo
{
    public partial class ZalroRixReportFormTemplate
    {
        /// <summary>
        /// The generator returns nothing; its whole result is the text sent to each report's
        /// WorkSpace. It reads only the shared SysDic model and
        /// SystemDictionary.Internationalization.RightToLeft, so both must be filled before the
        /// call. Every counter and flag is declared inside the report loop, so no layout or
        /// argument state carries from one report's file into the next.
        /// </summary>
        public void Run(string generation_path_to_go)
        {
            // The separator is appended once so each report name can be joined directly onto the
            // folder. For a folder "out" and a report "Sales", the file opened below is
            // "out\Sales.cs". The same Name also becomes the generated class name, constructor
            // name and the _Load and _Paint handler prefixes, so it has to be a valid C#
            // identifier for the output to compile.
            generation_path_to_go = generation_path_to_go + "\\";
            // Each iteration produces exactly one complete form file. The reports are processed in
            // list order and do not depend on each other.
            for (int i = 0; i < SysDic.Reports.Count; i++)
            {
                // Everything written through ws between here and ws.Close at the end of the loop
                // body forms this report's source, in the order of the calls. Because the
                // generated text is built strictly in sequence, moving a block of Write calls
                // moves that code in the generated class.
                WorkSpace ws = new WorkSpace(generation_path_to_go + SysDic.Reports[i].Name + ".cs");
                // temp is a scratch flag shared by several later walks. Only the Print-argument
                // walk and the report-variable walk ever set it. It is reset to false before each
                // walk so a value left from one walk can't skip a field in the next.
                bool temp = false;
                // These using lines go into the generated file, not into this generator. The
                // generated code names StiReport, CultureInfo, DateTimeFormatInfo and
                // LinearGradientBrush, which come from the Stimulsoft.Report, System.Globalization
                // and System.Drawing.Drawing2D namespaces listed here.
                ws.Write("using System;\r\n");
                ws.Write("using System.Drawing;\r\n");
                ws.Write("using System.Collections;\r\n");
                ws.Write("using System.ComponentModel;\r\n");
                ws.Write("using System.Windows.Forms;\r\n");
                ws.Write("using System.Data;\r\n");
                ws.Write("using BLProvider;\r\n");
                ws.Write("using System.Globalization;\r\n");
                ws.Write("using System.Drawing.Drawing2D;\r\n");
                ws.Write("using Stimulsoft.Base;\r\n");
                ws.Write("using Stimulsoft.Report;\r\n");
                // The generated form lives in namespace WinUI and derives from
                // System.Windows.Forms.Form. Its class name is the report Name, written by the
                // EvaluateWrite calls below.
                ws.Write("namespace WinUI\r\n");
                ws.Write("{\r\n");
                ws.Write("\r\n");
                ws.Write("\t/// <summary>\r\n");
                ws.Write("\t/// Summary description for ");
                // Write carries fixed template text, while EvaluateWrite carries values taken from
                // the model. EvaluateWrite is given both strings and ints, for example the
                // RowCount and the filter index further down, and its output lands between the
                // literal pieces around it.
                ws.EvaluateWrite(SysDic.Reports[i].Name);
                ws.Write("\r\n\t/// </summary>\r\n");
                ws.Write("\tpublic class ");
                ws.EvaluateWrite(SysDic.Reports[i].Name);
                ws.Write(" : System.Windows.Forms.Form\r\n");
                ws.Write("\t{\r\n");
                // countFields adds one for each matched LookUp, text or number, bit and date
                // filter in the declaration walk below. Its final value is the only input to
                // GetColRowNum, which sets the grid used for control Location values.
                int countFields = 0;
                // countLookUpFields is the position of the next control within the current layout
                // column. The layout walk increments it for LookUp, text or number, bit and date
                // fields, not only for lookups. It is reset to 0 whenever the current column
                // reaches Row entries.
                int countLookUpFields = 0;
                // Declaration walk: emits one private member group per matched filter. The
                // prefixes fix the names every later walk relies on: cmb, lbl and err for lookups,
                // text and numbers; chk for bit; dt and lbl for dates; img, imgCmd and a string
                // ending in ImageFile for images.
                for (int i1 = 0; i1 < SysDic.Reports[i].Filters.Count; i1++)
                {
                    for (int i2 = 0; i2 < SysDic.BizEntities.Count; i2++)
                    {
                        // A filter emits code only when some entity's Name equals its BizEntity
                        // and one of that entity's fields has Name equal to BizField. When nothing
                        // matches, the filter produces no members here, and the later walks use
                        // the same test, so they skip it too. Entity names appearing twice in
                        // BizEntities would each match and emit twice.
                        if (SysDic.BizEntities[i2].Name == SysDic.Reports[i].Filters[i1].BizEntity)
                        {
                            for (int i3 = 0; i3 < SysDic.BizEntities[i2].Fields.Count; i3++)
                            {
                                if (SysDic.BizEntities[i2].Fields[i3].Name == SysDic.Reports[i].Filters[i1].BizField)
                                {
                                    // For relational fields only RelationType "LookUp" declares
                                    // anything. There is no other case, so any other relation type
                                    // produces no members. The later walks also act only on
                                    // "LookUp" for relational fields, which keeps the walks
                                    // consistent.
                                    if (SysDic.BizEntities[i2].Fields[i3].IsRelational == true)
                                    {
                                        switch (SysDic.BizEntities[i2].Fields[i3].RelationType)
                                        {
                                            case "LookUp":
                                                ws.Write("\r\n\t\tprivate System.Windows.Forms.ComboBox cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(";\r\n");
                                                ws.Write("\t\tprivate System.Windows.Forms.Label lbl");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(";\r\n");
                                                ws.Write("\t\tprivate System.Windows.Forms.ErrorProvider err");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(";\r\n");
                                                // countFields counts the filter once, even though
                                                // three members are declared for it, so the grid
                                                // size depends on the number of filters, not on the
                                                // number of controls.
                                                countFields++;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // The switch compares DataType by exact, case-sensitive
                                        // string equality. For example "bit" is lowercase while
                                        // "DateTime" is mixed case, so a model value in a
                                        // different case matches no case and declares nothing.
                                        switch (SysDic.BizEntities[i2].Fields[i3].DataType)
                                        {
                                            case "String":
                                            case "Integer":
                                            case "Float":
                                            case "SmallInteger":
                                            case "BigInteger":
                                                ws.Write("\r\n        private System.Windows.Forms.ComboBox cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(";\r\n");
                                                ws.Write("\t\tprivate System.Windows.Forms.Label lbl");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(";\r\n");
                                                ws.Write("\t\tprivate System.Windows.Forms.ErrorProvider err");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(";\r\n");
                                                countFields++;
                                                break;
                                            // A bit field declares only a CheckBox and no Label or
                                            // ErrorProvider. The layout walk later puts the
                                            // filter's DisplayName on the checkbox's own Text.
                                            case "bit":
                                                ws.Write("\r\n\t\tprivate System.Windows.Forms.CheckBox chk");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(";\r\n");
                                                countFields++;
                                                break;
                                            // DateTime, Date and Time all share a single
                                            // DateTimePicker named dt plus the field name. The
                                            // layout walk picks a different CustomFormat for each
                                            // of the three types.
                                            case "DateTime":
                                            case "Date":
                                            case "Time":
                                                ws.Write("\r\n\t\tprivate System.Windows.Forms.DateTimePicker dt");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(";\r\n");
                                                ws.Write("\t\tprivate System.Windows.Forms.Label lbl");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(";\r\n");
                                                countFields++;
                                                break;
                                            // Image fields declare a PictureBox, a Button and a
                                            // string member that holds the chosen file path. They
                                            // do not increment countFields, so image filters do
                                            // not change the grid that GetColRowNum computes.
                                            case "Image":
                                                ws.Write("\r\n\t\tprivate System.Windows.Forms.PictureBox img");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(";\r\n");
                                                ws.Write("\t\tprivate System.Windows.Forms.Button imgCmd");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(";\r\n");
                                                ws.Write("\t\tprivate string ");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name + "ImageFile");
                                                ws.Write(";\r\n");
                                                break;
                                        }
                                    }
                                    // Two blank lines follow every matched filter, whatever its
                                    // type, including relational types other than LookUp that
                                    // emitted no members.
                                    ws.Write("\r\n\r\n");
                                }
                            }
                        }
                    }
                }
                // These members are declared for every report whether or not it has filters. The
                // later fixed-control sections create and configure each of them, and those
                // sections depend on the names written here.
                ws.Write("\r\n        private System.Windows.Forms.Button cmdPrint;\r\n");
                ws.Write("        private System.Windows.Forms.Button cmdClose;\r\n");
                ws.Write("        private NavigationControls.NavigationHeader navigationHeader;\r\n");
                ws.Write("        private GroupBox groupBox0;\r\n");
                ws.Write("        private GroupBox groupBox1;\r\n");
                ws.Write("        private RadioButton radH;\r\n");
                ws.Write("        private RadioButton radC;\r\n");
                ws.Write("        private RadioButton radT;\r\n");
                ws.Write("        private RadioButton radCa;\r\n");
                ws.Write("        private TableLayoutPanel tableLayoutPanel1;\r\n");
                ws.Write("        private Label label3;\r\n");
                ws.Write("        private Label label2;\r\n");
                ws.Write("        private Label label1;\r\n");
                // The generated field type selects which .mrt layout Print loads. It starts as
                // "Tabular". The four radio CheckedChanged handlers and the Load handler overwrite
                // it, and cmdPrint_Click reads it.
                ws.Write("        private string type= \"Tabular\";\r\n");
                ws.Write("        \r\n");
                // GetColRowNum is given the declared-field count. Element [0] of its result is
                // used as Row, the number of controls stacked in one column before the column
                // changes, and element [1] as Col, the starting column for right-to-left layout.
                int[] var = GetColRowNum(countFields);
                int Row = var[0];
                int Col = var[1];
                int labelShift;
                int offset;
                int col;

                // For right-to-left layouts, columns are filled from the last column (col = Col)
                // down to 1, and labels get no shift (labelShift = 0). For left-to-right layouts, columns
                // go up from 1, and combo boxes are shifted right by 88. Example: in
                // left-to-right, the first combo box x is 40 + 88 + 0 = 128 and its label x is 168
                // - 128 + 0 = 40.
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    // With right-to-left, labels are not shifted and combo boxes get no extra
                    // offset. The layout walk then counts columns down from Col, so the first
                    // filters land in the highest column and later ones move toward column 1.
                    labelShift = 0;
                    offset = 0;
                    col = Col;
                }
                else
                {
                    // With 128 the left-to-right label sits at 40, to the left of its control at 128.
                    labelShift = 128;
                    offset = 88;
                    // Left-to-right layout starts at column 1 and the layout walk increments col
                    // after each full column. For Row = 3 that puts filters 1 to 3 in column 1 and
                    // filter 4 at the top of column 2, 224 pixels to the right.
                    col = 1;
                }
                #region varibles

                // temp is cleared again before the generated constructor and InitializeComponent
                // are written. Nothing between here and the Print walk sets it.
                temp = false;

                #endregion
                // components is the standard designer container. The generated Dispose releases it
                // only when it is non-null and disposing is true.
                ws.Write("\r\n\t\t/// <summary>\r\n");
                ws.Write("\t\t/// Required designer variable.\r\n");
                ws.Write("\t\t/// </summary>\r\n");
                ws.Write("\t\tprivate System.ComponentModel.Container components = null;\r\n");
                ws.Write("\r\n");
                // The generated constructor must call InitializeComponent before touching
                // navigationHeader. That call creates the header, and in this template it also
                // sets MainForm to null, which the next line then replaces.
                ws.Write("\t\tpublic ");
                ws.EvaluateWrite(SysDic.Reports[i].Name);
                ws.Write("()\r\n");
                ws.Write("\t\t{\r\n");
                ws.Write("\t\t\t//\r\n");
                ws.Write("\t\t\t// Required for Windows Form Designer support\r\n");
                ws.Write("\t\t\t//\r\n");
                ws.Write("\t\t\tInitializeComponent();\r\n");
                // MainForm is set to the form itself after InitializeComponent. Writing it earlier
                // would fail because the header does not exist yet, and any earlier value would be
                // overwritten by the null assignment emitted later inside InitializeComponent.
                ws.Write("\t\t\tthis.navigationHeader.MainForm = this;\r\n");
                // The header's label copies this.Text, which InitializeComponent set to the
                // report's DisplayName, so the header caption follows the report's display name
                // without being emitted a second time.
                ws.Write("\t\t    this.navigationHeader.label.Text = this.Text;\r\n");
                ws.Write("\t\t\t//\r\n");
                ws.Write("\t\t\t// TODO: Add any constructor code after InitializeComponent call\r\n");
                ws.Write("\t\t\t//\r\n");
                ws.Write("\t\t}\r\n");
                ws.Write("\r\n");
                ws.Write("\t\t/// <summary>\r\n");
                ws.Write("\t\t/// Clean up any resources being used.\r\n");
                ws.Write("\t\t/// </summary>\r\n");
                // The generated Dispose override follows the usual designer pattern: managed
                // components are disposed only on the disposing path, and base.Dispose always
                // runs.
                ws.Write("\t\tprotected override void Dispose( bool disposing )\r\n");
                ws.Write("\t\t{\r\n");
                ws.Write("\t\t\tif( disposing )\r\n");
                ws.Write("\t\t\t{\r\n");
                ws.Write("\t\t\t\tif(components != null)\r\n");
                ws.Write("\t\t\t\t{\r\n");
                ws.Write("\t\t\t\t\tcomponents.Dispose();\r\n");
                ws.Write("\t\t\t\t}\r\n");
                ws.Write("\t\t\t}\r\n");
                ws.Write("\t\t\tbase.Dispose( disposing );\r\n");
                ws.Write("\t\t}\r\n");

                // From here until the closing brace and #endregion written near the end of the
                // form section, all emitted statements are the body of the generated
                // InitializeComponent, and they run in exactly the order written.
                ws.Write("\t\t#region Windows Form Designer generated code\r\n");
                ws.Write("\t\t/// <summary>\r\n");
                ws.Write("\t\t/// Required method for Designer support - do not modify\r\n");
                ws.Write("\t\t/// the contents of this method with the code editor.\r\n");
                ws.Write("\t\t/// </summary>\r\n");
                ws.Write("\t\tprivate void InitializeComponent()\r\n");
                ws.Write("\t\t{\r\n");

                // Instantiation walk: it must create every control the declaration walk declared,
                // using the same names and the same type cases. A declared member left uncreated
                // would be null when the layout statements below dereference it.
                for (int i1 = 0; i1 < SysDic.Reports[i].Filters.Count; i1++)
                {
                    for (int i2 = 0; i2 < SysDic.BizEntities.Count; i2++)
                    {
                        if (SysDic.BizEntities[i2].Name == SysDic.Reports[i].Filters[i1].BizEntity)
                        {
                            for (int i3 = 0; i3 < SysDic.BizEntities[i2].Fields.Count; i3++)
                            {
                                if (SysDic.BizEntities[i2].Fields[i3].Name == SysDic.Reports[i].Filters[i1].BizField)
                                {
                                    // For each matched filter this line goes into
                                    // InitializeComponent as a single comment line. It compiles to
                                    // nothing and changes no behavior of the generated form.
                                    ws.Write("//|| SysDic.Reports[i].Filters[j].BizField  == \"ID\"){\r\n");
                                    if (SysDic.BizEntities[i2].Fields[i3].IsRelational == true)
                                    {
                                        switch (SysDic.BizEntities[i2].Fields[i3].RelationType)
                                        {
                                            // A LookUp filter gets a ComboBox, a Label and an
                                            // ErrorProvider, matching the three members declared
                                            // for it. The default branch leaves other relation
                                            // types without controls, as the declaration walk did.
                                            case "LookUp":
                                                ws.Write("\r\n");
                                                ws.Write("\t\tthis.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("= new System.Windows.Forms.ComboBox();\r\n");
                                                ws.Write("\t\tthis.lbl");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("=new System.Windows.Forms.Label();\r\n");
                                                ws.Write("\t\tthis.err");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("=new System.Windows.Forms.ErrorProvider();\r\n");
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (SysDic.BizEntities[i2].Fields[i3].DataType)
                                        {
                                            // Text and number types share one combo box, label and
                                            // error provider per filter. Values are picked from a
                                            // list that the Load handler fills, rather than typed
                                            // into a TextBox.
                                            case "String":
                                            case "Integer":
                                            case "Float":
                                            case "SmallInteger":
                                            case "BigInteger":
                                                ws.Write("\r\n        this.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("= new System.Windows.Forms.ComboBox();\r\n");
                                                ws.Write("\t\tthis.lbl");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("=new System.Windows.Forms.Label();\r\n");
                                                ws.Write("\t\tthis.err");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("=new System.Windows.Forms.ErrorProvider();\r\n");
                                                break;

                                            // Only the CheckBox is created for a bit filter,
                                            // matching its single declared member.
                                            case "bit":
                                                ws.Write("\r\n\t\tthis.chk");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(" =new System.Windows.Forms.CheckBox();\r\n");
                                                break;
                                            // Date filters get a picker and a label, matching
                                            // their two declared members. They have no
                                            // ErrorProvider, and the validation method emits no
                                            // check for them.
                                            case "DateTime":
                                            case "Date":
                                            case "Time":
                                                ws.Write("\r\n\t\tthis.dt");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(" = new System.Windows.Forms.DateTimePicker();\r\n");
                                                ws.Write("\t\tthis.lbl");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(" = new System.Windows.Forms.Label();\r\n");
                                                break;
                                            // "Image" fields are instantiated here as a PictureBox
                                            // and a button. The declaration pass declares these
                                            // img/imgCmd names in its "Image" case.
                                            case "Image":
                                                // The PictureBox and Button names are assembled from
                                                // the prefix and field name inside one EvaluateWrite
                                                // call. The resulting text is the same img and
                                                // imgCmd names the declaration walk produced in
                                                // separate pieces.
                                                ws.Write("\r\n      \tthis.");
                                                ws.EvaluateWrite("img" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(" = new System.Windows.Forms.PictureBox();\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("imgCmd" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(" = new System.Windows.Forms.Button();\r\n");
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Resetting temp here keeps the instantiation walk and the layout walk
                // independent. Neither walk reads the flag.
                temp = false;

                #region controls instantiation
                // These fixed controls are created for every report and correspond one to one with
                // the fixed members declared earlier.
                ws.Write("\r\n\t\tthis.label3 = new System.Windows.Forms.Label();\r\n");
                ws.Write("\t\tthis.cmdPrint = new System.Windows.Forms.Button();\r\n");
                ws.Write("\t\tthis.cmdClose = new System.Windows.Forms.Button();\r\n");
                ws.Write("\t\tthis.navigationHeader = new NavigationControls.NavigationHeader();\r\n");
                ws.Write("        this.label1 = new System.Windows.Forms.Label();\r\n");
                ws.Write("        this.label2 = new System.Windows.Forms.Label();\r\n");
                ws.Write("        this.groupBox0 = new System.Windows.Forms.GroupBox();\r\n");
                ws.Write("        this.groupBox1 = new System.Windows.Forms.GroupBox();\r\n");
                ws.Write("        this.radH = new System.Windows.Forms.RadioButton();\r\n");
                ws.Write("        this.radC = new System.Windows.Forms.RadioButton();\r\n");
                ws.Write("        this.radT = new System.Windows.Forms.RadioButton();\r\n");
                ws.Write("        this.radCa = new System.Windows.Forms.RadioButton();\r\n");
                ws.Write("        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();\r\n");
                // The three containers suspend layout before their properties and children are
                // set. The matching ResumeLayout and PerformLayout calls are written just before
                // InitializeComponent closes, so layout runs once at the end instead of after
                // every change.
                ws.Write("        this.groupBox0.SuspendLayout();\r\n");
                ws.Write("        this.groupBox1.SuspendLayout();\r\n");
                ws.Write("        this.tableLayoutPanel1.SuspendLayout();\r\n");
                #endregion
                #region tableLayout controls instantiation
                ws.Write("        //\r\n");
                ws.Write("        // tableLayoutPanel1\r\n");
                ws.Write("        //\r\n");
                // The panel has two columns: column 0 takes labels and bit checkboxes, and column
                // 1 takes combo boxes and date pickers. AutoScroll lets the panel scroll when its
                // rows exceed its height.
                ws.Write("        this.tableLayoutPanel1.AutoScroll = true;\r\n");
                ws.Write("        this.tableLayoutPanel1.ColumnCount = 2;\r\n");
                ws.Write("        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());\r\n");
                ws.Write("        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());\r\n");
                ws.Write("        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;\r\n");
                ws.Write("        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);\r\n");
                ws.Write("        this.tableLayoutPanel1.Name = \"tableLayoutPanel1\";\r\n");
                ws.Write("        ");
                // The panel gets one row per filter. A report with no filters still gets RowCount
                // 1, so the panel never has zero rows.
                if (SysDic.Reports[i].Filters.Count > 0)
                {
                    ws.Write("\r\n        this.tableLayoutPanel1.RowCount = ");
                    ws.EvaluateWrite(SysDic.Reports[i].Filters.Count);
                    ws.Write(";\r\n");
                    ws.Write("        ");
                }
                else
                {
                    ws.Write("\r\n        this.tableLayoutPanel1.RowCount = 1;\r\n");
                    ws.Write("        ");
                }
                // This size is only a starting value. The form section later writes
                // tableLayoutPanel1.Size again as 502 by Filters.Count * 27, and that later
                // assignment decides the final size.
                ws.Write("\r\n        this.tableLayoutPanel1.Size = new System.Drawing.Size(397, 32);\r\n");
                ws.Write("        this.tableLayoutPanel1.TabIndex = 12;\r\n");

                ws.Write("         ");
                // The panel's direction follows the global RightToLeft switch. With Yes, column 0
                // appears on the right side, so labels sit to the right of their inputs.
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ws.Write("\r\n         this.tableLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                    ws.Write("\t\t");
                }
                else
                {
                    ws.Write("\r\n        this.tableLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                    ws.Write("\t\t");
                }
                ws.Write("\r\n\t\t");
                // One default RowStyle is added per filter, so the RowStyles count equals RowCount
                // whenever filters exist.
                for (int i1 = 0; i1 < SysDic.Reports[i].Filters.Count; i1++)
                {
                    ws.Write("\r\n\t\tthis.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());\r\n");
                    ws.Write("\t\t");
                }
                // Layout walk: it sets each control's properties and adds the control to a panel
                // cell. It also advances the shared countLookUpFields and col counters that
                // produce every Location value.
                for (int i1 = 0; i1 < SysDic.Reports[i].Filters.Count; i1++)
                {
                    for (int i2 = 0; i2 < SysDic.BizEntities.Count; i2++)
                    {
                        if (SysDic.BizEntities[i2].Name == SysDic.Reports[i].Filters[i1].BizEntity)
                        {
                            for (int i3 = 0; i3 < SysDic.BizEntities[i2].Fields.Count; i3++)
                            {
                                if (SysDic.BizEntities[i2].Fields[i3].Name == SysDic.Reports[i].Filters[i1].BizField)
                                {
                                    if (SysDic.BizEntities[i2].Fields[i3].IsRelational == true)
                                    {
                                        switch (SysDic.BizEntities[i2].Fields[i3].RelationType)
                                        {
                                            // LookUp layout writes, in order: combo properties,
                                            // label properties, optional click wiring for a search
                                            // form, the error provider, and the two panel cells.
                                            case "LookUp":
                                                ws.Write("\r\n\t\t//\r\n");
                                                ws.Write("\t\t//cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("\r\n\t\t//\r\n");
                                                ws.Write("\t\tthis.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Location = new System.Drawing.Point(");
                                                // Combo x is 40 + offset + (col - 1) * 224.
                                                // Left-to-right, column 2 gives 40 + 88 + 224 = 352.
                                                // Right-to-left with Col = 2, the first column gives
                                                // 40 + 0 + 224 = 264.
                                                ws.EvaluateWrite(40 + offset + ((col - 1) * 224));
                                                ws.Write(",");
                                                // y is 48 + (countLookUpFields + 1) * 32, so the
                                                // first, second and third positions in a column land
                                                // at 80, 112 and 144. The label beside it uses the
                                                // same y.
                                                ws.EvaluateWrite(48 + ((countLookUpFields + 1) * 32));
                                                ws.Write(");\r\n");
                                                ws.Write("\t\tthis.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Name= \"cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("\";\r\n");
                                                ws.Write("\t\tthis.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Size=new System.Drawing.Size(170, 20);\r\n");
                                                ws.Write("\t\tthis.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".TabIndex= ");
                                                // TabIndex is i2, the entity's position in
                                                // SysDic.BizEntities, not the filter's position.
                                                // Filters taken from the same entity therefore get
                                                // the same tab index.
                                                ws.EvaluateWrite(i2);
                                                ws.Write(";\r\n");
                                                ws.Write("\t\tthis.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Text = \"\";\r\n");
                                                ws.Write("        this.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                // Dock is Left, so inside its table cell the combo
                                                // box keeps its 170-pixel width and sits against the
                                                // cell's left edge.
                                                ws.Write(".Dock = System.Windows.Forms.DockStyle.Left;\r\n");
                                                ws.Write("    \tthis.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                // DropDown style lets the user type in the box.
                                                // SuggestAppend with ListItems completes the typed
                                                // text from the items that the Load handler binds.
                                                ws.Write(".DropDownStyle = ComboBoxStyle.DropDown ;\r\n");
                                                ws.Write("        this.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".AutoCompleteMode = AutoCompleteMode.SuggestAppend;\r\n");
                                                ws.Write("        this.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".AutoCompleteSource = AutoCompleteSource.ListItems;\r\n");
                                                ws.Write("        this.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".DropDownHeight = 130;\r\n");

                                                // In both directions the Anchor assignment is
                                                // emitted as a comment line, so only the RightToLeft
                                                // assignment takes effect in the generated code.
                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                {
                                                    ws.Write("\r\n\t\t//this.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                                                    ws.Write("\t\tthis.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                                                }
                                                else
                                                {
                                                    ws.Write("\r\n\t\tthis.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                    ws.Write("\t\t//this.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                                                }
                                                // The label is styled transparent, using the theme
                                                // foreground and regular 8.25-point text. Font and
                                                // colors may be replaced below when a search view
                                                // exists for the related entity.
                                                ws.Write("\r\n\t\t//\r\n");
                                                ws.Write("\t\t// ");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("\r\n\t\t//\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".BackColor = System.Drawing.Color.Transparent;\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".ForeColor = Theme.FrmForeD;\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Location = new System.Drawing.Point(");
                                                // Label x is 168 - labelShift + (col - 1) * 224. In
                                                // right-to-left, labelShift is 0, so the first label is at
                                                // 168 + (Col - 1) * 224, to the right of its combo
                                                // box.
                                                ws.EvaluateWrite(168 - (labelShift) + ((col - 1) * 224));
                                                ws.Write(",");
                                                ws.EvaluateWrite(48 + ((countLookUpFields + 1) * 32));
                                                ws.Write(");\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Name = \"lbl");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("\";\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                // RightToLeft.No here is followed by the direction
                                                // branch below. That branch's assignment runs later
                                                // in InitializeComponent, so it decides the label's
                                                // final direction.
                                                ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Size = new System.Drawing.Size(125, 20);\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".TabIndex = 0;\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Text = \"");
                                                // The label shows the filter's DisplayName, placed
                                                // directly inside a C# string literal in the
                                                // generated code.
                                                ws.EvaluateWrite(SysDic.Reports[i].Filters[i1].DisplayName);
                                                ws.Write("\";\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                {
                                                    ws.Write("\r\n\t\tthis.lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                                                    ws.Write("\t\tthis.lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                                                }
                                                else
                                                {
                                                    ws.Write("\r\n\t\tthis.lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                    ws.Write("\t\tthis.lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                                                }
                                                // Only the first view of the related entity whose
                                                // Type is "Search" or "Structure" is used. break
                                                // stops the loop there, so the label gets at most
                                                // one Click subscription. The handler-generation
                                                // walk near the end uses the same test on the same
                                                // views, which keeps every subscription paired with
                                                // a method.
                                                for (int i4 = 0; i4 < SysDic.BizEntities[i2].Fields[i3].RelatedBizEntity.Views.Count; i4++)
                                                {
                                                    // The single | evaluates both comparisons. For these
                                                    // two bool results it gives the same answer as ||.
                                                    if (SysDic.BizEntities[i2].Fields[i3].RelatedBizEntity.Views[i4].Type == "Search" |
                                                        SysDic.BizEntities[i2].Fields[i3].RelatedBizEntity.Views[i4].Type == "Structure")
                                                    {
                                                        ws.Write("\r\n\t     this.");
                                                        ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                        ws.Write(".Click += new System.EventHandler(this.");
                                                        ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                        ws.Write("_Click);\r\n");
                                                        ws.Write("\t     this.");
                                                        ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                        ws.Write(".Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));\r\n");
                                                        ws.Write("         this.");
                                                        ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                        ws.Write(".ForeColor = System.Drawing.SystemColors.HotTrack;\r\n");
                                                        break;
                                                    }
                                                }
                                                // The ErrorProvider's ContainerControl is the form,
                                                // so the validation method's SetError calls on the
                                                // combo show their icons on this form.
                                                ws.Write("\r\n  \t\t//\r\n");
                                                ws.Write("\t\t//this.");
                                                ws.EvaluateWrite("err" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("\r\n\t\t//\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("err" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".ContainerControl = this;\r\n");
                                                // Controls.Add(control, column, row) puts the
                                                // control in a fixed cell. The panel arranges its
                                                // children by cell, and the row is the filter index
                                                // i1, so each filter gets its own table row
                                                // regardless of the Row and col counters used for
                                                // Location.
                                                ws.Write("\t\tthis.tableLayoutPanel1.Controls.Add(this.lbl");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(", 0, ");
                                                ws.EvaluateWrite(i1);
                                                ws.Write(");\r\n");
                                                ws.Write("        this.tableLayoutPanel1.Controls.Add(this.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(", 1, ");
                                                ws.EvaluateWrite(i1);
                                                ws.Write(");\r\n");
                                                // After placing a control, the position counter
                                                // moves on. When it reaches Row it returns to 0 and
                                                // the column steps toward the far side. With Row =
                                                // 2, left-to-right, filters 1 and 2 are at col 1
                                                // with y 80 and 112, and filter 3 is at col 2 with y
                                                // 80.
                                                countLookUpFields++;
                                                if (countLookUpFields >= Row)
                                                {
                                                    countLookUpFields = 0;
                                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                    {
                                                        col--;
                                                    }
                                                    else
                                                    {
                                                        col++;
                                                    }
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // Non-relational layout repeats the same geometry and
                                        // counter rules as the LookUp branch. The differences are
                                        // which control is placed and which extra statements each
                                        // type needs.
                                        switch (SysDic.BizEntities[i2].Fields[i3].DataType)
                                        {
                                            case "String":
                                            case "Integer":
                                            case "Float":
                                            case "SmallInteger":
                                            case "BigInteger":
                                                ws.Write("\r\n        //\r\n");
                                                ws.Write("\t\t//cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("\r\n\t\t//\r\n");
                                                ws.Write("\t\tthis.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Location = new System.Drawing.Point(");
                                                // This uses the same x and y formulas as the lookup
                                                // combo, so text and number combos share one grid
                                                // with lookups in filter order.
                                                ws.EvaluateWrite(40 + offset + ((col - 1) * 224));
                                                ws.Write(",");
                                                ws.EvaluateWrite(48 + ((countLookUpFields + 1) * 32));
                                                ws.Write(");\r\n");
                                                ws.Write("\t\tthis.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Name= \"cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("\";\r\n");
                                                ws.Write("\t\tthis.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Size=new System.Drawing.Size(170, 20);\r\n");
                                                ws.Write("\t\tthis.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".TabIndex= ");
                                                ws.EvaluateWrite(i2);
                                                ws.Write(";\r\n");
                                                ws.Write("\t\tthis.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Text = \"\";\r\n");
                                                ws.Write("\t\tthis.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".DropDownStyle = ComboBoxStyle.DropDown ;\r\n");

                                                ws.Write("        this.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".AutoCompleteMode = AutoCompleteMode.SuggestAppend;\r\n");
                                                ws.Write("        this.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".AutoCompleteSource = AutoCompleteSource.ListItems;\r\n");
                                                ws.Write("        this.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".DropDownHeight = 130;\r\n");

                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                {
                                                    ws.Write("\r\n\t\t//this.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                                                    ws.Write("\t\tthis.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                                                }
                                                else
                                                {
                                                    ws.Write("\r\n\t\tthis.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                    ws.Write("\t\t//this.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                                                }
                                                // The combo box is docked and added to column 1 of
                                                // row i1 before its label is configured. The cell,
                                                // not the order of the Add calls, decides where it
                                                // appears.
                                                ws.Write("\r\n        this.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Dock = System.Windows.Forms.DockStyle.Left;\r\n");
                                                ws.Write("        this.tableLayoutPanel1.Controls.Add(this.cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(", 1, ");
                                                ws.EvaluateWrite(i1);
                                                ws.Write(");\r\n");

                                                ws.Write("\t\t//\r\n");
                                                ws.Write("\t\t// ");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("\r\n\t\t//\r\n");
                                                // Unlike the LookUp branch, here the label's Anchor
                                                // is written as a comment in the right-to-left case
                                                // and as real code in the left-to-right case. The
                                                // RightToLeft assignment is emitted in both cases.
                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                {
                                                    ws.Write("\r\n\t\t//this.lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                                                    ws.Write("\t\tthis.lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                                                }
                                                else
                                                {
                                                    ws.Write("\r\n\t\tthis.lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                    ws.Write("\t\t//this.lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                                                }
                                                ws.Write("\r\n\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".BackColor = System.Drawing.Color.Transparent;\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".ForeColor = Theme.FrmForeD;\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Location = new System.Drawing.Point(");
                                                ws.EvaluateWrite(168 - (labelShift) + ((col - 1) * 224));
                                                ws.Write(",");
                                                ws.EvaluateWrite(48 + ((countLookUpFields + 1) * 32));
                                                ws.Write(");\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Name = \"lbl");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("\";\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Size = new System.Drawing.Size(125, 20);\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".TabIndex = 0;\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Text = \"");
                                                ws.EvaluateWrite(SysDic.Reports[i].Filters[i1].DisplayName);
                                                ws.Write("\";\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
                                                // Click wiring for text fields happens only when the
                                                // field is its entity's MainField and that entity
                                                // has a "Search" or "Structure" view. The label
                                                // keeps its regular font and theme color here,
                                                // unlike the LookUp branch, which underlines it.
                                                if (SysDic.BizEntities[i2].MainField != null && SysDic.BizEntities[i2].MainField.Name == SysDic.Reports[i].Filters[i1].BizField)
                                                {
                                                    for (int i4 = 0; i4 < SysDic.BizEntities[i2].Views.Count; i4++)
                                                    {
                                                        if (SysDic.BizEntities[i2].Views[i4].Type == "Search" |
                                                            SysDic.BizEntities[i2].Views[i4].Type == "Structure")
                                                        {
                                                            ws.Write("\r\n\t     this.");
                                                            ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                            ws.Write(".Click += new System.EventHandler(this.");
                                                            ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                            ws.Write("_Click);\r\n");
                                                            break;
                                                        }
                                                    }
                                                }
                                                // The label goes to column 0 of the same row i1 as
                                                // its combo box, so each label and its input share
                                                // one table row.
                                                ws.Write("\r\n\t\tthis.tableLayoutPanel1.Controls.Add(this.lbl");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(", 0, ");
                                                ws.EvaluateWrite(i1);
                                                ws.Write(");\r\n");
                                                ws.Write("  \t\t//\r\n");
                                                ws.Write("\t\t//this.");
                                                ws.EvaluateWrite("err" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("\r\n\t\t//\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("err" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".ContainerControl = this;\r\n");
                                                // Advancing the counter after the label keeps text
                                                // fields and lookups on one shared grid sequence.
                                                countLookUpFields++;
                                                if (countLookUpFields >= Row)
                                                {
                                                    countLookUpFields = 0;
                                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                    {
                                                        col--;
                                                    }
                                                    else
                                                    {
                                                        col++;
                                                    }
                                                }
                                                break;
                                            // A bit filter has only its checkbox. It is placed in
                                            // column 0, and column 1 of that row stays empty.
                                            case "bit":
                                                ws.Write("\r\n\t\t//\r\n");
                                                ws.Write("\t\t// chk");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("\r\n\t\t//\r\n");
                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                {
                                                    ws.Write("\r\n\t\t//this.chk");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                                                    ws.Write("\t\tthis.chk");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                                                }
                                                else
                                                {
                                                    ws.Write("\r\n\t\tthis.chk");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                    ws.Write("\t\t//this.chk");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                                                }
                                                ws.Write("\r\n\t\tthis.chk");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".BackColor = System.Drawing.Color.Transparent;\r\n");
                                                ws.Write("\t\tthis.chk");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));\r\n");
                                                ws.Write("\t\tthis.chk");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Location = new System.Drawing.Point(");
                                                // The checkbox x uses the combo formula rather than
                                                // the label formula, because the checkbox is the
                                                // only control in its row.
                                                ws.EvaluateWrite(40 + offset + ((col - 1) * 224));
                                                ws.Write(",");
                                                ws.EvaluateWrite(48 + ((countLookUpFields + 1) * 32));
                                                ws.Write(");\r\n");
                                                ws.Write("\t\tthis.chk");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Name= \"chk");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("\";\r\n");
                                                ws.Write("\t\tthis.chk");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Size=new System.Drawing.Size(170, 20);\r\n");
                                                ws.Write("\t\tthis.chk");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".TabIndex= ");
                                                ws.EvaluateWrite(i2);
                                                ws.Write(";\r\n");
                                                ws.Write("\t\tthis.chk");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Text = \"");
                                                ws.EvaluateWrite(SysDic.Reports[i].Filters[i1].DisplayName);
                                                ws.Write("\";\r\n");
                                                // The checkbox text is the filter's DisplayName, set
                                                // just above, and it is placed in column 0 of row
                                                // i1.
                                                ws.Write("\t\tthis.tableLayoutPanel1.Controls.Add(this.chk");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(", 0, ");
                                                ws.EvaluateWrite(i1);
                                                ws.Write(");\r\n");
                                                countLookUpFields++;
                                                if (countLookUpFields >= Row)
                                                {
                                                    countLookUpFields = 0;
                                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                    {
                                                        col--;
                                                    }
                                                    else
                                                    {
                                                        col++;
                                                    }
                                                }
                                                break;
                                            // Date fields get the picker geometry first, then a
                                            // format that depends on the exact DataType value.
                                            case "DateTime":
                                            case "Date":
                                            case "Time":
                                                ws.Write("\r\n\t\t//\r\n");
                                                ws.Write("\t\t// dt");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                // "From" is appended only to this generated comment
                                                // line. The control name itself has no suffix.
                                                ws.Write("From\r\n");
                                                ws.Write("\t\t//\r\n");
                                                ws.Write("\t\tthis.dt");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Location = new System.Drawing.Point(");
                                                ws.EvaluateWrite(40 + offset + ((col - 1) * 224));
                                                ws.Write(",");
                                                ws.EvaluateWrite(48 + ((countLookUpFields + 1) * 32));
                                                ws.Write(");\r\n");
                                                // Each date type gets its own display pattern.
                                                // Format is set to Custom right after, because a
                                                // DateTimePicker only applies CustomFormat when
                                                // Format is Custom.
                                                if (SysDic.BizEntities[i2].Fields[i3].DataType == "DateTime")
                                                {
                                                    ws.Write("\r\n\t\tthis.dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".CustomFormat = \"dd/MM/yyyy HH:mm:ss tt\";\r\n");
                                                }
                                                else if (SysDic.BizEntities[i2].Fields[i3].DataType == "Date")
                                                {
                                                    ws.Write("\r\n\t\tthis.dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".CustomFormat = \"dd/MM/yyyy\";\r\n");
                                                }
                                                else if (SysDic.BizEntities[i2].Fields[i3].DataType == "Time")
                                                {
                                                    ws.Write("\r\n\t\tthis.dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".CustomFormat = \"HH:mm:ss tt\";\r\n");
                                                }
                                                ws.Write("\r\n\t\tthis.dt");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Format = System.Windows.Forms.DateTimePickerFormat.Custom;\r\n");

                                                ws.Write("\t\tthis.dt");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Name= \"dt");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("\";\r\n");
                                                ws.Write("\t\tthis.dt");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Size=new System.Drawing.Size(170, 20);\r\n");
                                                ws.Write("\t\tthis.dt");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".TabIndex= ");
                                                ws.EvaluateWrite(i2);
                                                ws.Write(";\r\n");
                                                ws.Write("\t\tthis.dt");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                // The picker's Text is set to an empty string. Print
                                                // and report variables read the picker through
                                                // Value, formatted with the en-US pattern for the
                                                // type.
                                                ws.Write(".Text = \"\";\r\n");

                                                ws.Write("        this.dt");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Dock = System.Windows.Forms.DockStyle.Left;\r\n");
                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                {
                                                    ws.Write("\r\n\t\t//this.dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                                                    ws.Write("\t\tthis.dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                                                }
                                                else
                                                {
                                                    ws.Write("\r\n\t\tthis.dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                    ws.Write("\t\t//this.dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                                                }
                                                ws.Write("\r\n\t\t//\r\n");
                                                ws.Write("\t\t// ");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("From\r\n");
                                                ws.Write("\t\t//\r\n");
                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                {
                                                    ws.Write("\r\n\t\tthis.lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                                                    ws.Write("\t\tthis.lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                                                }
                                                else
                                                {
                                                    ws.Write("\r\n\t\tthis.lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                    ws.Write("\t\tthis.lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                                                }
                                                ws.Write("\r\n\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".BackColor = System.Drawing.Color.Transparent;\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".ForeColor = Theme.FrmForeD;\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Font =new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Location = new System.Drawing.Point(");
                                                ws.EvaluateWrite(168 - (labelShift) + ((col - 1) * 224));
                                                ws.Write(",");
                                                ws.EvaluateWrite(48 + ((countLookUpFields + 1) * 32));
                                                ws.Write(");\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Name = \"lbl");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("\";\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Size = new System.Drawing.Size(125, 20);\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".TabIndex = 0;\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Text = \"");
                                                ws.EvaluateWrite(SysDic.Reports[i].Filters[i1].DisplayName);
                                                ws.Write("\";\r\n");
                                                ws.Write("\t\tthis.");
                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
                                                // Date label and picker share row i1, in columns 0
                                                // and 1, and the counter then advances like the
                                                // other types.
                                                ws.Write("\t\tthis.tableLayoutPanel1.Controls.Add(this.lbl");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(", 0, ");
                                                ws.EvaluateWrite(i1);
                                                ws.Write(");\r\n");
                                                ws.Write("        this.tableLayoutPanel1.Controls.Add(this.dt");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(", 1, ");
                                                ws.EvaluateWrite(i1);
                                                ws.Write(");\r\n");
                                                countLookUpFields++;
                                                if (countLookUpFields >= Row)
                                                {
                                                    countLookUpFields = 0;
                                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                    {
                                                        col--;
                                                    }
                                                    else
                                                    {
                                                        col++;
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
                #endregion

                #region Label
                // The three fixed labels get no Text and are docked Top, Left and Right. They only
                // take space around the content. label3 uses a 19 by 20 size, and the side labels
                // 19 by 168.
                ws.Write("\r\n\t\t//\r\n");
                ws.Write("        // label3\r\n");
                ws.Write("        //\r\n");
                ws.Write("        this.label3.BackColor = System.Drawing.Color.Transparent;\r\n");
                ws.Write("        this.label3.Dock = System.Windows.Forms.DockStyle.Top;\r\n");
                ws.Write("        this.label3.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));\r\n");
                ws.Write("        this.label3.Location = new System.Drawing.Point(0, 77);\r\n");
                ws.Write("        this.label3.Name = \"label3\";\r\n");
                ws.Write("        this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                ws.Write("        this.label3.Size = new System.Drawing.Size(19, 20);\r\n");
                ws.Write("        this.label3.TabIndex = 14;\r\n");
                ws.Write("        this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");


                ws.Write("\t    //\r\n");
                ws.Write("        // label1\r\n");
                ws.Write("        //\r\n");
                ws.Write("        this.label1.BackColor = System.Drawing.Color.Transparent;\r\n");
                ws.Write("        this.label1.Dock = System.Windows.Forms.DockStyle.Left;\r\n");
                ws.Write("        this.label1.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));\r\n");
                ws.Write("        this.label1.Location = new System.Drawing.Point(0, 77);\r\n");
                ws.Write("        this.label1.Name = \"label1\";\r\n");
                ws.Write("        this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                ws.Write("        this.label1.Size = new System.Drawing.Size(19, 168);\r\n");
                ws.Write("        this.label1.TabIndex = 14;\r\n");
                ws.Write("        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");

                ws.Write("        //\r\n");
                ws.Write("        // label2\r\n");
                ws.Write("        //\r\n");
                ws.Write("        this.label2.BackColor = System.Drawing.Color.Transparent;\r\n");
                ws.Write("        this.label2.Dock = System.Windows.Forms.DockStyle.Right;\r\n");
                ws.Write("        this.label2.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));\r\n");
                ws.Write("        this.label2.Location = new System.Drawing.Point(418, 77);\r\n");
                ws.Write("        this.label2.Name = \"label2\";\r\n");
                ws.Write("        this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                ws.Write("        this.label2.Size = new System.Drawing.Size(19, 168);\r\n");
                ws.Write("        this.label2.TabIndex = 15;\r\n");
                ws.Write("        this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
                #endregion

                #region groupbox 1
                // groupBox1 holds the four report-type radios. It is added to the form only when
                // the report allows a chart, histogram or card, as decided in the control-adding
                // section below.
                ws.Write("      \r\n");
                ws.Write("        //\r\n");
                ws.Write("        // groupBox1\r\n");
                ws.Write("        //\r\n");
                // The radios are added to groupBox1 before any Checked value is set, so they
                // already form one sibling group when the flags below are applied.
                ws.Write("        this.groupBox1.Controls.Add(this.radH);\r\n");
                ws.Write("        this.groupBox1.Controls.Add(this.radC);\r\n");
                ws.Write("        this.groupBox1.Controls.Add(this.radT);\r\n");
                ws.Write("        this.groupBox1.Controls.Add(this.radCa);\r\n");
                ws.Write("        this.groupBox1.BackColor = System.Drawing.Color.Transparent;\r\n");
                ws.Write("        this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;\r\n");
                ws.Write("        this.groupBox1.Location = new System.Drawing.Point(0, 32);\r\n");
                ws.Write("        this.groupBox1.Name = \"groupBox1\";\r\n");
                ws.Write("        this.groupBox1.Size = new System.Drawing.Size(397, 56);\r\n");
                ws.Write("        this.groupBox1.TabIndex = 15;\r\n");
                ws.Write("        this.groupBox1.TabStop = false;\r\n");
                // The caption and the container direction follow the global RightToLeft switch.
                // The right-to-left branch emits its own caption text.
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ws.Write("\r\n\t\t this.groupBox1.Text = \"نوع التقرير\";\r\n");
                    ws.Write("\t\t this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                }
                else
                {
                    ws.Write("\r\n\t\t this.groupBox1.Text = \"Report Types\";\r\n");
                    ws.Write("\t\t this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                }
                ws.Write("\r\n        \r\n");
                #region radH
                ws.Write("        //\r\n");
                ws.Write("        // radH\r\n");
                ws.Write("        //\r\n");
                ws.Write("        this.radH.AutoSize = true;\r\n");
                ws.Write("        this.radH.Name = \"radH\";\r\n");
                // Each radio is checked when its report flag is true. Since the radios already
                // share groupBox1 and AutoCheck is on by default, a later Checked = true clears an
                // earlier one. With several flags true, the emission order radH, radC, radT, radCa
                // lets the last one win.
                if (SysDic.Reports[i].IsHistogram == true)
                {
                    ws.Write("\r\n       this.radH.Checked = true;\r\n");
                }
                ws.Write("\r\n        this.radH.Size = new System.Drawing.Size(72, 17);\r\n");
                ws.Write("        this.radH.TabIndex = 2;\r\n");
                ws.Write("        this.radH.TabStop = true;\r\n");
                // The handler names written here must equal the four methods emitted in the
                // RadioButton Checked Changed section, or the generated form will not compile.
                ws.Write("        this.radH.CheckedChanged += new System.EventHandler(this.radH_CheckedChanged);\r\n");
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ws.Write("\r\n\t\t this.radH.Text = \"رســم بياني\";\r\n");
                    // Radio x positions are mirrored between directions. Histogram moves between
                    // 82 and 180, Chart between 180 and 82, Tabular between 268 and 12, and Card
                    // between 12 and 268, so the visual order reverses in right-to-left.
                    ws.Write("\t\t this.radH.Location = new System.Drawing.Point(82, 21);\r\n");
                }
                else
                {
                    ws.Write("\r\n\t\t this.radH.Text = \"Histogram\";\r\n");
                    ws.Write("\t\t this.radH.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                    ws.Write("\t\t this.radH.Location = new System.Drawing.Point(180, 21);\r\n");
                }
                ws.Write("\r\n        this.radH.UseVisualStyleBackColor = true;\r\n");
                #endregion
                #region radC
                ws.Write("        //\r\n");
                ws.Write("        // radC\r\n");
                ws.Write("        //\r\n");
                ws.Write("        this.radC.AutoSize = true;\r\n");
                if (SysDic.Reports[i].IsChart == true)
                {
                    ws.Write("\r\n       this.radC.Checked = true;\r\n");
                }
                ws.Write("  this.radC.Name = \"radC\";\r\n");
                ws.Write("        this.radC.Size = new System.Drawing.Size(50, 17);\r\n");
                ws.Write("        this.radC.TabIndex = 1;\r\n");
                ws.Write("        this.radC.TabStop = true;\r\n");
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ws.Write("\r\n\t\t this.radC.Text = \"مخطط بياني\";\r\n");
                    ws.Write("\t\t this.radC.Location = new System.Drawing.Point(180, 21);\r\n");
                }
                else
                {
                    ws.Write("\r\n\t\t this.radC.Text = \"Chart\";\r\n");
                    ws.Write("\t\t this.radC.Location = new System.Drawing.Point(82, 21);\r\n");
                    ws.Write("\t\t this.radC.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                }
                ws.Write("\r\n        this.radC.UseVisualStyleBackColor = true;\r\n");
                ws.Write("        this.radC.CheckedChanged += new System.EventHandler(this.radC_CheckedChanged);\r\n");
                #endregion
                #region radT
                ws.Write("        //\r\n");
                ws.Write("        // radT\r\n");
                ws.Write("        //\r\n");
                // For radT, Checked is emitted before AutoSize and Name, unlike the other radios.
                // Only the statement order inside InitializeComponent changes.
                if (SysDic.Reports[i].IsTabular == true)
                {
                    ws.Write("\r\n       this.radT.Checked = true;\r\n");
                }
                ws.Write("\r\n        this.radT.AutoSize = true;\r\n");
                ws.Write("        this.radT.Name = \"radT\";\r\n");
                ws.Write("        this.radT.Size = new System.Drawing.Size(61, 17);\r\n");
                ws.Write("        this.radT.TabIndex = 0;\r\n");
                ws.Write("        this.radT.TabStop = true;\r\n");
                ws.Write("        this.radT.CheckedChanged += new System.EventHandler(this.radT_CheckedChanged);\r\n");
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ws.Write("\r\n\t\tthis.radT.Text = \"جـدول\";\r\n");
                    ws.Write("\t\tthis.radT.Location = new System.Drawing.Point(268, 21);\r\n");
                }
                else
                {
                    ws.Write("\r\n\t\tthis.radT.Text = \"Tabular\";\r\n");
                    ws.Write("\t\tthis.radT.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                    ws.Write("\t\tthis.radT.Location = new System.Drawing.Point(12, 21);\r\n");
                }
                ws.Write("\r\n        this.radT.UseVisualStyleBackColor = true;\r\n");
                #endregion
                #region radCa
                ws.Write("        //\r\n");
                ws.Write("        // radCa\r\n");
                ws.Write("        //\r\n");
                ws.Write("        this.radCa.AutoSize = true;\r\n");
                // radCa is written last, so with AutoCheck its Checked = true clears any other
                // radio checked above when several flags are set.
                if (SysDic.Reports[i].IsCard == true)
                {
                    ws.Write("\r\n        this.radCa.Checked = true;\r\n");
                }
                ws.Write("  this.radCa.Name = \"radCa\";\r\n");
                ws.Write("        this.radCa.Size = new System.Drawing.Size(55, 17);\r\n");
                ws.Write("        this.radCa.TabIndex = 1;\r\n");
                ws.Write("        this.radCa.TabStop = true;\r\n");
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ws.Write("\r\n\t\t this.radCa.Text = \"بطـاقـة\";\r\n");
                    ws.Write("\t\t this.radCa.Location = new System.Drawing.Point(12, 21);\r\n");
                }
                else
                {
                    ws.Write("\r\n\t\t this.radCa.Text = \"Card\";\r\n");
                    ws.Write("\t\t this.radCa.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                    ws.Write("\t\t this.radCa.Location = new System.Drawing.Point(268, 21);\r\n");
                }
                ws.Write("\r\n        this.radCa.UseVisualStyleBackColor = true;\r\n");
                ws.Write("        this.radCa.CheckedChanged += new System.EventHandler(this.radCa_CheckedChanged);\r\n");

                #endregion
                #endregion

                // The navigation header sits docked at the top with a white background. Its image
                // source depends on how the generator is being run.
                ws.Write("\r\n");
                ws.Write("\t\t//\r\n");
                ws.Write("\t\t// navigationHeader\r\n");
                ws.Write("\t\t//\r\n");
                ws.Write("\t\tthis.navigationHeader.BackColor = System.Drawing.Color.White;\r\n");
                // When Executor is "EXEGeneration", the header image is loaded at run time from
                // NavigationHeader.gif, resolved against the working directory. Otherwise the
                // image comes from the generated project's resources.
                if (SysDic.Executor == "EXEGeneration")
                {
                    ws.Write("\r\n\t\tthis.navigationHeader.Image = new Bitmap(\"NavigationHeader.gif\");\r\n");
                }
                else
                {
                    ws.Write("\r\n       this.navigationHeader.Image = global::DalrorenStudioTestProject.Properties.Resources.NavigationHeader;\r\n");
                }
                ws.Write("\r\n\t\tthis.navigationHeader.Dock = System.Windows.Forms.DockStyle.Top;\r\n");
                ws.Write("\t\tthis.navigationHeader.Location = new System.Drawing.Point(0, 0);\r\n");
                // MainForm is null inside InitializeComponent. The generated constructor sets it
                // to the form right after InitializeComponent returns.
                ws.Write("\t\tthis.navigationHeader.MainForm = null;\r\n");
                ws.Write("\t\tthis.navigationHeader.Name = \"navigationHeader\";\r\n");
                ws.Write("\t\tthis.navigationHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                ws.Write("        this.navigationHeader.Size = new System.Drawing.Size(760, 29);\r\n");
                ws.Write("\t\tthis.navigationHeader.TabIndex = 5;\r\n");
                // RightToLeft is first set to No above and then set again here. The later
                // assignment decides the header's final direction.
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ws.Write("\r\n\t\tthis.navigationHeader.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                }
                else
                {
                    ws.Write("\r\n\t\tthis.navigationHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                }
                ws.Write("\r\n\t\t//\r\n");
                ws.Write("        // cmdPrint\r\n");
                ws.Write("        //\r\n");
                ws.Write("\t\tthis.cmdPrint.BackColor =Theme.FrmForeD;\r\n");
                ws.Write("\t\tthis.cmdPrint.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
                ws.Write("\t\tthis.cmdPrint.ForeColor = Theme.FrmForeL;\r\n");
                // Right-to-left anchors the print button Bottom and Right, and left-to-right
                // anchors it Top and Left. Its Location comes later from the form-size section.
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ws.Write("\r\n        this.cmdPrint.Text = \"طبـــاعـة\";\r\n");
                    ws.Write("        this.cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                }
                else
                {
                    ws.Write("\r\n        this.cmdPrint.Text = \"Print\";\r\n");
                    ws.Write("        this.cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                }
                ws.Write("\r\n        this.cmdPrint.Name = \"cmdPrint\";\r\n");
                ws.Write("        this.cmdPrint.Size = new System.Drawing.Size(65, 26);\r\n");
                ws.Write("        this.cmdPrint.TabIndex = 11;\r\n");
                // cmdPrint_Click and cmdClose_Click are emitted further down. Their names must
                // match these subscriptions.
                ws.Write("        this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);\r\n");
                ws.Write("        //\r\n");
                ws.Write("\t\t// cmdClose\r\n");
                ws.Write("\t\t//\r\n");
                ws.Write("\t\tthis.cmdClose.BackColor =Theme.FrmForeD;\r\n");
                ws.Write("\t\tthis.cmdClose.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
                ws.Write("\t\tthis.cmdClose.ForeColor = Theme.FrmForeL;\r\n");
                ws.Write("\t\tthis.cmdClose.Name = \"cmdClose\";\r\n");
                ws.Write("\t\tthis.cmdClose.Size = new System.Drawing.Size(65, 26);\r\n");
                ws.Write("\t\tthis.cmdClose.TabIndex = 4;\r\n");
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ws.Write("\r\n\t\tthis.cmdClose.Text = \"خروج\";\r\n");
                    ws.Write("\t\tthis.cmdClose.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                    ws.Write("\t\tthis.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                }
                else
                {
                    ws.Write("\r\n\t\tthis.cmdClose.Text = \"Close\";\r\n");
                    ws.Write("\t\tthis.cmdClose.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                    ws.Write("\t\tthis.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                }
                ws.Write("\r\n\t\tthis.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);\r\n");
                ws.Write("        //\r\n");
                ws.Write("        // groupBox0\r\n");
                ws.Write("        //\r\n");
                ws.Write("        this.groupBox0.BackColor = System.Drawing.Color.Transparent;\r\n");
                ws.Write("        this.groupBox0.Dock = System.Windows.Forms.DockStyle.Top;\r\n");
                ws.Write("        this.groupBox0.Location = new System.Drawing.Point(0, 32);\r\n");
                ws.Write("        this.groupBox0.Name = \"groupBox0\";\r\n");
                ws.Write("        this.groupBox0.TabIndex = 15;\r\n");
                ws.Write("        this.groupBox0.TabStop = false;\r\n");
                // This height is Filters.Count * 25 + 40, for example 115 for three filters. It is
                // always replaced later in InitializeComponent, by 1 when there are no filters or
                // by Filters.Count * 27 + 20 otherwise.
                ws.Write("        this.groupBox0.Size = new System.Drawing.Size(100 , ");
                ws.EvaluateWrite((SysDic.Reports[i].Filters.Count * 25) + 40);
                ws.Write(");\r\n");

                // The filter table goes into groupBox0 only when filters exist. With none, the
                // panel is created but never placed on the form.
                if (SysDic.Reports[i].Filters.Count > 0)
                {
                    ws.Write("\r\n        this.groupBox0.Controls.Add(this.tableLayoutPanel1);\r\n");
                }
                ws.Write("\r\n                    \r\n");
                temp = false;


                #region form
                // Form sizing depends on two things: the filter count n, and whether the radio
                // group is shown (IsChart, IsHistogram or IsCard true). Button y always sits 40
                // pixels above the client-area bottom, or 44 with the radio group.
                ws.Write("\r\n\t\t//\r\n");
                ws.Write("\t\t// ");
                ws.EvaluateWrite(SysDic.Reports[i].Name);
                ws.Write("\r\n\t\t//\r\n");
                ws.Write("\t\tthis.AutoScaleBaseSize = new System.Drawing.Size(5, 13);\r\n");
                // With no filters, the client size is 370 by 115 and the buttons sit at y 60. When
                // the radio group is shown, the nested block writes 370 by 160 and y 116, and
                // these later assignments override the first ones.
                if (SysDic.Reports[i].Filters.Count == 0)
                {
                    ws.Write("\r\n\t\tthis.ClientSize = new System.Drawing.Size(370, 115);\r\n");
                    ws.Write("\t\tthis.groupBox0.Size = new System.Drawing.Size(100 ,1);\r\n");
                    ws.Write("\t\tthis.cmdPrint.Location = new System.Drawing.Point(286, 60);\r\n");
                    ws.Write("\t\tthis.cmdClose.Location = new System.Drawing.Point(203, 60);\r\n");
                    ws.Write("      ");
                    // The radio-group variant is emitted after the plain values, so in the
                    // generated code its assignments run last and take effect.
                    if (SysDic.Reports[i].IsChart == true || SysDic.Reports[i].IsHistogram == true || SysDic.Reports[i].IsCard == true)
                    {
                        ws.Write("\r\n      \t\tthis.ClientSize = new System.Drawing.Size(370, 160);\r\n");
                        ws.Write("      \t\tthis.groupBox0.Size = new System.Drawing.Size(100 ,1);\r\n");
                        ws.Write("      \t\tthis.cmdPrint.Location = new System.Drawing.Point(286, 116);\r\n");
                        ws.Write("      \t    this.cmdClose.Location = new System.Drawing.Point(204, 116);\r\n");
                        ws.Write("      ");
                    }
                }
                else
                {
                    // With n filters the client height is n * 27 + 120, the buttons sit at y n *
                    // 27 + 80, and groupBox0 is n * 27 + 20 high. For n = 3 that gives 201, 161
                    // and 101.
                    ws.Write("\r\n\t\tthis.ClientSize = new System.Drawing.Size(370,");
                    ws.EvaluateWrite(SysDic.Reports[i].Filters.Count * 27 + 120);
                    ws.Write(");\r\n");
                    ws.Write("\t\tthis.cmdPrint.Location = new System.Drawing.Point(286,");
                    ws.EvaluateWrite(SysDic.Reports[i].Filters.Count * 27 + 80);
                    ws.Write(");\r\n");
                    ws.Write("\t\tthis.cmdClose.Location = new System.Drawing.Point(203,");
                    ws.EvaluateWrite(SysDic.Reports[i].Filters.Count * 27 + 80);
                    ws.Write(");\r\n");
                    ws.Write("\t\tthis.groupBox0.Size = new System.Drawing.Size(100 ,");
                    ws.EvaluateWrite(SysDic.Reports[i].Filters.Count * 27 + 20);
                    ws.Write(");\r\n");
                    ws.Write("      ");
                    // With the radio group the client height becomes n * 27 + 185 and the buttons
                    // move to y n * 27 + 136. For n = 3 that gives 266 and 217, making room for
                    // groupBox1.
                    if (SysDic.Reports[i].IsChart == true || SysDic.Reports[i].IsHistogram == true || SysDic.Reports[i].IsCard == true)
                    {
                        ws.Write("\r\n      \t\tthis.ClientSize = new System.Drawing.Size(370,");
                        ws.EvaluateWrite(SysDic.Reports[i].Filters.Count * 27 + 185);
                        ws.Write(");\r\n");
                        ws.Write("      \t\tthis.groupBox0.Size = new System.Drawing.Size(100 ,");
                        ws.EvaluateWrite(SysDic.Reports[i].Filters.Count * 27 + 20);
                        ws.Write(");\r\n");
                        ws.Write("      \t    this.cmdPrint.Location = new System.Drawing.Point(286,");
                        ws.EvaluateWrite(SysDic.Reports[i].Filters.Count * 27 + 136);
                        ws.Write(");\r\n");
                        ws.Write("      \t    this.cmdClose.Location = new System.Drawing.Point(203,");
                        ws.EvaluateWrite(SysDic.Reports[i].Filters.Count * 27 + 136);
                        ws.Write(");\r\n");
                        ws.Write("      ");
                    }
                }

                // This assignment runs after every other panel size, so the panel is finally 502
                // wide and n * 27 high. With no filters the height is 0, which fits the panel not
                // being added anywhere.
                ws.Write("\r\n\t\tthis.tableLayoutPanel1.Size = new System.Drawing.Size(502,");
                ws.EvaluateWrite(SysDic.Reports[i].Filters.Count * 27);
                ws.Write(" );\r\n");
                ws.Write("\t\t\r\n");
                ws.Write("        \r\n");
                #endregion
                temp = false;

                #region Add Controls
                // The buttons are added first, then the radio group when shown, then groupBox0,
                // the side labels and the header.
                ws.Write("\r\n        this.Controls.Add(cmdPrint);\r\n");
                ws.Write("        this.Controls.Add(cmdClose);\r\n");
                ws.Write("        ");
                // The radio group appears only when at least one non-tabular type is allowed. When
                // it appears, each radio whose flag is false is disabled, so the user can switch
                // only between allowed types.
                if (SysDic.Reports[i].IsChart == true || SysDic.Reports[i].IsHistogram == true || SysDic.Reports[i].IsCard == true)
                {
                        if (SysDic.Reports[i].IsChart == false)
                        {
                            ws.Write("\r\n        this.radC.Enabled = false;\r\n");
                            ws.Write("        ");
                        }

                        if (SysDic.Reports[i].IsChart == false)
                        {
                            ws.Write("\r\n\t\tthis.radC.Enabled = false;\r\n");
                            ws.Write("\t\t");
                        }
                        if (SysDic.Reports[i].IsCard == false)
                        {
                            ws.Write("\r\nthis.radCa.Enabled = false;\r\n");

                        }

                        if (SysDic.Reports[i].IsHistogram == false)
                        {
                            ws.Write("\r\n        this.radH.Enabled = false;\r\n");
                            ws.Write("        ");
                        }
                        if (SysDic.Reports[i].IsTabular == false)
                        {
                            ws.Write("\r\n        this.radT.Enabled = false;\r\n");
                        }
                        ws.Write("\r\n        this.Controls.Add(this.groupBox1);\r\n");
                        ws.Write("        \r\n");
                }
                // These controls are added for every report. groupBox0 is added even when it holds
                // no table and has its 1-pixel height.
                ws.Write("\r\n        this.Controls.Add(this.groupBox0);\r\n");
                ws.Write("        this.Controls.Add(this.label3);\r\n");
                ws.Write("        this.Controls.Add(this.label1);\r\n");
                ws.Write("        this.Controls.Add(this.label2);\r\n");
                ws.Write("        this.Controls.Add(this.navigationHeader);\r\n");
                // With no control box, a fixed dialog border and centered start, the form can be
                // closed only through the Close button's handler.
                ws.Write("        this.ControlBox = false;\r\n");
                ws.Write("        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;\r\n");
                ws.Write("\t\tthis.Name = \"");
                ws.EvaluateWrite(SysDic.Reports[i].Name);
                ws.Write("\";\r\n");
                // The form caption is the report's DisplayName, which the generated constructor
                // then copies onto the header label.
                ws.Write("\t\tthis.Text = \"");
                ws.EvaluateWrite(SysDic.Reports[i].DisplayName);
                ws.Write("\";\r\n");
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ws.Write("\r\n\t\tthis.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                }
                else
                {
                    ws.Write("\r\n\t\tthis.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                }

                ws.Write("\r\n\t\tthis.ShowIcon = false;\r\n");
                ws.Write("        this.ShowInTaskbar = false;\r\n");
                ws.Write("        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;\r\n");
                // The Load and Paint handler names are built from the report Name with fixed
                // suffixes. The methods emitted later use the same construction, so the names
                // match.
                ws.Write("\t\tthis.Load += new System.EventHandler(this.");
                ws.EvaluateWrite(SysDic.Reports[i].Name + "_Load");
                ws.Write(");\r\n");
                ws.Write("\t\tthis.Paint += new System.Windows.Forms.PaintEventHandler(this.");
                ws.EvaluateWrite(SysDic.Reports[i].Name + "_Paint");
                ws.Write(");\r\n");
                // These calls end the suspensions started when the containers were created, so
                // each container lays out once with all its children present.
                ws.Write("\t    this.groupBox0.ResumeLayout(false);\r\n");
                ws.Write("        this.groupBox0.PerformLayout();\r\n");
                ws.Write("        this.groupBox1.ResumeLayout(false);\r\n");
                ws.Write("        this.groupBox1.PerformLayout();\r\n");
                ws.Write("        this.tableLayoutPanel1.ResumeLayout(false);\r\n");
                ws.Write("        this.ResumeLayout(false);\r\n");

                // These two lines close InitializeComponent and the designer region. Everything
                // after them becomes ordinary members of the generated class.
                ws.Write("\t}\r\n");
                ws.Write("\t#endregion\r\n");
                #endregion


                // Image filters get a click method that lets the user choose a bitmap. It stores
                // the path in the ImageFile member and shows the image in the img PictureBox. Only
                // non-relational fields qualify.
                for (int i1 = 0; i1 < SysDic.Reports[i].Filters.Count; i1++)
                {
                    for (int i2 = 0; i2 < SysDic.BizEntities.Count; i2++)
                    {
                        if (SysDic.BizEntities[i2].Name == SysDic.Reports[i].Filters[i1].BizEntity)
                        {
                            for (int i3 = 0; i3 < SysDic.BizEntities[i2].Fields.Count; i3++)
                            {
                                if (SysDic.BizEntities[i2].Fields[i3].Name == SysDic.Reports[i].Filters[i1].BizField && SysDic.BizEntities[i2].Fields[i3].IsRelational == false)
                                {
                                    switch (SysDic.BizEntities[i2].Fields[i3].DataType)
                                    {
                                        case "Image":
                                            ws.Write("\r\n\t\tprivate void ");
                                            ws.EvaluateWrite("imgCmd" + SysDic.BizEntities[i2].Fields[i3].Name);
                                            ws.Write("_Click(object sender, System.EventArgs e)\r\n");
                                            ws.Write("\t\t{\r\n");
                                            ws.Write("\t\t\tOpenFileDialog opFile = new OpenFileDialog();\r\n");
                                            // The dialog lists only .bmp files. The handler
                                            // changes the stored path and the image only when the
                                            // dialog returns OK.
                                            ws.Write("\t\t\topFile.Filter = \"Image Files (*.bmp)|*.bmp\";\r\n");
                                            ws.Write("\t\t\tif (opFile.ShowDialog() == DialogResult.OK)\r\n");
                                            ws.Write("\t\t\t{\r\n");
                                            // The path goes into the ImageFile member first, and
                                            // the Bitmap is then constructed from that member, so
                                            // the member always names the image being shown.
                                            ws.Write("\t\t\t\tthis.");
                                            ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name + "ImageFile");
                                            ws.Write(" = opFile.FileName.ToString();\r\n");
                                            ws.Write("\t\t\t\t");
                                            ws.EvaluateWrite("img" + SysDic.BizEntities[i2].Fields[i3].Name);
                                            ws.Write(".Image = new Bitmap(");
                                            ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name + "ImageFile");
                                            ws.Write(");\r\n");
                                            ws.Write("\t\t\t}\r\n");
                                            ws.Write("\t\t}\r\n");
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
                #region Report_Form_Load

                // The Load handler first sets type from whichever radio is checked. It then binds
                // the combo of each LookUp, text and number filter to the first table of a BL
                // call's DataSet.
                ws.Write("\r\n\tprivate void ");
                ws.EvaluateWrite(SysDic.Reports[i].Name + "_Load");
                ws.Write("(object sender, System.EventArgs e)\r\n");
                ws.Write("\t{\r\n");
                ws.Write("\t\tDataSet ds = new DataSet();\r\n");
                // The radios are tested in the order Chart, Histogram, Card, Tabular. If none is
                // checked, type keeps its "Tabular" default.
                ws.Write("\t\t if (radC.Checked)\r\n");
                ws.Write("            type = \"Chart\";\r\n");
                ws.Write("        else if (radH.Checked)\r\n");
                ws.Write("            type = \"Histogram\";\r\n");
                ws.Write("        else if (radCa.Checked)\r\n");
                ws.Write("            type = \"Card\";\r\n");
                ws.Write("        else if (radT.Checked)\r\n");
                ws.Write("            type = \"Tabular\";\r\n");
                // Load walk: the shared ds variable is reassigned once per bound filter, and each
                // combo keeps the DataTable it received before ds moves on.
                for (int i1 = 0; i1 < SysDic.Reports[i].Filters.Count; i1++)
                {
                    for (int i2 = 0; i2 < SysDic.BizEntities.Count; i2++)
                    {
                        if (SysDic.BizEntities[i2].Name == SysDic.Reports[i].Filters[i1].BizEntity)
                        {
                            for (int i3 = 0; i3 < SysDic.BizEntities[i2].Fields.Count; i3++)
                            {
                                if (SysDic.BizEntities[i2].Fields[i3].Name == SysDic.Reports[i].Filters[i1].BizField)
                                {
                                    if (SysDic.BizEntities[i2].Fields[i3].IsRelational == true)
                                    {
                                        switch (SysDic.BizEntities[i2].Fields[i3].RelationType)
                                        {
                                            case "LookUp":
                                                // The BL class and the GetAll method both come from
                                                // the model: the class from the field's
                                                // FieldBizEntity and the method suffix from the
                                                // field name. For a field "CityID" the generated
                                                // call is GetAllCityID().
                                                ws.Write("\r\n\t\tBL");
                                                // A lookup combo box is filled from BL<related
                                                // entity>.GetAll<field>(). The local BL variable is
                                                // named bl plus the filter index i1, so each name
                                                // stays unique within the method.
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].FieldBizEntity.Name);
                                                ws.Write(" bl");
                                                ws.EvaluateWrite(i1);
                                                ws.Write(" = new BL");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].FieldBizEntity.Name);
                                                ws.Write("();\r\n");
                                                ws.Write("\t\tds = bl");
                                                ws.EvaluateWrite(i1);
                                                ws.Write(".GetAll");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("();\r\n");
                                                ws.Write("\t\tcmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".DataSource = ds.Tables[0];\r\n");
                                                // The visible text is the related entity's MainField
                                                // column. Without a MainField, the ID column is
                                                // displayed instead.
                                                if (SysDic.BizEntities[i2].Fields[i3].RelatedBizEntity.MainField != null)
                                                {
                                                    ws.Write("\r\n\t\tcmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".DisplayMember = \"");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].RelatedBizEntity.MainField.Name);
                                                    ws.Write("\";\r\n");
                                                }
                                                else
                                                {
                                                    ws.Write("\r\n\t\tcmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".DisplayMember = \"ID\";\r\n");
                                                }
                                                // ValueMember is "ID", so SelectedValue on this
                                                // combo gives the ID of the selected row. The Print
                                                // handler passes exactly that value for LookUp
                                                // filters.
                                                ws.Write("\r\n\t\tcmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".ValueMember = \"ID\";\r\n");
                                                ws.Write("\t\tcmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Refresh();\r\n");
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (SysDic.BizEntities[i2].Fields[i3].DataType)
                                        {
                                            case "String":
                                            case "Integer":
                                            case "Float":
                                            case "SmallInteger":
                                            case "BigInteger":
                                                // A text or number field that is its entity's
                                                // MainField is loaded from
                                                // GetAll<entity>SearchCriteriaView() with
                                                // ValueMember "ID". Any other field is loaded from
                                                // GetAll<field>(), with its ValueMember line written
                                                // as a comment.
                                                if (SysDic.BizEntities[i2].MainField != null && SysDic.BizEntities[i2].MainField.Name == SysDic.Reports[i].Filters[i1].BizField)
                                                {
                                                    if (SysDic.BizEntities[i2].MainField.Name == SysDic.Reports[i].Filters[i1].BizField)
                                                    {
                                                        // For the entity's MainField the combo is bound to
                                                        // the result of GetAll plus entity name plus
                                                        // SearchCriteriaView(), displaying the field itself
                                                        // with ID as the value. Print then passes
                                                        // SelectedValue for this filter.
                                                        ws.Write("\r\n        BL");
                                                        ws.EvaluateWrite(SysDic.BizEntities[i2].Name);
                                                        ws.Write(" bl");
                                                        ws.EvaluateWrite(i1);
                                                        ws.Write(" = new BL");
                                                        ws.EvaluateWrite(SysDic.BizEntities[i2].Name);
                                                        ws.Write("();\r\n");
                                                        ws.Write("\t\tds = bl");
                                                        ws.EvaluateWrite(i1);
                                                        ws.Write(".GetAll");
                                                        ws.EvaluateWrite(SysDic.BizEntities[i2].Name);
                                                        ws.Write("SearchCriteriaView();\r\n");
                                                        ws.Write("\t\tcmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                        ws.Write(".DataSource = ds.Tables[0];\r\n");
                                                        ws.Write("\t\tcmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                        ws.Write(".DisplayMember = \"");
                                                        ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                        ws.Write("\";\r\n");
                                                        ws.Write("\t\tcmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                        ws.Write(".ValueMember = \"ID\";\r\n");
                                                        ws.Write("\t\tcmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                        ws.Write(".Refresh();\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    // For other text and number fields, the combo
                                                    // displays the field column from GetAll plus field
                                                    // name(). No value member is set, so Print reads the
                                                    // first column of the selected row instead of
                                                    // SelectedValue.
                                                    ws.Write("\r\n BL");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Name);
                                                    ws.Write(" bl");
                                                    ws.EvaluateWrite(i1);
                                                    ws.Write(" = new BL");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Name);
                                                    ws.Write("();\r\n");
                                                    ws.Write("\t\tds = bl");
                                                    ws.EvaluateWrite(i1);
                                                    ws.Write(".GetAll");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write("();\r\n");
                                                    ws.Write("\t\tcmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".DataSource = ds.Tables[0];\r\n");
                                                    ws.Write("\t\tcmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".DisplayMember = \"");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write("\";\r\n");
                                                    ws.Write("\t\t//cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".ValueMember = \"ID\";\r\n");
                                                    ws.Write("\t\tcmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Refresh();\r\n");
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    // Two blank lines follow each matched filter in the Load body,
                                    // including types for which nothing was bound.
                                    ws.Write("\r\n\r\n");
                                }
                            }
                        }
                    }
                }

                ws.Write("\r\n\r\n");
                // The button colors are assigned again at Load time, after the designer values
                // from InitializeComponent.
                ws.Write("            this.cmdPrint.BackColor = Theme.FrmForeD;\r\n");
                ws.Write("            this.cmdPrint.ForeColor = Theme.FrmForeL;\r\n");
                ws.Write("            this.cmdClose.BackColor = Theme.FrmForeD;\r\n");
                ws.Write("            this.cmdClose.ForeColor = Theme.FrmForeL;\r\n");
                ws.Write("\t}\r\n");
                ws.Write("\t\r\n");
                // Print flow: validate, call the report's BLReports method with one argument per
                // filter, load the .mrt matching type, set report variables, optionally re-sort
                // columns, then register the data and show the report. Any exception in the try
                // block ends in a message box.
                ws.Write("\tprivate void cmdPrint_Click(object sender,System.EventArgs e)\r\n");
                ws.Write("\t{\r\n");
                // Dates are formatted with en-US DateTimeFormatInfo, so arguments and variables
                // use month-first order and an AM or PM designator whatever the machine's culture
                // is.
                ws.Write("\tDateTimeFormatInfo dateTimeFormat = new CultureInfo(\"en-US\", true).DateTimeFormat;\r\n");
                ws.Write("\t\r\n");
                // The BL call and the report run only when CheckValidatation returns true.
                // Otherwise the method ends with the error icons that the validation set.
                ws.Write("\t\tif (CheckValidatation())\r\n");
                ws.Write("\t\t{\r\n");
                ws.Write("\t\ttry\r\n");
                ws.Write("\t\t{\r\n");
                ws.Write("\t\tDataSet ds = new DataSet();\r\n");
                // The called BLReports method has the same name as the report. Arguments are
                // emitted in filter order, so that method's parameters must follow the same order
                // and count.
                ws.Write("\t\tBLReports bl = new BLReports();\r\n");
                ws.Write("\t\tds = bl.");
                ws.EvaluateWrite(SysDic.Reports[i].Name);
                ws.Write("(\r\n");
                // argWritten holds whether any argument has been emitted yet for this call. It
                // starts false for each report.
                bool argWritten = false;
                // Argument walk: LookUp, text and number, bit and date filters each contribute one
                // argument. Image filters and unhandled relation types contribute none.
                for (int i1 = 0; i1 < SysDic.Reports[i].Filters.Count; i1++)
                {
                    for (int i2 = 0; i2 < SysDic.BizEntities.Count; i2++)
                    {
                        if (SysDic.BizEntities[i2].Name == SysDic.Reports[i].Filters[i1].BizEntity)
                        {
                            for (int i3 = 0; i3 < SysDic.BizEntities[i2].Fields.Count; i3++)
                            {
                                if (SysDic.BizEntities[i2].Fields[i3].Name == SysDic.Reports[i].Filters[i1].BizField)
                                {
                                    if (SysDic.BizEntities[i2].Fields[i3].IsRelational == true)
                                    {
                                        switch (SysDic.BizEntities[i2].Fields[i3].RelationType)
                                        {
                                            case "LookUp":
                                                // The comma before an argument depends on whether an
                                                // argument has already been written.
                                                if (argWritten)
                                                {
                                                    ws.Write(" , ");
                                                }
                                                argWritten = true;
                                                // SelectedValue is the ID column because of the
                                                // ValueMember set in Load, and it is passed as a
                                                // string.
                                                ws.Write(" cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".SelectedValue.ToString()\r\n");
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (SysDic.BizEntities[i2].Fields[i3].DataType)
                                        {
                                            case "String":
                                            case "Integer":
                                            case "Float":
                                            case "SmallInteger":
                                            case "BigInteger":
                                                // A MainField text filter passes its combo's
                                                // SelectedValue, the ID, as in Load. Any other text
                                                // or number filter passes the first column of the
                                                // selected row.
                                                if (SysDic.BizEntities[i2].MainField != null)
                                                {
                                                    if (SysDic.BizEntities[i2].MainField.Name == SysDic.Reports[i].Filters[i1].BizField)
                                                    {
                                                        // temp is set for a MainField filter so that the
                                                        // continue below skips its ItemArray[0] argument.
                                                        temp = true;
                                                        if (argWritten)
                                                        {
                                                            ws.Write(" , ");
                                                        }
                                                        argWritten = true;
                                                        ws.Write(" cmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                        ws.Write(".SelectedValue.ToString()\r\n");
                                                    }
                                                }
                                                // continue applies to the enclosing field loop, so
                                                // it skips the ItemArray[0] argument below without
                                                // leaving the filter's field search. temp is cleared
                                                // first so the next filter starts clean.
                                                if (temp)
                                                {
                                                    temp = false;
                                                    continue;
                                                }
                                                if (argWritten)
                                                {
                                                    ws.Write(" , ");
                                                }
                                                argWritten = true;
                                                // SelectedItem can be cast to DataRowView because
                                                // the combo's DataSource is a DataTable.
                                                // ItemArray[0] is that row's first column.
                                                ws.Write(" ((System.Data.DataRowView)(cmb");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".SelectedItem)).Row.ItemArray[0].ToString()\r\n");
                                                break;
                                            case "bit":
                                                if (argWritten)
                                                {
                                                    ws.Write(" , ");
                                                }
                                                argWritten = true;
                                                // A bit filter passes the checkbox's Checked value
                                                // directly, without ToString. That argument is a
                                                // bool, not a string.
                                                ws.Write(" chk");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Checked\r\n");
                                                break;
                                            case "DateTime":
                                                if (argWritten)
                                                {
                                                    ws.Write(" , ");
                                                }
                                                argWritten = true;
                                                // DateTime passes month/day/year with 12-hour hours,
                                                // minutes and AM or PM, dropping seconds. Date
                                                // passes only month/day/year, and Time only hours,
                                                // minutes and AM or PM.
                                                ws.Write(" dt");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Value.ToString(\"MM/dd/yyyy hh:mm tt\", dateTimeFormat)\r\n");
                                                break;
                                            case "Date":
                                                if (argWritten)
                                                {
                                                    ws.Write(" , ");
                                                }
                                                argWritten = true;
                                                ws.Write(" dt");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Value.ToString(\"MM/dd/yyyy\", dateTimeFormat)\r\n");
                                                break;
                                            case "Time":
                                                if (argWritten)
                                                {
                                                    ws.Write(" , ");
                                                }
                                                argWritten = true;
                                                ws.Write(" dt");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".Value.ToString(\"hh:mm tt\", dateTimeFormat)\r\n");
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // This closes the call. With no filters the generated call is the report method
                // with an empty argument list.
                ws.Write("\r\n\t\t\t\t\t\t\t\t);\r\n");
                temp = false;
                #region Mrt File Loading
                // The .mrt file is looked up in the application base directory. Tabular uses
                // Name.mrt, and the other types use Name_Chart.mrt, Name_Histogram.mrt and
                // Name_Card.mrt. The file matching each allowed type has to ship beside the
                // executable.
                ws.Write("\r\n\t\t\tStiReport r = new StiReport();\r\n");
                ws.Write("\t\t\tif (type == \"Tabular\")\r\n");
                ws.Write("\t\t    r.Load(AppDomain.CurrentDomain.BaseDirectory + \"");
                ws.EvaluateWrite(SysDic.Reports[i].Name);
                ws.Write(".mrt\");\r\n");
                ws.Write("\t\t    else if (type == \"Chart\")\r\n");
                ws.Write("\t\t    r.Load(AppDomain.CurrentDomain.BaseDirectory + \"");
                ws.EvaluateWrite(SysDic.Reports[i].Name);
                ws.Write("_Chart.mrt\");\r\n");
                ws.Write("\t\t    else if (type == \"Histogram\")\r\n");
                ws.Write("\t\t    r.Load(AppDomain.CurrentDomain.BaseDirectory + \"");
                ws.EvaluateWrite(SysDic.Reports[i].Name);
                ws.Write("_Histogram.mrt\");\r\n");
                ws.Write("\t\t    else if (type == \"Card\")\r\n");
                ws.Write("\t\t    r.Load(AppDomain.CurrentDomain.BaseDirectory + \"");
                ws.EvaluateWrite(SysDic.Reports[i].Name);
                ws.Write("_Card.mrt\");\r\n");
                #endregion
                #region variables
                #region datetimes
                temp = false;
                // Report variables are set only for reports whose IsCard is false. For such
                // reports every matched filter fills the variable named by its Parameter, whatever
                // type is chosen at run time.
                if (SysDic.Reports[i].IsCard == false)
                {
                    for (int i1 = 0; i1 < SysDic.Reports[i].Filters.Count; i1++)
                    {
                        for (int i2 = 0; i2 < SysDic.BizEntities.Count; i2++)
                        {
                            if (SysDic.BizEntities[i2].Name == SysDic.Reports[i].Filters[i1].BizEntity)
                            {
                                for (int i3 = 0; i3 < SysDic.BizEntities[i2].Fields.Count; i3++)
                                {
                                    if (SysDic.BizEntities[i2].Fields[i3].Name == SysDic.Reports[i].Filters[i1].BizField)
                                    {
                                        if (SysDic.BizEntities[i2].Fields[i3].IsRelational == true)
                                        {
                                            switch (SysDic.BizEntities[i2].Fields[i3].RelationType)
                                            {
                                                case "LookUp":
                                                    // LookUp variables take the second column of the
                                                    // selected row, ItemArray[1]. The Print argument for
                                                    // the same filter uses SelectedValue, the ID.
                                                    ws.Write("\r\n                  r.Dictionary.Variables[\"");
                                                    ws.EvaluateWrite(SysDic.Reports[i].Filters[i1].Parameter);
                                                    ws.Write("\"].Value =  ((System.Data.DataRowView)(cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".SelectedItem)).Row.ItemArray[1].ToString();\r\n");
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            switch (SysDic.BizEntities[i2].Fields[i3].DataType)
                                            {
                                                case "String":
                                                case "Integer":
                                                case "Float":
                                                case "SmallInteger":
                                                case "BigInteger":
                                                    if (SysDic.BizEntities[i2].MainField != null)
                                                    {
                                                        if (SysDic.BizEntities[i2].MainField.Name == SysDic.Reports[i].Filters[i1].BizField)
                                                        {
                                                            // For a MainField text filter the variable takes
                                                            // ItemArray[1] of the selected row. temp then makes
                                                            // the ItemArray[0] assignment below be skipped, the
                                                            // same way as in the argument walk.
                                                            temp = true;
                                                            ws.Write("\r\n               r.Dictionary.Variables[\"");
                                                            ws.EvaluateWrite(SysDic.Reports[i].Filters[i1].Parameter);
                                                            ws.Write("\"].Value =  ((System.Data.DataRowView)(cmb");
                                                            ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                            ws.Write(".SelectedItem)).Row.ItemArray[1].ToString();\r\n");
                                                        }
                                                    }
                                                    if (temp)
                                                    {
                                                        temp = false;
                                                        continue;
                                                    }
                                                    // Other text and number variables take the first
                                                    // column of the selected row, matching the argument
                                                    // passed for them.
                                                    ws.Write("\r\n                r.Dictionary.Variables[\"");
                                                    ws.EvaluateWrite(SysDic.Reports[i].Filters[i1].Parameter);
                                                    ws.Write("\"].Value =  ((System.Data.DataRowView)(cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".SelectedItem)).Row.ItemArray[0].ToString();\r\n");
                                                    break;
                                                case "bit":
                                                    // A bit variable receives the checkbox's bool value.
                                                    // Date variables below use the same en-US patterns
                                                    // as the arguments.
                                                    ws.Write("\r\n                 r.Dictionary.Variables[\"");
                                                    ws.EvaluateWrite(SysDic.Reports[i].Filters[i1].Parameter);
                                                    ws.Write("\"].Value = chk");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Checked;\r\n");
                                                    break;
                                                case "DateTime":
                                                    ws.Write("\r\n                  r.Dictionary.Variables[\"");
                                                    ws.EvaluateWrite(SysDic.Reports[i].Filters[i1].Parameter);
                                                    ws.Write("\"].Value =  dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Value.ToString(\"MM/dd/yyyy hh:mm tt\", dateTimeFormat) ;\r\n");
                                                    break;
                                                case "Date":
                                                    ws.Write("\r\n                  r.Dictionary.Variables[\"");
                                                    ws.EvaluateWrite(SysDic.Reports[i].Filters[i1].Parameter);
                                                    ws.Write("\"].Value =  dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Value.ToString(\"MM/dd/yyyy\", dateTimeFormat) ;\r\n");
                                                    break;
                                                case "Time":
                                                    ws.Write("\r\n                  r.Dictionary.Variables[\"");
                                                    ws.EvaluateWrite(SysDic.Reports[i].Filters[i1].Parameter);
                                                    ws.Write("\"].Value =  dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(".Value.ToString(\"hh:mm tt\", dateTimeFormat) ;\r\n");
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
                #endregion
                #region Data Base Columns
                // When the report defines Columns, the generated code rebuilds the first table
                // with its rows in the order given by the ReOrderColumns string.
                if (SysDic.Reports[i].Columns.Count > 0)
                {
                    ws.Write("\r\n            DataTable dt = ds.Tables[0].Clone();\r\n");
                    // An empty filter string in DataTable.Select returns all rows. The second
                    // argument is the sort expression, so drs holds every row in sorted order, and
                    // ImportRow copies them into the cloned schema in that order.
                    ws.Write("            DataRow[] drs = ds.Tables[0].Select(\"\",\"");
                    ws.EvaluateWrite(ReOrderColumns(SysDic.Reports[i].Columns));
                    ws.Write("\");\r\n");
                    ws.Write("\r\n");
                    ws.Write("            foreach (DataRow dr in drs)\r\n");
                    ws.Write("            {\r\n");
                    ws.Write("                dt.ImportRow(dr);\r\n");
                    ws.Write("            }\r\n");
                    // The old table is removed by the report Name before the clone is added. Clone
                    // keeps the table name, so adding first would collide with it. If no table has
                    // that name, Remove throws and the catch shows the error message.
                    ws.Write("            ds.Tables.Remove(\"");
                    ws.EvaluateWrite(SysDic.Reports[i].Name);
                    ws.Write("\");\r\n");
                    ws.Write("            ds.Tables.Add(dt);\r\n");
                }
                #endregion

                // The data is registered after any re-sorting, so the report binds to the rebuilt
                // table. Synchronize then brings the report dictionary in line with the registered
                // data before the report is shown.
                ws.Write("\r\n            r.RegData(ds);\r\n");
                ws.Write("            r.Dictionary.Synchronize();\r\n");
                ws.Write("            r.Show();\r\n");
                ws.Write("             }\r\n");
                // Every failure inside the try block, from the BL call through report loading to
                // Show, ends in the same message box, with text chosen by the RightToLeft switch.
                ws.Write("            catch\r\n");
                ws.Write("            {\r\n");
                ws.Write("            ");
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ws.Write("\r\n\t\tMessageBox.Show(\"خطأ في تحميل التقرير\");\r\n");
                }
                else
                {
                    ws.Write("\r\n\t\tMessageBox.Show(\"Error in loading Report..\");\r\n");
                }
                ws.Write("\r\n            }\r\n");
                ws.Write("\t\t\r\n");

                ws.Write("\t\t \r\n");
                ws.Write("\t\t}\r\n");
                ws.Write("\t}\r\n");
                ws.Write("\t");
                temp = false;
                #endregion

                #region Check Valid
                // The generated validation checks filters in order and returns false at the first
                // failure, so error icons on later filters keep whatever state they had before.
                ws.Write("\r\n\tprivate bool CheckValidatation()\r\n");
                ws.Write("\t{\r\n");
                ws.Write("\r\n");
                // Validation walk: LookUp filters ask a BL ValidateBy method, and text and number
                // filters require a selection. Bit, date and image filters emit no checks.
                for (int i1 = 0; i1 < SysDic.Reports[i].Filters.Count; i1++)
                {
                    for (int i2 = 0; i2 < SysDic.BizEntities.Count; i2++)
                    {
                        if (SysDic.BizEntities[i2].Name == SysDic.Reports[i].Filters[i1].BizEntity)
                        {
                            for (int i3 = 0; i3 < SysDic.BizEntities[i2].Fields.Count; i3++)
                            {
                                if (SysDic.BizEntities[i2].Fields[i3].Name == SysDic.Reports[i].Filters[i1].BizField)
                                {
                                    if (SysDic.BizEntities[i2].Fields[i3].IsRelational == true)
                                    {
                                        switch (SysDic.BizEntities[i2].Fields[i3].RelationType)
                                        {
                                            case "LookUp":
                                                // The BL type here comes from the filter's own
                                                // entity, and ValidateBy plus the field name
                                                // receives the combo's SelectedIndex. A true result
                                                // clears the combo's error text, and a false one
                                                // sets it and returns.
                                                ws.Write("\r\n\t\t\tBL");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Name);
                                                ws.Write(" bl");
                                                ws.EvaluateWrite(i1);
                                                ws.Write(" = new BL");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Name);
                                                ws.Write("();\r\n");
                                                ws.Write("\t\t\tif (!(bl");
                                                ws.EvaluateWrite(i1);
                                                ws.Write(".ValidateBy");
                                                ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write("(");
                                                ws.EvaluateWrite("cmb" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".SelectedIndex)))\r\n");
                                                ws.Write("\t\t\t{\r\n");
                                                ws.Write("\t\t\t\t");
                                                ws.EvaluateWrite("err" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".SetError(");
                                                ws.EvaluateWrite("cmb" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(",\"Not a True Value\");\r\n");
                                                ws.Write("\t\t\t\treturn false;\r\n");
                                                ws.Write("\t\t\t}\r\n");
                                                ws.Write("\t\t\telse\r\n");
                                                ws.Write("\t\t\t{\r\n");
                                                ws.Write("\t\t\t\t");
                                                ws.EvaluateWrite("err" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".SetError(");
                                                ws.EvaluateWrite("cmb" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(",\"\");\r\n");
                                                ws.Write("\t\t\t}\r\n");
                                                ws.Write("\r\n");
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (SysDic.BizEntities[i2].Fields[i3].DataType)
                                        {
                                            case "String":
                                            case "Integer":
                                            case "Float":
                                            case "SmallInteger":
                                            case "BigInteger":
                                                // A text or number filter fails only when nothing is
                                                // selected, that is when SelectedIndex is -1. Typing
                                                // text that matches no list item leaves the index at
                                                // -1, which also fails.
                                                ws.Write("\r\n          if (");
                                                ws.EvaluateWrite("cmb" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".SelectedIndex == -1)\r\n");
                                                ws.Write("\t\t\t{\r\n");
                                                ws.Write("\t\t\t\t");
                                                ws.EvaluateWrite("err" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".SetError(");
                                                ws.EvaluateWrite("cmb" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(",\"Not a True Value\");\r\n");
                                                ws.Write("\t\t\t\treturn false;\r\n");
                                                ws.Write("\t\t\t}\r\n");
                                                ws.Write("\t\t\telse\r\n");
                                                ws.Write("\t\t\t{\r\n");
                                                ws.Write("\t\t\t\t");
                                                ws.EvaluateWrite("err" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(".SetError(");
                                                ws.EvaluateWrite("cmb" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                ws.Write(",\"\");\r\n");
                                                ws.Write("\t\t\t}\r\n");
                                                break;
                                        }
                                    }
                                    ws.Write("\r\n\r\n");
                                    ws.Write("\r\n");
                                }
                            }
                        }
                    }
                }
                // The generated method reaches true only after every emitted check has passed. A
                // report with no checkable filters always validates.
                ws.Write("\t\t\treturn true;\r\n");
                ws.Write("\r\n");
                ws.Write("\t\t}\r\n");
                ws.Write("\t\t  \r\n");
                #endregion

                #region RadioButton Checked Changed
                // Each handler sets type only when its radio becomes checked. The CheckedChanged
                // of the radio losing its check leaves type alone, so type always names the
                // checked radio.
                ws.Write("\t  private void radT_CheckedChanged(object sender, EventArgs e)\r\n");
                ws.Write("    {\r\n");
                ws.Write("\r\n");
                ws.Write("\t\tif (radT.Checked)\r\n");
                ws.Write("\t\t{\r\n");
                ws.Write("\t\t    type = \"Tabular\";\r\n");
                ws.Write("\t\t}\r\n");
                ws.Write("    }\r\n");
                ws.Write("     private void radC_CheckedChanged(object sender, EventArgs e)\r\n");
                ws.Write("    {\r\n");
                ws.Write("\r\n");
                ws.Write("\t\tif (radC.Checked)\r\n");
                ws.Write("\t\t{\r\n");
                ws.Write("\t\t    type = \"Chart\";\r\n");
                ws.Write("\t\t}\r\n");
                ws.Write("    }\r\n");
                ws.Write("     private void radH_CheckedChanged(object sender, EventArgs e)\r\n");
                ws.Write("    {\r\n");
                ws.Write("\r\n");
                ws.Write("\t\tif (radH.Checked)\r\n");
                ws.Write("\t\t{\r\n");
                ws.Write("\t\t    type = \"Histogram\";\r\n");
                ws.Write("\t\t}\r\n");
                ws.Write("    }\r\n");
                ws.Write("     private void radCa_CheckedChanged(object sender, EventArgs e)\r\n");
                ws.Write("    {\r\n");
                ws.Write("\r\n");
                ws.Write("\t\tif (radCa.Checked)\r\n");
                ws.Write("\t\t{\r\n");
                ws.Write("\t\t    type = \"Card\";\r\n");
                ws.Write("\t\t}\r\n");
                ws.Write("    }\r\n");
                #endregion

                #region frm_FormClosed
                // Search forms opened from label clicks subscribe this method to their Closed
                // event, so the report form comes back to the front when the search form closes.
                ws.Write("\tvoid frm_FormClosed(object sender, EventArgs e)\r\n");
                ws.Write("\t{\r\n");
                ws.Write("\t\tthis.BringToFront();\r\n");
                ws.Write("\t}\r\n");
                #endregion

                #region ReportForm_Paint
                // The Paint handler fills the whole form with a horizontal gradient from x 0 to
                // the form width.
                ws.Write("     private void ");
                ws.EvaluateWrite(SysDic.Reports[i].Name);
                ws.Write("_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n");
                ws.Write("\t\t{\r\n");
                // The two theme colors are swapped between directions. Right-to-left starts the
                // gradient at FrmColor1 on the left, and left-to-right starts at FrmColor2, which
                // mirrors the gradient.
                if (SystemDictionary.Internationalization.RightToLeft == 1)
                {
                    ws.Write("\r\n           LinearGradientBrush GBrush = new LinearGradientBrush(\r\n");
                    ws.Write("\t\t\t\tnew Point(0, 0),\r\n");
                    ws.Write("\t\t\t\tnew Point(this.Width, 0), Theme.FrmColor1 ,Theme.FrmColor2);");
                }
                else
                {
                    ws.Write("\r\n\t\tLinearGradientBrush GBrush = new LinearGradientBrush(\r\n");
                    ws.Write("\t\t\t\tnew Point(0, 0),\r\n");
                    ws.Write("\t\t\t\tnew Point(this.Width, 0),Theme.FrmColor2, Theme.FrmColor1);\r\n");
                }

                ws.Write("\r\n\t\t\t\r\n");
                // The rectangle covers the full Width and Height of the form.
                ws.Write("\t\t\tRectangle rect = new Rectangle(0,0,this.Width,this.Height);\r\n");
                ws.Write("\t\t\t// Fill with gradient\r\n");
                ws.Write("\t\t\te.Graphics.FillRectangle(GBrush, rect);\r\n");
                ws.Write("\t\t\r\n");
                ws.Write("\t\t}\r\n");
                #endregion

                #region fields labels
                // Handler walk: it emits the lbl Click methods that the layout walk subscribed,
                // using the same view tests so every subscription has a method.
                for (int i1 = 0; i1 < SysDic.Reports[i].Filters.Count; i1++)
                {
                    for (int i2 = 0; i2 < SysDic.BizEntities.Count; i2++)
                    {
                        if (SysDic.BizEntities[i2].Name == SysDic.Reports[i].Filters[i1].BizEntity)
                        {
                            for (int i3 = 0; i3 < SysDic.BizEntities[i2].Fields.Count; i3++)
                            {
                                if (SysDic.BizEntities[i2].Fields[i3].Name == SysDic.Reports[i].Filters[i1].BizField)
                                {
                                    // A MainField filter gets a handler built from its entity's
                                    // first "Search" or "Structure" view. This test does not look
                                    // at IsRelational or DataType.
                                    if (SysDic.BizEntities[i2].MainField != null)
                                    {
                                        if (SysDic.BizEntities[i2].MainField.Name == SysDic.Reports[i].Filters[i1].BizField)
                                        {
                                            for (int i4 = 0; i4 < SysDic.BizEntities[i2].Views.Count; i4++)
                                            {
                                                if (SysDic.BizEntities[i2].Views[i4].Type == "Search" |
                                                    SysDic.BizEntities[i2].Views[i4].Type == "Structure")
                                                {
                                                    ws.Write("\r\n\tprivate void ");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write("_Click(object sender, System.EventArgs e)\r\n");
                                                    ws.Write("\t{\r\n");
                                                    ws.Write("\r\n\t\t");
                                                    // The search form class name is the view's Form.Name
                                                    // with "Search" appended, and the generated code
                                                    // creates it with a parameterless constructor.
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Views[i4].Form.Name);
                                                    ws.Write("Search frm = new ");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Views[i4].Form.Name);
                                                    ws.Write("Search();\r\n");
                                                    ws.Write("\t\tfrm.Closed += new EventHandler(frm_FormClosed);\r\n");
                                                    ws.Write("\t\t((");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Views[i4].Form.Name);
                                                    // The search form is opened in "SelectMode", shares
                                                    // this form's MDI parent and receives the filter's
                                                    // combo box through Tag.
                                                    ws.Write("Search) frm).Flag = \"SelectMode\";\r\n");
                                                    ws.Write("\t\tfrm.MdiParent = this.MdiParent;\r\n");
                                                    ws.Write("\t\tfrm.Tag = this.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                    ws.Write(";\r\n");
                                                    ws.Write("\t\tfrm.Show();\r\n");
                                                    ws.Write("\t}\r\n");
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    ws.Write("\r\n\r\n");
                                    // A LookUp filter gets its handler from the related entity's
                                    // first "Search" or "Structure" view. This matches the view
                                    // that the layout walk used to subscribe the label's Click.
                                    if (SysDic.BizEntities[i2].Fields[i3].IsRelational == true)
                                    {
                                        switch (SysDic.BizEntities[i2].Fields[i3].RelationType)
                                        {
                                            case "LookUp":
                                                for (int i4 = 0; i4 < SysDic.BizEntities[i2].Fields[i3].RelatedBizEntity.Views.Count; i4++)
                                                {
                                                    if (SysDic.BizEntities[i2].Fields[i3].RelatedBizEntity.Views[i4].Type == "Search"
                                                        || SysDic.BizEntities[i2].Fields[i3].RelatedBizEntity.Views[i4].Type == "Structure")
                                                    {
                                                        ws.Write("\r\n\tprivate void ");
                                                        ws.EvaluateWrite("lbl" + SysDic.BizEntities[i2].Fields[i3].Name);
                                                        ws.Write("_Click(object sender, System.EventArgs e)\r\n");
                                                        ws.Write("\t{\r\n");
                                                        ws.Write("\r\n\t\t");
                                                        ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].RelatedBizEntity.Views[i4].Form.Name);
                                                        ws.Write("Search frm = new ");
                                                        ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].RelatedBizEntity.Views[i4].Form.Name);
                                                        ws.Write("Search();\r\n");
                                                        ws.Write("\t\tfrm.Closed += new EventHandler(frm_FormClosed);\r\n");
                                                        ws.Write("\t\t((");
                                                        ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].RelatedBizEntity.Views[i4].Form.Name);
                                                        ws.Write("Search) frm).Flag = \"SelectMode\";\r\n");
                                                        ws.Write("\t\tfrm.MdiParent = this.MdiParent;\r\n");
                                                        ws.Write("\t\tfrm.Tag = this.cmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[i2].Fields[i3].Name);
                                                        ws.Write(";\r\n");
                                                        ws.Write("\t\tfrm.Show();\r\n");
                                                        ws.Write("\t}\r\n");
                                                        break;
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
                #endregion

                #region Click Event
                // cmdClose_Click is the only generated way to close the form, since the control
                // box is turned off.
                ws.Write("\r\n      private void cmdClose_Click(object sender, System.EventArgs e)\r\n");
                ws.Write("        {\r\n");
                ws.Write("            this.Close();\r\n");
                ws.Write("        }\r\n");
                ws.Write("\r\n");
                // These two braces close the generated class and the WinUI namespace, completing
                // the file's text.
                ws.Write("\t}\r\n");
                ws.Write("}\r\n");
                #endregion

                // Close is called once per report, after all of that report's text has been
                // written, before the loop moves to the next report.
                ws.Close();
            }
        }
    }
}
