/*
 * Builds one Stimulsoft report template (.mrt file) for each report that the system dictionary
 * marks as a histogram. Each template is an A4 page measured in centimeters, with a title band, a
 * footer, a grid of filter captions and values, and a spline or scatter chart bound to the
 * report's columns. A constructor first obtains the dictionary from
 * FactorySystemDictionary.GetSysDic, and that SysDic then supplies every report definition, output
 * path and executor name. A constructor must therefore run before Run or RunExe. Both methods
 * produce the same files: Run lets exceptions reach its caller, while RunExe catches them and
 * returns them as a list of strings.
 */
using System;
using System.Collections;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using SpritesLibrary.DrawingSurfaceControl;
using CaltaVio;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using System.IO;
using CodeModifierLib;
using ProgressForms;
using SystemDictionary;
using System.Drawing.Text;
using Stimulsoft.Report.Components.TextFormats;
using Stimulsoft.Report.Print;
using Stimulsoft.Report.Units;

namespace QualeZo
{
    /// <summary>
    /// Turns the histogram reports of one system dictionary into saved templates. SysDic is the
    /// only field Run and RunExe read, and neither method changes it. Calling either method again
    /// builds every template from scratch and saves it again.
    /// </summary>
    public class BizForgeHistogramEngineTemplate
    {
        #region Properties
        /// <summary>
        /// Null until a constructor assigns it from the factory. Run and RunExe index its Reports
        /// list by position i and read its Path, ProjectName and Executor. If the factory returned
        /// null, the first access to Reports throws: Run passes that exception to its caller, and
        /// RunExe catches it.
        /// </summary>
        CaltaVio.SystemDic SysDic  = null;
        /// <summary>
        /// The tree view given to the constructor, also passed to GetSysDic.
        /// </summary>
        SpriteTreeView treeView      = null;
        /// <summary>
        /// Array of setting lists passed by the caller. Only the array reference is stored, so
        /// later changes the caller makes to the lists are visible through this field.
        /// </summary>
        ArrayList[] factorySettingsData = null;
        #endregion

	
        #region Methods.Public
        /// <summary>
        /// Shortest form: the dictionary comes from the tree view and factory settings alone,
        /// through the two-argument GetSysDic overload.
        /// </summary>
        public BizForgeHistogramEngineTemplate(
            
            SpriteTreeView treeView ,
            ArrayList[]    factorySettingsData)
        {
            this.treeView            = treeView;
            this.factorySettingsData = factorySettingsData;
            
            // The factory is a local used only to produce SysDic, and no field keeps it after the
            // constructor returns.
            FactorySystemDictionary FSD = new FactorySystemDictionary();
            SysDic                      = FSD.GetSysDic(treeView , factorySettingsData);
        }

        /// <summary>
        /// Adds template settings and a progress form, which go unchanged to the four-argument
        /// GetSysDic overload. No field keeps the progress form, so only the factory can use it,
        /// and only during construction.
        /// </summary>
        public BizForgeHistogramEngineTemplate(
            
            SpriteTreeView             treeView ,
            ArrayList[]                factorySettingsData ,
            ArrayList                  templateSettingsData ,
            ProgressFrm2               progreesFrm)
        {
            this.treeView            = treeView;
            this.factorySettingsData = factorySettingsData;
            
            FactorySystemDictionary FSD = new FactorySystemDictionary();
            // The argument order matches the overload: tree view, factory settings, template
            // settings, progress form.
            SysDic                      = FSD.GetSysDic(
                treeView, 
                factorySettingsData, 
                templateSettingsData, 
                progreesFrm);
        }

        /// <summary>
        /// Fullest form: it also forwards project information and executor settings, which the
        /// six-argument GetSysDic overload receives after the progress form.
        /// </summary>
        public BizForgeHistogramEngineTemplate(
            
            SpriteTreeView             treeView ,
            ArrayList[]                factorySettingsData ,
            ArrayList                  templateSettingsData , 
            ProgressFrm2               progreesFrm ,
            ArrayList                  ProjectInfo,
            ArrayList                  executorSettingsData)
        {
            this.treeView            = treeView;
            this.factorySettingsData = factorySettingsData;
            
            FactorySystemDictionary FSD = new FactorySystemDictionary();
            // The six arguments are passed in the order the constructor received them, with
            // ProjectInfo before executorSettingsData.
            SysDic                      = FSD.GetSysDic(
                treeView, 
                factorySettingsData, 
                templateSettingsData, 
                progreesFrm,
                ProjectInfo,
                executorSettingsData);
        }
        /// <summary>
        /// Writes one .mrt template for each histogram report and returns nothing. Any exception
        /// from the report library or the file system goes to the caller at once. Templates already
        /// saved stay on disk, and the remaining reports are not processed.
        /// </summary>
        public void Run(string generation_path_to_go)
        {
            generation_path_to_go += @"\";
            // i walks SysDic.Reports. j is used twice for the same report, first by the filter
            // loop and then by the Y-value loop, and each loop resets it to 0 before use.
            int i = 0, j = 0;
            // For each Graphical Report
            string Title = "Test";
            // Reports whose IsHistogram is false are skipped, but i still counts them. i is
            // therefore a position in the full Reports list, not a count of histograms.
            for (i=0;i<SysDic.Reports.Count;i++)
                if (SysDic.Reports[i].IsHistogram)
                {
                    // Title is set here before its only read, when the title text is filled in, so
                    // the value assigned before the loop never reaches a template.
                    Title = SysDic.Reports[i].DisplayName;

                    // Create a new report
                    StiReport report   = new StiReport();
                    // The new report's first page is taken here and then replaced by a fresh
                    // StiPage. Near the end, the page list is cleared and refilled with that fresh
                    // page.
                    StiPage  page1     = report.Pages[0];

                    report.NeedsCompiling              = false;
                    // These assembly names are stored in the template along with NeedsCompiling
                    // turned off and the C# script language set below.
                    report.ReferencedAssemblies        = new string[]
                    { 
                        "System.Dll",
                        "System.Drawing.Dll",
                        "System.Windows.Forms.Dll",
                        "System.Data.Dll",
                        "System.Xml.Dll",
                        "Stimulsoft.Base.Dll",
                        "Stimulsoft.Controls.Dll",
                        "Stimulsoft.Report.Dll"
                    };
                    // Alias and name are the report name plus the _Histogram suffix, the same stem
                    // used for the saved file. For example, a report named Sales gives
                    // Sales_Histogram and Sales_Histogram.mrt.
                    report.ReportAlias                 = SysDic.Reports[i].Name + "_Histogram";
                    report.ReportName                  = SysDic.Reports[i].Name + "_Histogram";
                    // With centimeters as the unit, every RectangleD, width and margin in this
                    // method is a centimeter value.
                    report.ReportUnit                  = StiReportUnitType.Centimeters;
                    report.ScriptLanguage              = StiReportLanguageType.CS;

                    // 21 by 29.7 cm is A4 portrait. With the 1 cm margins set near the end, the
                    // usable area is 19 by 27.7 cm, which is why every full-width component below
                    // is 19 wide.
                    page1 = new StiPage();
                    page1.Name = "Page1";
                    page1.PageHeight = 29.7;
                    page1.PageWidth  = 21;
                    // StiBorderSides.None means no side of this border is drawn, so the color,
                    // width and brush arguments only complete the constructor call. Every border
                    // in this method follows the same pattern.
                    page1.Border = new StiBorder(
                        StiBorderSides.None, 
                        Color.Black, 
                        2.0, 
                        StiPenStyle.Solid, 
                        false, 
                        4, 
                        new StiSolidBrush(Color.Black));
                    page1.Brush = new StiSolidBrush(Color.Transparent);

                    StiPageFooterBand pageFooterBand1 = new StiPageFooterBand();
                    // The footer spans the 19 cm width at y 26.9 with a height of 0.8, so its
                    // bottom edge lies at 27.7 cm: the 29.7 page height less the two 1 cm margins.
                    pageFooterBand1.ClientRectangle = new RectangleD(0, 26.9, 19, 0.8);
                    pageFooterBand1.Name = "PageFooterBand1";
                    pageFooterBand1.Restrictions = StiRestrictions.All;
                    pageFooterBand1.Border = new StiBorder(
                        StiBorderSides.None, 
                        Color.Black, 
                        1.0, 
                        StiPenStyle.Solid, 
                        false, 
                        4, 
                        new StiSolidBrush(Color.Black));
                    pageFooterBand1.Brush = new StiSolidBrush(Color.Transparent);

                    // The footer text joins a fixed prefix to {Today}. The braces mark an
                    // expression the report engine evaluates when the report renders, so the
                    // printed date is the rendering date, not the date this template was
                    // generated.
                    StiText txtDate = new StiText();
                    // This rectangle is provisional, because both branches of the right-to-left
                    // check below replace it, as they do for txtPage.
                    txtDate.ClientRectangle = new RectangleD(0, 0, 4.6, 0.8);
                    txtDate.LinesOfUnderline = StiPenStyle.None;
                    txtDate.Name = "txtDate";
                    txtDate.Restrictions = StiRestrictions.All;
                    txtDate.Text = "Dalroren - {Today}";
                    txtDate.Type = StiSystemTextType.Expression;
                    txtDate.VertAlignment = StiVertAlignment.Center;
                    txtDate.Border = new StiBorder(
                        StiBorderSides.None, 
                        Color.Black, 
                        1.0, 
                        StiPenStyle.Solid, 
                        false, 
                        4, 
                        new StiSolidBrush(Color.Black));
                    txtDate.Brush = new StiSolidBrush(Color.Transparent);
                    txtDate.Font = new Font(
                        "Tahoma", 
                        14F, 
                        FontStyle.Bold);
                    txtDate.Margins = new StiMargins(0, 0, 0, 0);
                    txtDate.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                    txtDate.TextFormat = new StiGeneralFormatService();
                    txtDate.TextOptions = new StiTextOptions(
                        false, 
                        false, 
                        false, 
                        0, 
                        HotkeyPrefix.None, 
                        StringTrimming.None);

                    // {PageNofM} is a page-numbering expression evaluated at render time, giving
                    // the current page number together with the total page count.
                    StiText txtPage = new StiText();
                    txtPage.ClientRectangle = new RectangleD(6.8, 0, 12.2, 0.8);
                    txtPage.HorAlignment = StiTextHorAlignment.Right;
                    txtPage.LinesOfUnderline = StiPenStyle.None;
                    txtPage.Name = "txtPage";
                    txtPage.Restrictions = StiRestrictions.All;
                    txtPage.Text = "{PageNofM}";
                    txtPage.VertAlignment = StiVertAlignment.Center;
                    txtPage.Border = new StiBorder(
                        StiBorderSides.None, 
                        Color.Black, 
                        1.0, 
                        StiPenStyle.Solid, 
                        false, 
                        4, 
                        new StiSolidBrush(Color.Black));
                    txtPage.Brush = new StiSolidBrush(Color.Transparent);
                    txtPage.Font = new Font(
                        "Tahoma", 
                        14F, 
                        FontStyle.Bold);
                    txtPage.Margins = new StiMargins(0, 0, 0, 0);
                    txtPage.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                    txtPage.TextFormat = new StiGeneralFormatService();
                    txtPage.TextOptions = new StiTextOptions(
                        false, 
                        false, 
                        false, 
                        0, 
                        HotkeyPrefix.None, 
                        StringTrimming.None);

                    StiHorizontalLinePrimitive HorizontalLine1 = 
                        new StiHorizontalLinePrimitive();
                    HorizontalLine1.ClientRectangle = 
                        new RectangleD(0, 0, 19, 0.0254);
                    HorizontalLine1.Color = Color.Peru;
                    HorizontalLine1.Name = "HorizontalLine2";
                    HorizontalLine1.Size = 6;

                    HorizontalLine1.Page = page1;
                    // The footer band is linked to page1 here but joins page1.Components only
                    // later, in one AddRange call together with the title band.
                    pageFooterBand1.Page = page1;
                    pageFooterBand1.Parent = page1;

                    // The footer texts swap sides by writing direction. The test compares with 1
                    // exactly, so any other value of Internationalization.RightToLeft takes the
                    // left-to-right layout.
                    if (Internationalization.RightToLeft == 1)
                    {
                        // Right-to-left: the date runs from x 14.2 to 19.0, ending at the right
                        // edge of the usable width, and the page number runs from 0 to 3.6,
                        // left-aligned against the left edge.
                        txtDate.ClientRectangle = new RectangleD(14.2, 0, 4.8, 0.8);
                        txtPage.ClientRectangle = new RectangleD(0, 0, 3.6, 0.8);
                        txtPage.HorAlignment = StiTextHorAlignment.Left;
                        txtDate.HorAlignment = StiTextHorAlignment.Left;
                    }
                    else
                    {
                        // Left-to-right: the date runs from 0 to 5.2, and the page number from
                        // 15.4 to 19.0, right-aligned so it sits against the right edge.
                        txtDate.ClientRectangle = new RectangleD(0, 0, 5.2, 0.8);
                        txtPage.ClientRectangle = new RectangleD(15.4, 0, 3.6, 0.8);
                        txtPage.HorAlignment = StiTextHorAlignment.Right;
                        txtDate.HorAlignment = StiTextHorAlignment.Left;
                    }

                    // Each footer text gets its page and parent band before the AddRange below, so
                    // the texts belong to pageFooterBand1 rather than directly to the page.
                    txtDate.Page = page1;
                    txtDate.Parent = pageFooterBand1;

                    txtPage.Page = page1;
                    txtPage.Parent = pageFooterBand1;

                    // The footer band holds exactly these two texts.
                    pageFooterBand1.Components.AddRange(new StiComponent[] {
            txtDate,
            txtPage});

                    // The 2.8 cm height is only a starting value. After the filter loop the height
                    // becomes temp_y + 0.8, so the band grows with the number of filter rows.
                    StiReportTitleBand reportTitleBand1 = new StiReportTitleBand();
                    reportTitleBand1.ClientRectangle = new RectangleD(0, 0.4, 19, 2.8);
                    reportTitleBand1.Name = "ReportTitleBand1";
                    reportTitleBand1.Restrictions = StiRestrictions.All;
                    reportTitleBand1.Border = new StiBorder(
                        StiBorderSides.None, 
                        Color.Black, 
                        1.0, 
                        StiPenStyle.Solid, 
                        false, 
                        4, 
                        new StiSolidBrush(Color.Black));
                    reportTitleBand1.Brush = new StiSolidBrush(Color.Transparent);

                    // clear title band
                    reportTitleBand1.Components.Clear();

                    // The title text spans x 5 to 13 at y 1.8, just below the rule drawn at y 1.4,
                    // and centers the report's display name in that 8 cm box. Unlike the logo and
                    // company text, it keeps this position in both writing directions.
                    StiText txtTitle = new StiText();
                    txtTitle.ClientRectangle = new RectangleD(5, 1.8, 8, 0.8);
                    txtTitle.HorAlignment = StiTextHorAlignment.Center;
                    txtTitle.LinesOfUnderline = StiPenStyle.None;
                    txtTitle.Name = "txtTitle";
                    txtTitle.Restrictions = StiRestrictions.All;
                    txtTitle.Text = Title;
                    txtTitle.Type = StiSystemTextType.Expression;
                    txtTitle.VertAlignment = StiVertAlignment.Center;
                    txtTitle.Border = new StiBorder(
                        StiBorderSides.None, 
                        Color.Black, 
                        1.0, 
                        StiPenStyle.Solid, 
                        false, 
                        4, 
                        new StiSolidBrush(Color.Black));
                    txtTitle.Brush = new StiEmptyBrush();
                    txtTitle.Font = new Font(
                        "Times New Roman",
                        18F,
                        FontStyle.Bold,
                        GraphicsUnit.Point,
                        ((Byte)(0)));
                    txtTitle.Margins = new StiMargins(0, 0, 0, 0);
                    txtTitle.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                    txtTitle.TextFormat = new StiGeneralFormatService();
                    txtTitle.TextOptions = new StiTextOptions(
                        false, 
                        false, 
                        false, 
                        0, 
                        HotkeyPrefix.None, 
                        StringTrimming.None);
                		
                    // Components join the title band in this order: title, logo, company text,
                    // rule, and then one caption and one value box for each filter.
                    reportTitleBand1.Components.Add(txtTitle);

                    // The logo is 3 by 1.6 cm. Its file path depends on SysDic.Executor, compared
                    // exactly and case-sensitively with the two solution-generation names. For
                    // either of those it points into the generated project's bin\Debug folder:
                    // Path P and ProjectName Shop give P\Shop\Shop\bin\Debug\logo.gif. Any other
                    // executor uses P\logo.gif.
                    StiImage Image1 = new StiImage();
                    Image1.ClientRectangle = new RectangleD(0, 0.4, 3, 1.6);

                    // Correct Logo Path
                    if ( SysDic.Executor == "Vs2005SolutionGeneration" || 
                        SysDic.Executor == "Vs2003SolutionGeneration")
                        Image1.File = SysDic.Path + @"\" + SysDic.ProjectName + @"\" + 
                            SysDic.ProjectName + @"\bin\Debug\logo.gif";
                    else
                        Image1.File = SysDic.Path + @"\logo.gif";

                    Image1.Name = "Image1";
                    Image1.Restrictions = StiRestrictions.All;
                    Image1.Border = new StiBorder(
                        StiBorderSides.None, 
                        Color.Black, 
                        1.0, 
                        StiPenStyle.Solid, 
                        false, 
                        4, 
                        new StiSolidBrush(Color.Black));
                    Image1.Brush = new StiSolidBrush(Color.Transparent);
                		
                    reportTitleBand1.Components.Add(Image1);

                    // The company caption occupies the top corner opposite the logo, and its final
                    // position comes from the right-to-left check below.
                    StiText txtCompany = new StiText();
                    txtCompany.ClientRectangle = new RectangleD(12.2, 0.4, 6.8, 0.8);
                    txtCompany.HorAlignment = StiTextHorAlignment.Center;
                    txtCompany.LinesOfUnderline = StiPenStyle.None;
                    txtCompany.Name = "txtCompany";
                    txtCompany.Restrictions = StiRestrictions.All;
                    txtCompany.Text = "Dalroren";
                    txtCompany.Type = StiSystemTextType.Expression;
                    txtCompany.VertAlignment = StiVertAlignment.Center;
                    txtCompany.Border = new StiBorder(
                        StiBorderSides.None, 
                        Color.Black, 
                        1.0, 
                        StiPenStyle.Solid, 
                        false, 
                        4, 
                        new StiSolidBrush(Color.Black));
                    txtCompany.Brush = new StiEmptyBrush();
                    txtCompany.Font = new Font(
                        "Times New Roman",
                        26.25F,
                        FontStyle.Bold,
                        GraphicsUnit.Point,
                        ((Byte)(0)));
                    txtCompany.Margins = new StiMargins(0, 0, 0, 0);
                    txtCompany.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                    txtCompany.TextFormat = new StiGeneralFormatService();
                    txtCompany.TextOptions = new StiTextOptions(
                        false, 
                        false, 
                        false, 
                        0, 
                        HotkeyPrefix.None, 
                        StringTrimming.None);
                		
                    reportTitleBand1.Components.Add(txtCompany);

                    // The rule below the logo row is 16 cm long, so together with the 3 cm logo it
                    // covers the full 19 cm width.
                    StiHorizontalLinePrimitive HorizontalLine2 = 
                        new StiHorizontalLinePrimitive();
                    HorizontalLine2.ClientRectangle = 
                        new RectangleD(3, 1.4, 16, 0.0254);
                    HorizontalLine2.Color = Color.Peru;
                    HorizontalLine2.Name = "HorizontalLine1";
                    HorizontalLine2.Restrictions = StiRestrictions.All;
                    HorizontalLine2.Size = 6;
                    HorizontalLine2.Page = page1;
                    HorizontalLine2.Parent = reportTitleBand1;
                    reportTitleBand1.Components.Add(HorizontalLine2);

                    // Mirrors the title band. Left-to-right puts the logo at 0 to 3, the rule at 3
                    // to 19 and the company text at 12.2 to 19. Right-to-left puts the logo at 16
                    // to 19, the rule at 0 to 16 and the company text at 0.2 to 7.0.
                    if (Internationalization.RightToLeft == 1)
                    {
                        HorizontalLine2.ClientRectangle = new RectangleD(0, 1.4, 16, 0.0254);
                        txtCompany.ClientRectangle = new RectangleD(0.2, 0.4, 6.8, 0.8);
                        Image1.ClientRectangle = new RectangleD(16, 0.4, 3, 1.6);
                    }
                    else
                    {
                        HorizontalLine2.ClientRectangle = new RectangleD(3, 1.4, 16, 0.0254);
                        txtCompany.ClientRectangle = new RectangleD(12.2, 0.4, 6.8, 0.8);
                        Image1.ClientRectangle = new RectangleD(0, 0.4, 3, 1.6);
                    }

                    // Both bands join the page here. The chart is added to page1 only after the
                    // filter loop, because its y position depends on how many filter rows there
                    // are.
                    page1.Components.AddRange(new StiComponent[] {
            pageFooterBand1,
            reportTitleBand1});

            // Filters
            double temp_x = 0.5, temp_y = 3.2;

            // if RTL language
            if (Internationalization.RightToLeft == 1)
                temp_x = 14.2;

            // Lays out filters two per row: place a caption, move temp_x by 4.5, place the value
            // box, then either start a new row or move a further 4.8. Left-to-right, starting at x
            // 0.5, y 3.2: filter 0 has its caption at 0.5 and value at 5.0, and filter 1 its
            // caption at 9.8 and value at 14.3. Right-to-left starts at 14.2 and subtracts, giving
            // captions at 14.2 and 4.9.
            for (j = 0; j < SysDic.Reports[i].Filters.Count; j++)
            {
                // Declares a report variable named after the filter parameter, with an empty
                // initial value. The value box below reads it through the expression {Parameter}.
                report.Dictionary.Variables.Add(SysDic.Reports[i].Filters[j].Parameter, "");

                StiText txtParamX = new StiText();
                txtParamX.ClientRectangle = new RectangleD(temp_x, temp_y, 4.5, 0.6);

                // if RTL languae
                if (Internationalization.RightToLeft == 1)
                    txtParamX.HorAlignment = StiTextHorAlignment.Left;
                else
                    txtParamX.HorAlignment = StiTextHorAlignment.Right;

                txtParamX.LinesOfUnderline = StiPenStyle.None;
                // Names carry the filter position, for example txtParam0 and txtValue0 for the
                // first filter, so every caption and value box in the band has its own name.
                txtParamX.Name = "txtParam" + j;
                txtParamX.Restrictions = StiRestrictions.All;
                txtParamX.Text = SysDic.Reports[i].Filters[j].DisplayName;
                txtParamX.Type = StiSystemTextType.Expression;
                txtParamX.VertAlignment = StiVertAlignment.Center;
                txtParamX.Border = new StiBorder(
                    StiBorderSides.None, 
                    Color.Black, 
                    1.0, 
                    StiPenStyle.Solid, 
                    false, 
                    4, 
                    new StiSolidBrush(Color.Black));
                txtParamX.Brush = new StiEmptyBrush();
                txtParamX.Font = new Font(
                    "Tahoma", 
                    12F, 
                    FontStyle.Bold, 
                    GraphicsUnit.Point, 
                    ((Byte)(0)));
                txtParamX.Margins = new StiMargins(0, 0, 0, 0);
                txtParamX.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                txtParamX.TextFormat = new StiGeneralFormatService();
                // Both filter texts pass true as the third TextOptions flag, where the footer,
                // title and company texts pass false.
                txtParamX.TextOptions = new StiTextOptions(
                    false, 
                    false, 
                    true, 
                    0, 
                    HotkeyPrefix.None, 
                    StringTrimming.None);
                		
                txtParamX.Page = page1;
                txtParamX.Parent = reportTitleBand1;
                reportTitleBand1.Components.Add(txtParamX);

                // if RTL language
                if (Internationalization.RightToLeft == 1)
                    temp_x -= 4.5;
                else
                    temp_x += 4.5;

                // The value box sits at the moved temp_x. Its alignment is the opposite of the
                // caption's, so the caption and value text meet at their shared edge: 5.0 in
                // left-to-right, 14.2 in right-to-left for the first filter.
                StiText txtValueX = new StiText();
                txtValueX.ClientRectangle = new RectangleD(temp_x, temp_y, 4.5, 0.6);
                
                // if RTL language
                if (Internationalization.RightToLeft == 1)
                    txtValueX.HorAlignment = StiTextHorAlignment.Right;
                else
                    txtValueX.HorAlignment = StiTextHorAlignment.Left;
                
                txtValueX.LinesOfUnderline = StiPenStyle.None;
                txtValueX.Name = "txtValue" + j;
                txtValueX.Restrictions = StiRestrictions.All;
                txtValueX.Type = StiSystemTextType.Expression;
                // The braces make this an expression that reads the variable declared at the top
                // of this iteration. For example, parameter CustomerId gives {CustomerId}.
                txtValueX.Text = "{" + SysDic.Reports[i].Filters[j].Parameter + "}";
                txtValueX.VertAlignment = StiVertAlignment.Center;
                txtValueX.Border = new StiBorder(
                    StiBorderSides.None, 
                    Color.Black, 
                    1.0, 
                    StiPenStyle.Solid, 
                    false, 
                    4, 
                    new StiSolidBrush(Color.Black));
                txtValueX.Brush = new StiEmptyBrush();
                txtValueX.Font = new Font(
                    "Tahoma", 
                    12F, 
                    FontStyle.Regular, 
                    GraphicsUnit.Point, 
                    ((Byte)(0)));
                txtValueX.Margins = new StiMargins(0, 0, 0, 0);
                txtValueX.TextBrush = new StiSolidBrush(Color.Black);
                txtValueX.TextFormat = new StiGeneralFormatService();
                txtValueX.TextOptions = new StiTextOptions(
                    false, 
                    false, 
                    true, 
                    0, 
                    HotkeyPrefix.None, 
                    StringTrimming.None);
                		
                txtValueX.Page = page1;
                txtValueX.Parent = reportTitleBand1;
                reportTitleBand1.Components.Add(txtValueX);

                // two filters per row: start a new row after every second one
                if ((j + 1) % 2 == 0 && j != SysDic.Reports[i].Filters.Count - 1)
                {
                    // Runs after the second filter of a row, and only if more filters follow. The
                    // test against the last index keeps an even-sized list from opening an empty
                    // row: with two filters j = 1 is last, so temp_y stays 3.2 and the band is 4.0
                    // tall rather than 4.8.
                    temp_y += 0.8;

                    // if RTL language
                    if (Internationalization.RightToLeft == 1)
                        temp_x = 14.2;
                    else
                        temp_x = 0.5;
                }
                else
                    // if RTL language
                    if (Internationalization.RightToLeft == 1)
                        temp_x -= 4.8;
                    else
                        temp_x += 4.8;
                }

                // The band height follows the last filter row. With no filters temp_y stays 3.2,
                // giving 4.0. Three filters end on row y 4.0, giving 4.8, and each further row
                // adds 0.8.
                reportTitleBand1.ClientRectangle = 
                    new RectangleD(0, 0.4, 19, temp_y + 0.8);
                reportTitleBand1.Page = page1;
                reportTitleBand1.Parent = page1;

                // txtTitle, Image1 and txtCompany joined the band's Components earlier, but they
                // get their Page and Parent only here, after the band's height is final.
                txtTitle.Page = page1;
                txtTitle.Parent = reportTitleBand1;

                Image1.Page = page1;
                Image1.Parent = reportTitleBand1;

                txtCompany.Page = page1;
                txtCompany.Parent = reportTitleBand1;

                // Create Chart
                StiChart Chart1 = new StiChart();

                //
                // Chart1
                //

                Chart1 = new StiChart();
                // The chart starts 1 cm below the last filter row and is 11.6 cm tall. With no
                // filters it spans y 4.2 to 15.8; with three filters it spans y 5.0 to 16.6.
                Chart1.ClientRectangle           = new RectangleD(0, 
                    (temp_y + 1), 19, 11.6);
                // The data source name equals the report's Name, the same prefix used in every
                // series column and expression below.
                Chart1.DataSourceName            = SysDic.Reports[i].Name;
                Chart1.Name                      = "Chart1";
                Chart1.Border = new StiBorder(
                    StiBorderSides.None, 
                    Color.Black, 
                    1.0, 
                    StiPenStyle.Solid, 
                    false, 
                    4, 
                    new StiSolidBrush(Color.Black));
                // Color.FromArgb takes alpha first, so 255 in all four places gives opaque white.
                Chart1.Brush = new StiSolidBrush(
                    Color.FromArgb(((Byte)(255)), 
                    ((Byte)(255)),
                    ((Byte)(255)),
                    ((Byte)(255))));
                    
                // Chart Definition
                if (SysDic.Reports[i].MyHistogram.Type == "Spline")
                {
                    // Chosen only when MyHistogram.Type equals Spline exactly; the comparison is
                    // ordinal and case-sensitive. Any other value, including lower-case spline or
                    // null, builds a scatter area instead. The series loop tests the same string
                    // and casts Chart1.Area to the matching area type, so if one test changes they
                    // must all change, or the cast throws.
                    StiSplineArea Area1 = new StiSplineArea();
                    // The brown used throughout is FromArgb(255, 95, 72, 29): opaque, with red 95,
                    // green 72 and blue 29.
                    Area1.BorderColor = Color.FromArgb(
                        ((Byte)(255)),
                        ((Byte)(95)),
                        ((Byte)(72)),
                        ((Byte)(29)));
                    // Gradient from opaque white to the pale yellow (255, 255, 219), with 90 as
                    // the angle argument.
                    Area1.Brush      = new StiGradientBrush(
                        Color.FromArgb(((Byte)(255)), 
                        ((Byte)(255)),  ((Byte)(255)), ((Byte)(255))), 
                        Color.FromArgb(((Byte)(255)), 
                        ((Byte)(255)), ((Byte)(255)), ((Byte)(219))), 90);
                    // The main horizontal grid lines use the brown at alpha 100 with dotted pens
                    // and pass true. The second color and pen style, passed next, are paired with
                    // false.
                    Area1.GridLinesHor = new StiGridLinesHor(
                        Color.FromArgb(((Byte)(100)), 
                        ((Byte)(95)), ((Byte)(72)), ((Byte)(29))), 
                        StiPenStyle.Dot, 
                        true, Color.FromArgb(((Byte)(100)), 
                        ((Byte)(95)), ((Byte)(72)), ((Byte)(29))), 
                        StiPenStyle.Dot, false, 0);
                    // The right-side horizontal grid lines get their own silver and gainsboro
                    // colors, but pass false where the main grid passes true.
                    Area1.GridLinesHorRight = new StiGridLinesHor(
                        Color.Silver, 
                        StiPenStyle.Dot, 
                        false, 
                        Color.Gainsboro, 
                        StiPenStyle.Dot, 
                        false, 
                        0);
                    Area1.GridLinesVert = new StiGridLinesVert(
                        Color.FromArgb(((Byte)(100)), 
                        ((Byte)(95)), 
                        ((Byte)(72)), 
                        ((Byte)(29))), 
                        StiPenStyle.Dot, 
                        true, 
                        Color.FromArgb(((Byte)(100)),
                        ((Byte)(95)), 
                        ((Byte)(72)), 
                        ((Byte)(29))), 
                        StiPenStyle.Dot, 
                        false, 
                        0);
                    // Interlacing stripes use alpha 10 out of 255, so the alternating fill is
                    // almost transparent.
                    Area1.InterlacingHor = new StiInterlacingHor(
                        new StiSolidBrush(Color.FromArgb(((Byte)(10)), 
                        ((Byte)(145)), 
                        ((Byte)(122)), 
                        ((Byte)(79)))), 
                        true);
                    Area1.InterlacingVert = new StiInterlacingVert(
                        new StiSolidBrush(Color.FromArgb(((Byte)(10)), 
                        ((Byte)(145)),((Byte)(122)), ((Byte)(79)))), 
                        true);
                    // The bottom axis title is MyHistogram.XLabel. StiAxisRange(true, 0, 0) turns
                    // on the automatic range, so the two zero bounds are not used as limits.
                    Area1.XAxis = new StiXBottomAxis(
                        new StiAxisLabels("", "", "", 0, 
                        new Font("Tahoma", 8F), 
                        true, 
                        StiLabelsPlacement.OneLine,
                        Color.FromArgb(((Byte)(255)), 
                        ((Byte)(95)), 
                        ((Byte)(72)), 
                        ((Byte)(29))),
                        0F, 
                        StiMarkerAlignment.Center), 
                        new StiAxisRange(true, 0, 0),
                        new StiAxisTitle(new Font("Tahoma", 
                        12F, 
                        FontStyle.Bold), 
                        SysDic.Reports[i].MyHistogram.XLabel, 
                        Color.FromArgb(((Byte)(255)),
                        ((Byte)(95)), 
                        ((Byte)(72)),
                        ((Byte)(29))), 
                        true, 
                        StringAlignment.Center), 
                        new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                        StiArrowStyle.None, 
                        StiPenStyle.Solid, 
                        Color.FromArgb(((Byte)(255)), 
                        ((Byte)(95)), 
                        ((Byte)(72)), 
                        ((Byte)(29))), 1F, true, 0, true,
                        StiShowXAxis.Both);
                    // The top axis repeats the bottom axis settings with three differences: an
                    // empty title, no StiShowXAxis argument, and false where the bottom axis
                    // passes true after 1F.
                    Area1.XTopAxis = new StiXTopAxis(
                        new StiAxisLabels("", "", "", 0, 
                        new Font("Tahoma", 8F), 
                        true, 
                        StiLabelsPlacement.OneLine, 
                        Color.FromArgb(((Byte)(255)),
                        ((Byte)(95)), ((Byte)(72)), ((Byte)(29))), 
                        0F, StiMarkerAlignment.Center), 
                        new StiAxisRange(true, 0, 0), 
                        new StiAxisTitle(new Font("Tahoma", 
                        12F, FontStyle.Bold), "", 
                        Color.FromArgb(((Byte)(255)), 
                        ((Byte)(95)), 
                        ((Byte)(72)), 
                        ((Byte)(29))), 
                        true,
                        StringAlignment.Center), 
                        new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                        StiArrowStyle.None, 
                        StiPenStyle.Solid, 
                        Color.FromArgb(((Byte)(255)),
                        ((Byte)(95)), ((Byte)(72)), ((Byte)(29))),
                        1F, 
                        false, 
                        0, 
                        true);
                    // The left axis starts with an empty title. The series loop replaces this
                    // whole axis once for each Y value to set the combined title, so any setting
                    // changed here must also change in that replacement.
                    Area1.YAxis      = new StiYLeftAxis(new StiAxisLabels("", 
                        "", "", 0, new Font("Tahoma", 8F), true,
                        StiLabelsPlacement.OneLine,
                        Color.FromArgb(((Byte)(255)), ((Byte)(95)),
                        ((Byte)(72)), ((Byte)(29))),0F, 
                        StiMarkerAlignment.Center), 
                        new StiAxisRange(true, 0, 0),
                        new StiAxisTitle(new Font("Tahoma", 
                        12F, FontStyle.Bold), "", 
                        Color.FromArgb(((Byte)(255)),((Byte)(95)), 
                        ((Byte)(72)), ((Byte)(29))), 
                        true, 
                        StringAlignment.Center), 
                        new StiAxisTicks(true, 
                        5F, 
                        false, 
                        2F, 
                        4, 
                        0), 
                        StiArrowStyle.None, 
                        StiPenStyle.Solid, 
                        Color.FromArgb(((Byte)(255)),((Byte)(95)), ((Byte)(72)), ((Byte)(29))), 
                        1F, 
                        true, 
                        0, 
                        true,
                        StiShowYAxis.Both);
                    // The right axis matches the top axis: empty title, and false after 1F.
                    Area1.YRightAxis = new StiYRightAxis(new StiAxisLabels("", "", 
                        "", 0, new Font("Tahoma", 8F), true, 
                        StiLabelsPlacement.OneLine,
                        Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                        ((Byte)(72)), ((Byte)(29))),  0F, 
                        StiMarkerAlignment.Center),   new StiAxisRange(true, 0, 0),  
                        new StiAxisTitle(new Font("Tahoma",  12F, FontStyle.Bold),  
                        "", Color.FromArgb(((Byte)(255)), ((Byte)(95)), ((Byte)(72)), ((Byte)(29))),  true, 
                        StringAlignment.Center),   new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                        StiArrowStyle.None, 
                        StiPenStyle.Solid, 
                        Color.FromArgb(((Byte)(255)), ((Byte)(95)), ((Byte)(72)), ((Byte)(29))),  1F, 
                        false,  
                        0,  
                        true);
                    // Chart and area are linked in both directions: the area is assigned to the
                    // chart, and the chart to the area.
                    Chart1.Area                                   = Area1;
                    Area1.Chart                                   = Chart1;
                    // Chart-level labels in the brown and wheat scheme. Whether they end up in the
                    // template depends on ShowLabels and on the number of Y values.
                    StiInsideEndAxisLabels SeriesLabelsMark0 = 
                        new StiInsideEndAxisLabels();
                    SeriesLabelsMark0.BorderColor                 = 
                        Color.FromArgb(((Byte)(255)),((Byte)(95)), ((Byte)(72)), ((Byte)(29)));
                    SeriesLabelsMark0.LabelColor                  = 
                        Color.FromArgb(((Byte)(255)),((Byte)(95)), ((Byte)(72)), ((Byte)(29)));
                    SeriesLabelsMark0.MarkerSize                  = new System.Drawing.Size(8, 6);
                    SeriesLabelsMark0.Brush                       = new StiSolidBrush(Color.Wheat);
                    SeriesLabelsMark0.Font                        = new Font("Arial", 7);
                    SeriesLabelsMark0.ValueType                   = StiSeriesLabelsValueType.ValueArgument;
                    SeriesLabelsMark0.LegendValueType                   = StiSeriesLabelsValueType.ValueArgument;
                    // These chart-level labels are attached only when ShowLabels is set. The
                    // series loop below then replaces Chart1.SeriesLabels once for every Y value.
                    if (SysDic.Reports[i].MyHistogram.ShowLabels)
                    {
                        // With ShowLabels set and an empty YValues list, these wheat labels are
                        // the ones saved, because no series iteration replaces them. With
                        // ShowLabels clear, the chart's SeriesLabels stay as the new StiChart had
                        // them.
                        SeriesLabelsMark0.Chart  = Chart1;
                        Chart1.SeriesLabels      = SeriesLabelsMark0;
                    }
                }
                else
                {
                    // Scatter branch. The area settings repeat the spline branch value for value,
                    // and only the area type differs. That type decides that the series loop adds
                    // StiScatterSeries.
                    StiScatterArea Area1 = new StiScatterArea();
                    Area1.BorderColor = Color.FromArgb(
                        ((Byte)(255)), 
                        ((Byte)(95)), 
                        ((Byte)(72)), 
                        ((Byte)(29)));
                    Area1.Brush      = new StiGradientBrush(Color.FromArgb(
                        ((Byte)(255)), ((Byte)(255)), 
                        ((Byte)(255)), 
                        ((Byte)(255))), 
                        Color.FromArgb(((Byte)(255)), 
                        ((Byte)(255)), 
                        ((Byte)(255)), 
                        ((Byte)(219))), 90);
                    Area1.GridLinesHor = new StiGridLinesHor(Color.FromArgb(((Byte)(100)), 
                        ((Byte)(95)), 
                        ((Byte)(72)), 
                        ((Byte)(29))), StiPenStyle.Dot, 
                        true, 
                        Color.FromArgb(((Byte)(100)),((Byte)(95)), 
                        ((Byte)(72)), ((Byte)(29))), 
                        StiPenStyle.Dot, 
                        false, 
                        0);
                    Area1.GridLinesHorRight = new StiGridLinesHor(Color.Silver, 
                        StiPenStyle.Dot, 
                        false, 
                        Color.Gainsboro, 
                        StiPenStyle.Dot,  
                        false, 
                        0);
                    Area1.GridLinesVert = new StiGridLinesVert(
                        Color.FromArgb(((Byte)(100)),((Byte)(95)), 
                        ((Byte)(72)), ((Byte)(29))), 
                        StiPenStyle.Dot, 
                        true, 
                        Color.FromArgb(((Byte)(100)),((Byte)(95)), 
                        ((Byte)(72)), ((Byte)(29))), 
                        StiPenStyle.Dot, 
                        false, 
                        0);
                    Area1.InterlacingHor = new StiInterlacingHor(
                        new StiSolidBrush(Color.FromArgb(((Byte)(10)), 
                        ((Byte)(145)),  ((Byte)(122)), 
                        ((Byte)(79)))), 
                        true);
                    Area1.InterlacingVert = new StiInterlacingVert(
                        new StiSolidBrush(Color.FromArgb(((Byte)(10)), 
                        ((Byte)(145)),  
                        ((Byte)(122)), ((Byte)(79)))), true);
                    // XLabel also titles the bottom axis of the scatter area.
                    Area1.XAxis = new StiXBottomAxis(
                        new StiAxisLabels("", "", "", 0, 
                        new Font("Tahoma", 8F), 
                        true, 
                        StiLabelsPlacement.OneLine, 
                        Color.FromArgb(((Byte)(255)), 
                        ((Byte)(95)),((Byte)(72)), ((Byte)(29))),  
                        0F, 
                        StiMarkerAlignment.Center), 
                        new StiAxisRange(true, 0, 0), 
                        new StiAxisTitle(new Font("Tahoma", 
                        12F, 
                        FontStyle.Bold), 
                        SysDic.Reports[i].MyHistogram.XLabel, 
                        Color.FromArgb(((Byte)(255)), 
                        ((Byte)(95)), 
                        ((Byte)(72)), 
                        ((Byte)(29))),  
                        true, 
                        StringAlignment.Center), 
                        new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                        StiArrowStyle.None, 
                        StiPenStyle.Solid, 
                        Color.FromArgb(((Byte)(255)), ((Byte)(95)),((Byte)(72)), ((Byte)(29))), 
                        1F, 
                        true, 
                        0, 
                        true,
                        StiShowXAxis.Both);
                    Area1.XTopAxis = new StiXTopAxis(new StiAxisLabels("", "", "", 0, 
                        new Font("Tahoma", 8F),  
                        true, 
                        StiLabelsPlacement.OneLine, 
                        Color.FromArgb(((Byte)(255)), ((Byte)(95)), ((Byte)(72)), ((Byte)(29))), 
                        0F, 
                        StiMarkerAlignment.Center),  
                        new StiAxisRange(true, 0, 0), 
                        new StiAxisTitle(new Font("Tahoma", 12F, FontStyle.Bold), 
                        "", 
                        Color.FromArgb(((Byte)(255)),((Byte)(95)), ((Byte)(72)), ((Byte)(29))),  
                        true,  
                        StringAlignment.Center), 
                        new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                        StiArrowStyle.None, 
                        StiPenStyle.Solid, 
                        Color.FromArgb(((Byte)(255)),((Byte)(95)), ((Byte)(72)), ((Byte)(29))),   
                        1F, 
                        false, 
                        0, 
                        true);
                    Area1.YAxis      = new StiYLeftAxis(new StiAxisLabels("", 
                        "", "", 0, new Font("Tahoma", 8F), 
                        true,  
                        StiLabelsPlacement.OneLine,  
                        Color.FromArgb(((Byte)(255)), ((Byte)(95)), ((Byte)(72)), ((Byte)(29))),   
                        0F, 
                        StiMarkerAlignment.Center), 
                        new StiAxisRange(true, 0, 0), 
                        new StiAxisTitle(new Font("Tahoma", 12F, FontStyle.Bold),  "",  
                        Color.FromArgb(((Byte)(255)), ((Byte)(95)),  
                        ((Byte)(72)),  ((Byte)(29))),  true,  StringAlignment.Center), 
                        new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                        StiArrowStyle.None, 
                        StiPenStyle.Solid, 
                        Color.FromArgb(((Byte)(255)), ((Byte)(95)),((Byte)(72)), ((Byte)(29))), 
                        1F, 
                        true, 
                        0, 
                        true,
                        StiShowYAxis.Both);
                    Area1.YRightAxis = new StiYRightAxis(new StiAxisLabels("", "", 
                        "", 0, new Font("Tahoma", 8F), true,  
                        StiLabelsPlacement.OneLine,  
                        Color.FromArgb(((Byte)(255)),((Byte)(95)), ((Byte)(72)), ((Byte)(29))),  
                        0F, StiMarkerAlignment.Center),  
                        new StiAxisRange(true, 0, 0), new StiAxisTitle(new Font("Tahoma", 
                        12F, FontStyle.Bold), "",  
                        Color.FromArgb(((Byte)(255)), ((Byte)(95)), ((Byte)(72)), ((Byte)(29))),   
                        true,  StringAlignment.Center), 
                        new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                        StiArrowStyle.None, 
                        StiPenStyle.Solid, 
                        Color.FromArgb(((Byte)(255)),((Byte)(95)), ((Byte)(72)), ((Byte)(29))), 
                        1F, 
                        false,  
                        0, 
                        true);
                    Chart1.Area                                   = Area1;
                    Area1.Chart                                   = Chart1;
                    // The scatter branch builds the same wheat-on-brown chart-level labels, under
                    // the same ShowLabels rule.
                    StiInsideEndAxisLabels SeriesLabelsMark0 = 
                        new StiInsideEndAxisLabels();
                    SeriesLabelsMark0.BorderColor                 = 
                        Color.FromArgb(((Byte)(255)), ((Byte)(95)), ((Byte)(72)), ((Byte)(29)));
                    SeriesLabelsMark0.LabelColor                  = 
                        Color.FromArgb(((Byte)(255)), ((Byte)(95)), ((Byte)(72)), ((Byte)(29)));
                    SeriesLabelsMark0.MarkerSize                  = 
                        new System.Drawing.Size(8, 6);
                    SeriesLabelsMark0.Brush                       = 
                        new StiSolidBrush(Color.Wheat);
                    SeriesLabelsMark0.Font                        = 
                        new Font("Arial", 7);
                    SeriesLabelsMark0.ValueType                   = 
                        StiSeriesLabelsValueType.ValueArgument;
                    SeriesLabelsMark0.LegendValueType                   = 
                        StiSeriesLabelsValueType.ValueArgument;
                    // Same rule as the spline branch: the labels are attached only when ShowLabels
                    // is set, and then each series added below replaces them.
                    if (SysDic.Reports[i].MyHistogram.ShowLabels)
                    {
                        SeriesLabelsMark0.Chart  = Chart1;
                        Chart1.SeriesLabels      = SeriesLabelsMark0;
                    }
                }

                //
                // Legend1
                //
                StiLegend Legend1 = new StiLegend();
                // The legend uses the brown scheme. Each series passes its Title, taken from its
                // YLabel, for the legend entry.
                Legend1.BorderColor                   = 
                    Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                    ((Byte)(72)), ((Byte)(29)));
                Legend1.LabelsColor                   = 
                    Color.FromArgb(((Byte)(255)), 
                    ((Byte)(95)), ((Byte)(72)), ((Byte)(29)));
                Legend1.MarkerSize                    = new System.Drawing.Size(10, 10);
                Legend1.TitleColor                    = 
                    Color.FromArgb(((Byte)(255)), ((Byte)(95)), ((Byte)(72)), ((Byte)(29)));
                // Vertical gradient from opaque white to the cream color (255, 242, 199).
                Legend1.Brush                         = new StiGradientBrush(
                    Color.FromArgb(((Byte)(255)), 
                    ((Byte)(255)), 
                    ((Byte)(255)), 
                    ((Byte)(255))), 
                    Color.FromArgb(((Byte)(255)), 
                    ((Byte)(255)), 
                    ((Byte)(242)), 
                    ((Byte)(199))), 90);
                Legend1.Font                          = new Font("Arial", 8F);
                Legend1.TitleFont                     = new Font("Arial", 14F, FontStyle.Bold);
                // Legend and chart are linked in both directions, like the area.
                Chart1.Legend                         = Legend1;
                Legend1.Chart                         = Chart1;

                // Collects the Y labels joined by " / ". After each series, the left axis is
                // rebuilt with the text gathered so far, so only the last rebuild stays: YLabels
                // Income and Cost give Income first, then Income / Cost.
                string text = "";

                //
                // Chart Series
                //
                int color = 255;

                // Adds one series for each entry in YValues. All series share the X column
                // MyHistogram.XAxis, and each reads its own Y column. With an empty list no series
                // is added, and the left axis keeps the empty title set above.
                for (j = 0; j < SysDic.Reports[i].MyHistogram.YValues.Count; j++)
                {
                    if (SysDic.Reports[i].MyHistogram.Type == "Spline")
                    {
                        StiSplineSeries Series1 =
                            new StiSplineSeries();

                        // Columns are written as ReportName.Column: report Sales with XAxis Month
                        // gives Sales.Month. The argument expression wraps the same text in
                        // braces, {Sales.Month}.
                        Series1.ArgumentDataColumn = SysDic.Reports[i].Name + "." + 
                            SysDic.Reports[i].MyHistogram.XAxis;

                        Series1.Argument = new StiArgumentExpression(
                            "{" + 
                            SysDic.Reports[i].Name + "." 
                            + SysDic.Reports[i].MyHistogram.XAxis + "}");

                        // The value uses the same scheme with this entry's YAxis column, for
                        // example Sales.Amount and {Sales.Amount}.
                        Series1.ValueDataColumn = SysDic.Reports[i].Name + "." + 
                            SysDic.Reports[i].MyHistogram.YValues[j].YAxis;

                        Series1.Value = "{" + 
                            SysDic.Reports[i].Name + "." + 
                            SysDic.Reports[i].MyHistogram.YValues[j].YAxis + "}";

                        Series1.ShowShadow = true;
                        // The series title is the entry's YLabel, the same text appended to the
                        // axis title after this branch.
                        Series1.Title = new StiTitleExpression(
                            SysDic.Reports[i].MyHistogram.YValues[j].YLabel);

                        // Per-series labels are black on white. They are built for every entry
                        // even when ShowLabels is false, and in that case the chart never receives
                        // them.
                        StiInsideEndAxisLabels SeriesLabelsMark0 = 
                            new StiInsideEndAxisLabels();
                        SeriesLabelsMark0.BorderColor                 = Color.Black;
                        SeriesLabelsMark0.LabelColor                  = Color.Black;
                        SeriesLabelsMark0.MarkerSize                  = new System.Drawing.Size(8, 6);
                        SeriesLabelsMark0.Brush                       = new StiSolidBrush(Color.White);
                        SeriesLabelsMark0.ValueType                   = StiSeriesLabelsValueType.ValueArgument;
                        SeriesLabelsMark0.LegendValueType                   = StiSeriesLabelsValueType.ValueArgument;
                        SeriesLabelsMark0.Font                        = new Font("Arial", 7);
                        // With ShowLabels set, assigning these labels replaces the chart's
                        // labels each time, so the settings set by the last series are the ones
                        // the chart keeps.
                        if (SysDic.Reports[i].MyHistogram.ShowLabels)
                        {
                            SeriesLabelsMark0.Chart                   = Chart1;
                            Chart1.SeriesLabels                       = SeriesLabelsMark0;
                        }
                        // Adding each series as it is built keeps the order of Chart1.Series the
                        // same as the order of YValues.
                        Series1.Chart                                 = Chart1;
                        Chart1.Series.Add(Series1);
                    }
                    else
                    {
                        // Scatter counterpart, binding its argument and value columns exactly as
                        // the spline series above does.
                        StiScatterSeries Series1 =
                            new StiScatterSeries();

                        Series1.ArgumentDataColumn = SysDic.Reports[i].Name + "." + 
                            SysDic.Reports[i].MyHistogram.XAxis;

                        Series1.Argument = new StiArgumentExpression(
                            "{" + 
                            SysDic.Reports[i].Name + "." + 
                            SysDic.Reports[i].MyHistogram.XAxis + "}");

                        Series1.ValueDataColumn = SysDic.Reports[i].Name + "." + 
                            SysDic.Reports[i].MyHistogram.YValues[j].YAxis;

                        Series1.Value = "{" + 
                            SysDic.Reports[i].Name + "." + 
                            SysDic.Reports[i].MyHistogram.YValues[j].YAxis + "}";

                        Series1.ShowShadow = true;
                        Series1.Title = new StiTitleExpression(
                            SysDic.Reports[i].MyHistogram.YValues[j].YLabel);

                        StiInsideEndAxisLabels SeriesLabelsMark0 = 
                            new StiInsideEndAxisLabels();
                        SeriesLabelsMark0.BorderColor                 = Color.Black;
                        SeriesLabelsMark0.LabelColor                  = Color.Black;
                        SeriesLabelsMark0.MarkerSize                  = 
                            new System.Drawing.Size(8, 6);
                        SeriesLabelsMark0.Brush                       = 
                            new StiSolidBrush(Color.White);
                        SeriesLabelsMark0.ValueType                   = 
                            StiSeriesLabelsValueType.ValueArgument;
                        SeriesLabelsMark0.LegendValueType                   = 
                            StiSeriesLabelsValueType.ValueArgument;
                        SeriesLabelsMark0.Font                        = new Font("Arial", 7);
                        if (SysDic.Reports[i].MyHistogram.ShowLabels)
                        {
                            SeriesLabelsMark0.Chart                   = Chart1;
                            Chart1.SeriesLabels                       = SeriesLabelsMark0;
                        }
                        // Like the spline series, each scatter series is linked to the chart
                        // before it is added to Chart1.Series.
                        Series1.Chart                                 = Chart1;
                        Chart1.Series.Add(Series1);
                    }
                    // if it is not the first Value
                    if (j != 0)
                        text += " / ";
                    
                    // Just Labels
                    text += SysDic.Reports[i].MyHistogram.YValues[j].YLabel;

                    // Axis
                    if (SysDic.Reports[i].MyHistogram.Type == "Spline")
                        ((StiSplineArea)Chart1.Area).YAxis = new StiYLeftAxis(
                        new StiAxisLabels("", "", "", 0, 
                        new Font("Tahoma", 8F), 
                        true, 
                        StiLabelsPlacement.OneLine, 
                        Color.FromArgb(((Byte)(255)),((Byte)(95)), 
                        ((Byte)(72)), ((Byte)(29))), 
                        0F, 
                        StiMarkerAlignment.Center), 
                        new StiAxisRange(true, 0, 0), 
                        new StiAxisTitle(new System.Drawing.Font("Tahoma", 
                        12F, 
                        FontStyle.Bold),
                        text,
                        Color.FromArgb(((Byte)(255)), 
                        ((Byte)(95)), 
                        ((Byte)(72)), 
                        ((Byte)(29))), 
                        true, 
                        StringAlignment.Center),
                        new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                        StiArrowStyle.None, 
                        StiPenStyle.Solid, 
                        Color.FromArgb(((Byte)(255)),((Byte)(95)), 
                        ((Byte)(72)), ((Byte)(29))), 
                        1F, true, 0, true,
                        StiShowYAxis.Both);
                    else
                        ((StiScatterArea)Chart1.Area).YAxis = new StiYLeftAxis(
                        new StiAxisLabels("", "", "", 0, 
                        new Font("Tahoma", 8F), 
                        true, 
                        StiLabelsPlacement.OneLine, 
                        Color.FromArgb(((Byte)(255)), 
                        ((Byte)(95)), 
                        ((Byte)(72)), 
                        ((Byte)(29))), 
                        0F, 
                        StiMarkerAlignment.Center), 
                        new StiAxisRange(true, 0, 0), 
                        new StiAxisTitle(new System.Drawing.Font("Tahoma", 
                        12F,FontStyle.Bold),
                        text,
                        Color.FromArgb(((Byte)(255)), 
                        ((Byte)(95)), 
                        ((Byte)(72)), 
                        ((Byte)(29))), 
                        true, 
                        StringAlignment.Center),
                        new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                        StiArrowStyle.None, 
                        StiPenStyle.Solid, 
                        Color.FromArgb(((Byte)(255)), 
                        ((Byte)(95)), 
                        ((Byte)(72)), 
                        ((Byte)(29))), 
                        1F, 
                        true, 
                        0, 
                        true,
                        StiShowYAxis.Both);
                    color -= 10;
                }

                // The chart gets StiStyle01 and a title with empty text, docked at the top.
                Chart1.Style = new StiStyle01();
                Chart1.Title = new StiChartTitle(
                    new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold),
                    "",
                    new StiSolidBrush(Color.FromArgb(((System.Byte)(255)),
                    ((System.Byte)(95)), ((System.Byte)(72)), ((System.Byte)(29)))),
                    true,
                    StringAlignment.Center,
                    StiChartTitleDock.Top,
                    2,
                    false);

                // The chart is a direct child of the page rather than of a band, so it is placed
                // by the page coordinates computed from the filter rows.
                Chart1.Page                      = page1;
                Chart1.Parent                    = page1;
                page1.Components.Add(Chart1);

                // Margins of 1 cm on each side leave the 19 by 27.7 cm area that the widths above
                // and the footer position assume.
                page1.ExcelSheetValue = null;
                page1.Margins = new StiMargins(1.0,1.0,1.0,1.0);
                page1.ReportUnit = new StiCentimetersUnit();
                //
                // Report Settings
                //

                StiPrinterSettings printerSettings1 = new StiPrinterSettings();
                // Defines a style named Odd with a PapayaWhip fill, black Tahoma 8 text and no
                // border sides drawn.
                StiStyle Odd = new StiStyle();


                Odd.Name = "Odd";
                Odd.Border = new StiBorder(StiBorderSides.None, 
                    System.Drawing.Color.Black, 
                    1, 
                    StiPenStyle.Solid, 
                    false, 
                    4, 
                    new StiSolidBrush(System.Drawing.Color.Black));
                Odd.Brush = new StiSolidBrush(System.Drawing.Color.PapayaWhip);
                Odd.Font = new System.Drawing.Font("Tahoma", 8F);
                Odd.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);

                // The report gets a new StiPrinterSettings.
                report.PrinterSettings = printerSettings1;
                page1.Page = page1;
                // Clearing removes the default page taken at the start, so the saved report holds
                // exactly one page, page1.
                report.Pages.Clear();
                report.Pages.AddRange(new StiPage[] {
            page1});

                // Styles are replaced the same way, leaving Odd as the only style. The save then
                // follows the executor rule used for the logo: with report Sales, the file is
                // Path\Shop\Shop\bin\Debug\Sales_Histogram.mrt for the two solution executors and
                // Path\Sales_Histogram.mrt otherwise.
                report.Styles.Clear();
                report.Styles.AddRange(new StiStyle[] {
            Odd});

                // Save report
                if ( SysDic.Executor == "Vs2005SolutionGeneration" || 
                    SysDic.Executor == "Vs2003SolutionGeneration")
                    report.Save( SysDic.Path + @"\" + SysDic.ProjectName + @"\" + 
                        SysDic.ProjectName + @"\bin\Debug\" + 
                        SysDic.Reports[i].Name + "_Histogram.mrt");
                else
                    report.Save( 
                        SysDic.Path + @"\" +  SysDic.Reports[i].Name + "_Histogram.mrt");
            }
        }
        /// <summary>
        /// Generates the same templates as Run inside a try block. On success it returns
        /// exeWorkspace.OutputCode. Any exception ends the loop at the failing report, leaves files
        /// already saved in place, and returns a three-element list instead of the workspace
        /// output.
        /// </summary>
        public ArrayList RunExe()
        {
            // Created before the try, so the success path can return its OutputCode after the
            // loop.
            EXEWorkSpace exeWorkspace = new EXEWorkSpace();

            try
            {
                // The counters and the Title value play the same roles as in Run: j serves the
                // filter loop and then the Y-value loop of each report.
                int i = 0, j = 0;
                string Title = "Test";

                // For each Graphical Report
                for (i = 0;i < SysDic.Reports.Count;i++)
                    if (SysDic.Reports[i].IsHistogram)
                    {
                        Title = SysDic.Reports[i].DisplayName;

                        // Create a new report
                        StiReport report   = new StiReport();
                        // As in Run, this default page is replaced just below and removed by
                        // Pages.Clear before saving.
                        StiPage  page1     = report.Pages[0];

                        report.NeedsCompiling              = false;
                        report.ReferencedAssemblies        = new string[]
                    { 
                        "System.Dll",
                        "System.Drawing.Dll",
                        "System.Windows.Forms.Dll",
                        "System.Data.Dll",
                        "System.Xml.Dll",
                        "Stimulsoft.Base.Dll",
                        "Stimulsoft.Controls.Dll",
                        "Stimulsoft.Report.Dll"
                    };
                        report.ReportAlias                 = SysDic.Reports[i].Name + "_Histogram";
                        report.ReportName                  = SysDic.Reports[i].Name + "_Histogram";
                        report.ReportUnit                  = StiReportUnitType.Centimeters;
                        report.ScriptLanguage              = StiReportLanguageType.CS;

                        // The page is again A4 portrait at 21 by 29.7 cm, sized for the 1 cm
                        // margins set near the end.
                        page1 = new StiPage();
                        page1.Name = "Page1";
                        page1.PageHeight = 29.7;
                        page1.PageWidth  = 21;
                        page1.Border = new StiBorder(
                            StiBorderSides.None, 
                            Color.Black, 
                            2.0, 
                            StiPenStyle.Solid, 
                            false, 
                            4, 
                            new StiSolidBrush(Color.Black));
                        page1.Brush = new StiSolidBrush(Color.Transparent);

                        StiPageFooterBand pageFooterBand1 = new StiPageFooterBand();
                        pageFooterBand1.ClientRectangle = new RectangleD(0, 26.9, 19, 0.8);
                        pageFooterBand1.Name = "PageFooterBand1";
                        pageFooterBand1.Restrictions = StiRestrictions.All;
                        pageFooterBand1.Border = new StiBorder(
                            StiBorderSides.None, 
                            Color.Black, 
                            1.0, 
                            StiPenStyle.Solid, 
                            false, 
                            4, 
                            new StiSolidBrush(Color.Black));
                        pageFooterBand1.Brush = new StiSolidBrush(Color.Transparent);

                        StiText txtDate = new StiText();
                        txtDate.ClientRectangle = new RectangleD(0, 0, 4.6, 0.8);
                        txtDate.LinesOfUnderline = StiPenStyle.None;
                        txtDate.Name = "txtDate";
                        txtDate.Restrictions = StiRestrictions.All;
                        // Same footer expression as in Run: {Today} is evaluated when the template
                        // is rendered, not when this method runs.
                        txtDate.Text = "Dalroren - {Today}";
                        txtDate.Type = StiSystemTextType.Expression;
                        txtDate.VertAlignment = StiVertAlignment.Center;
                        txtDate.Border = new StiBorder(
                            StiBorderSides.None, 
                            Color.Black, 
                            1.0, 
                            StiPenStyle.Solid, 
                            false, 
                            4, 
                            new StiSolidBrush(Color.Black));
                        txtDate.Brush = new StiSolidBrush(Color.Transparent);
                        txtDate.Font = new Font(
                            "Tahoma", 
                            14F, 
                            FontStyle.Bold);
                        txtDate.Margins = new StiMargins(0, 0, 0, 0);
                        txtDate.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                        txtDate.TextFormat = new StiGeneralFormatService();
                        txtDate.TextOptions = new StiTextOptions(
                            false, 
                            false, 
                            false, 
                            0, 
                            HotkeyPrefix.None, 
                            StringTrimming.None);

                        StiText txtPage = new StiText();
                        txtPage.ClientRectangle = new RectangleD(6.8, 0, 12.2, 0.8);
                        txtPage.HorAlignment = StiTextHorAlignment.Right;
                        txtPage.LinesOfUnderline = StiPenStyle.None;
                        txtPage.Name = "txtPage";
                        txtPage.Restrictions = StiRestrictions.All;
                        txtPage.Text = "{PageNofM}";
                        txtPage.VertAlignment = StiVertAlignment.Center;
                        txtPage.Border = new StiBorder(
                            StiBorderSides.None,
                            Color.Black, 
                            1.0, 
                            StiPenStyle.Solid, 
                            false, 
                            4, 
                            new StiSolidBrush(Color.Black));
                        txtPage.Brush = new StiSolidBrush(Color.Transparent);
                        txtPage.Font = new Font(
                            "Tahoma", 
                            14F,
                            FontStyle.Bold);
                        txtPage.Margins = new StiMargins(0, 0, 0, 0);
                        txtPage.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                        txtPage.TextFormat = new StiGeneralFormatService();
                        txtPage.TextOptions = new StiTextOptions(
                            false, 
                            false,
                            false,
                            0,
                            HotkeyPrefix.None,
                            StringTrimming.None);

                        StiHorizontalLinePrimitive HorizontalLine1 = new StiHorizontalLinePrimitive();
                        HorizontalLine1.ClientRectangle = new RectangleD(0, 0, 19, 0.0254);
                        HorizontalLine1.Color = Color.Peru;
                        HorizontalLine1.Name = "HorizontalLine2";
                        HorizontalLine1.Size = 6;

                        HorizontalLine1.Page = page1;
                        pageFooterBand1.Page = page1;
                        pageFooterBand1.Parent = page1;

                        // The right-to-left test compares with 1 exactly, the same test used for
                        // the title band and the filter grid further on.
                        if (Internationalization.RightToLeft == 1)
                        {
                            txtDate.ClientRectangle = new RectangleD(14.2, 0, 4.8, 0.8);
                            txtPage.ClientRectangle = new RectangleD(0, 0, 3.6, 0.8);
                            txtPage.HorAlignment = StiTextHorAlignment.Left;
                            txtDate.HorAlignment = StiTextHorAlignment.Left;
                        }
                        else
                        {
                            txtDate.ClientRectangle = new RectangleD(0, 0, 5.2, 0.8);
                            txtPage.ClientRectangle = new RectangleD(15.4, 0, 3.6, 0.8);
                            txtPage.HorAlignment = StiTextHorAlignment.Right;
                            txtDate.HorAlignment = StiTextHorAlignment.Left;
                        }

                        txtDate.Page = page1;
                        txtDate.Parent = pageFooterBand1;

                        txtPage.Page = page1;
                        txtPage.Parent = pageFooterBand1;

                        pageFooterBand1.Components.AddRange(new StiComponent[] {
            txtDate,
            txtPage});

                        StiReportTitleBand reportTitleBand1 = new StiReportTitleBand();
                        reportTitleBand1.ClientRectangle = new RectangleD(0, 0.4, 19, 2.8);
                        reportTitleBand1.Name = "ReportTitleBand1";
                        reportTitleBand1.Restrictions = StiRestrictions.All;
                        reportTitleBand1.Border = new StiBorder(
                            StiBorderSides.None, 
                            Color.Black, 
                            1.0, 
                            StiPenStyle.Solid, 
                            false, 
                            4, 
                            new StiSolidBrush(Color.Black));
                        reportTitleBand1.Brush = new StiSolidBrush(Color.Transparent);

                        // clear title band
                        reportTitleBand1.Components.Clear();

                        StiText txtTitle = new StiText();
                        txtTitle.ClientRectangle = new RectangleD(5, 1.8, 8, 0.8);
                        txtTitle.HorAlignment = StiTextHorAlignment.Center;
                        txtTitle.LinesOfUnderline = StiPenStyle.None;
                        txtTitle.Name = "txtTitle";
                        txtTitle.Restrictions = StiRestrictions.All;
                        // Title was set from the report's DisplayName at the top of this
                        // iteration.
                        txtTitle.Text = Title;
                        txtTitle.Type = StiSystemTextType.Expression;
                        txtTitle.VertAlignment = StiVertAlignment.Center;
                        txtTitle.Border = new StiBorder(
                            StiBorderSides.None, 
                            Color.Black, 
                            1.0, 
                            StiPenStyle.Solid, 
                            false, 
                            4, 
                            new StiSolidBrush(Color.Black));
                        txtTitle.Brush = new StiEmptyBrush();
                        txtTitle.Font = new Font(
                            "Times New Roman",
                            18F,
                            FontStyle.Bold,
                            GraphicsUnit.Point,
                            ((Byte)(0)));
                        txtTitle.Margins = new StiMargins(0, 0, 0, 0);
                        txtTitle.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                        txtTitle.TextFormat = new StiGeneralFormatService();
                        txtTitle.TextOptions = new StiTextOptions(
                            false, 
                            false, 
                            false, 
                            0, 
                            HotkeyPrefix.None, 
                            StringTrimming.None);
                		
                        reportTitleBand1.Components.Add(txtTitle);

                        // The logo path follows the same executor rule as in Run. A mismatch in
                        // executor name, including a difference in letter case, selects
                        // Path\logo.gif.
                        StiImage Image1 = new StiImage();
                        Image1.ClientRectangle = new RectangleD(0, 0.4, 3, 1.6);
                        // Correct Logo Path
                        if ( SysDic.Executor == "Vs2005SolutionGeneration" || 
                            SysDic.Executor == "Vs2003SolutionGeneration")
                            Image1.File = SysDic.Path + @"\" + SysDic.ProjectName + @"\" + 
                                SysDic.ProjectName + @"\bin\Debug\logo.gif";
                        else
                            Image1.File = SysDic.Path + @"\logo.gif";

                        Image1.Name = "Image1";
                        Image1.Restrictions = StiRestrictions.All;
                        Image1.Border = new StiBorder(
                            StiBorderSides.None, 
                            Color.Black, 
                            1.0, 
                            StiPenStyle.Solid, 
                            false, 
                            4, 
                            new StiSolidBrush(Color.Black));
                        Image1.Brush = new StiSolidBrush(Color.Transparent);
                		
                        reportTitleBand1.Components.Add(Image1);

                        StiText txtCompany = new StiText();
                        txtCompany.ClientRectangle = new RectangleD(12.2, 0.4, 6.8, 0.8);
                        txtCompany.HorAlignment = StiTextHorAlignment.Center;
                        txtCompany.LinesOfUnderline = StiPenStyle.None;
                        txtCompany.Name = "txtCompany";
                        txtCompany.Restrictions = StiRestrictions.All;
                        txtCompany.Text = "Dalroren";
                        txtCompany.Type = StiSystemTextType.Expression;
                        txtCompany.VertAlignment = StiVertAlignment.Center;
                        txtCompany.Border = new StiBorder(
                            StiBorderSides.None, 
                            Color.Black, 
                            1.0, 
                            StiPenStyle.Solid, 
                            false, 
                            4, 
                            new StiSolidBrush(Color.Black));
                        txtCompany.Brush = new StiEmptyBrush();
                        txtCompany.Font = new Font(
                            "Times New Roman",
                            26.25F,
                            FontStyle.Bold,
                            GraphicsUnit.Point,
                            ((Byte)(0)));
                        txtCompany.Margins = new StiMargins(0, 0, 0, 0);
                        txtCompany.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                        txtCompany.TextFormat = new StiGeneralFormatService();
                        txtCompany.TextOptions = new StiTextOptions(
                            false, 
                            false, 
                            false, 
                            0, 
                            HotkeyPrefix.None, 
                            StringTrimming.None);
                		
                        reportTitleBand1.Components.Add(txtCompany);

                        StiHorizontalLinePrimitive HorizontalLine2 = new StiHorizontalLinePrimitive();
                        HorizontalLine2.ClientRectangle = new RectangleD(3, 1.4, 16, 0.0254);
                        HorizontalLine2.Color = Color.Peru;
                        HorizontalLine2.Name = "HorizontalLine1";
                        HorizontalLine2.Restrictions = StiRestrictions.All;
                        HorizontalLine2.Size = 6;
                        HorizontalLine2.Page = page1;
                        HorizontalLine2.Parent = reportTitleBand1;
                        reportTitleBand1.Components.Add(HorizontalLine2);

                        // Same mirroring as in Run: right-to-left moves the logo to 16 to 19 and
                        // the company text to 0.2 to 7.0, and shifts the rule to 0 to 16.
                        if (Internationalization.RightToLeft == 1)
                        {
                            HorizontalLine2.ClientRectangle = new RectangleD(0, 1.4, 16, 0.0254);
                            txtCompany.ClientRectangle = new RectangleD(0.2, 0.4, 6.8, 0.8);
                            Image1.ClientRectangle = new RectangleD(16, 0.4, 3, 1.6);
                        }
                        else
                        {
                            HorizontalLine2.ClientRectangle = new RectangleD(3, 1.4, 16, 0.0254);
                            txtCompany.ClientRectangle = new RectangleD(12.2, 0.4, 6.8, 0.8);
                            Image1.ClientRectangle = new RectangleD(0, 0.4, 3, 1.6);
                        }

                        // The footer and title bands are added here. The chart waits until the
                        // filter rows fix its y position.
                        page1.Components.AddRange(new StiComponent[] {
            pageFooterBand1,
            reportTitleBand1});

                // Starting point of the filter grid: first row at y 3.2, first caption at x 0.5,
                // or 14.2 when the layout is right-to-left.
                double temp_x = 0.5, temp_y = 3.2;

                // if RTL language
                if (Internationalization.RightToLeft == 1)
                    temp_x = 14.2;

                // If the Filters list is null, reading Count throws here. The catch block then
                // returns the error list, and the remaining reports are not processed.
                for (j = 0; j < SysDic.Reports[i].Filters.Count; j++)
                {
                    // One report variable per filter, empty at first, read by the {Parameter}
                    // value box of the same iteration.
                    report.Dictionary.Variables.Add(SysDic.Reports[i].Filters[j].Parameter, "");

                    StiText txtParamX = new StiText();
                    txtParamX.ClientRectangle = new RectangleD(temp_x, temp_y, 4.5, 0.6);

                    // if RTL languae
                    if (Internationalization.RightToLeft == 1)
                        txtParamX.HorAlignment = StiTextHorAlignment.Left;
                    else
                        txtParamX.HorAlignment = StiTextHorAlignment.Right;

                    txtParamX.LinesOfUnderline = StiPenStyle.None;
                    txtParamX.Name = "txtParam" + j;
                    txtParamX.Restrictions = StiRestrictions.All;
                    txtParamX.Text = SysDic.Reports[i].Filters[j].DisplayName;
                    txtParamX.Type = StiSystemTextType.Expression;
                    txtParamX.VertAlignment = StiVertAlignment.Center;
                    txtParamX.Border = new StiBorder(
                        StiBorderSides.None, 
                        Color.Black, 
                        1.0, 
                        StiPenStyle.Solid, 
                        false, 
                        4, 
                        new StiSolidBrush(Color.Black));
                    txtParamX.Brush = new StiEmptyBrush();
                    txtParamX.Font = new Font(
                        "Tahoma", 
                        12F, 
                        FontStyle.Bold, 
                        GraphicsUnit.Point, 
                        ((Byte)(0)));
                    txtParamX.Margins = new StiMargins(0, 0, 0, 0);
                    txtParamX.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                    txtParamX.TextFormat = new StiGeneralFormatService();
                    txtParamX.TextOptions = new StiTextOptions(
                        false, 
                        false, 
                        true, 
                        0, 
                        HotkeyPrefix.None, 
                        StringTrimming.None);
                		
                    txtParamX.Page = page1;
                    txtParamX.Parent = reportTitleBand1;
                    reportTitleBand1.Components.Add(txtParamX);

                    // if RTL language
                    if (Internationalization.RightToLeft == 1)
                        temp_x -= 4.5;
                    else
                        temp_x += 4.5;

                    StiText txtValueX = new StiText();
                    txtValueX.ClientRectangle = new RectangleD(temp_x, temp_y, 4.5, 0.6);
                
                    // if RTL language
                    if (Internationalization.RightToLeft == 1)
                        txtValueX.HorAlignment = StiTextHorAlignment.Right;
                    else
                        txtValueX.HorAlignment = StiTextHorAlignment.Left;
                
                    txtValueX.LinesOfUnderline = StiPenStyle.None;
                    txtValueX.Name = "txtValue" + j;
                    txtValueX.Restrictions = StiRestrictions.All;
                    txtValueX.Type = StiSystemTextType.Expression;
                    // The value box shows the variable declared above, for example {CustomerId}
                    // for a parameter named CustomerId.
                    txtValueX.Text = "{" + SysDic.Reports[i].Filters[j].Parameter + "}";
                    txtValueX.VertAlignment = StiVertAlignment.Center;
                    txtValueX.Border = new StiBorder(
                        StiBorderSides.None, 
                        Color.Black, 
                        1.0, 
                        StiPenStyle.Solid, 
                        false, 
                        4, 
                        new StiSolidBrush(Color.Black));
                    txtValueX.Brush = new StiEmptyBrush();
                    txtValueX.Font = new Font(
                        "Tahoma", 
                        12F, 
                        FontStyle.Regular, 
                        GraphicsUnit.Point, 
                        ((Byte)(0)));
                    txtValueX.Margins = new StiMargins(0, 0, 0, 0);
                    txtValueX.TextBrush = new StiSolidBrush(Color.Black);
                    txtValueX.TextFormat = new StiGeneralFormatService();
                    txtValueX.TextOptions = new StiTextOptions(
                        false, 
                        false, 
                        true, 
                        0, 
                        HotkeyPrefix.None, 
                        StringTrimming.None);
                		
                    txtValueX.Page = page1;
                    txtValueX.Parent = reportTitleBand1;
                    reportTitleBand1.Components.Add(txtValueX);

                    // two filters per row: start a new row after every second one
                    if ((j + 1) % 2 == 0 && j != SysDic.Reports[i].Filters.Count - 1)
                    {
                        // A new row opens only after an even-numbered count of filters, and only
                        // if more follow. Five filters give rows at y 3.2, 4.0 and 4.8, with the
                        // fifth filter alone on the last row.
                        temp_y += 0.8;

                        // if RTL language
                        if (Internationalization.RightToLeft == 1)
                            temp_x = 14.2;
                        else
                            temp_x = 0.5;
                    }
                    else
                        // if RTL language
                        if (Internationalization.RightToLeft == 1)
                            temp_x -= 4.8;
                        else
                            temp_x += 4.8;
                    }

                    // Height = temp_y + 0.8: five filters end on row 4.8 and give 5.6.
                    reportTitleBand1.ClientRectangle = new RectangleD(
                        0, 
                        0.4, 
                        19, 
                        temp_y + 0.8);
                    reportTitleBand1.Page = page1;
                    reportTitleBand1.Parent = page1;

                    txtTitle.Page = page1;
                    txtTitle.Parent = reportTitleBand1;

                    Image1.Page = page1;
                    Image1.Parent = reportTitleBand1;

                    txtCompany.Page = page1;
                    txtCompany.Parent = reportTitleBand1;

                    // Create Chart
                    StiChart Chart1 = new StiChart();

                    //
                    // Chart1
                    //

                    Chart1 = new StiChart();
                    // The chart sits 1 cm below the last filter row: five filters put it at y 5.8,
                    // ending at 17.4.
                    Chart1.ClientRectangle           = new RectangleD(
                        0, 
                        (temp_y + 1), 
                        19, 
                        11.6);
                    // The data source name matches the report's Name, the prefix of every series
                    // column below.
                    Chart1.DataSourceName            = SysDic.Reports[i].Name;
                    Chart1.Name                      = "Chart1";
                    Chart1.Border = new StiBorder(
                        StiBorderSides.None, 
                        Color.Black, 
                        1.0, 
                        StiPenStyle.Solid, 
                        false, 
                        4, 
                        new StiSolidBrush(Color.Black));
                    Chart1.Brush = new StiSolidBrush(Color.FromArgb(
                        ((Byte)(255)), 
                        ((Byte)(255)), 
                        ((Byte)(255)), 
                        ((Byte)(255))));
                    
                    // Chart Definition
                    if (SysDic.Reports[i].MyHistogram.Type == "Spline")
                    {
                        // The spline area is chosen by an exact, case-sensitive match on Spline,
                        // the same test the Y-axis rebuild relies on when it casts Chart1.Area.
                        StiSplineArea Area1 = new StiSplineArea();
                        Area1.BorderColor = Color.FromArgb(
                            ((Byte)(255)), 
                            ((Byte)(95)), 
                            ((Byte)(72)), 
                            ((Byte)(29)));
                        Area1.Brush      = new StiGradientBrush(
                            Color.FromArgb(((Byte)(255)), 
                            ((Byte)(255)), 
                            ((Byte)(255)), 
                            ((Byte)(255))), 
                            Color.FromArgb(
                            ((Byte)(255)), 
                            ((Byte)(255)), 
                            ((Byte)(255)), 
                            ((Byte)(219))), 90);
                        Area1.GridLinesHor = new StiGridLinesHor(
                            Color.FromArgb(((Byte)(100)), 
                            ((Byte)(95)), 
                            ((Byte)(72)), 
                            ((Byte)(29))),
                            StiPenStyle.Dot, 
                            true, 
                            Color.FromArgb(((Byte)(100)), 
                            ((Byte)(95)), 
                            ((Byte)(72)), 
                            ((Byte)(29))), 
                            StiPenStyle.Dot, 
                            false, 
                            0);
                        Area1.GridLinesHorRight = new StiGridLinesHor(
                            Color.Silver, 
                            StiPenStyle.Dot, 
                            false, 
                            Color.Gainsboro, 
                            StiPenStyle.Dot,  
                            false, 
                            0);
                        Area1.GridLinesVert = new StiGridLinesVert(
                            Color.FromArgb(((Byte)(100)), ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29))),  
                            StiPenStyle.Dot,  
                            true, 
                            Color.FromArgb(((Byte)(100)), ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29))),  
                            StiPenStyle.Dot,  
                            false, 
                            0);
                        Area1.InterlacingHor = new StiInterlacingHor(
                            new StiSolidBrush(Color.FromArgb(((Byte)(10)), ((Byte)(145)), 
                            ((Byte)(122)), ((Byte)(79)))),  true);
                        Area1.InterlacingVert = new StiInterlacingVert(
                            new StiSolidBrush(Color.FromArgb(((Byte)(10)), ((Byte)(145)), 
                            ((Byte)(122)), ((Byte)(79)))),  true);
                        Area1.XAxis = new StiXBottomAxis(new StiAxisLabels("", "", "", 0, 
                            new Font("Tahoma", 8F), 
                            true, 
                            StiLabelsPlacement.OneLine,
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29))), 
                            0F, 
                            StiMarkerAlignment.Center), 
                            new StiAxisRange(true, 0, 0),
                            new StiAxisTitle(new Font("Tahoma", 
                            12F, FontStyle.Bold), 
                            SysDic.Reports[i].MyHistogram.XLabel, 
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29))),  
                            true, 
                            StringAlignment.Center), 
                            new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                            StiArrowStyle.None, 
                            StiPenStyle.Solid, 
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29))), 
                            1F, 
                            true, 
                            0, 
                            true,
                            StiShowXAxis.Both);
                
                        Area1.XTopAxis = new StiXTopAxis(new StiAxisLabels("", "", "", 0, 
                            new Font("Tahoma", 8F), 
                            true, 
                            StiLabelsPlacement.OneLine, 
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), ((Byte)(72)), ((Byte)(29))), 
                            0F, 
                            StiMarkerAlignment.Center), 
                            new StiAxisRange(true, 0, 0), 
                            new StiAxisTitle(new Font("Tahoma", 12F, FontStyle.Bold), "", 
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), ((Byte)(72)), ((Byte)(29))), 
                            true, 
                            StringAlignment.Center), 
                            new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                            StiArrowStyle.None, 
                            StiPenStyle.Solid, 
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), ((Byte)(72)), ((Byte)(29))), 
                            1F, 
                            false, 
                            0, 
                            true);
                        Area1.YAxis      = new StiYLeftAxis(new StiAxisLabels("", "", "", 0, 
                            new Font("Tahoma", 8F), 
                            true, 
                            StiLabelsPlacement.OneLine, 
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), ((Byte)(72)), 
                            ((Byte)(29))), 0F, StiMarkerAlignment.Center), 
                            new StiAxisRange(true, 0, 0), new StiAxisTitle(new Font("Tahoma", 12F, 
                            FontStyle.Bold), "", 
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), ((Byte)(72)), 
                            ((Byte)(29))), true, 
                            StringAlignment.Center), 
                            new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                            StiArrowStyle.None, 
                            StiPenStyle.Solid, 
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), ((Byte)(72)), 
                            ((Byte)(29))), 1F, true, 0, true,
                            StiShowYAxis.Both);
                        Area1.YRightAxis = new StiYRightAxis(new StiAxisLabels("", "", 
                            "", 0, new Font("Tahoma", 8F), 
                            true, 
                            StiLabelsPlacement.OneLine, 
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29))), 0F, StiMarkerAlignment.Center), 
                            new StiAxisRange(true, 0, 0), 
                            new StiAxisTitle(new Font("Tahoma", 12F, FontStyle.Bold), "", 
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), ((Byte)(72)), 
                            ((Byte)(29))), true, StringAlignment.Center), 
                            new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                            StiArrowStyle.None, 
                            StiPenStyle.Solid, 
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), ((Byte)(72)), 
                            ((Byte)(29))), 1F, false, 0, true);
                        // Chart and area are linked in both directions before the labels and
                        // legend are attached.
                        Chart1.Area                                   = Area1;
                        Area1.Chart                                   = Chart1;
                        StiInsideEndAxisLabels SeriesLabelsMark0 = 
                            new StiInsideEndAxisLabels();
                        SeriesLabelsMark0.BorderColor                 = Color.FromArgb(((Byte)(255)), 
                            ((Byte)(95)), 
                            ((Byte)(72)), 
                            ((Byte)(29)));
                        SeriesLabelsMark0.LabelColor                  = Color.FromArgb(((Byte)(255)), 
                            ((Byte)(95)), 
                            ((Byte)(72)), 
                            ((Byte)(29)));
                        SeriesLabelsMark0.MarkerSize                  = 
                            new System.Drawing.Size(8, 6);
                        SeriesLabelsMark0.Brush                       = 
                            new StiSolidBrush(Color.Wheat);
                        SeriesLabelsMark0.Font                        = 
                            new Font("Arial", 7);
                        SeriesLabelsMark0.ValueType                   = 
                            StiSeriesLabelsValueType.ValueArgument;
                        SeriesLabelsMark0.LegendValueType                   = 
                            StiSeriesLabelsValueType.ValueArgument;
                        // These labels are attached only when ShowLabels is set. Each series added
                        // later then replaces them.
                        if (SysDic.Reports[i].MyHistogram.ShowLabels)
                        {
                            SeriesLabelsMark0.Chart  = Chart1;
                            Chart1.SeriesLabels      = SeriesLabelsMark0;
                        }
                    }
                    else
                    {
                        // Any Type other than Spline, null included, lands here.
                        StiScatterArea Area1 = new StiScatterArea();
                        Area1.BorderColor = Color.FromArgb(((Byte)(255)), 
                            ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29)));
                        Area1.Brush      = new StiGradientBrush(Color.FromArgb(
                            ((Byte)(255)), 
                            ((Byte)(255)), 
                            ((Byte)(255)), 
                            ((Byte)(255))), 
                            Color.FromArgb(((Byte)(255)), 
                            ((Byte)(255)), 
                            ((Byte)(255)), 
                            ((Byte)(219))), 90);
                        Area1.GridLinesHor = new StiGridLinesHor(
                            Color.FromArgb(((Byte)(100)), 
                            ((Byte)(95)), 
                            ((Byte)(72)), 
                            ((Byte)(29))), 
                            StiPenStyle.Dot, 
                            true, 
                            Color.FromArgb(((Byte)(100)), 
                            ((Byte)(95)), 
                            ((Byte)(72)), 
                            ((Byte)(29))),  
                            StiPenStyle.Dot, 
                            false, 
                            0);
                        Area1.GridLinesHorRight = new StiGridLinesHor(Color.Silver, 
                            StiPenStyle.Dot, 
                            false, 
                            Color.Gainsboro, 
                            StiPenStyle.Dot, 
                            false, 
                            0);
                        Area1.GridLinesVert = new StiGridLinesVert(
                            Color.FromArgb(((Byte)(100)), 
                            ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29))),  
                            StiPenStyle.Dot, 
                            true, 
                            Color.FromArgb(((Byte)(100)), 
                            ((Byte)(95)), 
                            ((Byte)(72)),
                            ((Byte)(29))), 
                            StiPenStyle.Dot, 
                            false, 
                            0);
                        Area1.InterlacingHor = new StiInterlacingHor(
                            new StiSolidBrush(Color.FromArgb(((Byte)(10)), 
                            ((Byte)(145)), 
                            ((Byte)(122)), 
                            ((Byte)(79)))),  true);
                        Area1.InterlacingVert = new StiInterlacingVert(new StiSolidBrush(
                            Color.FromArgb(((Byte)(10)), 
                            ((Byte)(145)), 
                            ((Byte)(122)), 
                            ((Byte)(79)))),  true);
                        Area1.XAxis = new StiXBottomAxis(new StiAxisLabels("", "", "", 0, 
                            new Font("Tahoma", 8F),  
                            true, 
                            StiLabelsPlacement.OneLine,  
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)),
                            ((Byte)(72)), ((Byte)(29))), 
                            0F, 
                            StiMarkerAlignment.Center),  
                            new StiAxisRange(true, 0, 0), 
                            new StiAxisTitle(new Font("Tahoma", 12F, 
                            FontStyle.Bold),
                            SysDic.Reports[i].MyHistogram.XLabel, 
                            Color.FromArgb(((Byte)(255)), 
                            ((Byte)(95)), 
                            ((Byte)(72)), 
                            ((Byte)(29))), 
                            true,
                            StringAlignment.Center), 
                            new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                            StiArrowStyle.None, 
                            StiPenStyle.Solid, 
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29))), 1F, true, 0, true,
                            StiShowXAxis.Both);
                    
                        Area1.XTopAxis = new StiXTopAxis(new StiAxisLabels("", "", "", 0,
                            new Font("Tahoma", 8F), 
                            true,
                            StiLabelsPlacement.OneLine,
                            Color.FromArgb(((Byte)(255)), 
                            ((Byte)(95)), 
                            ((Byte)(72)), 
                            ((Byte)(29))),
                            0F,
                            StiMarkerAlignment.Center), 
                            new StiAxisRange(true, 0, 0), 
                            new StiAxisTitle(new Font("Tahoma", 
                            12F,
                            FontStyle.Bold),
                            "", 
                            Color.FromArgb(((Byte)(255)), 
                            ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29))), 
                            true, 
                            StringAlignment.Center), 
                            new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                            StiArrowStyle.None, 
                            StiPenStyle.Solid, 
                            Color.FromArgb(((Byte)(255)),((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29))),  
                            1F, 
                            false, 
                            0, 
                            true);
                        Area1.YAxis      = new StiYLeftAxis(new StiAxisLabels("", "", "", 0, 
                            new Font("Tahoma", 8F), 
                            true,  
                            StiLabelsPlacement.OneLine, 
                            Color.FromArgb(((Byte)(255)),((Byte)(95)), 
                            ((Byte)(72)), 
                            ((Byte)(29))),  
                            0F, 
                            StiMarkerAlignment.Center), 
                            new StiAxisRange(true, 0, 0), 
                            new StiAxisTitle(new Font("Tahoma", 
                            12F, 
                            FontStyle.Bold),  
                            "",  
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29))),  
                            true, 
                            StringAlignment.Center), 
                            new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                            StiArrowStyle.None, 
                            StiPenStyle.Solid, 
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29))), 
                            1F, 
                            true, 
                            0, 
                            true,
                            StiShowYAxis.Both);
                        Area1.YRightAxis = new StiYRightAxis(new StiAxisLabels("", "", 
                            "", 0, new Font("Tahoma", 8F), 
                            true,  
                            StiLabelsPlacement.OneLine,  
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29))),  0F, 
                            StiMarkerAlignment.Center),  new StiAxisRange(true, 0, 0), 
                            new StiAxisTitle(new Font("Tahoma", 12F, FontStyle.Bold), 
                            "",  Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29))),  true, 
                            StringAlignment.Center), 
                            new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                            StiArrowStyle.None, 
                            StiPenStyle.Solid, 
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29))), 1F, 
                            false,  
                            0, 
                            true);
                        Chart1.Area      = Area1;
                        Area1.Chart      = Chart1;
                        StiInsideEndAxisLabels SeriesLabelsMark0 = 
                            new StiInsideEndAxisLabels();
                        SeriesLabelsMark0.BorderColor                 = 
                            Color.FromArgb(((Byte)(255)),((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29)));
                        SeriesLabelsMark0.LabelColor                  = 
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29)));
                        SeriesLabelsMark0.MarkerSize                  = 
                            new System.Drawing.Size(8, 6);
                        SeriesLabelsMark0.Brush                       = 
                            new StiSolidBrush(Color.Wheat);
                        SeriesLabelsMark0.Font                        = 
                            new Font("Arial", 7);
                        SeriesLabelsMark0.ValueType                   = 
                            StiSeriesLabelsValueType.ValueArgument;
                        SeriesLabelsMark0.LegendValueType                   = 
                            StiSeriesLabelsValueType.ValueArgument;
                        // These labels are attached only when ShowLabels is set. Each series added
                        // later then replaces them.
                        if (SysDic.Reports[i].MyHistogram.ShowLabels)
                        {
                            SeriesLabelsMark0.Chart  = Chart1;
                            Chart1.SeriesLabels      = SeriesLabelsMark0;
                        }
                    }

                    //
                    // Legend1
                    //
                    StiLegend Legend1 = new StiLegend();
                    // Brown-framed legend, whose entries come from the series titles set to each
                    // YLabel.
                    Legend1.BorderColor                   = 
                        Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                        ((Byte)(72)), ((Byte)(29)));
                    Legend1.LabelsColor                   = 
                        Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                        ((Byte)(72)), ((Byte)(29)));
                    Legend1.MarkerSize                    = new System.Drawing.Size(10, 10);
                    Legend1.TitleColor                    = 
                        Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                        ((Byte)(72)), ((Byte)(29)));
                    Legend1.Brush                         = new StiGradientBrush(
                        Color.FromArgb(((Byte)(255)), ((Byte)(255)), 
                        ((Byte)(255)), ((Byte)(255))), Color.FromArgb(((Byte)(255)), 
                        ((Byte)(255)), ((Byte)(242)), 
                        ((Byte)(199))), 90);
                    Legend1.Font                          = new Font("Arial", 8F);
                    Legend1.TitleFont                     = new Font("Arial", 14F, FontStyle.Bold);
                    Chart1.Legend                         = Legend1;
                    Legend1.Chart                         = Chart1;

                    // The axis title text is rebuilt from empty for each report and grows by one
                    // label for each Y value.
                    string text = "";

                    //
                    // Chart Series
                    //
                    int color = 255;

                    // If MyHistogram or its YValues list is null, reading Count throws here, and
                    // the exception reaches this method's catch block.
                    for (j = 0; j < SysDic.Reports[i].MyHistogram.YValues.Count; j++)
                    {
                        if (SysDic.Reports[i].MyHistogram.Type == "Spline")
                        {
                            StiSplineSeries Series1 =
                                new StiSplineSeries();

                            // Binds the X column as ReportName.XAxis, for example Sales.Month,
                            // together with its braced expression.
                            Series1.ArgumentDataColumn = SysDic.Reports[i].Name + "." + 
                                SysDic.Reports[i].MyHistogram.XAxis;

                            Series1.Argument = new StiArgumentExpression(
                                "{" + 
                                SysDic.Reports[i].Name + "." + 
                                SysDic.Reports[i].MyHistogram.XAxis + "}");

                            Series1.ValueDataColumn = SysDic.Reports[i].Name + "." + 
                                SysDic.Reports[i].MyHistogram.YValues[j].YAxis;

                            Series1.Value = "{" + 
                                SysDic.Reports[i].Name + "." + 
                                SysDic.Reports[i].MyHistogram.YValues[j].YAxis + "}";

                            Series1.ShowShadow = true;
                            Series1.Title = new StiTitleExpression(
                                SysDic.Reports[i].MyHistogram.YValues[j].YLabel);

                            // Black-on-white labels for this series. With ShowLabels set, the last
                            // series' labels are the ones the template keeps.
                            StiInsideEndAxisLabels SeriesLabelsMark0 = 
                                new StiInsideEndAxisLabels();
                            SeriesLabelsMark0.BorderColor                 = Color.Black;
                            SeriesLabelsMark0.LabelColor                  = Color.Black;
                            SeriesLabelsMark0.MarkerSize                  = new System.Drawing.Size(8, 6);
                            SeriesLabelsMark0.Brush                       = new StiSolidBrush(Color.White);
                            SeriesLabelsMark0.ValueType                   = StiSeriesLabelsValueType.ValueArgument;
                            SeriesLabelsMark0.LegendValueType                   = StiSeriesLabelsValueType.ValueArgument;
                            SeriesLabelsMark0.Font                        = new Font("Arial", 7);
                            // With ShowLabels set, every series overwrites the chart's labels,
                            // so the last series' settings are the ones kept.
                            if (SysDic.Reports[i].MyHistogram.ShowLabels)
                            {
                                SeriesLabelsMark0.Chart                   = Chart1;
                                Chart1.SeriesLabels                       = SeriesLabelsMark0;
                            }
                            Series1.Chart                                 = Chart1;
                            // Series are added in YValues order.
                            Chart1.Series.Add(Series1);
                        }
                        else
                        {
                            StiScatterSeries Series1 =
                                new StiScatterSeries();

                            Series1.ArgumentDataColumn = SysDic.Reports[i].Name + "." + 
                                SysDic.Reports[i].MyHistogram.XAxis;

                            Series1.Argument = new StiArgumentExpression(
                                "{" + 
                                SysDic.Reports[i].Name + "." + 
                                SysDic.Reports[i].MyHistogram.XAxis + "}");

                            Series1.ValueDataColumn = SysDic.Reports[i].Name + "." + 
                                SysDic.Reports[i].MyHistogram.YValues[j].YAxis;

                            Series1.Value = "{" + 
                                SysDic.Reports[i].Name + "." + 
                                SysDic.Reports[i].MyHistogram.YValues[j].YAxis + "}";

                            Series1.ShowShadow = true;
                            Series1.Title = new StiTitleExpression(
                                SysDic.Reports[i].MyHistogram.YValues[j].YLabel);

                            StiInsideEndAxisLabels SeriesLabelsMark0 = 
                                new StiInsideEndAxisLabels();
                            SeriesLabelsMark0.BorderColor                 = Color.Black;
                            SeriesLabelsMark0.LabelColor                  = Color.Black;
                            SeriesLabelsMark0.MarkerSize                  = 
                                new System.Drawing.Size(8, 6);
                            SeriesLabelsMark0.Brush                       = 
                                new StiSolidBrush(Color.White);
                            SeriesLabelsMark0.ValueType                   = 
                                StiSeriesLabelsValueType.ValueArgument;
                            SeriesLabelsMark0.LegendValueType                   = 
                                StiSeriesLabelsValueType.ValueArgument;
                            SeriesLabelsMark0.Font                        = 
                                new Font("Arial", 7);
                            if (SysDic.Reports[i].MyHistogram.ShowLabels)
                            {
                                SeriesLabelsMark0.Chart                   = Chart1;
                                Chart1.SeriesLabels                       = SeriesLabelsMark0;
                            }
                            Series1.Chart                                 = Chart1;
                            Chart1.Series.Add(Series1);
                        }
                        // if it is not the first Value
                        if (j != 0)
                            text += " / ";
                    
                        // Just Labels
                        text += SysDic.Reports[i].MyHistogram.YValues[j].YLabel;

                        // Axis
                        if (SysDic.Reports[i].MyHistogram.Type == "Spline")
                            ((StiSplineArea)Chart1.Area).YAxis = new StiYLeftAxis(
                            new StiAxisLabels(
                            "", 
                            "", 
                            "", 
                            0, 
                            new Font("Tahoma", 8F), 
                            true, 
                            StiLabelsPlacement.OneLine, 
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29))), 
                            0F, 
                            StiMarkerAlignment.Center), 
                            new StiAxisRange(true, 0, 0), 
                            new StiAxisTitle(new System.Drawing.Font("Tahoma", 
                            12F, 
                            FontStyle.Bold),
                            text,
                            Color.FromArgb(((Byte)(255)), 
                            ((Byte)(95)), 
                            ((Byte)(72)), 
                            ((Byte)(29))), 
                            true, 
                            StringAlignment.Center),
                            new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                            StiArrowStyle.None, 
                            StiPenStyle.Solid, 
                            Color.FromArgb(((Byte)(255)), 
                            ((Byte)(95)), 
                            ((Byte)(72)), 
                            ((Byte)(29))), 
                            1F, true, 0, true,
                            StiShowYAxis.Both);
                        else
                            ((StiScatterArea)Chart1.Area).YAxis = new StiYLeftAxis(
                            new StiAxisLabels("", "", "", 0, 
                            new Font("Tahoma", 8F), 
                            true, 
                            StiLabelsPlacement.OneLine, 
                            Color.FromArgb(((Byte)(255)), ((Byte)(95)), 
                            ((Byte)(72)), 
                            ((Byte)(29))), 
                            0F, 
                            StiMarkerAlignment.Center), 
                            new StiAxisRange(true, 0, 0), 
                            new StiAxisTitle(new System.Drawing.Font("Tahoma", 
                            12F,FontStyle.Bold),
                            text,
                            Color.FromArgb(((Byte)(255)), 
                            ((Byte)(95)),
                            ((Byte)(72)), 
                            ((Byte)(29))), 
                            true, 
                            StringAlignment.Center),
                            new StiAxisTicks(true, 5F, false, 2F, 4, 0), 
                            StiArrowStyle.None, 
                            StiPenStyle.Solid, 
                            Color.FromArgb(((Byte)(255)), 
                            ((Byte)(95)), 
                            ((Byte)(72)), ((Byte)(29))), 
                            1F, 
                            true, 
                            0, 
                            true,
                            StiShowYAxis.Both);
                        color -= 10;
                    }
                    // Style and empty chart title are applied after all series, as in Run.
                    Chart1.Style = new StiStyle01();
                    Chart1.Title = new StiChartTitle(
                        new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold),
                        "",
                        new StiSolidBrush(Color.FromArgb(((System.Byte)(255)),
                        ((System.Byte)(95)), 
                        ((System.Byte)(72)), 
                        ((System.Byte)(29)))),
                        true, StringAlignment.Center,
                        StiChartTitleDock.Top,
                        2,
                        false);

                    Chart1.Page                      = page1;
                    Chart1.Parent                    = page1;
                    page1.Components.Add(Chart1);

                    // The page gets no Excel sheet value, 1 cm margins and a centimeter unit,
                    // matching the coordinates used throughout.
                    page1.ExcelSheetValue = null;
                    page1.Margins = new StiMargins(1.0,1.0,1.0,1.0);
                    page1.ReportUnit = new StiCentimetersUnit();
                    //
                    // Report Settings
                    //

                    StiPrinterSettings printerSettings1 = new StiPrinterSettings();
                    StiStyle Odd = new StiStyle();


                    Odd.Name = "Odd";
                    Odd.Border = new StiBorder(
                        StiBorderSides.None, 
                        System.Drawing.Color.Black, 
                        1, 
                        StiPenStyle.Solid,
                        false, 
                        4, 
                        new StiSolidBrush(System.Drawing.Color.Black));
                    Odd.Brush = new StiSolidBrush(System.Drawing.Color.PapayaWhip);
                    Odd.Font = new System.Drawing.Font("Tahoma", 8F);
                    Odd.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);

                    report.PrinterSettings = printerSettings1;
                    page1.Page = page1;
                    // Leaves page1 as the report's only page.
                    report.Pages.Clear();
                    report.Pages.AddRange(new StiPage[] {
            page1});

                    // Leaves Odd as the only style, after which the file is saved under the
                    // executor-dependent path.
                    report.Styles.Clear();
                    report.Styles.AddRange(new StiStyle[] {
            Odd});

                    // Save report
                    if ( SysDic.Executor == "Vs2005SolutionGeneration" || 
                        SysDic.Executor == "Vs2003SolutionGeneration")
                        report.Save( SysDic.Path + @"\" + SysDic.ProjectName + @"\" + 
                            SysDic.ProjectName + @"\bin\Debug\" + 
                            SysDic.Reports[i].Name + "_Histogram.mrt");
                    else
                        report.Save( SysDic.Path + @"\" +  SysDic.Reports[i].Name + 
                            "_Histogram.mrt");
                }

                // Reached only when every histogram report was built and saved without an
                // exception.
                return exeWorkspace.OutputCode;

            }
            catch (Exception e)
            {
            
                // Error result: a new list of three strings in a fixed order.
                ArrayList ar = new ArrayList();
                // The first element is this fixed marker text.
                ar.Add("#$* Exception Occured *$#");
                // The second element is the exception message.
                ar.Add(e.Message);
                // The third element is the stack trace of the exception that ended the loop.
                ar.Add(e.StackTrace);

                // Returned in place of exeWorkspace.OutputCode, so the result holds either the
                // workspace output or this three-string error list.
                return ar;
            }

	    }
	    #endregion
    }
}
