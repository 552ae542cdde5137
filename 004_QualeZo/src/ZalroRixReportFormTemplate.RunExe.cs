/*
 * Builds C# source text for one Windows Forms report-filter dialog per entry in SysDic.Reports and
 * hands the text to an EXEWorkSpace. For each report it emits the using lines, the field
 * declarations, the constructor and Dispose, InitializeComponent, and the Load, print, validation,
 * radio, paint, click and close handlers. Each part is written by its own pass over the report's
 * filters. Every pass resolves a filter the same way: the entity is matched by name, then the
 * field, then the field's relation type or data type. The passes share the counters and the Start
 * flag declared at the top of RunExe. Control names built from a prefix plus the field name tie
 * the passes together, so each pass must choose the same cases.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;
using CodeModifierLib;
using System.Collections.Generic;
namespace QualeZo
{
    public partial class ZalroRixReportFormTemplate
    {
        /// <summary>
        /// Produces the source for every report and returns ws.OutputCode. If any step throws, it
        /// instead returns a three-item list holding a marker string, the exception message and the
        /// stack trace. Callers tell the two apart by the first element. A failure part-way through
        /// discards the output of every report already written. Any report still open in the
        /// workspace is also left without its Close call.
        /// </summary>
        public ArrayList RunExe()
        {
            // This counter has two jobs. In the declaration pass it counts filters that produce an
            // input control, and that count decides the grid through GetColRowNum. In the layout
            // pass it is the vertical slot within the current column. It is reset to 0 whenever a
            // column fills. Both passes depend on the resets at the start of each report and just
            // before layout begins.
            int controlCounter = 0;
            // Start is a scratch flag reused by several passes. In the print-argument and
            // report-variable passes it records that the current filter is the entity's main
            // field, which selects one of two emitted expressions. It is set back to false after
            // each filter so the result never carries over to the next filter.
            bool Start = false;

            // Despite its name, rowCounter picks the horizontal column: it is multiplied by 224 in
            // every X coordinate. It starts at 1 for left-to-right layouts and at NumRow for
            // right-to-left layouts. It moves by one each time controlCounter reaches NumCol.
            int rowCounter = 0;

            // A single workspace serves all reports. StartNewWorkSpace opens a unit per report,
            // Close ends it, and OutputCode is read once after the loop.
            EXEWorkSpace ws = new EXEWorkSpace();

            try
            {
                // Each report becomes its own unit named after the report. The report name is also
                // used as the class name, the constructor name, the Name property and the prefix
                // of the Load and Paint handlers. It must therefore be a valid C# identifier and
                // unique among the reports.
                for (int i = 0; i < SysDic.Reports.Count; i++)
                {
                    ws.StartNewWorkSpace(SysDic.Reports[i].Name + ".cs");
                    // Start is cleared when a new report begins so that nothing from the previous
                    // report affects the first filter.
                    Start = false;
                    // These using lines let the emitted code refer to GroupBox, Label, DataSet,
                    // CultureInfo, LinearGradientBrush and StiReport without qualification.
                    // BLProvider must supply the BL-prefixed business classes and BLReports that
                    // the handlers call. Theme and NavigationControls are also referenced, so the
                    // target project must define them.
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
                    // The form class is placed in the WinUI namespace and derives from Form. Its
                    // closing braces come at the very end, after cmdClose_Click.
                    ws.Write("namespace WinUI\r\n");
                    ws.Write("{\r\n");
                    ws.Write("\r\n");
                    ws.Write("\t/// <summary>\r\n");
                    ws.Write("\t/// Summary description for ");
                    ws.EvaluateWrite(SysDic.Reports[i].Name);
                    ws.Write("\r\n");
                    ws.Write("\t/// </summary>\r\n");
                    ws.Write("\tpublic class ");
                    ws.EvaluateWrite(SysDic.Reports[i].Name);
                    ws.Write(" : System.Windows.Forms.Form\r\n");
                    ws.Write("\t{\r\n");
                    {
                        // Both counters start at zero for each report. The declaration pass below
                        // counts the controls, and that count later sizes the grid, so it must not
                        // include earlier reports.
                        controlCounter = 0;
                        rowCounter = 0;

                        // This triple loop recurs in every later pass. For filter j it finds each
                        // entity whose Name equals the filter's BizEntity, then each of that
                        // entity's fields whose Name equals BizField. No loop breaks on a match,
                        // so duplicate entity names all contribute. A filter with no matching
                        // entity or field produces nothing in any pass. Its index j still counts
                        // toward RowCount and the form height.
                        for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                        {
                            for (int k = 0; k < SysDic.BizEntities.Count; k++)
                            {
                                if (SysDic.BizEntities[k].Name == SysDic.Reports[i].Filters[j].BizEntity)
                                {
                                    for (int l = 0; l < SysDic.BizEntities[k].Fields.Count; l++)
                                    {
                                        if (SysDic.BizEntities[k].Fields[l].Name == SysDic.Reports[i].Filters[j].BizField)
                                        {
                                            // Relational fields produce controls only when
                                            // RelationType is LookUp. Any other relation type
                                            // falls through the switch, and only the blank lines
                                            // below are written for it.
                                            if (SysDic.BizEntities[k].Fields[l].IsRelational)
                                            {
                                                switch (SysDic.BizEntities[k].Fields[l].RelationType)
                                                {
                                                    case "LookUp":
                                                        // A LookUp filter gets a combo box, a label and an
                                                        // error provider. Each is named by a fixed prefix
                                                        // plus the bare field name. The entity name is not
                                                        // part of the member name, so two filters on fields
                                                        // with the same name would declare the same member
                                                        // twice. Field names must differ among one report's
                                                        // filters.
                                                        ws.Write("\r\n\t\tprivate System.Windows.Forms.ComboBox cmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(";\r\n");
                                                        ws.Write("\t\tprivate System.Windows.Forms.Label lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(";\r\n");
                                                        ws.Write("\t\tprivate System.Windows.Forms.ErrorProvider err");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(";\r\n");
                                                        // The counter advances once per filter, not once per
                                                        // declared control. The grid counts filters, and
                                                        // each filter's label and input share a slot.
                                                        ++controlCounter;
                                                        break;
                                                }
                                            }
                                            else
                                                switch (SysDic.BizEntities[k].Fields[l].DataType)
                                                {
                                                    // String and all numeric types use the same
                                                    // combo-box trio as a lookup. Their list is filled
                                                    // in the Load handler from a BL call rather than
                                                    // typed freely.
                                                    case "String":
                                                    case "Integer":
                                                    case "Float":
                                                    case "SmallInteger":
                                                    case "BigInteger":
                                                        ws.Write("\r\n        private System.Windows.Forms.ComboBox cmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(";\r\n");
                                                        ws.Write("\t\tprivate System.Windows.Forms.Label lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(";\r\n");
                                                        ws.Write("\t\tprivate System.Windows.Forms.ErrorProvider err");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(";\r\n");
                                                        ++controlCounter;
                                                        break;
                                                    // A bit field gets only a check box. Its own Text
                                                    // carries the caption, so no label is declared. With
                                                    // no error provider it is also left out of
                                                    // CheckValidatation.
                                                    case "bit":
                                                        ws.Write("\r\n\t\tprivate System.Windows.Forms.CheckBox chk");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(";\r\n");
                                                        ++controlCounter;
                                                        break;
                                                    // All three date and time types share one
                                                    // DateTimePicker and a label. They differ only in
                                                    // the CustomFormat and the print format chosen
                                                    // later. No error provider is declared, so these
                                                    // filters are not validated.
                                                    case "DateTime":
                                                    case "Date":
                                                    case "Time":
                                                        ws.Write("\r\n\t\tprivate System.Windows.Forms.DateTimePicker dt");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(";\r\n");
                                                        ws.Write("\t\tprivate System.Windows.Forms.Label lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(";\r\n");
                                                        ++controlCounter;
                                                        break;
                                                    // An Image filter declares a picture box, a button
                                                    // and a string member holding the chosen file path.
                                                    // The counter is not advanced here, so Image filters
                                                    // take no slot in the grid.
                                                    case "Image":
                                                        ws.Write("\r\n\t\tprivate System.Windows.Forms.PictureBox img");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(";\r\n");
                                                        ws.Write("\t\tprivate System.Windows.Forms.Button imgCmd");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(";\r\n");
                                                        ws.Write("\t\tprivate string ");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name + "ImageFile");
                                                        ws.Write(";\r\n");
                                                        break;
                                                }

                                            // These blank lines follow every matched field,
                                            // including fields whose type or relation matched no
                                            // case above.
                                            ws.Write("\r\n\r\n");
                                        }
                                    }
                                }
                            }
                        }
                    }//fields and labels declaration
							
						
					// Every form gets these fixed members whatever its filters are. The print and
					// close buttons, the header, two group boxes, four radio buttons, the filter
					// table and three plain labels are all referenced by name in later passes.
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
                    // The type field holds the chosen report style. It starts as Tabular, and the
                    // Load handler and the four CheckedChanged handlers change it. The print
                    // handler compares it with four literal strings to choose which layout file to
                    // load.
                    ws.Write("        private string type= \"Tabular\";\r\n");
                    ws.Write("        \r\n");

                    // for controls locations :
                    int[] colrow = GetColRowNum(controlCounter);

                    // From GetColRowNum's result, element 0 becomes NumCol, the number of vertical
                    // slots before the layout wraps to a new column. Element 1 becomes NumRow, the
                    // starting column for right-to-left forms.
                    int NumCol = colrow[0];
                    int NumRow = colrow[1];

                    // Horizontal offsets for left-to-right layouts. inputShift shifts inputs right and
                    // labelShift shifts labels left. For example, in the first left-to-right column an
                    // input lands at X = 40 + 88 = 128 and its label at X = 168 - 128 = 40.
                    int inputShift = 0;
                    int labelShift = 0;
                    // For right-to-left forms both shifts are zero and rowCounter starts at the
                    // last column and counts down. With NumRow = 2, the first column's inputs land
                    // at X = 40 + (2 - 1) * 224 = 264 and their labels at 168 + 224 = 392, to the
                    // right of the input. After a wrap rowCounter is 1, giving 40 and 168.
                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                    {
                        inputShift = 0; labelShift = 0;
                        rowCounter = NumRow;
                    }
                    else
                    {
                        inputShift = 88; labelShift = 128;
                        rowCounter = 1;
                    }
                    // The layout pass reuses controlCounter as a slot index. It must restart at 0
                    // here, because the declaration pass left it holding the total control count.
                    controlCounter = 0;
                    Start = false;

					// The components container is only ever disposed in the emitted Dispose. The
					// emitted code never assigns it, so it stays null.
					ws.Write("\r\n\t\t/// <summary>\r\n");
                    ws.Write("\t\t/// Required designer variable.\r\n");
                    ws.Write("\t\t/// </summary>\r\n");
                    ws.Write("\t\tprivate System.ComponentModel.Container components = null;\r\n");
                    ws.Write("\r\n");
                    ws.Write("\t\tpublic ");
                    ws.EvaluateWrite(SysDic.Reports[i].Name);
                    ws.Write("()\r\n");
                    // Inside the constructor, InitializeComponent must run before the two header
                    // lines. It creates navigationHeader and assigns this.Text from the report's
                    // DisplayName, which the header label then copies. Swapping that order would
                    // dereference a null header.
                    ws.Write("\t\t{\r\n");
                    ws.Write("\t\t\t//\r\n");
                    ws.Write("\t\t\t// Required for Windows Form Designer support\r\n");
                    ws.Write("\t\t\t//\r\n");
                    ws.Write("\t\t\tInitializeComponent();\r\n");
                    ws.Write("\t\t\tthis.navigationHeader.MainForm = this;\r\n");
                    ws.Write("\t\t    this.navigationHeader.label.Text = this.Text;\r\n");
                    ws.Write("\t\t\t//\r\n");
                    ws.Write("\t\t\t// TODO: Add any constructor code after InitializeComponent call\r\n");
                    ws.Write("\t\t\t//\r\n");
                    ws.Write("\t\t}\r\n");
                    ws.Write("\r\n");
                    ws.Write("\t\t/// <summary>\r\n");
                    ws.Write("\t\t/// Clean up any resources being used.\r\n");
                    ws.Write("\t\t/// </summary>\r\n");
                    // The emitted Dispose disposes the container only when called with disposing
                    // true and then defers to Form.Dispose.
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
                    // This region is closed, together with InitializeComponent, by the brace and
                    // endregion written after the final ResumeLayout calls.
                    ws.Write("\t\t#region Windows Form Designer generated code\r\n");
                    ws.Write("\t\t/// <summary>\r\n");
                    ws.Write("\t\t/// Required method for Designer support - do not modify\r\n");
                    ws.Write("\t\t/// the contents of this method with the code editor.\r\n");
                    ws.Write("\t\t/// </summary>\r\n");
                    ws.Write("\t\tprivate void InitializeComponent()\r\n");
                    ws.Write("\t\t{\r\n");

                    {
                        // This instantiation pass must mirror the declaration pass case for case.
                        // Every member declared there is created here. A member declared but not
                        // created would still be null when its properties are set further down in
                        // InitializeComponent.
                        for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                        {
                            for (int k = 0; k < SysDic.BizEntities.Count; k++)
                            {
                                if (SysDic.BizEntities[k].Name == SysDic.Reports[i].Filters[j].BizEntity)
                                {
                                    for (int l = 0; l < SysDic.BizEntities[k].Fields.Count; l++)
                                    {
                                        if (SysDic.BizEntities[k].Fields[l].Name == SysDic.Reports[i].Filters[j].BizField)
                                        {
                                            ws.Write("//|| SysDic.Reports[i].Filters[j].BizField  == \"ID\"){\r\n");
                                            if (SysDic.BizEntities[k].Fields[l].IsRelational)
                                            {
                                                switch (SysDic.BizEntities[k].Fields[l].RelationType)
                                                {
                                                    case "LookUp":
                                                        // The LookUp trio is created under the same names
                                                        // used in the declarations. The label and error
                                                        // provider names take the same prefixes as in the
                                                        // validation and print passes.
                                                        ws.Write("\r\n\t\tthis.cmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write("= new System.Windows.Forms.ComboBox();\r\n");
                                                        ws.Write("\t\tthis.lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write("=new System.Windows.Forms.Label();\r\n");
                                                        ws.Write("\t\tthis.err");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write("=new System.Windows.Forms.ErrorProvider();\r\n");
                                                        break;
                                                }
                                            }
                                            else
                                                switch (SysDic.BizEntities[k].Fields[l].DataType)
                                                {
                                                    case "String":
                                                    case "Integer":
                                                    case "Float":
                                                    case "SmallInteger":
                                                    case "BigInteger":
                                                        // String and numeric filters create the same three
                                                        // control types as a lookup. From here on, the two
                                                        // cases differ only in how the list is loaded and
                                                        // read.
                                                        ws.Write("\r\n        this.cmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write("= new System.Windows.Forms.ComboBox();\r\n");
                                                        ws.Write("\t\tthis.lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write("=new System.Windows.Forms.Label();\r\n");
                                                        ws.Write("\t\tthis.err");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write("=new System.Windows.Forms.ErrorProvider();\r\n");
                                                        break;
                                                    case "bit":
                                                        // Only the check box is created for a bit field,
                                                        // matching its single declaration.
                                                        ws.Write("\r\n\t\tthis.chk");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(" =new System.Windows.Forms.CheckBox();\r\n");
                                                        break;
                                                    case "DateTime":
                                                    case "Date":
                                                    case "Time":
                                                        // One picker and one label are created per date or
                                                        // time filter. The picker is later formatted
                                                        // according to the field's exact DataType.
                                                        ws.Write("\r\n\t\tthis.dt");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(" = new System.Windows.Forms.DateTimePicker();\r\n");
                                                        ws.Write("\t\tthis.lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(" = new System.Windows.Forms.Label();\r\n");
                                                        break;
                                                    // Image fields are declared above and instantiated
                                                    // here. No layout is emitted for them in the pass
                                                    // below. Apart from those, the only other place that
                                                    // handles them is the image button click handler
                                                    // written after InitializeComponent.
                                                    case "Image":
                                                        ws.Write("\r\n      \tthis.");
                                                        ws.EvaluateWrite("img" + SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(" = new System.Windows.Forms.PictureBox();\r\n");
                                                        ws.Write("\t\tthis.");
                                                        ws.EvaluateWrite("imgCmd" + SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(" = new System.Windows.Forms.Button();\r\n");
                                                        break;
                                                }
                                        }
                                    }
                                }
                            }
                        }
                    }
                        

                    // The fixed controls are created here. SuspendLayout is written for groupBox0,
                    // groupBox1 and tableLayoutPanel1. The matching ResumeLayout calls are written
                    // at the end of InitializeComponent, so the layout work from the many property
                    // assignments is deferred until then.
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
                    ws.Write("        this.groupBox0.SuspendLayout();\r\n");
                    ws.Write("        this.groupBox1.SuspendLayout();\r\n");
                    ws.Write("        this.tableLayoutPanel1.SuspendLayout();\r\n");
                    ws.Write("        //\r\n");
                    ws.Write("        // tableLayoutPanel1\r\n");
                    ws.Write("        //\r\n");
                    // The filter table has two columns. Column 0 holds labels and check boxes, and
                    // column 1 holds combo boxes and pickers. The table is docked to the top of
                    // its container, and AutoScroll lets it scroll when the rows exceed its
                    // height.
                    ws.Write("        this.tableLayoutPanel1.AutoScroll = true;\r\n");
                    ws.Write("        this.tableLayoutPanel1.ColumnCount = 2;\r\n");
                    ws.Write("        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());\r\n");
                    ws.Write("        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());\r\n");
                    ws.Write("        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;\r\n");
                    ws.Write("        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);\r\n");
                    ws.Write("        this.tableLayoutPanel1.Name = \"tableLayoutPanel1\";\r\n");
                    ws.Write("        ");
                    // RowCount equals the number of filters, with a minimum of 1. A report with 4
                    // filters gets RowCount = 4 here and four RowStyles below. A report with no
                    // filters gets one row.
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
                    // These size and tab values are only starting values. A later statement in the
                    // same emitted InitializeComponent sets the table to 502 wide and 27 pixels
                    // per filter, and the later assignment wins.
                    ws.Write("\r\n        this.tableLayoutPanel1.Size = new System.Drawing.Size(397, 32);\r\n");
                    ws.Write("        this.tableLayoutPanel1.TabIndex = 12;\r\n");
                    ws.Write("         ");
                    // With RightToLeft set on the table, its columns are mirrored, so column 0
                    // (the labels) appears on the right.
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
                    // One default RowStyle is added per filter so that every row index j used in
                    // Controls.Add below has a style, matching RowCount.
                    for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                    {
                        ws.Write("\r\n\t\tthis.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());\r\n");
                        ws.Write("\t\t");
                    }
                    
                    // This layout pass sets the location, size, docking and direction of every
                    // filter control and places it in the table. The table row is the filter index
                    // j, not a counter. A filter that matched nothing leaves its row empty, and
                    // the next filter still lands in row j.
                    for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                    {
                        for (int k = 0; k < SysDic.BizEntities.Count; k++)
                        {
                            if (SysDic.BizEntities[k].Name == SysDic.Reports[i].Filters[j].BizEntity)
                            {
                                for (int l = 0; l < SysDic.BizEntities[k].Fields.Count; l++)
                                {
                                    if (SysDic.BizEntities[k].Fields[l].Name == SysDic.Reports[i].Filters[j].BizField)
                                    {
                                        if (SysDic.BizEntities[k].Fields[l].IsRelational)
                                        {
                                            switch (SysDic.BizEntities[k].Fields[l].RelationType)
                                            {
                                                case "LookUp":
                                                    ws.Write("\r\n\t\t//\r\n");
                                                    ws.Write("\t\t//cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("\r\n\t\t//\r\n");
                                                    // LookUp layout starts with the combo box. The X and
                                                    // Y values written here follow the formulas in the
                                                    // comment below.
                                                    ws.Write("\t\tthis.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Location = new System.Drawing.Point(");
                                                    // X = 40 + inputShift + (rowCounter - 1) * 224 and Y = 48
                                                    // + (controlCounter + 1) * 32. For left-to-right,
                                                    // the first filter gets (128, 80), the second (128,
                                                    // 112), and after wrapping to the second column
                                                    // (352, 80). These locations are written but the
                                                    // controls are also docked inside the table panel,
                                                    // which then decides their final position.
                                                    ws.EvaluateWrite(40 + inputShift + ((rowCounter - 1) * 224));
                                                    ws.Write(",");
                                                    ws.EvaluateWrite(48 + ((controlCounter + 1) * 32));
                                                    ws.Write(");\r\n");
                                                    // The Name property repeats the member name.
                                                    // Designer tooling and any lookup by name see the
                                                    // same identifier as the field.
                                                    ws.Write("\t\tthis.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Name= \"cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("\";\r\n");
                                                    // Inputs are 170 by 20 pixels and labels 125 by 20.
                                                    // The 224-pixel column step leaves room for one
                                                    // label plus one input side by side.
                                                    ws.Write("\t\tthis.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Size=new System.Drawing.Size(170, 20);\r\n");
                                                    ws.Write("\t\tthis.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".TabIndex= ");
                                                    ws.EvaluateWrite(k);
                                                    ws.Write(";\r\n");
                                                    ws.Write("\t\tthis.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Text = \"\";\r\n");
                                                    // Docked Left inside its table cell, the combo keeps
                                                    // its 170-pixel width and fills the cell's height.
                                                    // Its Location is then decided by the table, not by
                                                    // the coordinates above.
                                                    ws.Write("        this.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Dock = System.Windows.Forms.DockStyle.Left;\r\n");
                                                    // DropDown style lets the user type. SuggestAppend
                                                    // completes against the loaded items only. Typed
                                                    // text that matches no item leaves SelectedIndex at
                                                    // -1, which CheckValidatation then passes to the
                                                    // validation call for this filter.
                                                    ws.Write("    \tthis.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".DropDownStyle = ComboBoxStyle.DropDown ;\r\n");
                                                    ws.Write("        this.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".AutoCompleteMode = AutoCompleteMode.SuggestAppend;\r\n");
                                                    ws.Write("        this.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".AutoCompleteSource = AutoCompleteSource.ListItems;\r\n");
                                                    // The open list is capped at 130 pixels tall. Longer
                                                    // lists scroll instead of growing the drop-down.
                                                    ws.Write("        this.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".DropDownHeight = 130;\r\n");
                                                    // In both branches the Anchor line is written as a
                                                    // comment in the emitted code, so only RightToLeft
                                                    // takes effect. Docking inside the table controls
                                                    // the position.
                                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                    {
                                                        ws.Write("\r\n\t\t//this.cmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                                                        ws.Write("\t\tthis.cmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                                                    }
                                                    else
                                                    {
                                                        ws.Write("\r\n\t\tthis.cmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                        ws.Write("\t\t//this.cmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                                                    }
                                                    // The label's caption comes from the filter's
                                                    // DisplayName, not from the field name, so a report
                                                    // can label the same field its own way. The caption
                                                    // is placed between quotes without escaping, so it
                                                    // must not contain a double quote or backslash.
                                                    ws.Write("\r\n\t\t//\r\n");
                                                    ws.Write("\t\t// ");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("\r\n\t\t//\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".BackColor = System.Drawing.Color.Transparent;\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".ForeColor = Theme.FrmForeD;\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Location = new System.Drawing.Point(");
                                                    // Label X = 168 - labelShift + (rowCounter - 1) * 224, at
                                                    // the same Y as its input. For left-to-right this is
                                                    // 40, i.e. 88 pixels left of the input at 128.
                                                    ws.EvaluateWrite(168 - labelShift + ((rowCounter - 1) * 224));
                                                    ws.Write(",");
                                                    ws.EvaluateWrite(48 + ((controlCounter + 1) * 32));
                                                    ws.Write(");\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Name = \"lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("\";\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Size = new System.Drawing.Size(125, 20);\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".TabIndex = 0;\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Text = \"");
                                                    ws.EvaluateWrite(SysDic.Reports[i].Filters[j].DisplayName);
                                                    ws.Write("\";\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
                                                    // Unlike the combo box, the label gets a live Anchor
                                                    // in both branches. It hugs the right edge of its
                                                    // cell for right-to-left forms and the left edge
                                                    // otherwise.
                                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                    {
                                                        ws.Write("\r\n\t\tthis.lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                                                        ws.Write("\t\tthis.lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                                                    }
                                                    else
                                                    {
                                                        ws.Write("\r\n\t\tthis.lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                        ws.Write("\t\tthis.lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                                                    }
                                                    // The label becomes a link when the related entity
                                                    // has a Search or Structure view. The first such
                                                    // view ends the loop, so the Click subscription is
                                                    // written at most once. The later handler pass walks
                                                    // the same views with the same test, so the
                                                    // subscribed method is always emitted. The underline
                                                    // font set here follows the regular one, and this
                                                    // later assignment wins.
                                                    for (int viewIndex = 0; viewIndex < SysDic.BizEntities[k].Fields[l].RelatedBizEntity.Views.Count; viewIndex++)
                                                    {
                                                        if (SysDic.BizEntities[k].Fields[l].RelatedBizEntity.Views[viewIndex].Type == "Search" || SysDic.BizEntities[k].Fields[l].RelatedBizEntity.Views[viewIndex].Type == "Structure")
                                                        {
                                                            ws.Write("\r\n\t     this.");
                                                            ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                            ws.Write(".Click += new System.EventHandler(this.");
                                                            ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                            ws.Write("_Click);\r\n");
                                                            ws.Write("\t     this.");
                                                            ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                            ws.Write(".Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));\r\n");
                                                            ws.Write("         this.");
                                                            ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                            ws.Write(".ForeColor = System.Drawing.SystemColors.HotTrack;\r\n");
                                                            break;
                                                        }
                                                    }//for search view
                                                    // The error provider is bound to the form so that
                                                    // SetError in CheckValidatation can show its icon
                                                    // next to the combo box.
                                                    ws.Write("\r\n  \t\t//\r\n");
                                                    ws.Write("\t\t//this.");
                                                    ws.EvaluateWrite("err" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("\r\n\t\t//\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("err" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".ContainerControl = this;\r\n");
                                                    // The label goes into column 0 and the combo into
                                                    // column 1, both in row j. Each filter therefore
                                                    // occupies exactly one table row.
                                                    ws.Write("\t\tthis.tableLayoutPanel1.Controls.Add(this.lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(", 0, ");
                                                    ws.EvaluateWrite(j);
                                                    ws.Write(");\r\n");
                                                    ws.Write("        this.tableLayoutPanel1.Controls.Add(this.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(", 1, ");
                                                    ws.EvaluateWrite(j);
                                                    ws.Write(");\r\n");
                                                    // After each placed filter the slot advances. When
                                                    // it reaches NumCol the slot resets and the column
                                                    // moves: rowCounter increases for left-to-right
                                                    // forms, adding 224 to X, and decreases for
                                                    // right-to-left forms. With NumCol = 3, the fourth
                                                    // filter starts a new column at the top slot.
                                                    controlCounter++;
                                                    if (controlCounter >= NumCol)
                                                    {
                                                        controlCounter = 0;
                                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                            rowCounter--;
                                                        else
                                                            rowCounter++;
                                                    }
                                                    break;
                                            }
                                        }
                                        else
                                            switch (SysDic.BizEntities[k].Fields[l].DataType)
                                            {
                                                case "String":
                                                case "Integer":
                                                case "Float":
                                                case "SmallInteger":
                                                case "BigInteger":
                                                    ws.Write("\r\n        //\r\n");
                                                    ws.Write("\t\t//cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("\r\n\t\t//\r\n");
                                                    // String and numeric filters use the same location
                                                    // formulas as lookups. Their statements come in a
                                                    // different order: the combo is docked and added to
                                                    // column 1 before the label section is written.
                                                    ws.Write("\t\tthis.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Location = new System.Drawing.Point(");
                                                    ws.EvaluateWrite(40 + inputShift + ((rowCounter - 1) * 224));
                                                    ws.Write(",");
                                                    ws.EvaluateWrite(48 + ((controlCounter + 1) * 32));
                                                    ws.Write(");\r\n");
                                                    ws.Write("\t\tthis.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Name= \"cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("\";\r\n");
                                                    ws.Write("\t\tthis.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Size=new System.Drawing.Size(170, 20);\r\n");
                                                    ws.Write("\t\tthis.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".TabIndex= ");
                                                    ws.EvaluateWrite(k);
                                                    ws.Write(";\r\n");
                                                    ws.Write("\t\tthis.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Text = \"\";\r\n");
                                                    ws.Write("\t\tthis.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".DropDownStyle = ComboBoxStyle.DropDown ;\r\n");
                                                    ws.Write("        this.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".AutoCompleteMode = AutoCompleteMode.SuggestAppend;\r\n");
                                                    ws.Write("        this.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".AutoCompleteSource = AutoCompleteSource.ListItems;\r\n");
                                                    ws.Write("        this.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".DropDownHeight = 130;\r\n");
                                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                    {
                                                        ws.Write("\r\n\t\t//this.cmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                                                        ws.Write("\t\tthis.cmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                                                    }
                                                    else
                                                    {
                                                        ws.Write("\r\n\t\tthis.cmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                        ws.Write("\t\t//this.cmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                                                    }
                                                    

                                                    // Docking comes after the RightToLeft lines. As with
                                                    // lookups, the table cell, not the Location above,
                                                    // decides the final position.
                                                    ws.Write("\r\n        this.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Dock = System.Windows.Forms.DockStyle.Left;\r\n");
                                                    ws.Write("        this.tableLayoutPanel1.Controls.Add(this.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(", 1, ");
                                                    ws.EvaluateWrite(j);
                                                    ws.Write(");\r\n");
                                                    ws.Write("\t\t//\r\n");
                                                    ws.Write("\t\t// ");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("\r\n\t\t//\r\n");
                                                    // Both branches write this label's Anchor as a
                                                    // comment. The label's RightToLeft value written
                                                    // later in this case follows the branch's value, and
                                                    // that later assignment is the one that takes
                                                    // effect.
                                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                    {
                                                        ws.Write("\r\n\t\t//this.lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                                                        ws.Write("\t\tthis.lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                                                    }
                                                    else
                                                    {
                                                        ws.Write("\r\n\t\tthis.lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                        ws.Write("\t\t//this.lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                                                    }
                                                    ws.Write("\r\n\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".BackColor = System.Drawing.Color.Transparent;\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".ForeColor = Theme.FrmForeD;\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Location = new System.Drawing.Point(");
                                                    ws.EvaluateWrite(168 - labelShift + ((rowCounter - 1) * 224));
                                                    ws.Write(",");
                                                    ws.EvaluateWrite(48 + ((controlCounter + 1) * 32));
                                                    ws.Write(");\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Name = \"lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("\";\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Size = new System.Drawing.Size(125, 20);\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".TabIndex = 0;\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Text = \"");
                                                    ws.EvaluateWrite(SysDic.Reports[i].Filters[j].DisplayName);
                                                    ws.Write("\";\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
                                                    // The label becomes clickable only for the entity's
                                                    // main field, and only if the entity has a Search or
                                                    // Structure view. The first such view ends the loop.
                                                    // The handler pass near the end of the file uses
                                                    // this exact condition and order, so a subscription
                                                    // here always has a matching method. Unlike lookups,
                                                    // no underline font is applied.
                                                    if (SysDic.BizEntities[k].MainField != null && SysDic.BizEntities[k].MainField.Name == SysDic.Reports[i].Filters[j].BizField)
                                                    {
                                                        for (int viewIndex = 0; viewIndex < SysDic.BizEntities[k].Views.Count; viewIndex++)
                                                        {
                                                            if (SysDic.BizEntities[k].Views[viewIndex].Type == "Search" || SysDic.BizEntities[k].Views[viewIndex].Type == "Structure")
                                                            {
                                                                ws.Write("\r\n\t     this.");
                                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                                ws.Write(".Click += new System.EventHandler(this.");
                                                                ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                                ws.Write("_Click);\r\n");
                                                                break;
                                                            }
                                                        }//for search view
                                                    }
                                                    // The string or numeric label is added to column 0
                                                    // of row j, after its combo box is already in column
                                                    // 1.
                                                    ws.Write("\r\n\t\tthis.tableLayoutPanel1.Controls.Add(this.lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(", 0, ");
                                                    ws.EvaluateWrite(j);
                                                    ws.Write(");\r\n");
                                                    ws.Write("  \t\t//\r\n");
                                                    ws.Write("\t\t//this.");
                                                    ws.EvaluateWrite("err" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("\r\n\t\t//\r\n");
                                                    // The provider is bound to the form here as well.
                                                    // The validation pass relies on err plus the field
                                                    // name existing for every string and numeric filter.
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("err" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".ContainerControl = this;\r\n");


                                                    // This case advances the slot and wraps columns
                                                    // exactly like the lookup case, so the two kinds
                                                    // interleave in one grid.
                                                    controlCounter++;
                                                    if (controlCounter >= NumCol)
                                                    {
                                                        controlCounter = 0;
                                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                            rowCounter--;
                                                        else
                                                            rowCounter++;
                                                    }

                                                    break;
                                                case "bit":
                                                    // A bit filter is placed with the input-side X
                                                    // formula but added to column 0, the label column,
                                                    // of row j. Column 1 of that row stays empty. Its
                                                    // Text is the filter's DisplayName, so the check box
                                                    // acts as its own caption.
                                                    ws.Write("\r\n\t\t//\r\n");
                                                    ws.Write("\t\t// chk");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("\r\n\t\t//\r\n");

                                                    
                                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                    {
                                                        ws.Write("\r\n\t\t//this.chk");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                                                        ws.Write("\t\tthis.chk");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                                                    }
                                                    else
                                                    {
                                                        ws.Write("\r\n\t\tthis.chk");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                        ws.Write("\t\t//this.chk");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                                                    }


                                                    ws.Write("\r\n\t\tthis.chk");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".BackColor = System.Drawing.Color.Transparent;\r\n");
                                                    ws.Write("\t\tthis.chk");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));\r\n");
                                                    ws.Write("\t\tthis.chk");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Location = new System.Drawing.Point(");
                                                    ws.EvaluateWrite(40 + inputShift + ((rowCounter - 1) * 224));
                                                    ws.Write(",");
                                                    ws.EvaluateWrite(48 + ((controlCounter + 1) * 32));
                                                    ws.Write(");\r\n");
                                                    ws.Write("\t\tthis.chk");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Name= \"chk");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("\";\r\n");
                                                    ws.Write("\t\tthis.chk");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Size=new System.Drawing.Size(170, 20);\r\n");
                                                    ws.Write("\t\tthis.chk");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".TabIndex= ");
                                                    ws.EvaluateWrite(k);
                                                    ws.Write(";\r\n");
                                                    ws.Write("\t\tthis.chk");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Text = \"");
                                                    ws.EvaluateWrite(SysDic.Reports[i].Filters[j].DisplayName);
                                                    ws.Write("\";\r\n");
                                                    ws.Write("\t\tthis.tableLayoutPanel1.Controls.Add(this.chk");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(", 0, ");
                                                    ws.EvaluateWrite(j);
                                                    ws.Write(");\r\n");
                                                    // The bit case takes a slot and wraps columns like
                                                    // the other inputs.
                                                    controlCounter++;
                                                    if (controlCounter >= NumCol)
                                                    {
                                                        controlCounter = 0;
                                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                            rowCounter--;
                                                        else
                                                            rowCounter++;
                                                    }
                                                    break;
                                                case "DateTime":
                                                case "Date":
                                                case "Time":
                                                    // The emitted header comment adds From to the name,
                                                    // but the member itself is dt plus the field name.
                                                    // Only the comment text differs from the names used
                                                    // in later passes.
                                                    ws.Write("\r\n\t\t//\r\n");
                                                    ws.Write("\t\t// dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("From\r\n");
                                                    ws.Write("\t\t//\r\n");
                                                    ws.Write("\t\tthis.dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Location = new System.Drawing.Point(");
                                                    ws.EvaluateWrite(40 + inputShift + ((rowCounter - 1) * 224));
                                                    ws.Write(",");
                                                    ws.EvaluateWrite(48 + ((controlCounter + 1) * 32));
                                                    ws.Write(");\r\n");
                                                    // The display format depends on the exact type.
                                                    // DateTime shows date and time, Date shows the date
                                                    // with day first, and Time shows the time only. This
                                                    // format affects only what the user sees. The print
                                                    // handler formats the picked value again with its
                                                    // own month-first patterns.
                                                    if (SysDic.BizEntities[k].Fields[l].DataType == "DateTime")
                                                    {
                                                        ws.Write("\r\n\t\tthis.dt");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".CustomFormat = \"dd/MM/yyyy HH:mm:ss tt\";\r\n");
                                                    }
                                                    else if (SysDic.BizEntities[k].Fields[l].DataType == "Date")
                                                    {
                                                        ws.Write("\r\n\t\tthis.dt");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".CustomFormat = \"dd/MM/yyyy\";\r\n");
                                                    }
                                                    else if (SysDic.BizEntities[k].Fields[l].DataType == "Time")
                                                    {
                                                        ws.Write("\r\n\t\tthis.dt");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".CustomFormat = \"HH:mm:ss tt\";\r\n");
                                                    }
                                                    // CustomFormat is used only once Format is Custom,
                                                    // so this line is what makes the picker show the
                                                    // patterns above.
                                                    ws.Write("\r\n\t\tthis.dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Format = System.Windows.Forms.DateTimePickerFormat.Custom;\r\n");
                                                    ws.Write("\t\tthis.dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Name= \"dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("\";\r\n");
                                                    ws.Write("\t\tthis.dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Size=new System.Drawing.Size(170, 20);\r\n");
                                                    ws.Write("\t\tthis.dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".TabIndex= ");
                                                    ws.EvaluateWrite(k);
                                                    ws.Write(";\r\n");
                                                    ws.Write("\t\tthis.dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Text = \"\";\r\n");
                                                    ws.Write("        this.dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Dock = System.Windows.Forms.DockStyle.Left;\r\n");
                                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                    {
                                                        ws.Write("\r\n\t\t//this.dt");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                                                        ws.Write("\t\tthis.dt");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                                                    }
                                                    else
                                                    {
                                                        ws.Write("\r\n\t\tthis.dt");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                        ws.Write("\t\t//this.dt");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");

                                                    }

                                                    ws.Write("\r\n\t\t//\r\n");
                                                    ws.Write("\t\t// ");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("From\r\n");
                                                    ws.Write("\t\t//\r\n");
                                                    // The date label gets a live Anchor on the side that
                                                    // matches the reading direction, like the lookup
                                                    // label.
                                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                    {
                                                        ws.Write("\r\n\t\tthis.lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                                                        ws.Write("\t\tthis.lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                                                    }
                                                    else
                                                    {
                                                        ws.Write("\r\n\t\tthis.lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                        ws.Write("\t\tthis.lbl");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");                                                     
                                                    }
                                                    ws.Write("\r\n\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".BackColor = System.Drawing.Color.Transparent;\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".ForeColor = Theme.FrmForeD;\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Font =new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Location = new System.Drawing.Point(");
                                                    ws.EvaluateWrite(168 - labelShift + ((rowCounter - 1) * 224));
                                                    ws.Write(",");
                                                    ws.EvaluateWrite(48 + ((controlCounter + 1) * 32));
                                                    ws.Write(");\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Name = \"lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("\";\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Size = new System.Drawing.Size(125, 20);\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".TabIndex = 0;\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Text = \"");
                                                    ws.EvaluateWrite(SysDic.Reports[i].Filters[j].DisplayName);
                                                    ws.Write("\";\r\n");
                                                    ws.Write("\t\tthis.");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
                                                    // The label goes into column 0 and the picker into
                                                    // column 1 of row j, then the slot advances and may
                                                    // wrap.
                                                    ws.Write("\t\tthis.tableLayoutPanel1.Controls.Add(this.lbl");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(", 0, ");
                                                    ws.EvaluateWrite(j);
                                                    ws.Write(");\r\n");
                                                    ws.Write("        this.tableLayoutPanel1.Controls.Add(this.dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(", 1, ");
                                                    ws.EvaluateWrite(j);
                                                    ws.Write(");\r\n");
                                                    controlCounter++;
                                                    if (controlCounter >= NumCol)
                                                    {
                                                        controlCounter = 0;
                                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                            rowCounter--;
                                                        else
                                                            rowCounter++;
                                                    }
                                                    break;
                                            }
                                    }
                                }
                            }
                        }
                    }//add fields
						
                        // label3, label1 and label2 have no Text assigned. They are docked top,
                        // left and right, with a thickness of 19 pixels, and occupy those edges of
                        // the form's client area.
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
                        ws.Write("      \r\n");
                        // The four report-style radio buttons go into groupBox1. Whether the box
                        // appears at all is decided when the form's controls are added further
                        // down.
                        ws.Write("        //\r\n");
                        ws.Write("        // groupBox1\r\n");
                        ws.Write("        //\r\n");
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
                        // The group caption and direction follow the language setting. The
                        // right-to-left caption is a fixed literal in that language.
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
                        ws.Write("        //\r\n");
                        ws.Write("        // radH\r\n");
                        ws.Write("        //\r\n");
                        // radH is checked when the report is a histogram. Positions mirror with
                        // the language. Left-to-right places Tabular at X 12, Chart at 82,
                        // Histogram at 180 and Card at 268. Right-to-left places Card at 12,
                        // Histogram at 82, Chart at 180 and Tabular at 268.
                        ws.Write("        this.radH.AutoSize = true;\r\n");
                        ws.Write("        this.radH.Name = \"radH\";\r\n");
                        if (SysDic.Reports[i].IsHistogram)
                            ws.Write("\r\n       this.radH.Checked = true;\r\n");
                        ws.Write("\r\n        this.radH.Size = new System.Drawing.Size(72, 17);\r\n");
                        ws.Write("        this.radH.TabIndex = 2;\r\n");
                        ws.Write("        this.radH.TabStop = true;\r\n");
                        // Each radio's CheckedChanged handler, emitted near the end of the class,
                        // writes its style into the type field when that radio becomes checked.
                        ws.Write("        this.radH.CheckedChanged += new System.EventHandler(this.radH_CheckedChanged);\r\n");
                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                        {

                            ws.Write("\r\n\t\t this.radH.Text = \"رســم بياني\";\r\n");
                            ws.Write("\t\t this.radH.Location = new System.Drawing.Point(82, 21);\r\n");
                        }
                        else
                        {
                            ws.Write("\r\n\t\t this.radH.Text = \"Histogram\";\r\n");
                            ws.Write("\t\t this.radH.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                            ws.Write("\t\t this.radH.Location = new System.Drawing.Point(180, 21);\r\n");
                        }

                        ws.Write("\r\n        this.radH.UseVisualStyleBackColor = true;\r\n");
                        ws.Write("        //\r\n");
                        ws.Write("        // radC\r\n");
                        ws.Write("        //\r\n");
                        ws.Write("        this.radC.AutoSize = true;\r\n");
                        // radC is checked when the report is a chart. Its Checked line is written
                        // before its Name, but both are set in the same InitializeComponent, so
                        // the order of these two has no effect.
                        if (SysDic.Reports[i].IsChart)
                            ws.Write("\r\n       this.radC.Checked = true;\r\n");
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
                        ws.Write("        //\r\n");
                        ws.Write("        // radT\r\n");
                        ws.Write("        //\r\n");
						// radT is checked for tabular reports. Its handler is subscribed here,
						// alongside the other three radio handlers.
						if (SysDic.Reports[i].IsTabular)
                            ws.Write("\r\n       this.radT.Checked = true;\r\n");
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
						ws.Write("        //\r\n");
                        ws.Write("        // radCa\r\n");
                        ws.Write("        //\r\n");
                        ws.Write("        this.radCa.AutoSize = true;\r\n");
						// radCa is checked when the report is a card report. Its CheckedChanged
						// subscription is written after the direction branch.
						if (SysDic.Reports[i].IsCard )
                            ws.Write("\r\n        this.radCa.Checked = true;\r\n");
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
                        ws.Write("\r\n");
						
                        ws.Write("\t\t//\r\n");
                        ws.Write("\t\t// navigationHeader\r\n");
                        ws.Write("\t\t//\r\n");
                        ws.Write("\t\tthis.navigationHeader.BackColor = System.Drawing.Color.White;\r\n");
                        // When the executor is EXEGeneration, the header image is read at run time
                        // from a file path relative to the process's current directory. Otherwise
                        // it comes from a compiled resource of the target project. That file or
                        // resource must therefore exist in the chosen environment.
                        if (SysDic.Executor == "EXEGeneration")
                            ws.Write("\r\n\t\tthis.navigationHeader.Image = new Bitmap(\"NavigationHeader.gif\");\r\n");
                        else
                            ws.Write("\r\n       this.navigationHeader.Image = global::DalrorenStudioTestProject.Properties.Resources.NavigationHeader;\r\n");
                        ws.Write("\r\n\t\tthis.navigationHeader.Dock = System.Windows.Forms.DockStyle.Top;\r\n");
                        ws.Write("\t\tthis.navigationHeader.Location = new System.Drawing.Point(0, 0);\r\n");
                        ws.Write("\t\tthis.navigationHeader.MainForm = null;\r\n");
                        ws.Write("\t\tthis.navigationHeader.Name = \"navigationHeader\";\r\n");
                        ws.Write("\t\tthis.navigationHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                        // The header is docked to the top, so its 760-pixel width is replaced by
                        // the form's width during layout. Only its 29-pixel height matters.
                        ws.Write("        this.navigationHeader.Size = new System.Drawing.Size(760, 29);\r\n");
                        ws.Write("\t\tthis.navigationHeader.TabIndex = 5;\r\n");
                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                        {
                            ws.Write("\r\n\t\tthis.navigationHeader.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                        }
                        else
                        {
                            ws.Write("\r\n\t\tthis.navigationHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                        }

                        // Both buttons use the theme colours, which the Load handler writes again.
                        // Their anchor follows the language: bottom-right for right-to-left forms,
                        // top-left otherwise.
                        ws.Write("\r\n\t\t//\r\n");
                        ws.Write("        // cmdPrint\r\n");
                        ws.Write("        //\r\n");
                        ws.Write("\t\tthis.cmdPrint.BackColor =Theme.FrmForeD;\r\n");
                        ws.Write("\t\tthis.cmdPrint.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
                        ws.Write("\t\tthis.cmdPrint.ForeColor = Theme.FrmForeL;\r\n");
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
                        // Print and Close are wired to handlers emitted later in the class. Print
                        // runs validation and builds the report, and Close closes the form.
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
                        // groupBox0 holds the filter table. The height written here is filters *
                        // 25 + 40, for example 115 for 3 filters. The size statements in the
                        // sizing block below come later in the same method and replace it: 3 * 27
                        // + 20 = 101, or 1 when there are no filters.
                        ws.Write("        //\r\n");
                        ws.Write("        // groupBox0\r\n");
                        ws.Write("        //\r\n");
                        ws.Write("        this.groupBox0.BackColor = System.Drawing.Color.Transparent;\r\n");
                        ws.Write("        this.groupBox0.Dock = System.Windows.Forms.DockStyle.Top;\r\n");
                        ws.Write("        this.groupBox0.Location = new System.Drawing.Point(0, 32);\r\n");
                        ws.Write("        this.groupBox0.Name = \"groupBox0\";\r\n");
                        ws.Write("        this.groupBox0.TabIndex = 15;\r\n");
                        ws.Write("        this.groupBox0.TabStop = false;\r\n");
                        ws.Write("        this.groupBox0.Size = new System.Drawing.Size(100 , ");
						ws.EvaluateWrite(( SysDic.Reports[i].Filters.Count*25)+40);
                        ws.Write(");\r\n");
						// The table is placed in groupBox0 only when the report has filters. With
						// none, the group box stays empty and is shrunk to 1 pixel below.
						if (SysDic.Reports[i].Filters.Count > 0)
                        {
                            ws.Write("\r\n        this.groupBox0.Controls.Add(this.tableLayoutPanel1);\r\n");
                        }
                        ws.Write("\r\n                    \r\n");
                        Start = false;

                        ws.Write("\r\n\t\t//\r\n");
                        ws.Write("\t\t// ");
                        ws.EvaluateWrite(SysDic.Reports[i].Name);
                        ws.Write("\r\n\t\t//\r\n");
                        ws.Write("\t\tthis.AutoScaleBaseSize = new System.Drawing.Size(5, 13);\r\n");
                        // A report without filters gets a 370 by 115 client area with both buttons
                        // at Y 60. If it also offers chart, histogram or card views, later
                        // statements enlarge it to 370 by 160 and move the buttons to Y 116. This
                        // leaves room for the radio group.
                        if (SysDic.Reports[i].Filters.Count == 0)
                        {
                            ws.Write("\r\n\t\tthis.ClientSize = new System.Drawing.Size(370, 115);\r\n");
							ws.Write("\t\tthis.groupBox0.Size = new System.Drawing.Size(100 ,1);\r\n");
                            ws.Write("\t\tthis.cmdPrint.Location = new System.Drawing.Point(286, 60);\r\n");
                            ws.Write("\t\tthis.cmdClose.Location = new System.Drawing.Point(203, 60);\r\n");
                            ws.Write("      ");
									if(SysDic.Reports[i].IsChart || SysDic.Reports[i].IsHistogram || SysDic.Reports[i].IsCard) 	{		 
                        	ws.Write("\r\n      \t\tthis.ClientSize = new System.Drawing.Size(370, 160);\r\n");
							ws.Write("      \t\tthis.groupBox0.Size = new System.Drawing.Size(100 ,1);\r\n");
                            ws.Write("      \t\tthis.cmdPrint.Location = new System.Drawing.Point(286, 116);\r\n");    
                            ws.Write("      \t    this.cmdClose.Location = new System.Drawing.Point(204, 116);\r\n");           
                           ws.Write("      ");
						   }
                        }
                        else
                        {
                            
                            // Each filter adds 27 pixels of height. With 3 filters the form is 370
                            // by 201, the buttons sit at Y 161 and groupBox0 is 101 tall. If the
                            // report offers chart, histogram or card views, later statements make
                            // it 266 tall with buttons at Y 217.
                            ws.Write("\r\n\t\tthis.ClientSize = new System.Drawing.Size(370,");
							ws.EvaluateWrite((SysDic.Reports[i].Filters.Count*27)+120);
                            ws.Write(");\r\n");
                            ws.Write("\t\tthis.cmdPrint.Location = new System.Drawing.Point(286,");
							ws.EvaluateWrite((SysDic.Reports[i].Filters.Count*27)+80);
                            ws.Write(");\r\n");
                            ws.Write("\t\tthis.cmdClose.Location = new System.Drawing.Point(203,");
							ws.EvaluateWrite((SysDic.Reports[i].Filters.Count*27)+80);
                            ws.Write(");\r\n");
							
							ws.Write("\t\tthis.groupBox0.Size = new System.Drawing.Size(100 ,");
							ws.EvaluateWrite((SysDic.Reports[i].Filters.Count*27)+20);
							ws.Write(");\r\n");
							 
							ws.Write("      ");
						 if(SysDic.Reports[i].IsChart || SysDic.Reports[i].IsHistogram || SysDic.Reports[i].IsCard)
                        { 
                        	ws.Write("\r\n      \t\tthis.ClientSize = new System.Drawing.Size(370,");
							ws.EvaluateWrite((SysDic.Reports[i].Filters.Count*27)+185);
                        	ws.Write(");\r\n");
							
							ws.Write("      \t\tthis.groupBox0.Size = new System.Drawing.Size(100 ,");
							ws.EvaluateWrite((SysDic.Reports[i].Filters.Count*27)+20);
							ws.Write(");\r\n");
							
                        	ws.Write("      \t    this.cmdPrint.Location = new System.Drawing.Point(286,");
							ws.EvaluateWrite((SysDic.Reports[i].Filters.Count*27)+136);
                        	ws.Write(");\r\n");    
                            ws.Write("      \t    this.cmdClose.Location = new System.Drawing.Point(203,");
							ws.EvaluateWrite((SysDic.Reports[i].Filters.Count*27)+136);
                        	ws.Write(");\r\n");  
                            ws.Write("      ");
                        }
                        }
                        // This final table size, 502 wide and 27 pixels per filter (81 for 3
                        // filters), replaces the 397 by 32 set earlier in the emitted method.
                        ws.Write("\r\n\t\tthis.tableLayoutPanel1.Size = new System.Drawing.Size(502,");
                        ws.EvaluateWrite(SysDic.Reports[i].Filters.Count * 27);
                        ws.Write(" );\r\n");
                        ws.Write("\t\t\r\n");
                        ws.Write("        \r\n");
                        Start = false;
                    
					// WinForms docks the last added control first. So navigationHeader claims the
					// top edge, then label2 and label1 take the sides and label3 takes the next
					// top strip. groupBox0 and groupBox1 stack beneath it. Reordering these Add
					// calls changes that stacking.
					ws.Write("\r\n        this.Controls.Add(cmdPrint);\r\n");
                    ws.Write("        this.Controls.Add(cmdClose);\r\n");
                    ws.Write("        ");
                    // The radio group appears only for reports that offer at least one of chart,
                    // histogram or card. Each radio whose style the report does not support is
                    // disabled. A purely tabular report never shows the group, so the type field
                    // keeps its tabular value.
                    if(SysDic.Reports[i].IsChart || SysDic.Reports[i].IsHistogram || SysDic.Reports[i].IsCard)
                    {
						
						if(!SysDic.Reports[i].IsChart)
						{
							ws.Write("\r\n        this.radC.Enabled = false;\r\n");
							ws.Write("        ");
								}
						if(!SysDic.Reports[i].IsChart)
						{
							ws.Write("\r\n\t\tthis.radC.Enabled = false;\r\n");
							ws.Write("\t\t");
								}
						if(!SysDic.Reports[i].IsCard)
						{
							ws.Write("\r\nthis.radCa.Enabled = false;\r\n");
								}
						if(!SysDic.Reports[i].IsHistogram)
						{
							ws.Write("\r\n        this.radH.Enabled = false;\r\n");
							ws.Write("        ");
								}
						if(!SysDic.Reports[i].IsTabular)
						{
							ws.Write("\r\n        this.radT.Enabled = false;\r\n");
								}
					
                        ws.Write("\r\n        this.Controls.Add(this.groupBox1);\r\n");
                        ws.Write("        \r\n");
                    }
                    ws.Write("\r\n        this.Controls.Add(this.groupBox0);\r\n");
                    ws.Write("        this.Controls.Add(this.label3);\r\n");
                    ws.Write("        this.Controls.Add(this.label1);\r\n");
                    ws.Write("        this.Controls.Add(this.label2);\r\n");
                    ws.Write("        this.Controls.Add(this.navigationHeader);\r\n");
                    // The form is a fixed dialog without a control box, icon or taskbar entry, so
                    // the Close button is the way out. Name is the report name, and Text is its
                    // display name, which the constructor copies into the header.
                    ws.Write("        this.ControlBox = false;\r\n");
                    ws.Write("        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;\r\n");
                    ws.Write("\t\tthis.Name = \"");
                    ws.EvaluateWrite(SysDic.Reports[i].Name);
                    ws.Write("\";\r\n");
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
					// The Load and Paint handler names are built from the report name here. The
					// same construction is used where the handlers are emitted, so the
					// subscriptions resolve.
					ws.Write("\t\tthis.Load += new System.EventHandler(this.");
                    ws.EvaluateWrite(SysDic.Reports[i].Name + "_Load");
                    ws.Write(");\r\n");
					ws.Write("\t\tthis.Paint += new System.Windows.Forms.PaintEventHandler(this.");
                    ws.EvaluateWrite(SysDic.Reports[i].Name + "_Paint");
                    ws.Write(");\r\n");
					// These calls close the SuspendLayout calls written at the start of
					// InitializeComponent, so all deferred layout runs once here.
					ws.Write("\t    this.groupBox0.ResumeLayout(false);\r\n");
                    ws.Write("        this.groupBox0.PerformLayout();\r\n");
                    ws.Write("        this.groupBox1.ResumeLayout(false);\r\n");
                    ws.Write("        this.groupBox1.PerformLayout();\r\n");
                    ws.Write("        this.tableLayoutPanel1.ResumeLayout(false);\r\n");
                    ws.Write("        this.ResumeLayout(false);\r\n");
                    ws.Write("\t}\r\n");
                    ws.Write("\t#endregion\r\n");
					
                    // For each non-relational Image filter, an emitted click handler opens a file
                    // dialog limited to .bmp files. It stores the chosen path in the field's
                    // ImageFile member and loads the picture box from that path.
                    for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                    {
                        for (int k = 0; k < SysDic.BizEntities.Count; k++)
                        {
                            if (SysDic.BizEntities[k].Name == SysDic.Reports[i].Filters[j].BizEntity)
                            {
                                for (int l = 0; l < SysDic.BizEntities[k].Fields.Count; l++)
                                {
                                    if (SysDic.BizEntities[k].Fields[l].Name == SysDic.Reports[i].Filters[j].BizField && !SysDic.BizEntities[k].Fields[l].IsRelational && SysDic.BizEntities[k].Fields[l].DataType== "Image")
                                    {
                                        ws.Write("\r\n\t\tprivate void ");
                                        ws.EvaluateWrite("imgCmd" + SysDic.BizEntities[k].Fields[l].Name);
                                        ws.Write("_Click(object sender, System.EventArgs e)\r\n");
                                        ws.Write("\t\t{\r\n");
                                        ws.Write("\t\t\tOpenFileDialog opFile = new OpenFileDialog();\r\n");
                                        ws.Write("\t\t\topFile.Filter = \"Image Files (*.bmp)|*.bmp\";\r\n");
                                        ws.Write("\t\t\tif (opFile.ShowDialog() == DialogResult.OK)\r\n");
                                        ws.Write("\t\t\t{\r\n");
                                        ws.Write("\t\t\t\tthis.");
                                        // This assigns and reads a member named field +
                                        // "ImageFile", declared in the declaration pass.
                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name + "ImageFile");
                                        ws.Write(" = opFile.FileName.ToString();\r\n");
                                        ws.Write("\t\t\t\t");
                                        ws.EvaluateWrite("img" + SysDic.BizEntities[k].Fields[l].Name);
                                        ws.Write(".Image = new Bitmap(");
                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name + "ImageFile");
                                        ws.Write(");\r\n");
                                        ws.Write("\t\t\t}\r\n");
                                        ws.Write("\t\t}\r\n");

                                    }
                                }
                            }
                        }
                    }
						
                    // The Load handler declares one DataSet variable and reassigns it for every
                    // filter, binding each combo to the first table of its own result. It then
                    // sets type from the radio buttons, checking Chart, Histogram, Card and
                    // Tabular in that order, so the first checked one wins.
                    ws.Write("\r\n\tprivate void ");
                    ws.EvaluateWrite(SysDic.Reports[i].Name + "_Load");
                    ws.Write("(object sender, System.EventArgs e)\r\n");
                    ws.Write("\t{\r\n");
                    ws.Write("\t\tDataSet ds = new DataSet();\r\n");
                    ws.Write("\t\t if (radC.Checked)\r\n");
                    ws.Write("            type = \"Chart\";\r\n");
                    ws.Write("        else if (radH.Checked)\r\n");
                    ws.Write("            type = \"Histogram\";\r\n");
                    ws.Write("        else if (radCa.Checked)\r\n");
                    ws.Write("            type = \"Card\";\r\n");
                    ws.Write("        else if (radT.Checked)\r\n");
                    ws.Write("            type = \"Tabular\";\r\n");
                    for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                    {
                        for (int k = 0; k < SysDic.BizEntities.Count; k++)
                        {
                            if (SysDic.BizEntities[k].Name == SysDic.Reports[i].Filters[j].BizEntity)
                            {
                                for (int l = 0; l < SysDic.BizEntities[k].Fields.Count; l++)
                                {
                                    if (SysDic.BizEntities[k].Fields[l].Name == SysDic.Reports[i].Filters[j].BizField)
                                    {
                                        if (SysDic.BizEntities[k].Fields[l].IsRelational)
                                        {
                                            switch (SysDic.BizEntities[k].Fields[l].RelationType)
                                            {
                                                // A lookup combo box lists all rows from the
                                                // business class of the field's own entity. The
                                                // GetAll method name is formed from the field name.
                                                // The local is named bl + filter index j, so each
                                                // filter declares its own local.
                                                case "LookUp":
                                                    ws.Write("\r\n\t\tBL");
                                                    // The business class here comes from the field's
                                                    // FieldBizEntity, not from the filter's entity. The
                                                    // emitted GetAll call must exist on that class under
                                                    // the field's name.
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].FieldBizEntity.Name);
                                                    ws.Write(" bl");
                                                    ws.EvaluateWrite(j);
                                                    ws.Write(" = new BL");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].FieldBizEntity.Name);
                                                    ws.Write("();\r\n");
                                                    ws.Write("\t\tds = bl");
                                                    ws.EvaluateWrite(j);
                                                    ws.Write(".GetAll");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("();\r\n");
                                                    ws.Write("\t\tcmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".DataSource = ds.Tables[0];\r\n");
                                                    // The combo shows the related entity's main field,
                                                    // or the ID column if there is none. ValueMember is
                                                    // always ID, so SelectedValue in the print handler
                                                    // yields the chosen row's ID.
                                                    if (SysDic.BizEntities[k].Fields[l].RelatedBizEntity.MainField != null)
                                                    {
                                                        ws.Write("\r\n\t\tcmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".DisplayMember = \"");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].RelatedBizEntity.MainField.Name);
                                                        ws.Write("\";\r\n");
                                                    }
                                                    else
                                                    {
                                                        ws.Write("\r\n\t\tcmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".DisplayMember = \"ID\";\r\n");
                                                    }
                                                    ws.Write("\r\n\t\tcmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".ValueMember = \"ID\";\r\n");
                                                    ws.Write("\t\tcmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Refresh();\r\n");
                                                    break;
                                            }
                                        }
                                        else
                                            switch (SysDic.BizEntities[k].Fields[l].DataType)
                                            {
                                                case "String":
                                                case "Integer":
                                                case "Float":
                                                case "SmallInteger":
                                                case "BigInteger":
                                                    // A filter on the entity's main field is filled from
                                                    // the entity's SearchCriteriaView and keyed on ID.
                                                    if (SysDic.BizEntities[k].MainField != null && SysDic.BizEntities[k].MainField.Name == SysDic.Reports[i].Filters[j].BizField)
                                                    {
                                                        if (SysDic.BizEntities[k].MainField.Name == SysDic.Reports[i].Filters[j].BizField)
                                                        {
                                                            // For the main field, the list comes from GetAll
                                                            // plus the entity name plus SearchCriteriaView. It
                                                            // shows the field's own column and is keyed on ID,
                                                            // so the print handler can pass SelectedValue.
                                                            ws.Write("\r\n        BL");
                                                            ws.EvaluateWrite(SysDic.BizEntities[k].Name);
                                                            ws.Write(" bl");
                                                            ws.EvaluateWrite(j);
                                                            ws.Write(" = new BL");
                                                            ws.EvaluateWrite(SysDic.BizEntities[k].Name);
                                                            ws.Write("();\r\n");
                                                            ws.Write("\t\tds = bl");
                                                            ws.EvaluateWrite(j);
                                                            ws.Write(".GetAll");
                                                            ws.EvaluateWrite(SysDic.BizEntities[k].Name);
                                                            ws.Write("SearchCriteriaView();\r\n");
                                                            ws.Write("\t\tcmb");
                                                            ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                            ws.Write(".DataSource = ds.Tables[0];\r\n");
                                                            ws.Write("\t\tcmb");
                                                            ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                            ws.Write(".DisplayMember = \"");
                                                            ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                            ws.Write("\";\r\n");
                                                            ws.Write("\t\tcmb");
                                                            ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                            ws.Write(".ValueMember = \"ID\";\r\n");
                                                            ws.Write("\t\tcmb");
                                                            ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                            ws.Write(".Refresh();\r\n");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Other filters fill the combo box
                                                        // from GetAll plus the field name, displaying that
                                                        // field. ValueMember is left commented out, so the
                                                        // print handler reads column 0 of the selected row
                                                        // instead of SelectedValue.
                                                        ws.Write("\r\n BL");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Name);
                                                        ws.Write(" bl");
                                                        ws.EvaluateWrite(j);
                                                        ws.Write(" = new BL");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Name);
                                                        ws.Write("();\r\n");
                                                        ws.Write("\t\tds = bl");
                                                        ws.EvaluateWrite(j);
                                                        ws.Write(".GetAll");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write("();\r\n");
                                                        ws.Write("\t\tcmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".DataSource = ds.Tables[0];\r\n");
                                                        ws.Write("\t\tcmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".DisplayMember = \"");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write("\";\r\n");
                                                        ws.Write("\t\t//cmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".ValueMember = \"ID\";\r\n");
                                                        ws.Write("\t\tcmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".Refresh();\r\n");
                                                    }
                                                    break;
                                            }

                                        // The blank lines follow every matched filter, including
                                        // ones whose case writes no loading code, such as bit and
                                        // date filters.
                                        ws.Write("\r\n\r\n");
                                    }
                                }
                            }
                        }
                    }
                    // The Load handler applies the theme colours to both buttons again. The Theme
                    // values at the time the form loads therefore override those set during
                    // InitializeComponent.
                    ws.Write("\r\n\r\n");
                    ws.Write("            this.cmdPrint.BackColor = Theme.FrmForeD;\r\n");
                    ws.Write("            this.cmdPrint.ForeColor = Theme.FrmForeL;\r\n");
                    ws.Write("            this.cmdClose.BackColor = Theme.FrmForeD;\r\n");
                    ws.Write("            this.cmdClose.ForeColor = Theme.FrmForeL;\r\n");
                    ws.Write("\t}\r\n");
                    ws.Write("\t\r\n");
                    // The print handler formats dates with the en-US DateTimeFormat, so the
                    // month-first patterns below produce the same slash-separated text and AM/PM
                    // designators whatever the machine's culture is.
                    ws.Write("\tprivate void cmdPrint_Click(object sender,System.EventArgs e)\r\n");
					ws.Write("\t{\r\n");
                    ws.Write("\tDateTimeFormatInfo dateTimeFormat = new CultureInfo(\"en-US\", true).DateTimeFormat;\r\n");
                    ws.Write("\t\r\n");
					// Printing runs only if CheckValidatation returns true. Otherwise nothing
					// happens beyond the error icons it set.
					ws.Write("\t\tif (CheckValidatation())\r\n");
					ws.Write("\t\t{\r\n");
                    ws.Write("\t\ttry\r\n");
                    ws.Write("\t\t{\r\n");
					ws.Write("\t\tDataSet ds = new DataSet();\r\n");
                    // The BLReports method has the report's name and gets one argument per filter
                    // that matched a handled case, in filter order. Lookups and string or numeric
                    // filters pass strings, bit filters pass a bool, and date filters pass
                    // formatted text. Image filters contribute nothing. The method's signature
                    // must follow the same order and count.
                    ws.Write("\t\tBLReports bl = new BLReports();\r\n");
                    ws.Write("\t\tds = bl.");
                    ws.EvaluateWrite(SysDic.Reports[i].Name); ws.Write("(\r\n");
                    // argCount is the number of arguments written so far in this call. The
                    // separator test reads it before incrementing, so a comma goes before every
                    // argument except the first.
                    int argCount = 0;
                    for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                    {
                        for (int k = 0; k < SysDic.BizEntities.Count; k++)
                        {
                            if (SysDic.BizEntities[k].Name == SysDic.Reports[i].Filters[j].BizEntity)
                            {
                                for (int l = 0; l < SysDic.BizEntities[k].Fields.Count; l++)
                                {
                                    if (SysDic.BizEntities[k].Fields[l].Name == SysDic.Reports[i].Filters[j].BizField)
                                    {
                                        if (SysDic.BizEntities[k].Fields[l].IsRelational)
                                        {
                                            switch (SysDic.BizEntities[k].Fields[l].RelationType)
                                            {
                                                case "LookUp":
                                                    // The separator is written before every argument
                                                    // except the first one emitted.
                                                    if (argCount++ != 0)
                                                        ws.Write(" , ");
                                                    // A lookup passes the selected row's ID as text,
                                                    // taken from SelectedValue with ValueMember set to
                                                    // ID in Load. With nothing selected, SelectedValue
                                                    // would be null when ToString is called.
                                                    ws.Write(" cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".SelectedValue.ToString()\r\n");
                                                    break;
                                            }
                                        }
                                        else
                                            switch (SysDic.BizEntities[k].Fields[l].DataType)
                                            {
                                                case "String":
                                                case "Integer":
                                                case "Float":
                                                case "SmallInteger":
                                                case "BigInteger":
                                                    if (SysDic.BizEntities[k].MainField != null && SysDic.BizEntities[k].MainField.Name == SysDic.Reports[i].Filters[j].BizField)
                                                    {
                                                        // Start is set only when the filter is the entity's
                                                        // main field. Exactly one of the two argument forms
                                                        // is then written: SelectedValue for the main field,
                                                        // or the selected row's column 0 otherwise. Start is
                                                        // cleared afterwards so the next filter starts
                                                        // unset.
                                                        Start = true;
                                                        if (argCount++ != 0)
                                                            ws.Write(" , ");
                                                        ws.Write(" cmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".SelectedValue.ToString()\r\n");
                                                    }
                                                    if (!Start)
                                                    {
                                                        if (argCount++ != 0)
                                                            ws.Write(" , ");
                                                        ws.Write(" ((System.Data.DataRowView)(cmb");
                                                        ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                        ws.Write(".SelectedItem)).Row.ItemArray[0].ToString()\r\n");
                                                    }
                                                    Start = false;
                                                    break;
                                                // A bit filter passes the check box's Checked value
                                                // directly as a bool, not as text.
                                                case "bit":
                                                    if (argCount++ != 0)
                                                        ws.Write(" , ");
                                                    ws.Write(" chk");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Checked\r\n");
                                                    break;
                                                // DateTime values are sent month-first with a
                                                // 12-hour clock, AM/PM and no seconds. Date values
                                                // carry the date alone, and Time values carry hours,
                                                // minutes and the designator. These patterns ignore
                                                // the picker's CustomFormat.
                                                case "DateTime":
                                                    if (argCount++ != 0)
                                                        ws.Write(" , ");
                                                    ws.Write(" dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Value.ToString(\"MM/dd/yyyy hh:mm tt\", dateTimeFormat)\r\n");
                                                    break;
                                                case "Date":
                                                    if (argCount++ != 0)
                                                        ws.Write(" , ");
                                                    ws.Write(" dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Value.ToString(\"MM/dd/yyyy\", dateTimeFormat)\r\n");
                                                    break;
                                                case "Time":
                                                    if (argCount++ != 0)
                                                        ws.Write(" , ");
                                                    ws.Write(" dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Value.ToString(\"hh:mm tt\", dateTimeFormat)\r\n");
                                                    break;
                                            }
                                    }
                                }
                            }
                        }
                    }

                    // The call is closed here. If no filter matched a handled case, the BLReports
                    // method is called with no arguments.
                    ws.Write("\r\n\t\t\t\t\t\t\t\t);\r\n");
					Start = false;
					// The layout file is picked by type from the application's base directory. For
					// a report named Sales these are Sales.mrt, Sales_Chart.mrt,
					// Sales_Histogram.mrt and Sales_Card.mrt. If type matches none of the four
					// strings, nothing is loaded.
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
                    // Report variables are filled only for reports that are not card reports. Each
                    // filter's Parameter must name a variable in the loaded layout's dictionary.
                    if (!SysDic.Reports[i].IsCard){
                    for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                    {
                        for (int k = 0; k < SysDic.BizEntities.Count; k++)
                        {
                            if (SysDic.BizEntities[k].Name == SysDic.Reports[i].Filters[j].BizEntity)
                            {
                                for (int l = 0; l < SysDic.BizEntities[k].Fields.Count; l++)
                                {
                                    if (SysDic.BizEntities[k].Fields[l].Name == SysDic.Reports[i].Filters[j].BizField)
                                    {
                                        if (SysDic.BizEntities[k].Fields[l].IsRelational)
                                        {
                                            switch (SysDic.BizEntities[k].Fields[l].RelationType)
                                            {
                                                // A lookup sets its variable from column 1 of the
                                                // selected row, while the print call used its ID.
                                                // Which column sits at index 1 depends on the column
                                                // order of that entity's GetAll result.
                                                case "LookUp":
                                                    ws.Write("\r\n                  r.Dictionary.Variables[\"");
                                                    ws.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                                                    ws.Write("\"].Value =  ((System.Data.DataRowView)(cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".SelectedItem)).Row.ItemArray[1].ToString();\r\n");
                                                    break;
                                            }
                                        }
                                        else
                                            switch (SysDic.BizEntities[k].Fields[l].DataType)
                                            {
                                                case "String":
                                                case "Integer":
                                                case "Float":
                                                case "SmallInteger":
                                                case "BigInteger":
                                                    // The main field sets its variable from column 1 of
                                                    // the selected row, and other string or numeric
                                                    // filters use column 0. The Start flag selects
                                                    // between them and is cleared afterwards, as in the
                                                    // argument pass.
                                                    if (SysDic.BizEntities[k].MainField != null && SysDic.BizEntities[k].MainField.Name == SysDic.Reports[i].Filters[j].BizField)
                                                    {
                                                        Start = true;
                                                         ws.Write("\r\n               r.Dictionary.Variables[\"");
                                                    ws.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                                                    ws.Write("\"].Value =  ((System.Data.DataRowView)(cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".SelectedItem)).Row.ItemArray[1].ToString();\r\n");
                                                    }
                                                    if (!Start)
                                                    {
                                                        ws.Write("\r\n                r.Dictionary.Variables[\"");
                                                    ws.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                                                    ws.Write("\"].Value =  ((System.Data.DataRowView)(cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".SelectedItem)).Row.ItemArray[0].ToString();\r\n");
                                                       
                                                    }
                                                    Start = false;
                                                    break;
                                                // Bit variables receive the bool, and the date cases
                                                // reuse the same formats as the print arguments, so
                                                // the variable matches the value the query received.
                                                case "bit":
                                                    ws.Write("\r\n                 r.Dictionary.Variables[\"");
                                                    ws.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                                                    ws.Write("\"].Value = chk");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Checked;\r\n");
                                                    break;
                                                case "DateTime":
                                                    ws.Write("\r\n                  r.Dictionary.Variables[\"");
                                                    ws.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                                                    ws.Write("\"].Value =  dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Value.ToString(\"MM/dd/yyyy hh:mm tt\", dateTimeFormat) ;\r\n");
                                                    break;
                                                case "Date":
                                                    ws.Write("\r\n                  r.Dictionary.Variables[\"");
                                                    ws.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                                                    ws.Write("\"].Value =  dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Value.ToString(\"MM/dd/yyyy\", dateTimeFormat) ;\r\n");
                                                    break;
                                                case "Time":
                                                    ws.Write("\r\n                  r.Dictionary.Variables[\"");
                                                    ws.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                                                    ws.Write("\"].Value =  dt");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".Value.ToString(\"hh:mm tt\", dateTimeFormat) ;\r\n");
                                                    break;
                                            }
                                    }
                                }
                            }
                        }
                    }
                    }

                    // When the report defines columns, the emitted code copies the rows into a
                    // clone of the first table. The rows are ordered by the sort expression
                    // returned by ReOrderColumns. The table named after the report is then
                    // replaced with that clone. If the dataset has no table with that name, Remove
                    // throws, and the emitted catch reports a loading error.
                    if (SysDic.Reports[i].Columns.Count > 0)
                    {
                        ws.Write("\r\n            DataTable dt = ds.Tables[0].Clone();\r\n");
                        ws.Write("            DataRow[] drs = ds.Tables[0].Select(\"\",\"");
                        ws.EvaluateWrite(ReOrderColumns(SysDic.Reports[i].Columns));
                        ws.Write("\");\r\n");
                        ws.Write("\r\n");
                        ws.Write("            foreach (DataRow dr in drs)\r\n");
                        ws.Write("            {\r\n");
                        ws.Write("                dt.ImportRow(dr);\r\n");
                        ws.Write("            }\r\n");
                        ws.Write("            ds.Tables.Remove(\"");
                        ws.EvaluateWrite(SysDic.Reports[i].Name);
                        ws.Write("\");\r\n");
                        ws.Write("            ds.Tables.Add(dt);\r\n");
                    }

                    // The dataset is registered with the report and the dictionary is synchronised
                    // with it before Show. Any exception from the query, the load or these calls
                    // ends in the message box below.
                    ws.Write("\r\n            r.RegData(ds);\r\n");
                    ws.Write("            r.Dictionary.Synchronize();\r\n");
                    ws.Write("            r.Show();\r\n");
                    ws.Write("             }\r\n");
                    // The emitted catch swallows the exception and shows a fixed message in the
                    // form's language, so the user sees no details of the failure.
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
                    Start = false;
                    
                    // CheckValidatation tests the filters in order and stops at the first failure.
                    // It sets that control's error text and returns false. Controls checked
                    // earlier have their error cleared, and later ones keep whatever error they
                    // showed before.
                    ws.Write("\r\n\tprivate bool CheckValidatation()\r\n");
                    ws.Write("\t{\r\n");
                    ws.Write("\r\n");
                    for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                    {
                        for (int k = 0; k < SysDic.BizEntities.Count; k++)
                        {
                            if (SysDic.BizEntities[k].Name == SysDic.Reports[i].Filters[j].BizEntity)
                            {
                                for (int l = 0; l < SysDic.BizEntities[k].Fields.Count; l++)
                                {
                                    if (SysDic.BizEntities[k].Fields[l].Name == SysDic.Reports[i].Filters[j].BizField)
                                    {
                                        if (SysDic.BizEntities[k].Fields[l].IsRelational)
                                        {
                                            switch (SysDic.BizEntities[k].Fields[l].RelationType)
                                            {
                                                case "LookUp":
                                                    // A lookup is judged by the filter entity's business
                                                    // class. ValidateBy plus the field name receives the
                                                    // combo's SelectedIndex, not its value, so the rule
                                                    // lives entirely in that method.
                                                    ws.Write("\r\n\t\t\tBL");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Name);
                                                    ws.Write(" bl");
                                                    ws.EvaluateWrite(j);
                                                    ws.Write(" = new BL");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Name);
                                                    ws.Write("();\r\n");
                                                    ws.Write("\t\t\tif (!(bl");
                                                    ws.EvaluateWrite(j);
                                                    ws.Write(".ValidateBy");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("(");
                                                    ws.EvaluateWrite("cmb" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".SelectedIndex)))\r\n");
                                                    ws.Write("\t\t\t{\r\n");
                                                    ws.Write("\t\t\t\t");
                                                    ws.EvaluateWrite("err" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".SetError(");
                                                    ws.EvaluateWrite("cmb" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(",\"Not a True Value\");\r\n");
                                                    ws.Write("\t\t\t\treturn false;\r\n");
                                                    ws.Write("\t\t\t}\r\n");
                                                    ws.Write("\t\t\telse\r\n");
                                                    ws.Write("\t\t\t{\r\n");
                                                    ws.Write("\t\t\t\t");
                                                    ws.EvaluateWrite("err" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".SetError(");
                                                    ws.EvaluateWrite("cmb" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(",\"\");\r\n");
                                                    ws.Write("\t\t\t}\r\n");
                                                    ws.Write("\r\n");
                                                    break;
                                            }
                                        }
                                        else
                                            switch (SysDic.BizEntities[k].Fields[l].DataType)
                                            {
                                                case "String":
                                                case "Integer":
                                                case "Float":
                                                case "SmallInteger":
                                                case "BigInteger":
                                                    // A string or numeric filter fails only when nothing
                                                    // in the list is selected, which is SelectedIndex
                                                    // -1. This includes typed text that matches no item.
                                                    ws.Write("\r\n          if (");
                                                    ws.EvaluateWrite("cmb" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".SelectedIndex == -1)\r\n");
                                                    ws.Write("\t\t\t{\r\n");
                                                    ws.Write("\t\t\t\t");
                                                    ws.EvaluateWrite("err" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".SetError(");
                                                    ws.EvaluateWrite("cmb" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(",\"Not a True Value\");\r\n");
                                                    ws.Write("\t\t\t\treturn false;\r\n");
                                                    ws.Write("\t\t\t}\r\n");
                                                    ws.Write("\t\t\telse\r\n");
                                                    ws.Write("\t\t\t{\r\n");
                                                    ws.Write("\t\t\t\t");
                                                    ws.EvaluateWrite("err" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(".SetError(");
                                                    ws.EvaluateWrite("cmb" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(",\"\");\r\n");
                                                    ws.Write("\t\t\t}\r\n");
                                                    break;
                                            }

                                        ws.Write("\r\n\r\n");
                                        ws.Write("\r\n");
                                    }
                                }
                            }
                        }
                    }
                    // With no validated filters, or when all of them pass, the method returns true
                    // and printing proceeds.
                    ws.Write("\t\t\treturn true;\r\n");
                    ws.Write("\r\n");
                    ws.Write("\t\t}\r\n");
                    ws.Write("\t\t  \r\n");
					
					// Each handler sets type only when its own radio becomes checked. The event
					// also fires on the radio being unchecked, and the test ignores that case.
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
					
                    // When a selection form opened from a label closes, this handler brings the
                    // report form back to the front. It is subscribed through the Closed event in
                    // the label click handlers.
                    ws.Write("\tvoid frm_FormClosed(object sender, EventArgs e)\r\n");
                    ws.Write("\t{\r\n");
                    ws.Write("\t\tthis.BringToFront();\r\n");
                    ws.Write("\t}\r\n");
                    // The Paint handler fills the whole form with a horizontal gradient across its
                    // width. For right-to-left forms FrmColor1 is on the left, and otherwise
                    // FrmColor2 is. The colours are swapped rather than the brush direction.
                    ws.Write("     private void ");
                    ws.EvaluateWrite(SysDic.Reports[i].Name);
                    ws.Write("_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n");
                    ws.Write("\t\t{\r\n");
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
                    ws.Write("\t\t\tRectangle rect = new Rectangle(0,0,this.Width,this.Height);\r\n");
                    ws.Write("\t\t\t// Fill with gradient\r\n");
                    ws.Write("\t\t\te.Graphics.FillRectangle(GBrush, rect);\r\n");
                    ws.Write("\t\t\r\n");
                    ws.Write("\t\t}\r\n");
					 // This pass emits the label click handlers whose Click subscriptions were
					 // written in InitializeComponent. Main-field filters and lookups use the same
					 // view tests and first-match rule as the wiring, so each subscribed method is
					 // emitted once.
					 for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                    {
                        for (int k = 0; k < SysDic.BizEntities.Count; k++)
                        {
                            if (SysDic.BizEntities[k].Name == SysDic.Reports[i].Filters[j].BizEntity)
                            {
                                for (int l = 0; l < SysDic.BizEntities[k].Fields.Count; l++)
                                {
                                    if (SysDic.BizEntities[k].Fields[l].Name == SysDic.Reports[i].Filters[j].BizField)
                                    {
                                        if (SysDic.BizEntities[k].MainField != null && SysDic.BizEntities[k].MainField.Name == SysDic.Reports[i].Filters[j].BizField)
                                        {
                                            for (int viewIndex = 0; viewIndex < SysDic.BizEntities[k].Views.Count; viewIndex++)
                                            {
                                                if (SysDic.BizEntities[k].Views[viewIndex].Type == "Search" || SysDic.BizEntities[k].Views[viewIndex].Type == "Structure")
                                                {
                                                    // The handler opens the view's form name plus Search
                                                    // in select mode, under the same MDI parent,
                                                    // non-modally. The combo box travels in Tag so the
                                                    // opened form can reach it.
                                                    ws.Write("\r\n\tprivate void ");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("_Click(object sender, System.EventArgs e)\r\n");
                                                    ws.Write("\t{\r\n");

                                                    ws.Write("\r\n\t\t");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Views[viewIndex].Form.Name);
                                                    ws.Write("Search frm = new ");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Views[viewIndex].Form.Name);
                                                    ws.Write("Search();\r\n");
                                                    ws.Write("\t\tfrm.Closed += new EventHandler(frm_FormClosed);\r\n");
                                                    ws.Write("\t\t((");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Views[viewIndex].Form.Name);
                                                    ws.Write("Search) frm).Flag = \"SelectMode\";\r\n");
                                                    ws.Write("\t\tfrm.MdiParent = this.MdiParent;\r\n");
                                                    ws.Write("\t\tfrm.Tag = this.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(";\r\n");
                                                    ws.Write("\t\tfrm.Show();\r\n");
                                                    ws.Write("\t}\r\n");
                                                    break;
                                                }
                                                else if (SysDic.BizEntities[k].Views[viewIndex].Type == "Structure")
                                                {
                                                    ws.Write("\r\n\tprivate void ");
                                                    ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write("_Click(object sender, System.EventArgs e)\r\n");
                                                    ws.Write("\t{\r\n");
                                                    ws.Write("\t\t");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Views[viewIndex].Form.Name);
                                                    ws.Write(" frm = new ");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Views[viewIndex].Form.Name);
                                                    ws.Write("();\r\n");
                                                    ws.Write("\t\tfrm.Closed += new EventHandler(frm_FormClosed);\r\n");
                                                    ws.Write("\t\t((");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Views[viewIndex].Form.Name);
                                                    ws.Write(") frm).Flag = \"SelectMode\";\r\n");
                                                    ws.Write("\t\tfrm.MdiParent = this.MdiParent;\r\n");
                                                    ws.Write("\t\tfrm.Tag = this.cmb");
                                                    ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                    ws.Write(";\r\n");
                                                    ws.Write("\t\tfrm.Show();\r\n");
                                                    ws.Write("\t}\r\n");
                                                    break;
                                                }
                                            }
                                        } //main field
                                        // The blank lines follow every matched filter in this
                                        // pass, whether or not a handler was written.
                                        ws.Write("\r\n\r\n");
                                        if (SysDic.BizEntities[k].Fields[l].IsRelational)
                                        { 
                                            switch (SysDic.BizEntities[k].Fields[l].RelationType)
                                            {
                                                case "LookUp":
                                                    // A lookup's handler uses the related entity's
                                                    // views, not the filter entity's. The first Search
                                                    // or Structure view ends the loop, matching the view
                                                    // chosen when the click was wired.
                                                    for (int viewIndex = 0; viewIndex < SysDic.BizEntities[k].Fields[l].RelatedBizEntity.Views.Count; viewIndex++)
                                                    {
                                                        if (SysDic.BizEntities[k].Fields[l].RelatedBizEntity.Views[viewIndex].Type == "Search" || SysDic.BizEntities[k].Fields[l].RelatedBizEntity.Views[viewIndex].Type == "Structure")
                                                        {
                                                            ws.Write("\r\n\tprivate void ");
                                                            ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                            ws.Write("_Click(object sender, System.EventArgs e)\r\n");
                                                            ws.Write("\t{\r\n");
                                                            
                                                            ws.Write("\r\n\t\t");
                                                            ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].RelatedBizEntity.Views[viewIndex].Form.Name);
                                                            ws.Write("Search frm = new ");
                                                            ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].RelatedBizEntity.Views[viewIndex].Form.Name);
                                                            ws.Write("Search();\r\n");
                                                            ws.Write("\t\tfrm.Closed += new EventHandler(frm_FormClosed);\r\n");
                                                            ws.Write("\t\t((");
                                                            ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].RelatedBizEntity.Views[viewIndex].Form.Name);
                                                            ws.Write("Search) frm).Flag = \"SelectMode\";\r\n");
                                                            ws.Write("\t\tfrm.MdiParent = this.MdiParent;\r\n");
                                                            ws.Write("\t\tfrm.Tag = this.cmb");
                                                            ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
                                                            ws.Write(";\r\n");
                                                            ws.Write("\t\tfrm.Show();\r\n");
                                                            ws.Write("\t}\r\n");
                                                            break;
                                                        }
                                                        else  if (SysDic.BizEntities[k].Fields[l].RelatedBizEntity.Views[viewIndex].Type == "Structure")
                                                        {
                                                            ws.Write("\r\n    // View tree form for ");
                                                            ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].RelatedBizEntity.Views[viewIndex].Form.Name);
                                                            ws.Write(" to select value\r\n");
                                                            ws.Write("\tprivate void ");
                                                            ws.EvaluateWrite("lbl" + SysDic.BizEntities[k].Fields[l].Name);
                                                            ws.Write("_Click(object sender, System.EventArgs e)\r\n");
                                                            ws.Write("\t{\r\n");
                                                            ws.Write("\t\t");
                                                            ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].RelatedBizEntity.Views[viewIndex].Form.Name);
                                                            ws.Write(" frm = new ");
                                                            ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].RelatedBizEntity.Views[viewIndex].Form.Name);
                                                            ws.Write("();\r\n");
                                                            ws.Write("\t\tfrm.Closed += new EventHandler(frm_FormClosed);\r\n");
                                                            ws.Write("\t\t((");
                                                            ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].RelatedBizEntity.Views[viewIndex].Form.Name);
                                                            ws.Write(") frm).Flag = \"SelectMode\";\r\n");
                                                            ws.Write("\t\tfrm.MdiParent = this.MdiParent;\r\n");
                                                            ws.Write("\t\tfrm.Tag = this.cmb");
                                                            ws.EvaluateWrite(SysDic.BizEntities[k].Fields[l].Name);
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
                    // Close simply closes the form. The form has no control box, so this button is
                    // its way out.
                    ws.Write("\r\n      private void cmdClose_Click(object sender, System.EventArgs e)\r\n");
                    ws.Write("        {\r\n");
                    ws.Write("            this.Close();\r\n");
                    ws.Write("        }\r\n");
                    ws.Write("\r\n");
                    // These braces end the class and the WinUI namespace. Close then ends this
                    // report's unit before the next report starts a new one.
                    ws.Write("\t}\r\n");
                    ws.Write("}\r\n");
                    ws.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception aborts all remaining reports. The caller gets this list in place
                // of the source: the marker string first, then the message and the stack trace.
                ArrayList ex2 = new ArrayList();
                ex2.Add("#$* Exception Occured *$#");
                ex2.Add(ex.Message);
                ex2.Add(ex.StackTrace);
                return ex2;
            }
            // This point is reached only if every report was written without an exception. It
            // returns the workspace's collected output as the method's result.
            return ws.OutputCode;
        }
    }
}
