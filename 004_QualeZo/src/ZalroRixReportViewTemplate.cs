/*
 * Generates, for each report definition in a dictionary built at construction, the C# source of a
 * Stimulsoft StiReport subclass. Each class has a title band with the report title and one
 * label-and-value pair per filter, a column header band, a data band bound to a source named after
 * the report, a data footer band and a page footer. Each constructor gets that dictionary, SysDic,
 * from a CaltaVio.FactorySystemDictionary, and Run and RunExe read only SysDic. Run sends each
 * report's text to a WorkSpace opened on a .mrt path. RunExe feeds one EXEWorkSpace and returns
 * its OutputCode or a three-item error list.
 */
using System;
using System.Drawing;
using System.Collections;
using SpritesLibrary.DrawingSurfaceControl;
using CodeModifierLib;
using ProgressForms;
namespace QualeZo
{
    /// <summary>
    /// An instance writes nothing until Run or RunExe is called. Neither method changes SysDic, so
    /// both can be called on the same instance, repeatedly, and each call yields output for the
    /// same set of reports.
    /// </summary>
    public class ZalroRixReportViewTemplate
    {
        /// <summary>
        /// Report definitions read by both generators. Reports is indexed by position, and each
        /// entry supplies Name, DisplayName, Filters (Parameter, DisplayName) and Columns (Name,
        /// DisplayName, Alignment, Visible). It is assigned only in the constructors. If it were
        /// null, Run would throw on the first Reports access, while RunExe would catch that and
        /// return its error list.
        /// </summary>
        CaltaVio.SystemDic SysDic;
        /// <summary>
        /// The tree view and the array of settings lists are kept as passed and are also forwarded
        /// to the factory that builds SysDic. Both generators work from SysDic, not from these two
        /// fields.
        /// </summary>
        private SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
        private ArrayList[] factorySettingsData;
        /// <summary>
        /// Shortest overload: the dictionary is built from the tree view and factory settings
        /// alone. The factory is a local object, so only the dictionary it returns outlives the
        /// constructor.
        /// </summary>
        public ZalroRixReportViewTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData) 	 
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            SysDic = factory.GetSysDic(treeView, factorySettingsData);
        }

	
        /// <summary>
        /// Adds template settings and a progress form, which go only to GetSysDic and are not
        /// stored. Whatever the factory does with the progress form happens during construction,
        /// not while Run or RunExe later emit text.
        /// </summary>
        public ZalroRixReportViewTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm) 	 
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }
        /// <summary>
        /// Fullest overload, which also passes project information and executor settings to
        /// GetSysDic. As with the other overloads, only treeView, factorySettingsData and the
        /// returned dictionary remain on the instance.
        /// </summary>
        public ZalroRixReportViewTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData) 	
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }

        /// <summary>
        /// Writes one report source per entry in SysDic.Reports, each to its own WorkSpace that is
        /// created, filled and closed before the next report starts; with zero reports no WorkSpace
        /// is created. The method has no exception handling, so a failure in the dictionary or a
        /// writer reaches the caller directly, and the writer of the failing report does not get to
        /// its Close call.
        /// </summary>
        public void Run(string generation_path_to_go)
        {
            // The separator is appended unconditionally, so the folder is expected without a
            // trailing backslash. A folder out and a report Sales give out\Sales.mrt, while out\
            // would give out\\Sales.mrt.
            generation_path_to_go += "\\";
            // Declared once outside the loop but replaced for every report; each instance is
            // closed at the end of its own iteration, so no writer is shared between reports.
            WorkSpace w;


            // Each iteration reads only report i. The layout cursors and column offsets declared
            // inside the loop are created fresh per report, so one report's filter or column count
            // never shifts another report's layout.
            for (int i = 0; i < SysDic.Reports.Count; i++)
            {
                // The report Name serves three roles in the output: the file name, the generated
                // class and constructor name, and the data source name that DataBand1 and every
                // cell expression use. It therefore has to be both a valid C# identifier and a
                // usable file name.
                w = new WorkSpace(generation_path_to_go + SysDic.Reports[i].Name + ".mrt");


                // Namespace imports of the generated file. Most types in the body are spelled out
                // in full, but the image assignment uses StiImageConverter without a namespace, so
                // it relies on one of these imports resolving it.
                w.Write("using System;\r\n");
                w.Write("using System.Drawing;\r\n");
                w.Write("using System.Windows.Forms;\r\n");
                w.Write("using System.Data;\r\n");
                w.Write("using Stimulsoft.Controls;\r\n");
                w.Write("using Stimulsoft.Base.Drawing;\r\n");
                w.Write("using Stimulsoft.Report;\r\n");
                w.Write("using Stimulsoft.Report.Dialogs;\r\n");
                w.Write("using Stimulsoft.Report.Components;\r\n");
                w.Write("\r\n");
                // Every generated class goes into the same WinUI namespace. Two report definitions
                // with the same Name would therefore produce two classes with the same full name.
                w.Write("namespace WinUI\r\n");
                w.Write("{\r\n");
                w.Write("    \r\n");
                // The class name is written between fixed fragments, so EvaluateWrite must emit
                // the bare identifier without added quotes or spacing. The same Name is written
                // again a few lines down as the constructor name, and the two must match for that
                // member to be a constructor.
                w.Write("    public class ");
                w.EvaluateWrite(SysDic.Reports[i].Name);
                w.Write("  : Stimulsoft.Report.StiReport\r\n");
                w.Write("    {\r\n");
                w.Write("        \r\n");
                w.Write("        public ");
                w.EvaluateWrite(SysDic.Reports[i].Name);
                w.Write(" ()\r\n");
                w.Write("        {\r\n");
                // The generated constructor only calls InitializeComponent, which is emitted
                // further down and does all the layout work. The field declarations in between
                // must name every component that InitializeComponent assigns.
                w.Write("            this.InitializeComponent();\r\n");
                w.Write("        }\r\n");
                w.Write("        #region StiReport Designer generated code - do not modify\r\n");
                // Components present in every report regardless of filters or columns: the page,
                // the page footer band with its date and page-number texts, and the title band
                // with a title text, a logo image, a company text and a horizontal line.
                w.Write("        public Stimulsoft.Report.Components.StiPage Page1;\r\n");
                w.Write("        public Stimulsoft.Report.Components.StiPageFooterBand PageFooterBand1;\r\n");
                w.Write("        public Stimulsoft.Report.Components.StiText txtDate;\r\n");
                w.Write("        public Stimulsoft.Report.Components.StiText txtPage;\r\n");
                w.Write("        public Stimulsoft.Report.Components.StiReportTitleBand ReportTitleBand1;\r\n");
                w.Write("        public Stimulsoft.Report.Components.StiText txtTitle;\r\n");
                w.Write("        public Stimulsoft.Report.Components.StiImage Image1;\r\n");
                w.Write("        public Stimulsoft.Report.Components.StiText txtCompany;\r\n");
                w.Write("        public Stimulsoft.Report.Components.StiHorizontalLinePrimitive HorizontalLine1;\r\n");
                // FILTERS GENERATION
                for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                {
                    // Each filter j declares three members: a string field named after the
                    // filter's Parameter, and two text components named by the index j. With
                    // filters From and To, the output declares From, txtParam0, txtValue0, To,
                    // txtParam1 and txtValue1. The Parameter must be a valid identifier that
                    // clashes with no other member.
                    w.Write("\r\n        public string ");
                    w.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                    w.Write(";\r\n");
                    w.Write("        public Stimulsoft.Report.Components.StiText txtParam");
                    // Components are named by index, not by parameter. Every later filter loop
                    // walks the same Filters list in the same order, so declarations,
                    // initialization, parenting and component lists all agree on which txtParam
                    // belongs to which filter.
                    w.EvaluateWrite(j);
                    w.Write(";\r\n");
                    w.Write("        public Stimulsoft.Report.Components.StiText txtValue");
                    w.EvaluateWrite(j);
                    w.Write(";\r\n");
                }

                // The header band and its full-width label are declared between the filter members
                // and the column members. The leading line break separates them from the last
                // filter block, or from the fixed fields when there are no filters.
                w.Write("\r\n        public Stimulsoft.Report.Components.StiHeaderBand HeaderBand1;\r\n");
                w.Write("        public Stimulsoft.Report.Components.StiText lblHeader;\r\n");

                // COLUMN GENERATION
                for (int j = 0; j < SysDic.Reports[i].Columns.Count; j++)
                {
                    // Each column j declares a header text txtHdr{j} and a cell text txtCol{j}.
                    // Declarations are written for every column regardless of its Visible flag, so
                    // indexes follow list position. With columns A, B and C, the fields are
                    // txtHdr0 to txtHdr2 and txtCol0 to txtCol2 even if B is hidden.
                    w.Write("\r\n        public Stimulsoft.Report.Components.StiText txtHdr");
                    w.EvaluateWrite(j);
                    w.Write(";\r\n");
                    w.Write("        public Stimulsoft.Report.Components.StiText txtCol");
                    w.EvaluateWrite(j);
                    w.Write(";\r\n");
                }
                // The data band, the footer band with its text, and the odd-row style close the
                // field list. The style's Name, set later in InitializeComponent, must equal the
                // DataBand1.OddStyle string for alternate rows to use this style.
                w.Write("\r\n        public Stimulsoft.Report.Components.StiDataBand DataBand1;\r\n");
                w.Write("        public Stimulsoft.Report.Components.StiFooterBand FooterBand1;\r\n");
                w.Write("        public Stimulsoft.Report.Components.StiText txtBase;\r\n");
                w.Write("                \r\n");
                w.Write("        public Stimulsoft.Report.StiStyle StyleOdd;\r\n");
                // SaveState override: after the base call, one Push line per filter is emitted,
                // keyed by the filter's Parameter inside quotes. With no filters, the override
                // contains only the base call.
                w.Write("         public override void SaveState(System.String stateName)\r\n");
                w.Write("        {\r\n");
                w.Write("            base.SaveState(stateName);\r\n");

                for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                {
                    // The Parameter is placed inside a quoted literal here, so it must contain no
                    // quote or backslash characters that would end or alter the emitted literal.
                    w.Write("\r\n         this.States.Push(stateName, this, \"");
                    w.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                    w.Write("\", this.Name);\r\n");
                }

                w.Write("\r\n        }\r\n");
                w.Write("        \r\n");
                // RestoreState walks the same filters in the same order as SaveState and emits one
                // Pop per Parameter key. The key strings in the two overrides therefore correspond
                // one to one, and changing how keys are written in one loop requires the same
                // change in the other.
                w.Write("        public override void RestoreState(System.String stateName)\r\n");
                w.Write("        {\r\n");
                w.Write("            base.RestoreState(stateName);\r\n");

                for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                {
                    // The cast and the three closing parentheses are split between this fragment
                    // and the one after the Parameter. For a parameter P, the two together emit
                    // this.Name = ((string)(this.States.Pop(stateName, this, "P")));
                    w.Write("\r\n         this.Name = ((string)(this.States.Pop(stateName, this, \"");
                    w.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                    w.Write("\")));\r\n");
                }

                w.Write("\r\n        }\r\n");
                w.Write("        \r\n");
                // Everything written from here to the closing brace just before the end of the
                // region becomes the body of the generated InitializeComponent. Each fragment in
                // that span must therefore be a statement, or part of one, that is valid inside a
                // method.
                w.Write("        private void InitializeComponent()\r\n");
                w.Write("        {\r\n");
                w.Write(" ");
                // INICIALYZING FILTERS
                for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                {
                    // Each filter becomes a dictionary variable in category Category, with name
                    // and alias both equal to the Parameter, typed string. The value argument goes
                    // through three escaping levels: the literal in this file writes "\"\"" into
                    // the output, which the generated code reads as a two-character string made of
                    // two quote marks.
                    w.Write("\r\n            this.Dictionary.Variables.Add(new Stimulsoft.Report.Dictionary.StiVariable(\"Category\", \"");
                    w.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                    w.Write("\", \"");
                    w.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                    w.Write("\", typeof(string), \"\\\"\\\"\", false, false));\r\n");
                    w.Write("            this.Name = \"");
                    w.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                    w.Write("\";\r\n");
                }

                w.Write("\r\n            \r\n");
                // The fixed report settings that follow (referenced assemblies, alias, timestamps
                // and identifier) are identical for every report. Only ReportName varies, taking
                // the same Name used for the class.
                w.Write("            this.NeedsCompiling = false;\r\n");
                w.Write("            this.ReferencedAssemblies = new System.String[] {\r\n");
                w.Write("                    \"System.Dll\",\r\n");
                w.Write("                    \"System.Drawing.Dll\",\r\n");
                w.Write("                    \"System.Windows.Forms.Dll\",\r\n");
                w.Write("                    \"System.Data.Dll\",\r\n");
                w.Write("                    \"System.Xml.Dll\",\r\n");
                w.Write("                    \"Stimulsoft.Base.Dll\",\r\n");
                w.Write("                    \"Stimulsoft.Controls.Dll\",\r\n");
                w.Write("                    \"Stimulsoft.Report.Dll\"};\r\n");
                w.Write("            this.ReportAlias = \"Students\";\r\n");
                w.Write("            //\r\n");
                w.Write("            // ReportChanged\r\n");
                w.Write("            //\r\n");
                w.Write("            this.ReportChanged = new System.DateTime(2010, 1, 5, 15, 26, 55, 0);\r\n");
                w.Write("            //\r\n");
                w.Write("            // ReportCreated\r\n");
                w.Write("            //\r\n");
                w.Write("            this.ReportCreated = new System.DateTime(2010, 1, 5, 15, 26, 55, 0);\r\n");
                w.Write("            this.ReportGuid = \"a5fe5c675f3c40f99d22ef92ba5b2fae\";\r\n");
                // Here the Name is wrapped in explicit quotes, unlike the class name. The same
                // value therefore appears once as an identifier and once as a string literal, and
                // both uses constrain which characters it may contain.
                w.Write("            this.ReportName = \"");
                w.EvaluateWrite(SysDic.Reports[i].Name);
                w.Write("\";\r\n");
                w.Write("            this.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;\r\n");
                w.Write("            this.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;\r\n");
                w.Write("            //\r\n");
                w.Write("            // Page1\r\n");
                w.Write("            //\r\n");
                // Page1 measures 21 by 29.7 in centimeters, the unit set just above, which is an
                // A4 sheet. With margins of 1 on every side, set near the end of the method, the
                // usable width is 21 − 2 = 19, the width every band below uses.
                w.Write("            this.Page1 = new Stimulsoft.Report.Components.StiPage();\r\n");
                w.Write("            this.Page1.Guid = \"a158aff41844422b989d330c60108d29\";\r\n");
                w.Write("            this.Page1.Name = \"Page1\";\r\n");
                w.Write("            this.Page1.PageHeight = 29.7;\r\n");
                w.Write("            this.Page1.PageWidth = 21;\r\n");
                w.Write("            this.Page1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 2, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                w.Write("            this.Page1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                w.Write("            //\r\n");
                w.Write("            // PageFooterBand1\r\n");
                w.Write("            //\r\n");
                // The page footer starts at 26.9 and is 0.8 high, so its bottom edge is at 27.7:
                // the 29.7 page height less the top and bottom margins of 1 each.
                w.Write("            this.PageFooterBand1 = new Stimulsoft.Report.Components.StiPageFooterBand();\r\n");
                w.Write("            this.PageFooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 26.9, 19, 0.8);\r\n");
                w.Write("            this.PageFooterBand1.Name = \"PageFooterBand1\";\r\n");
                w.Write("            this.PageFooterBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                w.Write("            this.PageFooterBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                w.Write("            this.PageFooterBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                w.Write("            //\r\n");
                w.Write("            // txtDate\r\n");
                w.Write("            //\r\n");
                // The footer is split between a date text from 0 to 4.6 on the left and a
                // right-aligned page-number text from 6.8 to 19 (6.8 + 12.2). Braced names in
                // Text, such as Today and PageNofM, are report system variables the engine fills
                // in at render time.
                w.Write("            this.txtDate = new Stimulsoft.Report.Components.StiText();\r\n");
                w.Write("            this.txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 4.6, 0.8);\r\n");
                w.Write("            this.txtDate.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                w.Write("            this.txtDate.Name = \"txtDate\";\r\n");
                w.Write("            this.txtDate.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                w.Write("            this.txtDate.Text = \"Contoso - {Today}\";\r\n");
                w.Write("            this.txtDate.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;\r\n");
                w.Write("            this.txtDate.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;\r\n");
                w.Write("            this.txtDate.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                w.Write("            this.txtDate.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                w.Write("            this.txtDate.Font = new System.Drawing.Font(\"Tahoma\", 14F, System.Drawing.FontStyle.Bold);\r\n");
                w.Write("            this.txtDate.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                w.Write("            this.txtDate.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);\r\n");
                w.Write("            this.txtDate.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                w.Write("            this.txtDate.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                w.Write("            //\r\n");
                w.Write("            // txtPage\r\n");
                w.Write("            //\r\n");
                w.Write("            this.txtPage = new Stimulsoft.Report.Components.StiText();\r\n");
                w.Write("            this.txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(6.8, 0, 12.2, 0.8);\r\n");
                w.Write("            this.txtPage.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;\r\n");
                w.Write("            this.txtPage.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                w.Write("            this.txtPage.Name = \"txtPage\";\r\n");
                w.Write("            this.txtPage.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                w.Write("            this.txtPage.Text = \"{PageNofM}\";\r\n");
                w.Write("            this.txtPage.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;\r\n");
                w.Write("            this.txtPage.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                w.Write("            this.txtPage.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                w.Write("            this.txtPage.Font = new System.Drawing.Font(\"Tahoma\", 14F, System.Drawing.FontStyle.Bold);\r\n");
                w.Write("            this.txtPage.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                w.Write("            this.txtPage.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);\r\n");
                w.Write("            this.txtPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                w.Write("            this.txtPage.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                w.Write("            //\r\n");
                w.Write("            // ReportTitleBand1\r\n");
                w.Write("            //\r\n");
                // The title band gets no ClientRectangle here. It is written after the filter
                // loop, once the number of filter rows is known, because its height grows with
                // them.
                w.Write("            this.ReportTitleBand1 = new Stimulsoft.Report.Components.StiReportTitleBand();\r\n");
                w.Write("            this.ReportTitleBand1.Name = \"ReportTitleBand1\";\r\n");
                w.Write("            this.ReportTitleBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                w.Write("            this.ReportTitleBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                w.Write("            this.ReportTitleBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                w.Write("            //\r\n");
                w.Write("            // txtTitle\r\n");
                w.Write("            //\r\n");
                // The title text spans 5 to 13 horizontally and 1.8 to 2.6 vertically, below the
                // logo and company text, which both start at 0.4.
                w.Write("            this.txtTitle = new Stimulsoft.Report.Components.StiText();\r\n");
                w.Write("            this.txtTitle.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(5, 1.8, 8, 0.8);\r\n");
                w.Write("            this.txtTitle.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;\r\n");
                w.Write("            this.txtTitle.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                w.Write("            this.txtTitle.Name = \"txtTitle\";\r\n");
                w.Write("            this.txtTitle.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                // DisplayName is written with no surrounding quotes, and Type is Expression, so
                // the value must already be a complete C# expression, such as a quoted string
                // literal. Elsewhere this template writes quotes explicitly around values it wants
                // quoted, which shows EvaluateWrite adds none.
                w.Write("            this.txtTitle.Text = ");
                w.EvaluateWrite(SysDic.Reports[i].DisplayName);
                w.Write(" ;\r\n");
                w.Write("            this.txtTitle.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;\r\n");
                w.Write("            this.txtTitle.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;\r\n");
                w.Write("            this.txtTitle.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                w.Write("            this.txtTitle.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();\r\n");
                w.Write("            this.txtTitle.Font = new System.Drawing.Font(\"Times New Roman\", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);\r\n");
                w.Write("            this.txtTitle.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                w.Write("            this.txtTitle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);\r\n");
                w.Write("            this.txtTitle.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                w.Write("            this.txtTitle.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                w.Write("            //\r\n");
                w.Write("            // Image1\r\n");
                w.Write("            //\r\n");
                w.Write("            this.Image1 = new Stimulsoft.Report.Components.StiImage();\r\n");
                // The logo spans -0.2 to 3.0 horizontally and 0.4 to 2.0 vertically. Its image
                // data is one string literal split across many Write calls: each piece ends with a
                // closing quote and a plus so the output joins them into a single argument, and
                // the last piece closes the call. Edits must keep that quote-plus pattern intact.
                w.Write("            this.Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(-0.2, 0.4, 3.2, 1.6);\r\n");
                w.Write("            this.Image1.Image = StiImageConverter.StringToImage(\"iVBORw0KGgoAAAANSUhEUgAAAHgAAAA4CAYAAAA2PDy+AAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8Y\" +\r\n");
                w.Write("\"QUAAAAgY0hSTQAAeiYAAICEAAD6AAAAgOgAAHUwAADqYAAAOpgAABdwnLpRPAAAAAlwSFlzAAALEQAAC\" +\r\n");
                w.Write("\"xEBf2RfkQAADKRJREFUeF7tnE9oW8kdx9tiCl3MUoLpYRE9BNNDavawmBYWk0MRPXTdHoLYQxCFGrEHY\" +\r\n");
                w.Write("\"3JwRaBBLDSIshSxh6DNIZi0W7R7CCbLBhGoK3wIJofg5hCED0b4EIQPqTDFFXsIItPf5/feKM+ynt4b/\" +\r\n");
                w.Write("\"YvlyDA8+b1582bmO79/3/nzfWPM96Z/57gHAHiazm8fTMEd4wAvPyyb0tcls3nvninf3zSVrX+KbI12c\" +\r\n");
                w.Write("\"E0BHlIH7zx6ZPI3cyZ340+aCn/Jayrd3TClf/zNZNezZuN20VQE5J3titl5vKu/eUaeDUmjAHsK8AAA5\" +\r\n");
                w.Write("\"2/mTWYlo8ApUCKdlYeAt3MCrI07d0zhr5+17zWOmgoygDaOG6b8oGyqe1WTvbZmyEs5Wl5UknzFW4WeA\" +\r\n");
                w.Write("\"2MKcJ8AI5Hpj1OnOrf+vK5g7T59ehJkGQSp333UvgeQqGpABliuqPClXyw6SXLiJ3M6KMKkfwpwnwAjd\" +\r\n");
                w.Write("\"UgPqrm6VzM1ARXAULVBtYuazl3/owJgAbVg1A5qbWDqh3WT+X1aVbmLql58f0G/NwW4TyB7dXb+05xK3\" +\r\n");
                w.Write("\"NKHv1QVjC3d/PorVbm9HCgkTiVY8lr1jd3mfRdwybt4aQrwyLRU6kpK7W1t/7UkxgUIdZ2+mnYGtLP8h\" +\r\n");
                w.Write("\"Us/7zkwRtb4uA2dlHyV7X+pOrb1xQu2/yOxLu0o3iqahZ/NO70TVv5UgruoZpwZPF/sY94PZ1CxQU/Xd\" +\r\n");
                w.Write("\"iiqE0lT1Svv8T+qmRDHOlLYTjzqKJB5H4dqbTUTmTeqLPtcJXhqg1+TCUgPJEPcDuzM1xBnaPadGbP75\" +\r\n");
                w.Write("\"N8nygh6xd3KzqykDWBYh6vf73e+pxLcw3afSxWN6kRCIR6QrOLnhaGxRni+hCY2ju3s8N2OGNg+x7vGV\" +\r\n");
                w.Write("\"hNGMcCy19285bAB8VZJsIIq6hNp6iQb+pGY+Z8mTthdymCw0Kmu5RHOBN9B8jrDJtcyyf/W2GCADTpBU\" +\r\n");
                w.Write("\"Z2FDUWqur2DLQYQBkywnNp+VaXX1alKXl4yqSvL7bKwmcNyss6dF70p6g07aulBbGIUmPY5jlLx9hf6P\" +\r\n");
                w.Write("\"nEqQEE1ErIAKoNk7ZOMOl7dypy/OK/vxv0e+QB2+dfJU+B22nCXMjs1wcQ7WUoIwPcK94qNa7z4T2gnK\" +\r\n");
                w.Write("\"4EPeQ+ZIO8wILp1Hp0CQYHKjepcgEeiXSSX71N+0LteW13Te/3EzefSBitAAi7cbrcG4rAAYJwQJfg+n\" +\r\n");
                w.Write("\"iyqNgpYvp/8VVLCGo8rjpOQcAgQwqlgfqSYsCxOGS55zpUNBlBUG6DS+SRiS5cOIW9G1HAYQY9dBhxAj\" +\r\n");
                w.Write("\"SPdlIfWUPUu7xREI1gSBC8+/XE6djmu7SD/xNhgbCFgdZNI1DIeJ8/CwpM4ndM5A1R9dlozQERk19eUy\" +\r\n");
                w.Write("\"AhOBnSWjy0nX1pIDiSW39aOU4aSIWOY0J8oCVay3pfOOIC55oFuRMKQTMBAVROPAoZOFohd1u+L/bRSz\" +\r\n");
                w.Write("\"MCDpLA+AIMCNRych8U2kwYZfK5tsfnfqjg4qpNQ79hBnBzAhnDQ2Ry5h3QDJHO8eL5IJb9J1rO2g8LV5\" +\r\n");
                w.Write("\"kfVa5DnbyWTFdZhyQ+XVDJbr1rh6WXLNL+TdPw/0zxqmAZJvHbsP//DS3c6UIMANOi7Uwn2vV/IhlPgC\" +\r\n");
                w.Write("\"pitl82T6dV/BXw/8exVXZ6TanrdfYzXLqRKCCU5KGCu70+UDXZtnEv+IGOFii7fL5nWdwIcACqgPojHV\" +\r\n");
                w.Write("\"dMiHT2S6453DSa5t7NVMLn1ZbXhLrGxS33j5p0YLzpug4aZD8+8dLcg6c+mfK9oas8E9OOyAL/tJX5La\" +\r\n");
                w.Write("\"h5+aVovSnrV30d/N63Dgqk/y8t7GbP0fkJJmGHWLW5ZUwmOSVDYeBawKw9yZncra6rbWVN7nFMwm8+Lk\" +\r\n");
                w.Write("\"vICdN7sPsyY0q2UKXya9FZCdnDWccEZRr5zY4MhIIYx+xKnU1lEh0ovP9hUVZ679ltTf5wyrX3xqK8m1\" +\r\n");
                w.Write("\"LPevO9OsMT5tmueiZZgSH8mAghTln+zrFckht+jcnIoF4KC9c2EUgyshYtzprCeMNlPPEfNFYRR5h+7D\" +\r\n");
                w.Write("\"aZziCsBg6UsXKHwiDNxSrjXrZPoTIgOb5kptF/GLH6woNNqEP385soqRsoYVC3iHBHXUj8b7xIHa739e\" +\r\n");
                w.Write("\"Bj+GC5adyj0WBYzSgCjyh6LBNN4Op3O4BpVKUIW5Wxldb+3O8Bb0wT9p3t2BGxICWJP1gsTh9pYFCYJS\" +\r\n");
                w.Write("\"pNOp5yo5Tc8h3VSIsOnFZW8EE3AfcrSNVo+e6U0o9TlrALa2bcjtcHEg3QyfGzYtJytUP5mQVRr0qSvC\" +\r\n");
                w.Write("\"LjinGzeTqqzgvrjGcABIiRDm4jQOBXioamJbR5s+wD02kFd1LdwwP52D8tGqURKfVR7iBZAW+ikhEgsE\" +\r\n");
                w.Write("\"/bBsrlHfh2YQkkycxU1OM/a85ExWXPvzhqWtHgdV1OAwhq/eGne5FZmTfX+gjgqSXVWWodrknKmsZdTj\" +\r\n");
                w.Write("\"xRHBhu3tiK2dgV68Ipnc1flfwEqe01U+7oAJil/w0vFz7Ma4miYI84QJERtr2IahwKkkhQnGSuYKMIZJ\" +\r\n");
                w.Write("\"JiRjwpGa5w10FzqMzIJRo15S0DFvq56Wy74H6do/r2Erjz0Jr2lE2/MSnixYJpPF03jadI0nqVMcy/jJ\" +\r\n");
                w.Write("\"UKPo6LEm5K4vtjwwhI/5vRi0G+8dFzx0ssnXnq15zFMXNuExWsmqnkM81RRdY5jtvjBotbPdVWGS4ePO\" +\r\n");
                w.Write("\"+9YbDCNAkwFWWZngvaL/1OXZ0x9KyGSu9iW4Oa+gLufNc2DvJ8E1AMbbwKyTypYcI++9cCFgLAAW3Dl2\" +\r\n");
                w.Write("\"jzaVektP/hSAUVFI6EAy8CLMiHjBmZY3xu5F00HRoUOG3dELYrtza/Om81b86b6cMnUn4iaPvDUdOtFw\" +\r\n");
                w.Write("\"ZdiAfaYBKMkScEVBul5ydT3S6b6RBbJbYs9vQeDlBfbKvtxRWWjcrHvSCe2FIDfNIU4LACjyhm5BGOHm\" +\r\n");
                w.Write("\"RyPqgjPdx7tqnpk/jV3/Q9qb7G97ST8LjZX7TG2FzuMPVabTLgltlgm1tEUCTEDiQs/Htr64jj1P4t5R\" +\r\n");
                w.Write("\"maDbWOJU/tRfymdd03p9g9NEhbZpS6VrZ12+IIk6moOFt7dLXlbTiR+ZdoO0M9ip4+zTiOXYADuRx1Ca\" +\r\n");
                w.Write("\"lhmypIgusICCRW7zW8kHWeOmFkX4AnQxMjj7MCz/q2R2+B+Jfisd9yk1G9MEtz/Zq5J6cizWs+x2OBud\" +\r\n");
                w.Write("\"CHsECxXsGOU2+24F9VxqGS0BEtdo/IGn2MCcMTsDBR22/UkG8yDluHAcGGu6HToV+oDN+9ady9mP7mXK\" +\r\n");
                w.Write("\"azto5dgaUw3J4uJARaX65lQOErCCdNZVCguULxLY7G/sz+c0TXGcd8F4JkfzGj4hKff66CSbmUqgeMvo\" +\r\n");
                w.Write("\"aUcV26a9jMwXRfoKbsmkQY7ICCMoto7FhvcTYKXLie1ksEKIr2d98IawICArIACZX0yExMAFddzBtC5C\" +\r\n");
                w.Write("\"3PeUlgZKHR4XEnCwQvuQkD6KctFknmHQRkFUPB5+mpKhaEu7eVQF5Xkjl2JneWNXEXPXxQ+OmYc7NLYa\" +\r\n");
                w.Write("\"d54W2VGLsFIJaGNPTnGntqG5OiRQnYjGAd82f8D9+x7drPYiXL8DWT2mT01Lljmiff902v0MDH/OCPqo\" +\r\n");
                w.Write("\"NtcuGdPlQvkO/U9P599J/hcv+uX1e27nW3Vb3f5Vtdv+qfdUT4TIME2BI9lCj4nD/x6rynTWBuqptIUT\" +\r\n");
                w.Write("\"5rOYj8NBWA70WAPMoGgsKs5whrN9hG7h8duE9HVFJIsyWHvh5WBxMBDxzlADI46yn5Tbxgyrzxv85m2i\" +\r\n");
                w.Write("\"VUm/oY06NK4q0lwlrCrfJvyogYA89z4HhA/LEiw514Gr9SN+sQlfAYGGBvgeauvd7BHNaTbc8KCWSmHs\" +\r\n");
                w.Write("\"uJO5+Ghkp8UPCawW/l48Cwu6FU3tqzYOoRtGaXzcZ6YDw9u7O5WLgOYupGfXRW9vs3ASbw3p9+POoUHD\" +\r\n");
                w.Write("\"p4yWb4UtcFtYIChFek4GkxYRPyLBLry0wwQ3p+7MBub+kSS+C7vREknnREVWwKIlicJaQ4DhBiXPMx59\" +\r\n");
                w.Write("\"wJZvW+/fnDvYeXxXYClHXEFxZaLk9tr4AwMsC2ckUSnEHciLXPv/EhDC1RNHImmoxRg6ZC4y2NZU0Un0\" +\r\n");
                w.Write("\"zH2QM+wb2lcGnF4CnWlLFIvgFHjCrDG5uHAoUp14IvE9cqHGqcs8gXP8ujVb7ZcjpUYKcDd1ClxHEG+q\" +\r\n");
                w.Write("\"u7A+RS9KoI3SCN5x4WUgAzgnV7g4ZVSdhTpAJFiVXTYoaCobvIwGAGmV5vQZG0VHcHg0U+ARv6os7RUR\" +\r\n");
                w.Write("\"cvAHo+KluU6eswBzhGnwNmlPPK/C/tjVzzSUJf36GAkRbd9yoQ/wLAY0B7ITWeR4pzAQz67CoT2qJNF8\" +\r\n");
                w.Write("\"p0sj9mSFSsxt6noUiFpj12IEKXJqKNti11eHHSwGFy0kz4em5MVVenp8zcbYg3NBk+BfLNAhvX/FGCHz\" +\r\n");
                w.Write("\"WmTOIj/D5VH9yl/rX2IAAAAAElFTkSuQmCC\");\r\n");
                w.Write("            this.Image1.Name = \"Image1\";\r\n");
                w.Write("            this.Image1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                w.Write("            this.Image1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                w.Write("            this.Image1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                w.Write("            //\r\n");
                w.Write("            // txtCompany\r\n");
                w.Write("            //\r\n");
                // The company text sits at the right, from 12.2 to 19 (12.2 + 6.8), at the same
                // 0.4 top as the logo. Its fixed Text does not vary per report.
                w.Write("            this.txtCompany = new Stimulsoft.Report.Components.StiText();\r\n");
                w.Write("            this.txtCompany.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(12.2, 0.4, 6.8, 0.8);\r\n");
                w.Write("            this.txtCompany.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;\r\n");
                w.Write("            this.txtCompany.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                w.Write("            this.txtCompany.Name = \"txtCompany\";\r\n");
                w.Write("            this.txtCompany.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                w.Write("            this.txtCompany.Text = \"Contoso\";\r\n");
                w.Write("            this.txtCompany.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;\r\n");
                w.Write("            this.txtCompany.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;\r\n");
                w.Write("            this.txtCompany.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                w.Write("            this.txtCompany.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();\r\n");
                w.Write("            this.txtCompany.Font = new System.Drawing.Font(\"Times New Roman\", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);\r\n");
                w.Write("            this.txtCompany.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                w.Write("            this.txtCompany.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);\r\n");
                w.Write("            this.txtCompany.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                w.Write("            this.txtCompany.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                w.Write("            //\r\n");
                w.Write("            // HorizontalLine1\r\n");
                w.Write("            //\r\n");
                // The line runs from 2.8 to 19 (2.8 + 16.2) at height 1.4, between the logo and
                // company row at 0.4 and the title at 1.8.
                w.Write("            this.HorizontalLine1 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive();\r\n");
                w.Write("            this.HorizontalLine1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(2.8, 1.4, 16.2, 0.0254);\r\n");
                w.Write("            this.HorizontalLine1.Color = System.Drawing.Color.Peru;\r\n");
                w.Write("            this.HorizontalLine1.Name = \"HorizontalLine1\";\r\n");
                w.Write("            this.HorizontalLine1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                w.Write("            this.HorizontalLine1.Size = 6F;\r\n");
                // INICIALYZING PARAM_AND_VALUE
                double text_X = 0.5;
                // Layout cursor for the filter pairs. text_X starts at 0.5 (declared just above)
                // and text_Y at 3.2, below the title text. Both are updated inside the loop, and
                // text_Y is read after it to size the title band and place the header and data
                // bands.
                double text_Y = 3.2;

                // Filters are laid out two pairs per row, each pair a 4.5-wide label and a
                // 4.5-wide value. With four filters: j=0 puts its label at 0.5 and value at 5.0,
                // and the cursor moves to 9.8. j=1 puts its label at 9.8 and value at 14.3, then
                // the row ends (Y to 4.0, X to 0.5). j=2 uses 0.5 and 5.0; j=3 uses 9.8 and 14.3
                // and, being last, leaves Y at 4.0.
                for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                {

                    w.Write("\r\n            //\r\n");
                    w.Write("            // txtParam");
                    w.EvaluateWrite(j);
                    w.Write("\r\n            //\r\n");
                    w.Write("            this.txtParam");
                    w.EvaluateWrite(j);
                    w.Write(" = new Stimulsoft.Report.Components.StiText();\r\n");
                    w.Write("            this.txtParam");
                    w.EvaluateWrite(j);
                    // The label's rectangle is taken from the cursor at the moment it is written.
                    // The two doubles are emitted as text by EvaluateWrite, so their textual form
                    // in the output depends on how it formats a double.
                    w.Write(".ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(");
                    w.EvaluateWrite(text_X);
                    w.Write(", ");
                    w.EvaluateWrite(text_Y);
                    w.Write(" , 4.5, 0.6);\r\n");
                    w.Write("            this.txtParam");
                    w.EvaluateWrite(j);
                    w.Write(".HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;\r\n");
                    w.Write("            this.txtParam");
                    w.EvaluateWrite(j);
                    w.Write(".LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                    w.Write("            this.txtParam");
                    w.EvaluateWrite(j);
                    w.Write(".Name = \"txtParam");
                    w.EvaluateWrite(j);
                    w.Write("\";\r\n");
                    w.Write("            this.txtParam");
                    w.EvaluateWrite(j);
                    w.Write(".Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                    w.Write("            this.txtParam");
                    w.EvaluateWrite(j);
                    // The label is the filter's DisplayName concatenated with " : " in the
                    // generated code, so DisplayName must be a string expression. A DisplayName of
                    // "From", quotes included, yields "From"+ " : " and shows From : when
                    // rendered.
                    w.Write(".Text = ");
                    w.EvaluateWrite(SysDic.Reports[i].Filters[j].DisplayName);
                    w.Write("+ \" : \";\r\n");
                    w.Write("            this.txtParam");
                    w.EvaluateWrite(j);
                    w.Write(".Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;\r\n");
                    w.Write("            this.txtParam");
                    w.EvaluateWrite(j);
                    w.Write(".VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;\r\n");
                    w.Write("            this.txtParam");
                    w.EvaluateWrite(j);
                    w.Write(".Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                    w.Write("            this.txtParam");
                    w.EvaluateWrite(j);
                    w.Write(".Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();\r\n");
                    w.Write("            this.txtParam");
                    w.EvaluateWrite(j);
                    // Labels are bold, right-aligned and brown, so each one sits against the value
                    // to its right. The third StiTextOptions flag is true here, unlike on the
                    // fixed footer and title texts.
                    w.Write(".Font = new System.Drawing.Font(\"Tahoma\", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);\r\n");
                    w.Write("            this.txtParam");
                    w.EvaluateWrite(j);
                    w.Write(".Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                    w.Write("            this.txtParam");
                    w.EvaluateWrite(j);
                    w.Write(".TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);\r\n");
                    w.Write("            this.txtParam");
                    w.EvaluateWrite(j);
                    w.Write(".TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                    w.Write("            this.txtParam");
                    w.EvaluateWrite(j);
                    w.Write(".TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n           ");
                    // Moving the cursor by the label width before the value is written places the
                    // value directly after its label. For j=0, the value starts at 0.5 + 4.5 =
                    // 5.0.
                    text_X += 4.5;


                    w.Write("\r\n            //\r\n");
                    w.Write("            // txtValue");
                    w.EvaluateWrite(j);
                    w.Write("\r\n            //\r\n");
                    w.Write("            this.txtValue");
                    w.EvaluateWrite(j);
                    w.Write(" = new Stimulsoft.Report.Components.StiText();\r\n");
                    w.Write("            this.txtValue");
                    w.EvaluateWrite(j);
                    w.Write(".ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(");
                    w.EvaluateWrite(text_X);
                    w.Write(", ");
                    w.EvaluateWrite(text_Y);
                    w.Write(" , 4.5, 0.6);\r\n");
                    w.Write("            this.txtValue");
                    w.EvaluateWrite(j);
                    w.Write(".LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                    w.Write("            this.txtValue");
                    w.EvaluateWrite(j);
                    w.Write(".Name = \"txtValue");
                    w.EvaluateWrite(j);
                    w.Write("\";\r\n");
                    w.Write("            this.txtValue");
                    w.EvaluateWrite(j);
                    // The value text is the Parameter in braces, which the report engine resolves
                    // against the dictionary variable added for this filter earlier in the same
                    // method. The two must keep identical spelling, or the value has nothing to
                    // refer to.
                    w.Write(".Text = \"{");
                    w.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                    w.Write("}\";\r\n");
                    w.Write("            this.txtValue");
                    w.EvaluateWrite(j);
                    w.Write(".Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                    w.Write("            this.txtValue");
                    w.EvaluateWrite(j);
                    w.Write(".Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;\r\n");
                    w.Write("            this.txtValue");
                    w.EvaluateWrite(j);
                    w.Write(".VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;\r\n");
                    w.Write("            this.txtValue");
                    w.EvaluateWrite(j);
                    w.Write(".Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                    w.Write("            this.txtValue");
                    w.EvaluateWrite(j);
                    w.Write(".Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();\r\n");
                    w.Write("            this.txtValue");
                    w.EvaluateWrite(j);
                    // Values use regular weight and black text, which sets them apart from the
                    // bold brown labels.
                    w.Write(".Font = new System.Drawing.Font(\"Tahoma\", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);\r\n");
                    w.Write("            this.txtValue");
                    w.EvaluateWrite(j);
                    w.Write(".Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                    w.Write("            this.txtValue");
                    w.EvaluateWrite(j);
                    w.Write(".TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);\r\n");
                    w.Write("            this.txtValue");
                    w.EvaluateWrite(j);
                    w.Write(".TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                    w.Write("            this.txtValue");
                    w.EvaluateWrite(j);
                    w.Write(".TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                    w.Write("            \r\n            ");


                    // A row break follows every second filter (j = 1, 3, 5…) unless that filter is
                    // the last one. Otherwise 4.8 is added, moving the cursor from a value's left
                    // edge at 5.0 to the next label at 9.8. A full row ends at 14.3 + 4.5 = 18.8,
                    // inside the 19 width.
                    if ((j + 1) % 2 == 0 && j != (SysDic.Reports[i].Filters.Count - 1))
                    {

                        // The writes in this branch emit only line breaks and spaces. The layout
                        // effect comes entirely from the cursor updates between them.
                        w.Write("\r\n                    ");
                        // Each new row sits 0.8 lower, giving each 0.6-high text 0.2 of spacing:
                        // rows at 3.2, 4.0, 4.8 and so on.
                        text_Y += 0.8;
                        w.Write("\r\n                    ");

                        text_X = 0.5;
                        w.Write("\r\n                ");
                    }

                    else
                    {

                        w.Write("\r\n                   ");
                        // After the last filter this branch still moves text_X, but nothing reads
                        // text_X after the loop, so only text_Y affects the bands written below.
                        text_X += 4.8;
                        w.Write("\r\n                ");
                    }


                }

                // The title band height is text_Y + 0.8, the last row's top plus one row step, and
                // the band starts at 0.4. With no filters, text_Y stays 3.2 and the height is 4.0.
                // With three filters, the second row is at 4.0 and the height becomes 4.8.
                w.Write("\r\n            ReportTitleBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, ");
                w.EvaluateWrite(text_Y + 0.8);
                w.Write(");\r\n");
                w.Write("            \r\n");
                w.Write("            //\r\n");
                w.Write("            // DataBand1\r\n");
                w.Write("            //\r\n");
                w.Write("            this.DataBand1 = new Stimulsoft.Report.Components.StiDataBand();\r\n");
                // The data band top is text_Y + 1.6. With no filters it is at 4.8, and each extra
                // filter row pushes it 0.8 lower, together with the header band placed at text_Y +
                // 1.2.
                w.Write("            this.DataBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, ");
                w.EvaluateWrite(text_Y + 1.6);
                w.Write(", 19, 0.6);\r\n");
                w.Write("            this.DataBand1.DataRelationName = \"\";\r\n");
                // DataSourceName is the report Name, the same prefix each cell expression uses.
                // The band and its cells therefore refer to one source, and renaming either side
                // alone would detach them.
                w.Write("            this.DataBand1.DataSourceName = \"");
                w.EvaluateWrite(SysDic.Reports[i].Name);
                w.Write("\";\r\n");
                w.Write("            this.DataBand1.Name = \"DataBand1\";\r\n");
                // OddStyle names the style by string. It must equal the Name assigned to StyleOdd
                // later in this method.
                w.Write("            this.DataBand1.OddStyle = \"Odd\";\r\n");
                w.Write("            this.DataBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                // An empty sort array applies no sort keys, so rows are printed in the order the
                // source supplies them.
                w.Write("            this.DataBand1.Sort = new System.String[0];\r\n");
                w.Write("            this.DataBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                w.Write("            this.DataBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                w.Write("            //\r\n");
                w.Write("            // HeaderBand1\r\n");
                w.Write("            //\r\n");
                w.Write("            this.HeaderBand1 = new Stimulsoft.Report.Components.StiHeaderBand();\r\n");
                // The header band sits at text_Y + 1.2, 0.4 below the bottom of the last filter
                // row. With no filters that is 3.2 + 1.2 = 4.4.
                w.Write("            this.HeaderBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, ");
                w.EvaluateWrite(text_Y + 1.2);
                w.Write(", 19, 0.8);\r\n");
                w.Write("            this.HeaderBand1.Name = \"HeaderBand1\";\r\n");
                // PrintIfEmpty keeps the column header band printed even when the data source
                // yields no rows.
                w.Write("            this.HeaderBand1.PrintIfEmpty = true;\r\n");
                w.Write("            this.HeaderBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                w.Write("            this.HeaderBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                w.Write("            this.HeaderBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                w.Write("            //\r\n");
                w.Write("            // lblHeader\r\n");
                w.Write("            //\r\n");
                // The full-width label behind the column headers gets a gradient fill at -90 and
                // no Text. The column header texts placed over it supply the visible captions.
                w.Write("            this.lblHeader = new Stimulsoft.Report.Components.StiText();\r\n");
                w.Write("            this.lblHeader.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.8);\r\n");
                w.Write("            this.lblHeader.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;\r\n");
                w.Write("            this.lblHeader.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                w.Write("            this.lblHeader.Name = \"lblHeader\";\r\n");
                w.Write("            this.lblHeader.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                w.Write("            this.lblHeader.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;\r\n");
                w.Write("            this.lblHeader.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;\r\n");
                w.Write("            this.lblHeader.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                w.Write("            this.lblHeader.Brush = new Stimulsoft.Base.Drawing.StiGradientBrush(System.Drawing.Color.BlanchedAlmond, System.Drawing.Color.Peru, -90);\r\n");
                w.Write("            this.lblHeader.Font = new System.Drawing.Font(\"Tahoma\", 14F, System.Drawing.FontStyle.Bold);\r\n");
                w.Write("            this.lblHeader.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                w.Write("            this.lblHeader.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);\r\n");
                w.Write("            this.lblHeader.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                w.Write("            this.lblHeader.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                w.Write("            \r\n");
                w.Write("            \r\n");
                w.Write("            ");
                // d_con is the left edge of the next visible column. It starts at 0 and grows by
                // 2.7 only when a column is emitted. With columns visible, hidden, visible,
                // txtHdr0 and txtCol0 sit at 0 and txtHdr2 and txtCol2 at 2.7. Seven visible
                // columns end at 7 × 2.7 = 18.9, inside the 19 width.
                double d_con = 0;
                for (int j = 0; j < SysDic.Reports[i].Columns.Count; j++)
                {
                    // Invisible columns emit no creation or layout text and take no horizontal
                    // space. They keep their list index, so the component numbers written for
                    // visible columns can skip values.
                    if (SysDic.Reports[i].Columns[j].Visible)
                    {
// HEADER TEXTBOX INICIALYZING

                        w.Write("\r\n            //\r\n");
                        w.Write("            // txtHdr");
                        // The header and the cell for a column share the left edge d_con and the
                        // width 2.7. The header is 0.8 high to fill the header band, and the cell
                        // is 0.6 high to fill the data band.
                        w.EvaluateWrite(j);
                        w.Write("\r\n            //\r\n");
                        w.Write("            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(" = new Stimulsoft.Report.Components.StiText();\r\n");
                        w.Write("            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(".ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(");
                        w.EvaluateWrite(d_con);
                        w.Write(", 0, 2.7, 0.8);\r\n");
                        w.Write("            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(".HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.");
                        // Alignment is appended directly after the enum type name, so it must be
                        // the bare name of a StiTextHorAlignment member such as Left, Center or
                        // Right. The same value aligns both the header and the cell of the column.
                        w.EvaluateWrite(SysDic.Reports[i].Columns[j].Alignment);
                        w.Write(";\r\n");
                        w.Write("            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(".LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                        w.Write("            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(".Name = \"txtHdr");
                        w.EvaluateWrite(j);
                        w.Write("\";\r\n");
                        w.Write("            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(".Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                        w.Write("            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(".Text = ");
                        // Like the title, the column DisplayName is emitted without quotes as an
                        // expression, so a fixed caption must carry its own quotes.
                        w.EvaluateWrite(SysDic.Reports[i].Columns[j].DisplayName);
                        w.Write(" ;\r\n");
                        w.Write("            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(".Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;\r\n");
                        w.Write("            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(".VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;\r\n");
                        w.Write("            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(".Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                        w.Write("            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(".Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();\r\n");
                        w.Write("            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(".Font = new System.Drawing.Font(\"Tahoma\", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);\r\n");
                        w.Write("            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(".Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                        w.Write("            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(".TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);\r\n");
                        w.Write("            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(".TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                        w.Write("            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(".TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                        w.Write("            \r\n");


// BODY TEXTBOX INICIALYZING


                        w.Write("            //\r\n");
                        w.Write("            // txtCol0\r\n");
                        w.Write("            //\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        w.Write(" = new Stimulsoft.Report.Components.StiText();\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        // CanGrow, together with GrowToHeight set just below, lets a cell taller
                        // than 0.6 expand and the other cells in its row stretch to match.
                        w.Write(".CanGrow = true;\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);

                        w.Write(".ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(");
                        w.EvaluateWrite(d_con);
                        w.Write(", 0, 2.7, 0.6);\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        w.Write(".GrowToHeight = true;\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        w.Write(".HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.");
                        w.EvaluateWrite(SysDic.Reports[i].Columns[j].Alignment);
                        w.Write(";;\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        w.Write(".LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        w.Write(".Name = \"txtCol");
                        w.EvaluateWrite(j);
                        w.Write("\";\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        w.Write(".Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        // The cell expression takes the form {Name.Column}. For a report Orders
                        // and a column Total the output is "{Orders.Total}", which the engine
                        // evaluates for each row of the source named in DataBand1.
                        w.Write(".Text = \"{");
                        w.EvaluateWrite(SysDic.Reports[i].Name);
                        w.Write(".");
                        w.EvaluateWrite(SysDic.Reports[i].Columns[j].Name);
                        w.Write("}\";\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        w.Write(".Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        w.Write(".Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        w.Write(".Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        w.Write(".Font = new System.Drawing.Font(\"Tahoma\", 10F);\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        w.Write(".Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        w.Write(".TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        w.Write(".TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        w.Write(".TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                        w.Write("            ");
                        // The offset is advanced only after both components of the column have
                        // been written, so the header and the cell receive the same left edge
                        // before d_con moves on.
                        d_con += 2.7;
                    }
                }
                w.Write("\r\n            \r\n");
                w.Write("                        \r\n");
                // With MasterComponent null, DataBand1 is a top-level band rather than the detail
                // of another band.
                w.Write("            this.DataBand1.MasterComponent = null;\r\n");
                w.Write("            //\r\n");
                w.Write("            // FooterBand1\r\n");
                w.Write("            //\r\n");
                w.Write("            this.FooterBand1 = new Stimulsoft.Report.Components.StiFooterBand();\r\n");
                // The footer band has a fixed top of 9 that does not depend on the filter count.
                // Its text below is 0.2 high and filled with Peru, drawing a thin bar after the
                // data.
                w.Write("            this.FooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 9, 19, 0.2);\r\n");
                w.Write("            this.FooterBand1.Name = \"FooterBand1\";\r\n");
                w.Write("            this.FooterBand1.PrintIfEmpty = true;\r\n");
                w.Write("            this.FooterBand1.PrintOnAllPages = true;\r\n");
                w.Write("            this.FooterBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                w.Write("            this.FooterBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                w.Write("            this.FooterBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                w.Write("            //\r\n");
                w.Write("            // txtBase\r\n");
                w.Write("            //\r\n");
                w.Write("            this.txtBase = new Stimulsoft.Report.Components.StiText();\r\n");
                w.Write("            this.txtBase.CanGrow = true;\r\n");
                w.Write("            this.txtBase.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.2);\r\n");
                w.Write("            this.txtBase.GrowToHeight = true;\r\n");
                w.Write("            this.txtBase.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                w.Write("            this.txtBase.Name = \"txtBase\";\r\n");
                w.Write("            this.txtBase.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                w.Write("            this.txtBase.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                w.Write("            this.txtBase.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Peru);\r\n");
                w.Write("            this.txtBase.Font = new System.Drawing.Font(\"Tahoma\", 10F);\r\n");
                w.Write("            this.txtBase.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                w.Write("            this.txtBase.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);\r\n");
                w.Write("            this.txtBase.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                w.Write("            this.txtBase.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                w.Write("            this.Page1.ExcelSheetValue = null;\r\n");
                // The margins of 1 set here are what leave the 19-wide area that all the earlier
                // band and text widths assume.
                w.Write("            this.Page1.Margins = new Stimulsoft.Report.Components.StiMargins(1, 1, 1, 1);\r\n");
                w.Write("            this.Page1.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();\r\n");
                w.Write("            //\r\n");
                w.Write("            // StyleOdd\r\n");
                w.Write("            //\r\n");
                // The style named Odd gives alternate data rows a light fill. Its Name is the link
                // that DataBand1.OddStyle relies on.
                w.Write("            this.StyleOdd = new Stimulsoft.Report.StiStyle();\r\n");
                w.Write("            this.StyleOdd.Name = \"Odd\";\r\n");
                w.Write("            this.StyleOdd.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                w.Write("            this.StyleOdd.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.PapayaWhip);\r\n");
                w.Write("            this.StyleOdd.Font = new System.Drawing.Font(\"Tahoma\", 8F);\r\n");
                w.Write("            this.StyleOdd.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);\r\n");
                w.Write("            \r\n");
                // From here on, each component receives its Page and Parent: everything belongs to
                // Page1, and each text belongs to its band. The parent assignments and the
                // Components lists written after them describe the same tree, so a component added
                // to one must be added to the other.
                w.Write("            this.Page1.Page = this.Page1;\r\n");
                w.Write("            this.Page1.Report = this;\r\n");
                w.Write("            \r\n");
                w.Write("            this.PageFooterBand1.Page = this.Page1;\r\n");
                w.Write("            this.PageFooterBand1.Parent = this.Page1;\r\n");
                w.Write("            this.txtDate.Page = this.Page1;\r\n");
                w.Write("            this.txtDate.Parent = this.PageFooterBand1;\r\n");
                w.Write("            this.txtPage.Page = this.Page1;\r\n");
                w.Write("            this.txtPage.Parent = this.PageFooterBand1;\r\n");
                w.Write("            this.ReportTitleBand1.Page = this.Page1;\r\n");
                w.Write("            this.ReportTitleBand1.Parent = this.Page1;\r\n");
                w.Write("            this.txtTitle.Page = this.Page1;\r\n");
                w.Write("            this.txtTitle.Parent = this.ReportTitleBand1;\r\n");
                w.Write("            this.Image1.Page = this.Page1;\r\n");
                w.Write("            this.Image1.Parent = this.ReportTitleBand1;\r\n");
                w.Write("            this.txtCompany.Page = this.Page1;\r\n");
                w.Write("            this.txtCompany.Parent = this.ReportTitleBand1;\r\n");
                w.Write("            this.HorizontalLine1.Page = this.Page1;\r\n");
                w.Write("            this.HorizontalLine1.Parent = this.ReportTitleBand1;\r\n");
                // INIT AGAIN
                for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                {
                    // The filter labels and values are parented to the title band, whose height
                    // was sized from text_Y to contain every filter row.
                    w.Write("\r\n            this.txtParam");
                    w.EvaluateWrite(j);
                    w.Write(".Page = this.Page1;\r\n");
                    w.Write("            this.txtParam");
                    w.EvaluateWrite(j);
                    w.Write(".Parent = this.ReportTitleBand1;\r\n");
                    w.Write("            this.txtValue");
                    w.EvaluateWrite(j);
                    w.Write(".Page = this.Page1;\r\n");
                    w.Write("            this.txtValue");
                    w.EvaluateWrite(j);
                    w.Write(".Parent = this.ReportTitleBand1;\r\n");
                }
                w.Write("\r\n            this.HeaderBand1.Page = this.Page1;\r\n");
                w.Write("            this.HeaderBand1.Parent = this.Page1;\r\n");
                w.Write("            this.lblHeader.Page = this.Page1;\r\n");
                w.Write("            this.lblHeader.Parent = this.HeaderBand1;\r\n");
                for (int j = 0; j < SysDic.Reports[i].Columns.Count; j++)
                {
                    // Headers go under HeaderBand1 and cells under DataBand1, paired by the same
                    // index j used in their declarations and initialization.
                    w.Write("\r\n            this.txtHdr");
                    w.EvaluateWrite(j);
                    w.Write(".Page = this.Page1;\r\n");
                    w.Write("            this.txtHdr");
                    w.EvaluateWrite(j);
                    w.Write(".Parent = this.HeaderBand1;\r\n");
                    w.Write("            this.txtCol");
                    w.EvaluateWrite(j);
                    w.Write(".Page = this.Page1;\r\n");
                    w.Write("            this.txtCol");
                    w.EvaluateWrite(j);
                    w.Write(".Parent = this.DataBand1;\r\n");
                }
                w.Write("\r\n            this.DataBand1.Page = this.Page1;\r\n");
                w.Write("            this.DataBand1.Parent = this.Page1;\r\n");
                w.Write("            this.FooterBand1.Page = this.Page1;\r\n");
                w.Write("            this.FooterBand1.Parent = this.Page1;\r\n");
                w.Write("            this.txtBase.Page = this.Page1;\r\n");
                w.Write("            this.txtBase.Parent = this.FooterBand1;\r\n");
                w.Write("            //\r\n");
                w.Write("            // Add to PageFooterBand1.Components\r\n");
                w.Write("            //\r\n");
                // Each Components list is cleared before AddRange, so after InitializeComponent it
                // holds exactly the components named here.
                w.Write("            this.PageFooterBand1.Components.Clear();\r\n");
                w.Write("            this.PageFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {\r\n");
                w.Write("                        this.txtDate,\r\n");
                w.Write("                        this.txtPage});\r\n");
                w.Write("            //\r\n");
                w.Write("            // Add to ReportTitleBand1.Components\r\n");
                w.Write("            //\r\n");
                w.Write("            this.ReportTitleBand1.Components.Clear();\r\n");
                // The four fixed title items each end with a comma, and the filter pairs follow.
                // Two filters give this.txtParam0,this.txtValue0,this.txtParam1,this.txtValue1.
                // With no filters, the list ends in a comma before the closing brace, which a C#
                // array initializer accepts.
                w.Write("            this.ReportTitleBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {\r\n");
                w.Write("                        this.txtTitle,\r\n");
                w.Write("                        this.Image1,\r\n");
                w.Write("                        this.txtCompany,\r\n");
                w.Write("                        this.HorizontalLine1,\r\n");
                // PARTS OF CONTROLS
                for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                {
                    // The separator is chosen by position before writing: index 0 is the only pair
                    // written without a leading comma.
                    if (j != 0)
                    {
                        w.Write(",this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(",this.txtValue");
                        w.EvaluateWrite(j);
                    }
                    else
                    {
                        w.Write("this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(",this.txtValue");
                        w.EvaluateWrite(j);
                    }
                }
                // Closes both the array and the AddRange call; the same closing text is written
                // whether or not any filter pair preceded it.
                w.Write("\r\n});\r\n");
                w.Write("            //\r\n");
                w.Write("            // Add to HeaderBand1.Components\r\n");
                w.Write("            //\r\n");
                w.Write("            this.HeaderBand1.Components.Clear();\r\n");
                w.Write("            this.HeaderBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {\r\n");
                w.Write("                        this.lblHeader,\r\n");
                // Each header except the last is followed by a space and a comma. Three columns
                // give " this.txtHdr0 , this.txtHdr1 ,this.txtHdr2" after lblHeader. With no
                // columns, lblHeader's own trailing comma ends the list, which is still valid.
                for (int j = 0; j < SysDic.Reports[i].Columns.Count; j++)
                {
                    if (j != (SysDic.Reports[i].Columns.Count - 1))
                    {
                        w.Write(" this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(" ,");
                    }
                    else
                    {
                        w.Write("this.txtHdr");
                        w.EvaluateWrite(j);
                    }
                }
                w.Write("\r\n});\r\n");
                w.Write("            //\r\n");
                w.Write("            // Add to DataBand1.Components\r\n");
                w.Write("            //\r\n");
                w.Write("            this.DataBand1.Components.Clear();\r\n");
                w.Write("            this.DataBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {\r\n");
                // The first cell is written without a separator and each later one with a leading
                // space and comma. With no columns, the array is empty.
                for (int j = 0; j < SysDic.Reports[i].Columns.Count; j++)
                {
                    if (j != 0)
                    {
                        w.Write(" ,this.txtCol");
                        w.EvaluateWrite(j);
                        w.Write(" ");
                    }
                    else
                    {
                        w.Write("this.txtCol");
                        w.EvaluateWrite(j);
                    }
                }
                w.Write("\r\n});\r\n");
                w.Write("            //\r\n");
                w.Write("            // Add to FooterBand1.Components\r\n");
                w.Write("            //\r\n");
                w.Write("            this.FooterBand1.Components.Clear();\r\n");
                w.Write("            this.FooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {\r\n");
                w.Write("                        this.txtBase});\r\n");
                w.Write("            //\r\n");
                w.Write("            // Add to Page1.Components\r\n");
                w.Write("            //\r\n");
                w.Write("            this.Page1.Components.Clear();\r\n");
                // Page1 holds the five bands. Pages and Styles are then cleared and refilled with
                // single items, so the report has exactly this one page and this one style.
                w.Write("            this.Page1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {\r\n");
                w.Write("                        this.PageFooterBand1,\r\n");
                w.Write("                        this.ReportTitleBand1,\r\n");
                w.Write("                        this.HeaderBand1,\r\n");
                w.Write("                        this.DataBand1,\r\n");
                w.Write("                        this.FooterBand1});\r\n");
                w.Write("            //\r\n");
                w.Write("            // Add to Pages\r\n");
                w.Write("            //\r\n");
                w.Write("            this.Pages.Clear();\r\n");
                w.Write("            this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {\r\n");
                w.Write("                        this.Page1});\r\n");
                w.Write("            //\r\n");
                w.Write("            // Add to Styles\r\n");
                w.Write("            //\r\n");
                w.Write("            this.Styles.Clear();\r\n");
                w.Write("            this.Styles.AddRange(new Stimulsoft.Report.StiStyle[] {\r\n");
                w.Write("                        this.StyleOdd});\r\n");
                // These closing lines end InitializeComponent, the region, the class and the
                // namespace. They balance the braces opened earlier in this same iteration.
                w.Write("        }\r\n");
                w.Write("        #endregion StiReport Designer generated code - do not modify\r\n");
                w.Write("    }\r\n");
                w.Write("}\r\n");
                

                // Close runs once per report, after the namespace's closing brace has been
                // written.
                w.Close();
            }
        }
        /// <summary>
        /// Builds the same report sources as Run, but through a single EXEWorkSpace that starts a
        /// new workspace named Name.mrt for each report, and returns the writer's OutputCode. On
        /// any exception, text already produced is not returned. The result is then a three-string
        /// list of a fixed marker, the message and the stack trace, so a caller tells failure from
        /// output by the first item.
        /// </summary>
        public System.Collections.ArrayList RunExe()
        {
            // One writer serves every report; StartNewWorkSpace and Close bracket each report's
            // text. The writer is created outside the try block, so an exception from its own
            // construction is not caught here.
            EXEWorkSpace w = new EXEWorkSpace();

            try
            {
                for (int i = 0; i < SysDic.Reports.Count; i++)
                {
                    // Only the bare file name is passed, with no folder, whereas Run prefixes the
                    // folder it receives.
                    w.StartNewWorkSpace(SysDic.Reports[i].Name + ".mrt");
                    w.Write("using System;\r\n");
                    w.Write("using System.Drawing;\r\n");
                    w.Write("using System.Windows.Forms;\r\n");
                    w.Write("using System.Data;\r\n");
                    w.Write("using Stimulsoft.Controls;\r\n");
                    w.Write("using Stimulsoft.Base.Drawing;\r\n");
                    w.Write("using Stimulsoft.Report;\r\n");
                    w.Write("using Stimulsoft.Report.Dialogs;\r\n");
                    w.Write("using Stimulsoft.Report.Components;\r\n");
                    w.Write("\r\n");
                    w.Write("namespace WinUI\r\n");
                    w.Write("{\r\n");
                    w.Write("    \r\n");
                    w.Write("    public class ");
                    // Class and constructor names come from the report Name, as in Run. The two
                    // methods each carry the full template text, so a change to the generated
                    // class must be made in both for their outputs to stay alike.
                    w.EvaluateWrite(SysDic.Reports[i].Name);
                    w.Write("  : Stimulsoft.Report.StiReport\r\n");
                    w.Write("    {\r\n");
                    w.Write("        \r\n");
                    w.Write("        public ");
                    w.EvaluateWrite(SysDic.Reports[i].Name);
                    w.Write(" ()\r\n");
                    w.Write("        {\r\n");
                    w.Write("            this.InitializeComponent();\r\n");
                    w.Write("        }\r\n");
                    w.Write("        #region StiReport Designer generated code - do not modify\r\n");
                    w.Write("        public Stimulsoft.Report.Components.StiPage Page1;\r\n");
                    w.Write("        public Stimulsoft.Report.Components.StiPageFooterBand PageFooterBand1;\r\n");
                    w.Write("        public Stimulsoft.Report.Components.StiText txtDate;\r\n");
                    w.Write("        public Stimulsoft.Report.Components.StiText txtPage;\r\n");
                    w.Write("        public Stimulsoft.Report.Components.StiReportTitleBand ReportTitleBand1;\r\n");
                    w.Write("        public Stimulsoft.Report.Components.StiText txtTitle;\r\n");
                    w.Write("        public Stimulsoft.Report.Components.StiImage Image1;\r\n");
                    w.Write("        public Stimulsoft.Report.Components.StiText txtCompany;\r\n");
                    w.Write("        public Stimulsoft.Report.Components.StiHorizontalLinePrimitive HorizontalLine1;\r\n");
                    // FILTERS GENERATION
                    for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                    {
                        w.Write("\r\n        public string ");
                        w.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                        w.Write(";\r\n");
                        w.Write("        public Stimulsoft.Report.Components.StiText txtParam");
                        w.EvaluateWrite(j);
                        w.Write(";\r\n");
                        w.Write("        public Stimulsoft.Report.Components.StiText txtValue");
                        w.EvaluateWrite(j);
                        w.Write(";\r\n");
                    }

                    w.Write("\r\n        public Stimulsoft.Report.Components.StiHeaderBand HeaderBand1;\r\n");
                    w.Write("        public Stimulsoft.Report.Components.StiText lblHeader;\r\n");

                    // COLUMN GENERATION
                    for (int j = 0; j < SysDic.Reports[i].Columns.Count; j++)
                    {
                        // Field declarations follow list order here too. With two filters and
                        // three columns, the class gains two string fields, four filter texts and
                        // six column texts.
                        w.Write("\r\n        public Stimulsoft.Report.Components.StiText txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(";\r\n");
                        w.Write("        public Stimulsoft.Report.Components.StiText txtCol");
                        w.EvaluateWrite(j);
                        w.Write(";\r\n");
                    }
                    w.Write("\r\n        public Stimulsoft.Report.Components.StiDataBand DataBand1;\r\n");
                    w.Write("        public Stimulsoft.Report.Components.StiFooterBand FooterBand1;\r\n");
                    w.Write("        public Stimulsoft.Report.Components.StiText txtBase;\r\n");
                    w.Write("                \r\n");
                    w.Write("        public Stimulsoft.Report.StiStyle StyleOdd;\r\n");
                    w.Write("         public override void SaveState(System.String stateName)\r\n");
                    w.Write("        {\r\n");
                    w.Write("            base.SaveState(stateName);\r\n");

                    for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                    {
                        // With filters From and To, SaveState gains two Push lines keyed "From"
                        // and "To", in that order.
                        w.Write("\r\n         this.States.Push(stateName, this, \"");
                        w.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                        w.Write("\", this.Name);\r\n");
                    }

                    w.Write("\r\n        }\r\n");
                    w.Write("        \r\n");
                    w.Write("        public override void RestoreState(System.String stateName)\r\n");
                    w.Write("        {\r\n");
                    w.Write("            base.RestoreState(stateName);\r\n");

                    for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                    {
                        // The Pop lines are emitted in the same filter order as the Push lines
                        // above, one per Parameter key.
                        w.Write("\r\n         this.Name = ((string)(this.States.Pop(stateName, this, \"");
                        w.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                        w.Write("\")));\r\n");
                    }

                    w.Write("\r\n        }\r\n");
                    w.Write("        \r\n");
                    w.Write("        private void InitializeComponent()\r\n");
                    w.Write("        {\r\n");
                    w.Write(" ");
                    // INICIALYZING FILTERS
                    for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                    {
                        // Each filter becomes a string variable in the report dictionary.
                        // txtValue's brace expression later refers to it by the same Parameter
                        // name.
                        w.Write("\r\n            this.Dictionary.Variables.Add(new Stimulsoft.Report.Dictionary.StiVariable(\"Category\", \"");
                        w.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                        w.Write("\", \"");
                        w.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                        w.Write("\", typeof(string), \"\\\"\\\"\", false, false));\r\n");
                        w.Write("            this.Name = \"");
                        w.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                        w.Write("\";\r\n");
                    }

                    w.Write("\r\n            \r\n");
                    // These settings do not vary with the report; only ReportName, a few lines
                    // down, is taken from the definition.
                    w.Write("            this.NeedsCompiling = false;\r\n");
                    w.Write("            this.ReferencedAssemblies = new System.String[] {\r\n");
                    w.Write("                    \"System.Dll\",\r\n");
                    w.Write("                    \"System.Drawing.Dll\",\r\n");
                    w.Write("                    \"System.Windows.Forms.Dll\",\r\n");
                    w.Write("                    \"System.Data.Dll\",\r\n");
                    w.Write("                    \"System.Xml.Dll\",\r\n");
                    w.Write("                    \"Stimulsoft.Base.Dll\",\r\n");
                    w.Write("                    \"Stimulsoft.Controls.Dll\",\r\n");
                    w.Write("                    \"Stimulsoft.Report.Dll\"};\r\n");
                    w.Write("            this.ReportAlias = \"Students\";\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // ReportChanged\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.ReportChanged = new System.DateTime(2010, 1, 5, 15, 26, 55, 0);\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // ReportCreated\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.ReportCreated = new System.DateTime(2010, 1, 5, 15, 26, 55, 0);\r\n");
                    w.Write("            this.ReportGuid = \"a5fe5c675f3c40f99d22ef92ba5b2fae\";\r\n");
                    w.Write("            this.ReportName = \"");
                    w.EvaluateWrite(SysDic.Reports[i].Name);
                    w.Write("\";\r\n");
                    w.Write("            this.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;\r\n");
                    w.Write("            this.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // Page1\r\n");
                    w.Write("            //\r\n");
                    // The page and footer geometry match Run's: a 21 by 29.7 page with the
                    // footer's bottom at 27.7, which with margins of 1 is the bottom of the
                    // printable area.
                    w.Write("            this.Page1 = new Stimulsoft.Report.Components.StiPage();\r\n");
                    w.Write("            this.Page1.Guid = \"a158aff41844422b989d330c60108d29\";\r\n");
                    w.Write("            this.Page1.Name = \"Page1\";\r\n");
                    w.Write("            this.Page1.PageHeight = 29.7;\r\n");
                    w.Write("            this.Page1.PageWidth = 21;\r\n");
                    w.Write("            this.Page1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 2, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                    w.Write("            this.Page1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // PageFooterBand1\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.PageFooterBand1 = new Stimulsoft.Report.Components.StiPageFooterBand();\r\n");
                    w.Write("            this.PageFooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 26.9, 19, 0.8);\r\n");
                    w.Write("            this.PageFooterBand1.Name = \"PageFooterBand1\";\r\n");
                    w.Write("            this.PageFooterBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                    w.Write("            this.PageFooterBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                    w.Write("            this.PageFooterBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // txtDate\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.txtDate = new Stimulsoft.Report.Components.StiText();\r\n");
                    w.Write("            this.txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 4.6, 0.8);\r\n");
                    w.Write("            this.txtDate.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                    w.Write("            this.txtDate.Name = \"txtDate\";\r\n");
                    w.Write("            this.txtDate.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                    w.Write("            this.txtDate.Text = \"Contoso - {Today}\";\r\n");
                    w.Write("            this.txtDate.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;\r\n");
                    w.Write("            this.txtDate.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;\r\n");
                    w.Write("            this.txtDate.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                    w.Write("            this.txtDate.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                    w.Write("            this.txtDate.Font = new System.Drawing.Font(\"Tahoma\", 14F, System.Drawing.FontStyle.Bold);\r\n");
                    w.Write("            this.txtDate.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                    w.Write("            this.txtDate.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);\r\n");
                    w.Write("            this.txtDate.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                    w.Write("            this.txtDate.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // txtPage\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.txtPage = new Stimulsoft.Report.Components.StiText();\r\n");
                    w.Write("            this.txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(6.8, 0, 12.2, 0.8);\r\n");
                    w.Write("            this.txtPage.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;\r\n");
                    w.Write("            this.txtPage.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                    w.Write("            this.txtPage.Name = \"txtPage\";\r\n");
                    w.Write("            this.txtPage.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                    w.Write("            this.txtPage.Text = \"{PageNofM}\";\r\n");
                    w.Write("            this.txtPage.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;\r\n");
                    w.Write("            this.txtPage.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                    w.Write("            this.txtPage.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                    w.Write("            this.txtPage.Font = new System.Drawing.Font(\"Tahoma\", 14F, System.Drawing.FontStyle.Bold);\r\n");
                    w.Write("            this.txtPage.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                    w.Write("            this.txtPage.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);\r\n");
                    w.Write("            this.txtPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                    w.Write("            this.txtPage.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // ReportTitleBand1\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.ReportTitleBand1 = new Stimulsoft.Report.Components.StiReportTitleBand();\r\n");
                    w.Write("            this.ReportTitleBand1.Name = \"ReportTitleBand1\";\r\n");
                    w.Write("            this.ReportTitleBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                    w.Write("            this.ReportTitleBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                    w.Write("            this.ReportTitleBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // txtTitle\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.txtTitle = new Stimulsoft.Report.Components.StiText();\r\n");
                    w.Write("            this.txtTitle.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(5, 1.8, 8, 0.8);\r\n");
                    w.Write("            this.txtTitle.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;\r\n");
                    w.Write("            this.txtTitle.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                    w.Write("            this.txtTitle.Name = \"txtTitle\";\r\n");
                    w.Write("            this.txtTitle.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                    // The title expression is taken verbatim from DisplayName. A DisplayName of
                    // "Sales", quotes included, produces this.txtTitle.Text = "Sales" ;
                    w.Write("            this.txtTitle.Text = ");
                    w.EvaluateWrite(SysDic.Reports[i].DisplayName);
                    w.Write(" ;\r\n");
                    w.Write("            this.txtTitle.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;\r\n");
                    w.Write("            this.txtTitle.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;\r\n");
                    w.Write("            this.txtTitle.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                    w.Write("            this.txtTitle.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();\r\n");
                    w.Write("            this.txtTitle.Font = new System.Drawing.Font(\"Times New Roman\", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);\r\n");
                    w.Write("            this.txtTitle.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                    w.Write("            this.txtTitle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);\r\n");
                    w.Write("            this.txtTitle.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                    w.Write("            this.txtTitle.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // Image1\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.Image1 = new Stimulsoft.Report.Components.StiImage();\r\n");
                    // The image argument spans the following Write calls. Only the first piece
                    // opens the StringToImage call and only the last piece closes it, so the
                    // pieces cannot be reordered or partly removed.
                    w.Write("            this.Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(-0.2, 0.4, 3.2, 1.6);\r\n");
                    w.Write("            this.Image1.Image = StiImageConverter.StringToImage(\"iVBORw0KGgoAAAANSUhEUgAAAHgAAAA4CAYAAAA2PDy+AAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8Y\" +\r\n");
                    w.Write("\"QUAAAAgY0hSTQAAeiYAAICEAAD6AAAAgOgAAHUwAADqYAAAOpgAABdwnLpRPAAAAAlwSFlzAAALEQAAC\" +\r\n");
                    w.Write("\"xEBf2RfkQAADKRJREFUeF7tnE9oW8kdx9tiCl3MUoLpYRE9BNNDavawmBYWk0MRPXTdHoLYQxCFGrEHY\" +\r\n");
                    w.Write("\"3JwRaBBLDSIshSxh6DNIZi0W7R7CCbLBhGoK3wIJofg5hCED0b4EIQPqTDFFXsIItPf5/feKM+ynt4b/\" +\r\n");
                    w.Write("\"YvlyDA8+b1582bmO79/3/nzfWPM96Z/57gHAHiazm8fTMEd4wAvPyyb0tcls3nvninf3zSVrX+KbI12c\" +\r\n");
                    w.Write("\"E0BHlIH7zx6ZPI3cyZ340+aCn/Jayrd3TClf/zNZNezZuN20VQE5J3titl5vKu/eUaeDUmjAHsK8AAA5\" +\r\n");
                    w.Write("\"2/mTWYlo8ApUCKdlYeAt3MCrI07d0zhr5+17zWOmgoygDaOG6b8oGyqe1WTvbZmyEs5Wl5UknzFW4WeA\" +\r\n");
                    w.Write("\"2MKcJ8AI5Hpj1OnOrf+vK5g7T59ehJkGQSp333UvgeQqGpABliuqPClXyw6SXLiJ3M6KMKkfwpwnwAjd\" +\r\n");
                    w.Write("\"UgPqrm6VzM1ARXAULVBtYuazl3/owJgAbVg1A5qbWDqh3WT+X1aVbmLql58f0G/NwW4TyB7dXb+05xK3\" +\r\n");
                    w.Write("\"NKHv1QVjC3d/PorVbm9HCgkTiVY8lr1jd3mfRdwybt4aQrwyLRU6kpK7W1t/7UkxgUIdZ2+mnYGtLP8h\" +\r\n");
                    w.Write("\"Us/7zkwRtb4uA2dlHyV7X+pOrb1xQu2/yOxLu0o3iqahZ/NO70TVv5UgruoZpwZPF/sY94PZ1CxQU/Xd\" +\r\n");
                    w.Write("\"iiqE0lT1Svv8T+qmRDHOlLYTjzqKJB5H4dqbTUTmTeqLPtcJXhqg1+TCUgPJEPcDuzM1xBnaPadGbP75\" +\r\n");
                    w.Write("\"N8nygh6xd3KzqykDWBYh6vf73e+pxLcw3afSxWN6kRCIR6QrOLnhaGxRni+hCY2ju3s8N2OGNg+x7vGV\" +\r\n");
                    w.Write("\"hNGMcCy19285bAB8VZJsIIq6hNp6iQb+pGY+Z8mTthdymCw0Kmu5RHOBN9B8jrDJtcyyf/W2GCADTpBU\" +\r\n");
                    w.Write("\"Z2FDUWqur2DLQYQBkywnNp+VaXX1alKXl4yqSvL7bKwmcNyss6dF70p6g07aulBbGIUmPY5jlLx9hf6P\" +\r\n");
                    w.Write("\"nEqQEE1ErIAKoNk7ZOMOl7dypy/OK/vxv0e+QB2+dfJU+B22nCXMjs1wcQ7WUoIwPcK94qNa7z4T2gnK\" +\r\n");
                    w.Write("\"4EPeQ+ZIO8wILp1Hp0CQYHKjepcgEeiXSSX71N+0LteW13Te/3EzefSBitAAi7cbrcG4rAAYJwQJfg+n\" +\r\n");
                    w.Write("\"iyqNgpYvp/8VVLCGo8rjpOQcAgQwqlgfqSYsCxOGS55zpUNBlBUG6DS+SRiS5cOIW9G1HAYQY9dBhxAj\" +\r\n");
                    w.Write("\"SPdlIfWUPUu7xREI1gSBC8+/XE6djmu7SD/xNhgbCFgdZNI1DIeJ8/CwpM4ndM5A1R9dlozQERk19eUy\" +\r\n");
                    w.Write("\"AhOBnSWjy0nX1pIDiSW39aOU4aSIWOY0J8oCVay3pfOOIC55oFuRMKQTMBAVROPAoZOFohd1u+L/bRSz\" +\r\n");
                    w.Write("\"MCDpLA+AIMCNRych8U2kwYZfK5tsfnfqjg4qpNQ79hBnBzAhnDQ2Ry5h3QDJHO8eL5IJb9J1rO2g8LV5\" +\r\n");
                    w.Write("\"kfVa5DnbyWTFdZhyQ+XVDJbr1rh6WXLNL+TdPw/0zxqmAZJvHbsP//DS3c6UIMANOi7Uwn2vV/IhlPgC\" +\r\n");
                    w.Write("\"pitl82T6dV/BXw/8exVXZ6TanrdfYzXLqRKCCU5KGCu70+UDXZtnEv+IGOFii7fL5nWdwIcACqgPojHV\" +\r\n");
                    w.Write("\"dMiHT2S6453DSa5t7NVMLn1ZbXhLrGxS33j5p0YLzpug4aZD8+8dLcg6c+mfK9oas8E9OOyAL/tJX5La\" +\r\n");
                    w.Write("\"h5+aVovSnrV30d/N63Dgqk/y8t7GbP0fkJJmGHWLW5ZUwmOSVDYeBawKw9yZncra6rbWVN7nFMwm8+Lk\" +\r\n");
                    w.Write("\"vICdN7sPsyY0q2UKXya9FZCdnDWccEZRr5zY4MhIIYx+xKnU1lEh0ovP9hUVZ679ltTf5wyrX3xqK8m1\" +\r\n");
                    w.Write("\"LPevO9OsMT5tmueiZZgSH8mAghTln+zrFckht+jcnIoF4KC9c2EUgyshYtzprCeMNlPPEfNFYRR5h+7D\" +\r\n");
                    w.Write("\"aZziCsBg6UsXKHwiDNxSrjXrZPoTIgOb5kptF/GLH6woNNqEP385soqRsoYVC3iHBHXUj8b7xIHa739e\" +\r\n");
                    w.Write("\"Bj+GC5adyj0WBYzSgCjyh6LBNN4Op3O4BpVKUIW5Wxldb+3O8Bb0wT9p3t2BGxICWJP1gsTh9pYFCYJS\" +\r\n");
                    w.Write("\"pNOp5yo5Tc8h3VSIsOnFZW8EE3AfcrSNVo+e6U0o9TlrALa2bcjtcHEg3QyfGzYtJytUP5mQVRr0qSvC\" +\r\n");
                    w.Write("\"LjinGzeTqqzgvrjGcABIiRDm4jQOBXioamJbR5s+wD02kFd1LdwwP52D8tGqURKfVR7iBZAW+ikhEgsE\" +\r\n");
                    w.Write("\"/bBsrlHfh2YQkkycxU1OM/a85ExWXPvzhqWtHgdV1OAwhq/eGne5FZmTfX+gjgqSXVWWodrknKmsZdTj\" +\r\n");
                    w.Write("\"xRHBhu3tiK2dgV68Ipnc1flfwEqe01U+7oAJil/w0vFz7Ma4miYI84QJERtr2IahwKkkhQnGSuYKMIZJ\" +\r\n");
                    w.Write("\"JiRjwpGa5w10FzqMzIJRo15S0DFvq56Wy74H6do/r2Erjz0Jr2lE2/MSnixYJpPF03jadI0nqVMcy/jJ\" +\r\n");
                    w.Write("\"UKPo6LEm5K4vtjwwhI/5vRi0G+8dFzx0ssnXnq15zFMXNuExWsmqnkM81RRdY5jtvjBotbPdVWGS4ePO\" +\r\n");
                    w.Write("\"+9YbDCNAkwFWWZngvaL/1OXZ0x9KyGSu9iW4Oa+gLufNc2DvJ8E1AMbbwKyTypYcI++9cCFgLAAW3Dl2\" +\r\n");
                    w.Write("\"jzaVektP/hSAUVFI6EAy8CLMiHjBmZY3xu5F00HRoUOG3dELYrtza/Om81b86b6cMnUn4iaPvDUdOtFw\" +\r\n");
                    w.Write("\"ZdiAfaYBKMkScEVBul5ydT3S6b6RBbJbYs9vQeDlBfbKvtxRWWjcrHvSCe2FIDfNIU4LACjyhm5BGOHm\" +\r\n");
                    w.Write("\"RyPqgjPdx7tqnpk/jV3/Q9qb7G97ST8LjZX7TG2FzuMPVabTLgltlgm1tEUCTEDiQs/Htr64jj1P4t5R\" +\r\n");
                    w.Write("\"maDbWOJU/tRfymdd03p9g9NEhbZpS6VrZ12+IIk6moOFt7dLXlbTiR+ZdoO0M9ip4+zTiOXYADuRx1Ca\" +\r\n");
                    w.Write("\"lhmypIgusICCRW7zW8kHWeOmFkX4AnQxMjj7MCz/q2R2+B+Jfisd9yk1G9MEtz/Zq5J6cizWs+x2OBud\" +\r\n");
                    w.Write("\"CHsECxXsGOU2+24F9VxqGS0BEtdo/IGn2MCcMTsDBR22/UkG8yDluHAcGGu6HToV+oDN+9ady9mP7mXK\" +\r\n");
                    w.Write("\"azto5dgaUw3J4uJARaX65lQOErCCdNZVCguULxLY7G/sz+c0TXGcd8F4JkfzGj4hKff66CSbmUqgeMvo\" +\r\n");
                    w.Write("\"aUcV26a9jMwXRfoKbsmkQY7ICCMoto7FhvcTYKXLie1ksEKIr2d98IawICArIACZX0yExMAFddzBtC5C\" +\r\n");
                    w.Write("\"3PeUlgZKHR4XEnCwQvuQkD6KctFknmHQRkFUPB5+mpKhaEu7eVQF5Xkjl2JneWNXEXPXxQ+OmYc7NLYa\" +\r\n");
                    w.Write("\"d54W2VGLsFIJaGNPTnGntqG5OiRQnYjGAd82f8D9+x7drPYiXL8DWT2mT01Lljmiff902v0MDH/OCPqo\" +\r\n");
                    w.Write("\"NtcuGdPlQvkO/U9P599J/hcv+uX1e27nW3Vb3f5Vtdv+qfdUT4TIME2BI9lCj4nD/x6rynTWBuqptIUT\" +\r\n");
                    w.Write("\"5rOYj8NBWA70WAPMoGgsKs5whrN9hG7h8duE9HVFJIsyWHvh5WBxMBDxzlADI46yn5Tbxgyrzxv85m2i\" +\r\n");
                    w.Write("\"VUm/oY06NK4q0lwlrCrfJvyogYA89z4HhA/LEiw514Gr9SN+sQlfAYGGBvgeauvd7BHNaTbc8KCWSmHs\" +\r\n");
                    w.Write("\"uJO5+Ghkp8UPCawW/l48Cwu6FU3tqzYOoRtGaXzcZ6YDw9u7O5WLgOYupGfXRW9vs3ASbw3p9+POoUHD\" +\r\n");
                    w.Write("\"p4yWb4UtcFtYIChFek4GkxYRPyLBLry0wwQ3p+7MBub+kSS+C7vREknnREVWwKIlicJaQ4DhBiXPMx59\" +\r\n");
                    w.Write("\"wJZvW+/fnDvYeXxXYClHXEFxZaLk9tr4AwMsC2ckUSnEHciLXPv/EhDC1RNHImmoxRg6ZC4y2NZU0Un0\" +\r\n");
                    w.Write("\"zH2QM+wb2lcGnF4CnWlLFIvgFHjCrDG5uHAoUp14IvE9cqHGqcs8gXP8ujVb7ZcjpUYKcDd1ClxHEG+q\" +\r\n");
                    w.Write("\"u7A+RS9KoI3SCN5x4WUgAzgnV7g4ZVSdhTpAJFiVXTYoaCobvIwGAGmV5vQZG0VHcHg0U+ARv6os7RUR\" +\r\n");
                    w.Write("\"cvAHo+KluU6eswBzhGnwNmlPPK/C/tjVzzSUJf36GAkRbd9yoQ/wLAY0B7ITWeR4pzAQz67CoT2qJNF8\" +\r\n");
                    w.Write("\"p0sj9mSFSsxt6noUiFpj12IEKXJqKNti11eHHSwGFy0kz4em5MVVenp8zcbYg3NBk+BfLNAhvX/FGCHz\" +\r\n");
                    w.Write("\"WmTOIj/D5VH9yl/rX2IAAAAAElFTkSuQmCC\");\r\n");
                    w.Write("            this.Image1.Name = \"Image1\";\r\n");
                    w.Write("            this.Image1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                    w.Write("            this.Image1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                    w.Write("            this.Image1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // txtCompany\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.txtCompany = new Stimulsoft.Report.Components.StiText();\r\n");
                    w.Write("            this.txtCompany.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(12.2, 0.4, 6.8, 0.8);\r\n");
                    w.Write("            this.txtCompany.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;\r\n");
                    w.Write("            this.txtCompany.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                    w.Write("            this.txtCompany.Name = \"txtCompany\";\r\n");
                    w.Write("            this.txtCompany.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                    w.Write("            this.txtCompany.Text = \"Contoso\";\r\n");
                    w.Write("            this.txtCompany.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;\r\n");
                    w.Write("            this.txtCompany.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;\r\n");
                    w.Write("            this.txtCompany.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                    w.Write("            this.txtCompany.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();\r\n");
                    w.Write("            this.txtCompany.Font = new System.Drawing.Font(\"Times New Roman\", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);\r\n");
                    w.Write("            this.txtCompany.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                    w.Write("            this.txtCompany.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);\r\n");
                    w.Write("            this.txtCompany.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                    w.Write("            this.txtCompany.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // HorizontalLine1\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.HorizontalLine1 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive();\r\n");
                    w.Write("            this.HorizontalLine1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(2.8, 1.4, 16.2, 0.0254);\r\n");
                    w.Write("            this.HorizontalLine1.Color = System.Drawing.Color.Peru;\r\n");
                    w.Write("            this.HorizontalLine1.Name = \"HorizontalLine1\";\r\n");
                    w.Write("            this.HorizontalLine1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                    w.Write("            this.HorizontalLine1.Size = 6F;\r\n");
                    // INICIALYZING PARAM_AND_VALUE
                    double text_X = 0.5;
                    // These starting values, 0.5 and 3.2, must equal Run's for both generators to
                    // lay out filters at the same positions.
                    double text_Y = 3.2;

                    // With a single filter, the label goes at 0.5 and the value at 5.0 on row 3.2.
                    // j=0 is also the last filter, so the else branch runs and text_Y stays 3.2.
                    // The title band height becomes 4.0, the header band top 4.4 and the data band
                    // top 4.8.
                    for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                    {

                        w.Write("\r\n            //\r\n");
                        w.Write("            // txtParam");
                        w.EvaluateWrite(j);
                        w.Write("\r\n            //\r\n");
                        w.Write("            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(" = new Stimulsoft.Report.Components.StiText();\r\n");
                        w.Write("            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(".ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(");
                        // The label rectangle takes the cursor values current at this point; the
                        // width 4.5 and height 0.6 are fixed text.
                        w.EvaluateWrite(text_X);
                        w.Write(", ");
                        w.EvaluateWrite(text_Y);
                        w.Write(" , 4.5, 0.6);\r\n");
                        w.Write("            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(".HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;\r\n");
                        w.Write("            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(".LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                        w.Write("            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(".Name = \"txtParam");
                        w.EvaluateWrite(j);
                        w.Write("\";\r\n");
                        w.Write("            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(".Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                        w.Write("            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(".Text = ");
                        // DisplayName must be a string expression, because the generated code
                        // appends " : " to it with a plus.
                        w.EvaluateWrite(SysDic.Reports[i].Filters[j].DisplayName);
                        w.Write("+ \" : \";\r\n");
                        w.Write("            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(".Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;\r\n");
                        w.Write("            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(".VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;\r\n");
                        w.Write("            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(".Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                        w.Write("            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(".Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();\r\n");
                        w.Write("            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(".Font = new System.Drawing.Font(\"Tahoma\", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);\r\n");
                        w.Write("            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(".Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                        w.Write("            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(".TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);\r\n");
                        w.Write("            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(".TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                        w.Write("            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(".TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n           ");
                        // The value is placed 4.5 to the right of its label, the label's width, so
                        // the pair has no gap.
                        text_X += 4.5;


                        w.Write("\r\n            //\r\n");
                        w.Write("            // txtValue");
                        w.EvaluateWrite(j);
                        w.Write("\r\n            //\r\n");
                        w.Write("            this.txtValue");
                        w.EvaluateWrite(j);
                        w.Write(" = new Stimulsoft.Report.Components.StiText();\r\n");
                        w.Write("            this.txtValue");
                        w.EvaluateWrite(j);
                        w.Write(".ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(");
                        w.EvaluateWrite(text_X);
                        w.Write(", ");
                        w.EvaluateWrite(text_Y);
                        w.Write(" , 4.5, 0.6);\r\n");
                        w.Write("            this.txtValue");
                        w.EvaluateWrite(j);
                        w.Write(".LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                        w.Write("            this.txtValue");
                        w.EvaluateWrite(j);
                        w.Write(".Name = \"txtValue");
                        w.EvaluateWrite(j);
                        w.Write("\";\r\n");
                        w.Write("            this.txtValue");
                        w.EvaluateWrite(j);
                        w.Write(".Text = \"{");
                        // The braced Parameter must match the name of the dictionary variable
                        // added for this filter at the start of InitializeComponent.
                        w.EvaluateWrite(SysDic.Reports[i].Filters[j].Parameter);
                        w.Write("}\";\r\n");
                        w.Write("            this.txtValue");
                        w.EvaluateWrite(j);
                        w.Write(".Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                        w.Write("            this.txtValue");
                        w.EvaluateWrite(j);
                        w.Write(".Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;\r\n");
                        w.Write("            this.txtValue");
                        w.EvaluateWrite(j);
                        w.Write(".VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;\r\n");
                        w.Write("            this.txtValue");
                        w.EvaluateWrite(j);
                        w.Write(".Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                        w.Write("            this.txtValue");
                        w.EvaluateWrite(j);
                        w.Write(".Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();\r\n");
                        w.Write("            this.txtValue");
                        w.EvaluateWrite(j);
                        w.Write(".Font = new System.Drawing.Font(\"Tahoma\", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);\r\n");
                        w.Write("            this.txtValue");
                        w.EvaluateWrite(j);
                        w.Write(".Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                        w.Write("            this.txtValue");
                        w.EvaluateWrite(j);
                        w.Write(".TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);\r\n");
                        w.Write("            this.txtValue");
                        w.EvaluateWrite(j);
                        w.Write(".TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                        w.Write("            this.txtValue");
                        w.EvaluateWrite(j);
                        w.Write(".TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                        w.Write("            \r\n            ");


                        // (j + 1) % 2 == 0 holds for the second, fourth and sixth filter. With
                        // exactly two filters, the second is also the last, so no new row starts
                        // and the title band stays 4.0 high. A third filter is needed to open the
                        // row at 4.0.
                        if ((j + 1) % 2 == 0 && j != (SysDic.Reports[i].Filters.Count - 1))
                        {

                            w.Write("\r\n                    ");
                            // Moving down 0.8 per row makes each later band also move down 0.8,
                            // since all of them are placed relative to text_Y.
                            text_Y += 0.8;
                            w.Write("\r\n                    ");

                            text_X = 0.5;
                            w.Write("\r\n                ");
                        }

                        else
                        {

                            w.Write("\r\n                   ");
                            // With an odd number of filters, the last label and value sit in the
                            // left half of their row, and this shift has no effect on the output.
                            text_X += 4.8;
                            w.Write("\r\n                ");
                        }


                    }

                    // The title band starts at 0.4 and is text_Y + 0.8 high. Five filters give
                    // three rows, with text_Y at 4.8 and a height of 5.6.
                    w.Write("\r\n            ReportTitleBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, ");
                    w.EvaluateWrite(text_Y + 0.8);
                    w.Write(");\r\n");
                    w.Write("            \r\n");
                    w.Write("            //\r\n");
                    w.Write("            // DataBand1\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.DataBand1 = new Stimulsoft.Report.Components.StiDataBand();\r\n");
                    w.Write("            this.DataBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, ");
                    // The data band top at text_Y + 1.6 sits 0.4 below the header band top at
                    // text_Y + 1.2. Both move down together as filter rows are added.
                    w.EvaluateWrite(text_Y + 1.6);
                    w.Write(", 19, 0.6);\r\n");
                    w.Write("            this.DataBand1.DataRelationName = \"\";\r\n");
                    w.Write("            this.DataBand1.DataSourceName = \"");
                    w.EvaluateWrite(SysDic.Reports[i].Name);
                    w.Write("\";\r\n");
                    w.Write("            this.DataBand1.Name = \"DataBand1\";\r\n");
                    w.Write("            this.DataBand1.OddStyle = \"Odd\";\r\n");
                    w.Write("            this.DataBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                    w.Write("            this.DataBand1.Sort = new System.String[0];\r\n");
                    w.Write("            this.DataBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                    w.Write("            this.DataBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // HeaderBand1\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.HeaderBand1 = new Stimulsoft.Report.Components.StiHeaderBand();\r\n");
                    w.Write("            this.HeaderBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, ");
                    // With five filters (text_Y 4.8), the header band starts at 6.0 and the data
                    // band at 6.4.
                    w.EvaluateWrite(text_Y + 1.2);
                    w.Write(", 19, 0.8);\r\n");
                    w.Write("            this.HeaderBand1.Name = \"HeaderBand1\";\r\n");
                    w.Write("            this.HeaderBand1.PrintIfEmpty = true;\r\n");
                    w.Write("            this.HeaderBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                    w.Write("            this.HeaderBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                    w.Write("            this.HeaderBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // lblHeader\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.lblHeader = new Stimulsoft.Report.Components.StiText();\r\n");
                    w.Write("            this.lblHeader.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.8);\r\n");
                    w.Write("            this.lblHeader.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;\r\n");
                    w.Write("            this.lblHeader.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                    w.Write("            this.lblHeader.Name = \"lblHeader\";\r\n");
                    w.Write("            this.lblHeader.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                    w.Write("            this.lblHeader.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;\r\n");
                    w.Write("            this.lblHeader.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;\r\n");
                    w.Write("            this.lblHeader.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                    w.Write("            this.lblHeader.Brush = new Stimulsoft.Base.Drawing.StiGradientBrush(System.Drawing.Color.BlanchedAlmond, System.Drawing.Color.Peru, -90);\r\n");
                    w.Write("            this.lblHeader.Font = new System.Drawing.Font(\"Tahoma\", 14F, System.Drawing.FontStyle.Bold);\r\n");
                    w.Write("            this.lblHeader.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                    w.Write("            this.lblHeader.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);\r\n");
                    w.Write("            this.lblHeader.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                    w.Write("            this.lblHeader.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                    w.Write("            \r\n");
                    w.Write("            \r\n");
                    w.Write("            ");
                    // The column offset restarts at 0 for each report, because it is declared
                    // inside the report loop.
                    double d_con = 0;
                    for (int j = 0; j < SysDic.Reports[i].Columns.Count; j++)
                    {
                        // Only visible columns consume 2.7 of width. A hidden column neither
                        // shifts later columns nor emits creation text.
                        if (SysDic.Reports[i].Columns[j].Visible)
                        {
                            // HEADER TEXTBOX INICIALYZING

                            w.Write("\r\n            //\r\n");
                            w.Write("            // txtHdr");
                            w.EvaluateWrite(j);
                            w.Write("\r\n            //\r\n");
                            w.Write("            this.txtHdr");
                            w.EvaluateWrite(j);
                            w.Write(" = new Stimulsoft.Report.Components.StiText();\r\n");
                            w.Write("            this.txtHdr");
                            w.EvaluateWrite(j);
                            w.Write(".ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(");
                            w.EvaluateWrite(d_con);
                            w.Write(", 0, 2.7, 0.8);\r\n");
                            w.Write("            this.txtHdr");
                            w.EvaluateWrite(j);
                            w.Write(".HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.");
                            // The Alignment value completes the enum member access written just
                            // before it, so any name that is not a StiTextHorAlignment member
                            // makes the generated line invalid.
                            w.EvaluateWrite(SysDic.Reports[i].Columns[j].Alignment);
                            w.Write(";\r\n");
                            w.Write("            this.txtHdr");
                            w.EvaluateWrite(j);
                            w.Write(".LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                            w.Write("            this.txtHdr");
                            w.EvaluateWrite(j);
                            w.Write(".Name = \"txtHdr");
                            w.EvaluateWrite(j);
                            w.Write("\";\r\n");
                            w.Write("            this.txtHdr");
                            w.EvaluateWrite(j);
                            w.Write(".Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                            w.Write("            this.txtHdr");
                            w.EvaluateWrite(j);
                            w.Write(".Text = ");
                            w.EvaluateWrite(SysDic.Reports[i].Columns[j].DisplayName);
                            w.Write(" ;\r\n");
                            w.Write("            this.txtHdr");
                            w.EvaluateWrite(j);
                            w.Write(".Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;\r\n");
                            w.Write("            this.txtHdr");
                            w.EvaluateWrite(j);
                            w.Write(".VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;\r\n");
                            w.Write("            this.txtHdr");
                            w.EvaluateWrite(j);
                            w.Write(".Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                            w.Write("            this.txtHdr");
                            w.EvaluateWrite(j);
                            w.Write(".Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();\r\n");
                            w.Write("            this.txtHdr");
                            w.EvaluateWrite(j);
                            w.Write(".Font = new System.Drawing.Font(\"Tahoma\", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);\r\n");
                            w.Write("            this.txtHdr");
                            w.EvaluateWrite(j);
                            w.Write(".Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                            w.Write("            this.txtHdr");
                            w.EvaluateWrite(j);
                            w.Write(".TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);\r\n");
                            w.Write("            this.txtHdr");
                            w.EvaluateWrite(j);
                            w.Write(".TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                            w.Write("            this.txtHdr");
                            w.EvaluateWrite(j);
                            w.Write(".TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                            w.Write("            \r\n");


                            // BODY TEXTBOX INICIALYZING


                            w.Write("            //\r\n");
                            w.Write("            // txtCol0\r\n");
                            w.Write("            //\r\n");
                            w.Write("            this.txtCol");
                            w.EvaluateWrite(j);
                            w.Write(" = new Stimulsoft.Report.Components.StiText();\r\n");
                            w.Write("            this.txtCol");
                            w.EvaluateWrite(j);
                            w.Write(".CanGrow = true;\r\n");
                            w.Write("            this.txtCol");
                            w.EvaluateWrite(j);

                            w.Write(".ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(");
                            // The cell shares the header's left edge, which keeps each header
                            // above its own data column.
                            w.EvaluateWrite(d_con);
                            w.Write(", 0, 2.7, 0.6);\r\n");
                            w.Write("            this.txtCol");
                            w.EvaluateWrite(j);
                            w.Write(".GrowToHeight = true;\r\n");
                            w.Write("            this.txtCol");
                            w.EvaluateWrite(j);
                            w.Write(".HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.");
                            w.EvaluateWrite(SysDic.Reports[i].Columns[j].Alignment);
                            w.Write(";;\r\n");
                            w.Write("            this.txtCol");
                            w.EvaluateWrite(j);
                            w.Write(".LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                            w.Write("            this.txtCol");
                            w.EvaluateWrite(j);
                            w.Write(".Name = \"txtCol");
                            w.EvaluateWrite(j);
                            w.Write("\";\r\n");
                            w.Write("            this.txtCol");
                            w.EvaluateWrite(j);
                            w.Write(".Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                            w.Write("            this.txtCol");
                            w.EvaluateWrite(j);
                            w.Write(".Text = \"{");
                            // For a report Orders and a column Total, the cell text is
                            // "{Orders.Total}", resolved per row against the source named Orders.
                            w.EvaluateWrite(SysDic.Reports[i].Name);
                            w.Write(".");
                            w.EvaluateWrite(SysDic.Reports[i].Columns[j].Name);
                            w.Write("}\";\r\n");
                            w.Write("            this.txtCol");
                            w.EvaluateWrite(j);
                            w.Write(".Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;\r\n");
                            w.Write("            this.txtCol");
                            w.EvaluateWrite(j);
                            w.Write(".Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                            w.Write("            this.txtCol");
                            w.EvaluateWrite(j);
                            w.Write(".Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                            w.Write("            this.txtCol");
                            w.EvaluateWrite(j);
                            w.Write(".Font = new System.Drawing.Font(\"Tahoma\", 10F);\r\n");
                            w.Write("            this.txtCol");
                            w.EvaluateWrite(j);
                            w.Write(".Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                            w.Write("            this.txtCol");
                            w.EvaluateWrite(j);
                            w.Write(".TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);\r\n");
                            w.Write("            this.txtCol");
                            w.EvaluateWrite(j);
                            w.Write(".TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                            w.Write("            this.txtCol");
                            w.EvaluateWrite(j);
                            w.Write(".TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                            w.Write("            ");
                            // The offset advances after the cell is complete; the next visible
                            // column starts 2.7 to the right.
                            d_con += 2.7;
                        }
                    }
                    w.Write("\r\n            \r\n");
                    w.Write("                        \r\n");
                    w.Write("            this.DataBand1.MasterComponent = null;\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // FooterBand1\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.FooterBand1 = new Stimulsoft.Report.Components.StiFooterBand();\r\n");
                    // As in Run, the footer band has a fixed top of 9 and a 0.2-high bar text,
                    // independent of the filter and column counts.
                    w.Write("            this.FooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 9, 19, 0.2);\r\n");
                    w.Write("            this.FooterBand1.Name = \"FooterBand1\";\r\n");
                    w.Write("            this.FooterBand1.PrintIfEmpty = true;\r\n");
                    w.Write("            this.FooterBand1.PrintOnAllPages = true;\r\n");
                    w.Write("            this.FooterBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                    w.Write("            this.FooterBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                    w.Write("            this.FooterBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // txtBase\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.txtBase = new Stimulsoft.Report.Components.StiText();\r\n");
                    w.Write("            this.txtBase.CanGrow = true;\r\n");
                    w.Write("            this.txtBase.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.2);\r\n");
                    w.Write("            this.txtBase.GrowToHeight = true;\r\n");
                    w.Write("            this.txtBase.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;\r\n");
                    w.Write("            this.txtBase.Name = \"txtBase\";\r\n");
                    w.Write("            this.txtBase.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;\r\n");
                    w.Write("            this.txtBase.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                    w.Write("            this.txtBase.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Peru);\r\n");
                    w.Write("            this.txtBase.Font = new System.Drawing.Font(\"Tahoma\", 10F);\r\n");
                    w.Write("            this.txtBase.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);\r\n");
                    w.Write("            this.txtBase.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);\r\n");
                    w.Write("            this.txtBase.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();\r\n");
                    w.Write("            this.txtBase.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);\r\n");
                    w.Write("            this.Page1.ExcelSheetValue = null;\r\n");
                    w.Write("            this.Page1.Margins = new Stimulsoft.Report.Components.StiMargins(1, 1, 1, 1);\r\n");
                    w.Write("            this.Page1.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // StyleOdd\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.StyleOdd = new Stimulsoft.Report.StiStyle();\r\n");
                    w.Write("            this.StyleOdd.Name = \"Odd\";\r\n");
                    w.Write("            this.StyleOdd.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));\r\n");
                    w.Write("            this.StyleOdd.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.PapayaWhip);\r\n");
                    w.Write("            this.StyleOdd.Font = new System.Drawing.Font(\"Tahoma\", 8F);\r\n");
                    w.Write("            this.StyleOdd.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);\r\n");
                    w.Write("            \r\n");
                    // From here on, the Page and Parent assignments mirror the Components lists
                    // written afterwards. A component wired in one place must also appear in the
                    // other.
                    w.Write("            this.Page1.Page = this.Page1;\r\n");
                    w.Write("            this.Page1.Report = this;\r\n");
                    w.Write("            \r\n");
                    w.Write("            this.PageFooterBand1.Page = this.Page1;\r\n");
                    w.Write("            this.PageFooterBand1.Parent = this.Page1;\r\n");
                    w.Write("            this.txtDate.Page = this.Page1;\r\n");
                    w.Write("            this.txtDate.Parent = this.PageFooterBand1;\r\n");
                    w.Write("            this.txtPage.Page = this.Page1;\r\n");
                    w.Write("            this.txtPage.Parent = this.PageFooterBand1;\r\n");
                    w.Write("            this.ReportTitleBand1.Page = this.Page1;\r\n");
                    w.Write("            this.ReportTitleBand1.Parent = this.Page1;\r\n");
                    w.Write("            this.txtTitle.Page = this.Page1;\r\n");
                    w.Write("            this.txtTitle.Parent = this.ReportTitleBand1;\r\n");
                    w.Write("            this.Image1.Page = this.Page1;\r\n");
                    w.Write("            this.Image1.Parent = this.ReportTitleBand1;\r\n");
                    w.Write("            this.txtCompany.Page = this.Page1;\r\n");
                    w.Write("            this.txtCompany.Parent = this.ReportTitleBand1;\r\n");
                    w.Write("            this.HorizontalLine1.Page = this.Page1;\r\n");
                    w.Write("            this.HorizontalLine1.Parent = this.ReportTitleBand1;\r\n");
                    // INIT AGAIN
                    for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                    {
                        // The filter labels and values belong to the title band, the one whose
                        // height was computed from the filter rows.
                        w.Write("\r\n            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(".Page = this.Page1;\r\n");
                        w.Write("            this.txtParam");
                        w.EvaluateWrite(j);
                        w.Write(".Parent = this.ReportTitleBand1;\r\n");
                        w.Write("            this.txtValue");
                        w.EvaluateWrite(j);
                        w.Write(".Page = this.Page1;\r\n");
                        w.Write("            this.txtValue");
                        w.EvaluateWrite(j);
                        w.Write(".Parent = this.ReportTitleBand1;\r\n");
                    }
                    w.Write("\r\n            this.HeaderBand1.Page = this.Page1;\r\n");
                    w.Write("            this.HeaderBand1.Parent = this.Page1;\r\n");
                    w.Write("            this.lblHeader.Page = this.Page1;\r\n");
                    w.Write("            this.lblHeader.Parent = this.HeaderBand1;\r\n");
                    for (int j = 0; j < SysDic.Reports[i].Columns.Count; j++)
                    {
                        // Header and cell parent assignments are written per column index, with
                        // the header under HeaderBand1 and the cell under DataBand1.
                        w.Write("\r\n            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(".Page = this.Page1;\r\n");
                        w.Write("            this.txtHdr");
                        w.EvaluateWrite(j);
                        w.Write(".Parent = this.HeaderBand1;\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        w.Write(".Page = this.Page1;\r\n");
                        w.Write("            this.txtCol");
                        w.EvaluateWrite(j);
                        w.Write(".Parent = this.DataBand1;\r\n");
                    }
                    w.Write("\r\n            this.DataBand1.Page = this.Page1;\r\n");
                    w.Write("            this.DataBand1.Parent = this.Page1;\r\n");
                    w.Write("            this.FooterBand1.Page = this.Page1;\r\n");
                    w.Write("            this.FooterBand1.Parent = this.Page1;\r\n");
                    w.Write("            this.txtBase.Page = this.Page1;\r\n");
                    w.Write("            this.txtBase.Parent = this.FooterBand1;\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // Add to PageFooterBand1.Components\r\n");
                    w.Write("            //\r\n");
                    // Clear is written before each AddRange, so every band lists exactly the
                    // components named in the generated code.
                    w.Write("            this.PageFooterBand1.Components.Clear();\r\n");
                    w.Write("            this.PageFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {\r\n");
                    w.Write("                        this.txtDate,\r\n");
                    w.Write("                        this.txtPage});\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // Add to ReportTitleBand1.Components\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.ReportTitleBand1.Components.Clear();\r\n");
                    w.Write("            this.ReportTitleBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {\r\n");
                    w.Write("                        this.txtTitle,\r\n");
                    w.Write("                        this.Image1,\r\n");
                    w.Write("                        this.txtCompany,\r\n");
                    w.Write("                        this.HorizontalLine1,\r\n");
                    // PARTS OF CONTROLS
                    for (int j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                    {
                        // Index 0 writes its pair without a leading comma, and every later index
                        // writes one, so the pairs come out comma-separated with no separator
                        // doubled.
                        if (j != 0)
                        {
                            w.Write(",this.txtParam");
                            w.EvaluateWrite(j);
                            w.Write(",this.txtValue");
                            w.EvaluateWrite(j);
                        }
                        else
                        {
                            w.Write("this.txtParam");
                            w.EvaluateWrite(j);
                            w.Write(",this.txtValue");
                            w.EvaluateWrite(j);
                        }
                    }
                    w.Write("\r\n});\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // Add to HeaderBand1.Components\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.HeaderBand1.Components.Clear();\r\n");
                    w.Write("            this.HeaderBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {\r\n");
                    w.Write("                        this.lblHeader,\r\n");
                    for (int j = 0; j < SysDic.Reports[i].Columns.Count; j++)
                    {
                        // With a single column, only the else branch runs, giving this.lblHeader,
                        // followed by this.txtHdr0.
                        if (j != (SysDic.Reports[i].Columns.Count - 1))
                        {
                            w.Write(" this.txtHdr");
                            w.EvaluateWrite(j);
                            w.Write(" ,");
                        }
                        else
                        {
                            w.Write("this.txtHdr");
                            w.EvaluateWrite(j);
                        }
                    }
                    w.Write("\r\n});\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // Add to DataBand1.Components\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.DataBand1.Components.Clear();\r\n");
                    w.Write("            this.DataBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {\r\n");
                    for (int j = 0; j < SysDic.Reports[i].Columns.Count; j++)
                    {
                        // Two columns give this.txtCol0 ,this.txtCol1 — the first entry bare and
                        // each later one prefixed with a space and a comma.
                        if (j != 0)
                        {
                            w.Write(" ,this.txtCol");
                            w.EvaluateWrite(j);
                            w.Write(" ");
                        }
                        else
                        {
                            w.Write("this.txtCol");
                            w.EvaluateWrite(j);
                        }
                    }
                    w.Write("\r\n});\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // Add to FooterBand1.Components\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.FooterBand1.Components.Clear();\r\n");
                    w.Write("            this.FooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {\r\n");
                    w.Write("                        this.txtBase});\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // Add to Page1.Components\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.Page1.Components.Clear();\r\n");
                    w.Write("            this.Page1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {\r\n");
                    w.Write("                        this.PageFooterBand1,\r\n");
                    w.Write("                        this.ReportTitleBand1,\r\n");
                    w.Write("                        this.HeaderBand1,\r\n");
                    w.Write("                        this.DataBand1,\r\n");
                    w.Write("                        this.FooterBand1});\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // Add to Pages\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.Pages.Clear();\r\n");
                    w.Write("            this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {\r\n");
                    w.Write("                        this.Page1});\r\n");
                    w.Write("            //\r\n");
                    w.Write("            // Add to Styles\r\n");
                    w.Write("            //\r\n");
                    w.Write("            this.Styles.Clear();\r\n");
                    w.Write("            this.Styles.AddRange(new Stimulsoft.Report.StiStyle[] {\r\n");
                    w.Write("                        this.StyleOdd});\r\n");
                    w.Write("        }\r\n");
                    w.Write("        #endregion StiReport Designer generated code - do not modify\r\n");
                    w.Write("    }\r\n");
                    w.Write("}\r\n");

                    // Close ends this report's workspace, and the next iteration starts a fresh
                    // one with StartNewWorkSpace.
                    w.Close();
                }

            }
            catch (Exception exc)
            {
                // The catch surrounds the whole report loop, so an exception in one report also
                // abandons every report after it.
                System.Collections.ArrayList outputCode = new ArrayList();
                // This fixed marker as the first element is what separates an error list from
                // generated output, since both results are ArrayLists.
                outputCode.Add("#$* Exception Occured *$#");
                outputCode.Add(exc.Message);
                outputCode.Add(exc.StackTrace);

                // Returning from the catch skips the writer's OutputCode entirely, so partial
                // output from earlier reports is not available to the caller.
                return outputCode;
            }

            // On success, the writer's OutputCode is returned as it stands, holding whatever
            // EXEWorkSpace collected across all its StartNewWorkSpace, Write and Close calls.
            return w.OutputCode;
        }
    
    }

}
