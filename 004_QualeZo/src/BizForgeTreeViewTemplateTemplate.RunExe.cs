/*
 * Generates the C# source of two Windows Forms classes for each form whose first view is a
 * structure view: a tree browser that loads records level by level, and an input form with one
 * control per field plus validation, permission checks and value packing. The tree form opens the
 * input form for adding, editing or running extra commands, and applies its results after it
 * closes. All output goes through one workspace: each form starts a new workspace file, fixed
 * template text is sent with write and metadata values with eval, and the file is closed before
 * the next form. Layout, captions and messages switch on the system's right-to-left setting. The
 * method returns the workspace's output, or a three-item error list if any step throws.
 */
using System;
using System.Collections;

namespace QualeZo
{
    public partial class BizForgeTreeViewTemplateTemplate
    {
        /// <summary>
        /// Returns workspace.OutputCode once every eligible form has been written. If any exception
        /// escapes, the loop stops at that point, and the result is instead a new list holding a
        /// marker string, the exception message and the stack trace. The first item therefore tells
        /// the two kinds of result apart.
        /// </summary>
        public ArrayList RunExe()
        {
            // One workspace collects every generated file. Inside the loop, StartNewWorkSpace and
            // Close bracket each form, and in this method nothing is written outside that bracket.
            CodeModifierLib.EXEWorkSpace workspace = new CodeModifierLib.EXEWorkSpace();
            // Fixed template text goes through write.
            Action<string> write = text => workspace.Write(text);
            // Names, captions and computed numbers go through eval. It hands the raw object to the
            // workspace, so callers pass ints such as 208 + 40 * buttonSlot without converting
            // them.
            Action<object> eval = item => workspace.EvaluateWrite(item);
            // These types get a TextBox in the input form: plain strings and the four numeric
            // types, whose content is later checked by ValidateBy calls and TextChanged handlers.
            // A bit field gets a CheckBox instead, a date type a DateTimePicker, and any other
            // data type gets no input control.
            Func<string, bool> isTextType = t => t == "String" || t == "Integer" || t == "Float" || t == "SmallInteger" || t == "BigInteger";
            // Each of the three date types gets a DateTimePicker. The picker's CustomFormat and
            // the string that is packed into InputResponse both depend on which of the three types
            // it is.
            Func<string, bool> isDateType = t => t == "DateTime" || t == "Date" || t == "Time";

            try
            {
                // Each form of the system dictionary is handled on its own, and an eligible form
                // yields one generated file named after it.
                for (int formIndex = 0; formIndex < SysDic.Forms.Count; formIndex++)
                {
                    var form = SysDic.Forms[formIndex];
                    // Skips the attached-views form, forms without views and forms whose first
                    // view is not a structure view. Because of this test, view is always a
                    // Structure view. The TextChanged loop near the end relies on that, since it
                    // stops at the first Structure view.
                    if (form.Name == "ATTACHED_VIEWS_FORM" || form.Views.Count == 0 || form.Views[0].Type != "Structure")
                        continue;

                    // The first view alone drives the tree, the input controls, the packing and
                    // the commands. The form's other views are read only by the Clear handler,
                    // ChangeForm's permission queries and the field conditions.
                    var view = form.Views[0];
                    string formName = form.Name;
                    // The entity name is part of every business class name and of most data method
                    // names in the generated code. For example, an entity Dept gives BLDept with
                    // GetTreeDept, ValidateDeleteDept and ValidateBy methods.
                    string entityName = view.ViewBizEntity.Name;
                    // When this is set, the layouts mirror. Tree buttons move to the left edge,
                    // captions and messages switch to the right-to-left texts, and both horizontal
                    // shifts of the input grid become 0.
                    bool rightToLeft = SystemDictionary.Internationalization.RightToLeft == 1;
                    // These are the horizontal offsets used by writeLabelLocation and
                    // writeInputLocation. Left-to-right moves labels 128 pixels left and inputs 88
                    // pixels right, so in column 1 the label sits at x 40 and the input at x 128.
                    // Right-to-left uses no shift, so the input is at x 40 and its label at x 168,
                    // to its right.
                    int labelShift = rightToLeft ? 0 : 128;
                    int inputShift = rightToLeft ? 0 : 88;

                    // This message line goes into every generated validation and is shown when the
                    // failing control is disabled, because the user then cannot correct the value.
                    // The text asks for a design-time default or an entry permission. It carries
                    // its own leading newline and tabs so it can follow an emitted if line
                    // directly.
                    string disabledMessage = rightToLeft
                        ? "\r\n\t\t\t\t\tMessageBox.Show(\"غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\");\r\n"
                        : "\r\n\t\t\t\t\tMessageBox.Show(\"Incorrect input value at disabled field,this field should be given a default value at design or a permission must be given to enter this field\");\r\n";
                    // This is the counterpart of disabledMessage, shown when the failing control
                    // is invisible. It is inserted right after the generated Visible test.
                    string invisibleMessage = rightToLeft
                        ? "\r\n\t\t\t\t\tMessageBox.Show(\"غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\");\r\n"
                        : "\r\n\t\t\t\t\tMessageBox.Show(\"Incorrect input value at invisible field,this field should be given a default value at design or a permission must be given to enter this field\");\r\n";

                    // Opens the output file for this form. The tree form class and the Input form
                    // class are both written into it before workspace.Close at the end of the loop
                    // body.
                    workspace.StartNewWorkSpace(formName + ".cs");

                    // Tree form
                    write("using System;\r\n" +
                          "using System.Drawing;\r\n" +
                          "using System.Collections;\r\n" +
                          "using System.ComponentModel;\r\n" +
                          "using System.Windows.Forms;\r\n" +
                          "using System.Data;\r\n" +
                          "using System.Runtime.InteropServices;\r\n" +
                          "using Common;\r\n" +
                          "using System.Drawing.Drawing2D;\r\n" +
                          "using BLProvider;\r\n" +
                          "\r\n" +
                          "namespace WinUI\r\n" +
                          "{\r\n" +
                          "\r\n" +
                          "\tpublic class ");
                    // The tree form's class takes the form's name. The Input form written later
                    // uses the same name with Input appended, and the tree form's handlers
                    // construct it by that name.
                    eval(formName);
                    // Header of the tree form class. The two constants and the two user32 imports
                    // are used only by panel1_MouseDown.
                    write(" : System.Windows.Forms.Form\r\n" +
                          "\t{\r\n" +
                          "\t\tpublic const int WM_NCLBUTTONDOWN = 0xA1;\r\n" +
                          "\t\tpublic const int HT_CAPTION = 0x2;\r\n" +
                          "\r\n" +
                          "\t\t[DllImportAttribute(\"user32.dll\")]\r\n" +
                          "\t\tpublic static extern int SendMessage(IntPtr hWnd,\r\n" +
                          "\t\t\tint Msg, int wParam, int lParam);\r\n" +
                          "\t\t[DllImportAttribute(\"user32.dll\")]\r\n" +
                          "\t\tpublic static extern bool ReleaseCapture();\r\n" +
                          "\r\n" +
                          "\r\n" +
                          "\t\tprivate System.Windows.Forms.TreeView trvData;\r\n" +
                          "\t\tprivate NavigationControls.NoBorderFlatButton cmdAdd;\r\n" +
                          "\t\tprivate NavigationControls.NoBorderFlatButton cmdDelete;\r\n" +
                          "\t\tprivate NavigationControls.NoBorderFlatButton cmdEdit;\r\n" +
                          "\t\tprivate System.Windows.Forms.Button cmdExit;\r\n" +
                          "\t\tprivate NavigationControls.NavigationHeader navigationHeader;\r\n" +
                          "\t\tprivate System.Windows.Forms.Panel panel1;\r\n");
                    // Each command of type Others gets its own button field named cmd plus the
                    // command name. The same filter and naming reappear in InitializeComponent, in
                    // the layout block, in Controls.Add and in the click handlers, so all of these
                    // loops must stay in step or the generated class will not compile.
                    for (int c = 0; c < view.Commands.Count; c++)
                    {
                        if (view.Commands[c].Type == "Others")
                        {
                            write("\r\n\t\tprivate System.Windows.Forms.Button cmd");
                            eval(view.Commands[c].Name);
                            write(";\r\n");
                        }
                    }
                    // Flag starts as NormalMode in the tree form. The Input form's label click
                    // handlers set Flag to SelectMode on related forms they open, so every form
                    // opened that way needs this property.
                    write("\r\n\t\t/// <summary>\r\n" +
                          "\t\t/// Required designer variable.\r\n" +
                          "\t\t/// </summary>\r\n" +
                          "\t\tprivate System.ComponentModel.Container components = null;\r\n" +
                          "\t\t\r\n" +
                          "\t\tprivate string flag = \"NormalMode\";\r\n" +
                          "\t\tpublic string Flag\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tget\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\treturn flag;\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t\tset\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\tflag = value;\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t}\r\n" +
                          "\r\n" +
                          "\r\n" +
                          "\t\tpublic ");
                    eval(formName);
                    // The constructor runs InitializeComponent first, which builds the controls
                    // and sets Text to the form name. Only then can the header receive this form
                    // as MainForm and copy that Text into its label.
                    write("()\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\t//\r\n" +
                          "\t\t\t// Required for Windows Form Designer support\r\n" +
                          "\t\t\t//\r\n" +
                          "\t\t\tInitializeComponent();\r\n" +
                          "\r\n" +
                          "\t\t\t//\r\n" +
                          "\t\t\t// TODO: Add any constructor code after InitializeComponent call\r\n" +
                          "\t\t\t//\r\n" +
                          "\t\t\tthis.navigationHeader.MainForm = this;\r\n" +
                          "\t\t\tthis.navigationHeader.label.Text = this.Text;\r\n" +
                          "\r\n" +
                          "\t\t}\r\n" +
                          "\t\t/// <summary>\r\n" +
                          "\t\t/// Clean up any resources being used.\r\n" +
                          "\t\t/// </summary>\r\n" +
                          "\t\tprotected override void Dispose( bool disposing )\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tif( disposing )\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\tif (components != null)\r\n" +
                          "\t\t\t\t{\r\n" +
                          "\t\t\t\t\tcomponents.Dispose();\r\n" +
                          "\t\t\t\t}\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t\tbase.Dispose( disposing );\r\n" +
                          "\t\t}\r\n" +
                          "\r\n" +
                          "\t\t#region Windows Form Designer generated code\r\n" +
                          "\t\t/// <summary>\r\n" +
                          "\t\t/// Required method for Designer support - do not modify\r\n" +
                          "\t\t/// the contents of this method with the code editor.\r\n" +
                          "\t\t/// </summary>\r\n" +
                          "\t\tprivate void InitializeComponent()\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tthis.cmdAdd = new NavigationControls.NoBorderFlatButton();\r\n" +
                          "\t\t\tthis.cmdDelete = new NavigationControls.NoBorderFlatButton();\r\n" +
                          "\t\t\tthis.cmdEdit = new NavigationControls.NoBorderFlatButton();\r\n" +
                          "\t\t\tthis.cmdExit = new System.Windows.Forms.Button();\r\n" +
                          "\t\t\tthis.navigationHeader = new NavigationControls.NavigationHeader();\r\n" +
                          "\t\t\tthis.trvData = new System.Windows.Forms.TreeView();\r\n" +
                          "\t\t\tthis.panel1 = new System.Windows.Forms.Panel();\r\n");
                    // Creates each Others button with the same filter and naming as its
                    // declaration above.
                    for (int c = 0; c < view.Commands.Count; c++)
                    {
                        if (view.Commands[c].Type == "Others")
                        {
                            write("\r\n\t\t\tthis.cmd");
                            eval(view.Commands[c].Name);
                            write(" = new System.Windows.Forms.Button();\r\n");
                        }
                    }
                    // Layout is suspended on panel1 and on the form while properties are set. It
                    // is resumed at the end of InitializeComponent.
                    write("\r\n\t\t\tthis.panel1.SuspendLayout();\r\n" +
                          "\t\t\tthis.SuspendLayout();\r\n" +
                          "\t\t\t//\r\n" +
                          "\t\t\t// cmdAdd\r\n" +
                          "\t\t\t//\r\n");
                    // With the EXEGeneration executor, the button image is loaded from a gif file
                    // beside the running program. Otherwise it comes from the generated project's
                    // resources class, which must then hold a cmdAdd resource. The same switch is
                    // repeated for cmdEdit and cmdDelete.
                    if (SysDic.Executor == "EXEGeneration")
                        write("\r\n\t\t  this.cmdAdd.Image = new Bitmap(\"cmdAdd.gif\");\r\n");
                    else
                        write("\r\n          this.cmdAdd.Image = global::DalrorenStudioTestProject.Properties.Resources.cmdAdd;\r\n");
                    write("\r\n\t\t\tthis.cmdAdd.Name = \"cmdAdd\";\r\n" +
                          "\t\t\tthis.cmdAdd.Size = new System.Drawing.Size(60, 50);\r\n" +
                          "\t\t    this.cmdAdd.BackColor = Theme.DataBtnBack;\r\n" +
                          "\t\t\tthis.cmdAdd.TabIndex = 8;\r\n");
                    // Right-to-left puts the button at x 16, anchored left. Left-to-right puts it
                    // at x 576, anchored right, so it follows the right edge when the form is
                    // resized or maximized. Add, Edit and Delete stack at y 80, 144 and 208, 64
                    // pixels apart.
                    if (rightToLeft)
                        write("\r\n\t\t\tthis.cmdAdd.ButtonText = \"اضافة\";\r\n" +
                              "\t\t\tthis.cmdAdd.Location = new System.Drawing.Point(16, 80);\r\n" +
                              "\t\t\tthis.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                    else
                        write("\r\n\t\t\tthis.cmdAdd.ButtonText = \"Add\";\r\n" +
                              "\t\t\tthis.cmdAdd.Location = new System.Drawing.Point(576, 80);\r\n" +
                              "\t\t\tthis.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                    // Each action button is wired to its handler, which is written later in the
                    // same class.
                    write("\r\n\t\t\tthis.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);\r\n" +
                          "\t\t\t//\r\n" +
                          "\t\t\t// cmdEdit\r\n" +
                          "\t\t\t//\r\n");
                    if (SysDic.Executor == "EXEGeneration")
                        write("\r\n\t\t  this.cmdEdit.Image = new Bitmap(\"cmdEdit.gif\");\r\n");
                    else
                        write("\r\n          this.cmdEdit.Image = global::DalrorenStudioTestProject.Properties.Resources.cmdEdit;\r\n");
                    write("\r\n\t\t    this.cmdEdit.BackColor = Theme.DataBtnBack;\r\n" +
                          "\t\t\tthis.cmdEdit.Name = \"cmdEdit\";\r\n" +
                          "\t\t\tthis.cmdEdit.Size = new System.Drawing.Size(60, 50);\r\n" +
                          "\t\t\tthis.cmdEdit.TabIndex = 11;\r\n");
                    if (rightToLeft)
                        write("\r\n\t\t\tthis.cmdEdit.ButtonText = \"تعديل\";\r\n" +
                              "\t\t\tthis.cmdEdit.Location = new System.Drawing.Point(16, 144);\r\n" +
                              "\t\t\tthis.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                    else
                        write("\r\n\t\t\tthis.cmdEdit.ButtonText = \"Edit\";\r\n" +
                              "\t\t\tthis.cmdEdit.Location = new System.Drawing.Point(576, 144);\r\n" +
                              "\t\t\tthis.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                    // Delete gets its name, color and size before its image, unlike Add and Edit.
                    // The property order has no effect on the result.
                    write("\r\n\t\t\tthis.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);\r\n" +
                          "\t\t\t//\r\n" +
                          "\t\t\t// cmdDelete\r\n" +
                          "\t\t\t//\r\n" +
                          "\t\t\tthis.cmdDelete.Name = \"cmdDelete\";\r\n" +
                          "\t\t    this.cmdDelete.BackColor =Theme.DataBtnBack;\r\n" +
                          "\t\t\tthis.cmdDelete.Size = new System.Drawing.Size(60, 50);\r\n" +
                          "\t\t\tthis.cmdDelete.TabIndex = 10;\r\n");
                    if (SysDic.Executor == "EXEGeneration")
                        write("\r\n\t\t  this.cmdDelete.Image = new Bitmap(\"cmdDelete.gif\");\r\n");
                    else
                        write("\r\n          this.cmdDelete.Image = global::DalrorenStudioTestProject.Properties.Resources.cmdDelete;\r\n");
                    if (rightToLeft)
                        write("\r\n\t\t\tthis.cmdDelete.ButtonText = \"حذف\";\r\n" +
                              "\t\t\tthis.cmdDelete.Location = new System.Drawing.Point(16, 208);\r\n" +
                              "\t\t\tthis.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                    else
                        write("\r\n\t\t\tthis.cmdDelete.ButtonText = \"Delete\";\r\n" +
                              "\t\t\tthis.cmdDelete.Location = new System.Drawing.Point(576, 208);\r\n" +
                              "\t\t\tthis.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                    write("\r\n\t\t\tthis.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);\r\n" +
                          "\t\t\t//\r\n" +
                          "\t\t\t// cmdExit\r\n" +
                          "\t\t\t//\r\n" +
                          "\t        this.cmdExit.BackColor = Theme.FrmForeD;\r\n" +
                          "\t\t\tthis.cmdExit.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n" +
                          "\t\t\tthis.cmdExit.ForeColor = Theme.FrmForeL;\r\n" +
                          "\t\t\tthis.cmdExit.Name = \"cmdExit\";\r\n" +
                          "\t\t\tthis.cmdExit.Size = new System.Drawing.Size(64, 24);\r\n" +
                          "\t\t\tthis.cmdExit.TabIndex = 4;\r\n");
                    // In right-to-left mode the exit button keeps the default anchor at x 24.
                    // Left-to-right anchors it top right at x 432 inside panel1.
                    if (rightToLeft)
                        write("\r\n\t\t\tthis.cmdExit.Text = \"خروج\";\r\n" +
                              "\t\t\tthis.cmdExit.Location = new System.Drawing.Point(24, 16);\r\n");
                    else
                        write("\r\n\t\t\tthis.cmdExit.Text = \"Exit\";\r\n" +
                              "\t\t\tthis.cmdExit.Location = new System.Drawing.Point(432, 16);\r\n" +
                              "\t\t\tthis.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                    write("\r\n\t\t\tthis.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);\r\n");
                    // This is the vertical slot counter for Others buttons. It starts at 1, so the
                    // first button sits one step below the Delete button's 208.
                    int buttonSlot = 1;
                    write("\r\n\r\n");
                    // Command display names replace the default Add, Edit and Delete captions
                    // written above. These lines come later in InitializeComponent, so they take
                    // effect at run time. A view with several commands of one type emits several
                    // assignments, and the last one wins.
                    for (int c = 0; c < view.Commands.Count; c++)
                    {
                        var command = view.Commands[c];
                        if (command.Type == "Add")
                        {
                            write("\r\n         this.cmdAdd.ButtonText = \"");
                            eval(command.DisplayName);
                            write("\";\r\n");
                        }
                        if (command.Type == "Edit")
                        {
                            write("\r\n         this.cmdEdit.ButtonText = \"");
                            eval(command.DisplayName);
                            write("\";\r\n");
                        }
                        if (command.Type == "Delete")
                        {
                            write("\r\n         this.cmdDelete.ButtonText = \"");
                            eval(command.DisplayName);
                            write("\";\r\n");
                        }
                    }
                    write("\r\n\r\n" + "\r\n");
                    // Lays out each Others button below Delete, at y = 208 + 40 * buttonSlot. The
                    // first such button is at 248 and the second at 288. These buttons are 96 by
                    // 32 and keep x 576 in both text directions.
                    for (int c = 0; c < view.Commands.Count; c++)
                    {
                        var command = view.Commands[c];
                        if (command.Type != "Others")
                            continue;
                        write("\r\n\t\t\t//\r\n" + "\t\t\t// cmd");
                        eval(command.Name);
                        write("\r\n\t\t\t//\r\n" + "\t        this.cmd");
                        eval(command.Name);
                        write(".BackColor = Theme.DataBtnBack;\r\n" + "\t\t\tthis.cmd");
                        eval(command.Name);
                        write(".Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n" + "\t\t\tthis.cmd");
                        eval(command.Name);
                        write(".ForeColor = Theme.FrmForeD;\r\n" + "\t\t\tthis.cmd");
                        eval(command.Name);
                        write(".Location = new System.Drawing.Point(576, ");
                        eval(208 + 40 * buttonSlot);
                        write(");\r\n" + "\t\t\tthis.cmd");
                        eval(command.Name);
                        write(".Name = \"cmd");
                        eval(command.Name);
                        write("\";\r\n" + "\t\t\tthis.cmd");
                        eval(command.Name);
                        write(".Size = new System.Drawing.Size(96, 32);\r\n" + "\t\t\tthis.cmd");
                        eval(command.Name);
                        write(".TabIndex = ");
                        // c is the index among all commands, not only the Others ones, so it
                        // counts commands of every type. With Others commands at indexes 3 and 4,
                        // the tab indexes become 8 and 9.
                        eval(5 + c);
                        write(";\r\n" + "\t\t\tthis.cmd");
                        eval(command.Name);
                        write(".Text = \"");
                        eval(command.DisplayName);
                        write("\";\r\n" + "\t\t\tthis.cmd");
                        eval(command.Name);
                        write(".Click += new System.EventHandler(this.cmd");
                        eval(command.Name);
                        write("_Click);\r\n");
                        // Only placed buttons advance the slot. This keeps Others buttons 40
                        // pixels apart, whatever other commands lie between them in the list.
                        buttonSlot++;
                    }
                    // The header is docked to the top, with a width of 650 that matches the form's
                    // client width set further down.
                    write("\r\n\t\t\t//\r\n" +
                          "\t\t\t// navigationHeader\r\n" +
                          "\t\t\t//\r\n" +
                          "\t\t\tthis.navigationHeader.Dock = System.Windows.Forms.DockStyle.Top;\r\n" +
                          "\t\t\tthis.navigationHeader.Location = new System.Drawing.Point(0, 0);\r\n" +
                          "\t\t\tthis.navigationHeader.MainForm = null;\r\n" +
                          "\t\t\tthis.navigationHeader.Name = \"navigationHeader\";\r\n");
                    if (rightToLeft)
                        write("\r\n\t\tthis.navigationHeader.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                    else
                        write("\r\n\t\tthis.navigationHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                    // The tree is anchored on all four sides inside panel1, so it grows with the
                    // panel when the maximized form is larger than its design size.
                    write("\r\n\t\t\tthis.navigationHeader.Size = new System.Drawing.Size(650, 29);\r\n" +
                          "\t\t\tthis.navigationHeader.TabIndex = 7;\r\n" +
                          "\t\t\t//\r\n" +
                          "\t\t\t// trvData\r\n" +
                          "\t\t\t//\r\n" +
                          "\t\t\tthis.trvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)\r\n" +
                          "\t\t\t\t| System.Windows.Forms.AnchorStyles.Left)\r\n" +
                          "\t\t\t\t| System.Windows.Forms.AnchorStyles.Right)));\r\n" +
                          "\t\t\tthis.trvData.ImageIndex = -1;\r\n" +
                          "\t\t\tthis.trvData.Location = new System.Drawing.Point(24, 56);\r\n" +
                          "\t\t\tthis.trvData.Name = \"trvData\";\r\n" +
                          "\t\t\tthis.trvData.SelectedImageIndex = -1;\r\n" +
                          "\t\t\tthis.trvData.Size = new System.Drawing.Size(472, 384);\r\n" +
                          "\t\t\tthis.trvData.TabIndex = 6;\r\n" +
                          "\t\t\t//\r\n" +
                          "\t\t\t// panel1\r\n" +
                          "\t\t\t//\r\n" +
                          "\r\n" +
                          "\t\t\tthis.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)\r\n" +
                          "\t\t\t\t| System.Windows.Forms.AnchorStyles.Left)\r\n" +
                          "\t\t\t\t| System.Windows.Forms.AnchorStyles.Right)));\r\n" +
                          "\t\t\tthis.panel1.BackColor = Theme.PnlBack;\r\n" +
                          "\t\t\tthis.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;\r\n" +
                          "\t\t\tthis.panel1.Controls.Add(this.cmdExit);\r\n" +
                          "\t\t\tthis.panel1.Controls.Add(this.trvData);\r\n");
                    // Right-to-left shifts the panel to x 104, leaving room on the left for the
                    // action buttons at x 16. Left-to-right keeps it at x 24, with the buttons at
                    // x 576 on the right.
                    if (rightToLeft)
                        write("\r\n\t\t\tthis.panel1.Location = new System.Drawing.Point(104, 48);\r\n");
                    else
                        write("\r\n           \tthis.panel1.Location = new System.Drawing.Point(24, 48);\r\n");
                    // The panel's MouseDown starts a window drag, through the handler written
                    // further down.
                    write("\r\n\t\t\tthis.panel1.Name = \"panel1\";\r\n" +
                          "\t\t\tthis.panel1.Size = new System.Drawing.Size(528, 454);\r\n" +
                          "\t\t\tthis.panel1.TabIndex = 6;\r\n" +
                          "\t\t\tthis.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);\r\n" +
                          "\t\t\t//\r\n" +
                          "\t\t\t// ");
                    eval(formName);
                    // Sets the tree form's size and adds its top-level controls: the three action
                    // buttons, the header and panel1, which holds the tree and the exit button.
                    // Others buttons are added by the loop that follows.
                    write("\r\n\t\t\t//\r\n" +
                          "\t\t\tthis.AutoScaleBaseSize = new System.Drawing.Size(5, 13);\r\n" +
                          "\t\t\tthis.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(235)), ((System.Byte)(226)));\r\n" +
                          "\t\t\tthis.ClientSize = new System.Drawing.Size(650, 536);\r\n" +
                          "\t\t\tthis.Controls.Add(this.cmdEdit);\r\n" +
                          "\t\t\tthis.Controls.Add(this.cmdDelete);\r\n" +
                          "\t\t\tthis.Controls.Add(this.cmdAdd);\r\n" +
                          "\t\t\tthis.Controls.Add(this.navigationHeader);\r\n" +
                          "\t\t\tthis.Controls.Add(this.panel1);\r\n" +
                          "\t\t\tthis.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;\r\n");
                    // Others buttons go straight onto the form, beside the action buttons rather
                    // than in panel1.
                    for (int c = 0; c < view.Commands.Count; c++)
                    {
                        if (view.Commands[c].Type == "Others")
                        {
                            write("\r\n\t\t\tthis.Controls.Add(this.cmd");
                            eval(view.Commands[c].Name);
                            write(");\r\n");
                        }
                    }
                    // Name and Text both take the form name. The constructor copies Text into the
                    // header label.
                    write("\r\n\t\t\tthis.Name = \"");
                    eval(formName);
                    write("\";\r\n" + "\t\t\tthis.Text = \"");
                    eval(formName);
                    write("\";\r\n");
                    if (rightToLeft)
                        write("\r\n\t\t\tthis.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                    else
                        write("\r\n\t\t\tthis.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                    // The tree form opens maximized and without a control box. In left-to-right
                    // mode the right anchors set above then keep the buttons at the right edge.
                    write("\r\n\t\t\tthis.ShowInTaskbar = false;\r\n" +
                          "\t\t\tthis.ControlBox = false;\r\n" +
                          "            this.MinimizeBox = false;\r\n" +
                          "           // this.MaximizeBox = false;\r\n" +
                          "\t\t\tthis.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;\r\n" +
                          "\t\t\tthis.WindowState = System.Windows.Forms.FormWindowState.Maximized;\r\n" +
                          "\t\t\tthis.Load += new System.EventHandler(this.");
                    eval(formName);
                    // The Load handler fills the tree, and the Paint handler draws the background
                    // gradient. Both handler names start with the form name.
                    write("_Load);\r\n" + "\t\t\tthis.Paint += new System.Windows.Forms.PaintEventHandler(this.");
                    eval(formName);
                    write("_Paint);\r\n" +
                          "\t\t\t\r\n" +
                          "\t\t\tthis.panel1.ResumeLayout(false);\r\n" +
                          "\t\t\tthis.ResumeLayout(false);\r\n" +
                          "\t\t}\r\n" +
                          "\t\t#endregion\r\n" +
                          "\r\n" +
                          "\t\tprivate void ");
                    eval(formName);
                    // FillTree runs on Load and asks GetTree with -1 for the root rows.
                    // FillTreeViewNodes then calls GetTree with each node's ID and recurses, so
                    // the tree is built with one data call per node, and a node whose query
                    // returns no rows ends the recursion. The value -1 also marks a root's
                    // ParentID in both generated forms.
                    write("_Load(object sender, System.EventArgs e)\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tFillTree();\r\n" +
                          "\t\t}\r\n" +
                          "\t\tprivate void FillTree()\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tDataSet ds = new DataSet();\r\n" +
                          "\t\t\ttrvData.Nodes.Clear();\r\n" +
                          "\t\t\t\tBL");
                    eval(entityName);
                    write(" bl = new BL");
                    eval(entityName);
                    write("();\r\n" + "\t\t\tds = bl.GetTree");
                    eval(entityName);
                    write("(-1);\r\n" +
                          "\t\t\t\r\n" +
                          "\t\t\tfor (int i = 0 ; i < ds.Tables[0].Rows.Count ; i++)\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\tTreeData trv = new TreeData();\r\n" +
                          "\t\t\t\ttrv.ID = (long) ds.Tables[0].Rows[i][\"ID\"];\r\n");
                    // PID is read from the self-referencing lookup, that is a relational LookUp
                    // field whose related entity is the view's own entity. Each such field emits
                    // an assignment, so with several of them the last one in field order sets PID
                    // at run time.
                    for (int f = 0; f < view.ViewBizEntity.Fields.Count; f++)
                    {
                        var entityField = view.ViewBizEntity.Fields[f];
                        if (entityField.IsRelational && entityField.RelationType == "LookUp" && entityField.RelatedBizEntity.ID == view.ViewBizEntity.ID)
                        {
                            write("\r\n\t\t\t\ttrv.PID =(long) ds.Tables[0].Rows[i][\"");
                            eval(entityField.Name);
                            write("\"];\r\n");
                        }
                    }
                    // A node's text is the entity's main field as a string, or the ID when the
                    // entity has no main field. The same choice sets NodeName in the Input form's
                    // OK handler, so a node keeps the same kind of caption after an add or edit.
                    if (view.ViewBizEntity.MainField != null)
                    {
                        write("\r\n\t\t\t\t\ttrv.Value = ds.Tables[0].Rows[i][\"");
                        eval(view.ViewBizEntity.MainField.Name);
                        write("\"].ToString();\r\n");
                    }
                    else
                    {
                        write("\r\n\t\t\t\ttrv.Value = ds.Tables[0].Rows[i][\"ID\"].ToString();\r\n");
                    }
                    // Each root is added to the tree before its children are loaded. The recursive
                    // call then fills the new node.
                    write("\r\n\t\t\t\ttrv.Text = trv.Value;\r\n" +
                          "\t\t\t\ttrvData.Nodes.Add(trv);\r\n" +
                          "\t\t\t\tFillTreeViewNodes(trv);\r\n" +
                          "\t\t\t}\r\n" +
                          "\r\n" +
                          "\t\t\t\r\n" +
                          "\t\t}\r\n" +
                          "\t\tprivate void FillTreeViewNodes(TreeData trData)\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tDataSet ds = new DataSet();\r\n" +
                          "\t\t\t\tBL");
                    eval(entityName);
                    write(" bl = new BL");
                    eval(entityName);
                    write("();\r\n" + "\t\t\tds = bl.GetTree");
                    eval(entityName);
                    // The recursion passes the parent's ID to GetTree, so each level is fetched
                    // separately beneath the node it belongs to.
                    write("(trData.ID);\r\n" +
                          "\t\t\tfor (int i = 0 ; i < ds.Tables[0].Rows.Count ; i++)\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\tTreeData trv = new TreeData();\r\n" +
                          "\t\t\t\ttrv.ID = (long) ds.Tables[0].Rows[i][\"ID\"];\r\n");
                    // Follows the same PID rule as FillTree, but here the break keeps only the
                    // first self-referencing field.
                    for (int f = 0; f < view.ViewBizEntity.Fields.Count; f++)
                    {
                        var entityField = view.ViewBizEntity.Fields[f];
                        if (entityField.IsRelational && entityField.RelationType == "LookUp" && entityField.RelatedBizEntity.ID == view.ViewBizEntity.ID)
                        {
                            write("\r\n\t\t\t\ttrv.PID = (long) ds.Tables[0].Rows[i][\"");
                            eval(entityField.Name);
                            write("\"];\r\n");
                            break;
                        }
                    }
                    if (view.ViewBizEntity.MainField != null)
                    {
                        write("\r\n\t\t\t        trv.Value = ds.Tables[0].Rows[i][\"");
                        eval(view.ViewBizEntity.MainField.Name);
                        write("\"].ToString();\r\n");
                    }
                    else
                    {
                        write("\r\n\t\t\t\ttrv.Value = ds.Tables[0].Rows[i][\"ID\"].ToString();\r\n");
                    }
                    // Children are attached to the node passed in, and each child is expanded in
                    // turn by the recursive call.
                    write("\r\n\t\t\t\ttrv.Text = trv.Value;\r\n" +
                          "\t\t\t\ttrData.Nodes.Add(trv);\r\n" +
                          "\t\t\t\tFillTreeViewNodes(trv);\r\n" +
                          "\t\t\t\t\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t\t\r\n" +
                          "\t\t}\r\n" +
                          "\t\tprivate void cmdAdd_Click(object sender,System.EventArgs e)\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tDataSet ds = new DataSet();\r\n" +
                          "\t\t\tTreeData ParentTreeNode = new TreeData();\r\n" +
                          "\t\t\tif (trvData.Nodes.Count == 0)\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\t");
                    // On an empty tree the new record becomes a root, so the Input form gets
                    // ParentID -1 and no selection is needed. With nodes present, a node must be
                    // selected, and its ID becomes ParentID.
                    eval(formName);
                    write("Input ib = new ");
                    eval(formName);
                    // The Input form is shown modelessly, and this.Tag keeps it so frm_FormClosed
                    // can read its results. Only one such form is tracked at a time, because a
                    // second Add or Edit overwrites Tag.
                    write("Input();\r\n" +
                          "\t\t\t\tib.Closed += new EventHandler(frm_FormClosed);\r\n" +
                          "\t\t\t\tib.Flag = \"Add\";\r\n" +
                          "\t\t\t\tib.ParentID = -1;\r\n" +
                          "\t\t\t\tib.MdiParent = this.MdiParent;\r\n" +
                          "\t\t\t\tthis.Tag = ib;\r\n" +
                          "\t\t\t\tib.Show();\r\n" +
                          "\t\t\t\t\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t\telse if (trvData.SelectedNode == null)\r\n" +
                          "\t\t\t{\r\n");
                    if (rightToLeft)
                        write("\r\n\t\t\t\tMessageBox.Show(\"الرجاء إختيار الدرجة التي تريد الاضافة تحتها\");\r\n");
                    else
                        write("\r\n\t\t\t\tMessageBox.Show(\"Please Choose the level under which you want to add\");\r\n");
                    // This is the normal add path. The selected node is cast to TreeData, which
                    // holds because every node this form adds is a TreeData.
                    write("\r\n\t\t\t}\r\n" +
                          "\t\t\telse\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\t");
                    eval(formName);
                    write("Input ib = new ");
                    eval(formName);
                    write("Input();\r\n" +
                          "\t\t\t\tib.Closed += new EventHandler(frm_FormClosed);\r\n" +
                          "\t\t\t\tParentTreeNode = (TreeData)trvData.SelectedNode;\r\n" +
                          "\t\t\t\tib.Flag = \"Add\";\r\n" +
                          "\t\t\t\tib.ParentID = ParentTreeNode.ID;\r\n" +
                          "\t\t\t\tib.MdiParent = this.MdiParent;\r\n" +
                          "\t\t\t\tthis.Tag = ib;\r\n" +
                          "\t\t\t\tib.Show();\r\n" +
                          "\t\t\t\t\r\n" +
                          "\t\t\t\t\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t\t\r\n" +
                          "\t\t}\r\n" +
                          "\t\tprivate void cmdEdit_Click(object sender,System.EventArgs e)\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tDataSet ds = new DataSet();\r\n" +
                          "\t\t\tTreeData SelectedTreeNode = new TreeData();\r\n" +
                          "\t\t\tSelectedTreeNode = (TreeData)trvData.SelectedNode;\r\n" +
                          "\t\t\tif( trvData.SelectedNode == null)\r\n" +
                          "\t\t\t{\r\n");
                    if (rightToLeft)
                        write("\r\n\t\t\t\tMessageBox.Show(\"عليك الاختيار أولا\");\r\n");
                    else
                        write("\r\n\t\t\t\tMessageBox.Show(\"You must make a selection first\");\r\n");
                    // Edit passes the record ID and its parent ID from the selected node, and sets
                    // Flag to Edit so the Input form's Load runs PopulateForm before showing the
                    // values.
                    write("\r\n\t\t\t}\r\n" +
                          "\t\t\telse\r\n" +
                          "\t\t\t{\r\n" +
                          "\r\n" +
                          "\t\t\t\t");
                    eval(formName);
                    write("Input ib = new ");
                    eval(formName);
                    // Edit also runs modelessly through Tag and frm_FormClosed. The business Edit
                    // call happens in that handler, not in the Input form.
                    write("Input();\r\n" +
                          "\t\t\t\tib.Closed += new EventHandler(frm_FormClosed);\r\n" +
                          "\t\t\t\tib.Flag = \"Edit\";\r\n" +
                          "\t\t\t\tib.ID = SelectedTreeNode.ID;\r\n" +
                          "\t\t\t\tib.ParentID = SelectedTreeNode.PID;\r\n" +
                          "\t\t\t\tib.MdiParent = this.MdiParent;\r\n" +
                          "\t\t\t\tthis.Tag = ib;\r\n" +
                          "\t\t\t\tib.Show();\r\n" +
                          "\t\t\t\t\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t\t\r\n" +
                          "\r\n" +
                          "\t\t}\r\n" +
                          "\t\tprivate void cmdDelete_Click(object sender,System.EventArgs e)\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tDataSet ds = new DataSet();\r\n" +
                          "\t\t\tTreeData SelectedTreeNode = new TreeData();\r\n" +
                          "\t\t\tif( trvData.SelectedNode == null)\r\n" +
                          "\t\t\t{\r\n");
                    if (rightToLeft)
                        write("\r\n\t\t\t\tMessageBox.Show(\"عليك الاختيار أولا\");\r\n");
                    else
                        write("\r\n\t\t\t\tMessageBox.Show(\"You must make a selection first\");\r\n");
                    // Deletion happens in a fixed order. ValidateDelete must pass, then the user
                    // must confirm, and only then is Delete called and the node removed. A failed
                    // ValidateDelete shows the in-use message without asking.
                    write("\r\n\t\t\t}\r\n" +
                          "\t\t\telse\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\tif (ValidateDelete())\r\n" +
                          "\t\t\t\t{\r\n");
                    if (rightToLeft)
                        write("\r\n\t\t\t\t\t\tif (MessageBox.Show(\"هل أنت متأكد من أنك تريد الحذف؟\",\"تحذير\",MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.Yes)\r\n" +
                              "\t\t\t\t\t{\r\n");
                    else
                        write("\r\n\t\t\t\t\t\tif (MessageBox.Show(\"Are you sure you want to delete this item?\",\"Warning\",MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.Yes)\r\n" +
                              "\t\t\t\t\t{\r\n");
                    write("\r\n\t\t\t\t\t\tSelectedTreeNode = (TreeData) trvData.SelectedNode;\r\n" +
                          "\t\t\t\t\t\t\tBL");
                    eval(entityName);
                    write(" bl = new BL");
                    eval(entityName);
                    // Delete is named after the view, while ValidateDelete and GetTree are named
                    // after the entity, so the business class must offer both name forms.
                    write("();\r\n" + "\t\t\t\t\t\tds = bl.Delete");
                    eval(view.Name);
                    write("(SelectedTreeNode.ID);\r\n");
                    // The success message follows the Delete call directly, without checking the
                    // returned data set.
                    if (rightToLeft)
                        write("\r\n\t\t\t\t\tMessageBox.Show(\"تم الحذف بنجاح\");\r\n");
                    else
                        write("\r\n\t\t\t\t\tMessageBox.Show(\"Deleted Successfully...\");\r\n");
                    // A deleted root has no Parent, so the generated code removes it from the
                    // tree's own nodes.
                    write("\r\n\t\t\t\t\t\tTreeNode parent = SelectedTreeNode.Parent;\r\n" +
                          "\t\t\t\t\t\tif(parent != null)\r\n" +
                          "\t\t\t\t\t\t\t{parent.Nodes.Remove(SelectedTreeNode);}\r\n" +
                          "\t\t\t\t\t\telse\r\n" +
                          "\t\t\t\t\t\t\t{trvData.Nodes.Remove(SelectedTreeNode);}\r\n" +
                          "\t\t\t\t\t\tthis.Refresh();\r\n" +
                          "\t\t\t\t\t}\r\n" +
                          "\t\t\t\t}\r\n" +
                          "\t\t\t\telse\r\n" +
                          "\t\t\t\t{\r\n");
                    // This branch runs when ValidateDelete returns false, meaning the business
                    // check refused the record.
                    if (rightToLeft)
                        write("\r\n\t\t\t\t\tMessageBox.Show(\"لا تستطيع حذف هذا العنصر لأنه مستخدم في أماكن أخرى\");\r\n");
                    else
                        write("\r\n\t\t\t\t\tMessageBox.Show(\"You can not delete this item;it is used in the system\");\r\n");
                    write("\r\n\r\n" +
                          "\t\t\t\t}\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t\t\r\n" +
                          "\t\t}\r\n" +
                          "\t\tprivate void cmdExit_Click(object sender,System.EventArgs e)\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tthis.Close();\r\n" +
                          "\t\t}\r\n");
                    // Unlike Add and Edit, an Others command opens the Input form with ShowDialog,
                    // so the handler waits for it. Only when the form was confirmed does it call
                    // the business method named after the command with the packed values, and then
                    // FillTree reloads the whole tree.
                    for (int c = 0; c < view.Commands.Count; c++)
                    {
                        var command = view.Commands[c];
                        if (command.Type != "Others")
                            continue;
                        write("\r\n\t\tprivate void cmd");
                        eval(command.Name);
                        write("_Click(object sender,System.EventArgs e)\r\n" +
                              "\t\t{\r\n" +
                              "\t\t\tDataSet ds = new DataSet();\r\n" +
                              "\t\t\tTreeData SelectedTreeNode = new TreeData();\r\n" +
                              "\t\t\tSelectedTreeNode = (TreeData)trvData.SelectedNode;\r\n" +
                              "\t\t\tif( trvData.SelectedNode == null)\r\n" +
                              "\t\t\t{\r\n");
                        if (rightToLeft)
                            write("\r\n\t\t\t\tMessageBox.Show(\"عليك الاختيار أولا\");\r\n");
                        else
                            write("\r\n\t\t\t\tMessageBox.Show(\"You must make a selection first\");\r\n");
                        write("\r\n\t\t\t}\r\n" +
                              "\t\t\telse\r\n" +
                              "\t\t\t{\r\n" +
                              "\t\t\t\t");
                        eval(formName);
                        write("Input ib = new ");
                        eval(formName);
                        // The Input form's Flag is the command name. Its Load and OK handlers
                        // compare Flag with that same name to pick the command's branch.
                        write("Input();\r\n" + "\t\t\t\tib.Flag = \"");
                        eval(command.Name);
                        write("\";\r\n" +
                              "\t\t\t\tib.ID = SelectedTreeNode.ID;\r\n" +
                              "\t\t\t\tib.ParentID = SelectedTreeNode.PID;\r\n" +
                              "\t\t\t\tib.ShowDialog();\r\n" +
                              "\t\t\t\tif (ib.OK)\r\n" +
                              "\t\t\t\t{\r\n" +
                              "\t\t\t\t\t\tBL");
                        eval(entityName);
                        write(" bl = new BL");
                        eval(entityName);
                        write("();\r\n" + "\t\t\t\t\tds = bl.");
                        eval(command.Name);
                        write("(ib.InputResponse.ToArray());\r\n" +
                              "\t\t\t\t\tFillTree();\r\n" +
                              "\t\t\t\t}\r\n" +
                              "\t\t\t\t\r\n" +
                              "\t\t\t}\r\n" +
                              "\t\t}\r\n");
                    }
                    // ValidateDelete is true only when the business check passes for the selected
                    // node's ID. It is called only after a node was confirmed selected.
                    write("\r\n\t\tprivate bool ValidateDelete()\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tBL");
                    eval(entityName);
                    write(" bl = new BL");
                    eval(entityName);
                    write("();\r\n" + "\t\t\tif (!(bl.ValidateDelete");
                    eval(entityName);
                    // panel1_MouseDown releases mouse capture and sends a non-client left-button
                    // press on the caption. This Win32 idiom lets the user drag the form by its
                    // panel with the left button.
                    write("(((TreeData)trvData.SelectedNode).ID)))\r\n" +
                          "\t\t\treturn false ;\r\n" +
                          "\t\t\treturn true;\r\n" +
                          "\t\t}\r\n" +
                          "\t\tprivate void panel1_MouseDown(object sender, MouseEventArgs e)\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tif (e.Button == MouseButtons.Left)\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\tReleaseCapture();\r\n" +
                          "\t\t\t\tSendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t}\r\n" +
                          "\r\n" +
                          "\t\tvoid frm_FormClosed(object sender, EventArgs e)\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tDataSet ds = new DataSet();\r\n" +
                          "\t\t\t");
                    eval(formName);
                    write("Input ib = (");
                    eval(formName);
                    // frm_FormClosed handles the modeless Input form opened by Add or Edit. It
                    // unsubscribes from Closed and does nothing more unless the Input form set OK.
                    // It clears Tag at the end in either case.
                    write("Input)this.Tag;\r\n" +
                          "\t\t\tib.Closed -= new EventHandler(frm_FormClosed);\r\n" +
                          "\r\n" +
                          "\t\t\tif(ib.OK)\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\tif(ib.Flag == \"Add\")\r\n" +
                          "\t\t\t\t{\r\n" +
                          "\t\t\t\t\t//BL");
                    eval(entityName);
                    write(" bl = new BL");
                    eval(entityName);
                    // For Add, the business call is emitted behind line comments, because the
                    // Input form's OK handler has already called Add. Here a TreeData is built
                    // from the Input form's ID, ParentID and NodeName. A ParentID of -1 makes it a
                    // root; otherwise it goes under the currently selected node and becomes the
                    // selection.
                    write("();\r\n" + "\t\t\t\t\t//ds = bl.Add");
                    eval(view.Name);
                    write("(ib.InputResponse.ToArray());\r\n" +
                          "\t\t\t\t\tTreeData trv = new TreeData();\r\n" +
                          "\t\t\t\t\ttrv.ID = ib.ID;\r\n" +
                          "\t\t\t\t\ttrv.PID = (long) ib.ParentID;\r\n" +
                          "\t\t\t\t\ttrv.Value = ib.NodeName;\r\n" +
                          "\t\t\t\t\ttrv.Text = trv.Value;\r\n" +
                          "\t\t\t\t\tif(trv.PID == -1)\r\n" +
                          "\t\t\t\t\t{\r\n" +
                          "\t\t\t\t\t\ttrvData.Nodes.Add(trv);\r\n" +
                          "\t\t\t\t\t\ttrvData.ExpandAll();\r\n" +
                          "\t\t\t\t\t\ttrvData.SelectedNode = trv;\r\n" +
                          "\t\t\t\t\t}\r\n" +
                          "\t\t\t\t\telse\r\n" +
                          "\t\t\t\t\t{\r\n" +
                          "\t\t\t\t\t\ttrvData.SelectedNode.Nodes.Add(trv);\r\n" +
                          "\t\t\t\t\t\ttrvData.SelectedNode.Expand();\r\n" +
                          "\t\t\t\t\t\ttrvData.SelectedNode = trv;\r\n" +
                          "\t\t\t\t\t}\r\n" +
                          "                    this.Refresh();\r\n" +
                          "\t\t\t\t}\r\n" +
                          "\t\t\t\telse\r\n" +
                          "\t\t\t\t{\r\n" +
                          "\t\t\t\t\tBL");
                    eval(entityName);
                    write(" bl = new BL");
                    eval(entityName);
                    // For Edit, the business Edit call is made here, after the Input form has
                    // closed, with the values it packed into InputResponse. The selected node is
                    // then renamed to NodeName.
                    write("();\r\n" + "\t\t\t\t\tds = bl.Edit");
                    eval(view.Name);
                    write("(ib.InputResponse.ToArray());\r\n" +
                          "\t\t\t\t\ttrvData.SelectedNode.Text = ib.NodeName;\r\n" +
                          "\t\t\t\t\tthis.Refresh();\r\n" +
                          "\t\t\t\t}\r\n" +
                          "                                Updator.FormName = \"");
                    // After an add or an edit, the form name is handed to Updator, and UpdateData
                    // runs through Invoke on this form's thread.
                    eval(formName);
                    write("\";\r\n" +
                          "                                this.Invoke(new MethodInvoker(delegate() { Updator.UpdateData(); }));\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t\tthis.Tag = null;\r\n" +
                          "\t\t}\r\n" +
                          "\t\t private void ");
                    eval(formName);
                    write("_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n" +
                          "\t\t{\r\n");
                    // Paints a horizontal gradient across the whole form. Right-to-left swaps the
                    // two theme colors, so the gradient runs the other way.
                    if (rightToLeft)
                        write("\r\n                 LinearGradientBrush GBrush = new LinearGradientBrush(\r\n" +
                              "                new Point(0, 0),\r\n" +
                              "                new Point(this.Width, 0), Theme.FrmColor1, Theme.FrmColor2);\r\n");
                    else
                        write("\r\n\t\t        LinearGradientBrush GBrush = new LinearGradientBrush(\r\n" +
                              "                new Point(0, 0),\r\n" +
                              "                new Point(this.Width, 0), Theme.FrmColor2, Theme.FrmColor1);\r\n");
                    write("\r\n           \r\n" +
                          "            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);\r\n" +
                          "            // Fill with gradient\r\n" +
                          "            e.Graphics.FillRectangle(GBrush, rect);\r\n" +
                          "\t\t}\r\n" +
                          "      \r\n" +
                          "\t}\r\n");

                    // Input form
                    write("\tpublic class ");
                    // The Input form class is written into the same file. The tree form sets its
                    // ID, ParentID and Flag before showing it, and reads OK, ID, NodeName and
                    // InputResponse after it closes.
                    eval(formName);
                    write("Input : System.Windows.Forms.Form\r\n" +
                          "\t{\r\n" +
                          "\t\tpublic string NodeName=\"\";\r\n");
                    // fieldCount counts grid cells: one for the hidden ID box, which is never
                    // placed, plus one per field that gets a control below. row and column hold
                    // the current cell while the layout loop writes locations.
                    int fieldCount = 0;
                    int row = 0;
                    int column = 0;
                    write("\r\n\t\tprivate System.Windows.Forms.TextBox txtID;\r\n" +
                          "\t\tprivate System.Windows.Forms.Label   lblID;\r\n");
                    fieldCount++;
                    // Declares each field's controls by kind. A LookUp relation gets a ComboBox,
                    // label and ErrorProvider, and a text or numeric type a TextBox, label and
                    // ErrorProvider. A bit gets only a CheckBox, whose own text is its caption,
                    // and a date gets a DateTimePicker and label. Other relations and types get
                    // nothing and are skipped by the creation, layout and panel loops, which use
                    // the same tests.
                    for (int f = 0; f < view.Fields.Count; f++)
                    {
                        var field = view.Fields[f];
                        if (field.IsRelational)
                        {
                            if (field.RelationType == "LookUp")
                            {
                                write("\r\n\t\tprivate System.Windows.Forms.ComboBox  ");
                                eval("cmb" + field.Name);
                                write(";\r\n" + "\t\tprivate System.Windows.Forms.Label   ");
                                eval("lbl" + field.Name);
                                write(";\r\n" + "\t\tprivate System.Windows.Forms.ErrorProvider ");
                                eval("err" + field.Name);
                                write(";\r\n");
                                fieldCount++;
                            }
                        }
                        else if (isTextType(field.DataType))
                        {
                            write("\r\n\t\tprivate System.Windows.Forms.TextBox  ");
                            eval("txt" + field.Name);
                            write(";\r\n" + "\t\tprivate System.Windows.Forms.Label   ");
                            eval("lbl" + field.Name);
                            write(";\r\n" + "\t\tprivate System.Windows.Forms.ErrorProvider ");
                            eval("err" + field.Name);
                            write(";\r\n");
                            fieldCount++;
                        }
                        else if (field.DataType == "bit")
                        {
                            write("\r\n\t\tprivate System.Windows.Forms.CheckBox  ");
                            eval("chk" + field.Name);
                            write(";\r\n");
                            fieldCount++;
                        }
                        else if (isDateType(field.DataType))
                        {
                            write("\r\n\t\tprivate System.Windows.Forms.DateTimePicker  ");
                            eval("dt" + field.Name);
                            write(";\r\n" + "\t\tprivate System.Windows.Forms.Label   ");
                            eval("lbl" + field.Name);
                            write(";\r\n");
                            fieldCount++;
                        }
                    }
                    write("\r\n\r\n");
                    // GetColRowNum gives the grid for fieldCount cells; its first item is used as
                    // the row count and its second as the column count. Filling starts in the last
                    // column, so column starts at the column count.
                    int[] layout = GetColRowNum(fieldCount);
                    int rowCount = layout[0];
                    int columnCount = layout[1];
                    column = columnCount;
                    // Moves to the next grid cell: down one row, and after the last row back to
                    // row 0 of the column to the left. With 3 rows and 2 columns the cells run
                    // (2,0), (2,1), (2,2), (1,0), (1,1), so fields fill the rightmost column top
                    // to bottom first.
                    Action nextCell = () =>
                    {
                        row++;
                        if (row >= rowCount)
                        {
                            row = 0;
                            column--;
                        }
                    };
                    // These shared controls are declared after the field controls, so the
                    // declaration order follows field order.
                    write("\r\n\r\n" +
                          "\t\tprivate NavigationControls.NoBorderFlatButton cmdOK;\r\n" +
                          "\t\tprivate System.Windows.Forms.Button cmdCancel;\r\n" +
                          "\t\tprivate NavigationControls.NavigationHeader navigationHeader;\r\n" +
                          "\t\tprivate System.Windows.Forms.Panel panel1;\r\n" +
                          "\t\tprivate System.Windows.Forms.Button cmdClear;\r\n" +
                          "\t\tprivate System.ComponentModel.Container components = null;\r\n" +
                          "\r\n" +
                          "\t\tpublic ");
                    eval(formName);
                    // ID, ParentID, Flag and OK form the handshake with the tree form. The tree
                    // form sets the first three before showing this form, and reads OK after it
                    // closes. OK starts false, only the OK button's successful branches set it
                    // true, and Cancel sets it false again.
                    write("Input()\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\t//\r\n" +
                          "\t\t\t// Required for Windows Form Designer support\r\n" +
                          "\t\t\t//\r\n" +
                          "\t\t\tInitializeComponent();\r\n" +
                          "\r\n" +
                          "\t\t\tthis.navigationHeader.MainForm = this;\r\n" +
                          "\t\t\tthis.navigationHeader.label.Text = this.Text;\r\n" +
                          "\r\n" +
                          "\t\t}\r\n" +
                          "\t\tpublic long ID\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tget\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\treturn id;\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t\tset\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\tid = value;\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\r\n" +
                          "\t\t}\r\n" +
                          "\t\tprivate long id;\r\n" +
                          "\t\tpublic long ParentID\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tget\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\treturn parentID;\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t\tset\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\tparentID = value;\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t}\r\n" +
                          "\t\tprivate long parentID;\r\n" +
                          "\t\tpublic string Flag\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tget\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\treturn flag;\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t\tset\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\tflag = value;\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\r\n" +
                          "\t\t}\r\n" +
                          "\t\tprivate string flag;\r\n" +
                          "\t\tpublic bool OK\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tget\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\treturn ok;\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t\tset\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\tok = value;\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\r\n" +
                          "\t\t}\r\n" +
                          "\t\tprivate bool ok = false;\r\n" +
                          "\t\tprotected override void Dispose( bool disposing )\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tif( disposing )\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\tif (components != null)\r\n" +
                          "\t\t\t\t{\r\n" +
                          "\t\t\t\tcomponents.Dispose();\r\n" +
                          "\t\t\t\t}\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t\tbase.Dispose( disposing );\r\n" +
                          "\t\t}\r\n" +
                          "\t\tprivate ArrayList inputResponse = new ArrayList();\r\n" +
                          "\t\tpublic ArrayList InputResponse\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tget\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\treturn inputResponse;\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t\tset\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\tinputResponse = value;\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t\t\r\n" +
                          "\t\t}\r\n" +
                          "\t\t#region Windows Form Designer generated code\r\n" +
                          "\t\t/// <summary>\r\n" +
                          "\t\t/// Required method for Designer support - do not modify\r\n" +
                          "\t\t/// the contents of this method with the code editor.\r\n" +
                          "\t\t/// </summary>\r\n" +
                          "\t\tprivate void InitializeComponent()\r\n" +
                          "\t\t{\r\n" +
                          "\t\tthis.txtID = new System.Windows.Forms.TextBox();\r\n" +
                          "\t\tthis.lblID = new System.Windows.Forms.Label();\r\n");
                    // Creates the same controls that were declared, using the same branch tests,
                    // so every declared field is assigned before it is configured.
                    for (int f = 0; f < view.Fields.Count; f++)
                    {
                        var field = view.Fields[f];
                        if (field.IsRelational)
                        {
                            if (field.RelationType == "LookUp")
                            {
                                write("\r\n\t\tthis.");
                                eval("cmb" + field.Name);
                                write(" = new System.Windows.Forms.ComboBox();\r\n" + "\t\tthis.");
                                eval("lbl" + field.Name);
                                write(" = new System.Windows.Forms.Label();\r\n" + "  \t\tthis.");
                                eval("err" + field.Name);
                                write(" = new System.Windows.Forms.ErrorProvider();\r\n");
                            }
                        }
                        else if (isTextType(field.DataType))
                        {
                            write("\r\n\t\tthis.");
                            eval("txt" + field.Name);
                            write("=new System.Windows.Forms.TextBox();\r\n" + "\t\tthis.");
                            eval("lbl" + field.Name);
                            write(" = new System.Windows.Forms.Label();\r\n" + "  \t\tthis.");
                            eval("err" + field.Name);
                            write(" = new System.Windows.Forms.ErrorProvider();\r\n");
                        }
                        else if (field.DataType == "bit")
                        {
                            write("\r\n\t     \tthis.");
                            eval("chk" + field.Name);
                            write("=new System.Windows.Forms.CheckBox();\r\n");
                        }
                        else if (isDateType(field.DataType))
                        {
                            write("\r\n\t\tthis.");
                            eval("dt" + field.Name);
                            write("= new System.Windows.Forms.DateTimePicker();\r\n" + "\t\tthis.");
                            eval("lbl" + field.Name);
                            write(" = new System.Windows.Forms.Label();\r\n");
                        }
                    }
                    // The header, panel and buttons are created after the field controls, and
                    // layout stays suspended while all of them are set up.
                    write("\r\n\t\tthis.navigationHeader = new NavigationControls.NavigationHeader();\r\n" +
                          "\t\tthis.panel1 = new System.Windows.Forms.Panel();\r\n" +
                          "\t\tthis.cmdOK = new NavigationControls.NoBorderFlatButton();\r\n" +
                          "\t\tthis.cmdCancel = new System.Windows.Forms.Button();\r\n" +
                          "\t\tthis.cmdClear = new System.Windows.Forms.Button();\r\n" +
                          "\t\tthis.panel1.SuspendLayout();\r\n" +
                          "\t\tthis.SuspendLayout();\r\n" +
                          "\t\t//\r\n" +
                          "\t\t// navigationHeader\r\n" +
                          "\t\t//\r\n" +
                          "\t\tthis.navigationHeader.Dock = System.Windows.Forms.DockStyle.Top;\r\n" +
                          "\t\tthis.navigationHeader.Location = new System.Drawing.Point(0, 0);\r\n" +
                          "\t\tthis.navigationHeader.MainForm = null;\r\n" +
                          "\t\tthis.navigationHeader.Name = \"navigationHeader\";\r\n");
                    // The header's RightToLeft follows the system setting, although the Input form
                    // itself is set to right-to-left in both modes.
                    if (rightToLeft)
                        write("\r\n\t\tthis.navigationHeader.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                    else
                        write("\r\n\t\tthis.navigationHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                    // txtID and lblID exist only to carry the record ID. Both are hidden, and
                    // txtID is disabled. PopulateForm fills txtID, while GetParamsAsXml,
                    // InputResponseEditFields and ID parameters read it. In Add mode it stays
                    // empty.
                    write("\r\n        this.navigationHeader.Size = new System.Drawing.Size(482, 29);\r\n" +
                          "\t\tthis.navigationHeader.TabIndex = 5;\r\n" +
                          "\t\t//\r\n" +
                          "\t\t// txtID\r\n" +
                          "\t\t//\r\n" +
                          "\t\tthis.txtID.Enabled = false;\r\n" +
                          "\t\tthis.txtID.Location = new System.Drawing.Point(256, 8);\r\n" +
                          "\t\tthis.txtID.Name = \"txtID\";\r\n" +
                          "\t\tthis.txtID.Size = new System.Drawing.Size(128, 20);\r\n" +
                          "\t\tthis.txtID.TabIndex = 9;\r\n" +
                          "\t\tthis.txtID.Text = \"\";\r\n" +
                          "\t\tthis.txtID.Enabled = false;\r\n" +
                          "\t\tthis.txtID.Visible = false;\r\n" +
                          "\t\t//\r\n" +
                          "\t\t// lblID\r\n" +
                          "\t\t//\r\n" +
                          "\t\tthis.lblID.BackColor = System.Drawing.Color.Transparent;\r\n" +
                          "\t\tthis.lblID.ForeColor = Theme.FrmForeD;\r\n" +
                          "\t\tthis.lblID.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F);\r\n" +
                          "\t\tthis.lblID.Location = new System.Drawing.Point(384, 8);\r\n" +
                          "\t\tthis.lblID.Name = \"lblID\";\r\n" +
                          "\t\tthis.lblID.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n" +
                          "\t\tthis.lblID.Size = new System.Drawing.Size(88, 20);\r\n" +
                          "\t\tthis.lblID.TabIndex = 10;\r\n" +
                          "\t\tthis.lblID.Text = \"الرقم\";\r\n" +
                          "\t\tthis.lblID.Visible = false;\r\n" +
                          "\t\tthis.lblID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");

                    // Writes the position of an input control and of its caption for the current cell
                    Action<string> writeInputLocation = controlName =>
                    {
                        write("\t\tthis.");
                        eval(controlName);
                        write(".Location = new System.Drawing.Point(");
                        // The input x is 40 + (column - 1) * 224 + inputShift, and the y is 48 +
                        // row * 32. Left-to-right, column 2 and row 1 give x 352 and y 80, so
                        // columns are 224 pixels apart and rows 32.
                        eval(40 + ((column - 1) * 224 + inputShift));
                        write(",");
                        eval(48 + row * 32);
                        write(");\r\n");
                    };
                    Action<string> writeLabelLocation = labelName =>
                    {
                        write("\t\tthis.");
                        eval(labelName);
                        write(".Location = new System.Drawing.Point(");
                        // The label x is 168 + (column - 1) * 224 - labelShift, on the same y as
                        // its input. Left-to-right, column 2 gives 264, which ends where the input
                        // starts at 352, given the label width of 88. Right-to-left, column 2 puts
                        // the input at 264 and the label at 392, just to its right.
                        eval(168 + ((column - 1) * 224 - labelShift));
                        write(",");
                        eval(48 + row * 32);
                        write(");\r\n");
                    };
                    // Writes this, the control name, then the given text, which must carry its own
                    // property, value and line end.
                    Action<string, string> writeProperty = (controlName, assignment) =>
                    {
                        write("\t\tthis.");
                        eval(controlName);
                        write(assignment);
                    };
                    // Writes only a quoted Name assignment. Every call passes the control's own
                    // name as the value.
                    Action<string, object> writeQuotedProperty = (controlName, propertyValue) =>
                    {
                        write("\t\tthis.");
                        eval(controlName);
                        write(".Name = \"");
                        eval(propertyValue);
                        write("\";\r\n");
                    };
                    // Writes a quoted Text assignment from the field's display name. The display
                    // name is emitted as is inside the quotes.
                    Action<string, object> writeTextProperty = (controlName, text) =>
                    {
                        write("\t\tthis.");
                        eval(controlName);
                        write(".Text = \"");
                        eval(text);
                        write("\";\r\n");
                    };
                    // Captions align right in right-to-left mode and left otherwise.
                    Action<string> writeLabelAlignment = labelName =>
                    {
                        write("\r\n\t\tthis.");
                        eval(labelName);
                        if (rightToLeft)
                            write(".TextAlign = System.Drawing.ContentAlignment.MiddleRight;\r\n");
                        else
                            write(".TextAlign = System.Drawing.ContentAlignment.MiddleLeft;\r\n");
                    };

                    for (int f = 0; f < view.Fields.Count; f++)
                    {
                        var field = view.Fields[f];
                        // Control names are a fixed prefix plus the field name, and the same
                        // prefixes are rebuilt in every later loop. Renaming one prefix therefore
                        // means changing all of them, together with the handler names built from
                        // them.
                        string cmb = "cmb" + field.Name;
                        string lbl = "lbl" + field.Name;
                        string err = "err" + field.Name;
                        string txt = "txt" + field.Name;
                        string chk = "chk" + field.Name;
                        string dt = "dt" + field.Name;
                        if (field.IsRelational)
                        {
                            // Relations that are not LookUp are skipped before nextCell, so they
                            // take no grid cell and leave no gap.
                            if (field.RelationType != "LookUp")
                                continue;
                            write("\r\n\t\t//\r\n" + "\t\t// ");
                            eval(cmb);
                            write("\r\n\t\t//\r\n");
                            // Combo boxes are DropDownList, so the user can only pick listed
                            // items. Their rows are bound later, in the Load handler.
                            writeInputLocation(cmb);
                            writeProperty(cmb, ".DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;\r\n");
                            writeQuotedProperty(cmb, cmb);
                            writeProperty(cmb, ".Size = new System.Drawing.Size(128, 20);\r\n");
                            // Every field control gets TabIndex 0, so the tab indexes set no order
                            // among the fields.
                            writeProperty(cmb, ".TabIndex = 0;\r\n");
                            writeProperty(cmb, ".Text = \"\";\r\n");
                            write("\t\t//\r\n" + "\t\t// ");
                            eval(lbl);
                            write("\r\n\t\t//\r\n");
                            writeProperty(lbl, ".BackColor = System.Drawing.Color.Transparent;\r\n");
                            // A lookup label uses an underlined 9 point font, while text and date
                            // labels use a plain 8.25 point font.
                            writeProperty(lbl, ".Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
                            writeProperty(lbl, ".ForeColor = Theme.FrmForeD;\r\n");
                            writeLabelLocation(lbl);
                            writeQuotedProperty(lbl, lbl);
                            writeProperty(lbl, ".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                            writeProperty(lbl, ".Size = new System.Drawing.Size(88, 20);\r\n");
                            writeProperty(lbl, ".TabIndex = 0;\r\n");
                            writeTextProperty(lbl, field.DisplayName);
                            writeLabelAlignment(lbl);
                            // A lookup label gets a Click handler only when the related entity has
                            // a Search or Structure view, and the first such view wins. The
                            // handlers written near the end of the class follow the same
                            // first-match rule.
                            for (int v = 0; v < field.RelatedBizEntity.Views.Count; v++)
                            {
                                string relatedType = field.RelatedBizEntity.Views[v].Type;
                                if (relatedType == "Search" || relatedType == "Structure")
                                {
                                    write("\r\n\t\tthis.");
                                    eval(lbl);
                                    write(".Click += new System.EventHandler(this.");
                                    eval(lbl);
                                    write("_Click);");
                                    break;
                                }
                            }
                            // The error provider's section header is emitted as a comment line.
                            // Its ContainerControl is this form, and the validation code sets or
                            // clears its errors.
                            write("\r\n  \t\t//\r\n" + "\t\t//this.");
                            eval(err);
                            write("\r\n\t\t//\r\n");
                            writeProperty(err, ".ContainerControl = this;\r\n");
                            // Each placed field advances the cell once, after both its control and
                            // its label have used the current position.
                            nextCell();
                        }
                        else if (isTextType(field.DataType))
                        {
                            write("\r\n\t\t//\r\n" + "\t\t// ");
                            eval(txt);
                            write("\r\n\t\t//\r\n");
                            writeInputLocation(txt);
                            writeQuotedProperty(txt, txt);
                            writeProperty(txt, ".Size = new System.Drawing.Size(128, 20);\r\n");
                            writeProperty(txt, ".TabIndex = 0;\r\n");
                            writeProperty(txt, ".Text = \"\";\r\n");
                            // Every text-type box is wired to a TextChanged handler. The handler
                            // loop near the end writes one for each of the five text types, so
                            // every wiring has a target.
                            write("\t\tthis.");
                            eval(txt);
                            write(".TextChanged += new System.EventHandler(this.");
                            eval(txt);
                            write("_TextChanged);\r\n" + "\r\n" + "\t\t//\r\n" + "\t\t// ");
                            eval(lbl);
                            write("\r\n\t\t//\r\n");
                            writeProperty(lbl, ".BackColor = System.Drawing.Color.Transparent;\r\n");
                            writeProperty(lbl, ".ForeColor = Theme.FrmForeD;\r\n");
                            writeProperty(lbl, ".Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F);\r\n");
                            writeLabelLocation(lbl);
                            writeQuotedProperty(lbl, lbl);
                            writeProperty(lbl, ".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                            writeProperty(lbl, ".Size = new System.Drawing.Size(88, 20);\r\n");
                            writeProperty(lbl, ".TabIndex = 0;\r\n");
                            writeTextProperty(lbl, field.DisplayName);
                            writeLabelAlignment(lbl);
                            write("\r\n        //\r\n" + "\t\t//this.");
                            eval(err);
                            write("\r\n\t\t//\r\n");
                            writeProperty(err, ".ContainerControl = this;\r\n");
                            nextCell();
                        }
                        else if (field.DataType == "bit")
                        {
                            write("\r\n\t     \t//\r\n" + "\t\t// ");
                            eval(chk);
                            write("\r\n\t\t//\r\n");
                            writeProperty(chk, ".BackColor = System.Drawing.Color.Transparent;\r\n");
                            writeProperty(chk, ".ForeColor = Theme.FrmForeD;\r\n");
                            writeProperty(chk, ".Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F);\r\n");
                            // A check box takes the input position and has no label. Its own Text
                            // shows the display name, and its RightToLeft follows the system
                            // setting.
                            writeInputLocation(chk);
                            writeQuotedProperty(chk, chk);
                            writeProperty(chk, ".Size = new System.Drawing.Size(128, 20);\r\n");
                            writeProperty(chk, ".TabIndex = 0;\r\n");
                            writeTextProperty(chk, field.DisplayName);
                            write("\r\n\t\tthis.");
                            eval(chk);
                            if (rightToLeft)
                                write(".RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
                            else
                                write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                            nextCell();
                        }
                        else if (isDateType(field.DataType))
                        {
                            write("\r\n\t\t//\r\n" + "\t\t// ");
                            eval(dt);
                            write("\r\n\t\t//\r\n");
                            writeInputLocation(dt);
                            // Display patterns by type: DateTime shows date and time, Date only
                            // the date, and Time only the time. The Format line after them
                            // switches the picker to Custom so these patterns apply.
                            if (field.DataType == "DateTime")
                            {
                                write("\r\n\t\tthis.");
                                eval(dt);
                                write(".CustomFormat = \"dd/MM/yyyy HH:mm:ss tt\";\r\n");
                            }
                            else if (field.DataType == "Date")
                            {
                                write("\r\n\t\tthis.");
                                eval(dt);
                                write(".CustomFormat = \"dd/MM/yyyy\";\r\n");
                            }
                            else if (field.DataType == "Time")
                            {
                                write("\r\n\t\tthis.");
                                eval(dt);
                                write(".CustomFormat = \"HH:mm:ss tt\";\r\n");
                            }
                            write("\r\n\t\tthis.");
                            eval(dt);
                            write(".Format = System.Windows.Forms.DateTimePickerFormat.Custom;\r\n");
                            writeQuotedProperty(dt, dt);
                            writeProperty(dt, ".Size = new System.Drawing.Size(128, 20);\r\n");
                            writeProperty(dt, ".TabIndex = 0;\r\n");
                            writeProperty(dt, ".Text = \"\";\r\n");
                            // Pickers start at the current time. In Add mode GetDefaultValues may
                            // replace this, and in Edit mode PopulateForm sets the stored value.
                            writeProperty(dt, ".Value = System.DateTime.Now;\r\n");
                            write("\t\t//\r\n" + "\t\t// ");
                            eval(lbl);
                            write("\r\n\t\t//\r\n");
                            writeProperty(lbl, ".BackColor = System.Drawing.Color.Transparent;\r\n");
                            writeProperty(lbl, ".ForeColor = Theme.FrmForeD;\r\n");
                            writeProperty(lbl, ".Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F);\r\n");
                            writeLabelLocation(lbl);
                            writeQuotedProperty(lbl, lbl);
                            writeProperty(lbl, ".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                            writeProperty(lbl, ".Size = new System.Drawing.Size(88, 20);\r\n");
                            writeProperty(lbl, ".TabIndex = 0;\r\n");
                            writeTextProperty(lbl, field.DisplayName);
                            writeLabelAlignment(lbl);
                            nextCell();
                        }
                    }
                    write("\r\n       //\r\n" +
                          "\t\t// cmdClear\r\n" +
                          "\t\t//\r\n" +
                          "\t\tthis.cmdClear.BackColor = Theme.FrmForeD;\r\n" +
                          "\t\tthis.cmdClear.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n" +
                          "\t\tthis.cmdClear.ForeColor = Theme.FrmForeL;\r\n" +
                          "\t\tthis.cmdClear.Name = \"cmdClear\";\r\n" +
                          "\t\tthis.cmdClear.Size = new System.Drawing.Size(64, 20);\r\n" +
                          "\t\tthis.cmdClear.TabIndex = 5;\r\n");
                    // The Clear button's anchor follows the text direction: top right in
                    // right-to-left mode and top left otherwise.
                    if (rightToLeft)
                        write("\r\n\t\tthis.cmdClear.Text = \"مـسح\";\r\n" +
                              "\t\tthis.cmdClear.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n" +
                              "\t\tthis.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n");
                    else
                        write("\r\n\t\tthis.cmdClear.Text = \"Clear\";\r\n" +
                              "\t\tthis.cmdClear.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n" +
                              "\t\tthis.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n");
                    write("\r\n\t\t\r\n");
                    if (rightToLeft)
                    {
                        write("\r\n\t\tthis.cmdClear.Location = new System.Drawing.Point(72,48);\r\n");
                    }
                    else
                    {
                        // Left-to-right places Clear and OK from the column value left over after
                        // the layout loop: x = 224 * column + 120. With 3 rows, 2 columns and four
                        // placed fields the loop ends at column 1, giving x 344. Right-to-left
                        // uses a fixed x 72.
                        write("\r\n\t\tthis.cmdClear.Location = new System.Drawing.Point(");
                        eval(224 * column + 56 + 64);
                        write(" ,48);\r\n");
                    }
                    write("\r\n\t\tthis.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);\r\n" +
                          "\t\t//\r\n" +
                          "\t\t// cmdOK\r\n" +
                          "\t\t//\r\n" +
                          "\t\tthis.cmdOK.Image = null;\r\n" +
                          "\t\tthis.cmdOK.Name = \"cmdOK\";\r\n" +
                          "\t\tthis.cmdOK.Size = new System.Drawing.Size(60, 50);\r\n" +
                          "\t\tthis.cmdOK.TabIndex = 11;\r\n" +
                          "\t\tthis.cmdOK.BackColor = Theme.DataBtnBack;\r\n" +
                          "\t\tthis.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);\r\n");
                    // OK starts with no image. OnLayout loads it on every layout pass, and in
                    // right-to-left mode OnLayout also moves the button beside the panel.
                    if (rightToLeft)
                    {
                        write("\r\n\t\tthis.cmdOK.ButtonText = \"حـفـظ\";\r\n" +
                              "\t\tthis.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n" +
                              "\t\tthis.cmdOK.Location = new System.Drawing.Point(72, 80);\r\n");
                    }
                    else
                    {
                        write("\r\n\t\tthis.cmdOK.ButtonText = \"OK\";\r\n" +
                              "\t\tthis.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n" +
                              "\t\tthis.cmdOK.Location = new System.Drawing.Point(");
                        eval(224 * column + 56 + 64);
                        write(" ,80);\r\n");
                    }
                    write("\r\n\t\t//\r\n" +
                          "\t\t// cmdCancel\r\n" +
                          "\t\t//\r\n" +
                          "\t\tthis.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.None;\r\n" +
                          "\t\tthis.cmdCancel.BackColor = Theme.FrmForeD;\r\n" +
                          "\t\tthis.cmdCancel.Font = new System.Drawing.Font(\"Microsoft Sans Serif\", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n" +
                          "\t\tthis.cmdCancel.ForeColor = Theme.FrmForeL;\r\n" +
                          "\t\tthis.cmdCancel.Name = \"cmdCancel\";\r\n");
                    // Cancel sits inside panel1, at x 8 in right-to-left mode and at x 216 in
                    // left-to-right mode. It is anchored to no side.
                    if (rightToLeft)
                        write("\r\n\t\tthis.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n" +
                              "\t\tthis.cmdCancel.Location = new System.Drawing.Point(8, 8);\r\n");
                    else
                        write("\r\n        this.cmdCancel.Location = new System.Drawing.Point(216, 8);\r\n" +
                              "        this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                    write("\r\n\t\tthis.cmdCancel.Size = new System.Drawing.Size(56, 20);\r\n" +
                          "\t\tthis.cmdCancel.TabIndex = 4;\r\n" +
                          "\t\tthis.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);\r\n");
                    if (rightToLeft)
                        write("\r\n\t\tthis.cmdCancel.Text = \"خروج\";\r\n");
                    else
                        write("\r\n\t\tthis.cmdCancel.Text = \"Cancel\";\r\n");
                    write("\r\n\t\t//\r\n" +
                          "\t\t// panel1\r\n" +
                          "\t\t//\r\n");
                    // The panel is anchored top right at x 168 in right-to-left mode, where
                    // OnLayout repositions it again, or top left at x 16 otherwise.
                    if (rightToLeft)
                        write("\r\n\t\tthis.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));\r\n" +
                              "\t\tthis.panel1.Location = new System.Drawing.Point(168, 48);\r\n");
                    else
                        write("\r\n\t\tthis.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));\r\n" +
                              "\t\tthis.panel1.Location = new System.Drawing.Point(16, 48);\r\n");
                    write("\r\n\t\tthis.panel1.BackColor = Theme.PnlBack;\r\n" +
                          "\t\tthis.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;\r\n" +
                          "\t\tthis.panel1.Controls.Add(this.cmdCancel);\r\n");
                    // Adds each placed control, and its label when it has one, to panel1. A
                    // CheckBox is added without a label.
                    for (int f = 0; f < view.Fields.Count; f++)
                    {
                        var field = view.Fields[f];
                        string inputName = null;
                        bool withLabel = true;
                        if (field.IsRelational)
                        {
                            if (field.RelationType == "LookUp")
                                inputName = "cmb" + field.Name;
                        }
                        else if (isTextType(field.DataType))
                        {
                            inputName = "txt" + field.Name;
                        }
                        else if (field.DataType == "bit")
                        {
                            inputName = "chk" + field.Name;
                            withLabel = false;
                        }
                        else if (isDateType(field.DataType))
                        {
                            inputName = "dt" + field.Name;
                        }
                        if (inputName == null)
                            continue;
                        write("\r\n\t\tthis.panel1.Controls.Add(this.");
                        eval(inputName);
                        write(");\r\n");
                        if (withLabel)
                        {
                            write("\t\tthis.panel1.Controls.Add(this.");
                            eval("lbl" + field.Name);
                            write(");\r\n");
                        }
                    }
                    write("\r\n\t\tthis.panel1.Name = \"panel1\";\r\n" +
                          "\t\tthis.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n" +
                          "\t\tthis.panel1.Size = new System.Drawing.Size(");
                    // panel1 is 224 pixels per column plus 56, and 32 pixels per row plus 80.
                    // Three rows and two columns give 504 by 176.
                    eval(224 * columnCount + 56);
                    write(",");
                    eval(32 * rowCount + 80);
                    write(");\r\n" +
                          "\t\tthis.panel1.TabIndex = 13;\r\n" +
                          "\t\t//\r\n" +
                          "\t\t// ");
                    eval(formName);
                    // OK, Clear, the header and the hidden ID pair sit on the form itself rather
                    // than on the panel. ClientSize stays at 482 by 380 whatever the grid size,
                    // since the form opens maximized.
                    write("\r\n\t\t//\r\n" +
                          "\t\tthis.AutoScaleBaseSize = new System.Drawing.Size(5, 13);\r\n" +
                          "\t\tthis.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(235)), ((System.Byte)(226)));\r\n" +
                          "\t\tthis.ClientSize = new System.Drawing.Size(482, 380);\r\n" +
                          "\t\tthis.Controls.Add(this.panel1);\r\n" +
                          "\t\tthis.Controls.Add(this.cmdOK);\r\n" +
                          "\t\tthis.Controls.Add(this.cmdClear);\r\n" +
                          "        this.Controls.Add(this.navigationHeader);\r\n" +
                          "\t\tthis.Controls.Add(this.txtID);\r\n" +
                          "\t\tthis.Controls.Add(this.lblID);\r\n" +
                          "\t\tthis.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;\r\n" +
                          "\t\tthis.Name = \"");
                    eval(formName);
                    write("Input\";\r\n" + "\t\tthis.Text = \"");
                    eval(formName);
                    // The Input form itself is always right-to-left. Left-to-right appearance
                    // comes only from the coordinates and the individual controls' settings.
                    write("Input\";\r\n" +
                          "\t\tthis.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n" +
                          "\t\tthis.ShowInTaskbar = false;\r\n" +
                          "\t\tthis.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;\r\n" +
                          "\t\tthis.WindowState = System.Windows.Forms.FormWindowState.Maximized;\r\n" +
                          "\t\tthis.Load += new System.EventHandler(this.");
                    eval(formName + "Input");
                    write("_Load);\r\n" + "\t\tthis.Paint += new System.Windows.Forms.PaintEventHandler(this.");
                    eval(formName + "Input_Paint");
                    write(");\r\n" +
                          "\t\tthis.panel1.ResumeLayout(false);\r\n" +
                          "\t\tthis.ResumeLayout(false);\r\n" +
                          "\r\n" +
                          "\r\n" +
                          "\t\t\t\r\n" +
                          "\t\t}\r\n" +
                          "\t\t#endregion\r\n" +
                          "\r\n" +
                          "\t\tprivate void ");
                    // Load first binds every LookUp combo, then branches on Flag. Add applies
                    // defaults, while Edit and each Others command load the stored record, and
                    // every branch ends in ChangeForm to apply permissions and field conditions.
                    // Any other Flag value skips both.
                    eval(formName + "Input_Load");
                    write("(object sender, System.EventArgs e)\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tDataSet ds = new DataSet();\r\n" +
                          "\t\t\tBL");
                    eval(entityName);
                    write(" bl = new \tBL");
                    eval(entityName);
                    write("();\r\n");
                    for (int f = 0; f < view.Fields.Count; f++)
                    {
                        var field = view.Fields[f];
                        if (!field.IsRelational || field.RelationType != "LookUp")
                            continue;
                        string cmb = "cmb" + field.Name;
                        // Each combo's rows come from GetAll plus the field name, read from the
                        // table named after the related entity.
                        write("\r\n\t\t\tds = bl.GetAll");
                        eval(field.Name);
                        write("();\r\n" + "\t\t\t");
                        eval(cmb);
                        write(".DataSource = ds.Tables[\"");
                        eval(field.RelatedBizEntity.Name);
                        write("\"];\r\n");
                        write("\r\n\t\t\t");
                        eval(cmb);
                        // The shown text is the related entity's main field, or its ID when it has
                        // none. SelectedValue is always the ID, which is what PopulateForm,
                        // GetParamsAsXml and the packing methods exchange.
                        if (field.RelatedBizEntity.MainField != null)
                        {
                            write(".DisplayMember = \"");
                            eval(field.RelatedBizEntity.MainField.Name);
                            write("\";\r\n");
                        }
                        else
                        {
                            write(".DisplayMember = \"ID\";\r\n");
                        }
                        write("\r\n\t\t\t");
                        eval(cmb);
                        write(".ValueMember = \"ID\";\r\n" + "\t\t\t");
                        eval(cmb);
                        write(".Refresh();\r\n");
                    }
                    write("\r\n\t\t\tif (this.Flag == \"Add\")\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\tif(this.ParentID != -1)\r\n" +
                          "\t\t\t\t{\r\n");
                    // The preselection of the self-referencing combo is written inside a block
                    // comment, so in Add mode under a parent the generated Load leaves that combo
                    // as bound.
                    for (int f = 0; f < view.ViewBizEntity.Fields.Count; f++)
                    {
                        var entityField = view.ViewBizEntity.Fields[f];
                        if (entityField.IsRelational && entityField.RelationType == "LookUp" && entityField.RelatedBizEntity.ID == view.ViewBizEntity.ID)
                        {
                            write("\r\n\t\t\t\t/*cmb");
                            eval(entityField.Name);
                            write(".SelectedValue = this.ParentID;*/\r\n");
                        }
                    }
                    write("\r\n\t\t\t\t}\r\n" +
                          "\t\t\t\tGetDefaultValues();\r\n" +
                          "\t\t\t\tChangeForm();\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t\telse if (this.Flag == \"Edit\")\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\tPopulateForm();\r\n" +
                          "\t\t\t\tChangeForm();\r\n" +
                          "\t\t\t}\r\n");
                    // Each Others command flag loads the stored record like Edit, so the command's
                    // form starts from the current values.
                    for (int c = 0; c < view.Commands.Count; c++)
                    {
                        if (view.Commands[c].Type != "Others")
                            continue;
                        write("\r\n\t\t\telse if (this.Flag == \"");
                        eval(view.Commands[c].Name);
                        write("\")\r\n" +
                              "\t\t\t{\r\n" +
                              "\t\t\t\tPopulateForm();\r\n" +
                              "\t\t\t\tChangeForm();\r\n" +
                              "\t\t\t}\r\n");
                    }
                    write("\r\n\r\n" +
                          "\t\t\t\r\n" +
                          "\t\t}\r\n" +
                          "\t\t//Clear Method\r\n" +
                          "\t\tprivate void cmdClear_Click(object sender, System.EventArgs e)\r\n" +
                          "\t{\r\n" +
                          "\t");
                    // Clear resets the controls of all the form's views, not only the first:
                    // combos to no selection, text to empty, checks off and dates to now.
                    for (int v = 0; v < form.Views.Count; v++)
                    {
                        var clearView = form.Views[v];
                        for (int f = 0; f < clearView.Fields.Count; f++)
                        {
                            var field = clearView.Fields[f];
                            if (field.IsRelational)
                            {
                                if (field.RelationType == "LookUp")
                                {
                                    write("\r\n\t");
                                    eval("cmb" + field.Name);
                                    write(".SelectedIndex = -1;\r\n");
                                }
                                // A relational field with a related view also resets controls
                                // named after that view's name plus each of its field names. For a
                                // view Address and a field City, that gives txtAddressCity.
                                if (field.RelatedView == null)
                                    continue;
                                for (int r = 0; r < field.RelatedView.Fields.Count; r++)
                                {
                                    var relatedField = field.RelatedView.Fields[r];
                                    string relatedName = field.RelatedView.Name + relatedField.Name;
                                    if (relatedField.IsRelational)
                                    {
                                        write("\r\n\t");
                                        eval("cmb" + relatedName);
                                        write(".SelectedIndex = -1;\r\n");
                                    }
                                    else if (isTextType(relatedField.DataType))
                                    {
                                        eval("txt" + relatedName);
                                        write(".Text = \"\";\r\n");
                                    }
                                    else if (relatedField.DataType == "bit")
                                    {
                                        eval("chk" + relatedName);
                                        write(".Checked = false;\r\n");
                                    }
                                    else if (isDateType(relatedField.DataType))
                                    {
                                        eval("dt" + relatedName);
                                        write(".Value = DateTime.Now;\r\n");
                                    }
                                }
                            }
                            else if (isTextType(field.DataType))
                            {
                                write("\r\n\t\t");
                                eval("txt" + field.Name);
                                write(".Text = \"\";\r\n");
                            }
                            else if (field.DataType == "bit")
                            {
                                write("\r\n\t\t");
                                eval("chk" + field.Name);
                                write(".Checked = false;\r\n");
                            }
                            else if (isDateType(field.DataType))
                            {
                                write("\r\n\t\t");
                                eval("dt" + field.Name);
                                write(".Value = DateTime.Now;\r\n");
                            }
                            else if (field.DataType == "Image")
                            {
                                write("\r\n\t\t");
                                eval("img" + field.Name);
                                write(".Image = null;\r\n" + "\t\t\r\n");
                            }
                        }
                    }
                    write("\r\n\r\n" +
                          "\t}\r\n" +
                          "\t// Populate form ,viewing saved data....\r\n" +
                          "\t\tprivate void PopulateForm()\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tDataSet ds = new DataSet();\r\n" +
                          "\t\t\tBL");
                    eval(entityName);
                    write(" bl = new \tBL");
                    eval(entityName);
                    // PopulateForm reads the record by ID. txtID takes the ID column of the first
                    // table's first row, and each control then takes its column from row 0 of the
                    // table named after the entity that owns the field.
                    write("();\r\n" +
                          "\t\t\tds = bl.GetPopulate(this.ID);\r\n" +
                          "\t\t\ttxtID.Text = ds.Tables[0].Rows[0][\"ID\"].ToString();\r\n");
                    for (int f = 0; f < view.Fields.Count; f++)
                    {
                        var field = view.Fields[f];
                        string controlName;
                        string assignment;
                        string ending;
                        if (field.IsRelational)
                        {
                            if (field.RelationType != "LookUp")
                                continue;
                            controlName = "cmb" + field.Name;
                            // A combo receives the raw cell as SelectedValue, matching its ID
                            // ValueMember. Bit cells are cast to bool and date cells to DateTime,
                            // so those casts require cells that hold values.
                            assignment = ".SelectedValue= ds.Tables[\"";
                            ending = "\"];\r\n";
                        }
                        else if (isTextType(field.DataType))
                        {
                            controlName = "txt" + field.Name;
                            assignment = ".Text = ds.Tables[\"";
                            ending = "\"].ToString();\r\n";
                        }
                        else if (field.DataType == "bit")
                        {
                            controlName = "chk" + field.Name;
                            assignment = ".Checked = (bool) ds.Tables[\"";
                            ending = "\"];\r\n";
                        }
                        else if (isDateType(field.DataType))
                        {
                            controlName = "dt" + field.Name;
                            assignment = ".Value = (DateTime) ds.Tables[\"";
                            ending = "\"];\r\n";
                        }
                        else
                        {
                            continue;
                        }
                        write("\r\n\t\t\t\t");
                        eval(controlName);
                        write(assignment);
                        // FieldBizEntity picks the table, so fields that belong to different
                        // entities are read from separate tables of the same data set.
                        eval(field.FieldBizEntity.Name);
                        write("\"].Rows[0][\"");
                        eval(field.Name);
                        write(ending);
                    }
                    write("\r\n\r\n" +
                          "\t\t\t\r\n" +
                          "\t\t}\r\n" +
                          "\t\t// Get default values for controls...\r\n" +
                          "\t\tprivate void GetDefaultValues()\r\n" +
                          "\t\t{\r\n");
                    for (int f = 0; f < view.Fields.Count; f++)
                    {
                        var field = view.Fields[f];
                        // Defaults apply only to fields whose DefaultValue is set. Text defaults
                        // are quoted as string literals. Lookup and bit defaults are pasted
                        // unquoted, so they must be valid C# expressions such as 5 or true. Date
                        // defaults are quoted and parsed by Convert.ToDateTime when the form
                        // loads.
                        if (field.DefaultValue == "")
                            continue;
                        if (field.IsRelational)
                        {
                            if (field.RelationType == "LookUp")
                            {
                                write("\r\n\t");
                                eval("cmb" + field.Name);
                                write(".SelectedValue = ");
                                eval(field.DefaultValue);
                                write(";\r\n");
                            }
                        }
                        else if (isTextType(field.DataType))
                        {
                            write("\r\n\t");
                            eval("txt" + field.Name);
                            write(".Text = \"");
                            eval(field.DefaultValue);
                            write("\";\r\n");
                        }
                        else if (field.DataType == "bit")
                        {
                            write("\r\n\t");
                            eval("chk" + field.Name);
                            write(".Checked = ");
                            eval(field.DefaultValue);
                            write(";\r\n");
                        }
                        else if (isDateType(field.DataType))
                        {
                            write("\r\n\t\t");
                            eval("dt" + field.Name);
                            write(".Value =   System.Convert.ToDateTime(\"");
                            eval(field.DefaultValue);
                            write("\");\r\n");
                        }
                    }
                    write("\r\n\r\n" +
                          "\t\t}\r\n" +
                          "\t\tprivate string GetParamsAsXml()\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tstring XmlParams=\"\";\r\n" +
                          "\t\t\tXmlParams = XmlParams + \"<ID>\" +  txtID.Text + \"</ID>\";\r\n");
                    // Builds the parameter string for permission checks: an ID element, then one
                    // element per field, named after the entity followed by the field name. For
                    // entity Dept and field Name holding Sales, the generated code appends
                    // <DeptName>Sales</DeptName>.
                    for (int f = 0; f < view.Fields.Count; f++)
                    {
                        var field = view.Fields[f];
                        // Writes the element name: the entity name directly followed by the field
                        // name.
                        Action writeTagName = () =>
                        {
                            eval(entityName);
                            eval(field.Name);
                        };
                        if (field.IsRelational)
                        {
                            if (field.RelationType != "LookUp")
                                continue;
                            string cmb = "cmb" + field.Name;
                            // An unselected combo yields an empty element instead of calling
                            // ToString on a null SelectedValue.
                            write("\r\n\t\t\tif (");
                            eval(cmb);
                            write(".SelectedValue != null)\r\n" + "\t\t\t\t\tXmlParams = XmlParams +  \"<");
                            writeTagName();
                            write(">\" + ");
                            eval(cmb);
                            write(".SelectedValue.ToString() +\"</");
                            writeTagName();
                            write(">\" ;\r\n" + "\t\t\telse\r\n" + "\t\t\t\tXmlParams = XmlParams +  \"<");
                            writeTagName();
                            write(">\" + \"\" +\"</");
                            writeTagName();
                            write(">\" ;\r\n");
                            continue;
                        }
                        string controlName;
                        string valueText;
                        if (isTextType(field.DataType))
                        {
                            controlName = "txt" + field.Name;
                            valueText = ".Text + \"</";
                        }
                        else if (field.DataType == "bit")
                        {
                            controlName = "chk" + field.Name;
                            valueText = ".Checked.ToString() + \"</";
                        }
                        else if (isDateType(field.DataType))
                        {
                            controlName = "dt" + field.Name;
                            valueText = ".Value.ToString() + \"</";
                        }
                        else
                        {
                            continue;
                        }
                        // Text boxes send their Text, check boxes True or False, and date pickers
                        // the Value's string form.
                        write("\r\n\t\t\tXmlParams = XmlParams + \"<");
                        writeTagName();
                        write(">\" + ");
                        eval(controlName);
                        write(valueText);
                        writeTagName();
                        write(">\";\r\n");
                    }
                    // ChangeForm runs one permission query for each command permission of every
                    // view of the form. Each query passes the user ID, the command name and the
                    // XML parameters. When the first cell is not True, ActionID 2 disables OK and
                    // ActionID 3 hides it; any other ActionID changes nothing.
                    write("\r\n\t\r\n" +
                          "\t\treturn XmlParams;\r\n" +
                          "\t}\r\n" +
                          "    //\r\n" +
                          "\tprivate void ChangeForm()\r\n" +
                          "\t{\r\n" +
                          "\t\t/* This Will Add The Felexibility to the user to alter the Action of the permissions in the genertated Application\r\n" +
                          "\t\t    But on the same time this will affect the performance and the speed of the application because a round trip to\r\n" +
                          "\t\t    the database must be performed for each check*/\r\n" +
                          "\r\n\t\tDataSet ds = new DataSet();\r\n" +
                          "\t\tstring Params = GetParamsAsXml();\r\n");
                    for (int v = 0; v < form.Views.Count; v++)
                    {
                        var permissionView = form.Views[v];
                        // Each view's checks are wrapped in their own braces, so the local bl can
                        // be declared once per view without a name clash.
                        write("\r\n\t\t{\r\n\t\tBL");
                        eval(permissionView.ViewBizEntity.Name);
                        write(" bl = new BL");
                        eval(permissionView.ViewBizEntity.Name);
                        write("();\r\n");
                        for (int p = 0; p < permissionView.CommandsPermissions.Count; p++)
                        {
                            write("\r\n\t\t// ");
                            eval(permissionView.CommandsPermissions[p].CommandName);
                            write(" Command\r\n" + "\t\t\tds = bl.GetPermissionsFromName(MainFrm.GetUserID(),\"");
                            eval(permissionView.CommandsPermissions[p].CommandName);
                            write("\",Params);\r\n" +
                                  "\t\tif (ds.Tables[0].Rows[0][0].ToString() != \"True\")\r\n" +
                                  "\t\t{\r\n" +
                                  "\t\t\tif (ds.Tables[0].Rows[0][\"ActionID\"].ToString() == \"2\") //Enabled/Disabled\r\n" +
                                  "\t\t\t\tcmdOK.Enabled = false;\r\n" +
                                  "\t\t\telse if (ds.Tables[0].Rows[0][\"ActionID\"].ToString() == \"3\") //Visible/InVisible\r\n" +
                                  "\t\t\t\tcmdOK.Visible = false;\r\n" +
                                  "\t\t}\r\n" +
                                  "\t\t\r\n" +
                                  "\t\t\r\n");
                        }
                        write("\r\n\t\t}\r\n");
                    }
                    write("\r\n\t\t\t\t\r\n" +
                          "\t\t\r\n" +
                          "\t\t//Fields Conditions\r\n" +
                          "\t\tBLUsersRoles bl1 = new BLUsersRoles();\r\n" +
                          "        ds = bl1.GetFieldsConditionsWhereEntityName(\"");
                    eval(entityName);
                    // ConditionText is made unique and set as the primary key because
                    // DataRowCollection.Contains and Find work only on a table with a primary key.
                    // Setting Unique requires distinct condition texts in the result. Each field
                    // is then looked up by its field name.
                    write("\", Convert.ToInt64(MainFrm.GetUserID()));\r\n" +
                          "        if (ds.Tables[0].Rows.Count > 0)\r\n" +
                          "        {\r\n" +
                          "            DataColumn ConditionText = ds.Tables[0].Columns[\"ConditionText\"];\r\n" +
                          "            ds.Tables[0].Columns[\"ConditionText\"].Unique = true;\r\n" +
                          "            DataColumn[] pk = new DataColumn[1];\r\n" +
                          "            pk[0] = ConditionText;\r\n" +
                          "            ds.Tables[0].PrimaryKey = pk;\r\n");
                    for (int v = 0; v < form.Views.Count; v++)
                    {
                        var conditionView = form.Views[v];
                        for (int f = 0; f < conditionView.Fields.Count; f++)
                        {
                            var field = conditionView.Fields[f];
                            string controlName;
                            // A matching condition whose Action is InVisible hides the field's
                            // control, and any other action disables it. The date branch differs
                            // only in indentation.
                            string lead = "\r\n            if (ds.Tables[0].Rows.Contains(\"";
                            if (field.IsRelational)
                            {
                                if (field.RelationType != "LookUp")
                                    continue;
                                controlName = "cmb" + field.Name;
                            }
                            else if (isTextType(field.DataType))
                            {
                                controlName = "txt" + field.Name;
                            }
                            else if (field.DataType == "bit")
                            {
                                controlName = "chk" + field.Name;
                            }
                            else if (isDateType(field.DataType))
                            {
                                controlName = "dt" + field.Name;
                                lead = "\r\n          if (ds.Tables[0].Rows.Contains(\"";
                            }
                            else
                            {
                                continue;
                            }
                            // Conditions are checked for the fields of every view of the form,
                            // using the control names built from the field names.
                            write(lead);
                            eval(field.Name);
                            write("\"))\r\n" +
                                  "            {\r\n" +
                                  "                if (ds.Tables[0].Rows[ds.Tables[0].Rows.IndexOf(ds.Tables[0].Rows.Find(\"");
                            eval(field.Name);
                            write("\"))][\"Action\"].ToString() == \"InVisible\")\r\n" + "                    ");
                            eval(controlName);
                            write(".Visible = false;\r\n" + "                else\r\n" + "                    ");
                            eval(controlName);
                            write(".Enabled = false;\r\n" + "            }\r\n");
                        }
                    }
                    write("\r\n       }\r\n" +
                          "\t\t\r\n" +
                          "\t}\r\n" +
                          "\r\n" +
                          "\r\n" +
                          "\t\tprivate void cmdOK_Click(object sender,System.EventArgs e)\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tDataSet ds1 = new DataSet();\r\n" +
                          "\t\t\t\tBL");
                    eval(entityName);
                    write(" bl = new BL");
                    eval(entityName);
                    // The OK handler branches on Flag. Each branch validates first, then checks
                    // the permission with the XML parameters, and only then packs values into
                    // InputResponse.
                    write("();\r\n" +
                          "\t\t\tif (this.Flag == \"Add\")\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\tif (Validate_Add())\r\n" +
                          "\t\t\t\t{\r\n" +
                          "\t\t\t\t\tstring param = GetParamsAsXml();\r\n" +
                          "\t\t\t\t\t\tds1 = bl.GetPermissions(MainFrm.GetUserID(),");
                    // The permission ID is read from the view metadata when this file is
                    // generated, and is written into the code as a literal. Its key is Add plus
                    // the form name; Edit uses Edit plus the form name, and Others commands use
                    // their own names.
                    eval(view.CommandsPermissions["Add" + formName].ID);
                    write(",param);\r\n" +
                          "\t\t\t\t\tif (ds1.Tables[0].Rows[0][0].ToString() == \"True\")\r\n" +
                          "\t\t\t\t\t{\r\n" +
                          "\t\t\t\t\t\tInputResponseAddFields();\r\n" +
                          "\t\t\t\t\t\tBL");
                    eval(entityName);
                    write(" bla = new BL");
                    eval(entityName);
                    write("();\r\n" + "\t\t\t\t\t\tDataSet addds = bla.Add");
                    eval(view.Name);
                    // Add succeeds when the result has no tables, or when its last table has
                    // exactly one column. Otherwise the last table's first row holds a Message to
                    // show. On success, the new ID is read from the first table's first row when a
                    // table exists.
                    write("(this.InputResponse.ToArray());\r\n" +
                          "\r\n" +
                          "\t\t\t\t\t\tif (addds.Tables.Count == 0 || addds.Tables[addds.Tables.Count-1].Columns.Count == 1)\r\n" +
                          "\t\t\t\t\t\t{\r\n");
                    if (rightToLeft)
                        write("\r\n\t\t\t\t\tMessageBox.Show(\"تمت الإضافة بنجاح\");\r\n" +
                              "                                       \r\n");
                    else
                        write("\r\n\t\t\t\t\tMessageBox.Show(\"Added Successfully...\");\r\n");
                    write("\r\n                                                        if (addds.Tables.Count > 0)\r\n" +
                          "\t\t\t\t\t\t\tthis.ID = Convert.ToInt64(addds.Tables[0].Rows[0][\"ID\"]);\r\n");
                    if (view.ViewBizEntity.MainField != null)
                    {
                        // NodeName reads the main field's text box, so the main field must be a
                        // text-type field of this view. Without a main field the ID string is
                        // used, as in FillTree.
                        write("\r\n\t\t\t\t\t\tthis.NodeName = txt");
                        eval(view.ViewBizEntity.MainField.Name);
                        write(".Text;\r\n");
                    }
                    else
                    {
                        write("\r\n\t\t\t\t\t\tthis.NodeName = this.ID.ToString();\r\n");
                    }
                    // OK is set before Close so that the tree form's Closed handler sees it. On
                    // failure the packed values are cleared, so the next press starts a fresh list
                    // instead of appending to the old one.
                    write("\r\n\t\t\t\t\t\t\tthis.OK = true;\r\n" +
                          "\t\t\t\t\t\t\tthis.Close();\r\n" +
                          "\t\t\t\t\t\t}\r\n" +
                          "\t\t\t\t\t\telse\r\n" +
                          "\t\t\t\t\t\t{\r\n" +
                          "\t\t\t\t\t\t\tMessageBox.Show(addds.Tables[addds.Tables.Count-1].Rows[0][\"Message\"].ToString());//MessageBox.Show(ds.Tables[0].Rows[0][\"Message\"].ToString());\r\n" +
                          "\t\t\t\t\t\t\tthis.inputResponse.Clear();\r\n" +
                          "\t\t\t\t\t\t}\r\n" +
                          "\r\n" +
                          "\t\t\t\t\t}\r\n" +
                          "\t\t\t\t\telse\r\n" +
                          "\t\t\t\t\t{\r\n" +
                          "\t\t\t\t\t\tMessageBox.Show(ds1.Tables[0].Rows[0][\"MessageText\"].ToString());\r\n" +
                          "\t\t\t\t\t}\r\n" +
                          "\t\t\t\t}\r\n" +
                          "\t\t\t}\r\n" +
                          "\t\t\telse if (this.Flag == \"Edit\")\r\n" +
                          "\t\t\t{\r\n" +
                          "\t\t\t\tif (Validate_Edit())\r\n" +
                          "\t\t\t\t{\r\n" +
                          "\t\t\t\t\tstring param = GetParamsAsXml();\r\n" +
                          "\t\t\t\t\t\tds1 = bl.GetPermissions(MainFrm.GetUserID(),");
                    // The Edit branch only packs values and closes, with no business call. The
                    // tree form's frm_FormClosed then calls Edit with these values.
                    eval(view.CommandsPermissions["Edit" + formName].ID);
                    write(",param);\r\n" +
                          "\t\t\t\t\tif (ds1.Tables[0].Rows[0][0].ToString() == \"True\")\r\n" +
                          "\t\t\t\t\t{\r\n" +
                          "\r\n" +
                          "\t\t\t\t\t\tInputResponseEditFields();\r\n");
                    // The update message appears before the business Edit runs in the tree form.
                    if (rightToLeft)
                        write("\r\n\t\t\t\t\tMessageBox.Show(\"تم التعديل بنجاح\");\r\n");
                    else
                        write("\r\n\t\t\t\t\tMessageBox.Show(\"Updated Successfully...\");\r\n");
                    if (view.ViewBizEntity.MainField != null)
                    {
                        write("\r\n\t\t\t\t\t\tthis.NodeName = txt");
                        eval(view.ViewBizEntity.MainField.Name);
                        write(".Text;\r\n");
                    }
                    else
                    {
                        write("\r\n\t\t\t\t\t\tthis.NodeName = this.ID.ToString();\r\n");
                    }
                    write("\r\n\t\t\t\t\t\tthis.OK = true;\r\n" +
                          "\t\t\t\t\t\tthis.Close();\r\n" +
                          "\t\t\t\t\t}\r\n" +
                          "\t\t\t\t\telse\r\n" +
                          "\t\t\t\t\t{\r\n" +
                          "\t\t\t\t\t\tMessageBox.Show(ds1.Tables[0].Rows[0][\"MessageText\"].ToString());\r\n" +
                          "\t\t\t\t\t}\r\n" +
                          "\t\t\t\t}\r\n" +
                          "\t\t\t}\r\n");
                    // Each Others command adds a branch that validates, checks the permission, and
                    // packs the values with its own Validate_ and InputResponse methods. The tree
                    // form's click handler makes the business call once the dialog returns.
                    for (int c = 0; c < view.Commands.Count; c++)
                    {
                        var command = view.Commands[c];
                        if (command.Type != "Others")
                            continue;
                        write("\r\n\t\t\telse if (this.Flag == \"");
                        eval(command.Name);
                        write("\")\r\n" + "\t\t\t{\r\n" + "\t\t\t\tif (Validate_");
                        eval(command.Name);
                        write("())\r\n" +
                              "\t\t\t\t{\r\n" +
                              "\t\t\t\t\tstring param = GetParamsAsXml();\r\n" +
                              "\t\t\t\t\t\tds1 = bl.GetPermissions(MainFrm.GetUserID(),");
                        eval(view.CommandsPermissions[command.Name].ID);
                        write(",param);\r\n" +
                              "\t\t\t\t\tif (ds1.Tables[0].Rows[0][0].ToString() == \"True\")\r\n" +
                              "\t\t\t\t\t{\r\n" +
                              "\t\t\t\t\tInputResponse");
                        eval(command.Name);
                        write("Fields();\r\n" +
                              "\t\t\t\t\tthis.OK = true;\r\n" +
                              "\t\t\t\t\tthis.Close();\r\n" +
                              "\t\t\t\t\t}\r\n" +
                              "\t\t\t\t\telse\r\n" +
                              "\t\t\t\t\t{\r\n" +
                              "\t\t\t\t\t\tMessageBox.Show(ds1.Tables[0].Rows[0][\"MessageText\"].ToString());\r\n" +
                              "\t\t\t\t\t}\r\n" +
                              "\t\t\t\t}\r\n" +
                              "\t\t\t}\r\n");
                    }
                    // The packing methods fill InputResponse in a fixed order. The order of the
                    // Add calls sets the position of each value in the array handed to the
                    // business method.
                    write("\r\n\r\n" +
                          "\t\t}\r\n" +
                          "\r\n" +
                          "\r\n" +
                          "\r\n\t\tprivate void InputResponseAddFields()\r\n" +
                          "\t\t{\r\n");

                    // Writes one InputResponse.Add line for a field value of the view
                    Action<string, string, string> writeResponseValue = (indent, dataType, fieldName) =>
                    {
                        // Values are packed by type. Text types send Text, bit the boolean
                        // Checked, DateTime the full Value string, Date the short date string and
                        // Time the long time string. Any other type adds nothing, which moves
                        // every later value one position forward.
                        if (isTextType(dataType))
                        {
                            write(indent + "this.InputResponse.Add(");
                            eval("txt" + fieldName);
                            write(".Text);\r\n");
                        }
                        else if (dataType == "bit")
                        {
                            write(indent + "this.InputResponse.Add(");
                            eval("chk" + fieldName);
                            write(".Checked);\r\n");
                        }
                        else if (dataType == "DateTime")
                        {
                            write(indent + "this.InputResponse.Add(");
                            eval("dt" + fieldName);
                            write(".Value.ToString());\r\n");
                        }
                        else if (dataType == "Date")
                        {
                            write(indent + "this.InputResponse.Add(");
                            eval("dt" + fieldName);
                            write(".Value.ToShortDateString());\r\n");
                        }
                        else if (dataType == "Time")
                        {
                            write(indent + "this.InputResponse.Add(");
                            eval("dt" + fieldName);
                            write(".Value.ToLongTimeString());\r\n");
                        }
                    };
                    // Writes one InputResponse.Add line for a command parameter
                    Action<string, string, string> writeResponseParameter = (bizFieldName, permissionKey, parentIndent) =>
                    {
                        // Four parameter names are filled from form state rather than controls: ID
                        // from the hidden txtID, UserId from the main form, PermissionId from the
                        // permission ID fixed into the code, and ParentID from the property. Their
                        // indentation differs, which has no effect.
                        if (bizFieldName == "ID")
                        {
                            write("\r\n\t\t\tthis.InputResponse.Add(txtID.Text);\r\n");
                        }
                        else if (bizFieldName == "UserId")
                        {
                            write("\r\n\t\t\tthis.InputResponse.Add(MainFrm.GetUserID());\r\n");
                        }
                        else if (bizFieldName == "PermissionId")
                        {
                            write("\r\n\t\t\t\tthis.InputResponse.Add(");
                            eval(view.CommandsPermissions[permissionKey].ID);
                            write(");\r\n");
                        }
                        else if (bizFieldName == "ParentID")
                        {
                            write(parentIndent + "this.InputResponse.Add(this.ParentID);\r\n");
                        }
                        else if (view.Fields[bizFieldName].IsRelational)
                        {
                            if (view.Fields[bizFieldName].RelationType == "LookUp")
                            {
                                write("\r\n\t\t\t\tthis.InputResponse.Add(");
                                eval("cmb" + bizFieldName);
                                write(".SelectedValue.ToString());\r\n");
                            }
                        }
                        else
                        {
                            writeResponseValue("\r\n\t\t\t\t", view.Fields[bizFieldName].DataType, bizFieldName);
                        }
                    };

                    // This flag is true when any command has Type AddCommand. It is reset and
                    // reused for the Edit and validation sections below.
                    bool hasCustomCommand = false;
                    for (int c = 0; c < view.Commands.Count; c++)
                    {
                        if (view.Commands[c].Type == "AddCommand")
                            hasCustomCommand = true;
                    }
                    write("\r\n\r\n");
                    if (!hasCustomCommand)
                    {
                        // Without an AddCommand, values are added in the view's field order. A
                        // LookUp whose entity field at the same index refers back to the view's
                        // entity sends the combo value under a parent, and -1 for a root.
                        for (int f = 0; f < view.Fields.Count; f++)
                        {
                            var field = view.Fields[f];
                            if (field.IsRelational)
                            {
                                if (field.RelationType != "LookUp")
                                    continue;
                                if (view.ViewBizEntity.Fields[f].RelatedBizEntity.ID == view.ViewBizEntity.ID)
                                {
                                    write("\r\n\t\t\tif(this.ParentID != -1)\r\n" + "\t\t\t{this.InputResponse.Add(");
                                    eval("cmb" + view.ViewBizEntity.Fields[f].Name);
                                    write(".SelectedValue.ToString());}\r\n" +
                                          "\t\t\telse\r\n" +
                                          "\t\t\t{this.InputResponse.Add(-1);}\r\n");
                                }
                                else
                                {
                                    write("\r\n\t\t\tthis.InputResponse.Add(");
                                    eval("cmb" + field.Name);
                                    write(".SelectedValue.ToString());\r\n");
                                }
                            }
                            else
                            {
                                writeResponseValue("\r\n\t\t\t", field.DataType, field.Name);
                            }
                        }
                        write("\r\n\r\n");
                        // ParentID is appended at the end only when no view field is a
                        // self-referencing lookup.
                        bool hasSelfReference = false;
                        for (int f = 0; f < view.Fields.Count; f++)
                        {
                            var field = view.Fields[f];
                            if (field.IsRelational && field.RelationType == "LookUp" && field.RelatedBizEntity.ID == view.ViewBizEntity.ID)
                            {
                                hasSelfReference = true;
                                break;
                            }
                        }
                        if (!hasSelfReference)
                            write("\r\n\t\t\tthis.InputResponse.Add(this.ParentID);\r\n");
                    }
                    else
                    {
                        // With an AddCommand, its parameters alone decide what is sent and in what
                        // order. PermissionId uses the key Add plus the form name.
                        for (int c = 0; c < view.Commands.Count; c++)
                        {
                            var command = view.Commands[c];
                            if (command.Type != "AddCommand")
                                continue;
                            for (int p = 0; p < command.Parameters.Count; p++)
                                writeResponseParameter(command.Parameters[p].BizFieldName, "Add" + formName, "\r\n\t\t\t\t");
                        }
                    }
                    write("\r\n\r\n" +
                          "\t\t}\r\n" +
                          "\t\tprivate void InputResponseEditFields()\r\n" +
                          "\t\t{\r\n");
                    hasCustomCommand = false;
                    for (int c = 0; c < view.Commands.Count; c++)
                    {
                        if (view.Commands[c].Type == "EditCommand")
                            hasCustomCommand = true;
                    }
                    write("\r\n\r\n");
                    if (!hasCustomCommand)
                    {
                        // Edit packing starts with the record ID from the hidden txtID, followed
                        // by the field values in view order. Unlike Add, it sends no ParentID, and
                        // it treats a self-referencing lookup like any other combo.
                        write("\r\n\t\t\tthis.InputResponse.Add(txtID.Text);\r\n");
                        for (int f = 0; f < view.Fields.Count; f++)
                        {
                            var field = view.Fields[f];
                            if (field.IsRelational)
                            {
                                if (field.RelationType == "LookUp")
                                {
                                    write("\r\n\t\t\tthis.InputResponse.Add(");
                                    eval("cmb" + field.Name);
                                    write(".SelectedValue.ToString());\r\n");
                                }
                            }
                            else
                            {
                                writeResponseValue("\r\n\t\t\t", field.DataType, field.Name);
                            }
                        }
                    }
                    else
                    {
                        // With an EditCommand, its parameters are packed instead, and PermissionId
                        // uses the key Edit plus the form name.
                        for (int c = 0; c < view.Commands.Count; c++)
                        {
                            var command = view.Commands[c];
                            if (command.Type != "EditCommand")
                                continue;
                            for (int p = 0; p < command.Parameters.Count; p++)
                                writeResponseParameter(command.Parameters[p].BizFieldName, "Edit" + formName, "\r\n\t\t\t");
                        }
                    }

                    // Writes the validation of a combo box parameter
                    Action<string> writeComboValidation = bizFieldName =>
                    {
                        // Combo validation passes SelectedIndex, not the value, to ValidateBy plus
                        // the field name, so a combo with nothing selected passes -1. On failure
                        // it sets the error, shows the disabled or invisible message where it
                        // applies, and returns false. On success it clears the error.
                        string cmb = "cmb" + bizFieldName;
                        string err = "err" + bizFieldName;
                        write("\r\n\t\t\tif (!(bl.ValidateBy");
                        eval(bizFieldName);
                        write("(");
                        eval(cmb);
                        write(".SelectedIndex)))\r\n" + "\t\t{\r\n" + "\t\t\t\t");
                        eval(err);
                        write(".SetError(");
                        eval(cmb);
                        write(",Language.Translate(\"You have to select item\"));\r\n" + "\t\t\tif (!(");
                        eval(cmb);
                        write(".Enabled))\r\n");
                        write(disabledMessage);
                        write("\r\n\t\t\tif (!(");
                        eval(cmb);
                        write(".Visible))\r\n");
                        write(invisibleMessage);
                        write("\r\n\t\t\treturn false;\r\n" +
                              "\t\t}\r\n" +
                              "\t\telse\r\n" +
                              "\t\t{\r\n" +
                              "\t\t\t\t");
                        eval(err);
                        write(".SetError(");
                        eval(cmb);
                        write(",\"\");\r\n" + "\t\t}\r\n");
                    };
                    // Writes the validation of a text box parameter
                    Action<string, string, string> writeTextValidation = (bizFieldName, integerIndent, trailer) =>
                    {
                        // Text validation calls ValidateBy plus the field name with the box text.
                        // integerIndent changes only the indentation of the Integer message. The
                        // trailer is appended after the whole block, and both arguments differ
                        // between Validate_Add, Validate_Edit and the Others validators.
                        var field = view.Fields[bizFieldName];
                        string txt = "txt" + bizFieldName;
                        string err = "err" + bizFieldName;
                        write("\r\n\t\t\tif (!(bl.ValidateBy");
                        eval(bizFieldName);
                        write("(");
                        eval(txt);
                        write(".Text)))\r\n" + "\t\t{\r\n");
                        string indent = field.DataType == "Integer" ? integerIndent : "\t\t";
                        string message = null;
                        switch (field.DataType)
                        {
                            case "Integer":
                                message = "You have enter integer in range -2,147,483,648 to 2,147,483,647";
                                break;
                            case "Float":
                                message = "You have to enter float value";
                                break;
                            case "SmallInteger":
                                message = "You have to enter integer in range -32768 to 32767";
                                break;
                            case "BigInteger":
                                message = "You have enter integer in range -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807";
                                break;
                        }
                        // A String error appends the field's Size to the translated prefix. With
                        // Size 50, the error is that prefix followed by 50.
                        if (field.DataType == "String")
                        {
                            write("\r\n\t\t");
                            eval(err);
                            write(".SetError(");
                            eval(txt);
                            write(",Language.Translate(\"You have to enter a value with Length less than \")+ ");
                            eval(field.Size);
                            write(");\r\n" + "\t\t");
                        }
                        else if (message != null)
                        {
                            write("\r\n" + indent);
                            eval(err);
                            write(".SetError(");
                            eval(txt);
                            write(",Language.Translate(\"" + message + "\"));\r\n" + indent);
                        }
                        // The disabled and invisible messages follow the error, so a user who
                        // cannot reach the field learns why the value is rejected.
                        write("\r\n\t\t\tif (!(");
                        eval(txt);
                        write(".Enabled))\r\n");
                        write(disabledMessage);
                        write("\r\n\t\t\tif (!(");
                        eval(txt);
                        write(".Visible))\r\n");
                        write(invisibleMessage);
                        write("\r\n\t\t\treturn false;\r\n" +
                              "\t\t}\r\n" +
                              "\t\telse\r\n" +
                              "\t\t{\r\n" +
                              "\t\t\t\t");
                        eval(err);
                        write(".SetError(");
                        eval(txt);
                        write(",\"\");\r\n" + "\t\t}\r\n" + trailer);
                    };
                    // Writes the validations of all user-entered parameters of a command
                    Action<int, string, string> writeCommandValidation = (commandIndex, integerIndent, trailer) =>
                    {
                        // Command parameters are validated in parameter order, and the four names
                        // filled from form state are skipped because the user does not enter them.
                        var command = view.Commands[commandIndex];
                        for (int p = 0; p < command.Parameters.Count; p++)
                        {
                            string bizFieldName = command.Parameters[p].BizFieldName;
                            if (bizFieldName == "ID" || bizFieldName == "UserId" || bizFieldName == "PermissionId" || bizFieldName == "ParentID")
                                continue;
                            // Relational parameters go to combo validation whatever their relation
                            // type. Bit and date parameters are not checked.
                            if (view.Fields[bizFieldName].IsRelational)
                                writeComboValidation(bizFieldName);
                            else if (isTextType(view.Fields[bizFieldName].DataType))
                                writeTextValidation(bizFieldName, integerIndent, trailer);
                        }
                    };

                    write("\r\n\r\n" +
                          "\t\t}\r\n" +
                          "\t\tprivate bool Validate_Add()\r\n" +
                          "\t\t{\r\n");
                    hasCustomCommand = false;
                    for (int c = 0; c < view.Commands.Count; c++)
                    {
                        if (view.Commands[c].Type == "AddCommand")
                        {
                            hasCustomCommand = true;
                            break;
                        }
                    }
                    write("\r\n\r\n" + "\r\n");
                    // Without an AddCommand, Validate_Add delegates to ValidateForm. With one, it
                    // declares bl and emits a check for each user-entered parameter, each
                    // returning false on failure.
                    if (!hasCustomCommand)
                    {
                        write("\r\n\t\treturn (ValidateForm());\r\n");
                    }
                    else
                    {
                        for (int c = 0; c < view.Commands.Count; c++)
                        {
                            if (view.Commands[c].Type != "AddCommand")
                                continue;
                            write("\r\n\t\t\tBL");
                            eval(entityName);
                            write(" bl = new BL");
                            eval(entityName);
                            write("();\r\n");
                            writeCommandValidation(c, "        ", "");
                        }
                    }
                    write("\r\n\t\treturn true;\r\n" +
                          "\t\t}\r\n" +
                          "\r\n" +
                          "\t\tprivate bool Validate_Edit()\r\n" +
                          "\t\t{\r\n");
                    hasCustomCommand = false;
                    for (int c = 0; c < view.Commands.Count; c++)
                    {
                        if (view.Commands[c].Type == "EditCommand")
                        {
                            hasCustomCommand = true;
                            break;
                        }
                    }
                    write("\r\n\r\n");
                    // Validate_Edit follows the same rule with EditCommand.
                    if (!hasCustomCommand)
                    {
                        write("\r\n\t\treturn (ValidateForm());\r\n");
                    }
                    else
                    {
                        for (int c = 0; c < view.Commands.Count; c++)
                        {
                            if (view.Commands[c].Type != "EditCommand")
                                continue;
                            write("\r\n\t\t\tBL");
                            eval(entityName);
                            write(" bl = new BL");
                            eval(entityName);
                            write("();\r\n");
                            writeCommandValidation(c, "\t\t", "");
                        }
                    }
                    write("\r\n\t\t\treturn true;\r\n" +
                          "\t\t}\r\n" +
                          "\r\n" +
                          "\r\n");
                    // Each Others command gets a packing method and a validator built from its
                    // parameters. Their names match the ones cmdOK_Click calls for that command's
                    // flag.
                    for (int c = 0; c < view.Commands.Count; c++)
                    {
                        var command = view.Commands[c];
                        if (command.Type != "Others")
                            continue;
                        write("\r\n\t\tprivate void InputResponse");
                        eval(command.Name);
                        write("Fields()\r\n" + "\t\t{\r\n");
                        for (int p = 0; p < command.Parameters.Count; p++)
                            writeResponseParameter(command.Parameters[p].BizFieldName, command.Name, "\r\n\t\t\t");
                        write("\r\n\r\n" +
                              "\t\t}\r\n" +
                              "\r\n" +
                              "\r\n" +
                              "\t\tprivate bool Validate_");
                        eval(command.Name);
                        write("()\r\n" + "\t\t{\r\n" + "\t\t\t\tBL");
                        eval(entityName);
                        write(" bl = new BL");
                        eval(entityName);
                        write("();\r\n");
                        writeCommandValidation(c, "\t\t", "\t\t");
                        write("\r\n\r\n" +
                              "\t\t\treturn true;\r\n" +
                              "\t\t}\r\n");
                    }
                    // Cancel clears OK, so the tree form ignores the closed form.
                    write("\r\n\t\tprivate void cmdCancel_Click(object sender,System.EventArgs e)\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tthis.OK = false;\r\n" +
                          "\t\t\tthis.Close();\r\n" +
                          "\t\t}\r\n" +
                          "\r\n" +
                          "\t\tprivate bool ValidateForm()\r\n" +
                          "\t\t{\r\n" +
                          "\r\n" +
                          "\t\t\tBL");
                    eval(entityName);
                    write(" bl = new BL");
                    eval(entityName);
                    write("();\r\n" + "\t\t\t\r\n");
                    // ValidateForm checks every LookUp combo and text box in field order and
                    // returns false at the first failure. Fields after the failing one keep
                    // whatever error they showed before.
                    for (int f = 0; f < view.Fields.Count; f++)
                    {
                        var field = view.Fields[f];
                        string cmb = "cmb" + field.Name;
                        string txt = "txt" + field.Name;
                        string err = "err" + field.Name;
                        if (field.IsRelational)
                        {
                            if (field.RelationType != "LookUp")
                                continue;
                            write("\r\n\r\n");
                            // A self-referencing lookup is checked only when ParentID is not -1,
                            // so a root record passes without a parent selection.
                            if (field.RelatedBizEntity.ID == view.ViewBizEntity.ID)
                                write("\r\n\t\t\tif (this.ParentID != -1 && !(bl.ValidateBy");
                            else
                                write("\r\n\t\t\tif (!(bl.ValidateBy");
                            eval(field.Name);
                            write("(");
                            eval(cmb);
                            write(".SelectedIndex)))\r\n");
                            write("\r\n\t\t\t{\r\n" + "\t\t\t\t");
                            eval(err);
                            write(".SetError(");
                            eval(cmb);
                            write(",Language.Translate(\"You have to select item\"));\r\n" + "\t\t\t\tif (!(");
                            eval(cmb);
                            write(".Enabled))\r\n");
                            write(disabledMessage);
                            write("\r\n\t\t\t\tif (!(");
                            eval(cmb);
                            write(".Visible))\r\n");
                            write(invisibleMessage);
                            write("\r\n\r\n" +
                                  "\t\t\t\treturn false;\r\n" +
                                  "\t\t\t}\r\n" +
                                  "\t\t\telse\r\n" +
                                  "\t\t\t{\r\n" +
                                  "\t\t\t\t");
                            eval(err);
                            write(".SetError(");
                            eval(cmb);
                            write(",\"\");\r\n" + "\t\t\t}\r\n");
                        }
                        else if (isTextType(field.DataType))
                        {
                            // A text box fails when ValidateBy plus the field name rejects its
                            // Text. The message then names the length limit for strings or the
                            // range for numbers.
                            write("\r\n\t\t\r\n" + "\t\t\tif (!(bl.ValidateBy");
                            eval(field.Name);
                            write("(");
                            eval(txt);
                            write(".Text)))\r\n" + "\t\t{\r\n" + "\t\t");
                            string message = null;
                            switch (field.DataType)
                            {
                                case "Integer":
                                    message = "You have enter integer in range -2,147,483,648 to 2,147,483,647";
                                    break;
                                case "Float":
                                    message = "You have to enter float value";
                                    break;
                                case "SmallInteger":
                                    message = "You have to enter integer in range -32768 to 32767";
                                    break;
                                case "BigInteger":
                                    message = "You have enter integer in range -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807";
                                    break;
                            }
                            write("\r\n\t\t");
                            eval(err);
                            write(".SetError(");
                            eval(txt);
                            if (field.DataType == "String")
                            {
                                write(",Language.Translate(\"You have to enter a value with Length less than \")+");
                                eval(field.Size);
                                write(");\r\n" + "\t\t");
                            }
                            else
                            {
                                write(",Language.Translate(\"" + message + "\"));\r\n" + "\t\t");
                            }
                            write("\r\n\t\t\tif (!(");
                            eval(txt);
                            write(".Enabled))\r\n");
                            write(disabledMessage);
                            write("\r\n\t\t\tif (!(");
                            eval(txt);
                            write(".Visible))\r\n");
                            write(invisibleMessage);
                            write("\r\n\t\t\treturn false;\r\n" +
                                  "\t\t}\r\n" +
                                  "\t\telse\r\n" +
                                  "\t\t{\r\n" +
                                  "\t\t\t\t");
                            eval(err);
                            write(".SetError(");
                            eval(txt);
                            write(",\"\");\r\n" + "\t\t}\r\n" + "\t\t\r\n");
                        }
                    }
                    // Reaching the end of ValidateForm means every check passed.
                    write("\r\n\t\t\t\treturn true;\r\n" +
                          "\t\t\t\r\n" +
                          "\t\t}\r\n" +
                          "\t\t\r\n" +
                          "\r\n" +
                          "\t\tprotected override void OnLayout(LayoutEventArgs levent)\r\n" +
                          "\t\t{\r\n");
                    // In right-to-left mode, each layout pass pins panel1 40 pixels from the
                    // form's right edge and cmdOK 32 pixels left of the panel. The ID pair sits at
                    // y 45 from the right. On an 800 pixel wide form with a 504 pixel panel, the
                    // panel goes to x 256 and the 60 pixel OK button to x 164.
                    if (rightToLeft)
                        write("\r\n\t\t\tthis.panel1.SetBounds(this.Width - this.panel1.Width - 40, this.panel1.Location.Y,this.panel1.Width, this.panel1.Height);\r\n" +
                              "\t\t\tthis.cmdOK.SetBounds(this.Width - this.panel1.Width - 40 - 32 - this.cmdOK.Width, this.cmdOK.Location.Y, this.cmdOK.Width, this.cmdOK.Height);\r\n" +
                              "\t\t\tthis.lblID.SetBounds(this.Width - this.lblID.Width - 40, 45, this.lblID.Width, this.lblID.Height);\r\n" +
                              "\t\t\tthis.txtID.SetBounds(this.Width - this.lblID.Width - 40 - 10 - this.txtID.Width, 45, this.txtID.Width, this.txtID.Height);\r\n");
                    // In both modes, every layout pass reloads the OK and header images from gif
                    // files in the working directory. If a file is absent, the Bitmap constructor
                    // throws.
                    write("\r\n\r\n" +
                          "\t\t\tthis.cmdOK.Image = new Bitmap(\"cmdAdd.gif\");\r\n" +
                          "\t\t\tthis.navigationHeader.Image = new Bitmap(\"NavigationHeader.gif\");\r\n" +
                          "\r\n" +
                          "\t\t\tbase.OnLayout(levent);\r\n" +
                          "\t\t}\r\n");
                    // Only the first Structure view is used. The form filter makes view 0 a
                    // Structure view, so this loop runs once, over the first view's fields,
                    // matching the TextChanged wiring in InitializeComponent.
                    for (int v = 0; v < form.Views.Count; v++)
                    {
                        if (form.Views[v].Type != "Structure")
                            continue;
                        for (int f = 0; f < view.Fields.Count; f++)
                        {
                            var field = view.Fields[f];
                            if (field.IsRelational)
                                continue;
                            string txt = "txt" + field.Name;
                            string err = "err" + field.Name;
                            // A string box shows the length error while its text is longer than
                            // Size, and clears it otherwise. With Size 10, typing an eleventh
                            // character sets the error.
                            if (field.DataType == "String")
                            {
                                write("\r\n     private void ");
                                eval(txt);
                                write("_TextChanged(object sender, System.EventArgs e)\r\n" + "\t\t{\r\n" + "\t\t\t\t if (");
                                eval(txt);
                                write(".Text.Length > ");
                                eval(field.Size);
                                write(")\r\n" + "\t\t\t\t ");
                                eval(err);
                                write(".SetError(");
                                eval(txt);
                                write(",Language.Translate(\"You have to enter a value with Length less than \")+");
                                eval(field.Size);
                                write(");\r\n" + "\t\t\t\t else\r\n" + "\t\t\t\t ");
                                eval(err);
                                write(".SetError(");
                                eval(txt);
                                write(",\"\");\r\n" + "\t\t\t\t \r\n" + "\t\t}\r\n");
                            }
                            else if (field.DataType == "Integer" || field.DataType == "Float" || field.DataType == "SmallInteger" || field.DataType == "BigInteger")
                            {
                                string message;
                                switch (field.DataType)
                                {
                                    case "Integer":
                                        message = "You have enter integer in range -2,147,483,648 to 2,147,483,647";
                                        break;
                                    case "Float":
                                        message = "You have to enter float value";
                                        break;
                                    case "SmallInteger":
                                        message = "You have to enter integer in range -32768 to 32767";
                                        break;
                                    default:
                                        message = "You have enter integer in range -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807";
                                        break;
                                }
                                write("\r\n\t\tprivate void ");
                                eval(txt);
                                write("_TextChanged(object sender, System.EventArgs e)\r\n" +
                                      "\t\t{\r\n" +
                                      "\t\t\ttry\r\n" +
                                      "\t\t\t{\r\n" +
                                      "\t\t\t\tSystem.");
                                // A numeric box is checked by parsing with the System type that
                                // GetSystemDataType names for the field type. A failed parse sets
                                // the range message, and a successful one clears it.
                                eval(GetSystemDataType(field.DataType));
                                write(".Parse(txt");
                                eval(field.Name);
                                write(".Text);\r\n" + "\t\t\t\t ");
                                eval(err);
                                write(".SetError(");
                                eval(txt);
                                write(",\"\");\r\n" +
                                      "\t\t\t}\r\n" +
                                      "\t\t\tcatch\r\n" +
                                      "\t\t\t{\r\n" +
                                      "\t\t\t\t");
                                eval(err);
                                write(".SetError(");
                                eval(txt);
                                write(",Language.Translate(\"" + message + "\"));\r\n" +
                                      "\t\t\t}\r\n" +
                                      "\t\t}\r\n");
                            }
                        }
                        break;
                    }
                    write("\r\n\t\r\n");
                    // For each LookUp field of a Structure view, the first related Search or
                    // Structure view yields a label click handler. Search views open the related
                    // form name with Search appended, and Structure views open the form itself.
                    // The opened form gets Flag SelectMode and the combo in its Tag, and its
                    // closing brings this form back to the front.
                    for (int v = 0; v < form.Views.Count; v++)
                    {
                        var structureView = form.Views[v];
                        if (structureView.Type != "Structure")
                            continue;
                        for (int f = 0; f < structureView.Fields.Count; f++)
                        {
                            var field = structureView.Fields[f];
                            if (!field.IsRelational || field.RelationType != "LookUp")
                                continue;
                            for (int r = 0; r < field.RelatedBizEntity.Views.Count; r++)
                            {
                                var relatedView = field.RelatedBizEntity.Views[r];
                                string suffix;
                                if (relatedView.Type == "Search")
                                    suffix = "Search";
                                else if (relatedView.Type == "Structure")
                                    suffix = "";
                                else
                                    continue;
                                write("\r\n\tprivate void ");
                                eval("lbl" + field.Name);
                                write("_Click(object sender, System.EventArgs e)\r\n" + "\t{\r\n" + "\t\t");
                                eval(relatedView.Form.Name);
                                write(suffix + " frm = new ");
                                eval(relatedView.Form.Name);
                                write(suffix + "();\r\n" +
                                      "\t\tfrm.Closed += new EventHandler(frm_FormClosed);\r\n" +
                                      "\t\t((");
                                eval(relatedView.Form.Name);
                                write(suffix + ") frm).Flag = \"SelectMode\";\r\n" +
                                      "\t\tfrm.MdiParent = this.MdiParent;\r\n" +
                                      "\t\t//this.Tag = frm;\r\n" +
                                      "\t\tfrm.Tag = this.cmb");
                                eval(field.Name);
                                write(";\r\n" +
                                      "\t\tfrm.Show();\r\n" +
                                      "\t}\r\n");
                                break;
                            }
                        }
                    }
                    // This Closed handler only brings the Input form back to the front. Its
                    // unsubscribe and Tag reset are written as comments.
                    write("\r\n\r\n" +
                          "\tvoid frm_FormClosed(object sender, EventArgs e)\r\n" +
                          "\t{\r\n" +
                          "\t\t//((Form)this.Tag).Closed -= new EventHandler(frm_FormClosed);\r\n" +
                          "\t\t//this.Tag = null;\r\n" +
                          "\t\tthis.BringToFront();\r\n" +
                          "\t}\r\n" +
                          "\r\n" +
                          "\t\r\n" +
                          "\t private void ");
                    eval(formName);
                    // Unlike the tree form, the Input form paints a fixed two-color gradient
                    // whatever the text direction. The braces that follow close the class and the
                    // namespace.
                    write("Input_Paint(object sender, System.Windows.Forms.PaintEventArgs e)\r\n" +
                          "\t\t{\r\n" +
                          "\t\t\tLinearGradientBrush GBrush = new LinearGradientBrush(\r\n" +
                          "\t\t\t\tnew Point(0, 0),\r\n" +
                          "\t\t\t\tnew Point(this.Width, 0), Color.FromArgb(111,181,230),Color.FromArgb(207,235,252));\r\n" +
                          "\t\t\tRectangle rect = new Rectangle(0,0,this.Width,this.Height);\r\n" +
                          "\t\t\t// Fill with gradient\r\n" +
                          "\t\t\te.Graphics.FillRectangle(GBrush, rect);\r\n" +
                          "\t\t}\r\n" +
                          "\t\t}\r\n" +
                          "}\r\n");
                    // Closes this form's file, so the next form starts with its own
                    // StartNewWorkSpace.
                    workspace.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure in any form ends generation. The partial output is not returned; the
                // caller gets a marker, the message and the stack trace instead.
                ArrayList error = new ArrayList();
                error.Add("#$* Exception Occured *$#");
                error.Add(ex.Message);
                error.Add(ex.StackTrace);
                return error;
            }
            // Reached only when every form was written without an exception.
            return workspace.OutputCode;
        }
    }
}
