/*
 * Builds Stimulsoft report templates and saves each as a .mrt file, one for every form whose first
 * view has Type "Search" or "SearchCriteria". Each constructor passes its arguments to a
 * FactorySystemDictionary overload and keeps the result in SysDic, which both Run and RunExe read.
 * For each qualifying form the code builds one A4 page measured in centimetres with five bands: a
 * page footer with date and page count, and a title band with logo, company text, a rule and the
 * form title. The title band also holds a two-column grid of criteria labels and variable values.
 * A header band holds the column captions, a data band is bound to the form's data source, and a
 * footer band closes the page. The criteria grid's final vertical position sets the title band's
 * height and the positions of the header and data bands, so those bands are sized only after the
 * grid loop ends. RunExe repeats Run's layout inside a try block and returns a marker list on
 * failure instead of throwing.
 */
using System;
using System.Collections;
using CaltaVio;
using CodeModifierLib;
using Stimulsoft.Report;

namespace QualeZo
{
    /// <summary>
    /// Each instance holds one SysDic for its whole life, and Run and RunExe both walk SysDic.Forms
    /// with the same save paths. Calling both on one instance therefore writes the same template
    /// files twice, and the second write replaces the first. Any layout change made in one method
    /// has to be copied into the other to keep the two outputs identical.
    /// </summary>
    public class ZalroRixSearchReportTemplate
    {
        /// <summary>
        /// Everything generated comes from this value: the forms with their Name, DisplayName and
        /// Views, each view's Type and Fields, and the Executor, Path and ProjectName that decide
        /// the logo and the save location. Every constructor assigns it exactly once, and nothing
        /// in this class reassigns it afterwards.
        /// </summary>
        private SystemDic SysDic;
        /// <summary>
        /// Stored exactly as the constructor received it. Generation reads SysDic, which GetSysDic
        /// built partly from this tree view.
        /// </summary>
        private SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
        /// <summary>
        /// Stored exactly as the constructor received it. It is also the second argument of every
        /// GetSysDic call made by the constructors.
        /// </summary>
        private ArrayList[] factorySettingsData;

        /// <summary>
        /// The shortest overload. It builds SysDic from the tree view and the factory settings
        /// only, with no template settings, progress form, project info or executor settings.
        /// </summary>
        public ZalroRixSearchReportTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            // A new FactorySystemDictionary is made for each instance, and only the SysDic it
            // returns is kept. Run and RunExe read their forms, executor and paths from that
            // result.
            FactorySystemDictionary varFactorySystemDictionary = new FactorySystemDictionary();
            this.SysDic = varFactorySystemDictionary.GetSysDic(treeView, factorySettingsData);
        }

        /// <summary>
        /// Adds template settings and a progress form to the arguments passed to GetSysDic. This
        /// class keeps neither of them; both reach only the dictionary factory.
        /// </summary>
        public ZalroRixSearchReportTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData,
            ProgressForms.ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary varFactorySystemDictionary = new FactorySystemDictionary();
            // progreesFrm is passed straight to GetSysDic, and nothing else in this class calls
            // it. Any progress reporting therefore happens inside the factory while the dictionary
            // is built, not during template generation.
            this.SysDic = varFactorySystemDictionary.GetSysDic(treeView, factorySettingsData, templateSettingsData,progreesFrm);
        }

        /// <summary>
        /// The fullest overload. ProjectInfo and executorSettingsData also go only to GetSysDic, so
        /// they affect generation only through the SysDic they help build, for example its
        /// Executor, Path and ProjectName.
        /// </summary>
        public ZalroRixSearchReportTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, 
            ArrayList[] factorySettingsData, ArrayList templateSettingsData,ProgressForms.ProgressFrm2 progreesFrm,
            ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary varFactorySystemDictionary = new FactorySystemDictionary();
            // The argument order here matches the six-parameter GetSysDic overload. Reordering
            // these arguments would hand values of the same ArrayList type to the wrong parameters
            // without any compile error.
            this.SysDic = varFactorySystemDictionary.GetSysDic(treeView, factorySettingsData, templateSettingsData, 
                progreesFrm,ProjectInfo,executorSettingsData);
        }

        /// <summary>
        /// Generates and saves one template per qualifying form in SysDic.Forms, in form order.
        /// Nothing here catches exceptions, so a Stimulsoft or file error on one form propagates to
        /// the caller and stops the loop. Templates already saved for earlier forms stay on disk.
        /// The output folder comes from SysDic, not from generation_path_to_go.
        /// </summary>
        public void Run(string generation_path_to_go)
        {
            generation_path_to_go += "\\";
            // i indexes forms, j indexes views and k indexes fields. j and k are reused by the
            // criteria loop and by both column passes, and each for statement resets them to 0.
            int i=0;
            int j=0;
            int k = 0;
            // reportTitle is overwritten with the form's DisplayName before any template uses it,
            // so the initial "Test" never reaches a saved file.
            string reportTitle = "Test";
            // sum is reset to 0 for each form just before the column-width pass, so widths from
            // one form never add into the next form's total.
            double sum = 0;

            for (i = 0; i < this.SysDic.Forms.Count; i++)
            {
                // This check must come before Views[0] is read; a form with an empty Views list is
                // skipped without producing a template.
                if (this.SysDic.Forms[i].Views.Count > 0)
                {
                    // Only the first view's Type decides whether the form gets a template, and a
                    // form whose search view is not first is skipped. Once a form qualifies, every
                    // view of Type "SearchCriteria" feeds the criteria grid and every view of Type
                    // "Search" feeds the columns, so a form whose first view is SearchCriteria
                    // still gets data columns from later Search views.
                    if (this.SysDic.Forms[i].Views[0].Type == "Search" || this.SysDic.Forms[i].Views[0].Type == "SearchCriteria")
                    {
                        // The display name becomes txtTitle's text, while the programmatic Name is
                        // used for the report name, the data source and the file name.
                        reportTitle = this.SysDic.Forms[i].DisplayName;
                        Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                        // This page from the new report's Pages collection is replaced on the next
                        // lines by a fresh StiPage. At the end the report's Pages are cleared and
                        // refilled with only that fresh page, so the original page never reaches
                        // the saved template.
                        Stimulsoft.Report.Components.StiPage page = report.Pages[0];

                        // NeedsCompiling false and the assembly list describe how the saved
                        // template is to be handled when it is loaded later. The C# script
                        // language fixes the syntax of expressions in the braces used below.
                        report.NeedsCompiling = false;
                        report.ReferencedAssemblies = new string[] {"System.Dll", "System.Drawing.Dll", "System.Windows.Forms.Dll", "System.Data.Dll", "System.Xml.Dll", "Stimulsoft.Base.Dll", "Stimulsoft.Controls.Dll", "Stimulsoft.Report.Dll"};
                        // Alias and name both get the "Search" suffix. For a form named "Order"
                        // they become "OrderSearch", the same stem as the saved file
                        // "OrderSearch.mrt".
                        report.ReportAlias = this.SysDic.Forms[i].Name + "Search";
                        report.ReportName = this.SysDic.Forms[i].Name + "Search";
                        // With the unit set to centimetres, every RectangleD below means x, y,
                        // width and height in centimetres.
                        report.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;
                        report.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
                        page = new Stimulsoft.Report.Components.StiPage();
                        page.Name = "Page1";
                        // 21 by 29.7 cm is A4 portrait. The 1 cm margins set on every side near
                        // the end leave 21 - 2 = 19 cm of usable width, which is why each band and
                        // full-width text is 19 wide.
                        page.PageHeight = 29.7d;
                        page.PageWidth = 21d;
                        page.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 2, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        page.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        Stimulsoft.Report.Components.StiPageFooterBand pageFooterBand1 = new Stimulsoft.Report.Components.StiPageFooterBand();
                        // The page footer sits at y 26.9 with height 0.8, so it ends at 27.7,
                        // which is the page height of 29.7 minus the two 1 cm margins.
                        pageFooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 26.9d, 19d, 0.8d);
                        pageFooterBand1.Name = "PageFooterBand1";
                        pageFooterBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        pageFooterBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        pageFooterBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        Stimulsoft.Report.Components.StiText txtDate = new Stimulsoft.Report.Components.StiText();
                        // This rectangle is provisional, because both branches of the
                        // right-to-left test below assign txtDate a new one.
                        txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0d, 5.2d, 0.8d);
                        txtDate.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        txtDate.Name = "txtDate";
                        txtDate.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        // The braces hold a Stimulsoft expression, so at render time the text is
                        // the literal company label followed by the current date.
                        txtDate.Text = "Demo Company - {Today}";
                        txtDate.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                        txtDate.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                        txtDate.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        txtDate.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        txtDate.Font = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Bold);
                        txtDate.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                        txtDate.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                        txtDate.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        txtDate.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        Stimulsoft.Report.Components.StiText txtPage = new Stimulsoft.Report.Components.StiText();
                        // This provisional 12.2-wide right-aligned rectangle is replaced in both
                        // branches of the right-to-left test, which give txtPage a width of 3.6.
                        txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(6.8d, 0d, 12.2d, 0.8d);
                        txtPage.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                        txtPage.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        txtPage.Name = "txtPage";
                        txtPage.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        // {PageNofM} is a Stimulsoft system variable that renders as the current
                        // page number and the total page count.
                        txtPage.Text = "{PageNofM}";
                        txtPage.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                        txtPage.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        txtPage.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        txtPage.Font = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Bold);
                        txtPage.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                        txtPage.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                        txtPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        txtPage.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);

                        // txtBase gets no Text, only a Peru fill over 19 by 0.2 cm. CanGrow and
                        // GrowToHeight let it stretch with the footer band it is parented to.
                        Stimulsoft.Report.Components.StiText txtBase = new Stimulsoft.Report.Components.StiText();
                        txtBase.CanGrow = true;
                        txtBase.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0d, 19d, 0.2d);
                        txtBase.GrowToHeight = true;
                        txtBase.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        txtBase.Name = "txtBase";
                        txtBase.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        txtBase.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        txtBase.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Peru);
                        txtBase.Font = new System.Drawing.Font("Tahoma", 10f);
                        txtBase.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                        txtBase.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                        txtBase.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        txtBase.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        Stimulsoft.Report.Components.StiFooterBand footerBand1 = new Stimulsoft.Report.Components.StiFooterBand();
                        // The footer band's y of 8.2 is only a starting position in the template.
                        // PrintIfEmpty makes it print even when the data source has no rows, and
                        // PrintOnAllPages repeats it on every page.
                        footerBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 8.2d, 19d, 0.2d);
                        footerBand1.Name = "FooterBand1";
                        footerBand1.PrintIfEmpty = true;
                        footerBand1.PrintOnAllPages = true;
                        footerBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        footerBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        footerBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        // Page and Parent link the band to the page, but the band joins the page's
                        // Components list only through the AddRange call near the end of the loop
                        // body.
                        pageFooterBand1.Page = page;
                        pageFooterBand1.Parent = page;
                        // A RightToLeft value of exactly 1 mirrors the footer. The date moves to
                        // the right edge at x 14.2 (14.2 + 4.8 = 19), and the page count moves to
                        // x 0 with width 3.6, both left-aligned. Any other value keeps the
                        // left-to-right layout.
                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                        {
                            txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(14.2, 0d, 4.8d, 0.8d);
                            txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0d, 3.6d, 0.8d);
                            txtPage.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                            txtDate.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;

                        }
                        else
                        {
                            // Left-to-right footer: the date covers x 0 to 5.2 and the page count
                            // covers 15.4 to 19 (15.4 + 3.6), with the page count still
                            // right-aligned from its first setup.
                            txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0d, 5.2d, 0.8d);
                            txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(15.4d, 0d, 3.6d, 0.8d);
                        }
                        // The footer texts are parented to pageFooterBand1 here, but they become
                        // its components only when its Components list is cleared and refilled
                        // near the end.
                        txtDate.Page = page;
                        txtDate.Parent = pageFooterBand1;
                        txtPage.Page = page;
                        txtPage.Parent = pageFooterBand1;
                        footerBand1.Page = page;
                        footerBand1.Parent = page;
                        txtBase.Page = page;
                        txtBase.Parent = footerBand1;
                        Stimulsoft.Report.Components.StiReportTitleBand reportTitleBand1 = new Stimulsoft.Report.Components.StiReportTitleBand();
                        // Height 2.8 is provisional. After the criteria grid is laid out, the
                        // height is reset to the grid's last row position plus 0.8.
                        reportTitleBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0.4d, 19d, 2.8d);
                        reportTitleBand1.Name = "ReportTitleBand1";
                        reportTitleBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        reportTitleBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        reportTitleBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        // The band's component list is built in a fixed order: txtTitle, Image1,
                        // txtCompany, line_1 and then the criteria label and value texts, one
                        // after another as they are created.
                        reportTitleBand1.Components.Clear();
                        Stimulsoft.Report.Components.StiText txtTitle = new Stimulsoft.Report.Components.StiText();
                        // The title covers x 5 to 13 at y 1.8, below the rule line at y 1.4, and
                        // its width does not change in right-to-left mode.
                        txtTitle.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(5d, 1.8d, 8d, 0.8d);
                        txtTitle.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                        txtTitle.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        txtTitle.Name = "txtTitle";
                        txtTitle.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        txtTitle.Text = reportTitle;
                        txtTitle.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                        txtTitle.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                        txtTitle.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        txtTitle.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                        txtTitle.Font = new System.Drawing.Font("Times New Roman", 18f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        txtTitle.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                        txtTitle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                        txtTitle.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        txtTitle.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        reportTitleBand1.Components.Add(txtTitle);

                        Stimulsoft.Report.Components.StiImage Image1 = new Stimulsoft.Report.Components.StiImage();
                        // The second assignment uses the same rectangle, and both are replaced
                        // further down by the right-to-left branch.
                        Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0.4d, 3d, 1.6d);
                        Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0.4d, 3d, 1.6d);
                        // The logo file is set only when Executor is neither of the two
                        // solution-generation strings. For those two executors the image has no
                        // file, and their templates are saved under bin\Debug instead of directly
                        // in Path.
                        if (this.SysDic.Executor != "Vs2005SolutionGeneration" && this.SysDic.Executor != "Vs2003SolutionGeneration")
                        {
                            // The file path is built by plain concatenation with a backslash, so
                            // Path is expected without a trailing separator; for example, Path
                            // "D:\Out" gives "D:\Out\logo.gif".
                            Image1.File = this.SysDic.Path+"\\logo.gif";
                        }
                        Image1.Name = "Image1";
                        Image1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        Image1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        Image1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        reportTitleBand1.Components.Add(Image1);
                        Stimulsoft.Report.Components.StiText txtCompany = new Stimulsoft.Report.Components.StiText();
                        // The provisional left-to-right position covers x 12.2 to 19 (12.2 + 6.8)
                        // at the top right, next to the logo. The branch below sets it again.
                        txtCompany.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(12.2d, 0.4d, 6.8d, 0.8d);
                        txtCompany.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                        txtCompany.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        txtCompany.Name = "txtCompany";
                        txtCompany.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        txtCompany.Text = "Demo Company";
                        txtCompany.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                        txtCompany.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                        txtCompany.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        txtCompany.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                        txtCompany.Font = new System.Drawing.Font("Times New Roman", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        txtCompany.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                        txtCompany.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                        txtCompany.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        txtCompany.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        reportTitleBand1.Components.Add(txtCompany);
                        Stimulsoft.Report.Components.StiHorizontalLinePrimitive line_1 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive();
                        // The rule is 16 cm long and Peru coloured, with Size 6, at y 1.4 between
                        // the company text row and the title.
                        line_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(3d, 1.4d, 16d, 0.0254d);
                        line_1.Color = System.Drawing.Color.Peru;
                        line_1.Name = "HorizontalLine1";
                        line_1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        line_1.Size = 6;
                        line_1.Page = page;
                        line_1.Parent = reportTitleBand1;
                        // Right-to-left mirrors the title decorations: the rule covers x 0 to 16,
                        // the image 16 to 19 and the company text 0.2 to 7.0. Left-to-right uses
                        // image 0 to 3, rule 3 to 19 and company text 12.2 to 19, so the rule and
                        // the image never overlap.
                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                        {
                            line_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 1.4d, 16d, 0.0254d);
                            txtCompany.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0.2d, 0.4d, 6.8d, 0.8d);
                            Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(16d, 0.4d, 3d, 1.6d);
                        }
                        else
                        {
                            line_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(3d, 1.4d, 16d, 0.0254d);
                            txtCompany.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(12.2d, 0.4d, 6.8d, 0.8d);
                            Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0.4d, 3d, 1.6d);
                        }
                        reportTitleBand1.Components.Add(line_1);

                        // Despite their names, top_1 is the horizontal cursor and top_2 the
                        // vertical cursor for the criteria grid. Rows start at y 3.2, below the
                        // title's bottom edge at 1.8 + 0.8 = 2.6. index_1 counts label/value pairs
                        // across all criteria views of the form, so the two-pairs-per-row pattern
                        // continues from one view into the next.
                        double top_1 = 0.5;
                        double top_2 = 3.2;
                        int index_1 = 0;
                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                        {
                            // In right-to-left mode the first label starts at x 14.2, so the label
                            // covers 14.2 to 18.7 and its value box sits to its left.
                            top_1 = 14.2;
                        }
                        for (j = 0; j < this.SysDic.Forms[i].Views.Count; j++)
                        {
                            // Only SearchCriteria views add report variables and grid entries.
                            // Search views are handled later, as columns.
                            if (SysDic.Forms[i].Views[j].Type == "SearchCriteria")
                            {
                                for (k = 0; k < this.SysDic.Forms[i].Views[j].Fields.Count; k++)
                                {
                                    // Date-like fields ("DateTime", "Date" or "Time") get two
                                    // variables, Name + "From" and Name + "To", both defaulting to
                                    // the expression {Today}. Other fields get one variable named
                                    // after the field with default "All", except Image fields,
                                    // which get no variable but still get a label and a value box
                                    // below.
                                    if (SysDic.Forms[i].Views[j].Fields[k].DataType == "DateTime" || this.SysDic.Forms[i].Views[j].Fields[k].DataType == "Date" || this.SysDic.Forms[i].Views[j].Fields[k].DataType == "Time")
                                    {
                                        report.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name + "From", "{Today}");
                                        report.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name + "To", "{Today}");
                                    }
                                    else if (SysDic.Forms[i].Views[j].Fields[k].DataType != "Image")
                                    {
                                        report.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name, "All");
                                    }
                                    // The label is placed at the current cursor, 4.5 wide and 0.6
                                    // high, inside the title band, so its y is measured from the
                                    // band's top.
                                    Stimulsoft.Report.Components.StiText text = new Stimulsoft.Report.Components.StiText();
                                    text.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(top_1, top_2, 4.5d, 0.6d);

                                    // The label is aligned toward its value box, right-aligned in
                                    // left-to-right mode and left-aligned in right-to-left mode,
                                    // so each label reads against its value.
                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                    {
                                        text.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                    }
                                    else
                                    {
                                        text.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                    }
                                    text.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                    text.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                    // Date-like fields label only their lower bound here. The " To
                                    // " label comes as a second pair after the cursor has moved
                                    // on.
                                    if (SysDic.Forms[i].Views[j].Fields[k].DataType == "DateTime" || this.SysDic.Forms[i].Views[j].Fields[k].DataType == "Date" || this.SysDic.Forms[i].Views[j].Fields[k].DataType == "Time")
                                    {
                                        text.Text = SysDic.Forms[i].Views[j].Fields[k].Name + " From  ";
                                    }
                                    else
                                    {
                                        text.Text = SysDic.Forms[i].Views[j].Fields[k].Name;
                                    }
                                    // The name uses the field's index within its view, so the
                                    // third field's label is "txtParam2" and its value box
                                    // "txtValue2".
                                    text.Name = "txtParam" + k.ToString();
                                    text.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                                    text.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                                    text.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                    text.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                    text.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                    text.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                                    text.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                                    text.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                    text.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    text.Page = page;
                                    text.Parent = reportTitleBand1;
                                    reportTitleBand1.Components.Add(text);

                                    // Moving 4.5 places the value box immediately beside the
                                    // label. In left-to-right mode a label at 0.5 puts its value
                                    // at 5.0; in right-to-left mode a label at 14.2 puts its value
                                    // at 9.7.
                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                    {
                                        top_1 -= 4.5;
                                    }
                                    else
                                    {
                                        top_1 += 4.5;
                                    }
                                    Stimulsoft.Report.Components.StiText text2 = new Stimulsoft.Report.Components.StiText();
                                    text2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(top_1, top_2, 4.5d, 0.6d);
                                    text2.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                    // The value box is aligned away from its label, mirroring the
                                    // label's alignment, so the pair meets in the middle.
                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                    {
                                        text2.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                    }
                                    else
                                    {
                                        text2.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                    }
                                    text2.Name = "txtValue" + k.ToString();
                                    text2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                    text2.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                                    // The value box shows the variable through an expression in
                                    // braces. A plain field "Price" gives "{Price}", which starts
                                    // as "All". A date field "Shipped" gives "{ShippedFrom}",
                                    // which starts as {Today}.
                                    if (SysDic.Forms[i].Views[j].Fields[k].DataType == "DateTime" || this.SysDic.Forms[i].Views[j].Fields[k].DataType == "Date" || this.SysDic.Forms[i].Views[j].Fields[k].DataType == "Time")
                                    {
                                        text2.Text = "{" + SysDic.Forms[i].Views[j].Fields[k].Name + "From}";
                                    }
                                    else
                                    {
                                        text2.Text = "{" + SysDic.Forms[i].Views[j].Fields[k].Name + "}";
                                    }
                                    text2.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                                    text2.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                    text2.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                    text2.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                    text2.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                                    text2.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                    text2.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                    text2.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    text2.Page = page;
                                    text2.Parent = reportTitleBand1;
                                    reportTitleBand1.Components.Add(text2);
                                    // After each pair, an even count starts a new row 1.2 lower
                                    // with the cursor back at the row start, and an odd count
                                    // steps 4.8 to the second column. Left-to-right trace: the
                                    // first pair uses 0.5 and 5.0, then x becomes 9.8; the second
                                    // pair uses 9.8 and 14.3, ending at 18.8, then y goes from 3.2
                                    // to 4.4 and x returns to 0.5.
                                    index_1++;
                                    if (index_1 % 2 == 0)
                                    {
                                        top_2 += 1.2;
                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            top_1 = 14.2;
                                        }
                                        else
                                        {
                                            top_1 = 0.5;
                                        }
                                    }
                                    else
                                    {
                                        // The 4.8 step leaves a 0.3 gap between a value box and
                                        // the next label. In right-to-left mode the first value at
                                        // 9.7 steps to 4.9, so the second label covers 4.9 to 9.4
                                        // and its value 0.4 to 4.9.
                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            top_1 -= 4.8;
                                        }
                                        else
                                        {
                                            top_1 += 4.8;
                                        }
                                    }
                                    // The upper bound of a date-like field is a second pair placed
                                    // at the cursor as it stands after the From pair. If the From
                                    // pair started a row, the To pair fills that row's second
                                    // column. If the From pair was in the second column, the To
                                    // pair wraps to the start of the next row.
                                    if (SysDic.Forms[i].Views[j].Fields[k].DataType == "DateTime" || this.SysDic.Forms[i].Views[j].Fields[k].DataType == "Date" || this.SysDic.Forms[i].Views[j].Fields[k].DataType == "Time")
                                    {
                                        Stimulsoft.Report.Components.StiText text3 = new Stimulsoft.Report.Components.StiText();
                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            text3.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                        }
                                        else
                                        {
                                            text3.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                        }
                                        text3.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                        text3.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                        text3.Text = SysDic.Forms[i].Views[j].Fields[k].Name + " To ";
                                        // Doubling the index keeps the To pair's names apart from
                                        // the From pair's; field index 2 gives "txtParam22" and
                                        // "txtValue22".
                                        text3.Name = "txtParam" + k.ToString() + k.ToString();
                                        text3.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(top_1, top_2, 4.5d, 0.6d);
                                        text3.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                                        text3.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                                        text3.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                        text3.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                        text3.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                        text3.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                                        text3.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                                        text3.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                        text3.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        text3.Page = page;
                                        text3.Parent = reportTitleBand1;
                                        reportTitleBand1.Components.Add(text3);
                                        // As with the From pair, the cursor moves 4.5 so that the
                                        // To value box sits directly beside its " To " label.
                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            top_1 -= 4.5;
                                        }
                                        else
                                        {
                                            top_1 += 4.5;
                                        }
                                        Stimulsoft.Report.Components.StiText text4 = new Stimulsoft.Report.Components.StiText();
                                        text4.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;

                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            text4.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                        }
                                        else
                                        {
                                            text4.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                        }
                                        text4.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                        text4.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                                        // The expression refers to the Name + "To" variable added
                                        // above, so it shows {Today} until a value is supplied.
                                        text4.Text = "{" + SysDic.Forms[i].Views[j].Fields[k].Name + "To}";
                                        text4.Name = "txtValue" + k.ToString() + k.ToString();
                                        text4.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(top_1, top_2, 4.5d, 0.6d);
                                        text4.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                                        text4.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                        text4.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                        text4.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                        text4.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                                        text4.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                        text4.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                        text4.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        text4.Page = page;
                                        text4.Parent = reportTitleBand1;
                                        reportTitleBand1.Components.Add(text4);
                                        // The To pair counts as its own grid slot, so a date field
                                        // uses two of the index_1 slots that decide row breaks.
                                        index_1++;
                                        if (index_1 % 2 == 0)
                                        {
                                            top_2 += 1.2;
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                top_1 = 14.2;
                                            }
                                            else
                                            {
                                                top_1 = 0.5;
                                            }
                                        }
                                        else
                                        {
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                top_1 -= 4.8;
                                            }
                                            else
                                            {
                                                top_1 += 4.8;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The title band starts at y 0.4 and is top_2 + 0.8 high, so it ends at
                        // top_2 + 1.2, which is exactly the header band's y. With no criteria
                        // fields, or with one plain field, top_2 stays 3.2 and the height is 4.0.
                        // Two plain fields end on an even count, so top_2 becomes 4.4 and the
                        // height is 5.2.
                        reportTitleBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0.4d, 19d, (top_2 + 0.8d));
                        // The title band and its fixed texts get Page and Parent only now, after
                        // the band's final height is known. Their place in the page's Components
                        // list still depends on the AddRange near the end.
                        reportTitleBand1.Page = page;
                        reportTitleBand1.Parent = page;
                        txtTitle.Page = page;
                        txtTitle.Parent = reportTitleBand1;
                        Image1.Page = page;
                        Image1.Parent = reportTitleBand1;
                        txtCompany.Page = page;
                        txtCompany.Parent = reportTitleBand1;
                        Stimulsoft.Report.Components.StiDataBand dataBand1 = new Stimulsoft.Report.Components.StiDataBand();
                        // The data band's y is derived from the same top_2, so a taller criteria
                        // grid pushes the header and data bands down together. With top_2 at 3.2
                        // the header sits at 4.4 and the data band at 4.8.
                        dataBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, (top_2 + 1.6d), 19d, 0.6d);
                        dataBand1.DataRelationName = "";
                        // The data source name is the form's Name, the same name the column cell
                        // expressions use before the dot, so the band and its cells stay tied to
                        // one source.
                        dataBand1.DataSourceName = SysDic.Forms[i].Name;
                        dataBand1.Name = "DataBand1";
                        // "Odd" must match the name of the style added to report.Styles at the
                        // end; renaming one without the other leaves odd rows without that style.
                        dataBand1.OddStyle = "Odd";
                        dataBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        // An empty Sort array sets no sort columns, and MasterComponent set to
                        // null gives the band no master band.
                        dataBand1.Sort = new string[0];
                        dataBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        dataBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        dataBand1.MasterComponent = null;
                        dataBand1.Page = page;
                        dataBand1.Parent = page;
                        dataBand1.Components.Clear();

                        Stimulsoft.Report.Components.StiHeaderBand headerBand1 = new Stimulsoft.Report.Components.StiHeaderBand();
                        // The header band sits directly under the title band at top_2 + 1.2 and
                        // prints even when no data rows exist.
                        headerBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, (top_2 + 1.2d), 19d, 0.8d);
                        headerBand1.Name = "HeaderBand1";
                        headerBand1.PrintIfEmpty = true;
                        headerBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        headerBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        headerBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        Stimulsoft.Report.Components.StiText lblHeader = new Stimulsoft.Report.Components.StiText();
                        // lblHeader has no Text; it is a full-width 19 by 0.8 gradient strip that
                        // the column captions are placed on in the same band.
                        lblHeader.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0d, 19d, 0.8d);
                        lblHeader.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                        lblHeader.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        lblHeader.Name = "lblHeader";
                        lblHeader.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        lblHeader.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                        lblHeader.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                        lblHeader.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        lblHeader.Brush = new Stimulsoft.Base.Drawing.StiGradientBrush(System.Drawing.Color.BlanchedAlmond, System.Drawing.Color.Peru, -90);
                        lblHeader.Font = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Bold);
                        lblHeader.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                        lblHeader.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
                        lblHeader.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        lblHeader.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        
                        line_1.Page = page;
                        line_1.Parent = reportTitleBand1;
                        headerBand1.Page = page;
                        headerBand1.Parent = page;
                        lblHeader.Page = page;
                        lblHeader.Parent = headerBand1;
                        // The band is cleared and lblHeader added first, so every caption added in
                        // the column pass comes after the strip in the band's component list.
                        headerBand1.Components.Clear();
                        headerBand1.Components.Add(lblHeader);
                       
                        // top_1 is reused as the column cursor. It starts at 0 in left-to-right
                        // mode and at 19, the right edge of the usable width, in right-to-left
                        // mode, where each column is placed to the left of the previous one.
                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                        {
                            top_1 = 19d;
                        }
                        else
                        {
                            top_1 = 0d;
                        }
                        // First pass over the "Search" views: sums the nominal column widths, each
                        // non-Image field's Size / 10 or 3 when Size is 0, to decide below whether
                        // they fit in 19 cm. With columnCount at 0, no columns are produced and the
                        // division below is never reached.
                        double columnCount = 0d;
                        sum = 0d;
                        // From here on top_2 holds a column width, not a row position; its earlier
                        // value has already been used for the band positions above.
                        top_2 = 3.0d;
                        for (j = 0; j < this.SysDic.Forms[i].Views.Count; j++)
                        {
                            if (SysDic.Forms[i].Views[j].Type == "Search")
                            {
                                for (k = 0; k < this.SysDic.Forms[i].Views[j].Fields.Count; k++)
                                {
                                    if (this.SysDic.Forms[i].Views[j].Fields[k].Size != 0)
                                    {
                                        // A nonzero Size is divided by 10 to get a width in
                                        // centimetres; Size 50 gives 5 cm.
                                        top_2 = this.SysDic.Forms[i].Views[j].Fields[k].Size / 10;
                                    }
                                    else
                                    {
                                        top_2 = 3;
                                    }
                                    // Image fields still set top_2 above, but they add nothing to
                                    // sum or columnCount and get no column below.
                                    if (this.SysDic.Forms[i].Views[j].Fields[k].DataType != "Image")
                                    {
                                        sum += top_2;
                                        columnCount++;
                                    }
                                }
                            }
                        }
                        // The second pass walks the same views and fields in the same order as the
                        // first, so the columns appear in view-then-field order and match the
                        // counts used for equal widths.
                        for (j = 0; j < this.SysDic.Forms[i].Views.Count; j++)
                        {
                            if (SysDic.Forms[i].Views[j].Type == "Search")
                            {
                                for (k = 0; k < this.SysDic.Forms[i].Views[j].Fields.Count; k++)
                                {
                                    if (this.SysDic.Forms[i].Views[j].Fields[k].DataType != "Image")
                                    {
                                        // The default caption width here is 3 when Size is 0. The
                                        // first pass counted 3 for the same case.
                                        top_2 = 3d;
                                        // The second new StiText replaces the first before use, so
                                        // each caption works from a freshly created component.
                                        Stimulsoft.Report.Components.StiText txtHeader = new Stimulsoft.Report.Components.StiText();
                                        txtHeader = new Stimulsoft.Report.Components.StiText();
                                        if (this.SysDic.Forms[i].Views[j].Fields[k].Size != 0)
                                        {
                                            top_2 = this.SysDic.Forms[i].Views[j].Fields[k].Size / 10;
                                        }
                                        txtHeader.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                        txtHeader.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                        // Caption and cell names use the field index within the
                                        // view, for example "txtHdr0" and "txtCol0" for the first
                                        // field.
                                        txtHeader.Name = "txtHdr"+k;
                                        // The caption shows the field's Name as stored in SysDic,
                                        // not a display name.
                                        txtHeader.Text = this.SysDic.Forms[i].Views[j].Fields[k].Name;
                                        txtHeader.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                        txtHeader.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                                        txtHeader.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                                        txtHeader.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                        txtHeader.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                        txtHeader.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                        txtHeader.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                                        txtHeader.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                                        txtHeader.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                        txtHeader.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        txtHeader.Page = page;
                                        txtHeader.Parent = headerBand1;
                                        headerBand1.Components.Add(txtHeader);
                                        Stimulsoft.Report.Components.StiText text5 = new Stimulsoft.Report.Components.StiText();
                                        text5 = new Stimulsoft.Report.Components.StiText();
                                        // Data cells can grow to fit their content, and
                                        // GrowToHeight below keeps all cells in a row at the same
                                        // height.
                                        text5.CanGrow = true;
                                        // Only a total strictly above 19 switches every column to
                                        // an equal share. Widths 10, 6 and 5 sum to 21, so each of
                                        // the three columns gets 19 / 3, about 6.33 cm. A total of
                                        // exactly 19 keeps the natural widths.
                                        if (sum > 19)
                                        {
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                // In right-to-left mode the cursor moves left before
                                                // placing, so the column's right edge sits at the
                                                // previous left edge. With five equal columns of 3.8
                                                // the first is placed at x 15.2 and the second at
                                                // 11.4.
                                                top_1 -= 19d / columnCount;
                                            }
                                            txtHeader.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(top_1, 0d, 19d / columnCount, 0.8d);
                                            text5.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(top_1, 0d, 19d / columnCount, 0.6d);
                                            if (SystemDictionary.Internationalization.RightToLeft != 1)
                                            {
                                                // The cursor moves by the width after the rectangle
                                                // is placed. With equal widths of 3.8 left-to-right,
                                                // the first column's x is 0 and the second's is
                                                // 3.8.
                                                top_1 += 19d / columnCount;
                                            }
                                        }
                                        else
                                        {
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                // The same rule applies with natural widths in
                                                // right-to-left mode: widths 4 and 6 place the first
                                                // column at x 15 and the second at x 9.
                                                top_1 -= top_2;
                                            }
                                            txtHeader.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(top_1, 0d, top_2, 0.8d);
                                            text5.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(top_1, 0d, top_2, 0.6d);
                                            if (SystemDictionary.Internationalization.RightToLeft != 1)
                                            {
                                                // Example in the fitting case: widths 4 and 6 give x
                                                // = 0 for the first column and x = 4 for the
                                                // second.
                                                top_1 += top_2;
                                            }
                                        }
                                        text5.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                        text5.GrowToHeight = true;
                                        text5.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                        text5.Name = "txtCol" +k;
                                        text5.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                        // Each cell reads one column of the form's data source
                                        // through a Form.Field expression; for form "Order" and
                                        // field "Price" it is "{Order.Price}".
                                        text5.Text = "{" + this.SysDic.Forms[i].Name + "." + this.SysDic.Forms[i].Views[j].Fields[k].Name + "}";
                                        text5.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                                        text5.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                        text5.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                                        text5.Font = new System.Drawing.Font("Tahoma", 10f);
                                        text5.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                                        text5.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                        text5.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                        text5.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        text5.Page = page;
                                        // Cells go into the data band, while their captions went
                                        // into the header band; both use the same x and width, so
                                        // each caption sits above its column.
                                        text5.Parent = dataBand1;
                                        dataBand1.Components.Add(text5);
                                    }
                                }
                            }
                        }
                        page.ExcelSheetValue = null;
                        // 1 cm margins on all four sides are what make the usable area 19 by 27.7
                        // cm, the sizes the bands above were fitted to.
                        page.Margins = new Stimulsoft.Report.Components.StiMargins(1d, 1d,1d, 1d);
                        page.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();
                        // A default StiPrinterSettings object is attached to the report further
                        // down, with no properties changed from their defaults.
                        Stimulsoft.Report.Print.StiPrinterSettings printerSettings1 = new Stimulsoft.Report.Print.StiPrinterSettings();

                        // The "Odd" style gives every odd data row a PapayaWhip fill and 8 pt
                        // Tahoma text. dataBand1 finds it by name through OddStyle.
                        Stimulsoft.Report.StiStyle style_1 = new Stimulsoft.Report.StiStyle();
                        style_1.Name = "Odd";
                        style_1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1d, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        style_1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.PapayaWhip);
                        style_1.Font = new System.Drawing.Font("Tahoma", 8f);
                        style_1.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);

                        report.PrinterSettings = printerSettings1;
                        page.Page = page;
                        // Each band's Components list is cleared and refilled here, so the saved
                        // template contains exactly these components, whatever was added to the
                        // lists before.
                        pageFooterBand1.Components.Clear();
                        pageFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {txtDate,txtPage});
                        footerBand1.Components.Clear();
                        footerBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {txtBase});
                        page.Components.Clear();
                        // The page's bands are added in this order: page footer, report title,
                        // header, data, then footer.
                        page.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {pageFooterBand1,reportTitleBand1,headerBand1,dataBand1,footerBand1});
                        // Clearing Pages before adding the built page leaves the report with a
                        // single page.
                        report.Pages.Clear();
                        report.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {page});
                        // Styles are cleared first, so "Odd" is the only style saved with the
                        // report.
                        report.Styles.Clear();
                        report.Styles.AddRange(new Stimulsoft.Report.StiBaseStyle[] {style_1});

                        // For the two solution-generation executors the template is written into
                        // the generated project's output folder. With Path "D:\Out", ProjectName
                        // "Shop" and form "Order" that is
                        // "D:\Out\Shop\Shop\bin\Debug\OrderSearch.mrt". Any other executor writes
                        // "D:\Out\OrderSearch.mrt".
                        if (this.SysDic.Executor == "Vs2005SolutionGeneration" || this.SysDic.Executor == "Vs2003SolutionGeneration")
                        {
                            report.Save(this.SysDic.Path + "\\" + this.SysDic.ProjectName + "\\" + this.SysDic.ProjectName + "\\bin\\Debug\\" + this.SysDic.Forms[i].Name + "Search.mrt");
                        }
                        else
                        {
                            report.Save(this.SysDic.Path + "\\" + this.SysDic.Forms[i].Name + "Search.mrt");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes no path and produces the same templates and files as Run. Any exception ends
        /// generation, and the method then returns a three-item list: a fixed marker string, the
        /// exception's message and its stack trace. Otherwise it returns the OutputCode of the
        /// EXEWorkSpace created on entry. Callers can tell the two results apart by checking
        /// whether the first item is the marker.
        /// </summary>
        public ArrayList RunExe()
        {
            // The workspace is created before the try block, so it exists for the final return
            // whenever the loop completes without an exception.
            EXEWorkSpace varWorkSpace = new EXEWorkSpace();
            // The try block covers the whole form loop. An exception in one form skips every later
            // form, while templates already saved for earlier forms remain on disk.
            try
            {
                int i = 0;
                int j = 0;
                int k = 0;
                string reportTitle = "Test";
                double sum = 0;

                for (i = 0; i < this.SysDic.Forms.Count; i++)
                {
                    if (this.SysDic.Forms[i].Views.Count > 0)
                    {
                        // The qualification rule is the same as in Run: only Views[0].Type is
                        // tested, and only after the Count check has ensured that a first view
                        // exists.
                        if (this.SysDic.Forms[i].Views[0].Type == "Search" || this.SysDic.Forms[i].Views[0].Type == "SearchCriteria")
                        {
                            reportTitle = this.SysDic.Forms[i].DisplayName;
                            Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                            // As in Run, this first page is replaced by a new StiPage, and the
                            // Pages collection is rebuilt at the end so that only the new page is
                            // saved.
                            Stimulsoft.Report.Components.StiPage page = report.Pages[0];

                            report.NeedsCompiling = false;
                            report.ReferencedAssemblies = new string[] {"System.Dll", "System.Drawing.Dll", "System.Windows.Forms.Dll", "System.Data.Dll", "System.Xml.Dll", "Stimulsoft.Base.Dll", "Stimulsoft.Controls.Dll", "Stimulsoft.Report.Dll"};
                            // The "Search" suffix gives the same report name and file stem as Run,
                            // so the two methods overwrite each other's output for the same form.
                            report.ReportAlias = this.SysDic.Forms[i].Name + "Search";
                            report.ReportName = this.SysDic.Forms[i].Name + "Search";
                            report.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;
                            report.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
                            page = new Stimulsoft.Report.Components.StiPage();
                            page.Name = "Page1";
                            page.PageHeight = 29.7d;
                            page.PageWidth = 21d;
                            page.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 2, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            page.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            Stimulsoft.Report.Components.StiPageFooterBand pageFooterBand1 = new Stimulsoft.Report.Components.StiPageFooterBand();
                            // The page footer's placement repeats Run's: y 26.9 plus height 0.8
                            // gives 27.7, the bottom of the 29.7 cm page minus its two 1 cm
                            // margins.
                            pageFooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 26.9d, 19d, 0.8d);
                            pageFooterBand1.Name = "PageFooterBand1";
                            pageFooterBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                            pageFooterBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            pageFooterBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            Stimulsoft.Report.Components.StiText txtDate = new Stimulsoft.Report.Components.StiText();
                            txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0d, 5.2d, 0.8d);
                            txtDate.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                            txtDate.Name = "txtDate";
                            txtDate.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                            txtDate.Text = "Demo Company - {Today}";
                            txtDate.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                            txtDate.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                            txtDate.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            txtDate.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            txtDate.Font = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Bold);
                            txtDate.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                            txtDate.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                            txtDate.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            txtDate.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            Stimulsoft.Report.Components.StiText txtPage = new Stimulsoft.Report.Components.StiText();
                            txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(6.8d, 0d, 12.2d, 0.8d);
                            txtPage.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                            txtPage.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                            txtPage.Name = "txtPage";
                            txtPage.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                            txtPage.Text = "{PageNofM}";
                            txtPage.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                            txtPage.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            txtPage.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            txtPage.Font = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Bold);
                            txtPage.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                            txtPage.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                            txtPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            txtPage.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);

                            Stimulsoft.Report.Components.StiText txtBase = new Stimulsoft.Report.Components.StiText();
                            txtBase.CanGrow = true;
                            txtBase.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0d, 19d, 0.2d);
                            txtBase.GrowToHeight = true;
                            txtBase.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                            txtBase.Name = "txtBase";
                            txtBase.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                            txtBase.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            txtBase.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Peru);
                            txtBase.Font = new System.Drawing.Font("Tahoma", 10f);
                            txtBase.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                            txtBase.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                            txtBase.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            txtBase.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            Stimulsoft.Report.Components.StiFooterBand footerBand1 = new Stimulsoft.Report.Components.StiFooterBand();
                            footerBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 8.2d, 19d, 0.2d);
                            footerBand1.Name = "FooterBand1";
                            footerBand1.PrintIfEmpty = true;
                            footerBand1.PrintOnAllPages = true;
                            footerBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                            footerBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            footerBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            pageFooterBand1.Page = page;
                            pageFooterBand1.Parent = page;
                            // Right-to-left footer placement: the date covers x 14.2 to 19 and the
                            // page count 0 to 3.6, both left-aligned. Any value other than 1 uses
                            // the left-to-right rectangles.
                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                            {
                                txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(14.2, 0d, 4.8d, 0.8d);
                                txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0d, 3.6d, 0.8d);
                                txtPage.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                txtDate.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;

                            }
                            else
                            {
                                txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0d, 5.2d, 0.8d);
                                txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(15.4d, 0d, 3.6d, 0.8d);
                            }
                            txtDate.Page = page;
                            txtDate.Parent = pageFooterBand1;
                            txtPage.Page = page;
                            txtPage.Parent = pageFooterBand1;
                            footerBand1.Page = page;
                            footerBand1.Parent = page;
                            txtBase.Page = page;
                            txtBase.Parent = footerBand1;
                            Stimulsoft.Report.Components.StiReportTitleBand reportTitleBand1 = new Stimulsoft.Report.Components.StiReportTitleBand();
                            reportTitleBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0.4d, 19d, 2.8d);
                            reportTitleBand1.Name = "ReportTitleBand1";
                            reportTitleBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                            reportTitleBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            reportTitleBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            reportTitleBand1.Components.Clear();
                            Stimulsoft.Report.Components.StiText txtTitle = new Stimulsoft.Report.Components.StiText();
                            txtTitle.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(5d, 1.8d, 8d, 0.8d);
                            txtTitle.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                            txtTitle.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                            txtTitle.Name = "txtTitle";
                            txtTitle.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                            txtTitle.Text = reportTitle;
                            txtTitle.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                            txtTitle.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                            txtTitle.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            txtTitle.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                            txtTitle.Font = new System.Drawing.Font("Times New Roman", 18f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            txtTitle.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                            txtTitle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                            txtTitle.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            txtTitle.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            reportTitleBand1.Components.Add(txtTitle);

                            Stimulsoft.Report.Components.StiImage Image1 = new Stimulsoft.Report.Components.StiImage();
                            Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0.4d, 3d, 1.6d);
                            Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0.4d, 3d, 1.6d);
                            // As in Run, the logo file is set only for executors other than the
                            // two solution-generation strings.
                            if (this.SysDic.Executor != "Vs2005SolutionGeneration" && this.SysDic.Executor != "Vs2003SolutionGeneration")
                            {
                                Image1.File = this.SysDic.Path+"\\logo.gif";
                            }
                            
                            Image1.Name = "Image1";
                            Image1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                            Image1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            Image1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            reportTitleBand1.Components.Add(Image1);
                            Stimulsoft.Report.Components.StiText txtCompany = new Stimulsoft.Report.Components.StiText();
                            txtCompany.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(12.2d, 0.4d, 6.8d, 0.8d);
                            txtCompany.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                            txtCompany.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                            txtCompany.Name = "txtCompany";
                            txtCompany.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                            txtCompany.Text = "Demo Company";
                            txtCompany.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                            txtCompany.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                            txtCompany.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            txtCompany.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                            txtCompany.Font = new System.Drawing.Font("Times New Roman", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            txtCompany.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                            txtCompany.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                            txtCompany.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            txtCompany.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            reportTitleBand1.Components.Add(txtCompany);
                            Stimulsoft.Report.Components.StiHorizontalLinePrimitive line_1 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive();
                            line_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(3d, 1.4d, 16d, 0.0254d);
                            line_1.Color = System.Drawing.Color.Peru;
                            line_1.Name = "HorizontalLine1";
                            line_1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                            line_1.Size = 6;
                            line_1.Page = page;
                            line_1.Parent = reportTitleBand1;
                            // Mirroring keeps the image and the rule from overlapping in both
                            // directions: 16 + 3 = 19 on the right in right-to-left mode, and 3 +
                            // 16 = 19 in left-to-right mode.
                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                            {
                                line_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 1.4d, 16d, 0.0254d);
                                txtCompany.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0.2d, 0.4d, 6.8d, 0.8d);
                                Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(16d, 0.4d, 3d, 1.6d);
                            }
                            else
                            {
                                line_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(3d, 1.4d, 16d, 0.0254d);
                                txtCompany.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(12.2d, 0.4d, 6.8d, 0.8d);
                                Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0.4d, 3d, 1.6d);
                            }
                            reportTitleBand1.Components.Add(line_1);

                            // Cursor start values match Run's: x 0.5, or 14.2 in right-to-left
                            // mode, and y 3.2. The grid counter index_1 starts at 0 for each form.
                            double top_1 = 0.5d;
                            double top_2 = 3.2d;
                            int index_1 = 0;
                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                            {
                                top_1 = 14.2;
                            }
                            for (j = 0; j < this.SysDic.Forms[i].Views.Count; j++)
                            {
                                if (SysDic.Forms[i].Views[j].Type == "SearchCriteria")
                                {
                                    for (k = 0; k < this.SysDic.Forms[i].Views[j].Fields.Count; k++)
                                    {
                                        // As in Run, each date-like field gets a From and a To
                                        // variable defaulting to {Today}, other non-Image fields
                                        // get one variable defaulting to "All", and Image fields
                                        // get no variable.
                                        if (SysDic.Forms[i].Views[j].Fields[k].DataType == "DateTime" || this.SysDic.Forms[i].Views[j].Fields[k].DataType == "Date" || this.SysDic.Forms[i].Views[j].Fields[k].DataType == "Time")
                                        {
                                            report.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name + "From", "{Today}");
                                            report.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name + "To", "{Today}");
                                        }
                                        else if (SysDic.Forms[i].Views[j].Fields[k].DataType != "Image")
                                        {
                                            report.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name, "All");
                                        }
                                        Stimulsoft.Report.Components.StiText text = new Stimulsoft.Report.Components.StiText();
                                        text.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(top_1, top_2, 4.5d, 0.6d);

                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            text.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                        }
                                        else
                                        {
                                            text.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                        }
                                        text.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                        text.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                        if (SysDic.Forms[i].Views[j].Fields[k].DataType == "DateTime" || this.SysDic.Forms[i].Views[j].Fields[k].DataType == "Date" || this.SysDic.Forms[i].Views[j].Fields[k].DataType == "Time")
                                        {
                                            text.Text = SysDic.Forms[i].Views[j].Fields[k].Name + " From  ";
                                        }
                                        else
                                        {
                                            text.Text = SysDic.Forms[i].Views[j].Fields[k].Name;
                                        }
                                        text.Name = "txtParam" + k.ToString();
                                        text.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                                        text.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                                        text.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                        text.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                        text.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                        text.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                                        text.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                                        text.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                        text.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        text.Page = page;
                                        text.Parent = reportTitleBand1;
                                        reportTitleBand1.Components.Add(text);

                                        // The cursor moves from the label to its value box.
                                        // Right-to-left trace: a label at 14.2 puts its value at
                                        // 9.7, and after the odd-count step of 4.8 the next label
                                        // starts at 4.9.
                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            top_1 -= 4.5d;
                                        }
                                        else
                                        {
                                            top_1 += 4.5d;
                                        }
                                        Stimulsoft.Report.Components.StiText text2 = new Stimulsoft.Report.Components.StiText();
                                        text2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(top_1, top_2, 4.5d, 0.6d);
                                        text2.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            text2.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                        }
                                        else
                                        {
                                            text2.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                        }
                                        text2.Name = "txtValue" + k.ToString();
                                        text2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                        text2.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                                        if (SysDic.Forms[i].Views[j].Fields[k].DataType == "DateTime" || this.SysDic.Forms[i].Views[j].Fields[k].DataType == "Date" || this.SysDic.Forms[i].Views[j].Fields[k].DataType == "Time")
                                        {
                                            text2.Text = "{" + SysDic.Forms[i].Views[j].Fields[k].Name + "From}";
                                        }
                                        else
                                        {
                                            text2.Text = "{" + SysDic.Forms[i].Views[j].Fields[k].Name + "}";
                                        }
                                        text2.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                                        text2.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                        text2.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                        text2.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                        text2.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                                        text2.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                        text2.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                        text2.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        text2.Page = page;
                                        text2.Parent = reportTitleBand1;
                                        reportTitleBand1.Components.Add(text2);
                                        // Trace with a date field first and a plain field second,
                                        // left to right: the From pair fills 0.5 and 5.0, the To
                                        // pair fills 9.8 and 14.3, and y moves to 4.4. The plain
                                        // field then starts the second row at x 0.5.
                                        index_1++;
                                        if (index_1 % 2 == 0)
                                        {
                                            top_2 += 1.2;
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                top_1 = 14.2;
                                            }
                                            else
                                            {
                                                top_1 = 0.5;
                                            }
                                        }
                                        else
                                        {
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                top_1 -= 4.8;
                                            }
                                            else
                                            {
                                                top_1 += 4.8;
                                            }
                                        }
                                        // A date-like field uses two grid slots. If it starts in
                                        // the second column, its To pair wraps to the first column
                                        // of the next row.
                                        if (SysDic.Forms[i].Views[j].Fields[k].DataType == "DateTime" || this.SysDic.Forms[i].Views[j].Fields[k].DataType == "Date" || this.SysDic.Forms[i].Views[j].Fields[k].DataType == "Time")
                                        {
                                            Stimulsoft.Report.Components.StiText text3 = new Stimulsoft.Report.Components.StiText();
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                text3.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                            }
                                            else
                                            {
                                                text3.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                            }
                                            text3.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                            text3.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                            text3.Text = SysDic.Forms[i].Views[j].Fields[k].Name + " To ";
                                            text3.Name = "txtParam" + k.ToString() + k.ToString();
                                            text3.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(top_1, top_2, 4.5d, 0.6d);
                                            text3.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                                            text3.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                                            text3.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                            text3.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                            text3.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                            text3.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                                            text3.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                                            text3.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                            text3.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                            text3.Page = page;
                                            text3.Parent = reportTitleBand1;
                                            reportTitleBand1.Components.Add(text3);
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                top_1 -= 4.5;
                                            }
                                            else
                                            {
                                                top_1 += 4.5;
                                            }
                                            Stimulsoft.Report.Components.StiText text4 = new Stimulsoft.Report.Components.StiText();
                                            text4.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;

                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                text4.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                            }
                                            else
                                            {
                                                text4.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                            }
                                            text4.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                            text4.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                                            text4.Text = "{" + SysDic.Forms[i].Views[j].Fields[k].Name + "To}";
                                            text4.Name = "txtValue" + k.ToString() + k.ToString();
                                            text4.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(top_1, top_2, 4.5d, 0.6d);
                                            text4.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                                            text4.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                            text4.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                            text4.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                            text4.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                                            text4.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                            text4.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                            text4.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                            text4.Page = page;
                                            text4.Parent = reportTitleBand1;
                                            reportTitleBand1.Components.Add(text4);
                                            index_1++;
                                            if (index_1 % 2 == 0)
                                            {
                                                top_2 += 1.2;
                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                {
                                                    top_1 = 14.2;
                                                }
                                                else
                                                {
                                                    top_1 = 0.5;
                                                }
                                            }
                                            else
                                            {
                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                {
                                                    top_1 -= 4.8;
                                                }
                                                else
                                                {
                                                    top_1 += 4.8;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The height is top_2 + 0.8 over a start of 0.4, ending at top_2 + 1.2
                            // where the header band begins. Three plain criteria fields leave
                            // top_2 at 4.4, for a height of 5.2.
                            reportTitleBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0.4d, 19d, (top_2 + 0.8d));
                            reportTitleBand1.Page = page;
                            reportTitleBand1.Parent = page;
                            txtTitle.Page = page;
                            txtTitle.Parent = reportTitleBand1;
                            Image1.Page = page;
                            Image1.Parent = reportTitleBand1;
                            txtCompany.Page = page;
                            txtCompany.Parent = reportTitleBand1;
                            Stimulsoft.Report.Components.StiDataBand dataBand1 = new Stimulsoft.Report.Components.StiDataBand();
                            // The data band starts 0.4 below the header band's top, at top_2 +
                            // 1.6; both values depend on the final grid row.
                            dataBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, (top_2 + 1.6d), 19d, 0.6d);
                            dataBand1.DataRelationName = "";
                            dataBand1.DataSourceName = SysDic.Forms[i].Name;
                            dataBand1.Name = "DataBand1";
                            dataBand1.OddStyle = "Odd";
                            dataBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                            dataBand1.Sort = new string[0];
                            dataBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            dataBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            dataBand1.MasterComponent = null;
                            dataBand1.Page = page;
                            dataBand1.Parent = page;
                            dataBand1.Components.Clear();

                            Stimulsoft.Report.Components.StiHeaderBand headerBand1 = new Stimulsoft.Report.Components.StiHeaderBand();
                            headerBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, (top_2 + 1.2d), 19d, 0.8d);
                            headerBand1.Name = "HeaderBand1";
                            headerBand1.PrintIfEmpty = true;
                            headerBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                            headerBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            headerBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            Stimulsoft.Report.Components.StiText lblHeader = new Stimulsoft.Report.Components.StiText();
                            lblHeader.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 0d, 19d, 0.8d);
                            lblHeader.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                            lblHeader.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                            lblHeader.Name = "lblHeader";
                            lblHeader.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                            lblHeader.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                            lblHeader.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                            lblHeader.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            lblHeader.Brush = new Stimulsoft.Base.Drawing.StiGradientBrush(System.Drawing.Color.BlanchedAlmond, System.Drawing.Color.Peru, -90);
                            lblHeader.Font = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Bold);
                            lblHeader.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                            lblHeader.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
                            lblHeader.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            lblHeader.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            
                            line_1.Page = page;
                            line_1.Parent = reportTitleBand1;
                            headerBand1.Page = page;
                            headerBand1.Parent = page;
                            lblHeader.Page = page;
                            lblHeader.Parent = headerBand1;
                            headerBand1.Components.Clear();
                            headerBand1.Components.Add(lblHeader);
                       
                            // The column cursor restarts at the usable width's edge: 0 in
                            // left-to-right mode, or 19 in right-to-left mode, where the first
                            // column ends at 19.
                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                            {
                                top_1 = 19;
                            }
                            else
                            {
                                top_1 = 0;
                            }
                            // First pass: sums nominal widths of non-Image fields (Size / 10, or 3
                            // when Size is 0) to choose between natural widths and equal shares of 19.
                            double columnCount = 0d;
                            sum = 0;
                            top_2 = 3.0;
                            for (j = 0; j < this.SysDic.Forms[i].Views.Count; j++)
                            {
                                if (SysDic.Forms[i].Views[j].Type == "Search")
                                {
                                    for (k = 0; k < this.SysDic.Forms[i].Views[j].Fields.Count; k++)
                                    {
                                        // Width rule: Size / 10 for a nonzero Size, otherwise 3.
                                        // Fields of Size 40, 0 and 80 give 4, 3 and 8, a sum of
                                        // 15, so the natural widths are kept.
                                        if (this.SysDic.Forms[i].Views[j].Fields[k].Size != 0)
                                        {
                                            top_2 = this.SysDic.Forms[i].Views[j].Fields[k].Size / 10;
                                        }
                                        else
                                        {
                                            top_2 = 3;
                                        }
                                        if (this.SysDic.Forms[i].Views[j].Fields[k].DataType != "Image")
                                        {
                                            sum += top_2;
                                            columnCount++;
                                        }
                                    }
                                }
                            }
                            for (j = 0; j < this.SysDic.Forms[i].Views.Count; j++)
                            {
                                if (SysDic.Forms[i].Views[j].Type == "Search")
                                {
                                    for (k = 0; k < this.SysDic.Forms[i].Views[j].Fields.Count; k++)
                                    {
                                        if (this.SysDic.Forms[i].Views[j].Fields[k].DataType != "Image")
                                        {
                                            top_2 = 3d;
                                            Stimulsoft.Report.Components.StiText txtHeader = new Stimulsoft.Report.Components.StiText();
                                            txtHeader = new Stimulsoft.Report.Components.StiText();
                                            if (this.SysDic.Forms[i].Views[j].Fields[k].Size != 0)
                                            {
                                                top_2 = this.SysDic.Forms[i].Views[j].Fields[k].Size / 10;
                                            }
                                            txtHeader.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                            txtHeader.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                            txtHeader.Name = "txtHdr"+k;
                                            txtHeader.Text = this.SysDic.Forms[i].Views[j].Fields[k].Name;
                                            txtHeader.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                            txtHeader.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                                            txtHeader.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                                            txtHeader.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                            txtHeader.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                            txtHeader.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                            txtHeader.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                                            txtHeader.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                                            txtHeader.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                            txtHeader.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                            txtHeader.Page = page;
                                            txtHeader.Parent = headerBand1;
                                            headerBand1.Components.Add(txtHeader);
                                            Stimulsoft.Report.Components.StiText text5 = new Stimulsoft.Report.Components.StiText();
                                            text5 = new Stimulsoft.Report.Components.StiText();
                                            text5.CanGrow = true;
                                            // Equal-share trace: four non-Image columns of 60 Size
                                            // each sum to 24, which is above 19, so each becomes
                                            // 4.75 cm. Left-to-right x positions are then 0, 4.75,
                                            // 9.5 and 14.25.
                                            if (sum > 19)
                                            {
                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                {
                                                    top_1 -= 19d / columnCount;
                                                }
                                                txtHeader.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(top_1, 0d, 19d / columnCount, 0.8d);
                                                text5.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(top_1, 0d, 19d / columnCount, 0.6d);
                                                if (SystemDictionary.Internationalization.RightToLeft != 1)
                                                {
                                                    top_1 += 19d / columnCount;
                                                }
                                            }
                                            else
                                            {
                                                // Natural-width right-to-left trace: widths 4, 3 and
                                                // 8 place columns at 15, 12 and 4, so the last
                                                // column's left edge is 19 - 15 = 4.
                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                {
                                                    top_1 -= top_2;
                                                }
                                                txtHeader.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(top_1, 0d, top_2, 0.8d);
                                                text5.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(top_1, 0d, top_2, 0.6d);
                                                if (SystemDictionary.Internationalization.RightToLeft != 1)
                                                {
                                                    top_1 += top_2;
                                                }
                                            }
                                            text5.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                            text5.GrowToHeight = true;
                                            text5.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                            text5.Name = "txtCol" +k;
                                            text5.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                            // The data source name before the dot is the form's
                                            // Name, matching dataBand1.DataSourceName above.
                                            text5.Text = "{" + this.SysDic.Forms[i].Name + "." + this.SysDic.Forms[i].Views[j].Fields[k].Name + "}";
                                            text5.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                                            text5.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                            text5.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                                            text5.Font = new System.Drawing.Font("Tahoma", 10f);
                                            text5.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
                                            text5.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                            text5.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                            text5.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                            text5.Page = page;
                                            text5.Parent = dataBand1;
                                            dataBand1.Components.Add(text5);
                                        }
                                    }
                                }
                            }
                            page.ExcelSheetValue = null;
                            page.Margins = new Stimulsoft.Report.Components.StiMargins(1d, 1d,1d, 1d);
                            page.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();
                            Stimulsoft.Report.Print.StiPrinterSettings printerSettings1 = new Stimulsoft.Report.Print.StiPrinterSettings();

                            Stimulsoft.Report.StiStyle style_1 = new Stimulsoft.Report.StiStyle();
                            // The name must stay "Odd" to match dataBand1.OddStyle.
                            style_1.Name = "Odd";
                            style_1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            style_1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.PapayaWhip);
                            style_1.Font = new System.Drawing.Font("Tahoma", 8f);
                            style_1.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);

                            report.PrinterSettings = printerSettings1;
                            page.Page = page;
                            pageFooterBand1.Components.Clear();
                            pageFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {txtDate,txtPage});
                            footerBand1.Components.Clear();
                            footerBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {txtBase});
                            // The band order and the clear-then-add steps match Run, so both
                            // methods save the same structure.
                            page.Components.Clear();
                            page.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {pageFooterBand1,reportTitleBand1,headerBand1,dataBand1,footerBand1});
                            report.Pages.Clear();
                            report.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {page});
                            report.Styles.Clear();
                            report.Styles.AddRange(new Stimulsoft.Report.StiBaseStyle[] {style_1});

                            // The save path rule matches Run: the bin\Debug folder of the
                            // generated project for the two solution-generation executors, and
                            // Path directly for every other executor.
                            if (this.SysDic.Executor == "Vs2005SolutionGeneration" || this.SysDic.Executor == "Vs2003SolutionGeneration")
                            {
                                report.Save(this.SysDic.Path + "\\" + this.SysDic.ProjectName + "\\" + this.SysDic.ProjectName + "\\bin\\Debug\\" + this.SysDic.Forms[i].Name + "Search.mrt");
                            }
                            else
                            {
                                report.Save(this.SysDic.Path + "\\" + this.SysDic.Forms[i].Name + "Search.mrt");
                            }
                        }
                    }
                }
            }
            catch (Exception varException) 
            {
                ArrayList list = new ArrayList();
                // The marker is the first item, followed by the exception's message and its stack
                // trace. It is the only thing that separates an error result from a normal one,
                // because both are ArrayList values.
                list.Add("#$* Exception Occured *$#");
                list.Add(varException.Message);
                list.Add(varException.StackTrace);
                return list;
            }

            // This point is reached only when every qualifying form was generated and saved
            // without an exception.
            return varWorkSpace.OutputCode;
        }
    }
}
