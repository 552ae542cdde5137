/*
 * Turns the report descriptions in SysDic.Reports into Stimulsoft report definition files saved
 * with the .mrt extension. Run walks the reports in order. A report flagged IsTabular gets a
 * columnar layout with title, filter, group, column-header, data and aggregate footer bands. A
 * report flagged IsCard gets a separate form-style file ending in "_Card", so a report with both
 * flags yields two files. All positions are centimetres on a 21 by 29.7 cm page with 1 cm margins,
 * so bands span 19 cm, and x-positions are mirrored when
 * SystemDictionary.Internationalization.RightToLeft equals 1.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;  
using Stimulsoft.Report.Print;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base;
namespace QualeZo {
    /// <summary>
    /// Declares no fields. Input comes from the shared SysDic and SystemDictionary state read
    /// inside Run, and the only output is the files written by report.Save, whose folder depends on
    /// SysDic.Executor and SysDic.Path.
    /// </summary>
    public class BizForgeReportEngineTemplate
    {
        /// <summary>
        /// Builds and saves every definition in one pass and returns nothing. For each report index
        /// k, the tabular branch and the card branch each create a fresh StiReport and page, so no
        /// band or text object is shared between reports or between the two branches. Only the
        /// locals declared below carry over between iterations. A report with neither IsTabular nor
        /// IsCard set produces no file.
        /// </summary>
        public void Run(string generation_path_to_go)
        {
            generation_path_to_go += "\\";
            int k = 0;
            int j = 0;
            int d=0;
            int e=0;
            // The placeholder never reaches a saved file: each branch overwrites title with the
            // report's DisplayName before the title text reads it.
            string title="Test";
            // istitle records whether a group header band named "GroupHeaderBand" was created for
            // the current layout. Later steps decide from it where the column captions and the
            // group-level totals are placed.
            bool istitle=false;
            // up1, typ and leng are used only by the card layout: up1 receives the pieces of a
            // column name split on the underscore held in split, and typ and leng receive the data
            // type and size of the entity field those pieces name.
            string[] up1;
            char[] split=new char[]{'_'};
            long leng=0;
            string typ="";
            
            // Reports are handled strictly in list order, and each iteration is self-contained
            // apart from the reused locals above.
            for(k=0;k<SysDic.Reports.Count;k++)
            {
                // Reset per report so a group header found in an earlier report cannot make this
                // one route its captions to a "GroupHeaderBand" lookup on a page that has no such
                // band.
                istitle=false;
                if(SysDic.Reports[k].IsTabular)
                {
                    title=SysDic.Reports[k].DisplayName;
                    StiReport report = new StiReport();
                    // The constructor's default page is read here but replaced a few lines below
                    // by a fresh StiPage. The default page is dropped when Pages is cleared just
                    // before saving, which leaves page1 as the only page.
                    StiPage page1= report.Pages[0];

                    // Nothing in Run compiles or renders the report. The settings and referenced
                    // assembly names are stored in the saved definition for whatever later loads
                    // the file.
                    report.NeedsCompiling = false;
                    report.ReferencedAssemblies = new string[]{"System.Dll", 
						"System.Drawing.Dll", 
						"System.Windows.Forms.Dll", 
						"System.Data.Dll", 
						"System.Xml.Dll", 
						"Stimulsoft.Base.Dll", 
						"Stimulsoft.Controls.Dll", 
						"Stimulsoft.Report.Dll"};
                    // Alias and name both use the report's Name, the same string used as the data
                    // source name and as the prefix of every {Name.Column} expression below. The
                    // card branch uses DisplayName for these two properties instead.
                    report.ReportAlias =SysDic.Reports[k].Name;
                    report.ReportName =SysDic.Reports[k].Name;
                    report.ReportUnit = StiReportUnitType.Centimeters;
                    report.ScriptLanguage = StiReportLanguageType.CSharp;
                    page1 = new StiPage();
                    page1.Name = "Page1";
                    // 21 by 29.7 cm is A4 portrait. With the 1 cm margins set near the end of this
                    // branch, the printable width is 21 − 2 = 19 cm, which is why every band and
                    // full-width element below is 19 cm wide.
                    page1.PageHeight = 29.7;
                    page1.PageWidth = 21;
                    page1.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 2, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    page1.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                    #region Create First footer band
                    StiPageFooterBand footerband = new StiPageFooterBand();
                    // The page footer is placed at 26.9 with height 0.8, so its bottom edge is at
                    // 27.7, which equals the printable height of 29.7 − 2 × 1 cm margins.
                    footerband.ClientRectangle = new RectangleD(0, 26.9, 19, 0.8);
                    footerband.Name = "PageFooterBand1";
                    footerband.Restrictions = StiRestrictions.All;
                    footerband.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    footerband.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                    // Holds the date caption on the left of the page footer. Its final rectangle
                    // and alignment are set in the direction check below.
                    StiText TextDate = new StiText();
                    TextDate.ClientRectangle = new RectangleD(0, 0, 5.2, 0.8);
                    TextDate.LinesOfUnderline = StiPenStyle.None;
                    TextDate.Name = "txtDate";
                    TextDate.Restrictions = StiRestrictions.All;
                    // The braces mark a report expression: {Today} is filled in when the report is
                    // rendered, and the fixed caption before it is printed as written.
                    TextDate.Text = "Dalroren - {Today}";
                    TextDate.HorAlignment = StiTextHorAlignment.Left;
                    TextDate.Type = StiSystemTextType.DataColumn;
                    TextDate.VertAlignment = StiVertAlignment.Center;
                    TextDate.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    TextDate.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                    TextDate.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
                    TextDate.Margins = new StiMargins(0, 0, 0, 0);
                    TextDate.TextBrush = new StiSolidBrush(System.Drawing.Color.SaddleBrown);
                    TextDate.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                    TextDate.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                    // The 12.2 cm rectangle given here is always replaced in the direction check
                    // below, so only the 3.6 cm versions reach the file.
                    StiText TextPage = new StiText();
                    TextPage.ClientRectangle = new RectangleD(6.8, 0, 12.2, 0.8);
                    TextPage.HorAlignment = StiTextHorAlignment.Right;
                    TextPage.LinesOfUnderline = StiPenStyle.None;
                    TextPage.Name = "txtPage";
                    TextPage.Restrictions = StiRestrictions.All;
                    // {PageNofM} is a Stimulsoft system variable that prints the current page
                    // number together with the total page count.
                    TextPage.Text = "{PageNofM}";
                    TextPage.VertAlignment = StiVertAlignment.Center;
                    TextPage.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    TextPage.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                    TextPage.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
                    TextPage.Margins = new StiMargins(0, 0, 0, 0);
                    TextPage.TextBrush = new StiSolidBrush(System.Drawing.Color.SaddleBrown);
                    TextPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                    TextPage.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                    // HorizontalLine2 and HorizontalLine3 are built alike but attached later to
                    // different bands. HorizontalLine2 goes into the group footer, which joins the
                    // page only when a group header exists. HorizontalLine3 always goes into the
                    // report footer. Without grouping, HorizontalLine2 is never given a parent
                    // band.
                    StiHorizontalLinePrimitive HorizontalLine2 = new StiHorizontalLinePrimitive();
                    HorizontalLine2.ClientRectangle = new RectangleD(0, 0, 19, 0.0254);
                    HorizontalLine2.Color = System.Drawing.Color.Peru;
                    HorizontalLine2.Name = "HorizontalLine2";
                    HorizontalLine2.Size = 6F;
                    // Only Page is set now. Parent is assigned once the owning footer band exists
                    // further down.
                    HorizontalLine2.Page=page1;
                    StiHorizontalLinePrimitive HorizontalLine3 = new StiHorizontalLinePrimitive();
                    HorizontalLine3.ClientRectangle = new RectangleD(0, 0, 19, 0.0254);
                    HorizontalLine3.Color = System.Drawing.Color.Peru;
                    HorizontalLine3.Name = "HorizontalLine3";
                    HorizontalLine3.Size = 6F;
                    HorizontalLine3.Page=page1;
                    footerband.Page = page1;
                    footerband.Parent = page1;
                    // In both directions the two footer texts end at the 19 cm edge. Right-to-left
                    // puts the date at 14.2..19 (14.2 + 4.8) and the page count at 0..3.6, both
                    // left-aligned. Left-to-right keeps the date at 0..5.2 and moves the page
                    // count to 15.4..19 (15.4 + 3.6), still right-aligned.
                    if(SystemDictionary.Internationalization.RightToLeft==1)
                    {
                        TextDate.ClientRectangle = new RectangleD(14.2, 0, 4.8, 0.8);
                        TextPage.ClientRectangle = new RectangleD(0, 0, 3.6, 0.8);
                        TextPage.HorAlignment = StiTextHorAlignment.Left;
                        TextDate.HorAlignment = StiTextHorAlignment.Left;
                    }
                    else
                    {
                        TextDate.ClientRectangle = new RectangleD(0, 0, 5.2, 0.8);
                        TextPage.ClientRectangle = new RectangleD(15.4, 0, 3.6, 0.8);
                    }
                    TextDate.Page=page1;
                    TextDate.Parent = footerband;
                    TextPage.Page=page1;
                    TextPage.Parent = footerband;
                    // The page footer gets only the date and page texts. The two horizontal lines
                    // built above are attached elsewhere.
                    footerband.Components.AddRange(new StiComponent[]
                    {TextDate, TextPage});
                    #endregion

                    #region Create Report Title Band
                    StiReportTitleBand titleband = new StiReportTitleBand();
                    // The 2.8 cm height is provisional. Once the filter rows are laid out, the
                    // band is resized to y1 + 0.8 so that every filter row fits.
                    titleband.ClientRectangle = new RectangleD(0, 0.4, 19, 2.8);
                    titleband.Name = "ReportTitleBand1";
                    titleband.Restrictions = StiRestrictions.All;
                    titleband.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    titleband.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                    titleband.Components.Clear();
                    StiText TitleText = new StiText();
                    // The report title is centred in the 5..13 cm span at y 1.8, below the logo
                    // row and the rule at 1.4 cm. Its bottom at 2.6 is why the filter rows start
                    // at 3.2.
                    TitleText.ClientRectangle = new RectangleD(5, 1.8, 8, 0.8);
                    TitleText.HorAlignment = StiTextHorAlignment.Center;
                    TitleText.LinesOfUnderline = StiPenStyle.None;
                    TitleText.Name = "txtTitle";
                    TitleText.Restrictions = StiRestrictions.All;
                    TitleText.Text = title;
                    TitleText.Type = StiSystemTextType.DataColumn;
                    TitleText.VertAlignment = StiVertAlignment.Center;
                    TitleText.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    TitleText.Brush = new StiEmptyBrush();
                    TitleText.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    TitleText.Margins = new StiMargins(0, 0, 0, 0);
                    TitleText.TextBrush = new StiSolidBrush(System.Drawing.Color.SaddleBrown);
                    TitleText.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                    TitleText.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                    titleband.Components.Add(TitleText);
                    // The logo box is 3 by 1.6 cm. Its horizontal position is set again in the
                    // direction check below.
                    StiImage Image1 = new StiImage();
                    Image1.ClientRectangle = new RectangleD(0, 0.4, 3, 1.6);
                    // The logo path is set only when Executor is neither of the two values
                    // compared here; otherwise Image1 is saved without a file. The card branch
                    // sets a file in both cases and, for these two values, uses the project's
                    // bin\Debug folder.
                    if(SysDic.Executor!="Vs2005SolutionGeneration" && SysDic.Executor!="Vs2003SolutionGeneration")
                    {
                        Image1.File =SysDic.Path+"\\logo.gif";
                    }
                    Image1.Name = "Image1";
                    Image1.Restrictions = StiRestrictions.All;
                    Image1.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    Image1.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                    titleband.Components.Add(Image1);
                    // A fixed caption in a larger font, placed on the side opposite the logo. It
                    // is positioned in the direction check below.
                    StiText TitleCompanyText = new StiText();
                    TitleCompanyText.ClientRectangle = new RectangleD(12.2, 0.4, 6.8, 0.8);
                    TitleCompanyText.HorAlignment = StiTextHorAlignment.Center;
                    TitleCompanyText.LinesOfUnderline = StiPenStyle.None;
                    TitleCompanyText.Name = "txtCompany";
                    TitleCompanyText.Restrictions = StiRestrictions.All;
                    TitleCompanyText.Text = "Dalroren";
                    TitleCompanyText.Type = StiSystemTextType.DataColumn;
                    TitleCompanyText.VertAlignment = StiVertAlignment.Center;
                    TitleCompanyText.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    TitleCompanyText.Brush = new StiEmptyBrush();
                    TitleCompanyText.Font = new System.Drawing.Font("Times New Roman", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    TitleCompanyText.Margins = new StiMargins(0, 0, 0, 0);
                    TitleCompanyText.TextBrush = new StiSolidBrush(System.Drawing.Color.SaddleBrown);
                    TitleCompanyText.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                    TitleCompanyText.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                    titleband.Components.Add(TitleCompanyText);
                    StiHorizontalLinePrimitive HorizontalLine1 = new StiHorizontalLinePrimitive();
                    // Left-to-right, the logo occupies 0..3 cm and this rule runs from 3 to 19
                    // under the caption. Right-to-left, the logo moves to 16..19, the rule to
                    // 0..16 and the caption to 0.2..7.0, so the three never overlap in either
                    // direction.
                    HorizontalLine1.ClientRectangle = new RectangleD(3, 1.4, 16, 0.0254);
                    HorizontalLine1.Color = System.Drawing.Color.Peru;
                    HorizontalLine1.Name = "HorizontalLine1";
                    HorizontalLine1.Restrictions = StiRestrictions.All;
                    HorizontalLine1.Size = 6F;
                    HorizontalLine1.Page=page1;
                    HorizontalLine1.Parent = titleband;
                    titleband.Components.Add(HorizontalLine1);
                    if(SystemDictionary.Internationalization.RightToLeft==1)
                    {
                        HorizontalLine1.ClientRectangle = new RectangleD(0, 1.4, 16, 0.0254);
                        TitleCompanyText.ClientRectangle = new RectangleD(0.2, 0.4, 6.8, 0.8);
                        Image1.ClientRectangle = new RectangleD(16, 0.4, 3, 1.6);
                    }
                    else
                    {
                        HorizontalLine1.ClientRectangle = new RectangleD(3, 1.4, 16, 0.0254);
                        TitleCompanyText.ClientRectangle = new RectangleD(12.2, 0.4, 6.8, 0.8);
                        Image1.ClientRectangle = new RectangleD(0, 0.4, 3, 1.6);
                    }
                    // At this point only the page footer and the title band are on the page. The
                    // group header, the column header, the data band, the group footer and the
                    // report footer are appended afterwards in that order, each only if the report
                    // needs it.
                    page1.Components.AddRange(new StiComponent[] { footerband, titleband });

                    #endregion
                    #region Create First Title
                    // Filter captions and values are laid out two filters to a row, starting at x
                    // 0.5 and y 3.2, just under the title text that ends at 2.6. Right-to-left
                    // starts at 14.2, so the first caption's right edge is at 18.7.
                    double x1=0.5;
                    double y1=3.2;
                    if(SystemDictionary.Internationalization.RightToLeft==1)
                    {
                        x1=14.2;
                    }
                    for(j=0;j<SysDic.Reports[k].Filters.Count;j++)
                    {
                        // Each filter becomes a report variable named by its Parameter with an
                        // empty default value. The value cell prints it through the {Parameter}
                        // expression, so the two names must match exactly.
                        report.Dictionary.Variables.Add(SysDic.Reports[k].Filters[j].Parameter,"");
                        // The caption cell shows the filter's DisplayName. It is aligned towards
                        // its value cell: right in left-to-right layouts and left in right-to-left
                        // layouts.
                        StiText ParamText = new StiText();
                        ParamText.ClientRectangle = new RectangleD(x1, y1, 4.5, 0.6);
                        if(SystemDictionary.Internationalization.RightToLeft==1)
                            ParamText.HorAlignment = StiTextHorAlignment.Left;
                        else
                            ParamText.HorAlignment = StiTextHorAlignment.Right;
                        ParamText.LinesOfUnderline = StiPenStyle.None;
                        ParamText.Name = "txtParam"+j;
                        ParamText.Restrictions = StiRestrictions.All;
                        ParamText.Text = SysDic.Reports[k].Filters[j].DisplayName;
                        ParamText.Type = StiSystemTextType.DataColumn;
                        ParamText.VertAlignment = StiVertAlignment.Center;
                        ParamText.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                        ParamText.Brush = new StiEmptyBrush();
                        ParamText.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        ParamText.Margins = new StiMargins(0, 0, 0, 0);
                        ParamText.TextBrush = new StiSolidBrush(System.Drawing.Color.SaddleBrown);
                        ParamText.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        ParamText.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        ParamText.Page = page1;
                        ParamText.Parent = titleband;
                        titleband.Components.Add(ParamText);
                        // The value cell sits directly beside its caption, 4.5 cm further in the
                        // reading direction. Left-to-right, the first caption is at 0.5 and its
                        // value at 5.0. Right-to-left, they are at 14.2 and 9.7.
                        if(SystemDictionary.Internationalization.RightToLeft==1)
                        {
                            x1-=4.5;
                        }
                        else
                        {
                            x1+=4.5;
                        }
                        // The value cell shows the runtime value of the filter's variable, aligned
                        // away from its caption. It uses regular black text, while the caption
                        // uses bold brown text.
                        StiText ValueText = new StiText();
                        ValueText.ClientRectangle = new RectangleD(x1, y1, 4.5, 0.6);
                        if(SystemDictionary.Internationalization.RightToLeft==1)
                            ValueText.HorAlignment = StiTextHorAlignment.Right;
                        else
                            ValueText.HorAlignment = StiTextHorAlignment.Left;
                        ValueText.LinesOfUnderline = StiPenStyle.None;
                        ValueText.Name = "txtValue"+j;
                        ValueText.Restrictions = StiRestrictions.All;
                        ValueText.Type = StiSystemTextType.DataColumn;
                        ValueText.Text="{"+SysDic.Reports[k].Filters[j].Parameter+"}";
                        ValueText.VertAlignment = StiVertAlignment.Center;
                        ValueText.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                        ValueText.Brush = new StiEmptyBrush();
                        ValueText.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        ValueText.Margins = new StiMargins(0, 0, 0, 0);
                        ValueText.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                        ValueText.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        ValueText.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        ValueText.Page = page1;
                        ValueText.Parent = titleband;
                        titleband.Components.Add(ValueText);
                        // A row closes after every second filter unless that filter is the last
                        // one. Trace left-to-right: filter 0 caption at 0.5, value at 5.0, then
                        // +4.8 gives 9.8. Filter 1 caption at 9.8, value at 14.3, ending at 18.8.
                        // Then y1 goes from 3.2 to 4.0 and x1 returns to 0.5. Right-to-left, the
                        // pair sits at 14.2/9.7 and 4.9/0.4.
                        if((j+1)%2==0 && j!=SysDic.Reports[k].Filters.Count-1)
                        {
                            y1+=0.8;
                            if(SystemDictionary.Internationalization.RightToLeft==1)
                                x1=14.2;
                            else
                                x1=0.5;
                        }
                        else
                        {
                            if(SystemDictionary.Internationalization.RightToLeft==1)
                                x1-=4.8;
                            else
                                x1+=4.8;
                        }
                    }
                    // Because y1 is left at the top of the last filter row, adding 0.8 covers that
                    // row. Three filters give rows at 3.2 and 4.0 and a band height of 4.8. No
                    // filters give 3.2 + 0.8 = 4.0, enough for the title block alone.
                    titleband.ClientRectangle = new RectangleD(0, 0.4, 19, y1+0.8);
                    titleband.Page=page1;
                    titleband.Parent = page1;
                    // These three were already added to the title band's Components while it was
                    // being filled. Their Page and Parent links are set only here.
                    TitleText.Page=page1;
                    TitleText.Parent = titleband;
                    Image1.Page=page1;
                    Image1.Parent = titleband;
                    TitleCompanyText.Page=page1;
                    TitleCompanyText.Parent = titleband;
                    #endregion
                    #region Create PageHeader
                    title=SysDic.Reports[k].DisplayName;
                    // Only the first column that is GroupBy, Visible and has Formula "None"
                    // creates the group header. istitle blocks any later match, so the report
                    // groups on a single field. If no column qualifies, the band object exists but
                    // is never added to the page.
                    StiGroupHeaderBand pageheaderband=new StiGroupHeaderBand();
                    for(j=0;j<SysDic.Reports[k].Columns.Count;j++)
                    {
                        if(SysDic.Reports[k].Columns[j].GroupBy==true && istitle==false && SysDic.Reports[k].Columns[j].Visible==true  && SysDic.Reports[k].Columns[j].Formula=="None")
                        {
                            title=SysDic.Reports[k].DisplayName;
                            istitle=true;
                            pageheaderband.ClientRectangle = new RectangleD(0, 0, 19, 0.99);
                            // The group condition is the column's field expression. For example,
                            // report Name "Sales" and column "Region" give "{Sales.Region}", and
                            // the group changes whenever that value changes from one record to the
                            // next.
                            pageheaderband.Condition=new StiGroupConditionExpression("{"+SysDic.Reports[k].Name+"."+SysDic.Reports[k].Columns[j].Name+"}");
                            // The group-footer aggregate expressions also use this exact name as
                            // their scope, in addition to the page1.Components lookups described
                            // further down.
                            pageheaderband.Name = "GroupHeaderBand";
                            pageheaderband.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                            pageheaderband.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                            // With IsBreak set, each new group starts on a fresh page.
                            if(SysDic.Reports[k].IsBreak)
                                pageheaderband.NewPageBefore=true;
                            pageheaderband.Page = page1;
                            pageheaderband.Parent = page1;
                            page1.Components.Add(pageheaderband);
                        }
                    }
                    // Unlike the loop above, this one places every qualifying GroupBy column as a
                    // caption/value pair in the group header, not only the grouping one, two pairs
                    // per row. m counts the placed pairs, and x2/y2 hold the next position.
                    int m=0;
                    double x2=0;
                    double y2=0;
                    if(SystemDictionary.Internationalization.RightToLeft==1)
                    {
                        x2=14.2;
                    }
                    for(j=0;j<SysDic.Reports[k].Columns.Count;j++)
                    {
                        if(SysDic.Reports[k].Columns[j].GroupBy==true && SysDic.Reports[k].Columns[j].Visible==true  && SysDic.Reports[k].Columns[j].Formula=="None")
                        {
                            // The group field's caption. The alignment chosen just below is
                            // overridden a few lines later.
                            StiText TextPageE2 = new StiText();
                            TextPageE2.ClientRectangle = new RectangleD(x2, y2, 4.5, 0.99);
                            TextPageE2.Name = "txtGrp"+j;
                            if(SystemDictionary.Internationalization.RightToLeft==1)
                                TextPageE2.HorAlignment = StiTextHorAlignment.Left;
                            else
                                TextPageE2.HorAlignment = StiTextHorAlignment.Right;
                            TextPageE2.Text = SysDic.Reports[k].Columns[j].DisplayName;
                            TextPageE2.VertAlignment = StiVertAlignment.Bottom;
                            // This later assignment overrides the direction-dependent alignment
                            // just above, so group captions are centred in both directions.
                            TextPageE2.HorAlignment = StiTextHorAlignment.Center;
                            TextPageE2.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                            TextPageE2.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                            TextPageE2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
                            TextPageE2.Margins = new StiMargins(0, 0, 0, 0);
                            TextPageE2.TextBrush = new StiSolidBrush(System.Drawing.Color.SaddleBrown);
                            TextPageE2.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            TextPageE2.Page = page1;
                            TextPageE2.Parent = pageheaderband;
                            pageheaderband.Components.Add(TextPageE2);
                            if(SystemDictionary.Internationalization.RightToLeft==1)
                            {
                                x2-=4.5;
                            }
                            else
                            {
                                x2+=4.5;
                            }
                            // The value cell sits 4.5 cm further in the reading direction and
                            // prints the current record's field through the same {Name.Column}
                            // form the group condition uses.
                            StiText TextPageE3 = new StiText();
                            TextPageE3.ClientRectangle = new RectangleD(x2, y2, 4.5, 0.99);
                            TextPageE3.Name = "GrpValue"+j;
                            if(SystemDictionary.Internationalization.RightToLeft==1)
                                TextPageE3.HorAlignment = StiTextHorAlignment.Right;
                            else
                                TextPageE3.HorAlignment = StiTextHorAlignment.Left;
                            TextPageE3.Text="{"+SysDic.Reports[k].Name+"."+SysDic.Reports[k].Columns[j].Name+"}";
                            TextPageE3.VertAlignment = StiVertAlignment.Bottom;
                            TextPageE3.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                            TextPageE3.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                            TextPageE3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
                            TextPageE3.Margins = new StiMargins(0, 0, 0, 0);
                            TextPageE3.TextBrush = new StiSolidBrush(System.Drawing.Color.SaddleBrown);
                            TextPageE3.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            TextPageE3.Page = page1;
                            TextPageE3.Parent = pageheaderband;
                            pageheaderband.Components.Add(TextPageE3);
                            m+=1;
                            // Trace left-to-right: the first caption is at 0 and its value at 4.5,
                            // then +5.2 gives 9.7. The second caption is at 9.7 and its value at
                            // 14.2, ending at 18.7. m reaches 2, so y2 rises to 1.2, the band
                            // height is set to 1.2 and x2 returns to 0. Right-to-left, the first
                            // pair is at 14.2 and 9.7.
                            if(m%2==0)
                            {
                                y2+=1.2;
                                pageheaderband.ClientRectangle = new RectangleD(0, 0, 19, y2);
                                if(SystemDictionary.Internationalization.RightToLeft==1)
                                {
                                    x2=14.2;
                                }
                                else
                                {
                                    x2=0;
                                }
                            }
                            else
                            {
                                if(SystemDictionary.Internationalization.RightToLeft==1)
                                {
                                    x2-=5.2;
                                }
                                else
                                {
                                    x2+=5.2;
                                }
                            }
                        }
                    }
                    #endregion
                    #region Create Bands of the Report
                    title=SysDic.Reports[k].DisplayName;
                    StiDataBand databand = new StiDataBand();
                    // The data band's y follows y2, the height taken by the group field rows, so
                    // it stays below the column header placed at y2 + 1.2. Its 0.6 height matches
                    // the 0.6 cells placed in it.
                    databand.ClientRectangle = new RectangleD(0, y2+1.6, 19, 0.6);
                    databand.DataRelationName = "";
                    // DataSourceName must equal the report Name, because every {Name.Column}
                    // expression in the cells uses that same prefix.
                    databand.DataSourceName = SysDic.Reports[k].Name;
                    databand.Name = "DataBand1";
                    // "Odd" must match the name of the style built near the end of this branch and
                    // added to report.Styles. Odd rows take its papaya-whip brush.
                    databand.OddStyle = "Odd";
                    databand.Restrictions = StiRestrictions.All;
                    databand.Sort = new string[0];
                    databand.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    databand.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                    databand.MasterComponent = null;
                    databand.Page = page1;
                    databand.Parent = page1;
                    databand.Components.Clear();
                    title=SysDic.Reports[k].DisplayName;
                    StiHeaderBand headerband = new StiHeaderBand();
                    // A separate column header band is built only for ungrouped reports, and
                    // PrintIfEmpty keeps it when the data source has no rows. In grouped reports,
                    // the header bar and the column titles go into the group header instead, so
                    // they are printed with each group.
                    if(istitle==false)
                    {
                        title=SysDic.Reports[k].DisplayName;
                        headerband.ClientRectangle = new RectangleD(0, y2+1.2, 19, 0.8);
                        headerband.Name = "HeaderBand1";
                        headerband.PrintIfEmpty = true;
                        headerband.Restrictions = StiRestrictions.All;
                        headerband.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                        headerband.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                        headerband.Page = page1;
                        headerband.Parent = page1;
                        page1.Components.Add(headerband);

                    }
                    title=SysDic.Reports[k].DisplayName;
                    // No Text is assigned to HeaderTxt, so it appears as a 19 by 0.8 cm bar filled
                    // with a vertical gradient from BlanchedAlmond to Peru.
                    StiText HeaderTxt = new StiText();
                    HeaderTxt.ClientRectangle = new RectangleD(0, 0, 19, 0.8);
                    HeaderTxt.HorAlignment = StiTextHorAlignment.Center;
                    HeaderTxt.LinesOfUnderline = StiPenStyle.None;
                    HeaderTxt.Name = "lblHeader";
                    HeaderTxt.Restrictions = StiRestrictions.All;
                    HeaderTxt.Type = StiSystemTextType.DataColumn;
                    HeaderTxt.VertAlignment = StiVertAlignment.Center;
                    HeaderTxt.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    HeaderTxt.Brush = new StiGradientBrush(System.Drawing.Color.BlanchedAlmond, System.Drawing.Color.Peru, -90.0);
                    HeaderTxt.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
                    HeaderTxt.Margins = new StiMargins(0, 0, 0, 0);
                    HeaderTxt.TextBrush = new StiSolidBrush(System.Drawing.Color.White);
                    HeaderTxt.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                    HeaderTxt.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                    HeaderTxt.Page = page1;
                    if(istitle==false)
                    {
                        HeaderTxt.Parent = headerband;
                        headerband.Components.Add(HeaderTxt);
                    }
                    else
                    {
                        // This branch runs only when istitle is true, which means the group header
                        // band was added to page1 under the name "GroupHeaderBand". The indexer
                        // lookups here and at the column headers depend on that name. When
                        // grouped, the band is set to a fixed 2.8 cm height, replacing the height
                        // computed from the group field rows, and the header caption sits 1.2 cm
                        // down in it, with the column headers below it at 2.0 cm.
                        HeaderTxt.ClientRectangle = new RectangleD(0, 1.2, 19, 0.8);
                        ((StiGroupHeaderBand)page1.Components["GroupHeaderBand"]).ClientRectangle = new RectangleD(0, 0, 19, 2.8);
                        ((StiGroupHeaderBand)page1.Components["GroupHeaderBand"]).Components.Add(HeaderTxt);
                        HeaderTxt.Parent = ((StiGroupHeaderBand)page1.Components["GroupHeaderBand"]);
                    }

                    // Left-to-right, columns run rightward from 0. Right-to-left, they start at 19
                    // and each width is subtracted before the cell is placed. Either way, each
                    // cell's left edge is x2 when the cell is created.
                    if(SystemDictionary.Internationalization.RightToLeft==1)
                        x2=19;
                    else
                        x2=0;
                    // maxsize sums the widths of the data columns (Visible, Formula "None", not
                    // GroupBy) and cols counts them. The placement loop uses the same test, so
                    // both passes see the same columns.
                    double maxsize=0;
                    double cols=0;
                    for(j=0;j<SysDic.Reports[k].Columns.Count;j++)
                    {
                        if(SysDic.Reports[k].Columns[j].Visible==true  && SysDic.Reports[k].Columns[j].Formula=="None" && SysDic.Reports[k].Columns[j].GroupBy==false)
                        {
                            maxsize+=SysDic.Reports[k].Columns[j].Width;
                            cols+=1;
                        }
                    }
                    for(j=0;j<SysDic.Reports[k].Columns.Count;j++)
                    {
                        if(SysDic.Reports[k].Columns[j].Visible==true  && SysDic.Reports[k].Columns[j].Formula=="None" && SysDic.Reports[k].Columns[j].GroupBy==false)
                        {
                            // Each data column gets a bold caption in the header band (or group
                            // header) and a matching value cell in the data band. Both share the x
                            // position and width worked out below.
                            StiText TextPage2 = new StiText();
                            TextPage2 = new StiText();
                            // Column Alignment values "Center" and "Left" map directly; any other
                            // value, null included, gives right alignment. The data cell below
                            // uses the same mapping.
                            if(SysDic.Reports[k].Columns[j].Alignment=="Center")
                                TextPage2.HorAlignment = StiTextHorAlignment.Center;
                            else
                                if(SysDic.Reports[k].Columns[j].Alignment=="Left")
                                TextPage2.HorAlignment = StiTextHorAlignment.Left;
                            else
                                TextPage2.HorAlignment = StiTextHorAlignment.Right;
                            TextPage2.LinesOfUnderline = StiPenStyle.None;
                            TextPage2.Name = "txtHdr"+j;
                            TextPage2.Text = SysDic.Reports[k].Columns[j].DisplayName;
                            TextPage2.Restrictions = StiRestrictions.All;
                            TextPage2.Type = StiSystemTextType.DataColumn;
                            TextPage2.VertAlignment = StiVertAlignment.Center;
                            TextPage2.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                            TextPage2.Brush = new StiEmptyBrush();
                            TextPage2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            TextPage2.Margins = new StiMargins(0, 0, 0, 0);
                            TextPage2.TextBrush = new StiSolidBrush(System.Drawing.Color.SaddleBrown);
                            TextPage2.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            TextPage2.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            TextPage2.Page = page1;
                            // The caption goes to the plain header band when ungrouped. When
                            // grouped, it goes to the band found under the name "GroupHeaderBand".
                            if(istitle==false)
                            {
                                TextPage2.Parent = headerband;
                                headerband.Components.Add(TextPage2);
                            }
                            else
                            {
                                ((StiGroupHeaderBand)page1.Components["GroupHeaderBand"]).Components.Add(TextPage2);
                                TextPage2.Parent = ((StiGroupHeaderBand)page1.Components["GroupHeaderBand"]);
                            }
                            // CanGrow lets a long value make its cell taller. GrowToHeight
                            // stretches the other cells to the row's height, so every cell in a
                            // row has the same height.
                            StiText TextPageE = new StiText();
                            TextPageE = new StiText();
                            TextPageE.CanGrow = true;
                            // If the natural widths overflow 19 cm, every column gets an equal
                            // share of 19 / cols. Widths 8, 7 and 6 sum to 21, so each becomes
                            // about 6.33 cm. Widths 5, 5 and 5 sum to 15 and are used as given,
                            // leaving 4 cm free. With no data columns this loop places nothing, so
                            // the division never runs.
                            if(maxsize>19)
                            {
                                if(SystemDictionary.Internationalization.RightToLeft==1)
                                    x2-=19/cols;
                                TextPage2.ClientRectangle = new RectangleD(x2, 0, 19/cols, 0.8);
                                TextPageE.ClientRectangle = new RectangleD(x2, 0, 19/cols, 0.6);
                                // Grouped captions start at 2.0 cm, just below the header bar at
                                // 1.2..2.0. Their 0.8 height ends at 2.8, exactly the group
                                // header's fixed height. Only the caption moves; the data cell
                                // stays at y 0 in the data band.
                                if(istitle==true)
                                    TextPage2.Top=TextPage2.Top+2.0;
                                if(SystemDictionary.Internationalization.RightToLeft!=1)
                                    x2+=19/cols;
                            }
                            else
                            {
                                // Right-to-left, with widths 4 and 6: the first column is placed
                                // at 15..19 and the second at 9..15.
                                if(SystemDictionary.Internationalization.RightToLeft==1)
                                    x2-=SysDic.Reports[k].Columns[j].Width;
                                TextPage2.ClientRectangle = new RectangleD(x2, 0, SysDic.Reports[k].Columns[j].Width, 0.8);
                                TextPageE.ClientRectangle = new RectangleD(x2, 0, SysDic.Reports[k].Columns[j].Width, 0.6);
                                if(istitle==true)
                                    TextPage2.Top=TextPage2.Top+2.0;
                                if(SystemDictionary.Internationalization.RightToLeft!=1)
                                    x2+=SysDic.Reports[k].Columns[j].Width;
                            }
                            if(SysDic.Reports[k].Columns[j].Alignment=="Center")
                                TextPageE.HorAlignment = StiTextHorAlignment.Center;
                            else
                                if(SysDic.Reports[k].Columns[j].Alignment=="Left")
                                TextPageE.HorAlignment = StiTextHorAlignment.Left;
                            else
                                TextPageE.HorAlignment = StiTextHorAlignment.Right;

                            TextPageE.GrowToHeight = true;
                            TextPageE.LinesOfUnderline = StiPenStyle.None;
                            TextPageE.Name = "txtCol"+j;
                            TextPageE.Restrictions = StiRestrictions.All;
                            // The data cell prints the record's field, for example
                            // "{Sales.Amount}" for column "Amount" of report "Sales".
                            TextPageE.Text = "{"+SysDic.Reports[k].Name+"."+SysDic.Reports[k].Columns[j].Name+"}";
                            TextPageE.Type = StiSystemTextType.DataColumn;
                            TextPageE.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                            TextPageE.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                            TextPageE.Font = new System.Drawing.Font("Tahoma", 10.0F);
                            TextPageE.Margins = new StiMargins(0, 0, 0, 0);
                            TextPageE.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                            TextPageE.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            TextPageE.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            TextPageE.Page = page1;
                            TextPageE.Parent = databand;
                            databand.Components.Add(TextPageE);
                        }
                    }
                    page1.Components.Add(databand);
                    #endregion
                    #region Create Footer Band
                    title=SysDic.Reports[k].DisplayName;
                    // footer1 is always created, but it joins the page only when a group header
                    // exists. Aggregates of GroupBy columns placed in it are printed only in
                    // grouped reports.
                    StiGroupFooterBand footer1=new StiGroupFooterBand();
                    if(istitle==true)
                    {
                        footer1.ClientRectangle = new RectangleD(0, 2.8, 19, 0.99);
                        footer1.Name = "GroupFooterBand";
                        footer1.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                        footer1.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                        footer1.Parent = page1;
                        footer1.Page = page1;
                        HorizontalLine2.Parent = footer1;
                        footer1.Components.AddRange(new StiComponent[] { HorizontalLine2});
                        page1.Components.Add(footer1);
                    }
                    // The report footer prints on every page and even when there is no data.
                    // HorizontalLine3 sits at its top edge as a rule above the totals.
                    StiFooterBand footerband1 = new StiFooterBand();
                    footerband1.Name = "FooterBand1";
                    footerband1.PrintIfEmpty = true;
                    footerband1.PrintOnAllPages = true;
                    footerband1.Restrictions = StiRestrictions.All;
                    footerband1.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    footerband1.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                    HorizontalLine3.Parent = footerband1;
                    footerband1.Components.AddRange(new StiComponent[] { HorizontalLine3});
                    footerband1.Page = page1;
                    footerband1.Parent = page1;
                    // x3/y3 lay out report-level aggregates and x4/y4 group-level ones. Both start
                    // at 0.5 (14.2 right-to-left) and 0.2 cm down, with two caption/value pairs
                    // per row, as in the filter block.
                    double x3=0.5;
                    double y3=0.2;
                    
                    double x4=0.5;
                    double y4=0.2;
                    int counts=0;
                    if(SystemDictionary.Internationalization.RightToLeft==1)
                    {
                        x4=14.2;
                        x3=14.2;
                    }
                    int counts2=0;
                    for(j=0;j<SysDic.Reports[k].Columns.Count;j++)
                    {
                        // Only visible columns whose Formula is not "None" produce totals. GroupBy
                        // decides the band: totals of GroupBy columns go to the group footer, and
                        // totals of all other columns go to the report footer. Each total gets a
                        // caption cell and a value cell.
                        if(SysDic.Reports[k].Columns[j].Visible==true && SysDic.Reports[k].Columns[j].Formula!="None")
                        {
                            // The caption shows the column's DisplayName in the layout position of
                            // the band it will join, aligned towards its value cell.
                            StiText TextPage2S = new StiText();
                            if(SysDic.Reports[k].Columns[j].GroupBy==true)
                            {
                                TextPage2S.ClientRectangle = new RectangleD(x4, y4, 4.5, 0.6);
                            }
                            else
                            {
                                TextPage2S.ClientRectangle = new RectangleD(x3, y3, 4.5, 0.6);

                            }
                            if(SystemDictionary.Internationalization.RightToLeft==1)
                                TextPage2S.HorAlignment = StiTextHorAlignment.Left;
                            else
                                TextPage2S.HorAlignment = StiTextHorAlignment.Right;
                            TextPage2S.LinesOfUnderline = StiPenStyle.None;
                            TextPage2S.Name = "txtFParam"+j;
                            TextPage2S.Restrictions = StiRestrictions.All;
                            TextPage2S.Text = SysDic.Reports[k].Columns[j].DisplayName;
                            TextPage2S.Type = StiSystemTextType.DataColumn;
                            TextPage2S.VertAlignment = StiVertAlignment.Center;
                            TextPage2S.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                            TextPage2S.Brush = new StiEmptyBrush();
                            TextPage2S.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            TextPage2S.Margins = new StiMargins(0, 0, 0, 0);
                            TextPage2S.TextBrush = new StiSolidBrush(System.Drawing.Color.SaddleBrown);
                            TextPage2S.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            TextPage2S.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            TextPage2S.Page = page1;
                            
                            if(SysDic.Reports[k].Columns[j].GroupBy==true)
                            {
                                TextPage2S.Parent = footer1;
                                footer1.Components.Add(TextPage2S);
                                if(SystemDictionary.Internationalization.RightToLeft==1)
                                {
                                    x4-=4.5;
                                }
                                else
                                {
                                    x4+=4.5;
                                }
                            }
                            else
                            {
                                TextPage2S.Parent = footerband1;
                                footerband1.Components.Add(TextPage2S);
                                if(SystemDictionary.Internationalization.RightToLeft==1)
                                {
                                    x3-=4.5;
                                }
                                else
                                {
                                    x3+=4.5;
                                }
                            }
                            // The value cell is placed 4.5 cm after its caption, in the same row
                            // and in the same band.
                            StiText TextPage3S = new StiText();
                            if(SysDic.Reports[k].Columns[j].GroupBy==true)
                            {
                                TextPage3S.ClientRectangle = new RectangleD(x4, y4, 4.5, 0.6);
                                // The Formula text becomes the aggregate function name and
                                // GroupHeaderBand its scope. For example, Formula "Sum" on column
                                // "Amount" of report "Sales" gives
                                // "{Sum(GroupHeaderBand,Sales.Amount)}". "Avg" is wrapped in
                                // Math.Round, so averages print as whole numbers.
                                if(SysDic.Reports[k].Columns[j].Formula=="Avg")
                                    TextPage3S.Text="{Math.Round("+SysDic.Reports[k].Columns[j].Formula+"(GroupHeaderBand,"+SysDic.Reports[k].Name+"."+SysDic.Reports[k].Columns[j].Name+"))}";
                                else
                                    TextPage3S.Text="{"+SysDic.Reports[k].Columns[j].Formula+"(GroupHeaderBand,"+SysDic.Reports[k].Name+"."+SysDic.Reports[k].Columns[j].Name+")}";

                            }
                            else
                            {
                                TextPage3S.ClientRectangle = new RectangleD(x3, y3, 4.5, 0.6);
                                // The same form is scoped by "DataBand1", the name given to the
                                // data band, so totals cover all records: for example
                                // "{Count(DataBand1,Sales.Id)}". Renaming the data band would
                                // break these expressions.
                                if(SysDic.Reports[k].Columns[j].Formula=="Avg")
                                    TextPage3S.Text="{Math.Round("+SysDic.Reports[k].Columns[j].Formula+"(DataBand1,"+SysDic.Reports[k].Name+"."+SysDic.Reports[k].Columns[j].Name+"))}";
                                else
                                    TextPage3S.Text="{"+SysDic.Reports[k].Columns[j].Formula+"(DataBand1,"+SysDic.Reports[k].Name+"."+SysDic.Reports[k].Columns[j].Name+")}";
                            }
                            if(SystemDictionary.Internationalization.RightToLeft==1)
                                TextPage3S.HorAlignment = StiTextHorAlignment.Right;
                            else
                                TextPage3S.HorAlignment = StiTextHorAlignment.Left;
                            TextPage3S.LinesOfUnderline = StiPenStyle.None;
                            TextPage3S.Name = "txtFValue"+j;
                            TextPage3S.Restrictions = StiRestrictions.All;
                            TextPage3S.Type = StiSystemTextType.DataColumn;
                            TextPage3S.VertAlignment = StiVertAlignment.Center;
                            TextPage3S.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                            TextPage3S.Brush = new StiEmptyBrush();
                            TextPage3S.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            TextPage3S.Margins = new StiMargins(0, 0, 0, 0);
                            TextPage3S.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                            TextPage3S.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            TextPage3S.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            TextPage3S.Page = page1;
                            if(SysDic.Reports[k].Columns[j].GroupBy==true)
                            {
                                TextPage3S.Parent = footer1;
                                footer1.Components.Add(TextPage3S);
                                // Each band counts its own pairs, so group-level and report-level
                                // totals form rows independently of each other.
                                counts2+=1;
                                if(counts2%2==0)
                                {
                                    y4+=1.2;
                                    if(SystemDictionary.Internationalization.RightToLeft==1)
                                    {
                                        x4=14.2;
                                    }
                                    else
                                    {
                                        x4=0.5;
                                    }
                                }
                                else
                                {
                                    if(SystemDictionary.Internationalization.RightToLeft==1)
                                    {
                                        x4-=4.8;
                                    }
                                    else
                                    {
                                        x4+=4.8;
                                    }
                                }
                            }
                            else
                            {
                                TextPage3S.Parent = footerband1;
                                footerband1.Components.Add(TextPage3S);
                                counts+=1;
                                // A row closes after every second pair, including the last pair.
                                // With two report totals, the first pair sits at 0.5/5.0 and the
                                // second at 9.8/14.3, and then y3 moves from 0.2 to 1.4.
                                if(counts%2==0)
                                {
                                    y3+=1.2;
                                    if(SystemDictionary.Internationalization.RightToLeft==1)
                                    {
                                        x3=14.2;
                                    }
                                    else
                                    {
                                        x3=0.5;
                                    }
                                }
                                else
                                {
                                    if(SystemDictionary.Internationalization.RightToLeft==1)
                                    {
                                        x3-=4.8;
                                    }
                                    else
                                    {
                                        x3+=4.8;
                                    }
                                }
                            }
                        }
                    }
                    // Heights add 0.8 to the final row top. One total gives 0.2 + 0.8 = 1.0. Two
                    // give 1.4 + 0.8 = 2.2, because the row break also runs after the last pair.
                    // Three give the same 2.2, with the third pair in the second row. footer1 is
                    // resized even when it never joins the page.
                    footer1.ClientRectangle = new RectangleD(0, 0.4, 19, y4+0.8);
                    footerband1.ClientRectangle = new RectangleD(0, 0.4, 19, y3+0.8);
                    page1.Components.Add(footerband1);
                    #endregion
                    page1.ExcelSheetValue = null;
                    // The 1 cm margins on each side complete the 21 − 2 = 19 cm layout width that
                    // every band above assumes.
                    page1.Margins = new StiMargins(1, 1, 1, 1);
                    page1.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();
                    StiPrinterSettings printsettings = new StiPrinterSettings();
                    // This is the style that DataBand1's OddStyle names. Clearing Styles before
                    // adding it leaves it as the report's only style.
                    StiStyle oddstyle = new StiStyle();
                    oddstyle.Name = "Odd";
                    oddstyle.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    oddstyle.Brush = new StiSolidBrush(System.Drawing.Color.PapayaWhip);
                    oddstyle.Font = new System.Drawing.Font("Tahoma", 8F);
                    oddstyle.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                    report.PrinterSettings = printsettings;
                    page1.Page = page1;
                    // Dropping the constructor's default page leaves page1 as the report's single
                    // page, with bands in the order they were added above.
                    report.Pages.Clear();
                    report.Pages.AddRange(new StiPage[] { page1 });
                    report.Styles.Clear();
                    report.Styles.AddRange(new StiBaseStyle[] { oddstyle});
                    // For the two Executor values, the file goes to the generated project's
                    // bin\Debug folder under SysDic.Path\ProjectName\ProjectName. Any other value
                    // writes it directly into SysDic.Path. The file name is the report Name plus
                    // ".mrt", so a later report with the same Name overwrites it.
                    if(SysDic.Executor=="Vs2005SolutionGeneration" || SysDic.Executor=="Vs2003SolutionGeneration")
                    {
                        report.Save(SysDic.Path+"\\"+SysDic.ProjectName+"\\"+SysDic.ProjectName+"\\bin\\Debug\\"+SysDic.Reports[k].Name+".mrt");
                    }
                    else
                    {
                        report.Save(SysDic.Path+"\\"+SysDic.Reports[k].Name+".mrt");
                    }
                }
                // An independent check, not an else branch, so a report with both flags also gets
                // this card file. It builds a fresh report and page and shares no components with
                // the tabular layout above.
                if(SysDic.Reports[k].IsCard)
                {
                    title=SysDic.Reports[k].DisplayName;
                    StiReport report = new StiReport();
                    StiPage page1= report.Pages[0];

                    report.NeedsCompiling = false;
                    report.ReferencedAssemblies = new string[]{"System.Dll", 
						"System.Drawing.Dll", 
						"System.Windows.Forms.Dll", 
						"System.Data.Dll", 
						"System.Xml.Dll", 
						"Stimulsoft.Base.Dll", 
						"Stimulsoft.Controls.Dll", 
						"Stimulsoft.Report.Dll"};
                    // Unlike the tabular file, alias and name come from DisplayName here, while
                    // the data source and expressions still use the report Name.
                    report.ReportAlias = title;
                    report.ReportName = title;
                    report.ReportUnit = StiReportUnitType.Centimeters;
                    report.ScriptLanguage = StiReportLanguageType.CSharp;
                    page1 = new StiPage();
                    page1.Name = "Page1";
                    page1.PageHeight = 29.7;
                    page1.PageWidth = 21;
                    page1.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 2, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    page1.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                    #region Create First footer band
                    // The page footer is built as in the tabular layout. Its contents are added
                    // only at the end, after its component list is cleared.
                    StiPageFooterBand footerband = new StiPageFooterBand();
                    footerband.ClientRectangle = new RectangleD(0, 26.9, 19, 0.8);
                    footerband.Name = "PageFooterBand1";
                    footerband.Restrictions = StiRestrictions.All;
                    footerband.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    footerband.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                    StiText TextDate = new StiText();
                    TextDate.ClientRectangle = new RectangleD(0, 0, 5.2, 0.8);
                    TextDate.LinesOfUnderline = StiPenStyle.None;
                    TextDate.Name = "txtDate";
                    TextDate.Restrictions = StiRestrictions.All;
                    TextDate.Text = "Dalroren - {Today}";
                    TextDate.Type = StiSystemTextType.DataColumn;
                    TextDate.VertAlignment = StiVertAlignment.Center;
                    TextDate.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    TextDate.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                    TextDate.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
                    TextDate.Margins = new StiMargins(0, 0, 0, 0);
                    TextDate.TextBrush = new StiSolidBrush(System.Drawing.Color.SaddleBrown);
                    TextDate.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                    TextDate.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                    StiText TextPage = new StiText();
                    TextPage.ClientRectangle = new RectangleD(6.8, 0, 12.2, 0.8);
                    TextPage.HorAlignment = StiTextHorAlignment.Right;
                    TextPage.LinesOfUnderline = StiPenStyle.None;
                    TextPage.Name = "txtPage";
                    TextPage.Restrictions = StiRestrictions.All;
                    TextPage.Text = "{PageNofM}";
                    TextPage.VertAlignment = StiVertAlignment.Center;
                    TextPage.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    TextPage.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                    TextPage.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
                    TextPage.Margins = new StiMargins(0, 0, 0, 0);
                    TextPage.TextBrush = new StiSolidBrush(System.Drawing.Color.SaddleBrown);
                    TextPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                    TextPage.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                    StiText Base = new StiText();
                    Base.CanGrow = true;
                    Base.ClientRectangle = new RectangleD(0, 0, 19, 0.2);
                    Base.GrowToHeight = true;
                    Base.LinesOfUnderline = StiPenStyle.None;
                    Base.Name = "txtBase";
                    Base.Restrictions = StiRestrictions.All;
                    Base.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    Base.Brush = new StiSolidBrush(System.Drawing.Color.Peru);
                    Base.Font = new System.Drawing.Font("Tahoma", 10F);
                    Base.Margins = new StiMargins(0, 0, 0, 0);
                    Base.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                    Base.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                    Base.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                    footerband.Page = page1;
                    footerband.Parent = page1;
                    TextDate.Page=page1;
                    TextDate.Parent = footerband;
                    TextPage.Page=page1;
                    TextPage.Parent = footerband;
                    Base.Page=page1;
                    // The same mirroring as the tabular page footer: in both directions the date
                    // and the page count end at the 19 cm edges.
                    if(SystemDictionary.Internationalization.RightToLeft==1)
                    {
                        TextDate.ClientRectangle = new RectangleD(14.2, 0, 4.8, 0.8);
                        TextPage.ClientRectangle = new RectangleD(0, 0, 3.6, 0.8);
                        TextPage.HorAlignment = StiTextHorAlignment.Left;
                        TextDate.HorAlignment = StiTextHorAlignment.Left;
                    }
                    else
                    {
                        TextDate.ClientRectangle = new RectangleD(0, 0, 5.2, 0.8);
                        TextPage.ClientRectangle = new RectangleD(15.4, 0, 3.6, 0.8);
                    }
                    #endregion
                    #region Create Report Title Band
                    // The title band repeats the tabular header (title, logo, caption, rule) but
                    // keeps its fixed 2.8 cm height, because the card has no filter rows.
                    StiReportTitleBand titleband = new StiReportTitleBand();
                    titleband.ClientRectangle = new RectangleD(0, 0.4, 19, 2.8);
                    titleband.Name = "ReportTitleBand1";
                    titleband.Restrictions = StiRestrictions.All;
                    titleband.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    titleband.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                    titleband.Components.Clear();
                    StiText TitleText = new StiText();
                    TitleText.ClientRectangle = new RectangleD(5, 1.8, 8, 0.8);
                    TitleText.HorAlignment = StiTextHorAlignment.Center;
                    TitleText.LinesOfUnderline = StiPenStyle.None;
                    TitleText.Name = "txtTitle";
                    TitleText.Restrictions = StiRestrictions.All;
                    TitleText.Text = title;
                    TitleText.Type = StiSystemTextType.DataColumn;
                    TitleText.VertAlignment = StiVertAlignment.Center;
                    TitleText.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    TitleText.Brush = new StiEmptyBrush();
                    TitleText.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    TitleText.Margins = new StiMargins(0, 0, 0, 0);
                    TitleText.TextBrush = new StiSolidBrush(System.Drawing.Color.SaddleBrown);
                    TitleText.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                    TitleText.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                    titleband.Components.Add(TitleText);
                    StiImage Image1 = new StiImage();
                    Image1.ClientRectangle = new RectangleD(0, 0.4, 3, 1.6);
                    // The card logo always gets a file: the project's bin\Debug copy for the two
                    // Executor values, and SysDic.Path otherwise.
                    if(SysDic.Executor=="Vs2005SolutionGeneration" || SysDic.Executor=="Vs2003SolutionGeneration")
                    {
                        Image1.File =SysDic.Path+"\\"+SysDic.ProjectName+"\\"+SysDic.ProjectName+"\\bin\\Debug\\logo.gif";
                    }
                    else
                    {
                        Image1.File =SysDic.Path+"\\logo.gif";
                    }
                    Image1.Name = "Image1";
                    Image1.Restrictions = StiRestrictions.All;
                    Image1.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    Image1.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                    titleband.Components.Add(Image1);
                    StiText TitleCompanyText = new StiText();
                    TitleCompanyText.ClientRectangle = new RectangleD(12.2, 0.4, 6.8, 0.8);
                    TitleCompanyText.HorAlignment = StiTextHorAlignment.Center;
                    TitleCompanyText.LinesOfUnderline = StiPenStyle.None;
                    TitleCompanyText.Name = "txtCompany";
                    TitleCompanyText.Restrictions = StiRestrictions.All;
                    TitleCompanyText.Text = "Dalroren";
                    TitleCompanyText.Type = StiSystemTextType.DataColumn;
                    TitleCompanyText.VertAlignment = StiVertAlignment.Center;
                    TitleCompanyText.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    TitleCompanyText.Brush = new StiEmptyBrush();
                    TitleCompanyText.Font = new System.Drawing.Font("Times New Roman", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    TitleCompanyText.Margins = new StiMargins(0, 0, 0, 0);
                    TitleCompanyText.TextBrush = new StiSolidBrush(System.Drawing.Color.SaddleBrown);
                    TitleCompanyText.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                    TitleCompanyText.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                    titleband.Components.Add(TitleCompanyText);
                    StiHorizontalLinePrimitive HorizontalLine1 = new StiHorizontalLinePrimitive();
                    HorizontalLine1.ClientRectangle = new RectangleD(3, 1.4, 16, 0.0254);
                    HorizontalLine1.Color = System.Drawing.Color.Peru;
                    HorizontalLine1.Name = "HorizontalLine1";
                    HorizontalLine1.Restrictions = StiRestrictions.All;
                    HorizontalLine1.Size = 6F;
                    HorizontalLine1.Page=page1;
                    HorizontalLine1.Parent = titleband;
                    titleband.Components.Add(HorizontalLine1);
                    // The same left/right swap as the tabular title band, keeping the logo, rule
                    // and caption apart in both directions.
                    if(SystemDictionary.Internationalization.RightToLeft==1)
                    {
                        HorizontalLine1.ClientRectangle = new RectangleD(0, 1.4, 16, 0.0254);
                        TitleCompanyText.ClientRectangle = new RectangleD(0.2, 0.4, 6.8, 0.8);
                        Image1.ClientRectangle = new RectangleD(16, 0.4, 3, 1.6);
                    }
                    else
                    {
                        HorizontalLine1.ClientRectangle = new RectangleD(3, 1.4, 16, 0.0254);
                        TitleCompanyText.ClientRectangle = new RectangleD(12.2, 0.4, 6.8, 0.8);
                        Image1.ClientRectangle = new RectangleD(0, 0.4, 3, 1.6);
                    }

                    #endregion
                    // Card layout state: x/y hold the next field position, height1 the current
                    // field's height (1 cm by default), rowh the tallest field in the current row,
                    // and m the number of fields placed so far.
                    double x=0.5;
                    double y=0;
                    double height1=1;
                    double rowh=0;
                    int m=0;
                    
                    
                    // Reset because the tabular branch for the same report may already have set
                    // istitle to true.
                    istitle=false;
                    if(SystemDictionary.Internationalization.RightToLeft==1)
                    {
                        x=14.2;
                    }
                    // headerband1 holds every card field and is put on the page whether or not a
                    // grouping column exists. Only its Condition, NewPageBefore and the early page
                    // add depend on the match below.
                    StiGroupHeaderBand headerband1=new StiGroupHeaderBand();
                    for( j=0;j<SysDic.Reports[k].Columns.Count;j++)
                    {
                        // As in the tabular layout, only the first visible GroupBy column with
                        // Formula "None" supplies the group condition, and IsBreak adds a page
                        // break before each group.
                        if(SysDic.Reports[k].Columns[j].GroupBy==true && istitle==false && SysDic.Reports[k].Columns[j].Visible==true  && SysDic.Reports[k].Columns[j].Formula=="None")
                        {
                            istitle=true;
                            headerband1.ClientRectangle = new RectangleD(0, 0, 19, 0.99);
                            headerband1.Condition=new StiGroupConditionExpression("{"+SysDic.Reports[k].Name+"."+SysDic.Reports[k].Columns[j].Name+"}");
                            headerband1.Name = "GroupHeaderBand";
                            headerband1.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                            headerband1.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                            if(SysDic.Reports[k].IsBreak)
                                headerband1.NewPageBefore=true;
                            headerband1.Page = page1;
                            headerband1.Parent = page1;
                            page1.Components.Add(headerband1);

                        }
                    }
                    // Every visible GroupBy column with Formula "None" becomes a caption and a
                    // value in the card, two fields per row. The entity lookup below sets each
                    // field's height.
                    for( j=0;j<SysDic.Reports[k].Columns.Count;j++)
                    {
                        if(SysDic.Reports[k].Columns[j].Visible==true && SysDic.Reports[k].Columns[j].GroupBy==true  && SysDic.Reports[k].Columns[j].Formula=="None")
                        {
                            // The column name is split on '_' and parts 1 and 2 are taken as the
                            // business entity name and the field name, so "Sales_Customer_Photo"
                            // is looked up as entity "Customer", field "Photo". A name with fewer
                            // than two underscores matches no entity.
                            up1=SysDic.Reports[k].Columns[j].Name.ToString().Split(split);
                            // All entities and all their fields are scanned without stopping
                            // early, so if several match, the last match sets typ and leng.
                            for(d=0;d<SysDic.BizEntities.Count;d++)
                            {
                                if(up1.Length>2 && SysDic.BizEntities[d].Name==up1[1])
                                {
                                    for(e=0;e<SysDic.BizEntities[d].Fields.Count;e++)
                                    {
                                        if(SysDic.BizEntities[d].Fields[e].Name==up1[2])
                                        {
                                            typ=SysDic.BizEntities[d].Fields[e].DataType;
                                            leng=SysDic.BizEntities[d].Fields[e].Size;
                                        }
                                    }
                                }
                            }
                            // The caption cell uses the same height1 as its value cell, so both
                            // cells in a field line up at the top.
                            StiText TextPageE2 = new StiText();
                            // leng is divided by 20.0, so a size of 50 gives 2.5 cm and a size of
                            // 250 gives 12.5 cm. Types other than String and Image leave height1
                            // unchanged.
                            if(typ=="String")
                                height1=leng/20.0;
                            if(typ=="Image")
                                height1=1.6;
                            // For example, a String field of size 50 gets a 2.5 cm caption and
                            // value cell, and an Image field gets 1.6 cm for both.
                            TextPageE2.ClientRectangle = new RectangleD(x, y, 4.5, height1);
                            if(SystemDictionary.Internationalization.RightToLeft==1)
                                TextPageE2.HorAlignment = StiTextHorAlignment.Left;
                            else
                                TextPageE2.HorAlignment = StiTextHorAlignment.Right;
                            TextPageE2.LinesOfUnderline = StiPenStyle.None;
                            TextPageE2.Name = "txtParam"+j;
                            TextPageE2.Restrictions = StiRestrictions.All;
                            TextPageE2.Text = SysDic.Reports[k].Columns[j].DisplayName;
                            TextPageE2.Type = StiSystemTextType.DataColumn;
                            TextPageE2.VertAlignment = StiVertAlignment.Top;
                            TextPageE2.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                            TextPageE2.Brush = new StiEmptyBrush();
                            TextPageE2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            TextPageE2.Margins = new StiMargins(0, 0, 0, 0);
                            TextPageE2.TextBrush = new StiSolidBrush(System.Drawing.Color.SaddleBrown);
                            TextPageE2.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            TextPageE2.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            TextPageE2.Page = page1;
                            TextPageE2.Parent = headerband1;
                            headerband1.Components.Add(TextPageE2);
                            // The value is placed 4.5 cm further in the reading direction,
                            // directly next to its caption.
                            if(SystemDictionary.Internationalization.RightToLeft==1)
                            {
                                x-=4.5;
                            }
                            else
                            {
                                x+=4.5;
                            }
                            if(typ=="Image")
                            {
                                // Image fields get a picture box, fixed at 1.6 cm high, that takes
                                // its image from the field at render time instead of printing
                                // text.
                                StiImage TextPageE3 = new StiImage();
                                TextPageE3.ClientRectangle = new RectangleD(x, y, 4.5, 1.6);
                                // This expression uses the same report-name prefix that the text
                                // fields use.
                                TextPageE3.ImageData=new StiImageDataExpression("{"+SysDic.Reports[k].Name+"."+SysDic.Reports[k].Columns[j].Name+"}");
                                TextPageE3.Name = "Img"+j;
                                TextPageE3.Restrictions = StiRestrictions.All;
                                TextPageE3.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                                TextPageE3.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                                TextPageE3.Page = page1;
                                TextPageE3.Parent = headerband1;
                                headerband1.Components.Add(TextPageE3);
                            }
                            else
                            {
                                // Any other type gets a top-aligned text cell of height height1
                                // that prints the field value.
                                StiText TextPageE3 = new StiText();
                                TextPageE3.ClientRectangle = new RectangleD(x, y, 4.5, height1);
                                TextPageE3.LinesOfUnderline = StiPenStyle.None;
                                TextPageE3.Name = "txtValue"+j;
                                if(SystemDictionary.Internationalization.RightToLeft==1)
                                    TextPageE3.HorAlignment = StiTextHorAlignment.Right;
                                else
                                    TextPageE3.HorAlignment = StiTextHorAlignment.Left;
                                TextPageE3.Restrictions = StiRestrictions.All;
                                TextPageE3.Type = StiSystemTextType.DataColumn;
                                TextPageE3.Text="{"+SysDic.Reports[k].Name+"."+SysDic.Reports[k].Columns[j].Name+"}";
                                TextPageE3.VertAlignment = StiVertAlignment.Top;
                                TextPageE3.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                                TextPageE3.Brush = new StiEmptyBrush();
                                TextPageE3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                TextPageE3.Margins = new StiMargins(0, 0, 0, 0);
                                TextPageE3.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                                TextPageE3.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                TextPageE3.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                TextPageE3.Page = page1;
                                TextPageE3.Parent = headerband1;
                                headerband1.Components.Add(TextPageE3);
                            }
                            m+=1;
                            // Worked example: a String field of size 50 (2.5 cm) beside an Image
                            // field (1.6 cm) gives rowh 2.5, so y moves from 0 to 2.7. x then
                            // returns to 0.5, or to 14.2 in right-to-left layouts.
                            rowh=Math.Max(rowh,height1);
                            if(m%2==0)
                            {
                                // The row step uses the taller height1 of the two fields in the
                                // row, plus a 0.2 cm gap.
                                y+=rowh+0.2;
                                rowh=0;
                                if(SystemDictionary.Internationalization.RightToLeft==1)
                                {
                                    x=14.2;
                                }
                                else
                                {
                                    x=0.5;
                                }
                            }
                            else
                            {
                                // Between the two fields of a row, x moves a further 4.8. The
                                // second caption therefore starts at 0.5 + 4.5 + 4.8 = 9.8
                                // left-to-right, or at 14.2 − 4.5 − 4.8 = 4.9 right-to-left.
                                if(SystemDictionary.Internationalization.RightToLeft==1)
                                {
                                    x-=4.8;
                                }
                                else
                                {
                                    x+=4.8;
                                }
                            }
                        }
                    }
                    // The band height is the final y plus 0.8, replacing the 0.99 set when
                    // grouping. After one full row from the example above, y is 2.7 and the height
                    // is 3.5.
                    headerband1.ClientRectangle = new RectangleD(0, 0.4, 19, y+0.8);
                    #region Create Bands of the Report
                    // The card data band gets no cells here. It carries the data source name and
                    // sits at y + 1.6, below the field block.
                    StiDataBand databand = new StiDataBand();
                    databand.ClientRectangle = new RectangleD(0, y+1.6, 19, 0.6);
                    databand.DataRelationName = "";
                    databand.DataSourceName = SysDic.Reports[k].Name;
                    databand.Name = "DataBand1";
                    databand.Restrictions = StiRestrictions.All;
                    databand.Sort = new string[0];
                    databand.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                    databand.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                    databand.MasterComponent = null;
                    databand.Page = page1;
                    databand.Parent = page1;
                    #endregion
                    // The Page and Parent links for the group header, title band and title parts
                    // are set only now, after their layout is final.
                    headerband1.Page = page1;
                    headerband1.Parent = page1;
                    titleband.Page = page1;
                    titleband.Parent = page1;
                    TitleText.Page=page1;
                    TitleText.Parent = titleband;
                    Image1.Page=page1;
                    Image1.Parent = titleband;
                    TitleCompanyText.Page=page1;
                    TitleCompanyText.Parent = titleband;
                    page1.ExcelSheetValue = null;
                    page1.Margins = new StiMargins(1, 1, 1, 1);
                    page1.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();
                    StiPrinterSettings printsettings = new StiPrinterSettings();
                    report.PrinterSettings = printsettings;
                    page1.Page = page1;
                    // Clearing first keeps the footer at exactly the two texts, whatever it held
                    // before.
                    footerband.Components.Clear();
                    footerband.Components.AddRange(new StiComponent[] { TextDate, TextPage});
                    // Clearing page1.Components removes the group header added earlier when
                    // grouping. The AddRange that follows lists it exactly once, after the page
                    // footer and title band and before the data band.
                    page1.Components.Clear();
                    page1.Components.AddRange(new StiComponent[] { footerband, titleband, headerband1, databand });
                    report.Pages.Clear();
                    report.Pages.AddRange(new StiPage[] { page1 });
                    // The folder rule is the same as for the tabular file. The "_Card" suffix
                    // keeps this file separate from the tabular file of the same report.
                    if(SysDic.Executor=="Vs2005SolutionGeneration" || SysDic.Executor=="Vs2003SolutionGeneration")
                    {
                        report.Save(SysDic.Path+"\\"+SysDic.ProjectName+"\\"+SysDic.ProjectName+"\\bin\\Debug\\"+SysDic.Reports[k].Name+"_Card.mrt");
                    }
                    else
                    {
                        report.Save(SysDic.Path+"\\"+SysDic.Reports[k].Name+"_Card.mrt");
                    }
                }
            }
        }
    }
    
}
