/*
 * Builds one Stimulsoft report template (.mrt) for each qualifying form in a system dictionary and
 * saves it to disk. A constructor gets that dictionary once from
 * CaltaVio.FactorySystemDictionary.GetSysDic; Run and RunExe then read only the stored SysDic. A
 * form qualifies when it is not named ATTACHED_VIEWS_FORM, has views, its first view has Type
 * "Data" and none of its views has Type "Search". Each report has one 21 by 29.7 cm page with a
 * footer band and a title band. The title band holds a logo, the form's display name, a fixed
 * company text, a rule, and then one label/value pair per field, two pairs to a row. When
 * Internationalization.RightToLeft is 1, every horizontal position is mirrored; RunExe returns a
 * list instead of throwing.
 */
using System;
using System.Collections;
using System.IO;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using System.Drawing;
using System.Security.Cryptography;
using CodeModifierLib;


using ProgressForms;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Preview;
using Stimulsoft.Report.Print;
using Stimulsoft.Report.Viewer;
using Stimulsoft.Base.Drawing;

using SystemDictionary;
namespace QualeZo
{
	public class ZalroRixDataReportTemplate
	{

        /// <summary>
        /// The dictionary every report is built from: its Forms, Views and Fields drive the layout,
        /// and its Executor, Path and ProjectName choose where the logo is read and where the .mrt
        /// is written. It is assigned only in the constructors.
        /// </summary>
        CaltaVio.SystemDic SysDic;
		/// <summary>
		/// This field and factorySettingsData are stored from the constructor arguments and passed
		/// to GetSysDic there; Run and RunExe read only SysDic.
		/// </summary>
		SpriteTreeView treeView;
		ArrayList [] factorySettingsData;

		/// <summary>
		/// Fills SysDic through the two-argument GetSysDic overload, using only the tree view and
		/// the factory settings.
		/// </summary>
		public ZalroRixDataReportTemplate(SpriteTreeView treeView, ArrayList [] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary tempFactorySysDic = new CaltaVio.FactorySystemDictionary();
            SysDic = tempFactorySysDic.GetSysDic(treeView, factorySettingsData);
		}
 
		/// <summary>
		/// Like the two-argument constructor, but it also passes the template settings and the
		/// progress form to GetSysDic. This class keeps no reference to either of them.
		/// </summary>
		public ZalroRixDataReportTemplate(SpriteTreeView treeView, ArrayList [] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary tempFactorySysDic = new CaltaVio.FactorySystemDictionary();
            SysDic = tempFactorySysDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
		}

		/// <summary>
		/// Uses the GetSysDic overload with the most arguments, which adds project info and
		/// executor settings to what the other constructors pass.
		/// </summary>
		public ZalroRixDataReportTemplate(SpriteTreeView treeView, ArrayList [] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary tempFactorySysDic = new CaltaVio.FactorySystemDictionary();
            SysDic = tempFactorySysDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm,ProjectInfo,executorSettingsData);
		}

		/// <summary>
		/// Saves one .mrt per qualifying form under a folder built from SysDic.Path and
		/// SysDic.ProjectName. There is no try/catch here, so an exception thrown while building or
		/// saving a report reaches the caller. Reports saved for earlier forms stay on disk, and
		/// later forms are not processed.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
            generation_path_to_go = generation_path_to_go + "\\";
			// The same i, j and k serve several loops. j is used first by the Search scan and then
			// by the field layout loop, and each loop resets it to 0.
			int i = 0, j= 0,k=0;
			// Holds the current form's DisplayName for the report name, alias and title text. The
			// "Test" value is overwritten before any report reads it.
			string form_name = "Test";
            // Set to 1 when any view of the current form has Type "Search". A report is built only
            // while it is still 0, and it is reset for every form that has views.
            int form_not_have_search = 0;
			for (i = 0 ; i < SysDic.Forms.Count ; i++)
        	{
        		// The Views.Count check also guards the Views[0] access below, which would fail on
        		// a form that has no views.
        		if (SysDic.Forms[i].Name != "ATTACHED_VIEWS_FORM")
                    if (SysDic.Forms[i].Views.Count > 0)
                    {
                        form_not_have_search = 0;
                        // Checks every view of the form. Once one Search view has set the flag to
                        // 1, the remaining views cannot clear it.
                        for (j = 0; j < SysDic.Forms[i].Views.Count; j++)
                        {
                            if (SysDic.Forms[i].Views[j].Type == "Search")
                            {
                                form_not_have_search = 1;
                                continue;
                            }
                        }
                        // Only the first view's type is tested. For example, views [Data, Data]
                        // give a report, [Data, Search] are skipped because of the flag, and
                        // [Search, Data] are skipped because the first view is not Data.
                        if (SysDic.Forms[i].Views[0].Type == "Data")
                        {

                            #region Рег.Форма
                            if (form_not_have_search != 1)
                            {
                                // The display name becomes the visible title, but the saved file
                                // is named after Forms[i].Name.
                                form_name = SysDic.Forms[i].DisplayName;
                                // New report
                                StiReport stiReport = new StiReport();

                                // StiPages
                                StiPage stiPage = stiReport.Pages[0];
                                #region StiReport.Create
                                stiReport.NeedsCompiling = false;
                                stiReport.ReferencedAssemblies = new System.String[] {
																						 "System.Dll",
																						 "System.Drawing.Dll",
																						 "System.Windows.Forms.Dll",
																						 "System.Data.Dll",
																						 "System.Xml.Dll",
																						 "Stimulsoft.Base.Dll",
																						 "Stimulsoft.Controls.Dll",
																						 "Stimulsoft.Report.Dll"};
                                stiReport.ReportAlias = form_name;
                                stiReport.ReportName = form_name;
                                // Centimetres as the report unit, together with the page unit set
                                // near the end, make every RectangleD below a value in
                                // centimetres, given as (x, y, width, height).
                                stiReport.ReportUnit = StiReportUnitType.Centimeters;
                                stiReport.ScriptLanguage = StiReportLanguageType.CSharp;
                                #endregion

                                #region StiPage1
                                stiPage = new StiPage();
                                stiPage.Name = "Page1";
                                // A 21 by 29.7 page with the 1 cm margins set later leaves a 19 by
                                // 27.7 area. That is why the bands are 19 wide and why
                                // right-aligned items end at x = 19.
                                stiPage.PageHeight = 29.7;
                                stiPage.PageWidth = 21;
                                stiPage.Border = new StiBorder(StiBorderSides.None, Color.Black, 2, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                stiPage.Brush = new StiSolidBrush(Color.Transparent);

                                #region StiPageFooterBand1
                                StiPageFooterBand pageFooterBand = new StiPageFooterBand();
                                // y 26.9 plus height 0.8 gives 27.7, so the footer sits on the
                                // bottom edge of the 27.7-tall printable area.
                                pageFooterBand.ClientRectangle = new RectangleD(0, 26.9, 19, 0.8);
                                pageFooterBand.Name = "PageFooterBand1";
                                pageFooterBand.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                pageFooterBand.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                pageFooterBand.Brush = new StiSolidBrush(Color.Transparent);

                                #region StiText1
                                // Shows a fixed literal followed by the {Today} expression. The
                                // rectangle set here is replaced in both branches of the direction
                                // check below, so change positions there.
                                StiText text1 = new Stimulsoft.Report.Components.StiText();
                                text1.ClientRectangle = new RectangleD(0, 0, 5.2, 0.8);
                                text1.LinesOfUnderline = StiPenStyle.None;
                                text1.Name = "txtDate";
                                text1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                text1.Text = "Contoso - {Today}";
                                text1.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                text1.VertAlignment = StiVertAlignment.Center;
                                text1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                text1.Brush = new StiSolidBrush(Color.Transparent);
                                text1.Font = new System.Drawing.Font("Tahoma", 14F, FontStyle.Bold);
                                text1.Margins = new StiMargins(0, 0, 0, 0);
                                text1.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                                text1.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                text1.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                #endregion

                                #region StiText2
                                // {PageNofM} prints the page counter. As with text1, the rectangle
                                // here is always replaced below, and the Right alignment is kept
                                // only for left-to-right layouts.
                                StiText text2 = new Stimulsoft.Report.Components.StiText();
                                text2.ClientRectangle = new RectangleD(6.8, 0, 12.2, 0.8);
                                text2.HorAlignment = StiTextHorAlignment.Right;
                                text2.LinesOfUnderline = StiPenStyle.None;
                                text2.Name = "txtPage";
                                text2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                text2.Text = "{PageNofM}";
                                text2.VertAlignment = StiVertAlignment.Center;
                                text2.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                text2.Brush = new StiSolidBrush(Color.Transparent);
                                text2.Font = new System.Drawing.Font("Tahoma", 14F, FontStyle.Bold);
                                text2.Margins = new StiMargins(0, 0, 0, 0);
                                text2.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                                text2.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                text2.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                #endregion

                                #region StiText3
                                StiText text3 = new Stimulsoft.Report.Components.StiText();
                                text3.CanGrow = true;
                                text3.ClientRectangle = new RectangleD(0, 0, 19, 0.2);
                                text3.GrowToHeight = true;
                                text3.LinesOfUnderline = StiPenStyle.None;
                                text3.Name = "txtBase";
                                text3.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                text3.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                text3.Brush = new StiSolidBrush(Color.Peru);
                                text3.Font = new System.Drawing.Font("Tahoma", 10F);
                                text3.Margins = new StiMargins(0, 0, 0, 0);
                                text3.TextBrush = new StiSolidBrush(Color.Black);
                                text3.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                text3.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                #endregion

                                // Page and Parent link the footer band to the page and its two
                                // texts to the footer band. The texts are put into the footer's
                                // component list near the end, after the title band is built.
                                pageFooterBand.Page = stiPage;
                                pageFooterBand.Parent = stiPage;
                                text1.Page = stiPage;
                                text1.Parent = pageFooterBand;
                                text2.Page = stiPage;
                                text2.Parent = pageFooterBand;
                                text3.Page = stiPage;
                                // Right-to-left puts the date at x 14.2..19 and the page counter
                                // at 0..3.6. Both are then left-aligned.
                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                {
                                    text1.ClientRectangle = new RectangleD(14.2, 0, 4.8, 0.8);
                                    text2.ClientRectangle = new RectangleD(0, 0, 3.6, 0.8);
                                    text2.HorAlignment = StiTextHorAlignment.Left;
                                    text1.HorAlignment = StiTextHorAlignment.Left;
                                }
                                else
                                {
                                    // Left-to-right puts the date at 0..5.2 and the page counter
                                    // at 15.4..19 (15.4 + 3.6 = 19), which keeps its right
                                    // alignment so it ends at the edge.
                                    text1.ClientRectangle = new RectangleD(0, 0, 5.2, 0.8);
                                    text2.ClientRectangle = new RectangleD(15.4, 0, 3.6, 0.8);
                                }
                                #endregion

                                #region StiReportTitleBand1
                                // The starting height of 2.8 is temporary. Once the fields are
                                // laid out, the band is resized to fit the last row.
                                StiReportTitleBand reportTitleBand = new Stimulsoft.Report.Components.StiReportTitleBand();
                                reportTitleBand.ClientRectangle = new RectangleD(0, 0.4, 19, 2.8);
                                reportTitleBand.Name = "ReportTitleBand1";
                                reportTitleBand.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                reportTitleBand.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                reportTitleBand.Brush = new StiSolidBrush(Color.Transparent);
                                // Emptied before the fixed title parts and all field components
                                // are added, so the band holds only what this method creates.
                                reportTitleBand.Components.Clear();

                                StiText text_title_2 = new Stimulsoft.Report.Components.StiText();
                                // The title keeps this rectangle in both directions: x 5..13, y
                                // 1.8..2.6, below the rule at y 1.4. The field grid starts at y
                                // 3.2, just under it.
                                text_title_2.ClientRectangle = new RectangleD(5, 1.8, 8, 0.8);
                                text_title_2.HorAlignment = StiTextHorAlignment.Center;
                                text_title_2.LinesOfUnderline = StiPenStyle.None;
                                text_title_2.Name = "txtTitle";
                                text_title_2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                text_title_2.Text = form_name;
                                text_title_2.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                text_title_2.VertAlignment = StiVertAlignment.Center;
                                text_title_2.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                text_title_2.Brush = new StiEmptyBrush();
                                text_title_2.Font = new System.Drawing.Font("Times New Roman", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
                                text_title_2.Margins = new StiMargins(0, 0, 0, 0);
                                text_title_2.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                                text_title_2.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                text_title_2.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                reportTitleBand.Components.Add(text_title_2);

                                StiImage sti_image2 = new Stimulsoft.Report.Components.StiImage();
                                // The logo takes x 0..3 and y 0.4..2.0 for left-to-right layouts.
                                // The direction check below moves it.
                                sti_image2.ClientRectangle = new RectangleD(0, 0.4, 3, 1.6);
                                // The two VS solution executors read logo.gif from
                                // ProjectName\ProjectName\bin\Debug under SysDic.Path. Every other
                                // executor reads it straight from SysDic.Path. That is the same
                                // folder the .mrt is saved to at the end.
                                if (SysDic.Executor == "Vs2005SolutionGeneration" || SysDic.Executor == "Vs2003SolutionGeneration")
                                    sti_image2.File = SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug\\logo.gif";
                                else
                                    sti_image2.File = SysDic.Path + "\\logo.gif";

                                sti_image2.Name = "Image1";
                                sti_image2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                sti_image2.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                sti_image2.Brush = new StiSolidBrush(Color.Transparent);
                                reportTitleBand.Components.Add(sti_image2);

                                StiText text_title_3 = new Stimulsoft.Report.Components.StiText();
                                // The fixed company text ends at the right edge: 12.2 + 6.8 = 19.
                                text_title_3.ClientRectangle = new RectangleD(12.2, 0.4, 6.8, 0.8);
                                text_title_3.HorAlignment = StiTextHorAlignment.Center;
                                text_title_3.LinesOfUnderline = StiPenStyle.None;
                                text_title_3.Name = "txtCompany";
                                text_title_3.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                text_title_3.Text = "Contoso";
                                text_title_3.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                text_title_3.VertAlignment = StiVertAlignment.Center;
                                text_title_3.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                text_title_3.Brush = new StiEmptyBrush();
                                text_title_3.Font = new System.Drawing.Font("Times New Roman", 26.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                                text_title_3.Margins = new StiMargins(0, 0, 0, 0);
                                text_title_3.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                                text_title_3.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                text_title_3.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                reportTitleBand.Components.Add(text_title_3);

                                StiHorizontalLinePrimitive sti_HorizontalLine_index = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive();
                                // The rule starts at the logo's right edge (x 3) and is 16 wide,
                                // so it ends at 19. Its 0.0254 height is set apart from the Size
                                // of 6.
                                sti_HorizontalLine_index.ClientRectangle = new RectangleD(3, 1.4, 16, 0.0254);
                                sti_HorizontalLine_index.Color = Color.Peru;
                                sti_HorizontalLine_index.Name = "HorizontalLine1";
                                sti_HorizontalLine_index.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                sti_HorizontalLine_index.Size = 6;
                                sti_HorizontalLine_index.Page = stiPage;
                                sti_HorizontalLine_index.Parent = reportTitleBand;
                                // Mirroring swaps the ends. The logo moves to 16..19, the rule to
                                // 0..16 (ending at the logo's left edge), and the company text to
                                // 0.2..7.
                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                {
                                    sti_HorizontalLine_index.ClientRectangle = new RectangleD(0, 1.4, 16, 0.0254);
                                    text_title_3.ClientRectangle = new RectangleD(0.2, 0.4, 6.8, 0.8);
                                    sti_image2.ClientRectangle = new RectangleD(16, 0.4, 3, 1.6);
                                }
                                else
                                {
                                    sti_HorizontalLine_index.ClientRectangle = new RectangleD(3, 1.4, 16, 0.0254);
                                    text_title_3.ClientRectangle = new RectangleD(12.2, 0.4, 6.8, 0.8);
                                    sti_image2.ClientRectangle = new RectangleD(0, 0.4, 3, 1.6);
                                }
                                reportTitleBand.Components.Add(sti_HorizontalLine_index);

                                // Layout cursor: left is the x of the next label, top is the y of
                                // the current row inside the title band, text_box_height is the
                                // height of the current field, and row_height is the tallest field
                                // in the current row. text_box_height keeps its value from one
                                // field to the next.
                                double left = 0.5, top = 3.2, text_box_height = 1, row_height = 0;
                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                {
                                    // Right-to-left starts the first label at x 14.2, so that
                                    // label spans 14.2..18.7.
                                    left = 14.2;
                                }

                                // All views of the form share this single title band. They are
                                // laid out in view order, and each view after the first starts on
                                // a new row.
                                for (j = 0; j < SysDic.Forms[i].Views.Count; j++)
                                {
                                    for (k = 0; k < SysDic.Forms[i].Views[j].Fields.Count; k++)
                                    {
                                        // Each field becomes a report variable named after the
                                        // field. Image fields get the System.Drawing.Image type
                                        // and all other fields an empty string. The value
                                        // components below refer to these variables by name in
                                        // braces.
                                        if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Image")
                                            stiReport.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name, typeof(System.Drawing.Image));
                                        else
                                            stiReport.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name, "");

                                        StiText text_param_k = new Stimulsoft.Report.Components.StiText();
                                        // A String field's height is Size / 20, so Size 40 gives
                                        // 2. Image fields get 1.6. Any other type leaves
                                        // text_box_height unchanged, so it reuses the height of
                                        // the field placed just before it in this report, or 1 if
                                        // it is the first field.
                                        if (SysDic.Forms[i].Views[j].Fields[k].DataType == "String")
                                        {
                                            text_box_height = SysDic.Forms[i].Views[j].Fields[k].Size / 20;
                                        }
                                        if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Image")
                                        {
                                            text_box_height = 1.6;
                                        }
                                        // Example: a pair with heights 1 and 2.5 leaves row_height
                                        // at 2.5, and the next row starts 2.5 + 0.2 below this
                                        // one.
                                        if (text_box_height > row_height)
                                            row_height = text_box_height;
                                        // The label is 4.5 wide and placed at the cursor. Its text
                                        // is the field name.
                                        text_param_k.ClientRectangle = new RectangleD(left, top, 4.5, text_box_height);

                                        // Labels are aligned toward the value box next to them: to
                                        // the left in right-to-left layouts, where the value lies
                                        // to the left, and to the right otherwise.
                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            text_param_k.HorAlignment = StiTextHorAlignment.Left;
                                        }

                                        else
                                            text_param_k.HorAlignment = StiTextHorAlignment.Right;

                                        text_param_k.LinesOfUnderline = StiPenStyle.None;
                                        // The view index j and field index k together keep
                                        // component names unique within the report.
                                        text_param_k.Name = "txtParam" + j + "_" + k;
                                        text_param_k.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                        text_param_k.Text = SysDic.Forms[i].Views[j].Fields[k].Name;
                                        text_param_k.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                        text_param_k.VertAlignment = StiVertAlignment.Top;
                                        text_param_k.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                        text_param_k.Brush = new StiEmptyBrush();
                                        text_param_k.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
                                        text_param_k.Margins = new StiMargins(0, 0, 0, 0);
                                        text_param_k.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                                        text_param_k.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                        text_param_k.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        text_param_k.Page = stiPage;
                                        text_param_k.Parent = reportTitleBand;
                                        reportTitleBand.Components.Add(text_param_k);
                                        // The 4.5 step places the value box flush against its
                                        // label. Left-to-right: label 0.5..5.0, value 5.0..9.5.
                                        // Right-to-left: label 14.2..18.7, value 9.7..14.2.
                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            left -= 4.5;
                                        }
                                        else
                                            left += 4.5;
                                        // Image fields get a 1.6-tall StiImage bound to the
                                        // variable expression. All other fields get a text box
                                        // showing "{Name}".
                                        if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Image")
                                        {
                                            StiImage sti_image_k = new Stimulsoft.Report.Components.StiImage();
                                            sti_image_k.ClientRectangle = new RectangleD(left, top, 4.5, 1.6);
                                            sti_image_k.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{" + SysDic.Forms[i].Views[j].Fields[k].Name + "}");
                                            // The view index is part of the "Img" names, just like
                                            // the text names.
                                            sti_image_k.Name = "Img" + j + "_" + k;
                                            sti_image_k.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                            sti_image_k.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                            sti_image_k.Brush = new StiSolidBrush(Color.Transparent);
                                            sti_image_k.Page = stiPage;
                                            sti_image_k.Parent = reportTitleBand;
                                            reportTitleBand.Components.Add(sti_image_k);
                                        }
                                        else
                                        {
                                            StiText text_value_k = new Stimulsoft.Report.Components.StiText();
                                            // The value box has the same height as its label, so
                                            // the pair lines up in the row.
                                            text_value_k.ClientRectangle = new RectangleD(left, top, 4.5, text_box_height);
                                            text_value_k.LinesOfUnderline = StiPenStyle.None;
                                            text_value_k.Name = "txtValue" + j + "_" + k;
                                            // Values are aligned toward their label: right-aligned
                                            // in right-to-left layouts, where the label lies to
                                            // the right, and left-aligned otherwise.
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                text_value_k.HorAlignment = StiTextHorAlignment.Right;
                                            }
                                            else
                                                text_value_k.HorAlignment = StiTextHorAlignment.Left;

                                            text_value_k.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                            text_value_k.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                            text_value_k.Text = "{" + SysDic.Forms[i].Views[j].Fields[k].Name + "}";
                                            text_value_k.VertAlignment = StiVertAlignment.Top;
                                            text_value_k.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                            text_value_k.Brush = new StiEmptyBrush();
                                            text_value_k.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                            text_value_k.Margins = new StiMargins(0, 0, 0, 0);
                                            text_value_k.TextBrush = new StiSolidBrush(Color.Black);
                                            text_value_k.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                            text_value_k.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                            text_value_k.Page = stiPage;
                                            text_value_k.Parent = reportTitleBand;
                                            reportTitleBand.Components.Add(text_value_k);
                                        }
                                        // After the second field of a pair (odd k), unless it is
                                        // the view's last field, the cursor moves to a new row.
                                        // Otherwise it moves 4.8 on, a 0.3 gap after the 4.5 value
                                        // box. Left-to-right, the second pair then spans 9.8..14.3
                                        // and 14.3..18.8; right-to-left, 4.9..9.4 and 0.4..4.9. k
                                        // restarts in each view, so pairing restarts too.
                                        if ((k + 1) % 2 == 0 && k != SysDic.Forms[i].Views[j].Fields.Count - 1)
                                        {
                                            // The tallest field in the pair advances the row.
                                            top = top + row_height + 0.2;
                                            row_height = 0;
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                left = 14.2;
                                            }

                                            else
                                                left = 0.5;
                                        }
                                        else
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            // This branch also runs after a view's last field. The
                                            // view-end step below then resets left, so this move
                                            // only matters within a row.
                                            left -= 4.8;
                                        }
                                        else left += 4.8;

                                    }

                                    // After each view except the last, a view with at least one
                                    // field moves the cursor to a new row. An odd field count
                                    // therefore never shares a row with the next view. A view with
                                    // no fields adds no gap, and the last view's final row is
                                    // covered by the band height instead.
                                    if (SysDic.Forms[i].Views[j].Fields.Count > 0 && j != SysDic.Forms[i].Views.Count - 1)
                                    {
                                        top = top + row_height + 0.2;
                                        row_height = 0;
                                        left = (SystemDictionary.Internationalization.RightToLeft == 1) ? 14.2 : 0.5;
                                    }
                                }
                                // The title band grows to cover the last row's top plus that row's
                                // height, at least 0.8.
                                reportTitleBand.ClientRectangle = new RectangleD(0, 0.4, 19, top + Math.Max(row_height, 0.8));

                                // Links the band to the page and the fixed title parts to the
                                // band. The field components were linked as they were created.
                                reportTitleBand.Page = stiPage;
                                reportTitleBand.Parent = stiPage;
                                text_title_2.Page = stiPage;
                                text_title_2.Parent = reportTitleBand;
                                sti_image2.Page = stiPage;
                                sti_image2.Parent = reportTitleBand;
                                text_title_3.Page = stiPage;
                                text_title_3.Parent = reportTitleBand;
                                #endregion

                                stiPage.ExcelSheetValue = null;
                                // 1 cm on every side turns the 21 by 29.7 page into the 19 by 27.7
                                // area that the band sizes assume.
                                stiPage.Margins = new StiMargins(1, 1, 1, 1);
                                stiPage.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();
                                // StiPrinterSettings
                                StiPrinterSettings stiPrinter = new Stimulsoft.Report.Print.StiPrinterSettings();
                                // Every report gets a new default StiPrinterSettings object.
                                stiReport.PrinterSettings = stiPrinter;
                                stiPage.Page = stiPage;
                                #endregion

                                // Rebuilt so the footer holds exactly the date and page-counter
                                // texts.
                                pageFooterBand.Components.Clear();
                                pageFooterBand.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
																							   text1,
																							   text2});
                                // The page holds only the footer band and the title band. Every
                                // field component sits inside the title band, so the whole form is
                                // one band.
                                stiPage.Components.Clear();
                                stiPage.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
																					 pageFooterBand,
																					 reportTitleBand});
                                // Clearing removes the default page taken at the start, leaving
                                // stiPage as the report's only page.
                                stiReport.Pages.Clear();
                                stiReport.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
																					stiPage});

                                // Saves to the same folder the logo was read from. The file is
                                // named Forms[i].Name + ".mrt", so two forms with the same Name
                                // write to the same path.
                                if (SysDic.Executor == "Vs2005SolutionGeneration" || SysDic.Executor == "Vs2003SolutionGeneration")
                                    stiReport.Save(SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug\\" + SysDic.Forms[i].Name + ".mrt");
                                else
                                    stiReport.Save(SysDic.Path + "\\" + SysDic.Forms[i].Name + ".mrt");

                            }
                            #endregion

                        }

                    }

			}
		}

        /// <summary>
        /// Builds and saves the same .mrt files as Run, with the same form selection, layout and
        /// paths, but inside a try block. On success it returns the OutputCode list of the
        /// EXEWorkSpace created at the start; the loop itself writes report files rather than
        /// output lines.
        /// </summary>
        public ArrayList RunExe()
        {
            try
            {
                // Created before the loop so its OutputCode can be returned once every form has
                // been handled.
                CodeModifierLib.EXEWorkSpace WsEXE = new CodeModifierLib.EXEWorkSpace();

                int i = 0, j = 0, k = 0; ;
                string form_name = "Test";
                // As in Run, 1 means the current form has a Search view, and the form then gets no
                // report.
                int form_not_have_search = 0;
                for (i = 0; i < SysDic.Forms.Count; i++)
                {
                    // Skips ATTACHED_VIEWS_FORM and forms with no views, which also keeps the
                    // Views[0] access below in range.
                    if (SysDic.Forms[i].Name != "ATTACHED_VIEWS_FORM")
                        if (SysDic.Forms[i].Views.Count > 0)
                        {
                            form_not_have_search = 0;
                            // Scans all views for Type "Search". The flag is reset to 0 for each
                            // form before this scan.
                            for (j = 0; j < SysDic.Forms[i].Views.Count; j++)
                            {
                                if (SysDic.Forms[i].Views[j].Type == "Search")
                                {
                                    form_not_have_search = 1;
                                    continue;
                                }
                            }
                            // Example: views [Data] give a report, [Data, Data, Search] are
                            // skipped by the flag, and [Search, Data] fail this first-view test.
                            if (SysDic.Forms[i].Views[0].Type == "Data")
                            {

                                #region Рег.Форма
                                if (form_not_have_search != 1)
                                {
                                    // DisplayName becomes the report name and title, while the
                                    // saved file uses Forms[i].Name.
                                    form_name = SysDic.Forms[i].DisplayName;
                                    // New report
                                    StiReport stiReport = new StiReport();

                                    // StiPages
                                    StiPage stiPage = stiReport.Pages[0];
                                    #region StiReport.Create
                                    stiReport.NeedsCompiling = false;
                                    stiReport.ReferencedAssemblies = new System.String[] {
																						 "System.Dll",
																						 "System.Drawing.Dll",
																						 "System.Windows.Forms.Dll",
																						 "System.Data.Dll",
																						 "System.Xml.Dll",
																						 "Stimulsoft.Base.Dll",
																						 "Stimulsoft.Controls.Dll",
																						 "Stimulsoft.Report.Dll"};
                                    stiReport.ReportAlias = form_name;
                                    stiReport.ReportName = form_name;
                                    // Centimetres here and on the page make every rectangle below
                                    // a centimetre value.
                                    stiReport.ReportUnit = StiReportUnitType.Centimeters;
                                    stiReport.ScriptLanguage = StiReportLanguageType.CSharp;
                                    #endregion

                                    #region StiPage1
                                    stiPage = new StiPage();
                                    stiPage.Name = "Page1";
                                    stiPage.PageHeight = 29.7;
                                    // 21 by 29.7 with 1 cm margins leaves 19 by 27.7, the width
                                    // every band uses.
                                    stiPage.PageWidth = 21;
                                    stiPage.Border = new StiBorder(StiBorderSides.None, Color.Black, 2, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                    stiPage.Brush = new StiSolidBrush(Color.Transparent);

                                    #region StiPageFooterBand1
                                    StiPageFooterBand pageFooterBand = new StiPageFooterBand();
                                    // 26.9 + 0.8 = 27.7, the bottom of the printable area.
                                    pageFooterBand.ClientRectangle = new RectangleD(0, 26.9, 19, 0.8);
                                    pageFooterBand.Name = "PageFooterBand1";
                                    pageFooterBand.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                    pageFooterBand.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                    pageFooterBand.Brush = new StiSolidBrush(Color.Transparent);

                                    #region StiText1
                                    // The rectangle given here is replaced by the direction check
                                    // below.
                                    StiText text1 = new Stimulsoft.Report.Components.StiText();
                                    text1.ClientRectangle = new RectangleD(0, 0, 5.2, 0.8);
                                    text1.LinesOfUnderline = StiPenStyle.None;
                                    text1.Name = "txtDate";
                                    text1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                    text1.Text = "Contoso - {Today}";
                                    text1.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                    text1.VertAlignment = StiVertAlignment.Center;
                                    text1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                    text1.Brush = new StiSolidBrush(Color.Transparent);
                                    text1.Font = new System.Drawing.Font("Tahoma", 14F, FontStyle.Bold);
                                    text1.Margins = new StiMargins(0, 0, 0, 0);
                                    text1.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                                    text1.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                    text1.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    #endregion

                                    #region StiText2
                                    // The rectangle is always replaced below, and the alignment
                                    // switches to Left for right-to-left layouts.
                                    StiText text2 = new Stimulsoft.Report.Components.StiText();
                                    text2.ClientRectangle = new RectangleD(6.8, 0, 12.2, 0.8);
                                    text2.HorAlignment = StiTextHorAlignment.Right;
                                    text2.LinesOfUnderline = StiPenStyle.None;
                                    text2.Name = "txtPage";
                                    text2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                    text2.Text = "{PageNofM}";
                                    text2.VertAlignment = StiVertAlignment.Center;
                                    text2.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                    text2.Brush = new StiSolidBrush(Color.Transparent);
                                    text2.Font = new System.Drawing.Font("Tahoma", 14F, FontStyle.Bold);
                                    text2.Margins = new StiMargins(0, 0, 0, 0);
                                    text2.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                                    text2.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                    text2.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    #endregion

                                    #region StiText3
                                    StiText text3 = new Stimulsoft.Report.Components.StiText();
                                    text3.CanGrow = true;
                                    text3.ClientRectangle = new RectangleD(0, 0, 19, 0.2);
                                    text3.GrowToHeight = true;
                                    text3.LinesOfUnderline = StiPenStyle.None;
                                    text3.Name = "txtBase";
                                    text3.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                    text3.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                    text3.Brush = new StiSolidBrush(Color.Peru);
                                    text3.Font = new System.Drawing.Font("Tahoma", 10F);
                                    text3.Margins = new StiMargins(0, 0, 0, 0);
                                    text3.TextBrush = new StiSolidBrush(Color.Black);
                                    text3.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                    text3.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    #endregion

                                    // The two footer texts are linked here and added to the
                                    // footer's component list after the title band is built.
                                    pageFooterBand.Page = stiPage;
                                    pageFooterBand.Parent = stiPage;
                                    text1.Page = stiPage;
                                    text1.Parent = pageFooterBand;
                                    text2.Page = stiPage;
                                    text2.Parent = pageFooterBand;
                                    text3.Page = stiPage;
                                    // Right-to-left: date at 14.2..19, page counter at 0..3.6,
                                    // both left-aligned. Left-to-right: date at 0..5.2, page
                                    // counter at 15.4..19.
                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                    {
                                        text1.ClientRectangle = new RectangleD(14.2, 0, 4.8, 0.8);
                                        text2.ClientRectangle = new RectangleD(0, 0, 3.6, 0.8);
                                        text2.HorAlignment = StiTextHorAlignment.Left;
                                        text1.HorAlignment = StiTextHorAlignment.Left;
                                    }
                                    else
                                    {
                                        text1.ClientRectangle = new RectangleD(0, 0, 5.2, 0.8);
                                        text2.ClientRectangle = new RectangleD(15.4, 0, 3.6, 0.8);
                                    }
                                    #endregion

                                    #region StiReportTitleBand1
                                    StiReportTitleBand reportTitleBand = new Stimulsoft.Report.Components.StiReportTitleBand();
                                    // Temporary height. The band is resized after the field loop.
                                    reportTitleBand.ClientRectangle = new RectangleD(0, 0.4, 19, 2.8);
                                    reportTitleBand.Name = "ReportTitleBand1";
                                    reportTitleBand.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                    reportTitleBand.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                    reportTitleBand.Brush = new StiSolidBrush(Color.Transparent);
                                    reportTitleBand.Components.Clear();

                                    StiText text_title_2 = new Stimulsoft.Report.Components.StiText();
                                    // Title at x 5..13, y 1.8..2.6 in both directions, just above
                                    // the field grid that starts at y 3.2.
                                    text_title_2.ClientRectangle = new RectangleD(5, 1.8, 8, 0.8);
                                    text_title_2.HorAlignment = StiTextHorAlignment.Center;
                                    text_title_2.LinesOfUnderline = StiPenStyle.None;
                                    text_title_2.Name = "txtTitle";
                                    text_title_2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                    text_title_2.Text = form_name;
                                    text_title_2.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                    text_title_2.VertAlignment = StiVertAlignment.Center;
                                    text_title_2.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                    text_title_2.Brush = new StiEmptyBrush();
                                    text_title_2.Font = new System.Drawing.Font("Times New Roman", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
                                    text_title_2.Margins = new StiMargins(0, 0, 0, 0);
                                    text_title_2.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                                    text_title_2.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                    text_title_2.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    reportTitleBand.Components.Add(text_title_2);

                                    StiImage sti_image2 = new Stimulsoft.Report.Components.StiImage();
                                    sti_image2.ClientRectangle = new RectangleD(0, 0.4, 3, 1.6);
                                    // Same logo folder choice as Run, matching the folder the .mrt
                                    // is saved to.
                                    if (SysDic.Executor == "Vs2005SolutionGeneration" || SysDic.Executor == "Vs2003SolutionGeneration")
                                        sti_image2.File = SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug\\logo.gif";
                                    else
                                        sti_image2.File = SysDic.Path + "\\logo.gif";
                                    sti_image2.Name = "Image1";
                                    sti_image2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                    sti_image2.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                    sti_image2.Brush = new StiSolidBrush(Color.Transparent);
                                    reportTitleBand.Components.Add(sti_image2);

                                    StiText text_title_3 = new Stimulsoft.Report.Components.StiText();
                                    // 12.2 + 6.8 = 19, so the company text ends at the right edge.
                                    text_title_3.ClientRectangle = new RectangleD(12.2, 0.4, 6.8, 0.8);
                                    text_title_3.HorAlignment = StiTextHorAlignment.Center;
                                    text_title_3.LinesOfUnderline = StiPenStyle.None;
                                    text_title_3.Name = "txtCompany";
                                    text_title_3.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                    text_title_3.Text = "Contoso";
                                    text_title_3.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                    text_title_3.VertAlignment = StiVertAlignment.Center;
                                    text_title_3.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                    text_title_3.Brush = new StiEmptyBrush();
                                    text_title_3.Font = new System.Drawing.Font("Times New Roman", 26.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                                    text_title_3.Margins = new StiMargins(0, 0, 0, 0);
                                    text_title_3.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                                    text_title_3.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                    text_title_3.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    reportTitleBand.Components.Add(text_title_3);

                                    StiHorizontalLinePrimitive sti_HorizontalLine_index = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive();
                                    // Runs from the logo's right edge at x 3 to x 19.
                                    sti_HorizontalLine_index.ClientRectangle = new RectangleD(3, 1.4, 16, 0.0254);
                                    sti_HorizontalLine_index.Color = Color.Peru;
                                    sti_HorizontalLine_index.Name = "HorizontalLine1";
                                    sti_HorizontalLine_index.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                    sti_HorizontalLine_index.Size = 6;
                                    sti_HorizontalLine_index.Page = stiPage;
                                    sti_HorizontalLine_index.Parent = reportTitleBand;
                                    // Mirrored positions: logo 16..19, rule 0..16, company text
                                    // 0.2..7.
                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                    {
                                        sti_HorizontalLine_index.ClientRectangle = new RectangleD(0, 1.4, 16, 0.0254);
                                        text_title_3.ClientRectangle = new RectangleD(0.2, 0.4, 6.8, 0.8);
                                        sti_image2.ClientRectangle = new RectangleD(16, 0.4, 3, 1.6);
                                    }
                                    else
                                    {
                                        sti_HorizontalLine_index.ClientRectangle = new RectangleD(3, 1.4, 16, 0.0254);
                                        text_title_3.ClientRectangle = new RectangleD(12.2, 0.4, 6.8, 0.8);
                                        sti_image2.ClientRectangle = new RectangleD(0, 0.4, 3, 1.6);
                                    }
                                    reportTitleBand.Components.Add(sti_HorizontalLine_index);

                                    // Same cursor as in Run. Label x, row y, current field height
                                    // and tallest height in the row. text_box_height carries over
                                    // between fields.
                                    double left = 0.5, top = 3.2, text_box_height = 1, row_height = 0;
                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                    {
                                        left = 14.2;
                                    }

                                    for (j = 0; j < SysDic.Forms[i].Views.Count; j++)
                                    {
                                        for (k = 0; k < SysDic.Forms[i].Views[j].Fields.Count; k++)
                                        {
                                            // One variable per field. Image fields are typed as
                                            // System.Drawing.Image and the rest get an empty
                                            // string; the value boxes refer to them as {Name}.
                                            if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Image")
                                                stiReport.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name, typeof(System.Drawing.Image));
                                            else
                                                stiReport.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name, "");

                                            StiText text_param_k = new Stimulsoft.Report.Components.StiText();
                                            if (SysDic.Forms[i].Views[j].Fields[k].DataType == "String")
                                            {
                                                // Size 60 gives 3. Types other than String and Image
                                                // keep the previous field's height, starting from 1.
                                                text_box_height = SysDic.Forms[i].Views[j].Fields[k].Size / 20;
                                            }
                                            if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Image")
                                            {
                                                text_box_height = 1.6;
                                            }
                                            // row_height is the maximum over the fields of the
                                            // current row and decides how far the next row starts
                                            // below.
                                            if (text_box_height > row_height)
                                                row_height = text_box_height;
                                            text_param_k.ClientRectangle = new RectangleD(left, top, 4.5, text_box_height);

                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                text_param_k.HorAlignment = StiTextHorAlignment.Left;
                                            }

                                            else
                                                text_param_k.HorAlignment = StiTextHorAlignment.Right;

                                            text_param_k.LinesOfUnderline = StiPenStyle.None;
                                            text_param_k.Name = "txtParam" + j + "_" + k;
                                            text_param_k.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                            text_param_k.Text = SysDic.Forms[i].Views[j].Fields[k].Name;
                                            text_param_k.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                            text_param_k.VertAlignment = StiVertAlignment.Top;
                                            text_param_k.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                            text_param_k.Brush = new StiEmptyBrush();
                                            text_param_k.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
                                            text_param_k.Margins = new StiMargins(0, 0, 0, 0);
                                            text_param_k.TextBrush = new StiSolidBrush(Color.SaddleBrown);
                                            text_param_k.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                            text_param_k.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                            text_param_k.Page = stiPage;
                                            text_param_k.Parent = reportTitleBand;
                                            reportTitleBand.Components.Add(text_param_k);
                                            // Moves past the 4.5-wide label so the value starts
                                            // exactly at the label's edge, leftward for
                                            // right-to-left layouts.
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                left -= 4.5;
                                            }
                                            else
                                                left += 4.5;
                                            // An image value is always 1.6 tall, which matches the
                                            // height given to Image fields above.
                                            if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Image")
                                            {
                                                StiImage sti_image_k = new Stimulsoft.Report.Components.StiImage();
                                                sti_image_k.ClientRectangle = new RectangleD(left, top, 4.5, 1.6);
                                                sti_image_k.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{" + SysDic.Forms[i].Views[j].Fields[k].Name + "}");
                                                sti_image_k.Name = "Img" + j + "_" + k;
                                                sti_image_k.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                                sti_image_k.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                                sti_image_k.Brush = new StiSolidBrush(Color.Transparent);
                                                sti_image_k.Page = stiPage;
                                                sti_image_k.Parent = reportTitleBand;
                                                reportTitleBand.Components.Add(sti_image_k);
                                            }
                                            else
                                            {
                                                StiText text_value_k = new Stimulsoft.Report.Components.StiText();
                                                text_value_k.ClientRectangle = new RectangleD(left, top, 4.5, text_box_height);
                                                text_value_k.LinesOfUnderline = StiPenStyle.None;
                                                text_value_k.Name = "txtValue" + j + "_" + k;
                                                // The value is aligned toward its label, as in Run.
                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                {
                                                    text_value_k.HorAlignment = StiTextHorAlignment.Right;
                                                }
                                                else
                                                    text_value_k.HorAlignment = StiTextHorAlignment.Left;

                                                text_value_k.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
                                                text_value_k.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                                text_value_k.Text = "{" + SysDic.Forms[i].Views[j].Fields[k].Name + "}";
                                                text_value_k.VertAlignment = StiVertAlignment.Top;
                                                text_value_k.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
                                                text_value_k.Brush = new StiEmptyBrush();
                                                text_value_k.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                                text_value_k.Margins = new StiMargins(0, 0, 0, 0);
                                                text_value_k.TextBrush = new StiSolidBrush(Color.Black);
                                                text_value_k.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                                text_value_k.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                                text_value_k.Page = stiPage;
                                                text_value_k.Parent = reportTitleBand;
                                                reportTitleBand.Components.Add(text_value_k);
                                            }
                                            // Example, three fields in one view, left-to-right:
                                            // field 0 spans 0.5..9.5 and field 1 spans 9.8..18.8.
                                            // At k = 1 the row advances and left resets to 0.5, so
                                            // field 2 starts a second row. At k = 2, the last
                                            // field, only the 4.8 step runs, and the view-end step
                                            // then resets the cursor.
                                            if ((k + 1) % 2 == 0 && k != SysDic.Forms[i].Views[j].Fields.Count - 1)
                                            {
                                                top = top + row_height + 0.2;
                                                row_height = 0;
                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                {
                                                    left = 14.2;
                                                }

                                                else
                                                    left = 0.5;
                                            }
                                            else
                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                left -= 4.8;
                                            }
                                            else left += 4.8;

                                        }

                                        // Moves to a new row between views that have fields. The
                                        // last view never advances here, and its last row is
                                        // covered by the band height below.
                                        if (SysDic.Forms[i].Views[j].Fields.Count > 0 && j != SysDic.Forms[i].Views.Count - 1)
                                        {
                                            top = top + row_height + 0.2;
                                            row_height = 0;
                                            left = (SystemDictionary.Internationalization.RightToLeft == 1) ? 14.2 : 0.5;
                                        }
                                    }
                                    // Right-to-left example: one Image field alone gives
                                    // row_height 1.6, top 3.2 and band height 4.8. Its label spans
                                    // 14.2..18.7 and the image 9.7..14.2.
                                    reportTitleBand.ClientRectangle = new RectangleD(0, 0.4, 19, top + Math.Max(row_height, 0.8));

                                    reportTitleBand.Page = stiPage;
                                    reportTitleBand.Parent = stiPage;
                                    text_title_2.Page = stiPage;
                                    text_title_2.Parent = reportTitleBand;
                                    // The fixed title parts are linked to the band here. Field
                                    // parts were linked inside the loop.
                                    sti_image2.Page = stiPage;
                                    sti_image2.Parent = reportTitleBand;
                                    text_title_3.Page = stiPage;
                                    text_title_3.Parent = reportTitleBand;
                                    #endregion

                                    stiPage.ExcelSheetValue = null;
                                    // 1 cm margins give the 19 by 27.7 area the layout is sized
                                    // for.
                                    stiPage.Margins = new StiMargins(1, 1, 1, 1);
                                    stiPage.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();
                                    // StiPrinterSettings
                                    StiPrinterSettings stiPrinter = new Stimulsoft.Report.Print.StiPrinterSettings();
                                    stiReport.PrinterSettings = stiPrinter;
                                    stiPage.Page = stiPage;
                                    #endregion

                                    // The footer is left holding only the date and page-counter
                                    // texts.
                                    pageFooterBand.Components.Clear();
                                    pageFooterBand.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
																							   text1,
																							   text2});
                                    // Footer band and title band are the page's only direct
                                    // components.
                                    stiPage.Components.Clear();
                                    stiPage.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
																					 pageFooterBand,
																					 reportTitleBand});
                                    // Leaves the newly built page as the only page and drops the
                                    // default one.
                                    stiReport.Pages.Clear();
                                    stiReport.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
																					stiPage});

                                    // The same two executors save under
                                    // ProjectName\ProjectName\bin\Debug, and every other executor
                                    // saves straight to SysDic.Path.
                                    if (SysDic.Executor == "Vs2005SolutionGeneration" || SysDic.Executor == "Vs2003SolutionGeneration")
                                        stiReport.Save(SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug\\" + SysDic.Forms[i].Name + ".mrt");
                                    else
                                        stiReport.Save(SysDic.Path + "\\" + SysDic.Forms[i].Name + ".mrt");

                                }
                                #endregion

                            }

                        }

                }
                // Reached only if every form was processed without an exception.
                return WsEXE.OutputCode;
            }
            catch (Exception e)
            {
                // A failure comes back as a three-entry list: the marker string, the message, then
                // the stack trace. Nothing is thrown. Files saved for forms handled before the
                // exception remain on disk, and later forms are not processed.
                ArrayList tAL = new ArrayList();
                tAL.Add("#$* Exception Occured *$#");
                tAL.Add(e.Message);
                tAL.Add(e.StackTrace);
                return tAL;
            }
        }
	}
}
