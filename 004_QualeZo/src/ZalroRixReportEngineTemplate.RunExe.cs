/*
 * Builds one Stimulsoft report template for each entry in SysDic.Reports and saves it as an .mrt
 * file. A tabular layout is built when IsTabular is set, and a separate card layout, saved with a
 * _Card suffix, is built when IsCard is set, so a report with both flags yields two files. Both
 * layouts start the same way: a fresh StiReport with a 21 by 29.7 centimetre page, a page footer
 * with the date and page number, and a title band with a logo, a caption and the title. After
 * that, the report's Filters and Columns drive the group, data and footer bands. When
 * SystemDictionary.Internationalization.RightToLeft is 1, most horizontal positions are mirrored,
 * with cursors starting at 14.2 and moving left instead of starting near 0 and moving right. Any
 * exception ends the method and returns a three-item ArrayList holding a marker string, the
 * message and the stack trace.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using WorkFlowEngine;

namespace QualeZo
{
	public partial class ZalroRixReportEngineTemplate
	{
		/// <summary>
		/// Walks SysDic.Reports by index and, for each report, runs the tabular block and then the
		/// card block. Each block tests its own flag, so neither excludes the other. The counters
		/// i, a, b and c are method locals reused across reports, and each inner for loop resets b.
		/// IsBlock is reset at the start of every report, so grouping found in one report does not
		/// carry into the next.
		/// </summary>
		public ArrayList RunExe()
		{
			// Output is created once and nothing in this method writes to it. Only its OutputCode
			// is returned on success, while the generated layouts leave the method as .mrt files
			// on disk.
			CodeModifierLib.EXEWorkSpace Output = new CodeModifierLib.EXEWorkSpace() ;
			int i = 0 ;
			int a = 0 ;
			int b = 0 ;
			int c = 0 ;
			string ReportTitle = "Test";
			double W = 0;
			// IsBlock turns true once a visible, non-formula group-by column has produced the
			// group header band. Later steps test it to choose between the plain header band and
			// that group header as the home for the caption bar and the column captions.
			bool IsBlock = false;
			// HoldArray receives the pieces of a column name split on the single underscore
			// character in Separator. Only the card layout uses it, to look up an entity field's
			// DataType and Size.
			string[] HoldArray ;
			char[] Separator = {'_' };
			// Size and Type receive the Size and DataType of a matching entity field in the card
			// layout. Both are declared at method scope, outside the report loop.
			long Size = 0 ;
			string Type = "" ;

			try 
			{
				// Reports are processed in list order. If report i throws, the files already saved
				// for the reports before it remain on disk, and the reports after it are not
				// processed.
				for(i=0;i<SysDic.Reports.Count; i++)
				{
					IsBlock = false;
					// Tabular layout, built in this order: page footer, title band with filter
					// pairs, optional group header, caption bar and column captions, a data band
					// with one cell per plain column, optional group footer, and a report footer
					// with aggregate values. Several bands get their final heights only after
					// their contents are placed, because those heights come from the cursors that
					// the placement loops advance.
					if(SysDic.Reports[i].IsTabular)
					{
						ReportTitle = SysDic.Reports[i].DisplayName;					

						// Pages[0] is the default page of a new report. It is only read here:
						// page_v is replaced by a fresh StiPage below, and before saving the
						// report's page list is cleared and refilled with that new page.
						Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport() ;
						Stimulsoft.Report.Components.StiPage page_v = report .Pages[0] ;
						// These report-level settings are stored with the template when it is
						// saved: the compile flag, the referenced assembly list, the alias, the
						// name, the centimetre unit and the C# script language.
						report .NeedsCompiling = false ;
						report .ReferencedAssemblies = new string[] {
								"System.Dll",
								"System.Drawing.Dll",
								"System.Windows.Forms.Dll",
								"System.Data.Dll",
								"System.Xml.Dll",
								"Stimulsoft.Base.Dll",
								"Stimulsoft.Controls.Dll",
								"Stimulsoft.Report.Dll"} ;
						// Alias and name come from the report's Name. The same identifier serves
						// as the data band's source name and as the prefix in every {Name.Column}
						// expression. The card layout uses DisplayName here instead.
						report .ReportAlias = SysDic.Reports[i].Name ;
						report .ReportName = SysDic.Reports[i].Name ;
						report .ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters ;
						report .ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp ;
						page_v = new Stimulsoft.Report.Components.StiPage() ;
						page_v .Name = "Page1" ;
						// The page is 21 by 29.7 centimetres. With the 1 cm margins set near the
						// end of this block, the usable width is 21 − 1 − 1 = 19, which is why
						// every band and full-width element in this method is 19 wide.
						page_v .PageHeight = 29.7 ;
						page_v .PageWidth = 21 ;
						page_v .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,2 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						page_v .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
						// The page footer sits at y 26.9 with a height of 0.8 and holds the date
						// text and the page-number text. The right-to-left branch below gives both
						// texts their final rectangles, so the rectangles set on creation are only
						// defaults.
						Stimulsoft.Report.Components.StiPageFooterBand componentPageFooterBand_1 = new Stimulsoft.Report.Components.StiPageFooterBand() ;
						componentPageFooterBand_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,26.9 ,19 ,0.8) ;
						componentPageFooterBand_1.Name = "PageFooterBand1" ;
						componentPageFooterBand_1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						componentPageFooterBand_1 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentPageFooterBand_1 .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
						Stimulsoft.Report.Components.StiText componentText_5 = new Stimulsoft.Report.Components.StiText() ;
						componentText_5.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0 ,5.2 ,0.8) ;
						componentText_5 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
						componentText_5.Name = "txtDate" ;
						componentText_5.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						// The text joins a fixed prefix to the {Today} expression, which the
						// report engine fills in when the report is rendered.
						componentText_5 .Text = "Dalroren - {Today}" ;
						componentText_5 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
						componentText_5 .Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn ;
						componentText_5 .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center ;
						componentText_5 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentText_5 .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
						componentText_5 .Font = new Font("Tahoma" ,14 ,FontStyle.Bold) ;
						componentText_5 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
						componentText_5 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.SaddleBrown) ;
						componentText_5 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
						componentText_5 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,false ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
						Stimulsoft.Report.Components.StiText componentText_6 = new Stimulsoft.Report.Components.StiText() ;
						componentText_6.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(6.8 ,0 ,12.2 ,0.8) ;
						componentText_6 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right ;
						componentText_6 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
						componentText_6.Name = "txtPage" ;
						componentText_6.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						// {PageNofM} is a report system variable that renders the current page
						// number together with the total page count.
						componentText_6 .Text = "{PageNofM}" ;
						componentText_6 .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center ;
						componentText_6 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentText_6 .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
						componentText_6 .Font = new Font("Tahoma" ,14 ,FontStyle.Bold) ;
						componentText_6 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
						componentText_6 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.SaddleBrown) ;
						componentText_6 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
						componentText_6 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,false ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
						// Two identical horizontal rules are made here but not yet placed.
						// HorizontalLine2 goes into the group footer, which reaches the page only
						// when grouping is active, and HorizontalLine3 goes into the report
						// footer. Both are 19 wide at y 0, so each draws along the top edge of its
						// band.
						Stimulsoft.Report.Components.StiHorizontalLinePrimitive componentHorizontalLinePrimitive_2 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive() ;
						componentHorizontalLinePrimitive_2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0 ,19 ,0.0254) ;
						componentHorizontalLinePrimitive_2 .Color = Color.Peru ;
						componentHorizontalLinePrimitive_2.Name = "HorizontalLine2" ;
						componentHorizontalLinePrimitive_2 .Size = 6 ;
						componentHorizontalLinePrimitive_2.Page = page_v ;
						Stimulsoft.Report.Components.StiHorizontalLinePrimitive componentHorizontalLinePrimitive_3 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive() ;
						componentHorizontalLinePrimitive_3.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0 ,19 ,0.0254) ;
						componentHorizontalLinePrimitive_3 .Color = Color.Peru ;
						componentHorizontalLinePrimitive_3.Name = "HorizontalLine3" ;
						componentHorizontalLinePrimitive_3 .Size = 6 ;
						componentHorizontalLinePrimitive_3.Page = page_v ;
						// The page footer is linked to page_v here and added to the page's
						// components together with the title band further down.
						componentPageFooterBand_1.Page = page_v ;
						componentPageFooterBand_1.Parent = page_v ;
						// Footer positions follow the reading direction. Left to right, the date
						// sits at x 0 with width 5.2 and the page number at 15.4 with width 3.6,
						// so it ends at 15.4 + 3.6 = 19. Right to left, the date sits at 14.2 with
						// width 4.8, also ending at 19, and the page number at x 0 with width 3.6,
						// both left-aligned.
						if( SystemDictionary.Internationalization.RightToLeft == 1)
						{
							componentText_5.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(14.2 ,0 ,4.8 ,0.8) ;
							componentText_6 .ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0 ,3.6 ,0.8) ;
							componentText_6 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
							componentText_5 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
						}
						else
						{
							componentText_5.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0 ,5.2 ,0.8) ;
							componentText_6.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(15.4 ,0 ,3.6 ,0.8) ;
						}

						componentText_5.Page = page_v ;
						componentText_5.Parent = componentPageFooterBand_1 ;
						componentText_6.Page = page_v ;
						componentText_6.Parent = componentPageFooterBand_1 ;
						// Every component in this method gets both links: Page and Parent are set,
						// and the component is added to its band's Components. Here both footer
						// texts join the page footer in a single AddRange.
						componentPageFooterBand_1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
								componentText_5 ,
								componentText_6}) ;
						// The title band starts at y 0.4 with a provisional height of 2.8. After
						// the filter loop its height is reset to Top + 0.8, so it grows with the
						// number of filter rows.
						Stimulsoft.Report.Components.StiReportTitleBand componentReportTitleBand_1 = new Stimulsoft.Report.Components.StiReportTitleBand() ;
						componentReportTitleBand_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0.4 ,19 ,2.8) ;
						componentReportTitleBand_1.Name = "ReportTitleBand1" ;
						componentReportTitleBand_1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						componentReportTitleBand_1 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentReportTitleBand_1 .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
						componentReportTitleBand_1.Components.Clear() ;
						Stimulsoft.Report.Components.StiText componentText_9 = new Stimulsoft.Report.Components.StiText() ;
						// The title text spans x 5 to 13 at y 1.8, below the line at y 1.4. It has
						// no right-to-left variant, so it keeps this rectangle in both directions.
						componentText_9.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(5 ,1.8 ,8 ,0.8) ;
						componentText_9 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center ;
						componentText_9 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
						componentText_9.Name = "txtTitle" ;
						componentText_9.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						// The title shows DisplayName as literal text. ReportTitle was refreshed
						// from DisplayName at the top of this block.
						componentText_9 .Text = ReportTitle ;
						componentText_9 .Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn ;
						componentText_9 .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center ;
						componentText_9 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentText_9 .Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush() ;
						componentText_9 .Font = new Font("Times New Roman" ,18 ,FontStyle.Bold ,GraphicsUnit.Point ,((byte)(0))) ;
						componentText_9 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
						componentText_9 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.SaddleBrown) ;
						componentText_9 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
						componentText_9 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,false ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
						componentReportTitleBand_1.Components.Add(componentText_9) ;
						// The logo image is 3 by 1.6. Left to right it sits at the band's left
						// edge; right to left it sits at x 16, so 16 + 3 = 19 puts it against the
						// right edge.
						Stimulsoft.Report.Components.StiImage componentImage_1 = new Stimulsoft.Report.Components.StiImage() ;
						componentImage_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0.4 ,3 ,1.6) ;
						// The logo file is set only when the executor is neither of the two
						// solution-generation values, and then it points at logo.gif directly
						// under SysDic.Path. Under solution generation the tabular image gets no
						// file. The card layout below sets a file in both cases.
						if(SysDic.Executor != "Vs2005SolutionGeneration" && SysDic.Executor != "Vs2003SolutionGeneration")
						{
							componentImage_1 .File = SysDic.Path + "\\logo.gif";
						}
						componentImage_1.Name = "Image1" ;
						componentImage_1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						componentImage_1 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentImage_1 .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
						componentReportTitleBand_1.Components.Add(componentImage_1) ;
						Stimulsoft.Report.Components.StiText componentText_10 = new Stimulsoft.Report.Components.StiText() ;
						componentText_10.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(12.2 ,0.4 ,6.8 ,0.8) ;
						componentText_10 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center ;
						componentText_10 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
						componentText_10.Name = "txtCompany" ;
						componentText_10.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						// The large caption is fixed text rather than an expression. It sits at
						// the top right left to right, or at x 0.2 right to left.
						componentText_10 .Text = "Dalroren" ;
						componentText_10 .Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn ;
						componentText_10 .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center ;
						componentText_10 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentText_10 .Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush() ;
						componentText_10 .Font = new Font("Times New Roman" ,26.25f ,FontStyle.Bold ,GraphicsUnit.Point ,((byte)(0))) ;
						componentText_10 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
						componentText_10 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.SaddleBrown) ;
						componentText_10 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
						componentText_10 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,false ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
						componentReportTitleBand_1.Components.Add(componentText_10) ;
						// The line under the caption starts where the logo column ends: x 3 to 19
						// left to right, or x 0 to 16 right to left. This leaves the 3-wide logo
						// column free in both directions.
						Stimulsoft.Report.Components.StiHorizontalLinePrimitive componentHorizontalLinePrimitive_4 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive() ;
						componentHorizontalLinePrimitive_4.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(3 ,1.4 ,16 ,0.0254) ;
						componentHorizontalLinePrimitive_4 .Color = Color.Peru ;
						componentHorizontalLinePrimitive_4.Name = "HorizontalLine1" ;
						componentHorizontalLinePrimitive_4.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						componentHorizontalLinePrimitive_4 .Size = 6 ;
						componentHorizontalLinePrimitive_4.Page = page_v ;
						componentHorizontalLinePrimitive_4.Parent = componentReportTitleBand_1 ;
						componentReportTitleBand_1.Components.Add(componentHorizontalLinePrimitive_4) ;
						// Mirrors the line, the caption and the logo. In right-to-left mode the
						// caption moves to x 0.2, so its 6.8 width ends at 7.0.
						if( SystemDictionary.Internationalization.RightToLeft == 1)
						{
							componentHorizontalLinePrimitive_4.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,1.4 ,16 ,0.0254) ;
							componentText_10.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0.2 ,0.4 ,6.8 ,0.8) ;
							componentImage_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(16 ,0.4 ,3 ,1.6) ;
						}
						else
						{
							componentHorizontalLinePrimitive_4.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(3 ,1.4 ,16 ,0.0254) ;
							componentText_10.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(12.2 ,0.4 ,6.8 ,0.8) ;
							componentImage_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0.4 ,3 ,1.6) ;
						}

						// The footer and title bands are put on the page first. The group header,
						// header, data, group footer and report footer bands are added later, in
						// that order, as each is built.
						page_v.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
								componentPageFooterBand_1,
								componentReportTitleBand_1}) ;
						// Left and Top are the cursor for filter label/value pairs inside the
						// title band, starting below the logo area at y 3.2. Left to right, the
						// first label sits at x 0.5; right to left it sits at 14.2, so its 4.5
						// width ends at 18.7.
						double Left = 0.5 ;

						double Top = 3.2 ;
						if( SystemDictionary.Internationalization.RightToLeft == 1)
						{
							Left = 14.2 ;
						}

						// Each filter adds an empty report variable named by its Parameter, plus a
						// label/value pair in the title band, two pairs per row. Left to right,
						// pair one puts its label at 0.5 and its value at 5.0, then the cursor
						// moves to 9.8 for pair two, whose value lands at 14.3. With no filters
						// the loop is skipped, and Top stays 3.2.
						for(b=0; b < SysDic.Reports[i].Filters.Count; b++)
						{
							// The variable is named by Parameter and has an empty default. The
							// value text below shows it through the expression {Parameter}, so
							// both places must use the same name.
							report.Dictionary.Variables.Add(SysDic.Reports[i].Filters[b].Parameter, "");

							Stimulsoft.Report.Components.StiText componentText_7 = new Stimulsoft.Report.Components.StiText() ;
							componentText_7.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(Left ,Top ,4.5 ,0.6) ;
							if( SystemDictionary.Internationalization.RightToLeft == 1)
							{
								componentText_7 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
							}
							else
							{
								componentText_7 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right ;
							}

							componentText_7 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
							// Text names carry the filter index b, giving each pair distinct names
							// within the report: txtParam0 and txtValue0, then txtParam1 and
							// txtValue1, and so on.
							componentText_7.Name = "txtParam" + b ;
							componentText_7.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
							componentText_7 .Text = SysDic.Reports[i].Filters[b].DisplayName ;
							componentText_7 .Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn ;
							componentText_7 .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center ;
							componentText_7 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
							componentText_7 .Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush() ;
							componentText_7 .Font = new Font("Tahoma" ,12 ,FontStyle.Bold ,GraphicsUnit.Point ,((byte)(0))) ;
							componentText_7 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
							componentText_7 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.SaddleBrown) ;
							componentText_7 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
							componentText_7 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,true ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
							componentText_7 .Page = page_v ;
							componentText_7 .Parent = componentReportTitleBand_1 ;
							componentReportTitleBand_1.Components.Add(componentText_7) ;
							// The cursor moves 4.5, the width of one text, from label to value, so
							// the value starts exactly where the label ends.
							if( SystemDictionary.Internationalization.RightToLeft == 1)
							{
								Left = Left - 4.5 ;
							}
							else
							{
								Left = Left + 4.5 ;
							}

							Stimulsoft.Report.Components.StiText componentText_8 = new Stimulsoft.Report.Components.StiText() ;
							componentText_8.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(Left ,Top ,4.5 ,0.6) ;
							if( SystemDictionary.Internationalization.RightToLeft == 1)
							{
								componentText_8 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right ;
							}
							else
							{
								componentText_8 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
							}

							componentText_8 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
							componentText_8.Name = "txtValue" + b ;
							componentText_8.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
							componentText_8 .Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn ;
							componentText_8 .Text = "{" + SysDic.Reports[i].Filters[b].Parameter + "}" ;
							componentText_8 .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center ;
							componentText_8 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
							componentText_8 .Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush() ;
							componentText_8 .Font = new Font("Tahoma" ,12 ,FontStyle.Regular ,GraphicsUnit.Point ,((byte)(0))) ;
							componentText_8 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
							componentText_8 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black) ;
							componentText_8 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
							componentText_8 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,true ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
							componentText_8 .Page = page_v ;
							componentText_8 .Parent = componentReportTitleBand_1 ;
							componentReportTitleBand_1.Components.Add(componentText_8) ;
							// A row closes after every second pair, unless that pair belongs to
							// the last filter. With three filters, pairs b=0 and b=1 fill the row
							// at y 3.2, Top becomes 4.0 and pair b=2 starts a new row at 0.5.
							// Being last, b=2 only moves Left by 4.8, so Top stays at 4.0. With
							// exactly two filters the second pair is the last, so Top stays 3.2.
							if( (b+1) % 2 == 0 && b != SysDic.Reports[i].Filters.Count-1)
							{
								Top = Top + 0.8 ;
								if( SystemDictionary.Internationalization.RightToLeft == 1)
								{
									Left = 14.2 ;
								}
								else
								{
									Left = 0.5 ;
								}

							} 
							else
							{
								if( SystemDictionary.Internationalization.RightToLeft == 1)
								{
									// Between pairs in the same row the cursor skips 4.8, which
									// leaves a 0.3 gap after the 4.5-wide value.
									Left = Left - 4.8 ;
								}
								else
								{
									Left = Left + 4.8 ;
								}

							}

						}

						// The final title band height is Top + 0.8, one row below the last filter
						// row. Three filters leave Top at 4.0, which gives 4.8; with no filters
						// the height is 3.2 + 0.8 = 4.0.
						componentReportTitleBand_1 .ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0.4 ,19 ,Top + 0.8) ;
						componentReportTitleBand_1.Page = page_v ;
						componentReportTitleBand_1.Parent = page_v ;
						componentText_9.Page = page_v ;
						componentText_9.Parent = componentReportTitleBand_1 ;
						componentImage_1.Page = page_v ;
						componentImage_1.Parent = componentReportTitleBand_1 ;
						componentText_10.Page = page_v ;
						componentText_10.Parent = componentReportTitleBand_1 ;
						ReportTitle = SysDic.Reports[i].DisplayName ;
						// The group header band is created for every tabular report, but it is
						// added to the page only when a qualifying column is found in the loop
						// below.
						Stimulsoft.Report.Components.StiGroupHeaderBand componentGroupHeaderBandForGroup = new Stimulsoft.Report.Components.StiGroupHeaderBand() ;
						// Only the first column that is group-by, visible and has Formula "None"
						// defines the grouping. The !IsBlock test stops later matches, so the band
						// gets one condition and is added to the page once. Later group-by columns
						// still appear as caption/value pairs in the next loop.
						for(b=0;b<SysDic.Reports[i].Columns.Count;b++)
						{
							if(SysDic.Reports[i].Columns[b].GroupBy && !IsBlock && SysDic.Reports[i].Columns[b].Visible == true && SysDic.Reports[i].Columns[b].Formula == "None")
							{
								ReportTitle = SysDic.Reports[i].DisplayName;
								IsBlock = true;
								componentGroupHeaderBandForGroup.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0 ,19 ,0.99) ;
								// The condition {ReportName.ColumnName} uses the same expression
								// form as the data cells, so a new group starts whenever that
								// column's value changes from row to row. For example, report
								// Orders and column Region give {Orders.Region}.
								componentGroupHeaderBandForGroup .Condition = new Stimulsoft.Report.Components.StiGroupConditionExpression("{" + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[b].Name + "}") ;
								componentGroupHeaderBandForGroup.Name = "GroupHeaderBand" ;
								componentGroupHeaderBandForGroup .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
								componentGroupHeaderBandForGroup .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
								// With IsBreak set, each group starts on a new page.
								if(SysDic.Reports[i].IsBreak )
								{
									componentGroupHeaderBandForGroup.NewPageBefore = true ;
								}

								componentGroupHeaderBandForGroup.Page = page_v ;
								componentGroupHeaderBandForGroup.Parent = page_v ;
								page_v.Components.Add(componentGroupHeaderBandForGroup) ;
							}
						}
						// GrpC counts the group fields placed so far. LeftGrp and TopGrp are the
						// cursor inside the group header, starting at y 0 and at x 0 left to
						// right, or x 14.2 right to left.
						int GrpC = 0 ;
						double LeftGrp = 0 ;
						double TopGrp = 0 ;
						if( SystemDictionary.Internationalization.RightToLeft == 1)
						{
							LeftGrp = 14.2 ;
						}

						// Every visible, non-formula group-by column gets a caption/value pair in
						// the group header, two pairs per row. Left to right, the first caption
						// sits at 0 and its value at 4.5; the next caption sits at 9.7 and its
						// value at 14.2. After the second pair, TopGrp grows by 1.2 and LeftGrp
						// returns to 0.
						for(b=0;b<SysDic.Reports[i].Columns.Count;b++)
						{
							if(SysDic.Reports[i].Columns[b].GroupBy && SysDic.Reports[i].Columns[b].Visible == true && SysDic.Reports[i].Columns[b].Formula == "None")
							{
								Stimulsoft.Report.Components.StiText componentText_GrpHeader = new Stimulsoft.Report.Components.StiText() ;
								componentText_GrpHeader.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(LeftGrp ,TopGrp ,4.5 ,0.99) ;
								// The txtGrp and GrpValue names carry the column index b rather
								// than a running count, so they stay unique per column.
								componentText_GrpHeader.Name = "txtGrp" + b ;
								if( SystemDictionary.Internationalization.RightToLeft == 1)
								{
									componentText_GrpHeader .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
								}
								else
								{
									componentText_GrpHeader .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right ;
								}

								componentText_GrpHeader .Text = SysDic.Reports[i].Columns[b].DisplayName ;
								componentText_GrpHeader .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Bottom ;
								componentText_GrpHeader .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center ;
								componentText_GrpHeader .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
								componentText_GrpHeader .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
								componentText_GrpHeader .Font = new Font("Arial" ,12 ,FontStyle.Bold) ;
								componentText_GrpHeader .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
								componentText_GrpHeader .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.SaddleBrown) ;
								componentText_GrpHeader .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,false ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
								componentText_GrpHeader.Page = page_v ;
								componentText_GrpHeader.Parent = componentGroupHeaderBandForGroup ;
								componentGroupHeaderBandForGroup.Components.Add(componentText_GrpHeader) ;
								if( SystemDictionary.Internationalization.RightToLeft == 1)
								{
									LeftGrp = LeftGrp - 4.5 ;
								}
								else
								{
									LeftGrp = LeftGrp + 4.5 ;
								}

								Stimulsoft.Report.Components.StiText componentText_GrpValue = new Stimulsoft.Report.Components.StiText() ;
								componentText_GrpValue.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(LeftGrp ,TopGrp ,4.5 ,0.99) ;
								componentText_GrpValue.Name = "GrpValue" + b ;
								if( SystemDictionary.Internationalization.RightToLeft == 1)
								{
									componentText_GrpValue .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right ;
								}
								else
								{
									componentText_GrpValue .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
								}

								// The value text prints the grouped column for the current group,
								// in the same {ReportName.ColumnName} form the data cells use.
								componentText_GrpValue .Text = "{" + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[b].Name + "}" ;
								componentText_GrpValue .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Bottom ;
								componentText_GrpValue .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
								componentText_GrpValue .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
								componentText_GrpValue .Font = new Font("Arial" ,12 ,FontStyle.Bold) ;
								componentText_GrpValue .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
								componentText_GrpValue .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.SaddleBrown) ;
								componentText_GrpValue .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,false ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
								componentText_GrpValue.Page = page_v ;
								componentText_GrpValue.Parent = componentGroupHeaderBandForGroup ;
								componentGroupHeaderBandForGroup.Components.Add(componentText_GrpValue) ;
								GrpC++ ;
								// The band height follows TopGrp only when a row of two pairs is
								// completed. With one group field the band keeps the 0.99 height
								// set when it was created. When grouping is active, the fixed 2.8
								// set where the caption bar is attached later replaces this
								// height.
								if( GrpC % 2 == 0)
								{
									TopGrp = TopGrp + 1.2 ;
									componentGroupHeaderBandForGroup .ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0 ,19 ,TopGrp) ;
									if( SystemDictionary.Internationalization.RightToLeft == 1)
									{
										LeftGrp = 14.2 ;
									}
									else
									{
										LeftGrp = 0 ;
									}

								} 
								else
								{
									if( SystemDictionary.Internationalization.RightToLeft == 1)
									{
										LeftGrp = LeftGrp - 5.2 ;
									}
									else
									{
										LeftGrp = LeftGrp + 5.2 ;
									}

								}

							}
						}

						ReportTitle = SysDic.Reports[i].DisplayName;
						// The data band repeats once per row of the data source named by the
						// report's Name. It is placed at TopGrp + 1.6: with two group fields
						// TopGrp is 1.2, so the band starts at y 2.8; without group fields it
						// starts at 1.6.
						Stimulsoft.Report.Components.StiDataBand componentDataBandForData = new Stimulsoft.Report.Components.StiDataBand() ;
						componentDataBandForData.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,TopGrp + 1.6 ,19 ,0.6) ;
						// The band has no relation name and no master component, so it reads its
						// data source on its own rather than as the detail of another band.
						componentDataBandForData.DataRelationName = "" ;
						componentDataBandForData.DataSourceName = SysDic.Reports[i].Name ;
						componentDataBandForData.Name = "DataBand1" ;
						// OddStyle names the "Odd" style that is created and added to
						// report.Styles near the end of this block. The two strings must match for
						// alternate rows to take that style.
						componentDataBandForData.OddStyle = "Odd" ;
						componentDataBandForData.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						componentDataBandForData .Sort = new string[] {
								} ;
						componentDataBandForData .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentDataBandForData .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
						componentDataBandForData.MasterComponent = null ;
						componentDataBandForData.Page = page_v ;
						componentDataBandForData.Parent = page_v ;
						componentDataBandForData.Components.Clear() ;
						ReportTitle = SysDic.Reports[i].DisplayName ;
						// The plain header band is always created, but it is filled and placed on
						// the page only when there is no grouping. With grouping, the caption bar
						// and column captions go into the group header instead.
						Stimulsoft.Report.Components.StiHeaderBand componentHeaderBand_1 = new Stimulsoft.Report.Components.StiHeaderBand() ;
						if(IsBlock == false)
						{
							ReportTitle = SysDic.Reports[i].DisplayName;
							// The header band sits at TopGrp + 1.2, just above the data band at
							// TopGrp + 1.6. PrintIfEmpty keeps the captions even when the data
							// source has no rows.
							componentHeaderBand_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,TopGrp + 1.2 ,19 ,0.8) ;
							componentHeaderBand_1.Name = "HeaderBand1" ;
							componentHeaderBand_1.PrintIfEmpty = true ;
							componentHeaderBand_1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
							componentHeaderBand_1 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
							componentHeaderBand_1 .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
							componentHeaderBand_1.Page = page_v ;
							componentHeaderBand_1.Parent = page_v ;
							page_v.Components.Add(componentHeaderBand_1) ;
						}

						ReportTitle = SysDic.Reports[i].DisplayName;
						// lblHeader is a full-width bar, 19 by 0.8, with a gradient from
						// BlanchedAlmond to Peru and white text, but no Text of its own. In the
						// plain header it shares the band's first 0.8 with the column captions; in
						// the group header it sits above them.
						Stimulsoft.Report.Components.StiText componentText_11 = new Stimulsoft.Report.Components.StiText() ;
						componentText_11.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0 ,19 ,0.8) ;
						componentText_11 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center ;
						componentText_11 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
						componentText_11.Name = "lblHeader" ;
						componentText_11.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						componentText_11 .Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn ;
						componentText_11 .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center ;
						componentText_11 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentText_11.Brush = new Stimulsoft.Base.Drawing.StiGradientBrush(Color.BlanchedAlmond, Color.Peru,-90);
						componentText_11 .Font = new Font("Tahoma" ,14 ,FontStyle.Bold) ;
						componentText_11 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
						componentText_11 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.White) ;
						componentText_11 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
						componentText_11 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,true ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
						componentText_11.Page = page_v ;
						// Without grouping, the bar keeps its creation rectangle at y 0 and joins
						// the plain header band.
						if(IsBlock == false)
						{
							componentText_11.Parent = componentHeaderBand_1 ;
							componentHeaderBand_1.Components.Add(componentText_11) ;
						} 
						else
						{
							// With grouping, the gradient caption bar drops to 1.2 below the group
							// value row, and the group band is set to a fixed height of 2.8 (1.2 +
							// 0.8, and 0.8 for the column captions below the bar). The lookup by
							// "GroupHeaderBand" depends on the name assigned when IsBlock was set.
							componentText_11.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,1.2 ,19 ,0.8) ;
							((Stimulsoft.Report.Components.StiGroupHeaderBand)page_v.Components["GroupHeaderBand"]).ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0 ,19 ,2.8) ;
							((Stimulsoft.Report.Components.StiGroupHeaderBand)page_v.Components["GroupHeaderBand"]).Components.Add(componentText_11) ;
							componentText_11.Parent = ((Stimulsoft.Report.Components.StiGroupHeaderBand)page_v.Components["GroupHeaderBand"]) ;

						}

						// Col is the x cursor for the column grid. Left to right it starts at 0
						// and moves right; right to left it starts at 19 and is decreased before
						// each column is placed. A right-to-left column therefore runs from the
						// new Col up to the old one.
						double Col = 0 ;
						if( SystemDictionary.Internationalization.RightToLeft == 1)
						{
							Col = 19;
						}

						// The first pass totals the Width of every plain column (visible, Formula
						// "None", not group-by) into W and counts those columns in ColCount. The
						// second pass uses the same filter, so ColCount is at least 1 whenever
						// 19/ColCount is evaluated.
						double ColCount = 0 ;
						W = 0 ;
						for(b=0;b<SysDic.Reports[i].Columns.Count;b++)
						{
							if(SysDic.Reports[i].Columns[b].Visible == true && SysDic.Reports[i].Columns[b].Formula == "None" && SysDic.Reports[i].Columns[b].GroupBy == false)
							{
								W = W + SysDic.Reports[i].Columns[b].Width ;
								ColCount++;
							}
						}

						// Each plain column produces a caption (txtHdr) and a data cell (txtCol).
						// The caption goes in the header or group header and the cell in the data
						// band, both with the same x and width, so they line up.
						for(b=0;b<SysDic.Reports[i].Columns.Count;b++)
						{
							if(SysDic.Reports[i].Columns[b].Visible == true && SysDic.Reports[i].Columns[b].Formula == "None" && SysDic.Reports[i].Columns[b].GroupBy == false)
							{
								Stimulsoft.Report.Components.StiText componentTextHeader_1 = new Stimulsoft.Report.Components.StiText() ;
								Stimulsoft.Report.Components.StiText componentTextHeader_0 = new Stimulsoft.Report.Components.StiText() ;
								// Alignment values "Center" and "Left" map directly. Any other
								// value, including an empty string, gives Right alignment. The
								// data cell below repeats the same mapping.
								if(SysDic.Reports[i].Columns[b].Alignment == "Center" )
								{
									componentTextHeader_0 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center ;
								}
								else
								{
									if(SysDic.Reports[i].Columns[b].Alignment == "Left" )
									{
										componentTextHeader_0 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
									} 
									else
									{
										componentTextHeader_0 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right ;
									}
								}

								componentTextHeader_0 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
								componentTextHeader_0.Name = "txtHdr" + b ;
								componentTextHeader_0 .Text = SysDic.Reports[i].Columns[b].DisplayName ;
								componentTextHeader_0.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
								componentTextHeader_0 .Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn ;
								componentTextHeader_0 .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center ;
								componentTextHeader_0 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
								componentTextHeader_0 .Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush() ;
								componentTextHeader_0 .Font = new Font("Tahoma" ,12 ,FontStyle.Bold ,GraphicsUnit.Point ,((byte)(0))) ;
								componentTextHeader_0 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
								componentTextHeader_0 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.SaddleBrown) ;
								componentTextHeader_0 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
								componentTextHeader_0 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,true ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
								componentTextHeader_0.Page = page_v ;
								if(IsBlock == false)
								{
									// Captions go to the same band that received the caption bar:
									// the plain header at y 0 without grouping, or the group
									// header with grouping.
									componentTextHeader_0.Parent = componentHeaderBand_1 ;
									componentHeaderBand_1.Components.Add(componentTextHeader_0) ;
								} 
								else
								{
									((Stimulsoft.Report.Components.StiGroupHeaderBand)page_v.Components["GroupHeaderBand"]).Components.Add(componentTextHeader_0) ;
									componentTextHeader_0.Parent = ((Stimulsoft.Report.Components.StiGroupHeaderBand)page_v.Components["GroupHeaderBand"]) ;

								}

								componentTextHeader_1.Page = page_v ;
								// CanGrow lets the data cell grow to fit longer content.
								// GrowToHeight, set below, stretches it to the band's height, so
								// the cells of one row end at the same height.
								componentTextHeader_1.CanGrow = true ;
								// When the total width W exceeds 19, every plain column gets the
								// same share, 19/ColCount, whatever its own Width. Widths 6, 6, 5
								// and 4 give W = 21 and ColCount 4, so each column is 4.75 wide at
								// x 0, 4.75, 9.5 and 14.25 (right to left: 14.25, 9.5, 4.75 and
								// 0). When W equals 19 exactly, the columns keep their own widths.
								if(W > 19)
								{
									if( SystemDictionary.Internationalization.RightToLeft == 1)
									{
										Col = Col - 19/ColCount ;
									}

									componentTextHeader_0 .ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(Col ,0 ,19/ColCount ,0.8) ;
									componentTextHeader_1 .ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(Col ,0 ,19/ColCount ,0.6) ;
									if( SystemDictionary.Internationalization.RightToLeft != 1)
									{
										Col = Col + 19/ColCount ;
									}

									// Top is changed after ClientRectangle is set, so with
									// grouping the caption sits at 2.0, below the gradient bar
									// (1.2 to 2.0) inside the group header.
									if(IsBlock == true)
									{
										componentTextHeader_0 .Top = componentTextHeader_0 .Top + 2.0 ;
									}

								} 
								else
								{
									// Columns that fit keep their own Width and are laid out side
									// by side. Left to right, widths 5, 4 and 3 put them at x 0, 5
									// and 9, leaving 7 of the 19 free on the right.
									if( SystemDictionary.Internationalization.RightToLeft == 1)
									{
										Col = Col - SysDic.Reports[i].Columns[b].Width ;
									}

									componentTextHeader_0 .ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(Col ,0 ,SysDic.Reports[i].Columns[b].Width ,0.8) ;
									componentTextHeader_1 .ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(Col ,0 ,SysDic.Reports[i].Columns[b].Width ,0.6) ;
									if( SystemDictionary.Internationalization.RightToLeft != 1)
									{
										Col = Col + SysDic.Reports[i].Columns[b].Width ;
									}

									if(IsBlock == true)
									{
										componentTextHeader_0 .Top = componentTextHeader_0 .Top + 2.0 ;
									}

								}

								if(SysDic.Reports[i].Columns[b].Alignment == "Center" )
								{
									componentTextHeader_1 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center ;
								}
								else
								{
									if(SysDic.Reports[i].Columns[b].Alignment == "Left" )
									{
										componentTextHeader_1 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
									} 
									else
									{
										componentTextHeader_1 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right ;
									}
								}

								componentTextHeader_1 .GrowToHeight = true ;
								componentTextHeader_1 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
								componentTextHeader_1.Name = "txtCol" + b ;
								componentTextHeader_1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
								// The expression {ReportName.ColumnName} reads the column from the
								// current row of the data band's source, which is the data source
								// named by the same report Name.
								componentTextHeader_1 .Text = "{" + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[b].Name + "}" ;
								componentTextHeader_1 .Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn ;
								componentTextHeader_1 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
								componentTextHeader_1 .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
								componentTextHeader_1 .Font = new Font("Tahoma" ,10) ;
								componentTextHeader_1 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
								componentTextHeader_1 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black) ;
								componentTextHeader_1 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
								componentTextHeader_1 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,false ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
								componentTextHeader_1.Parent = componentDataBandForData ;
								componentDataBandForData.Components.Add(componentTextHeader_1) ;
							}

						}

						// The data band is added after its cells are attached, and after the
						// header or group header is already on the page.
						page_v.Components.Add(componentDataBandForData) ;
						ReportTitle = SysDic.Reports[i].DisplayName;
						// The group footer is created for every tabular report, but it is added to
						// the page only when grouping is active.
						Stimulsoft.Report.Components.StiGroupFooterBand componentGroupFooterBandForGroup = new Stimulsoft.Report.Components.StiGroupFooterBand() ;
						if(IsBlock == true)
						{
							// This rectangle is provisional: after the aggregate loop, the height
							// is recomputed from TopG.
							componentGroupFooterBandForGroup.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,2.8 ,19 ,0.99) ;
							componentGroupFooterBandForGroup.Name = "GroupFooterBand" ;
							componentGroupFooterBandForGroup .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
							componentGroupFooterBandForGroup .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
							componentGroupFooterBandForGroup.Parent = page_v ;
							componentGroupFooterBandForGroup.Page = page_v ;
							componentHorizontalLinePrimitive_2.Parent = componentGroupFooterBandForGroup ;
							componentGroupFooterBandForGroup.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
									componentHorizontalLinePrimitive_2}) ;
							page_v.Components.Add(componentGroupFooterBandForGroup) ;
						}

						// The report footer has PrintOnAllPages and PrintIfEmpty set, so it prints
						// on every page and even when there are no rows. Its height is set from
						// TopF after the aggregate loop.
						Stimulsoft.Report.Components.StiFooterBand componentFooterBand_1 = new Stimulsoft.Report.Components.StiFooterBand() ;
						componentFooterBand_1.Name = "FooterBand1" ;
						componentFooterBand_1.PrintIfEmpty = true ;
						componentFooterBand_1.PrintOnAllPages = true ;
						componentFooterBand_1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						componentFooterBand_1 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentFooterBand_1 .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
						componentHorizontalLinePrimitive_3.Parent = componentFooterBand_1 ;
						componentFooterBand_1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
								componentHorizontalLinePrimitive_3}) ;
						componentFooterBand_1.Page = page_v ;
						componentFooterBand_1.Parent = page_v ;
						// Two independent cursors lay out aggregate label/value pairs: LeftF and
						// TopF, counted by Rows, for the report footer; LeftG and TopG, counted by
						// GrpColCount, for the group footer. Both start at y 0.2 and at x 0.5, or
						// x 14.2 right to left.
						double LeftF = 0.5 ;

						double TopF = 0.2 ;

						int Rows = 0 ;
						double LeftG = 0.5 ;

						double TopG = 0.2 ;
						if( SystemDictionary.Internationalization.RightToLeft == 1)
						{
							LeftG = 14.2 ;
							LeftF = 14.2 ;
						}

						int GrpColCount = 0 ;
						// Each visible column whose Formula is not "None" becomes an aggregate
						// pair. Its GroupBy flag selects the target: the group footer, which
						// aggregates per group, or the report footer, which aggregates over all
						// rows. Such columns are never part of the data grid above, which takes
						// only columns with Formula "None".
						for(b=0;b<SysDic.Reports[i].Columns.Count;b++)
						{
							if(SysDic.Reports[i].Columns[b].Visible == true && SysDic.Reports[i].Columns[b].Formula != "None")
							{
								Stimulsoft.Report.Components.StiText componentText_4 = new Stimulsoft.Report.Components.StiText() ;
								if(SysDic.Reports[i].Columns[b].GroupBy == true)
								{
									// The label uses the cursor of its target footer. That cursor
									// then moves 4.5, so the value lands right after the label.
									componentText_4.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(LeftG ,TopG ,4.5 ,0.6) ;
								} 
								else
								{
									componentText_4.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(LeftF ,TopF ,4.5 ,0.6) ;
								}

								if( SystemDictionary.Internationalization.RightToLeft == 1)
								{
									componentText_4 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
								}
								else
								{
									componentText_4 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right ;
								}

								componentText_4 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
								componentText_4.Name = "txtFLabel" + b ;
								componentText_4.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
								componentText_4 .Text = SysDic.Reports[i].Columns[b].DisplayName ;
								componentText_4 .Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn ;
								componentText_4 .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center ;
								componentText_4 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
								componentText_4 .Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush() ;
								componentText_4 .Font = new Font("Tahoma" ,12 ,FontStyle.Bold ,GraphicsUnit.Point ,((byte)(0))) ;
								componentText_4 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
								componentText_4 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.SaddleBrown) ;
								componentText_4 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
								componentText_4 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,true ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
								componentText_4.Page = page_v ;
								if(SysDic.Reports[i].Columns[b].GroupBy)
								{
									componentText_4.Parent = componentGroupFooterBandForGroup ;
									componentGroupFooterBandForGroup.Components.Add(componentText_4) ;
									if( SystemDictionary.Internationalization.RightToLeft == 1)
									{
										LeftG = LeftG - 4.5 ;
									}
									else
									{
										LeftG = LeftG + 4.5 ;
									}

								}
								else
								{
									componentText_4.Parent = componentFooterBand_1 ;
									componentFooterBand_1.Components.Add(componentText_4) ;
									if( SystemDictionary.Internationalization.RightToLeft == 1)
									{
										LeftF = LeftF - 4.5 ;
									}
									else
									{
										LeftF = LeftF + 4.5 ;
									}

								}

								Stimulsoft.Report.Components.StiText componentText_3 = new Stimulsoft.Report.Components.StiText() ;
								if(SysDic.Reports[i].Columns[b].GroupBy == true)
								{
									componentText_3.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(LeftG ,TopG ,4.5 ,0.6) ;
									// Inside the group footer, the aggregate runs over
									// GroupHeaderBand, the Name given to the group header, so it
									// covers only the current group's rows, and Avg is wrapped in
									// Math.Round. Column Total with Formula Sum on report Orders
									// gives {Sum(GroupHeaderBand,Orders.Total)}.
									if(SysDic.Reports[i].Columns[b].Formula == "Avg")
									{
										componentText_3 .Text = "{Math.Round(" + SysDic.Reports[i].Columns[b].Formula + "(GroupHeaderBand," + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[b].Name + "))}" ;
									}
									else
									{
										componentText_3 .Text = "{" + SysDic.Reports[i].Columns[b].Formula + "(GroupHeaderBand," + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[b].Name + ")}" ;
									}

								} 
								else
								{
									componentText_3.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(LeftF ,TopF ,4.5 ,0.6) ;
									// Outside groups, the aggregate runs over DataBand1, the data
									// band's Name, covering all rows. Formula is used verbatim as
									// the function name, so Avg on report Orders, column Total,
									// gives {Math.Round(Avg(DataBand1,Orders.Total))}.
									if(SysDic.Reports[i].Columns[b].Formula == "Avg")
									{
										componentText_3 .Text = "{Math.Round(" + SysDic.Reports[i].Columns[b].Formula + "(DataBand1," + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[b].Name + "))}" ;
									}
									else
									{
										componentText_3 .Text = "{" + SysDic.Reports[i].Columns[b].Formula + "(DataBand1," + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[b].Name + ")}" ;
									}

								}

								if( SystemDictionary.Internationalization.RightToLeft == 1)
								{
									componentText_3 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right ;
								}
								else
								{
									componentText_3 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
								}

								componentText_3 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
								componentText_3.Name = "txtFValue" + b ;
								componentText_3.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
								componentText_3 .Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn ;
								componentText_3 .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center ;
								componentText_3 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
								componentText_3 .Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush() ;
								componentText_3 .Font = new Font("Tahoma" ,12 ,FontStyle.Regular ,GraphicsUnit.Point ,((byte)(0))) ;
								componentText_3 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
								componentText_3 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black) ;
								componentText_3 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
								componentText_3 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,true ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
								componentText_3.Page = page_v ;
								if(SysDic.Reports[i].Columns[b].GroupBy == true)
								{
									componentText_3.Parent = componentGroupFooterBandForGroup ;
									componentGroupFooterBandForGroup.Components.Add(componentText_3) ;
									// Each footer holds two pairs per row. After the second group
									// aggregate, TopG grows by 1.2 and LeftG returns to the row
									// start; otherwise the cursor skips 4.8, so the second label
									// sits at 0.5 + 4.5 + 4.8 = 9.8 left to right.
									GrpColCount++;
									if(GrpColCount % 2 == 0 )
									{
										TopG = TopG + 1.2 ;
										if( SystemDictionary.Internationalization.RightToLeft == 1)
										{
											LeftG = 14.2 ;
										}
										else
										{
											LeftG = 0.5 ;
										}

									} 
									else
									{
										if( SystemDictionary.Internationalization.RightToLeft == 1)
										{
											LeftG = LeftG - 4.8 ;
										}
										else
										{
											LeftG = LeftG + 4.8 ;
										}

									}

								}
								else
								{
									componentText_3.Parent = componentFooterBand_1 ;
									componentFooterBand_1.Components.Add(componentText_3) ;
									// The report footer uses the same pairing, counted by Rows.
									// Two aggregates put labels at 0.5 and 9.8 and values at 5.0
									// and 14.3, after which TopF becomes 1.4.
									Rows++;
									if(Rows % 2 == 0 )
									{
										TopF = TopF + 1.2 ;
										if( SystemDictionary.Internationalization.RightToLeft == 1)
										{
											LeftF = 14.2 ;
										}
										else
										{
											LeftF = 0.5 ;
										}

									} 
									else
									{
										if( SystemDictionary.Internationalization.RightToLeft == 1)
										{
											LeftF = LeftF - 4.8 ;
										}
										else
										{
											LeftF = LeftF + 4.8 ;
										}

									}

								}

							}

						}

						// Each footer's final height is its y cursor plus 0.8. Two report-footer
						// aggregates leave TopF at 1.4, so that footer is 2.2 high. With no
						// aggregates TopF stays 0.2, so the footer is 1.0 high and holds only its
						// top rule.
						componentGroupFooterBandForGroup.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0.4 ,19 ,TopG + 0.8) ;
						componentFooterBand_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0.4 ,19 ,TopF + 0.8) ;
						// The report footer is the last band added to the page.
						page_v.Components.Add(componentFooterBand_1) ;
						page_v .ExcelSheetValue = null ;
						// Margins of 1 on each side leave the 19-wide content area that every
						// rectangle above is sized for.
						page_v .Margins = new Stimulsoft.Report.Components.StiMargins(1 ,1 ,1 ,1) ;
						page_v .ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit() ;
						Stimulsoft.Report.Print.StiPrinterSettings componentprinterSettings_1 = new Stimulsoft.Report.Print.StiPrinterSettings() ;
						// This is the style named by the data band's OddStyle. It gives alternate
						// rows a PapayaWhip fill and 8-point Tahoma.
						Stimulsoft.Report.StiStyle styleOdd = new Stimulsoft.Report.StiStyle() ;
						styleOdd .Name = "Odd" ;
						styleOdd .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						styleOdd .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.PapayaWhip) ;
						styleOdd .Font = new Font("Tahoma" ,8) ;
						styleOdd .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black) ;
						report.PrinterSettings = componentprinterSettings_1 ;
						page_v.Page = page_v ;
						// Replacing the report's pages with page_v discards the default page read
						// at the start, so the saved template holds one page.
						report.Pages.Clear() ;
						report.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
								page_v}) ;
						// Styles are cleared before the Odd style is added, so the report carries
						// that single style.
						report.Styles.Clear() ;
						report.Styles.AddRange(new Stimulsoft.Report.StiStyle[] {
								styleOdd}) ;
						// Under either solution-generation executor, the file goes to
						// Path\ProjectName\ProjectName\bin\Debug\<Name>.mrt; with any other
						// executor it goes to Path\<Name>.mrt. The card layout uses the same two
						// folders with a _Card suffix.
						if(SysDic.Executor == "Vs2005SolutionGeneration" || SysDic.Executor == "Vs2003SolutionGeneration")
						{
							report .Save(SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug\\" + SysDic.Reports[i].Name + ".mrt");
						}
						else
						{
							report .Save(SysDic.Path + "\\" + SysDic.Reports[i].Name + ".mrt") ;
						}

					}

					// Card layout, independent of the tabular one. It shares the page, footer and
					// title setup, then adds a group header that holds every visible group-by
					// column as a label with a text or image value, plus an empty data band. The
					// _Card suffix on the file name keeps it from overwriting the tabular file of
					// the same report.
					if(SysDic.Reports[i].IsCard)
					{
						ReportTitle = SysDic.Reports[i].DisplayName;					

						Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport() ;
						Stimulsoft.Report.Components.StiPage page = report .Pages[0] ;
						report .NeedsCompiling = false ;
						report .ReferencedAssemblies = new string[] {
								"System.Dll",
								"System.Drawing.Dll",
								"System.Windows.Forms.Dll",
								"System.Data.Dll",
								"System.Xml.Dll",
								"Stimulsoft.Base.Dll",
								"Stimulsoft.Controls.Dll",
								"Stimulsoft.Report.Dll"} ;
						// Card alias and name use DisplayName, through ReportTitle, whereas the
						// tabular layout uses the report's Name here.
						report .ReportAlias = ReportTitle ;
						report .ReportName = ReportTitle ;
						report .ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters ;
						report .ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp ;
						// As in the tabular block, the default page is replaced by a fresh
						// StiPage, and before saving the report's pages are cleared and set to
						// this one.
						page = new Stimulsoft.Report.Components.StiPage() ;
						page .Name = "Page1" ;
						page .PageHeight = 29.7 ;
						page .PageWidth = 21 ;
						page .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,2 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						page .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
						Stimulsoft.Report.Components.StiPageFooterBand componentPageFooterBand_0 = new Stimulsoft.Report.Components.StiPageFooterBand() ;
						componentPageFooterBand_0.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,26.9 ,19 ,0.8) ;
						componentPageFooterBand_0.Name = "PageFooterBand1" ;
						componentPageFooterBand_0.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						componentPageFooterBand_0 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentPageFooterBand_0 .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
						Stimulsoft.Report.Components.StiText componentText_14 = new Stimulsoft.Report.Components.StiText() ;
						componentText_14.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0 ,5.2 ,0.8) ;
						componentText_14 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
						componentText_14.Name = "txtDate" ;
						componentText_14.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						componentText_14 .Text = "Dalroren - {Today}" ;
						componentText_14 .Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn ;
						componentText_14 .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center ;
						componentText_14 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentText_14 .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
						componentText_14 .Font = new Font("Tahoma" ,14 ,FontStyle.Bold) ;
						componentText_14 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
						componentText_14 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.SaddleBrown) ;
						componentText_14 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
						componentText_14 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,false ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
						Stimulsoft.Report.Components.StiText componentText_15 = new Stimulsoft.Report.Components.StiText() ;
						componentText_15.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(6.8 ,0 ,12.2 ,0.8) ;
						componentText_15 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right ;
						componentText_15 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
						componentText_15.Name = "txtPage" ;
						componentText_15.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						componentText_15 .Text = "{PageNofM}" ;
						componentText_15 .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center ;
						componentText_15 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentText_15 .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
						componentText_15 .Font = new Font("Tahoma" ,14 ,FontStyle.Bold) ;
						componentText_15 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
						componentText_15 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.SaddleBrown) ;
						componentText_15 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
						componentText_15 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,false ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
						Stimulsoft.Report.Components.StiText componentText_17 = new Stimulsoft.Report.Components.StiText() ;
						componentText_17.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0 ,19 ,0.2) ;
						componentText_17.CanGrow = true ;
						componentText_17.GrowToHeight = true ;
						componentText_17 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
						componentText_17.Name = "txtBase" ;
						componentText_17.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						componentText_17 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentText_17 .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Peru) ;
						componentText_17 .Font = new Font("Tahoma" ,10) ;
						componentText_17 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
						componentText_17 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black) ;
						componentText_17 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
						componentText_17 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,false ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
						componentPageFooterBand_0.Page = page ;
						componentPageFooterBand_0.Parent = page ;
						componentText_14.Page = page ;
						componentText_14.Parent = componentPageFooterBand_0 ;
						componentText_15.Page = page ;
						componentText_15.Parent = componentPageFooterBand_0 ;
						componentText_17.Page = page ;
						// Same footer mirroring as the tabular layout: the date ends at 19 and the
						// page number starts at 0 in right-to-left mode.
						if( SystemDictionary.Internationalization.RightToLeft == 1)
						{
							componentText_14.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(14.2 ,0 ,4.8 ,0.8) ;
							componentText_15 .ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0 ,3.6 ,0.8) ;
							componentText_15 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
							componentText_14 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
						}
						else
						{
							componentText_14.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0 ,5.2 ,0.8) ;
							componentText_15.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(15.4 ,0 ,3.6 ,0.8) ;
						}

						// The card title band keeps a fixed height of 2.8. Unlike the tabular
						// title band, it holds no filter pairs and is not resized.
						Stimulsoft.Report.Components.StiReportTitleBand componentReportTitleBand_0 = new Stimulsoft.Report.Components.StiReportTitleBand() ;
						componentReportTitleBand_0.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0.4 ,19 ,2.8) ;
						componentReportTitleBand_0.Name = "ReportTitleBand1" ;
						componentReportTitleBand_0.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						componentReportTitleBand_0 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentReportTitleBand_0 .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
						componentReportTitleBand_0.Components.Clear() ;
						Stimulsoft.Report.Components.StiText componentText_18 = new Stimulsoft.Report.Components.StiText() ;
						componentText_18.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(5 ,1.8 ,8 ,0.8) ;
						componentText_18 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center ;
						componentText_18 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
						componentText_18.Name = "txtTitle" ;
						componentText_18.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						componentText_18 .Text = ReportTitle ;
						componentText_18 .Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn ;
						componentText_18 .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center ;
						componentText_18 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentText_18 .Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush() ;
						componentText_18 .Font = new Font("Times New Roman" ,18 ,FontStyle.Bold ,GraphicsUnit.Point ,((byte)(0))) ;
						componentText_18 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
						componentText_18 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.SaddleBrown) ;
						componentText_18 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
						componentText_18 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,false ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
						componentReportTitleBand_0.Components.Add(componentText_18) ;
						Stimulsoft.Report.Components.StiImage componentImage_0 = new Stimulsoft.Report.Components.StiImage() ;
						componentImage_0.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0.4 ,3 ,1.6) ;
						// Unlike the tabular layout, the card sets the logo file in both cases.
						// Under solution generation it points into the generated project's
						// bin\Debug folder, the same folder the card file is saved to.
						if(SysDic.Executor == "Vs2005SolutionGeneration" || SysDic.Executor == "Vs2003SolutionGeneration")
						{
							componentImage_0 .File = SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug\\logo.gif" ;
						}
						else
						{
							componentImage_0 .File = SysDic.Path + "\\logo.gif" ;
						}

						componentImage_0.Name = "Image1" ;
						componentImage_0.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						componentImage_0 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentImage_0 .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
						componentReportTitleBand_0.Components.Add(componentImage_0) ;
						Stimulsoft.Report.Components.StiText componentText_19 = new Stimulsoft.Report.Components.StiText() ;
						componentText_19.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(12.2 ,0.4 ,6.8 ,0.8) ;
						componentText_19 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center ;
						componentText_19 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
						componentText_19.Name = "txtCompany" ;
						componentText_19.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						componentText_19 .Text = "Dalroren" ;
						componentText_19 .Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn ;
						componentText_19 .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center ;
						componentText_19 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentText_19 .Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush() ;
						componentText_19 .Font = new Font("Times New Roman" ,26.25f ,FontStyle.Bold ,GraphicsUnit.Point ,((byte)(0))) ;
						componentText_19 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
						componentText_19 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.SaddleBrown) ;
						componentText_19 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
						componentText_19 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,false ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
						componentReportTitleBand_0.Components.Add(componentText_19) ;
						Stimulsoft.Report.Components.StiHorizontalLinePrimitive componentHorizontalLinePrimitive_1 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive() ;
						componentHorizontalLinePrimitive_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(3 ,1.4 ,16 ,0.0254) ;
						componentHorizontalLinePrimitive_1 .Color = Color.Peru ;
						componentHorizontalLinePrimitive_1.Name = "HorizontalLine1" ;
						componentHorizontalLinePrimitive_1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						componentHorizontalLinePrimitive_1 .Size = 6 ;
						componentHorizontalLinePrimitive_1.Page = page ;
						componentHorizontalLinePrimitive_1.Parent = componentReportTitleBand_0 ;
						if( SystemDictionary.Internationalization.RightToLeft == 1)
						{
							componentHorizontalLinePrimitive_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,1.4 ,16 ,0.0254) ;
							componentText_19.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0.2 ,0.4 ,6.8 ,0.8) ;
							componentImage_0.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(16 ,0.4 ,3 ,1.6) ;
						}
						else
						{
							componentHorizontalLinePrimitive_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(3 ,1.4 ,16 ,0.0254) ;
							componentText_19.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(12.2 ,0.4 ,6.8 ,0.8) ;
							componentImage_0.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0.4 ,3 ,1.6) ;
						}

						// Only the line is added here. The title text, the image and the caption
						// were added to the band as each was created.
						componentReportTitleBand_0.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
								componentHorizontalLinePrimitive_1}) ;
						// Card cursor: Left is the x position, Left_End the y of the current row,
						// Top the height of the current field, L the number of fields placed, and
						// RowH the tallest height in the current row. Top starts at 1, so a first
						// field whose type is neither String nor Image is 1 high.
						double Left = 0.5 ;

						double Left_End = 0 ;

						double Top = 1 ;

						int L = 0 ;
						double RowH = 0 ;
						// IsBlock is reset again so the card's grouping search starts fresh, even
						// if the tabular block set it for this report.
						IsBlock = false;
						if( SystemDictionary.Internationalization.RightToLeft == 1)
						{
							Left = 14.2 ;
						}

						Stimulsoft.Report.Components.StiGroupHeaderBand componentGroupHeaderBandForGroup_1 = new Stimulsoft.Report.Components.StiGroupHeaderBand() ;
						// As in the tabular layout, only the first visible, non-formula group-by
						// column sets the group condition and adds the band to the page.
						for(b=0;b<SysDic.Reports[i].Columns.Count;b++)
						{
							if(SysDic.Reports[i].Columns[b].GroupBy && !IsBlock && SysDic.Reports[i].Columns[b].Visible == true && SysDic.Reports[i].Columns[b].Formula == "None")
							{
								IsBlock = true;
								componentGroupHeaderBandForGroup_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0 ,19 ,0.99) ;
								componentGroupHeaderBandForGroup_1 .Condition = new Stimulsoft.Report.Components.StiGroupConditionExpression("{" + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[b].Name + "}") ;
								componentGroupHeaderBandForGroup_1.Name = "GroupHeaderBand" ;
								componentGroupHeaderBandForGroup_1 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
								componentGroupHeaderBandForGroup_1 .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
								if(SysDic.Reports[i].IsBreak )
								{
									componentGroupHeaderBandForGroup_1.NewPageBefore = true ;
								}

								// The band is added to the page here, but the page's collection is
								// cleared and refilled before saving.
								componentGroupHeaderBandForGroup_1.Page = page ;
								componentGroupHeaderBandForGroup_1.Parent = page ;
								page.Components.Add(componentGroupHeaderBandForGroup_1) ;
							}
						}

						// Unlike the condition search, this loop takes every visible, non-formula
						// group-by column, so all of them appear as fields on the card.
						for(b=0;b<SysDic.Reports[i].Columns.Count;b++)
						{
							if(SysDic.Reports[i].Columns[b].Visible == true && SysDic.Reports[i].Columns[b].GroupBy && SysDic.Reports[i].Columns[b].Formula == "None")
							{
								// The column name is expected to have at least three
								// underscore-separated parts. Part 1 is matched to an entity name
								// and part 2 to a field name. A shorter name matches no entity.
								HoldArray = SysDic.Reports[i].Columns[b].Name.ToString().Split(Separator);
								// The lookup scans every entity and every field without stopping
								// early, so when several fields match, the last one found sets
								// Type and Size. Type and Size are assigned only on a match.
								for(a=0;a<SysDic.BizEntities.Count;a++)
								{
									if(HoldArray.Length > 2 && SysDic.BizEntities[a].Name == HoldArray[1])
									{
										for(c=0; c < SysDic.BizEntities[a].Fields.Count; c++)
										{
											if(SysDic.BizEntities[a].Fields[c].Name == HoldArray[2])
											{
												Type = SysDic.BizEntities[a].Fields[c].DataType;
												Size = SysDic.BizEntities[a].Fields[c].Size;
											}
										}
									}
								}

								Stimulsoft.Report.Components.StiText componentText_GrpHeader_1 = new Stimulsoft.Report.Components.StiText() ;
								if(Type == "String")
								{
									// Size is divided by 20.0 so the height keeps its fraction.
									// For example, Size 50 gives a height of 2.5, and Size 10
									// gives 0.5.
									Top = Size/20.0;
								}

								// Image fields are 1.6 high, matching the image component created
								// for them below.
								if(Type == "Image")
								{
									Top = 1.6;
								}

								// The label sits at (Left, Left_End) with the field's height and
								// top alignment, so a tall String field gets an equally tall
								// label.
								componentText_GrpHeader_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(Left ,Left_End ,4.5 ,Top) ;
								if( SystemDictionary.Internationalization.RightToLeft == 1)
								{
									componentText_GrpHeader_1 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
								}
								else
								{
									componentText_GrpHeader_1 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right ;
								}

								componentText_GrpHeader_1 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
								componentText_GrpHeader_1.Name = "txtParam" + b ;
								componentText_GrpHeader_1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
								componentText_GrpHeader_1 .Text = SysDic.Reports[i].Columns[b].DisplayName ;
								componentText_GrpHeader_1 .Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn ;
								componentText_GrpHeader_1 .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top ;
								componentText_GrpHeader_1 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
								componentText_GrpHeader_1 .Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush() ;
								componentText_GrpHeader_1 .Font = new Font("Tahoma" ,12 ,FontStyle.Bold ,GraphicsUnit.Point ,((byte)(0))) ;
								componentText_GrpHeader_1 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
								componentText_GrpHeader_1 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.SaddleBrown) ;
								componentText_GrpHeader_1 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
								componentText_GrpHeader_1 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,true ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
								componentText_GrpHeader_1.Page = page ;
								componentText_GrpHeader_1.Parent = componentGroupHeaderBandForGroup_1 ;
								componentGroupHeaderBandForGroup_1.Components.Add(componentText_GrpHeader_1) ;
								if( SystemDictionary.Internationalization.RightToLeft == 1)
								{
									Left = Left - 4.5 ;
								}
								else
								{
									Left = Left + 4.5 ;
								}

								// An Image field gets an image component bound to the column
								// instead of a value text. Either way, the value sits at the
								// cursor after the 4.5 move, so it starts where the label ends.
								if(Type == "Image")
								{
									Stimulsoft.Report.Components.StiImage componentImage_GrpHeader_1 = new Stimulsoft.Report.Components.StiImage() ;
									// The image is fixed at 4.5 by 1.6, the same height Top was
									// given for Image fields.
									componentImage_GrpHeader_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(Left ,Left_End ,4.5 ,1.6) ;
									// The image is bound with the report name prefix that text
									// values use.
									componentImage_GrpHeader_1.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{" + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[b].Name + "}") ;
									// The Img, txtParam and txtValue names carry the column index
									// b, keeping them unique within the card.
									componentImage_GrpHeader_1.Name = "Img" + b ;
									componentImage_GrpHeader_1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
									componentImage_GrpHeader_1 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
									componentImage_GrpHeader_1 .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
									componentImage_GrpHeader_1.Page = page ;
									componentImage_GrpHeader_1.Parent = componentGroupHeaderBandForGroup_1 ;
									componentGroupHeaderBandForGroup_1.Components.Add(componentImage_GrpHeader_1) ;
								}

								else
								{
									Stimulsoft.Report.Components.StiText componentText_GrpValue_1 = new Stimulsoft.Report.Components.StiText() ;
									componentText_GrpValue_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(Left ,Left_End ,4.5 ,Top) ;
									componentText_GrpValue_1 .LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None ;
									componentText_GrpValue_1.Name = "txtValue" + b ;
									if( SystemDictionary.Internationalization.RightToLeft == 1)
									{
										componentText_GrpValue_1 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right ;
									}
									else
									{
										componentText_GrpValue_1 .HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left ;
									}

									componentText_GrpValue_1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
									componentText_GrpValue_1 .Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn ;
									componentText_GrpValue_1 .Text = "{" + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[b].Name + "}" ;
									componentText_GrpValue_1 .VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top ;
									componentText_GrpValue_1 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
									componentText_GrpValue_1 .Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush() ;
									componentText_GrpValue_1 .Font = new Font("Tahoma" ,12 ,FontStyle.Regular ,GraphicsUnit.Point ,((byte)(0))) ;
									componentText_GrpValue_1 .Margins = new Stimulsoft.Report.Components.StiMargins(0 ,0 ,0 ,0) ;
									componentText_GrpValue_1 .TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black) ;
									componentText_GrpValue_1 .TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService() ;
									componentText_GrpValue_1 .TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false ,false ,true ,0 ,System.Drawing.Text.HotkeyPrefix.None ,System.Drawing.StringTrimming.None) ;
									componentText_GrpValue_1.Page = page ;
									componentText_GrpValue_1.Parent = componentGroupHeaderBandForGroup_1 ;
									componentGroupHeaderBandForGroup_1.Components.Add(componentText_GrpValue_1) ;
								}

								L++;
								RowH = Math.Max(RowH, Top) ;
								// Two fields per row. After every second field the row advances by
								// the taller field's height plus 0.2. For example, String Size 40
								// gives Left_End 0 + 2 + 0.2 = 2.2.
								if(L % 2 == 0)
								{
									Left_End = Left_End + RowH + 0.2 ;
									RowH = 0 ;
									if( SystemDictionary.Internationalization.RightToLeft == 1)
									{
										Left = 14.2 ;
									}
									else
									{
										Left = 0.5 ;
									}

								} 
								else
								{
									// Within a row, the second field starts 4.8 further on. Left
									// to right, its label sits at 0.5 + 4.5 + 4.8 = 9.8 and its
									// value at 14.3.
									if( SystemDictionary.Internationalization.RightToLeft == 1)
									{
										Left = Left - 4.8 ;
									}
									else
									{
										Left = Left + 4.8 ;
									}

								}

							}

						}

						// The group header height is Left_End + 0.8. Two String fields of Size 40
						// and 20 give heights 2 and 1, so RowH is 2, Left_End becomes 2.2 and the
						// band is 3.0 high.
						componentGroupHeaderBandForGroup_1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,0.4 ,19 ,Left_End + 0.8) ;
						Stimulsoft.Report.Components.StiDataBand componentDataBandForData_0 = new Stimulsoft.Report.Components.StiDataBand() ;
						// The card data band holds no components. It sits at Left_End + 1.6 and,
						// like the tabular one, is bound to the report's data source by Name.
						componentDataBandForData_0.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0 ,Left_End + 1.6 ,19 ,0.6) ;
						componentDataBandForData_0.DataRelationName = "" ;
						componentDataBandForData_0.DataSourceName = SysDic.Reports[i].Name ;
						componentDataBandForData_0.Name = "DataBand1" ;
						componentDataBandForData_0.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All ;
						componentDataBandForData_0 .Sort = new string[] {
								} ;
						componentDataBandForData_0 .Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None ,Color.Black ,1 ,Stimulsoft.Base.Drawing.StiPenStyle.Solid ,false ,4 ,new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black)) ;
						componentDataBandForData_0 .Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent) ;
						componentDataBandForData_0.MasterComponent = null ;
						componentDataBandForData_0.Page = page ;
						componentDataBandForData_0.Parent = page ;
						componentReportTitleBand_0.Page = page ;
						componentReportTitleBand_0.Parent = page ;
						componentGroupHeaderBandForGroup_1.Page = page ;
						componentGroupHeaderBandForGroup_1.Parent = page ;
						componentText_18.Page = page ;
						componentText_18.Parent = componentReportTitleBand_0 ;
						componentImage_0.Page = page ;
						componentImage_0.Parent = componentReportTitleBand_0 ;
						componentText_19.Page = page ;
						componentText_19.Parent = componentReportTitleBand_0 ;
						page .ExcelSheetValue = null ;
						// The 1 cm margins leave the same 19-wide content area as in the tabular
						// layout.
						page .Margins = new Stimulsoft.Report.Components.StiMargins(1 ,1 ,1 ,1) ;
						page .ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit() ;
						Stimulsoft.Report.Print.StiPrinterSettings componentprinterSettings_0 = new Stimulsoft.Report.Print.StiPrinterSettings() ;
						report.PrinterSettings = componentprinterSettings_0 ;
						page.Page = page ;
						// The footer's components are cleared and re-added, so it holds exactly
						// the date and page-number texts.
						componentPageFooterBand_0.Components.Clear() ;
						componentPageFooterBand_0.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
								componentText_14 ,
								componentText_15}) ;
						// Clearing the page removes the group header added during the condition
						// search, so after the AddRange each of the four bands is on the page
						// once. The group header is included even when no column is grouped; it
						// then holds no fields and is 0.8 high.
						page.Components.Clear() ;
						page.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
								componentPageFooterBand_0,
								componentReportTitleBand_0,
								componentGroupHeaderBandForGroup_1,
								componentDataBandForData_0}) ;
						report.Pages.Clear() ;
						report.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
								page}) ;
						// The card file goes to the same folder the tabular file would, with _Card
						// appended to the report Name.
						if(SysDic.Executor == "Vs2005SolutionGeneration" || SysDic.Executor == "Vs2003SolutionGeneration")
						{
							report .Save(SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug\\" + SysDic.Reports[i].Name + "_Card.mrt");
						}
						else
						{
							report .Save(SysDic.Path + "\\" + SysDic.Reports[i].Name + "_Card.mrt") ;
						}

					}
				}
			}
			catch(System.Exception e) 
			{
				// The first item is a fixed marker string that sets this error list apart from
				// normal output; the message and the stack trace follow it. Files saved before the
				// exception remain on disk.
				System.Collections.ArrayList list = new System.Collections.ArrayList() ;
				list.Add("#$* Exception Occured *$#") ;
				list.Add(e.Message) ;
				list.Add(e.StackTrace) ;
				return list ;
			}
			
			// Reached only after every report has been processed without an exception.
			return Output.OutputCode ;
		}
	}
}
