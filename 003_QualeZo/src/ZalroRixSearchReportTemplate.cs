/*
 * Builds one Stimulsoft report template (.mrt) for each form whose first view is of type Search or
 * SearchCriteria, with a grid of search criteria above a table that has one column per search
 * field. A constructor first turns the tree view and settings into a CaltaVio.SystemDic through
 * FactorySystemDictionary. Run and RunExe then read only that dictionary and
 * Internationalization.RightToLeft, which mirrors the criteria grid and the columns. Colors and
 * font sizes come from SysDic.ReportSettings, and SysDic.Executor, Path and ProjectName decide
 * where each template is saved. Run lets any exception escape, while RunExe catches it and returns
 * it as an ArrayList.
 */
#region Using_Directives

using System;
using System.IO;
using System.Collections;

using SystemDictionary;
using CodeModifierLib;
using ProgressForms;
using CaltaVio;
using SpritesLibrary.DrawingSurfaceControl;

#endregion

namespace QualeZo 
{
    /// <summary>
    /// Generates the Report sheet.
    /// </summary>
	public class ZalroRixSearchReportTemplate
	{
		#region Fields

		/// <summary>
		/// Every report built here comes from this object: Forms with their Views and Fields,
		/// ReportSettings for colors and font sizes, and Executor, Path and ProjectName for the
		/// save location. Each constructor assigns it once. Run and RunExe read it but never
		/// replace it, so what GetSysDic produced at construction is what every later run uses.
		/// </summary>
		private CaltaVio.SystemDic SysDic ;
		/// <summary>
		/// Kept from the constructor argument after being handed to
		/// FactorySystemDictionary.GetSysDic. The report methods work from SysDic, not from the
		/// tree directly.
		/// </summary>
		private SpriteTreeView treeView ;
		/// <summary>
		/// Holds the factory settings as given to the constructor, one ArrayList per entry. Every
		/// GetSysDic overload receives them unchanged.
		/// </summary>
		private ArrayList[] factorySettingsData ;

		#endregion


		#region Constructors
        /// <summary>
        /// Constructors with 2 argumants a Sprite tree and some system variables
        /// </summary>
        /// <param name="treeView"></param>
        /// <param name="factorySettingsData"></param>
		public ZalroRixSearchReportTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			// All three constructors store the tree and the factory settings the same way and
			// differ only in which GetSysDic overload they call. An instance is ready for Run or
			// RunExe as soon as any of them returns.
			this.treeView = treeView ;
			this.factorySettingsData = factorySettingsData ;
			// The factory is a local used only to build SysDic. It is not kept once the
			// constructor finishes.
			FactorySystemDictionary FSD = new FactorySystemDictionary() ;
			// This overload gets only the tree and the factory settings, with no template, project
			// or executor settings. Whatever this call leaves in SysDic.Executor and SysDic.Path
			// later decides which folder Run and RunExe save into.
			this.SysDic = FSD.GetSysDic(treeView, factorySettingsData) ;
		}
        /// <summary>
        /// Constructors with 4 argumants a Sprite tree and some system variables
        /// </summary>
        /// <param name="treeView"></param>
        /// <param name="factorySettingsData"></param>
        /// <param name="templateSettingsData"></param>
        /// <param name="progreesFrm"></param>
		public ZalroRixSearchReportTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView ;
			this.factorySettingsData = factorySettingsData ;
			FactorySystemDictionary FSD = new FactorySystemDictionary() ;
			// Also hands the template settings and the progress form to GetSysDic. This class
			// keeps no reference to either of them itself.
			this.SysDic = FSD.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm) ;
		}
        /// <summary>
        /// Constructors with 6 argumants a Sprite tree and some system variables
        /// </summary>
        /// <param name="treeView"></param>
        /// <param name="factorySettingsData"></param>
        /// <param name="templateSettingsData"></param>
        /// <param name="progreesFrm"></param>
        /// <param name="ProjectInfo"></param>
        /// <param name="executorSettingsData"></param>
		public ZalroRixSearchReportTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			this.treeView = treeView ;
			this.factorySettingsData = factorySettingsData ;
			FactorySystemDictionary FSD = new FactorySystemDictionary() ;
			// Passes all six arguments on. SysDic.Executor is read at the end of every report to
			// choose between a project bin\Debug folder and SysDic.Path itself, and it holds
			// whatever this call leaves in it.
			this.SysDic = FSD.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData) ;
		}
		#endregion


		#region Methods
		#region Run()
		/// <summary>
		/// Generates and saves one .mrt template for each qualifying form in SysDic.Forms, in form
		/// order. Each report is built from scratch in this order: page and page footer, criteria
		/// grid in the title band, then header and data bands placed from where the grid ended,
		/// then styles, then the save. Any exception, such as a failed cast or parse of a
		/// ReportSettings entry, escapes to the caller and stops the loop. Templates already saved
		/// for earlier forms stay on disk.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			generation_path_to_go += "\\";
			// k indexes forms, v views and j fields. The criteria loop and the two column passes
			// each restart v and j from zero, so they must run one after another and cannot be
			// nested inside each other.
			int k = 0;
            int v = 0;
            int j = 0;
            // Title is overwritten with the form's DisplayName before any report uses it.
            // fields_size is zeroed again for each form just before the column passes, so no total
            // carries over from one form to the next.
            string Title = "Test";
            double fields_size = 0;
			for(k=0 ; k < SysDic.Forms.Count ; k++)
			{
                // Checking the count first stops Views[0] from being read on a form with no views.
                // Such a form gets no report.
                if (SysDic.Forms[k].Views.Count > 0)
                {
                    // Only the first view decides whether a report is made. A form whose Search or
                    // SearchCriteria view sits at index 1 or later is skipped. Once a form
                    // qualifies, criteria are gathered from every SearchCriteria view and columns
                    // from every Search view, in view order.
                    if (SysDic.Forms[k].Views[0].Type == "Search" || SysDic.Forms[k].Views[0].Type == "SearchCriteria")
                    {
                        Title = SysDic.Forms[k].DisplayName;


                        #region report

                        // A new report is made for each form, so variables, styles and components
                        // never carry over. Only the loop counters and fields_size live across
                        // forms.
                        Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
						// A new StiPage replaces this first page just below. The report's page
						// list is cleared and refilled with that new page before saving, so only
						// the new page ends up in the template.
						Stimulsoft.Report.Components.StiPage stimulsoftPage1 = report.Pages[0];

						// The report is marked as not needing compilation. Its C# script is given
						// the listed framework and Stimulsoft assemblies as references.
						report.NeedsCompiling = false;
						report.ReferencedAssemblies = new System.String[] {
                                                                              "System.Dll",
                                                                              "System.Drawing.Dll",
                                                                              "System.Windows.Forms.Dll",
                                                                              "System.Data.Dll",
                                                                              "System.Xml.Dll",
                                                                              "Stimulsoft.Base.Dll",
                                                                              "Stimulsoft.Controls.Dll",
                                                                              "Stimulsoft.Report.Dll"};

						// Alias and name are both the form's Name plus Search, the same stem as
						// the saved template. A form named Orders gives report OrdersSearch and
						// template OrdersSearch.mrt.
						report.ReportAlias = SysDic.Forms[k].Name + "Search" ;
						report.ReportName = SysDic.Forms[k].Name + "Search" ;

						// Every rectangle below is written in centimetres because of this unit.
						// The page's own ReportUnit is set to centimetres again near the end.
						report.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;
						report.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;

						stimulsoftPage1 = new Stimulsoft.Report.Components.StiPage();
						stimulsoftPage1.Name = "Page1";
						// The page is A4 portrait, 21 by 29.7 cm. With the 1 cm margins applied
						// near the end, the printable area is 19 by 27.7 cm. That is why every
						// band is 19 wide and why the page footer sits at 26.9 with height 0.8,
						// ending exactly at 27.7.
						stimulsoftPage1.PageHeight = 29.7;
						stimulsoftPage1.PageWidth = 21;

						stimulsoftPage1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 2, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						stimulsoftPage1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						// The page footer band spans the whole printable width. It gets its date,
						// footer image and page number only when its component list is set, just
						// before the page is assembled.
						Stimulsoft.Report.Components.StiPageFooterBand PageFooterBand1 = new Stimulsoft.Report.Components.StiPageFooterBand();
						PageFooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 26.9, 19, 0.8);
						PageFooterBand1.Name = "PageFooterBand1";
						PageFooterBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;

						PageFooterBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						PageFooterBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						// Two image variables are declared here with no value. The header image in
						// the title band and the footer image in the page footer read them through
						// {MyHeader} and {MyFooter}, so images assigned to these variables when
						// the report runs appear in those two places.
						report.Dictionary.Variables.Add("MyHeader", typeof(System.Drawing.Image));
						report.Dictionary.Variables.Add("MyFooter", typeof(System.Drawing.Image));

						// The date text evaluates {Today} when printed. Its first rectangle is
						// overwritten when the footer is laid out further down.
						Stimulsoft.Report.Components.StiText txtDate = new Stimulsoft.Report.Components.StiText();
						txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 5.2, 0.8);
						txtDate.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
						txtDate.Name = "txtDate";
						txtDate.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						txtDate.Text = "{Today}";
						txtDate.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
						txtDate.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;

						txtDate.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						txtDate.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						txtDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
						txtDate.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
						// ReportSettings[0] has to hold a boxed System.Drawing.Color, or this cast
						// throws InvalidCastException. The same entry also colors the page number,
						// the title, the criteria labels and the column header texts.
						txtDate.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
						txtDate.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						txtDate.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						Stimulsoft.Report.Components.StiText txtPage = new Stimulsoft.Report.Components.StiText();
						// This wide rectangle and the right alignment are replaced further down by
						// a 2.4 cm box at the left edge, left aligned.
						txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(6.8, 0, 12.2, 0.8);
						txtPage.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
						txtPage.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
						txtPage.Name = "txtPage";
						txtPage.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						// {PageNofM} prints the current page number together with the total page
						// count.
						txtPage.Text = "{PageNofM}";
						txtPage.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;

						txtPage.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						txtPage.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						txtPage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
						txtPage.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
						txtPage.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
						txtPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						txtPage.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						// The divider is 19 cm long and 0.0254 cm tall, drawn in
						// ReportSettings[4]. That is the same color that starts the column header
						// gradient, so the line under the table matches the header strip.
						Stimulsoft.Report.Components.StiHorizontalLinePrimitive HorizontalLine2 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive();
						HorizontalLine2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.0254);
						HorizontalLine2.Color = (System.Drawing.Color)SysDic.ReportSettings[4];
						HorizontalLine2.Name = "HorizontalLine2";
						HorizontalLine2.Size = 6;
						HorizontalLine2.Page = stimulsoftPage1;
						// This footer band follows the data band and prints on every page, even
						// when the data source has no rows. Its only component is the divider
						// line.
						Stimulsoft.Report.Components.StiFooterBand FooterBand1 = new Stimulsoft.Report.Components.StiFooterBand();
						FooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 8.2, 19, 0.2);
						FooterBand1.Name = "FooterBand1";
						FooterBand1.PrintIfEmpty = true;
						FooterBand1.PrintOnAllPages = true;
						FooterBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;

						FooterBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						FooterBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						PageFooterBand1.Page = stimulsoftPage1;
						PageFooterBand1.Parent = stimulsoftPage1;
						// Final footer layout: page number from 0 to 2.4 cm, footer image from 2.4
						// to 17.2 cm (14.8 wide), and date from 17.2 to 19 cm. The three pieces
						// fill the 19 cm width edge to edge. Both texts end up left aligned
						// whatever RightToLeft is.
						txtPage.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
						txtDate.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
						txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(17.2, 0, 1.8, 0.8);
						txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 2.4, 0.8);
						txtDate.Page = stimulsoftPage1;
						txtDate.Parent = PageFooterBand1;
						txtPage.Page = stimulsoftPage1;
						txtPage.Parent = PageFooterBand1;
						FooterBand1.Page = stimulsoftPage1;
						FooterBand1.Parent = stimulsoftPage1;
						HorizontalLine2.Parent = FooterBand1;
						// Clearing first leaves the divider line as the band's only component.
						FooterBand1.Components.Clear();
						FooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                                                                                                            HorizontalLine2});
						// The title band starts 0.4 cm from the top. Its 2.8 cm height is a
						// placeholder, replaced by Y + 0.8 once the criteria grid has been laid
						// out.
						Stimulsoft.Report.Components.StiReportTitleBand ReportTitleBand1 = new Stimulsoft.Report.Components.StiReportTitleBand();
						ReportTitleBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, 2.8);
						ReportTitleBand1.Name = "ReportTitleBand1";
						ReportTitleBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;

						ReportTitleBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						ReportTitleBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						ReportTitleBand1.Components.Clear();
						Stimulsoft.Report.Components.StiText txtTitle = new Stimulsoft.Report.Components.StiText();
						// The title text sits under the header image, from 1.8 to 2.6 cm, between
						// x 5 and x 13, centered in that box.
						txtTitle.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(5, 1.8, 8, 0.8);
						txtTitle.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
						txtTitle.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
						txtTitle.Name = "txtTitle";
						txtTitle.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						// The title is the form's DisplayName, typed as an expression like the
						// other texts in this report.
						txtTitle.Text = Title;
						txtTitle.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
						txtTitle.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;

						txtTitle.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						txtTitle.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
						txtTitle.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						txtTitle.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
						txtTitle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
						txtTitle.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						txtTitle.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						ReportTitleBand1.Components.Add(txtTitle);

						// The header image fills the top 1.8 cm of the title band across the full
						// width and is stretched to that box.
						Stimulsoft.Report.Components.StiImage StiImage1 = new Stimulsoft.Report.Components.StiImage();
						StiImage1.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Center;
						StiImage1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 1.8);
						StiImage1.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{MyHeader}");
						StiImage1.Name = "Image1";
						StiImage1.Stretch = true;
						StiImage1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;

						StiImage1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						StiImage1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						ReportTitleBand1.Components.Add(StiImage1);

						// The footer image is built here, but it is placed in the page footer
						// band, not the title band, when parents and footer components are set
						// later.
						Stimulsoft.Report.Components.StiImage StiImage2 = new Stimulsoft.Report.Components.StiImage();
						StiImage2.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Center;
						StiImage2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(2.4, 0, 14.8, 0.8);
						StiImage2.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{MyFooter}");
						StiImage2.Name = "Image2";
						StiImage2.Stretch = true;
						StiImage2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;

						StiImage2.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						StiImage2.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);

                        // These four values are the cursor for the criteria grid, in title band
                        // coordinates. X is the left edge of the next box and Y is its top. Y
                        // starts at 3.2, just below the title text, which ends at 2.6. Every box
                        // is 4.5 wide and Yheight tall. counter counts the label-value pairs
                        // placed so far across all SearchCriteria views of the form.
                        double X = 0.5;
                        double Y = 3.2;
                        double Yheight = 1;
                        int counter = 0;
                        
                        // chek asiatic language
                        if (Internationalization.RightToLeft == 1)
						{
							X = 14.2 ;
						}

                        for (v = 0; v < SysDic.Forms[k].Views.Count; v++)
                        {
                            // Only SearchCriteria views feed the grid. Search views are read later
                            // for the table columns.
                            if (SysDic.Forms[k].Views[v].Type == "SearchCriteria")
                            {
                                for (j = 0; j < SysDic.Forms[k].Views[v].Fields.Count; j++)
                                {
                                    // DateTime, Date and Time fields get two variables, Name +
                                    // From and Name + To, each defaulting to the expression
                                    // {Today}. Other fields except Image get one variable, Name,
                                    // defaulting to All. An Image field gets no variable, yet it
                                    // still gets a label and a value box below like any other
                                    // field.
                                    if (SysDic.Forms[k].Views[v].Fields[j].DataType == "DateTime" || SysDic.Forms[k].Views[v].Fields[j].DataType == "Date" || SysDic.Forms[k].Views[v].Fields[j].DataType == "Time")
                                    {
                                        report.Dictionary.Variables.Add(SysDic.Forms[k].Views[v].Fields[j].Name + "From", "{Today}");
                                        report.Dictionary.Variables.Add(SysDic.Forms[k].Views[v].Fields[j].Name + "To", "{Today}");
                                    }
                                    else if (SysDic.Forms[k].Views[v].Fields[j].DataType != "Image")
                                    {
                                        report.Dictionary.Variables.Add(SysDic.Forms[k].Views[v].Fields[j].Name, "All");
                                    }

                                    // Each criterion is a bold label box beside a regular value
                                    // box. Date-type fields add a second pair for the upper end of
                                    // the range.
                                    Stimulsoft.Report.Components.StiText txtParam = new Stimulsoft.Report.Components.StiText();

						            txtParam.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, Y, 4.5, Yheight);
							        // check asiatic language
						            if (Internationalization.RightToLeft == 1)
						            {
							            txtParam.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
						            }
						            else
						            {
							            txtParam.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right ;
						            }

						            txtParam.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
						            txtParam.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                    // Date-type labels get a From suffix because the To end gets
                                    // its own label further down. Other fields show the bare
                                    // display name.
                                    if (SysDic.Forms[k].Views[v].Fields[j].DataType == "DateTime" || SysDic.Forms[k].Views[v].Fields[j].DataType == "Date" || SysDic.Forms[k].Views[v].Fields[j].DataType == "Time")
                                    {
                                        if (Internationalization.RightToLeft == 1)
                                        {
                                            // Right to left, the Arabic word for from is appended
                                            // in place of From.
                                            txtParam.Text = SysDic.Forms[k].Views[v].Fields[j].DisplayName + " من  ";
                                        }
                                        else
                                        {
                                            txtParam.Text = SysDic.Forms[k].Views[v].Fields[j].DisplayName + " From  ";
                                        }
                                    }
                                    else
                                    {
                                        txtParam.Text = SysDic.Forms[k].Views[v].Fields[j].DisplayName;
                                    }
                                    // Names use the field's index within its view. Field index 2
                                    // gives txtParam2 here and txtValue2 for its value box.
                                    txtParam.Name = "txtParam" + j;

							        txtParam.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
							        txtParam.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;

							        txtParam.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
							        txtParam.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
							        // ReportSettings[1] is turned into a string and parsed as the
							        // label font size in points. float.Parse uses the current
							        // culture, so a value such as 9.5 depends on the decimal
							        // separator in effect. A non-numeric value throws
							        // FormatException.
							        txtParam.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[1].ToString()), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
							        txtParam.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
							        txtParam.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
							        txtParam.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
							        txtParam.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
							        txtParam.Page = stimulsoftPage1;
							        txtParam.Parent = ReportTitleBand1;

							        ReportTitleBand1.Components.Add(txtParam);
							        // check asiatic language
							        if ( Internationalization.RightToLeft == 1 )
							        {
								        X -= 4.5;
							        }
							        else
							        {
								        X += 4.5;
							        }
						        
						            Stimulsoft.Report.Components.StiText txtValue = new Stimulsoft.Report.Components.StiText();
						            txtValue.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, Y, 4.5, Yheight);
						            txtValue.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;

							        // Values are aligned away from their label, the mirror of the
							        // label rule, so each pair reads as label then value in either
							        // direction.
							        if ( Internationalization.RightToLeft == 1 )
							        {
								        txtValue.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right ;
							        }
							        else
							        {
								        txtValue.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
							        }

						            txtValue.Name = "txtValue" + j;
						            txtValue.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						            txtValue.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
						            // The value box prints the Name variable, or the Name + From
						            // variable for date types. The criterion shown is whatever
						            // that variable holds when the report runs: All or today's
						            // date unless it is set.
						            if (SysDic.Forms[k].Views[v].Fields[j].DataType == "DateTime" || SysDic.Forms[k].Views[v].Fields[j].DataType == "Date" || SysDic.Forms[k].Views[v].Fields[j].DataType == "Time")
						            {
							            txtValue.Text = "{" + SysDic.Forms[k].Views[v].Fields[j].Name + "From}";
						            }
                                    else
						            {
							            txtValue.Text = "{" + SysDic.Forms[k].Views[v].Fields[j].Name + "}";
						            }
						            txtValue.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;

						            txtValue.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						            txtValue.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
						            // ReportSettings[3] gives the value font size, parsed the same
						            // way as the label size. ReportSettings[2] gives the value
						            // color.
						            txtValue.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[3].ToString()), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						            txtValue.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
						            txtValue.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[2]);
						            txtValue.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						            txtValue.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						            txtValue.Page = stimulsoftPage1;
						            txtValue.Parent = ReportTitleBand1;

						            ReportTitleBand1.Components.Add(txtValue);

						            counter++;

						            // Two pairs fit in a row. Left to right, the label spans 0.5
						            // to 5.0 and the value 5.0 to 9.5. X += 4.8 then puts the
						            // second label at 9.8 to 14.3 and its value at 14.3 to 18.8.
						            // After every second pair, Y grows by Yheight + 0.2, here 1.2,
						            // and X returns to the row start. Right to left, the four
						            // boxes start at 14.2, 9.7, 4.9 and 0.4.
						            if ( (counter % 2) == 0 )
						            {
							            Y = Y + Yheight + 0.2 ;

							            // check asiatic language
							            if ( Internationalization.RightToLeft == 1 )
							            {
								            X = 14.2 ;
							            }
							            else
							            {
								            X = .5 ;
							            }
						            }
						            else
						            {
							            // check asiatic language
							            if ( Internationalization.RightToLeft == 1 )
							            {
								            X -= 4.8 ;
							            }
							            else
							            {
								            X += 4.8 ;
							            }
						            }

						            // The To pair goes wherever the slot logic left X and Y, since
						            // counter has already counted the From pair. Date, Text, Text
						            // puts From and To on row one and both Text pairs on row two.
						            // Text, Date puts Text and From on row one and To at the start
						            // of row two.
						            if (SysDic.Forms[k].Views[v].Fields[j].DataType == "DateTime" || SysDic.Forms[k].Views[v].Fields[j].DataType == "Date" || SysDic.Forms[k].Views[v].Fields[j].DataType == "Time")
						            {
							            Stimulsoft.Report.Components.StiText txtParam1 = new Stimulsoft.Report.Components.StiText();

							            txtParam1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, Y, 4.5, Yheight);
                                        txtParam1.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
								        // check asiatic language
								        if ( Internationalization.RightToLeft == 1 )
								        {
									        txtParam1.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
								        }
								        else
								        {
									        txtParam1.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right ;
								        }

							            txtParam1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                        if (Internationalization.RightToLeft == 1)
                                        {
                                            // Right to left, the Arabic word for to replaces To.
                                            txtParam1.Text = SysDic.Forms[k].Views[v].Fields[j].DisplayName + " الى  ";
                                        }
                                        else
                                        {
                                            txtParam1.Text = SysDic.Forms[k].Views[v].Fields[j].DisplayName + " To  ";
                                        }
							            // The To boxes repeat the field index twice, so field
							            // index 1 gives txtParam11 here and txtValue11 for its
							            // value.
							            txtParam1.Name = "txtParam" + j + j;
							            txtParam1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, Y, 4.5, Yheight);

							            txtParam1.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
							            txtParam1.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;

							            txtParam1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
							            txtParam1.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
							            txtParam1.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[1].ToString()), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
							            txtParam1.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
							            txtParam1.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
							            txtParam1.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
							            txtParam1.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
							            txtParam1.Page = stimulsoftPage1;
							            txtParam1.Parent = ReportTitleBand1;

							            ReportTitleBand1.Components.Add(txtParam1);

							            // check asiatic language
							            if ( Internationalization.RightToLeft == 1 )
							            {
								            X -= 4.5;
							            }
							            else
							            {
								            X += 4.5;
							            }

							            Stimulsoft.Report.Components.StiText txtValue1 = new Stimulsoft.Report.Components.StiText();
							            txtValue1.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
							            // check asiatic language
							            if ( Internationalization.RightToLeft == 1 )
							            {
								            txtValue1.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right ;
							            }
							            else
							            {
								            txtValue1.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
							            }

							            txtValue1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
							            txtValue1.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
							            // Shows the Name + To variable, the upper end of the
							            // range, which defaults to {Today}.
							            txtValue1.Text = "{" + SysDic.Forms[k].Views[v].Fields[j].Name + "To}";
							            txtValue1.Name = "txtValue" + j + j;
							            txtValue1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, Y, 4.5, Yheight);

							            txtValue1.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;

							            txtValue1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
							            txtValue1.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
							            txtValue1.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[3].ToString()), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
							            txtValue1.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
							            txtValue1.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[2]);
							            txtValue1.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
							            txtValue1.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
							            txtValue1.Page = stimulsoftPage1;
							            txtValue1.Parent = ReportTitleBand1;

							            ReportTitleBand1.Components.Add(txtValue1);

							            // The To pair counts as a full pair, so a date field uses
							            // two of a row's slots.
							            counter++;

							            if ( (counter % 2) == 0 )
							            {
								            Y = Y + Yheight + 0.2 ;

								            // check asiatic language
								            if ( Internationalization.RightToLeft == 1 )
								            {
									            X = 14.2 ;
								            }
								            else
								            {
									            X = .5 ;
								            }
							            }
							            else
							            {
								            // check asiatic language
								            if ( Internationalization.RightToLeft == 1 )
								            {
									            X -= 4.8 ;
								            }
								            else
								            {
									            X += 4.8 ;
								            }
							            }
						            }
                                }
                            }
                        }


						// The title band height becomes Y + 0.8, measured from its 0.4 top. Three
						// plain criteria fields advance Y once, from 3.2 to 4.4, so the band is
						// 5.2 tall. With no criteria, Y stays 3.2 and the band is 4.0 tall.
						ReportTitleBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, Y + 0.8); ;
						ReportTitleBand1.Page = stimulsoftPage1;
						ReportTitleBand1.Parent = stimulsoftPage1;

						// The title text and header image are parented to the title band. The
						// footer image goes to the page footer band, where it is later listed
						// between the date and the page number.
						txtTitle.Page = stimulsoftPage1;
						txtTitle.Parent = ReportTitleBand1;
						StiImage1.Page = stimulsoftPage1;
						StiImage1.Parent = ReportTitleBand1;
						StiImage2.Page = stimulsoftPage1;
						StiImage2.Parent = PageFooterBand1;
						// The data band prints one row per record of the data source named like
						// the form, with no master, no relation and no sort order.
						Stimulsoft.Report.Components.StiDataBand DataBand1 = new Stimulsoft.Report.Components.StiDataBand();
						// Vertical positions follow the final Y. The title band ends at 0.4 + (Y +
						// 0.8) = Y + 1.2, where the header band starts, and the data band is set
						// at Y + 1.6. With Y = 4.4 these are 5.6 and 6.0.
						DataBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, Y + 1.6, 19, 0.6);
						DataBand1.DataRelationName = "";
						DataBand1.DataSourceName = SysDic.Forms[k].Name;
						DataBand1.Name = "DataBand1";
						// Odd and Even name the two styles added to the report at the end. Rows
						// alternate between the ReportSettings[7] and ReportSettings[8]
						// backgrounds.
						DataBand1.OddStyle = "Odd";
						DataBand1.EvenStyle = "Even";
						DataBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						DataBand1.Sort = new string[0];

						DataBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						DataBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						DataBand1.MasterComponent = null;
						DataBand1.Page = stimulsoftPage1;
						DataBand1.Parent = stimulsoftPage1;
						DataBand1.Components.Clear();
						Stimulsoft.Report.Components.StiHeaderBand HeaderBand1 = new Stimulsoft.Report.Components.StiHeaderBand();
						HeaderBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, Y + 1.2, 19, 0.8);
						HeaderBand1.Name = "HeaderBand1";
						// The header band prints even when the data source returns no rows, so the
						// column titles still appear over an empty table.
						HeaderBand1.PrintIfEmpty = true;
						HeaderBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;

						HeaderBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						HeaderBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						// lblHeader gets no text. It is the 19 cm strip painted with the gradient,
						// and the column header texts added after it sit on top with empty
						// brushes.
						Stimulsoft.Report.Components.StiText lblHeader = new Stimulsoft.Report.Components.StiText();
						lblHeader.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.8);
						lblHeader.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
						lblHeader.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
						lblHeader.Name = "lblHeader";
						lblHeader.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						lblHeader.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
						lblHeader.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;

						lblHeader.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						// The gradient runs from ReportSettings[4] to ReportSettings[5] at the
						// angle parsed from ReportSettings[6]. That angle is parsed with the same
						// culture-dependent float.Parse as the font sizes.
						lblHeader.Brush = new Stimulsoft.Base.Drawing.StiGradientBrush((System.Drawing.Color)SysDic.ReportSettings[4], (System.Drawing.Color)SysDic.ReportSettings[5], float.Parse(SysDic.ReportSettings[6].ToString()));
						lblHeader.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
						lblHeader.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
						lblHeader.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
						lblHeader.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						lblHeader.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						HeaderBand1.Page = stimulsoftPage1;
						HeaderBand1.Parent = stimulsoftPage1;
						lblHeader.Page = stimulsoftPage1;
						lblHeader.Parent = HeaderBand1;
						// lblHeader is added first. Each column header is appended after it during
						// the layout pass.
						HeaderBand1.Components.Clear();
						HeaderBand1.Components.Add(lblHeader);
                        // Column layout starts at the 19 cm right edge for right-to-left layouts
                        // and at 0 otherwise. Right to left, X is moved before each column's
                        // rectangle is built; left to right, it is moved after.
                        if (Internationalization.RightToLeft == 1)
						{
							X = 19 ;
						}
						else
						{
							X = 0 ;
						}
						// This first pass totals the preferred widths of the Search view fields.
						// Width is Size / 10 when Size is non-zero, else 3. temp_fields_size
						// counts the fields. Image fields get no column and are left out.
						double temp_fields_size = 0;
						// Ysize holds the width of the field being measured in the totalling pass
						// and of the column being placed in the layout pass.
						double Ysize = 3;
						fields_size = 0;


                        for (v = 0; v < SysDic.Forms[k].Views.Count; v++)
                        {
                            if (SysDic.Forms[k].Views[v].Type == "Search")
                            {
                                for (j = 0; j < SysDic.Forms[k].Views[v].Fields.Count; j++)
                                {
                                    if (SysDic.Forms[k].Views[v].Fields[j].Size != 0)
                                    {
                                        // Example: sizes 100, 80, 0 and 60 give 10 + 8 + 3 + 6 =
                                        // 27 cm over 4 fields.
                                        Ysize = SysDic.Forms[k].Views[v].Fields[j].Size / 10;
                                    }
                                    else
                                    {
                                        Ysize = 3;
                                    }

                                    // Size is read for every field, but only non-Image fields
                                    // count, which matches the layout pass, since it skips Image
                                    // fields entirely. When a form has only Image fields or no
                                    // Search fields, both totals stay 0. The 19 cm test then
                                    // fails, so no division by temp_fields_size happens.
                                    if (SysDic.Forms[k].Views[v].Fields[j].DataType != "Image")
                                    {
                                        fields_size += Ysize;

                                        temp_fields_size++;
                                    }
                                }
                            }
                        }

                        // In this layout pass, each non-Image Search field gets a header text in
                        // HeaderBand1 and a data cell in DataBand1 with the same X and width, so
                        // every header sits over its column.
                        for (v = 0; v < SysDic.Forms[k].Views.Count; v++)
                        {
                            if (SysDic.Forms[k].Views[v].Type == "Search")
                            {
                                for (j = 0; j < SysDic.Forms[k].Views[v].Fields.Count; j++)
                                {
							        if ( SysDic.Forms[k].Views[v].Fields[j].DataType != "Image" )
							        {
                                        // The default width is 3 in this pass, the same as in
                                        // the totalling pass.
                                        Ysize = 3;

								        Stimulsoft.Report.Components.StiText txtHdr = new Stimulsoft.Report.Components.StiText();

								        // txtHdrtemp is the data cell that repeats for each row.
								        // It shares only its rectangle with the header text.
								        Stimulsoft.Report.Components.StiText txtHdrtemp = new Stimulsoft.Report.Components.StiText();
                                        if (SysDic.Forms[k].Views[v].Fields[j].Size != 0)
                                        {
                                            Ysize = SysDic.Forms[k].Views[v].Fields[j].Size / 10;
                                        }
								        txtHdr.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
								        txtHdr.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
								        // Header and cell names use the field's index within its
								        // view: index 3 gives txtHdr3 and txtCol3.
								        txtHdr.Name = "txtHdr" + j ;
								        txtHdr.Text = SysDic.Forms[k].Views[v].Fields[j].DisplayName;
								        txtHdr.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
								        txtHdr.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
								        txtHdr.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;

								        txtHdr.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
								        txtHdr.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
								        txtHdr.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[1].ToString()), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
								        txtHdr.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
								        txtHdr.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
								        txtHdr.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
								        txtHdr.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
								        txtHdr.Page = stimulsoftPage1;
								        txtHdr.Parent = HeaderBand1;

								        HeaderBand1.Components.Add(txtHdr) ;

								        // CanGrow lets a cell grow taller for long text.
								        // GrowToHeight, set below, makes the cells of a row take
								        // the height of the tallest one, so rows stay even.
								        txtHdrtemp.CanGrow = true;
                                        
								        // When preferred widths exceed the 19 cm usable width,
								        // every column gets the same share: 19 / count. In the
								        // example above, 27 > 19 gives 19 / 4 = 4.75 cm each.
								        if ( fields_size > 19 )
								        {
									        // check asiatic language
									        if ( Internationalization.RightToLeft == 1 )
									        {
										        // Right to left, X is stepped before the rectangle is
										        // made, so with 4.75 cm columns the first starts at
										        // 19 - 4.75 = 14.25. Left to right, X is stepped
										        // after, so the first starts at 0.
										        X -= (19/temp_fields_size)  ;
									        }
									        txtHdr.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, 0, (19/temp_fields_size), 0.8);
									        txtHdrtemp.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, 0, (19/temp_fields_size), 0.6);
									        // check asiatic language
									        if ( Internationalization.RightToLeft != 1 )
									        {
										        X += (19/temp_fields_size)  ;
									        }
								        }
								        else
							            {
									        // check asiatic language
									        if ( Internationalization.RightToLeft == 1 )
									        {
										        X -= Ysize  ;
									        }
									        // In this branch each column keeps its own width.
									        // Sizes 50, 0 and 80 give 5 + 3 + 8 = 16 cm. Left to
									        // right, the columns start at 0, 5 and 8 and leave 16
									        // to 19 empty. Right to left, they start at 14, 11 and
									        // 3 and leave 0 to 3 empty.
									        txtHdr.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, 0, Ysize, 0.8);
									        txtHdrtemp.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, 0, Ysize, 0.6);
									        // check asiatic language
									        if ( Internationalization.RightToLeft != 1 )
									        {
										        X += Ysize  ;
									        }
								        }



								        txtHdrtemp.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
								        txtHdrtemp.GrowToHeight = true;
								        txtHdrtemp.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
								        txtHdrtemp.Name = "txtCol" + j ;
								        txtHdrtemp.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
								        // The cell text is the form's Name and the field's Name
								        // joined by a dot inside braces, a column reference into
								        // the data source that DataBand1 walks. Form Orders with
								        // field Total gives {Orders.Total}.
								        txtHdrtemp.Text = "{" + SysDic.Forms[k].Name + "." + SysDic.Forms[k].Views[v].Fields[j].Name +"}";
								        txtHdrtemp.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;

								        txtHdrtemp.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
								        txtHdrtemp.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
								        // Cells use regular Tahoma at the size parsed from
								        // ReportSettings[3], in the value color ReportSettings[2].
								        txtHdrtemp.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[3].ToString()));
								        txtHdrtemp.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
								        txtHdrtemp.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[2]);
								        txtHdrtemp.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
								        txtHdrtemp.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
								        txtHdrtemp.Page = stimulsoftPage1;
								        txtHdrtemp.Parent = DataBand1;

								        DataBand1.Components.Add(txtHdrtemp);
							        }
						        }
					        }
				        }


				        stimulsoftPage1.ExcelSheetValue = null;
				        // A 1 cm margin on every side leaves the 19 by 27.7 cm area that all band
				        // widths and the page footer position assume.
				        stimulsoftPage1.Margins = new Stimulsoft.Report.Components.StiMargins(1, 1, 1, 1);
				        stimulsoftPage1.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();
				        // Default printer settings, assigned to the report below.
				        Stimulsoft.Report.Print.StiPrinterSettings printerSettings1 = new Stimulsoft.Report.Print.StiPrinterSettings();

				        // These style names must stay equal to DataBand1.OddStyle and EvenStyle.
				        // Odd rows use ReportSettings[7] as background and even rows
				        // ReportSettings[8]. Both use the value color ReportSettings[2] and 8 pt
				        // Tahoma.
				        Stimulsoft.Report.StiStyle OddStyle = new Stimulsoft.Report.StiStyle();
				        OddStyle.Name = "Odd";
				        OddStyle.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
				        OddStyle.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[7]);
				        OddStyle.Font = new System.Drawing.Font("Tahoma", 8F);
				        OddStyle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[2]);

				        Stimulsoft.Report.StiStyle EvenStyle = new Stimulsoft.Report.StiStyle();
				        EvenStyle.Name = "Even";
				        EvenStyle.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
				        EvenStyle.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[8]);
				        EvenStyle.Font = new System.Drawing.Font("Tahoma", 8F);
				        EvenStyle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[2]);

				        report.PrinterSettings = printerSettings1;
				        stimulsoftPage1.Page = stimulsoftPage1;
				        // The page footer's contents are set only here, after the footer image
				        // exists: date, footer image, page number.
				        PageFooterBand1.Components.Clear();
				        PageFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
																                                                txtDate,
																                                                StiImage2,
																                                                txtPage});
				        // The page holds exactly five bands, in this list order: page footer,
				        // title, header, data, footer.
				        stimulsoftPage1.Components.Clear();
				        stimulsoftPage1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
																                                                PageFooterBand1,
																                                                ReportTitleBand1,
																                                                HeaderBand1,
																                                                DataBand1,
																                                                FooterBand1});
				        // Swapping in the new page here leaves the page first taken from the
				        // report out of the saved template.
				        report.Pages.Clear();
				        report.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
																                        stimulsoftPage1});
				        // Only the two row styles are kept in the report.
				        report.Styles.Clear();
				        report.Styles.AddRange(new Stimulsoft.Report.StiBaseStyle[] {
																                    OddStyle,
																                    EvenStyle});

						// Executor picks the folder. For Vs2005SolutionGeneration or
						// Vs2003SolutionGeneration, the template goes under Path, ProjectName,
						// ProjectName, bin, Debug; with project Shop and form Orders, that is
						// Shop\Shop\bin\Debug\OrdersSearch.mrt beneath SysDic.Path. Any other
						// value saves straight into SysDic.Path.
						if (SysDic.Executor == "Vs2005SolutionGeneration" || SysDic.Executor == "Vs2003SolutionGeneration")
						{
							// CreateDirectory makes every missing folder on the path and does
							// nothing when the folder already exists, so the save below has a
							// folder to write into.
							Directory.CreateDirectory(SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug");
							report.Save(SysDic.Path + "\\" + SysDic.ProjectName+ "\\" + SysDic.ProjectName + "\\bin\\Debug\\" + SysDic.Forms[k].Name + "Search.mrt");
						}
						else
						{
							// No folder is created on this branch, so SysDic.Path has to exist
							// already.
							report.Save(SysDic.Path + "\\" + SysDic.Forms[k].Name + "Search.mrt");
						}

                    #endregion

                    }
                }

			}
		}
		#endregion


		#region RunExe()
		/// <summary>
		/// Builds and saves the same reports as Run, form by form, but inside a try block. On
		/// failure it returns a three-item ArrayList: a marker string, the exception message and
		/// the stack trace. On success it returns OutputCode of the EXEWorkSpace created at the
		/// start; nothing in this method writes to that object.
		/// </summary>
		public ArrayList RunExe()
		{
			// Assigned only in the catch block. The success path returns WS.OutputCode instead.
			ArrayList processInfo ;

			EXEWorkSpace WS = new EXEWorkSpace();
            // The try covers the whole form loop. The first exception ends generation for that
            // form and every later one, while templates saved for earlier forms stay on disk.
            try
			{
            int k = 0;
            int v = 0;
            int j = 0;
            string Title = "Test";
            double fields_size = 0;
            for (k = 0; k < SysDic.Forms.Count; k++)
            {
                if (SysDic.Forms[k].Views.Count > 0)
                {
                    // Form selection is the same as in Run: a form needs at least one view, and
                    // its first view must be of type Search or SearchCriteria.
                    if (SysDic.Forms[k].Views[0].Type == "Search" || SysDic.Forms[k].Views[0].Type == "SearchCriteria")
                    {
                        Title = SysDic.Forms[k].DisplayName;


                        #region report

                        // Each qualifying form gets a new report with the same page, footer and
                        // title setup as Run builds.
                        Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                        Stimulsoft.Report.Components.StiPage stimulsoftPage1 = report.Pages[0];

                        report.NeedsCompiling = false;
                        report.ReferencedAssemblies = new System.String[] {
                                                                              "System.Dll",
                                                                              "System.Drawing.Dll",
                                                                              "System.Windows.Forms.Dll",
                                                                              "System.Data.Dll",
                                                                              "System.Xml.Dll",
                                                                              "Stimulsoft.Base.Dll",
                                                                              "Stimulsoft.Controls.Dll",
                                                                              "Stimulsoft.Report.Dll"};

                        // The report name and the saved template name share the form Name + Search
                        // stem.
                        report.ReportAlias = SysDic.Forms[k].Name + "Search";
                        report.ReportName = SysDic.Forms[k].Name + "Search";

                        report.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;
                        report.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;

                        stimulsoftPage1 = new Stimulsoft.Report.Components.StiPage();
                        stimulsoftPage1.Name = "Page1";
                        // The page is again 21 by 29.7 cm. The 19 cm widths used throughout come
                        // from the 1 cm margins set before saving.
                        stimulsoftPage1.PageHeight = 29.7;
                        stimulsoftPage1.PageWidth = 21;

                        stimulsoftPage1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 2, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        stimulsoftPage1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        Stimulsoft.Report.Components.StiPageFooterBand PageFooterBand1 = new Stimulsoft.Report.Components.StiPageFooterBand();
                        PageFooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 26.9, 19, 0.8);
                        PageFooterBand1.Name = "PageFooterBand1";
                        PageFooterBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;

                        PageFooterBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        PageFooterBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        // MyHeader and MyFooter are declared for each report with type Image. The
                        // two image boxes read them by expression.
                        report.Dictionary.Variables.Add("MyHeader", typeof(System.Drawing.Image));
                        report.Dictionary.Variables.Add("MyFooter", typeof(System.Drawing.Image));

                        Stimulsoft.Report.Components.StiText txtDate = new Stimulsoft.Report.Components.StiText();
                        txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 5.2, 0.8);
                        txtDate.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        txtDate.Name = "txtDate";
                        txtDate.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        txtDate.Text = "{Today}";
                        txtDate.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                        txtDate.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;

                        txtDate.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        txtDate.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        txtDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                        txtDate.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        // ReportSettings[0] is cast to Color here as well. A wrong type now throws
                        // inside the try and comes back in the returned list instead of escaping.
                        txtDate.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
                        txtDate.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        txtDate.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        Stimulsoft.Report.Components.StiText txtPage = new Stimulsoft.Report.Components.StiText();
                        txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(6.8, 0, 12.2, 0.8);
                        txtPage.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                        txtPage.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        txtPage.Name = "txtPage";
                        txtPage.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        txtPage.Text = "{PageNofM}";
                        txtPage.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;

                        txtPage.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        txtPage.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        txtPage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                        txtPage.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        txtPage.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
                        txtPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        txtPage.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        Stimulsoft.Report.Components.StiHorizontalLinePrimitive HorizontalLine2 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive();
                        HorizontalLine2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.0254);
                        HorizontalLine2.Color = (System.Drawing.Color)SysDic.ReportSettings[4];
                        HorizontalLine2.Name = "HorizontalLine2";
                        HorizontalLine2.Size = 6;
                        HorizontalLine2.Page = stimulsoftPage1;
                        Stimulsoft.Report.Components.StiFooterBand FooterBand1 = new Stimulsoft.Report.Components.StiFooterBand();
                        // The footer band's top of 8.2 is fixed, not derived from Y as the header
                        // and data band positions are.
                        FooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 8.2, 19, 0.2);
                        FooterBand1.Name = "FooterBand1";
                        FooterBand1.PrintIfEmpty = true;
                        FooterBand1.PrintOnAllPages = true;
                        FooterBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;

                        FooterBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        FooterBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        PageFooterBand1.Page = stimulsoftPage1;
                        PageFooterBand1.Parent = stimulsoftPage1;
                        txtPage.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                        txtDate.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                        // The date moves to the right end, 17.2 to 19, and the page number to the
                        // left 2.4 cm, leaving 2.4 to 17.2 for the footer image.
                        txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(17.2, 0, 1.8, 0.8);
                        txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 2.4, 0.8);
                        txtDate.Page = stimulsoftPage1;
                        txtDate.Parent = PageFooterBand1;
                        txtPage.Page = stimulsoftPage1;
                        txtPage.Parent = PageFooterBand1;
                        FooterBand1.Page = stimulsoftPage1;
                        FooterBand1.Parent = stimulsoftPage1;
                        HorizontalLine2.Parent = FooterBand1;
                        FooterBand1.Components.Clear();
                        FooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                                                                                                            HorizontalLine2});
                        Stimulsoft.Report.Components.StiReportTitleBand ReportTitleBand1 = new Stimulsoft.Report.Components.StiReportTitleBand();
                        // The title band height is a placeholder until the criteria grid fixes Y.
                        ReportTitleBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, 2.8);
                        ReportTitleBand1.Name = "ReportTitleBand1";
                        ReportTitleBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;

                        ReportTitleBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        ReportTitleBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        ReportTitleBand1.Components.Clear();
                        Stimulsoft.Report.Components.StiText txtTitle = new Stimulsoft.Report.Components.StiText();
                        txtTitle.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(5, 1.8, 8, 0.8);
                        txtTitle.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                        txtTitle.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        txtTitle.Name = "txtTitle";
                        txtTitle.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        txtTitle.Text = Title;
                        txtTitle.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                        txtTitle.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;

                        txtTitle.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        txtTitle.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                        txtTitle.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                        txtTitle.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        txtTitle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
                        txtTitle.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        txtTitle.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        ReportTitleBand1.Components.Add(txtTitle);

                        Stimulsoft.Report.Components.StiImage StiImage1 = new Stimulsoft.Report.Components.StiImage();
                        StiImage1.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Center;
                        StiImage1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 1.8);
                        StiImage1.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{MyHeader}");
                        StiImage1.Name = "Image1";
                        StiImage1.Stretch = true;
                        StiImage1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;

                        StiImage1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        StiImage1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        ReportTitleBand1.Components.Add(StiImage1);

                        Stimulsoft.Report.Components.StiImage StiImage2 = new Stimulsoft.Report.Components.StiImage();
                        StiImage2.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Center;
                        // The footer image is 14.8 wide starting at 2.4, exactly the gap between
                        // the page number and the date.
                        StiImage2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(2.4, 0, 14.8, 0.8);
                        StiImage2.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{MyFooter}");
                        StiImage2.Name = "Image2";
                        StiImage2.Stretch = true;
                        StiImage2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;

                        StiImage2.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        StiImage2.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);

                        // The grid cursor starts at x 0.5, y 3.2, or x 14.2 right to left, with 1
                        // cm tall boxes and no pairs placed yet.
                        double X = 0.5;
                        double Y = 3.2;
                        double Yheight = 1;
                        int counter = 0;

                        // chek asiatic language
                        if (Internationalization.RightToLeft == 1)
                        {
                            X = 14.2;
                        }

                        for (v = 0; v < SysDic.Forms[k].Views.Count; v++)
                        {
                            if (SysDic.Forms[k].Views[v].Type == "SearchCriteria")
                            {
                                for (j = 0; j < SysDic.Forms[k].Views[v].Fields.Count; j++)
                                {
                                    // Criteria variables: a From and a To for each date-type
                                    // field, both {Today}, and one for each other non-Image field,
                                    // set to All.
                                    if (SysDic.Forms[k].Views[v].Fields[j].DataType == "DateTime" || SysDic.Forms[k].Views[v].Fields[j].DataType == "Date" || SysDic.Forms[k].Views[v].Fields[j].DataType == "Time")
                                    {
                                        report.Dictionary.Variables.Add(SysDic.Forms[k].Views[v].Fields[j].Name + "From", "{Today}");
                                        report.Dictionary.Variables.Add(SysDic.Forms[k].Views[v].Fields[j].Name + "To", "{Today}");
                                    }
                                    else if (SysDic.Forms[k].Views[v].Fields[j].DataType != "Image")
                                    {
                                        report.Dictionary.Variables.Add(SysDic.Forms[k].Views[v].Fields[j].Name, "All");
                                    }

                                    Stimulsoft.Report.Components.StiText txtParam = new Stimulsoft.Report.Components.StiText();

                                    // The label box sits at the cursor. The value box follows 4.5
                                    // further along in the reading direction.
                                    txtParam.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, Y, 4.5, Yheight);
                                    // check asiatic language
                                    if (Internationalization.RightToLeft == 1)
                                    {
                                        txtParam.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                    }
                                    else
                                    {
                                        txtParam.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                    }

                                    txtParam.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                    txtParam.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                    if (SysDic.Forms[k].Views[v].Fields[j].DataType == "DateTime" || SysDic.Forms[k].Views[v].Fields[j].DataType == "Date" || SysDic.Forms[k].Views[v].Fields[j].DataType == "Time")
                                    {
                                        if (Internationalization.RightToLeft == 1)
                                        {
                                            txtParam.Text = SysDic.Forms[k].Views[v].Fields[j].DisplayName + " من  ";
                                        }
                                        else
                                        {
                                            txtParam.Text = SysDic.Forms[k].Views[v].Fields[j].DisplayName + " From  ";
                                        }
                                    }
                                    else
                                    {
                                        txtParam.Text = SysDic.Forms[k].Views[v].Fields[j].DisplayName;
                                    }
                                    // Names carry the field index, so boxes from different
                                    // criteria views can share a name when their indexes match.
                                    txtParam.Name = "txtParam" + j;

                                    txtParam.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                    txtParam.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;

                                    txtParam.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                    txtParam.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                    // The label font size is parsed from ReportSettings[1]. A
                                    // FormatException here is caught and reported in the returned
                                    // list.
                                    txtParam.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[1].ToString()), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                                    txtParam.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                    txtParam.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
                                    txtParam.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                    txtParam.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    txtParam.Page = stimulsoftPage1;
                                    txtParam.Parent = ReportTitleBand1;

                                    ReportTitleBand1.Components.Add(txtParam);
                                    // check asiatic language
                                    if (Internationalization.RightToLeft == 1)
                                    {
                                        X -= 4.5;
                                    }
                                    else
                                    {
                                        X += 4.5;
                                    }

                                    Stimulsoft.Report.Components.StiText txtValue = new Stimulsoft.Report.Components.StiText();
                                    txtValue.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, Y, 4.5, Yheight);
                                    txtValue.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;

                                    if (Internationalization.RightToLeft == 1)
                                    {
                                        txtValue.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                    }
                                    else
                                    {
                                        txtValue.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                    }

                                    txtValue.Name = "txtValue" + j;
                                    txtValue.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                    txtValue.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                    // The value box binds to the Name + From variable for date
                                    // types and the Name variable otherwise, matching the
                                    // variables declared above.
                                    if (SysDic.Forms[k].Views[v].Fields[j].DataType == "DateTime" || SysDic.Forms[k].Views[v].Fields[j].DataType == "Date" || SysDic.Forms[k].Views[v].Fields[j].DataType == "Time")
                                    {
                                        txtValue.Text = "{" + SysDic.Forms[k].Views[v].Fields[j].Name + "From}";
                                    }
                                    else
                                    {
                                        txtValue.Text = "{" + SysDic.Forms[k].Views[v].Fields[j].Name + "}";
                                    }
                                    txtValue.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;

                                    txtValue.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                    txtValue.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                    txtValue.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[3].ToString()), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                                    txtValue.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                    txtValue.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[2]);
                                    txtValue.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                    txtValue.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    txtValue.Page = stimulsoftPage1;
                                    txtValue.Parent = ReportTitleBand1;

                                    ReportTitleBand1.Components.Add(txtValue);

                                    counter++;

                                    // On every second pair, the row advances by 1.2 cm and X
                                    // resets to 0.5, or 14.2 right to left. Otherwise X moves 4.8,
                                    // leaving a 0.3 cm gap after the 4.5 cm value box before the
                                    // next label.
                                    if ((counter % 2) == 0)
                                    {
                                        Y = Y + Yheight + 0.2;

                                        // check asiatic language
                                        if (Internationalization.RightToLeft == 1)
                                        {
                                            X = 14.2;
                                        }
                                        else
                                        {
                                            X = .5;
                                        }
                                    }
                                    else
                                    {
                                        // check asiatic language
                                        if (Internationalization.RightToLeft == 1)
                                        {
                                            X -= 4.8;
                                        }
                                        else
                                        {
                                            X += 4.8;
                                        }
                                    }

                                    // Date-type fields get a second label and value for the To
                                    // end, placed in the next free slot.
                                    if (SysDic.Forms[k].Views[v].Fields[j].DataType == "DateTime" || SysDic.Forms[k].Views[v].Fields[j].DataType == "Date" || SysDic.Forms[k].Views[v].Fields[j].DataType == "Time")
                                    {
                                        Stimulsoft.Report.Components.StiText txtParam1 = new Stimulsoft.Report.Components.StiText();

                                        txtParam1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, Y, 4.5, Yheight);
                                        txtParam1.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                        // check asiatic language
                                        if (Internationalization.RightToLeft == 1)
                                        {
                                            txtParam1.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                        }
                                        else
                                        {
                                            txtParam1.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                        }

                                        txtParam1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                        if (Internationalization.RightToLeft == 1)
                                        {
                                            txtParam1.Text = SysDic.Forms[k].Views[v].Fields[j].DisplayName + " الى  ";
                                        }
                                        else
                                        {
                                            txtParam1.Text = SysDic.Forms[k].Views[v].Fields[j].DisplayName + " To  ";
                                        }
                                        // Doubling the index in the names keeps the To boxes apart
                                        // from the From boxes of the same field.
                                        txtParam1.Name = "txtParam" + j + j;
                                        txtParam1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, Y, 4.5, Yheight);

                                        txtParam1.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                        txtParam1.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;

                                        txtParam1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                        txtParam1.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                        txtParam1.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[1].ToString()), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                                        txtParam1.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                        txtParam1.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
                                        txtParam1.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                        txtParam1.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        txtParam1.Page = stimulsoftPage1;
                                        txtParam1.Parent = ReportTitleBand1;

                                        ReportTitleBand1.Components.Add(txtParam1);

                                        // check asiatic language
                                        if (Internationalization.RightToLeft == 1)
                                        {
                                            X -= 4.5;
                                        }
                                        else
                                        {
                                            X += 4.5;
                                        }

                                        Stimulsoft.Report.Components.StiText txtValue1 = new Stimulsoft.Report.Components.StiText();
                                        txtValue1.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                        // check asiatic language
                                        if (Internationalization.RightToLeft == 1)
                                        {
                                            txtValue1.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                        }
                                        else
                                        {
                                            txtValue1.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                        }

                                        txtValue1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                        txtValue1.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                        // Binds to the Name + To variable declared for this field.
                                        txtValue1.Text = "{" + SysDic.Forms[k].Views[v].Fields[j].Name + "To}";
                                        txtValue1.Name = "txtValue" + j + j;
                                        txtValue1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, Y, 4.5, Yheight);

                                        txtValue1.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;

                                        txtValue1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                        txtValue1.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                        txtValue1.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[3].ToString()), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                                        txtValue1.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                        txtValue1.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[2]);
                                        txtValue1.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                        txtValue1.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        txtValue1.Page = stimulsoftPage1;
                                        txtValue1.Parent = ReportTitleBand1;

                                        ReportTitleBand1.Components.Add(txtValue1);

                                        counter++;

                                        // The To pair takes a slot of its own, so the same row
                                        // wrap applies.
                                        if ((counter % 2) == 0)
                                        {
                                            Y = Y + Yheight + 0.2;

                                            // check asiatic language
                                            if (Internationalization.RightToLeft == 1)
                                            {
                                                X = 14.2;
                                            }
                                            else
                                            {
                                                X = .5;
                                            }
                                        }
                                        else
                                        {
                                            // check asiatic language
                                            if (Internationalization.RightToLeft == 1)
                                            {
                                                X -= 4.8;
                                            }
                                            else
                                            {
                                                X += 4.8;
                                            }
                                        }
                                    }
                                }
                            }
                        }


                        // The title band height follows the last Y, as in Run: Y + 0.8 from a 0.4
                        // top.
                        ReportTitleBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, Y + 0.8); ;
                        ReportTitleBand1.Page = stimulsoftPage1;
                        ReportTitleBand1.Parent = stimulsoftPage1;

                        txtTitle.Page = stimulsoftPage1;
                        txtTitle.Parent = ReportTitleBand1;
                        StiImage1.Page = stimulsoftPage1;
                        StiImage1.Parent = ReportTitleBand1;
                        StiImage2.Page = stimulsoftPage1;
                        StiImage2.Parent = PageFooterBand1;
                        Stimulsoft.Report.Components.StiDataBand DataBand1 = new Stimulsoft.Report.Components.StiDataBand();
                        // The data band is at Y + 1.6 and the header band at Y + 1.2, right where
                        // the title band ends.
                        DataBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, Y + 1.6, 19, 0.6);
                        DataBand1.DataRelationName = "";
                        DataBand1.DataSourceName = SysDic.Forms[k].Name;
                        DataBand1.Name = "DataBand1";
                        DataBand1.OddStyle = "Odd";
                        DataBand1.EvenStyle = "Even";
                        DataBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        DataBand1.Sort = new string[0];

                        DataBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        DataBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        DataBand1.MasterComponent = null;
                        DataBand1.Page = stimulsoftPage1;
                        DataBand1.Parent = stimulsoftPage1;
                        DataBand1.Components.Clear();
                        Stimulsoft.Report.Components.StiHeaderBand HeaderBand1 = new Stimulsoft.Report.Components.StiHeaderBand();
                        HeaderBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, Y + 1.2, 19, 0.8);
                        HeaderBand1.Name = "HeaderBand1";
                        HeaderBand1.PrintIfEmpty = true;
                        HeaderBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;

                        HeaderBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        HeaderBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        Stimulsoft.Report.Components.StiText lblHeader = new Stimulsoft.Report.Components.StiText();
                        lblHeader.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.8);
                        lblHeader.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                        lblHeader.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        lblHeader.Name = "lblHeader";
                        lblHeader.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                        lblHeader.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                        lblHeader.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;

                        lblHeader.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        // The header strip's gradient uses ReportSettings[4] to ReportSettings[5],
                        // at the angle parsed from ReportSettings[6].
                        lblHeader.Brush = new Stimulsoft.Base.Drawing.StiGradientBrush((System.Drawing.Color)SysDic.ReportSettings[4], (System.Drawing.Color)SysDic.ReportSettings[5], float.Parse(SysDic.ReportSettings[6].ToString()));
                        lblHeader.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
                        lblHeader.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        lblHeader.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
                        lblHeader.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        lblHeader.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        HeaderBand1.Page = stimulsoftPage1;
                        HeaderBand1.Parent = stimulsoftPage1;
                        lblHeader.Page = stimulsoftPage1;
                        lblHeader.Parent = HeaderBand1;
                        HeaderBand1.Components.Clear();
                        HeaderBand1.Components.Add(lblHeader);
                        // Resets X for the table columns, since the criteria grid left it at
                        // whatever slot came last.
                        if (Internationalization.RightToLeft == 1)
                        {
                            X = 19;
                        }
                        else
                        {
                            X = 0;
                        }
                        // Per-form totals for the column passes: temp_fields_size counts the
                        // columns and fields_size sums their preferred widths.
                        double temp_fields_size = 0;
                        double Ysize = 3;
                        fields_size = 0;


                        // Total preferred width over every non-Image Search field: Size / 10 or 3
                        // each.
                        for (v = 0; v < SysDic.Forms[k].Views.Count; v++)
                        {
                            if (SysDic.Forms[k].Views[v].Type == "Search")
                            {
                                for (j = 0; j < SysDic.Forms[k].Views[v].Fields.Count; j++)
                                {
                                    if (SysDic.Forms[k].Views[v].Fields[j].Size != 0)
                                    {
                                        Ysize = SysDic.Forms[k].Views[v].Fields[j].Size / 10;
                                    }
                                    else
                                    {
                                        Ysize = 3;
                                    }

                                    // A form whose Search fields are all Image leaves both totals
                                    // at 0. The layout pass then takes the own-width branch and
                                    // never divides by temp_fields_size.
                                    if (SysDic.Forms[k].Views[v].Fields[j].DataType != "Image")
                                    {
                                        fields_size += Ysize;

                                        temp_fields_size++;
                                    }
                                }
                            }
                        }

                        for (v = 0; v < SysDic.Forms[k].Views.Count; v++)
                        {
                            if (SysDic.Forms[k].Views[v].Type == "Search")
                            {
                                for (j = 0; j < SysDic.Forms[k].Views[v].Fields.Count; j++)
                                {
                                    // The layout pass pairs each header text with a data cell of
                                    // the same X and width.
                                    if (SysDic.Forms[k].Views[v].Fields[j].DataType != "Image")
                                    {
                                        Ysize = 3;

                                        Stimulsoft.Report.Components.StiText txtHdr = new Stimulsoft.Report.Components.StiText();

                                        Stimulsoft.Report.Components.StiText txtHdrtemp = new Stimulsoft.Report.Components.StiText();
                                        if (SysDic.Forms[k].Views[v].Fields[j].Size != 0)
                                        {
                                            Ysize = SysDic.Forms[k].Views[v].Fields[j].Size / 10;
                                        }
                                        txtHdr.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                        txtHdr.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                        txtHdr.Name = "txtHdr" + j;
                                        txtHdr.Text = SysDic.Forms[k].Views[v].Fields[j].DisplayName;
                                        txtHdr.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                        txtHdr.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                        txtHdr.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;

                                        txtHdr.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                        txtHdr.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                        txtHdr.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[1].ToString()), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                                        txtHdr.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                        txtHdr.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
                                        txtHdr.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                        txtHdr.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        txtHdr.Page = stimulsoftPage1;
                                        txtHdr.Parent = HeaderBand1;

                                        HeaderBand1.Components.Add(txtHdr);

                                        // The data cell grows with its text, and GrowToHeight
                                        // below keeps the row's cells the same height.
                                        txtHdrtemp.CanGrow = true;

                                        // Over 19 cm, each column gets 19 divided by the column
                                        // count: 6 columns wanting 24 cm become about 3.17 cm
                                        // each. Otherwise each keeps Size / 10, or 3 when Size is
                                        // 0.
                                        if (fields_size > 19)
                                        {
                                            // check asiatic language
                                            if (Internationalization.RightToLeft == 1)
                                            {
                                                X -= (19 / temp_fields_size);
                                            }
                                            txtHdr.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, 0, (19 / temp_fields_size), 0.8);
                                            txtHdrtemp.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, 0, (19 / temp_fields_size), 0.6);
                                            // check asiatic language
                                            if (Internationalization.RightToLeft != 1)
                                            {
                                                X += (19 / temp_fields_size);
                                            }
                                        }
                                        else
                                        {
                                            // check asiatic language
                                            if (Internationalization.RightToLeft == 1)
                                            {
                                                // Right to left, X steps left before the rectangle
                                                // is made, so the first column ends at 19. Left to
                                                // right, it steps after, so the first column starts
                                                // at 0.
                                                X -= Ysize;
                                            }
                                            txtHdr.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, 0, Ysize, 0.8);
                                            txtHdrtemp.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(X, 0, Ysize, 0.6);
                                            // check asiatic language
                                            if (Internationalization.RightToLeft != 1)
                                            {
                                                X += Ysize;
                                            }
                                        }



                                        txtHdrtemp.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                        txtHdrtemp.GrowToHeight = true;
                                        txtHdrtemp.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                        txtHdrtemp.Name = "txtCol" + j;
                                        txtHdrtemp.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                        // The cell reads {FormName.FieldName} from the data source
                                        // that the data band walks.
                                        txtHdrtemp.Text = "{" + SysDic.Forms[k].Name + "." + SysDic.Forms[k].Views[v].Fields[j].Name + "}";
                                        txtHdrtemp.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;

                                        txtHdrtemp.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                        txtHdrtemp.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                                        // Cells use regular Tahoma at the value size from
                                        // ReportSettings[3].
                                        txtHdrtemp.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[3].ToString()));
                                        txtHdrtemp.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                        txtHdrtemp.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[2]);
                                        txtHdrtemp.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                        txtHdrtemp.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        txtHdrtemp.Page = stimulsoftPage1;
                                        txtHdrtemp.Parent = DataBand1;

                                        DataBand1.Components.Add(txtHdrtemp);
                                    }
                                }
                            }
                        }


                        stimulsoftPage1.ExcelSheetValue = null;
                        // A 1 cm margin on every side gives the 19 cm printable width.
                        stimulsoftPage1.Margins = new Stimulsoft.Report.Components.StiMargins(1, 1, 1, 1);
                        stimulsoftPage1.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();
                        Stimulsoft.Report.Print.StiPrinterSettings printerSettings1 = new Stimulsoft.Report.Print.StiPrinterSettings();

                        Stimulsoft.Report.StiStyle OddStyle = new Stimulsoft.Report.StiStyle();
                        OddStyle.Name = "Odd";
                        OddStyle.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        // Odd and even row backgrounds come from ReportSettings[7] and
                        // ReportSettings[8].
                        OddStyle.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[7]);
                        OddStyle.Font = new System.Drawing.Font("Tahoma", 8F);
                        OddStyle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[2]);

                        Stimulsoft.Report.StiStyle EvenStyle = new Stimulsoft.Report.StiStyle();
                        EvenStyle.Name = "Even";
                        EvenStyle.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        EvenStyle.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[8]);
                        EvenStyle.Font = new System.Drawing.Font("Tahoma", 8F);
                        EvenStyle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[2]);

                        report.PrinterSettings = printerSettings1;
                        stimulsoftPage1.Page = stimulsoftPage1;
                        // The footer's three pieces are listed only now that the footer image
                        // exists.
                        PageFooterBand1.Components.Clear();
                        PageFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                                                                                                                txtDate,
                                                                                                                StiImage2,
                                                                                                                txtPage});
                        stimulsoftPage1.Components.Clear();
                        // The page gets the five bands, and then the report's first page and its
                        // styles are replaced wholesale.
                        stimulsoftPage1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                                                                                                                PageFooterBand1,
                                                                                                                ReportTitleBand1,
                                                                                                                HeaderBand1,
                                                                                                                DataBand1,
                                                                                                                FooterBand1});
                        report.Pages.Clear();
                        report.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
                                                                                        stimulsoftPage1});
                        report.Styles.Clear();
                        report.Styles.AddRange(new Stimulsoft.Report.StiBaseStyle[] {
                                                                                    OddStyle,
                                                                                    EvenStyle});

                        // The save rule is the same as in Run: a project bin\Debug folder for the
                        // two solution-generation executors, SysDic.Path otherwise.
                        if (SysDic.Executor == "Vs2005SolutionGeneration" || SysDic.Executor == "Vs2003SolutionGeneration")
                        {
                            // The bin\Debug folder and any missing parents are created before
                            // saving.
                            Directory.CreateDirectory(SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug");
                            report.Save(SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug\\" + SysDic.Forms[k].Name + "Search.mrt");
                        }
                        else
                        {
                            // SysDic.Path must already exist on this branch; if saving fails, the
                            // exception is caught below.
                            report.Save(SysDic.Path + "\\" + SysDic.Forms[k].Name + "Search.mrt");
                        }

                        #endregion

                    }
                }

            }
            }
			catch(Exception e)
			{
				// A new list is built only on failure.
				processInfo = new ArrayList() ;

				// The list holds three items in fixed order: this marker string, then e.Message,
				// then e.StackTrace.
				processInfo.Add("#$* Exception Occured *$#") ;
				processInfo.Add(e.Message) ;
				processInfo.Add(e.StackTrace) ;

				return processInfo ;
			}

			// Reached only when every qualifying form was saved without an exception.
			return WS.OutputCode;
		}
		#endregion
		#endregion
	}
}
