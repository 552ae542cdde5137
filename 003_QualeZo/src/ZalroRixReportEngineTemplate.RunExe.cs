/*
 * Builds report layout files from the report definitions in SysDic.Reports and saves each one as
 * an .mrt file. For each report, a tabular layout is built when IsTabular is set and a card layout
 * when IsCard is set, so one report can produce both files. Each layout is put together in code
 * from a page, bands, and text or image components. Colours and font sizes are read by index from
 * SysDic.ReportSettings, and placement is mirrored when Internationalization.RightToLeft is 1. All
 * work happens inside one try block, so a failure returns an error list, and any earlier reports
 * in the loop have already been saved by then.
 */
using System;
using System.Collections;
using CodeModifierLib;
using SystemDictionary;
namespace QualeZo
{
	public partial class ZalroRixReportEngineTemplate
	{
		/// <summary>
		/// Returns ews.OutputCode when every report has been processed. On any exception it returns
		/// a new three-item list instead: a fixed marker string, the exception message, and the
		/// stack trace. Callers can tell the two outcomes apart by checking the first element for
		/// that marker.
		/// </summary>
		public ArrayList RunExe()
		{
			// The workspace is created before the try block so that its OutputCode is still in
			// scope for the return after the loop. The catch path never uses it and returns its
			// own list.
			EXEWorkSpace ews=new EXEWorkSpace();
			try
			{
				// i walks the reports. j is reused by every inner loop in turn: filters, group
				// columns, data columns and summaries. k is both the pair counter for tabular
				// group fields and the entity index in the card lookup. Each loop must set its own
				// starting value before use.
				int i;
				int j;
				int k;
				int m;
				// Overwritten with the report's DisplayName before any component reads it, so the
				// initial value never reaches a saved file.
				string Title="Test";
				// Running total of the widths of visible plain data columns. It decides whether
				// the columns keep their own widths or are squeezed evenly into the 19 cm body
				// width.
				double width=0;
				// Becomes true once a group header band has been configured for the current
				// report. The header strip, column captions and group footer are then placed
				// inside the group bands instead of a plain header band.
				bool IsFirst=false;
				string[] Cols;
				// Separator for splitting a card group column's Name into parts that are matched
				// against entity and field names.
				char[] Del={'_'};
				// length and type hold the size and data type of the last entity field matched in
				// the card lookup. They are declared for the whole method, so their values also
				// carry over from one report to the next, not only between columns.
				long length=0;
				string type="";

				//#################################################################
				for(i=0;i<SysDic.Reports.Count;i++) //birden fazla rapor olursa
				{
					// Reset at the start of every report so that group state from the previous
					// report does not steer the placement of headers and columns in this one.
					IsFirst=false;
					#region CreateTabular
					// Tabular layout: a title band with filter captions, an optional group header,
					// a column header, a data band with one cell per visible column, summary
					// footers, and a page footer.
					if(SysDic.Reports[i].IsTabular==true) //Tablo Tipinde Rapor ise
					{
						// The DisplayName is shown in the title text. The report's Name, not its
						// DisplayName, is used for the data source, field expressions and file
						// name.
						Title=SysDic.Reports[i].DisplayName;
					
						//Olu?turaca??m?z olan Report'u Tan?mlayal?m
						Stimulsoft.Report.StiReport report1=new Stimulsoft.Report.StiReport();
						// Starts as the new report's default first page, but is replaced by a
						// fresh page object just below. The report's page list is cleared and
						// loaded with that fresh page before saving.
						Stimulsoft.Report.Components.StiPage Page1=report1.Pages[0];

						// Script language is C# and these assemblies are recorded on the report.
						// This matters because the summary expressions built further down use C#
						// syntax such as Math.Round(...).
						report1.NeedsCompiling = false;
						report1.ReferencedAssemblies=new String[] {
																					  "System.Dll",
																					  "System.Drawing.Dll",
																					  "System.Windows.Forms.Dll",
																					  "System.Data.Dll",
																					  "System.Xml.Dll",
																					  "Stimulsoft.Base.Dll",
																					  "Stimulsoft.Controls.Dll",
																					  "Stimulsoft.Report.Dll"};
						// Alias and name both use the report's Name. The card branch uses the
						// DisplayName for these two fields instead.
						report1.ReportAlias = SysDic.Reports[i].Name;
						report1.ReportName =SysDic.Reports[i].Name; 
						// Every coordinate and size in this layout is in centimetres. Each
						// RectangleD below is read as (left, top, width, height).
						report1.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;
						report1.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;

						// A4 portrait, 21 by 29.7 cm. With the 1 cm margins set on the page before
						// saving, the usable area is 19 by 27.7 cm, which is why every band below
						// is 19 cm wide.
						Page1 = new Stimulsoft.Report.Components.StiPage();
						Page1.Name = "Page1";
						//PageHeight: 29,7
						Page1.PageHeight =29.7;
						//PageWidth: 21
						Page1.PageWidth =21;


						// BorderSides.None means no border line is drawn, whatever colour or width
						// follows. The same border construction is repeated on nearly every
						// component below, and only the brushes, fonts and positions differ.
						Page1.Border = new Stimulsoft.Base.Drawing.StiBorder(
							Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black,
							2, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));

						Page1.Brush =new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);	
		
						//EkBilgi
		
		
						//Footer Band olu?tural?m

						Stimulsoft.Report.Components.StiPageFooterBand PageFooterBand1 = new Stimulsoft.Report.Components.StiPageFooterBand();
						// The footer band sits at the bottom of the usable area. Its top at 26.9
						// plus its 0.8 height gives a bottom edge of 27.7 cm, the page height 29.7
						// minus the top and bottom margins of 1 each.
						PageFooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 26.9, 19, 0.8);
						
						PageFooterBand1.Name = "PageFooterBand1";
						
						// StiRestrictions.All is applied to most bands and texts in this method,
						// so the same value is set in both layouts.
						PageFooterBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						
						PageFooterBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(
							Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1,
							Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
						
						PageFooterBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
		

						// Two image-typed report variables. Image1 and Image2 read them through
						// the expressions {MyHeader} and {MyFooter}, so the header and footer
						// pictures come from variable values rather than being stored in the
						// layout.
						report1.Dictionary.Variables.Add("MyHeader", typeof(System.Drawing.Image));
						report1.Dictionary.Variables.Add("MyFooter", typeof(System.Drawing.Image));

						//EkBilgi						
		
						Stimulsoft.Report.Components.StiText txtDate							= new Stimulsoft.Report.Components.StiText();
							txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 5.2, 0.8);
							txtDate.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
							txtDate.Name = "txtDate";
							txtDate.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
							// {Today} is a report expression, so the date is filled in when the
							// report is rendered, not when this file is generated.
							txtDate.Text = "{Today}";
							txtDate.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
							txtDate.Type = Stimulsoft.Report.Components.StiSystemTextType.Text;
							txtDate.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
							txtDate.Border = new Stimulsoft.Base.Drawing.StiBorder(
																						Stimulsoft.Base.Drawing.StiBorderSides.None, 
																						System.Drawing.Color.Black, 1,
																						Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
																						false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
							
							txtDate.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
							txtDate.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
							txtDate.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
							// ReportSettings[0] is cast directly to Color. An entry of any other
							// type throws InvalidCastException, which lands in the catch block and
							// stops the remaining reports.
							txtDate.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
							txtDate.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
							txtDate.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);


						Stimulsoft.Report.Components.StiText txtPage							= new Stimulsoft.Report.Components.StiText();
	

							// This first rectangle and the Right alignment are replaced further
							// down, where the page number is moved to the left end of the footer
							// and set to left alignment.
							txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(6.8, 0, 12.2, 0.8);
							txtPage.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
							txtPage.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
							txtPage.Name = "txtPage";
							txtPage.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
							txtPage.Text = "{PageNofM}";
							txtPage.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
							txtPage.Border = new Stimulsoft.Base.Drawing.StiBorder(
																					Stimulsoft.Base.Drawing.StiBorderSides.None, 
																					System.Drawing.Color.Black, 1,
																					Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
																					false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
							txtPage.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
							txtPage.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
							txtPage.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
							txtPage.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
							txtPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
							txtPage.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						//##### LINES ##########################
							Stimulsoft.Report.Components.StiHorizontalLinePrimitive HorizontalLine2 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive();
							// Both rules are 19 cm wide and very thin, coloured from
							// ReportSettings[4]. HorizontalLine2 goes into the group footer only
							// when a group header exists, and HorizontalLine3 goes into the
							// page-wide footer band.
							HorizontalLine2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.0254);
							HorizontalLine2.Color = (System.Drawing.Color)SysDic.ReportSettings[4];
							HorizontalLine2.Name = "HorizontalLine2";
							HorizontalLine2.Size = 6;
							HorizontalLine2.Page = Page1 ;

							Stimulsoft.Report.Components.StiHorizontalLinePrimitive HorizontalLine3 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive();
							HorizontalLine3.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.0254);
							HorizontalLine3.Color = (System.Drawing.Color)SysDic.ReportSettings[4];
							HorizontalLine3.Name = "HorizontalLine3";
							HorizontalLine3.Size = 6;
							HorizontalLine3.Page = Page1;					
							//################################

						
						
								

						PageFooterBand1.Page = Page1;
						// Setting Page and Parent links the band to the page. The band is also
						// added to Page1.Components a little further down, and both links are made
						// for every component in this method.
						PageFooterBand1.Parent = Page1;

						//EkBilgi
						txtPage.HorAlignment=Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;//#
						// Both footer texts end up left aligned. The alignments set when they were
						// created are overwritten here.
						txtDate.HorAlignment=Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
						
						// Final footer row: page number from 0 to 2.4, footer image from 2.4 to
						// 17.2 (its left 2.4 plus width 14.8), and date from 17.2 to 19. The three
						// pieces fill the 19 cm width with no overlap.
						txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(17.2, 0, 1.8, 0.8);
						txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 2.4, 0.8);//#

						txtDate.Page = Page1;
						txtDate.Parent = PageFooterBand1;					
						txtPage.Page = Page1;
						txtPage.Parent = PageFooterBand1;

						
						//Title Bandı Oluşturalım
						Stimulsoft.Report.Components.StiReportTitleBand  ReportTitleBand1 = new Stimulsoft.Report.Components.StiReportTitleBand();


						//ReportTitleBand1 Sec Tan?mlayal?m
						ReportTitleBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, 2.8);
						// The 2.8 cm height set just above is temporary. After the filter texts
						// are placed, the band is resized to fit the last filter row.
						ReportTitleBand1.Name = "ReportTitleBand1";
						ReportTitleBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						ReportTitleBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(
							Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1,
							Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						ReportTitleBand1.Brush =  new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);


						//Mevcut Componentleri temizle
						ReportTitleBand1.Components.Clear();

						//EkBilgi
						Stimulsoft.Report.Components.StiText txtTitle							= new Stimulsoft.Report.Components.StiText();
							// Image1 fills the top 1.8 cm of the title band, so the title text
							// begins right under it at 1.8 and ends at 2.6.
							txtTitle.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(5, 1.8, 8, 0.8);
							txtTitle.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
							txtTitle.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
							txtTitle.Name = "txtTitle";
							txtTitle.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
							txtTitle.Text = Title;
							txtTitle.Type = Stimulsoft.Report.Components.StiSystemTextType.Text;
							txtTitle.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
							txtTitle.Border = new Stimulsoft.Base.Drawing.StiBorder(
																						Stimulsoft.Base.Drawing.StiBorderSides.None, 
																						System.Drawing.Color.Black, 1,
																						Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
																						false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
							txtTitle.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
							// The title uses a fixed 18 pt font and is not driven by the size
							// settings, while its colour still comes from ReportSettings[0].
							txtTitle.Font = new System.Drawing.Font("Times New Roman", 18, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
							txtTitle.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
							txtTitle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
							txtTitle.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
							txtTitle.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);

						ReportTitleBand1.Components.Add(txtTitle);

						Stimulsoft.Report.Components.StiImage Image1							= new Stimulsoft.Report.Components.StiImage();

							Image1.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Center;
							// Stretch makes the header picture scale to the full 19 by 1.8 cm box,
							// whatever its pixel size.
							Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 1.8);
							Image1.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{MyHeader}");
							Image1.Name = "Image1";
							Image1.Stretch = true;
							Image1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
							Image1.Border = new Stimulsoft.Base.Drawing.StiBorder(
																					Stimulsoft.Base.Drawing.StiBorderSides.None, 
																					System.Drawing.Color.Black, 1,
																					Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
																					false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
							Image1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);

						ReportTitleBand1.Components.Add(Image1);

						Stimulsoft.Report.Components.StiImage Image2							= new Stimulsoft.Report.Components.StiImage();

							Image2.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Center;
							// The footer image starts at 2.4, where the page number ends, and is
							// 14.8 wide, so it ends at 17.2, where the date begins.
							Image2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(2.4, 0, 14.8, 0.8);
							Image2.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{MyFooter}");
							Image2.Name = "Image2";
							Image2.Stretch = true;
							Image2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
							Image2.Border = new Stimulsoft.Base.Drawing.StiBorder(
																				  Stimulsoft.Base.Drawing.StiBorderSides.None, 
																				  System.Drawing.Color.Black, 1,
																				  Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
																				  false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
							Image2.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);

						// The page starts with only the page footer and the title band. The group
						// header, column header, data band and footers are appended later, so they
						// follow these two in the page's component list.
						Page1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {PageFooterBand1,	ReportTitleBand1});
	
						// The footer texts are linked to PageFooterBand1 through Parent and also
						// added to its Components collection here. Both steps are part of placing
						// a component in a band.
						PageFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {txtDate, Image2,	txtPage});

						// The filter grid starts 3.2 cm down, below the title text that ends at
						// 2.6. The first label is at 0.5 from the left, or at 14.2 when laid out
						// right to left, so the first 4.5 cm label ends at 18.7.
						double x=0.5;
						double y=3.2;
						if(SystemDictionary.Internationalization.RightToLeft==1)
						{
							x=14.2;
						}
						//2006-03-23 Parametreli rapor Filtre bilgileri Start
						for(j=0;j<SysDic.Reports[i].Filters.Count;j++)
						{
							// Each filter parameter becomes a report variable with an empty
							// default. The value text placed beside its caption shows that
							// variable through an expression of the same name.
							report1.Dictionary.Variables.Add(SysDic.Reports[i].Filters[j].Parameter,"");

							// Only element j of this array is filled before the component is
							// handed to ReportTitleBand1. A j of 100 or more would fall outside
							// the array and go to the catch block, so a report can carry at most
							// 100 filters here.
							Stimulsoft.Report.Components.StiText[] txtParam=new Stimulsoft.Report.Components.StiText[100];

							txtParam[j] = new Stimulsoft.Report.Components.StiText();
							// Each caption is 4.5 by 1 cm. In left-to-right layout it is right
							// aligned and in right-to-left layout left aligned, so in both cases
							// the caption text sits against its value cell.
							txtParam[j].ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, y, 4.5, 1);
							if(SystemDictionary.Internationalization.RightToLeft==1)
							{
								txtParam[j].HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
							}
							else
							{
								txtParam[j].HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
							}
							txtParam[j].LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
							// Texts are named by the filter's index, such as txtParam0 and
							// txtParam1, which keeps names unique within the band for one report.
							txtParam[j].Name = "txtParam"+j;
							txtParam[j].Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
							txtParam[j].Text = SysDic.Reports[i].Filters[j].DisplayName;
							txtParam[j].Type = Stimulsoft.Report.Components.StiSystemTextType.Text;
							txtParam[j].VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
							txtParam[j].Border = new Stimulsoft.Base.Drawing.StiBorder(
																						Stimulsoft.Base.Drawing.StiBorderSides.None, 
																						System.Drawing.Color.Black, 1,
																						Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
																						false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
							txtParam[j].Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
							// The caption font size is ReportSettings[1] turned to text and parsed
							// with float.Parse. Parsing uses the current culture, so the stored
							// value must use that culture's decimal separator, or a
							// FormatException ends the run.
							txtParam[j].Font = new System.Drawing.Font("Tahoma",float.Parse(SysDic.ReportSettings[1].ToString()), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
							txtParam[j].Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
							txtParam[j].TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
							txtParam[j].TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
							txtParam[j].TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
							txtParam[j].Page = Page1;
							txtParam[j].Parent = ReportTitleBand1;
							ReportTitleBand1.Components.Add(txtParam[j]);

							// Moves x past the 4.5 cm caption so the value cell starts where the
							// caption ends, to the right, or to the left in right-to-left layout.
							if(SystemDictionary.Internationalization.RightToLeft==1)
							{
								x-=4.5;
							}
							else
							{
								x+=4.5;
							}
							
						
							Stimulsoft.Report.Components.StiText[] txtValue=new Stimulsoft.Report.Components.StiText[100];
							txtValue[j] = new Stimulsoft.Report.Components.StiText();
							// The value cell has the same 4.5 by 1 cm size as its caption and sits
							// on the same row at the advanced x.
							txtValue[j].ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, y, 4.5, 1);
							if(SystemDictionary.Internationalization.RightToLeft==1)
							{
								txtValue[j].HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
							}
							else
							{
								txtValue[j].HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
							}
							
							txtValue[j].LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
							txtValue[j].Name = "txtValue"+j;
							txtValue[j].Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
							txtValue[j].Type = Stimulsoft.Report.Components.StiSystemTextType.Text;
							// Wraps the parameter name in braces so the text shows the variable
							// added above. For example, a parameter named StartDate gives the
							// expression {StartDate}.
							txtValue[j].Text = "{"+ SysDic.Reports[i].Filters[j].Parameter+"}";
							txtValue[j].VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
							txtValue[j].Border = new Stimulsoft.Base.Drawing.StiBorder(
																						Stimulsoft.Base.Drawing.StiBorderSides.None, 
																						System.Drawing.Color.Black, 1,
																						Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
																						false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
							txtValue[j].Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
							// Values use the value font size from ReportSettings[3] and the value
							// colour from ReportSettings[2], while captions use entries 1 and 0.
							// Changing one pair leaves the other unchanged.
							txtValue[j].Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[3].ToString()), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
							txtValue[j].Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
							txtValue[j].TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[2]);
							txtValue[j].TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
							txtValue[j].TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
							txtValue[j].Page = Page1;
							txtValue[j].Parent = ReportTitleBand1;
							ReportTitleBand1.Components.Add(txtValue[j]);
							// Two filters share a row. Left to right, the first caption is at 0.5,
							// its value at 5.0, then x moves 4.8 to 9.8 for the second caption,
							// with its value at 14.3. After every second filter, unless it is the
							// last, y goes down 1.2 and x returns to the row start.
							if((j+1)%2==0 && j!=SysDic.Reports[i].Filters.Count-1)
							{
								y+=1.2;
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
						// Resizes the title band to end 0.8 below the last filter row's top. With
						// up to two filters y stays at 3.2, so the height is 4.0. With three or
						// four filters y is 4.4, giving 5.2.
						ReportTitleBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, y+0.8);
						//2006-03-23 Parametreli rapor Filtre bilgileri End



						ReportTitleBand1.Page = Page1;
						// Title band, title text and the two images get their page and parent
						// links after the filter loop. The images were already placed in their
						// bands' Components collections earlier.
						ReportTitleBand1.Parent = Page1;


						txtTitle.Page = Page1;
						txtTitle.Parent = ReportTitleBand1;

						Image1.Page = Page1;
						Image1.Parent = ReportTitleBand1;

						Image2.Page = Page1;
						Image2.Parent = PageFooterBand1;



					#endregion
							//CreateGroupBands ################################### START ################################
							Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand1;

							// The band object is always created, but it is configured and added to
							// the page only when a qualifying group column exists. The data band,
							// header band and footer code then branch on IsFirst.
							GroupHeaderBand1=new Stimulsoft.Report.Components.StiGroupHeaderBand();
							
							for(j=0;j<SysDic.Reports[i].Columns.Count;j++)
							{
								// A group column qualifies when it is marked GroupBy, is visible
								// and has no formula. IsFirst is set on the first match, so only
								// the first such column defines the group condition.
								if(SysDic.Reports[i].Columns[j].GroupBy==true && IsFirst==false && SysDic.Reports[i].Columns[j].Visible==true && SysDic.Reports[i].Columns[j].Formula=="None")
								{
									Title=SysDic.Reports[i].DisplayName;

									IsFirst=true;

									GroupHeaderBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.99);
									// The grouping expression is report name dot column name in
									// braces. For example, report Orders with column Customer
									// gives {Orders.Customer}, so rows regroup whenever that value
									// changes.
									GroupHeaderBand1.Condition = new Stimulsoft.Report.Components.StiGroupConditionExpression("{"+SysDic.Reports[i].Name+"."+SysDic.Reports[i].Columns[j].Name+"}");
									// This fixed name is also used further down to look the band
									// up in Page1.Components. Renaming it here without changing
									// those lookups would break them.
									GroupHeaderBand1.Name = "GroupHeaderBand";
									GroupHeaderBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(
																									Stimulsoft.Base.Drawing.StiBorderSides.None, 
																									System.Drawing.Color.Black, 1,
																									Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
																									false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
									GroupHeaderBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
									// With IsBreak set, each group starts on a new page.
									if(SysDic.Reports[i].IsBreak)
									{
										GroupHeaderBand1.NewPageBefore=true;
									}
									GroupHeaderBand1.Page = Page1;
									GroupHeaderBand1.Parent = Page1;
									Page1.Components.Add(GroupHeaderBand1);
								}
							}

							// The grid of group fields inside the group header starts at its
							// top-left corner, 0 and 0, or at x 14.2 when laid out right to left.
							// k counts the fields placed so far to decide when a row is full.
							k=0;
							x=0;
							y=0;
							if(SystemDictionary.Internationalization.RightToLeft==1)
							{
								x=14.2;
							}
							for(j=0;j<SysDic.Reports[i].Columns.Count;j++)
							{
								// Every qualifying group column, not only the first, gets a
								// caption and a value cell in the group header. Only the first one
								// defines the band's grouping condition.
								if(SysDic.Reports[i].Columns[j].GroupBy==true && SysDic.Reports[i].Columns[j].Visible==true && SysDic.Reports[i].Columns[j].Formula=="None")
								{
									Stimulsoft.Report.Components.StiText txtGrp = new Stimulsoft.Report.Components.StiText();
									txtGrp.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, y, 4.5, 0.99);

									txtGrp.Name = "txtGrp"+j;

									if(SystemDictionary.Internationalization.RightToLeft==1)
									{
										txtGrp.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
									}
									else
									{
										txtGrp.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
									}
									txtGrp.Text = SysDic.Reports[i].Columns[j].DisplayName;
									txtGrp.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Bottom;
									// This Center assignment comes after the alignment chosen by
									// layout direction, so group captions are centred in both
									// directions.
									txtGrp.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
									txtGrp.Border = new Stimulsoft.Base.Drawing.StiBorder(
										Stimulsoft.Base.Drawing.StiBorderSides.None, 
										System.Drawing.Color.Black, 1,
										Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
										false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
									txtGrp.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
									// Group captions and values are drawn one point larger than
									// the matching sizes from ReportSettings[1] and
									// ReportSettings[3].
									txtGrp.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[1].ToString())+1, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
									txtGrp.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
									txtGrp.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
									txtGrp.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);

									txtGrp.Page = Page1;
									txtGrp.Parent = GroupHeaderBand1;
									GroupHeaderBand1.Components.Add(txtGrp);

									if(SystemDictionary.Internationalization.RightToLeft==1)
									{
										x-=4.5;
									}
									else
									{
										x+=4.5;
									}

									//VALUE
									Stimulsoft.Report.Components.StiText GrpValue=new Stimulsoft.Report.Components.StiText();
									// The value cell sits 4.5 cm past its caption, on the same
									// row.
									GrpValue.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, y, 4.5, 0.99);
									GrpValue.Name = "GrpValue"+j;
									if(SystemDictionary.Internationalization.RightToLeft==1)
									{
										GrpValue.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
									}
									else
									{
										GrpValue.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
									}
									// Shows the grouped column's value for the current group,
									// using the same report-dot-column expression as the group
									// condition.
									GrpValue.Text = "{"+SysDic.Reports[i].Name+"."+SysDic.Reports[i].Columns[j].Name+"}"; 

									GrpValue.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Bottom;
									GrpValue.Border = new Stimulsoft.Base.Drawing.StiBorder(
										Stimulsoft.Base.Drawing.StiBorderSides.None, 
										System.Drawing.Color.Black, 1,
										Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
										false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
									GrpValue.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
									GrpValue.Font = new System.Drawing.Font("Arial", 
										float.Parse(SysDic.ReportSettings[3].ToString())+1, 
										System.Drawing.FontStyle.Bold);
									GrpValue.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
									GrpValue.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[2]);
									GrpValue.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);

									GrpValue.Page = Page1;
									GrpValue.Parent = GroupHeaderBand1;
									GroupHeaderBand1.Components.Add(GrpValue);
									

									// Group fields are laid out in pairs. Left to right: caption
									// 0, value 4.5, then x moves 5.2 to 9.7 for the second
									// caption, with its value at 14.2 ending at 18.7. After the
									// second field y becomes 1.2 and the band height is set to
									// that.
									k+=1;
									if(k%2==0)
									{
										y+=1.2;
										// The band height is only updated after every second
										// field, so with a single group field it stays at 0.99.
										// When a group header exists, a later step sets this band
										// to 2.8 anyway.
										GroupHeaderBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, y);
										if(SystemDictionary.Internationalization.RightToLeft==1)
										{
											x=14.2;
										}
										else
										{
											x=0;
										}
									}
									else
									{
										if(SystemDictionary.Internationalization.RightToLeft==1)
										{
											x-=5.2;
										}
										else
										{
											x+=5.2;
										}
									}
									
								}
							}
							//CreateGroupBands ################################## END ###################################
					
							Title=SysDic.Reports[i].DisplayName;
						
							// The data band reads the data source named after the report. The cell
							// texts further down refer to fields with that same name as prefix, so
							// the two must match.
							Stimulsoft.Report.Components.StiDataBand DataBand1=new Stimulsoft.Report.Components.StiDataBand();
					
							// Placed below any group field rows: y is 0 when there are no group
							// fields, giving a top of 1.6.
							DataBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, y+1.6, 19, 0.6);
							DataBand1.DataRelationName = "";
							DataBand1.DataSourceName = SysDic.Reports[i].Name;
							DataBand1.Name = "DataBand1";

							// These style names must match the names of the two styles defined and
							// added to the report before saving. A mismatch would leave alternate
							// rows unstyled.
							DataBand1.OddStyle = "Odd";
							DataBand1.EvenStyle = "Even";

							DataBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
							
							DataBand1.Sort = new String[]{};
							DataBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(
																	Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1,
																	Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
							DataBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
							DataBand1.MasterComponent = null;

							DataBand1.Page = Page1;
							DataBand1.Parent = Page1;
							DataBand1.Components.Clear();
							Title=SysDic.Reports[i].DisplayName;
							// Always created, but filled and added to the page only when there is
							// no group header. In that case it carries the title strip and column
							// captions above the data rows.
							Stimulsoft.Report.Components.StiHeaderBand HeaderBand1=new Stimulsoft.Report.Components.StiHeaderBand();

							if(IsFirst==false)
							{
								Title=SysDic.Reports[i].DisplayName;

								// Placed 1.2 below the group grid's y, just above the data band at
								// y + 1.6. PrintIfEmpty keeps the captions visible when the data
								// source has no rows.
								HeaderBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, y+1.2, 19, 0.8);
								HeaderBand1.Name = "HeaderBand1";
								HeaderBand1.PrintIfEmpty = true;
						
								HeaderBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
								HeaderBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(
									Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1,
									Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
								HeaderBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);							
								HeaderBand1.Page = Page1;
								HeaderBand1.Parent = Page1;
								Page1.Components.Add(HeaderBand1);

							}
							

							Title=SysDic.Reports[i].DisplayName;
							// A full-width 0.8 cm strip above the column captions. It has a
							// gradient background and white text.
							Stimulsoft.Report.Components.StiText lblHeader = new Stimulsoft.Report.Components.StiText();
							lblHeader.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.8);
							lblHeader.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
							lblHeader.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
							lblHeader.Name = "lblHeader";
							lblHeader.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
							lblHeader.Type = Stimulsoft.Report.Components.StiSystemTextType.Text;
							lblHeader.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
							lblHeader.Border = new Stimulsoft.Base.Drawing.StiBorder(
																					Stimulsoft.Base.Drawing.StiBorderSides.None, 
																					System.Drawing.Color.Black, 1,
																					Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
																					false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
							// The gradient runs from ReportSettings[4] to ReportSettings[5].
							// ReportSettings[6] is parsed as the float angle, so a non-numeric
							// entry there throws and stops the run.
							lblHeader.Brush = new Stimulsoft.Base.Drawing.StiGradientBrush((System.Drawing.Color)SysDic.ReportSettings[4], (System.Drawing.Color)SysDic.ReportSettings[5], float.Parse(SysDic.ReportSettings[6].ToString()));
							lblHeader.Font = new System.Drawing.Font("Tahoma", 14, System.Drawing.FontStyle.Bold);
							lblHeader.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
							lblHeader.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
							lblHeader.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
							lblHeader.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
							
							lblHeader.Page = Page1;

							// Without groups the strip goes into the plain header band. With
							// groups it is moved into the group header so it repeats at the start
							// of every group.
							if(IsFirst==false)
							{
								lblHeader.Parent = HeaderBand1;
								HeaderBand1.Components.Add(lblHeader);
							}
							else
							{
								// Inside the group header, the title strip is pushed down to 1.2
								// cm. The band is set to 2.8 cm so it fits the strip (1.2 + 0.8)
								// and the column headers below it (0.8).
								// This replaces the height computed from the group rows.
								lblHeader.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 1.2, 19, 0.8);
								Page1.Components["GroupHeaderBand"].ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0,0,19,2.8);
								((Stimulsoft.Report.Components.StiGroupHeaderBand)Page1.Components["GroupHeaderBand"]).Components.Add(lblHeader);
								// The band is found by the name GroupHeaderBand set when it was
								// configured. Casting to StiGroupHeaderBand exposes its Components
								// collection.
								lblHeader.Parent = ((Stimulsoft.Report.Components.StiGroupHeaderBand)Page1.Components["GroupHeaderBand"]);

							}

							//Create Header Column Texts and Page1 Body Column Texts ################ START #################
							if(SystemDictionary.Internationalization.RightToLeft==1)
							{
								// The right-to-left cursor starts at the right edge, 19, because
								// each column subtracts its width before being placed. The
								// left-to-right cursor starts at 0 and adds the width after
								// placement.
								x=19;
							}
							else
							{
								x=0;
							}
							// Reset per report before summing, so totals from an earlier report do
							// not affect the scaling test.
							width=0;
							double colCount=0;
							
							for(j=0;j<SysDic.Reports[i].Columns.Count;j++)
							{
								// Only visible columns with no formula that are not group columns
								// appear as data cells. Formula columns go to the summary footers,
								// and group columns go to the group header.
								if(SysDic.Reports[i].Columns[j].Visible==true && SysDic.Reports[i].Columns[j].Formula=="None" && SysDic.Reports[i].Columns[j].GroupBy==false)//Hesaplanan ve Görünmez Alanlar Dikkate Alınmaması için
								{
									width+=SysDic.Reports[i].Columns[j].Width;
									colCount++;
								}
							}

							// The second pass places a caption and a cell for the same set of
							// columns counted in the first pass.
							for(j=0;j<SysDic.Reports[i].Columns.Count;j++)
							{
								if(SysDic.Reports[i].Columns[j].Visible==true && SysDic.Reports[i].Columns[j].Formula=="None" && SysDic.Reports[i].Columns[j].GroupBy==false)
								{
									
									Stimulsoft.Report.Components.StiText txtHdr;
									Stimulsoft.Report.Components.StiText txtCol;

									txtHdr=new Stimulsoft.Report.Components.StiText();
									txtCol=new Stimulsoft.Report.Components.StiText();

									
									
									txtHdr = new Stimulsoft.Report.Components.StiText();
									// Alignment strings are compared exactly: "Center" and "Left"
									// map to themselves, and anything else, including null or a
									// different case, gives Right. The data cell below uses the
									// same mapping.
									if(SysDic.Reports[i].Columns[j].Alignment=="Center")
									{
										txtHdr.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
									}
									else if(SysDic.Reports[i].Columns[j].Alignment=="Left")
									{
										txtHdr.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
									}
									else
									{
										txtHdr.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
									}
									txtHdr.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
									txtHdr.Name = "txtHdr"+j;
									txtHdr.Text = SysDic.Reports[i].Columns[j].DisplayName; 
									txtHdr.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
									txtHdr.Type = Stimulsoft.Report.Components.StiSystemTextType.Text;
									txtHdr.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
									txtHdr.Border = new Stimulsoft.Base.Drawing.StiBorder(
										Stimulsoft.Base.Drawing.StiBorderSides.None,
										System.Drawing.Color.Black, 1,
										Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
										false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
									txtHdr.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
									txtHdr.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[1].ToString()), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
									txtHdr.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
									txtHdr.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
									txtHdr.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
									txtHdr.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
									txtHdr.Page = Page1;

									// Captions go into the plain header band when there are no
									// groups, or into the group header band otherwise, matching
									// where the strip was put.
									if(IsFirst==false)
									{

										txtHdr.Parent = HeaderBand1;
										HeaderBand1.Components.Add(txtHdr);
									}
									else
									{
										
										((Stimulsoft.Report.Components.StiGroupHeaderBand)Page1.Components["GroupHeaderBand"]).Components.Add(txtHdr);
										txtHdr.Parent = ((Stimulsoft.Report.Components.StiGroupHeaderBand)Page1.Components["GroupHeaderBand"]);

									}


									
									txtCol = new Stimulsoft.Report.Components.StiText();
									
									txtCol.CanGrow=true;
									// When the summed widths exceed 19 cm, every column gets an
									// equal share. For example, three columns of 8 cm total 24, so
									// each becomes 19 / 3, about 6.33 cm. colCount is at least 1
									// here because width can only exceed 19 after some column was
									// counted.
									if(width>19)
									{
										if(SystemDictionary.Internationalization.RightToLeft==1)
										{
											x-=19/colCount;
										}

										txtHdr.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, 0, 19/colCount, 0.8);
										txtCol.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, 0, 19/colCount, 0.6);
										
										if(IsFirst==true)
										{
											// Inside the group header, the strip sits at 1.2 with
											// a height of 0.8 and ends at 2.0. Lowering the
											// caption by 2.0 puts it directly under the strip,
											// within the band's 2.8 cm height.
											txtHdr.Top+=2.0;
										}
										if(SystemDictionary.Internationalization.RightToLeft!=1)
										{
											x+=19/colCount;
										}
									}
									else
									{
										if(SystemDictionary.Internationalization.RightToLeft==1)
										{
											// When the columns fit, each keeps its own Width.
											// Right to left, x moves left by that width first, so
											// the first column's right edge lands at 19.
											x-=SysDic.Reports[i].Columns[j].Width;
										}

										txtHdr.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, 0, SysDic.Reports[i].Columns[j].Width, 0.8);
										txtCol.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, 0, SysDic.Reports[i].Columns[j].Width, 0.6);
										if(IsFirst==true)
										{
											txtHdr.Top+=2.0;
										}
										if(SystemDictionary.Internationalization.RightToLeft!=1)
										{
											x+=SysDic.Reports[i].Columns[j].Width;
										}
									}

									if(SysDic.Reports[i].Columns[j].Alignment=="Center")
									{
										txtCol.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
									}
									else if(SysDic.Reports[i].Columns[j].Alignment=="Left")
									{
										txtCol.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
									}
									else
									{
										txtCol.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
									}
									// CanGrow and GrowToHeight let a cell expand for long text and
									// let the other cells in the row stretch to the same height.
									txtCol.GrowToHeight=true;
									txtCol.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
									txtCol.Name = "txtCol"+j;
									txtCol.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
									// Each data cell shows its field as report name dot column
									// name. For example, report Orders with column Amount gives
									// {Orders.Amount}.
									txtCol.Text = "{"+SysDic.Reports[i].Name+"."+SysDic.Reports[i].Columns[j].Name+"}";
									txtCol.Type = Stimulsoft.Report.Components.StiSystemTextType.Text;
							
									txtCol.Border = new Stimulsoft.Base.Drawing.StiBorder(
										Stimulsoft.Base.Drawing.StiBorderSides.None,
										System.Drawing.Color.Black, 1,
										Stimulsoft.Base.Drawing.StiPenStyle.Solid,
										false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
									txtCol.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
									txtCol.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[3].ToString()));
									txtCol.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
									txtCol.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[2]);
									txtCol.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
									txtCol.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
									txtCol.Page = Page1;

									
									//###############Add Components
									txtCol.Parent = DataBand1;
									// Data cells belong to DataBand1, which is added to the page
									// once all visible columns have been placed.
									DataBand1.Components.Add(txtCol);


								}
							}
							//Create Header Column Texts and Page1 Body Column Texts ################ END #################
							
							Page1.Components.Add(DataBand1);
						
							Title=SysDic.Reports[i].DisplayName;
							// The group footer object is always created, but it is configured and
							// added to the page only when a group header exists. The summary loop
							// still refers to it either way.
							Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand1=new Stimulsoft.Report.Components.StiGroupFooterBand();

							if(IsFirst==true)
							{
								// The top and height set here are temporary. After the summary
								// loop, the rectangle is replaced so the band fits its summary
								// rows.
								GroupFooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 2.8, 19, 0.99);
								GroupFooterBand1.Name = "GroupFooterBand";
						
								GroupFooterBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(
									Stimulsoft.Base.Drawing.StiBorderSides.None,
									System.Drawing.Color.Black, 1,
									Stimulsoft.Base.Drawing.StiPenStyle.Solid,
									false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
								GroupFooterBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);

								GroupFooterBand1.Parent = Page1;
								GroupFooterBand1.Page = Page1;
								// HorizontalLine2 is the only component in the group footer before
								// the group summaries are added. It is attached here and not in
								// the plain header case.
								HorizontalLine2.Parent=GroupFooterBand1;
								GroupFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[]{HorizontalLine2});
								Page1.Components.Add(GroupFooterBand1);
							}
							
							// The page-wide footer band is added for every tabular report.
							// PrintOnAllPages repeats it on each page and PrintIfEmpty keeps it
							// when there are no rows.
							Stimulsoft.Report.Components.StiFooterBand FooterBand1=new Stimulsoft.Report.Components.StiFooterBand();
							
							FooterBand1.Name = "FooterBand1";
							FooterBand1.PrintIfEmpty = true;
							FooterBand1.PrintOnAllPages = true;
						
							FooterBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
							FooterBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(
								Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1,
								Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
							FooterBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);

							HorizontalLine3.Parent=FooterBand1;
							FooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[]{HorizontalLine3});
							
							FooterBand1.Page = Page1;
							FooterBand1.Parent = Page1;
						
							// Both summary grids start 0.2 down, at x 0.5, or 14.2 right to left.
							// They mirror the filter grid's placement.
							double x2=0.5;
							double y2=0.2;

							// count tracks summaries in the group footer and r tracks those in the
							// page-wide footer. Each grid wraps its own rows independently.
							double count=0;
							double x_grp=0.5;
							double y_grp=0.2;
							int r=0;

							if(SystemDictionary.Internationalization.RightToLeft==1)
							{
								x_grp=14.2;
								x2=14.2;
							}

							for(j=0;j<SysDic.Reports[i].Columns.Count;j++)
							{
								// Summary items come from visible columns whose Formula is
								// anything other than "None". The Formula text itself becomes the
								// aggregate function name in the expression below.
								if(SysDic.Reports[i].Columns[j].Visible==true && SysDic.Reports[i].Columns[j].Formula!="None")
								{
									//ReportSummaryBand

									Stimulsoft.Report.Components.StiText txtParam2;
									txtParam2=new Stimulsoft.Report.Components.StiText();

									// Group columns with a formula are summarised per group in the
									// group footer. Other formula columns are summarised over all
									// rows in the footer band.
									if(SysDic.Reports[i].Columns[j].GroupBy==true)
									{
										txtParam2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x_grp, y_grp, 4.5, 0.6);
									}
									else
									{
										txtParam2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x2, y2, 4.5, 0.6);
									}
									if(SystemDictionary.Internationalization.RightToLeft==1)
									{
										txtParam2.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
									}
									else
									{
										txtParam2.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
									}
									txtParam2.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
									txtParam2.Name = "txtFParam"+j;
									txtParam2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
									txtParam2.Text = SysDic.Reports[i].Columns[j].DisplayName;
									txtParam2.Type = Stimulsoft.Report.Components.StiSystemTextType.Text;
									txtParam2.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
									txtParam2.Border = new Stimulsoft.Base.Drawing.StiBorder(
										Stimulsoft.Base.Drawing.StiBorderSides.None,
										System.Drawing.Color.Black, 1,
										Stimulsoft.Base.Drawing.StiPenStyle.Solid,
										false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
									txtParam2.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
									txtParam2.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[1].ToString()), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
									txtParam2.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
									txtParam2.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
									txtParam2.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
									txtParam2.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
									txtParam2.Page = Page1;
									// The caption goes into the same band chosen for its value,
									// and the matching x cursor is moved 4.5 cm to where the value
									// will sit.
									if(SysDic.Reports[i].Columns[j].GroupBy==true)
									{
										txtParam2.Parent = GroupFooterBand1;
										GroupFooterBand1.Components.Add(txtParam2);
										if(SystemDictionary.Internationalization.RightToLeft==1)
										{
											x_grp-=4.5;
										}
										else
										{
											x_grp+=4.5;
										}
									}
									else
									{
										txtParam2.Parent = FooterBand1;
										FooterBand1.Components.Add(txtParam2);
										if(SystemDictionary.Internationalization.RightToLeft==1)
										{
											x2-=4.5;
										}
										else
										{
											x2+=4.5;
										}
									}
									//############################ GroupFooterBand Created ################# START

									Stimulsoft.Report.Components.StiText txtFValue;
									txtFValue=new Stimulsoft.Report.Components.StiText();
									if(SysDic.Reports[i].Columns[j].GroupBy==true)
									{
										txtFValue.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x_grp, y_grp, 4.5, 0.6);
										// Group summaries aggregate over GroupHeaderBand. An Avg
										// result is wrapped in Math.Round. For example, Formula
										// Avg on Orders.Amount gives
										// {Math.Round(Avg(GroupHeaderBand,Orders.Amount))}.
										if(SysDic.Reports[i].Columns[j].Formula=="Avg")
										{
											txtFValue.Text="{Math.Round("+SysDic.Reports[i].Columns[j].Formula+"(GroupHeaderBand,"+SysDic.Reports[i].Name+"."+SysDic.Reports[i].Columns[j].Name+"))}";
										}
										else
										{
											txtFValue.Text="{"+SysDic.Reports[i].Columns[j].Formula+"(GroupHeaderBand,"+SysDic.Reports[i].Name+"."+SysDic.Reports[i].Columns[j].Name+")}";
										}
									}
									else
									{
										txtFValue.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x2, y2, 4.5, 0.6);
										if(SysDic.Reports[i].Columns[j].Formula=="Avg")
										{
											// Footer summaries aggregate over DataBand1, so the
											// band names in these expressions must match the Name
											// values set on the bands. Sum on Orders.Amount gives
											// {Sum(DataBand1,Orders.Amount)}.
											txtFValue.Text="{Math.Round("+SysDic.Reports[i].Columns[j].Formula+"(DataBand1,"+SysDic.Reports[i].Name+"."+SysDic.Reports[i].Columns[j].Name+"))}";
										}
										else
										{
											txtFValue.Text="{"+SysDic.Reports[i].Columns[j].Formula+"(DataBand1,"+SysDic.Reports[i].Name+"."+SysDic.Reports[i].Columns[j].Name+")}";
										}
									}
	
									if(SystemDictionary.Internationalization.RightToLeft==1)
									{
										txtFValue.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
									}
									else
									{
										txtFValue.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
									}
									txtFValue.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
									txtFValue.Name = "txtFValue"+j;
									txtFValue.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
									txtFValue.Type = Stimulsoft.Report.Components.StiSystemTextType.Text;
							
									txtFValue.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
									txtFValue.Border = new Stimulsoft.Base.Drawing.StiBorder(
										Stimulsoft.Base.Drawing.StiBorderSides.None, 
										System.Drawing.Color.Black, 1,
										Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
										false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
									txtFValue.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
									txtFValue.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[3].ToString()));
									txtFValue.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
									txtFValue.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[2]);
									txtFValue.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
									txtFValue.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
									txtFValue.Page = Page1;
									if(SysDic.Reports[i].Columns[j].GroupBy==true)
									{
										txtFValue.Parent = GroupFooterBand1;
										GroupFooterBand1.Components.Add(txtFValue);
										// Pairs wrap exactly as in the filter grid. Left to right:
										// caption 0.5, value 5.0, then x moves 4.8 to 9.8 for the
										// second pair, with its value at 14.3. After every second
										// summary y goes down 1.2 and x returns to the start.
										count+=1;
										if(count%2==0)
										{
											y_grp+=1.2;
											if(SystemDictionary.Internationalization.RightToLeft==1)
											{
												x_grp=14.2;
											}
											else
											{
												x_grp=0.5;
											}
										}
										else
										{
											if(SystemDictionary.Internationalization.RightToLeft==1)
											{
												x_grp-=4.8;
											}
											else
											{
												x_grp+=4.8;
											}
										}
									}
									else
									{
										txtFValue.Parent = FooterBand1;
										FooterBand1.Components.Add(txtFValue);
										r+=1;
										if(r%2==0)
										{
											y2+=1.2;
											if(SystemDictionary.Internationalization.RightToLeft==1)
											{
												x2=14.2;
											}
											else
											{
												x2=0.5;
											}
										}
										else
										{
											if(SystemDictionary.Internationalization.RightToLeft==1)
											{
												x2-=4.8;
											}
											else
											{
												x2+=4.8;
											}
										}
									}
									//############################ GroupFooterBand Created ################# END
								}
							}
							// The band height is y_grp + 0.8. With one or two group summaries
							// y_grp is 0.2, so the height is 1.0. With three or four it is 1.4, so
							// the height is 2.2. The top of 2.8 set earlier is replaced by 0.4.
							GroupFooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, y_grp + 0.8);
							
							// The same rule applies to the page-wide footer, using y2. With no
							// formula columns the height is 1.0.
							FooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, y2 + 0.8);
							Page1.Components.Add(FooterBand1);

						Page1.ExcelSheetValue = null;
						// The 1 cm margins on all sides leave the 19 by 27.7 cm area that the
						// bands above are sized for.
						Page1.Margins = new Stimulsoft.Report.Components.StiMargins(1, 1, 1, 1);
						Page1.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();
						
						Stimulsoft.Report.Print.StiPrinterSettings StiPrinterSettings1=new Stimulsoft.Report.Print.StiPrinterSettings();
						// Odd and Even are the row styles named on DataBand1. Their backgrounds
						// come from ReportSettings[7] and ReportSettings[8], and both use the
						// value colour ReportSettings[2] and an 8 pt font.
						Stimulsoft.Report.StiStyle Odd=new Stimulsoft.Report.StiStyle();
						Odd.Name = "Odd";
						Odd.Border = new Stimulsoft.Base.Drawing.StiBorder(
							Stimulsoft.Base.Drawing.StiBorderSides.None, 
							System.Drawing.Color.Black, 1,
							Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
							false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						Odd.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[7]);
						Odd.Font = new System.Drawing.Font("Tahoma", 8);
						Odd.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[2]);
						// Despite the variable name, this style is named "Even", which is the name
						// DataBand1's EvenStyle looks for.
						Stimulsoft.Report.StiStyle Stile=new Stimulsoft.Report.StiStyle();
						Stile.Name = "Even";
						Stile.Border = new Stimulsoft.Base.Drawing.StiBorder(
							Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1,
							Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
							false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						Stile.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[8]);
						Stile.Font = new System.Drawing.Font("Tahoma", 8);
						Stile.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[2]);
						

						report1.PrinterSettings = StiPrinterSettings1;


						Page1.Page = Page1;
						// Clearing the pages drops the default first page of the new report, so
						// the saved report has exactly one page, the one built above.
						report1.Pages.Clear();
						report1.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {Page1});
						// Any existing styles are cleared before the two row styles are added, so
						// the report ends with just Odd and Even.
						report1.Styles.Clear();
						report1.Styles.AddRange(new Stimulsoft.Report.StiBaseStyle[]{Odd,Stile});

						// For the two solution-generation executors, the file goes into a
						// bin\Debug folder under Path\ProjectName\ProjectName. That folder is
						// created first, and CreateDirectory does nothing when it already exists.
						// Other executors save straight into Path.
						if(SysDic.Executor=="Vs2005SolutionGeneration" || SysDic.Executor=="Vs2003SolutionGeneration")						
						{
							System.IO.Directory.CreateDirectory(SysDic.Path+"\\"+SysDic.ProjectName+"\\"+SysDic.ProjectName+"\\"+"bin\\Debug");
							// The tabular file is named after the report's Name with the .mrt
							// extension. A later save for the same name replaces the file.
							report1.Save(SysDic.Path+"\\"+SysDic.ProjectName+"\\"+SysDic.ProjectName+"\\"+"bin\\Debug\\"+SysDic.Reports[i].Name+".mrt");
						}
						else
						{
							report1.Save(SysDic.Path+"\\"+SysDic.Reports[i].Name+".mrt");
						}
					}
					#region IsCard
					// Card layout: the same page, title and footer setup, with the group fields
					// set out as a two-column card inside the group header. It is built
					// independently of the tabular branch and saved with a _Card suffix.
					if(SysDic.Reports[i].IsCard==true)
					{
						Title=SysDic.Reports[i].DisplayName;
					
						//Olu ?turaca? m?z olan Report 'u Tan ?mlayal?m
						Stimulsoft.Report.StiReport report1=new Stimulsoft.Report.StiReport();
						Stimulsoft.Report.Components.StiPage Page1=report1.Pages[0];

						report1.NeedsCompiling = false;
						report1.ReferencedAssemblies=new String[] {
																					  "System.Dll",
																					  "System.Drawing.Dll",
																					  "System.Windows.Forms.Dll",
																					  "System.Data.Dll",
																					  "System.Xml.Dll",
																					  "Stimulsoft.Base.Dll",
																					  "Stimulsoft.Controls.Dll",
																					  "Stimulsoft.Report.Dll"};
						// Unlike the tabular layout, the card report's alias and name are the
						// DisplayName held in Title, not the report's Name.
						report1.ReportAlias = Title;
						report1.ReportName = Title;
						report1.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;
						report1.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;

						Page1 = new Stimulsoft.Report.Components.StiPage();
						Page1.Name = "Page1";
						//PageHeight: 29,7
						Page1.PageHeight =29.7;
						//PageWidth: 21
						Page1.PageWidth =21;


						Page1.Border = new Stimulsoft.Base.Drawing.StiBorder(
							Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black,
							2, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));

						Page1.Brush =new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);	
		
						//EkBilgi
		
		
						//Footer Band olu?tural?m

						Stimulsoft.Report.Components.StiPageFooterBand PageFooterBand1 = new Stimulsoft.Report.Components.StiPageFooterBand();
						// The card page footer uses the same 26.9 top and 0.8 height as the
						// tabular one, ending at the 27.7 cm usable bottom.
						PageFooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 26.9, 19, 0.8);
						
						PageFooterBand1.Name = "PageFooterBand1";
						
						PageFooterBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						
						PageFooterBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(
							Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1,
							Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
						
						PageFooterBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
		

						report1.Dictionary.Variables.Add("MyHeader", typeof(System.Drawing.Image));
						report1.Dictionary.Variables.Add("MyFooter", typeof(System.Drawing.Image));

						//EkBilgi						
		
						Stimulsoft.Report.Components.StiText txtDate							= new Stimulsoft.Report.Components.StiText();
							txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 5.2, 0.8);
							txtDate.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
							txtDate.Name = "txtDate";
							txtDate.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
							txtDate.Text = "{Today}";
							txtDate.Type = Stimulsoft.Report.Components.StiSystemTextType.Text;
							txtDate.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
							txtDate.Border = new Stimulsoft.Base.Drawing.StiBorder(
																						Stimulsoft.Base.Drawing.StiBorderSides.None, 
																						System.Drawing.Color.Black, 1,
																						Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
																						false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
							
							txtDate.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
							txtDate.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
							txtDate.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
							txtDate.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
							txtDate.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
							txtDate.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);


						Stimulsoft.Report.Components.StiText txtPage							= new Stimulsoft.Report.Components.StiText();
	

							txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(6.8, 0, 12.2, 0.8);
							txtPage.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
							txtPage.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
							txtPage.Name = "txtPage";
							txtPage.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
							txtPage.Text = "{PageNofM}";
							txtPage.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
							txtPage.Border = new Stimulsoft.Base.Drawing.StiBorder(
																					Stimulsoft.Base.Drawing.StiBorderSides.None, 
																					System.Drawing.Color.Black, 1,
																					Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
																					false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
							txtPage.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
							txtPage.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
							txtPage.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
							txtPage.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
							txtPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
							txtPage.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
							
						

						
		

						// In the card branch the footer texts are linked to the band before being
						// moved. They are put back into the band's Components list when the page
						// is assembled at the end.
						PageFooterBand1.Page = Page1;
						PageFooterBand1.Parent = Page1;

						txtDate.Page = Page1;
						txtDate.Parent = PageFooterBand1;
						txtPage.Page = Page1;
						txtPage.Parent = PageFooterBand1;

						//EkBilgi
						txtPage.HorAlignment=Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;//#
						txtDate.HorAlignment=Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
						
						// Same final footer row as the tabular layout: page number 0 to 2.4, image
						// 2.4 to 17.2, and date 17.2 to 19.
						txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(17.2, 0, 1.8, 0.8);
						txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 2.4, 0.8);//#

						

						
						//Title Bandı Oluşturalım
						Stimulsoft.Report.Components.StiReportTitleBand  ReportTitleBand1 = new Stimulsoft.Report.Components.StiReportTitleBand();


						//ReportTitleBand1 Sec Tan?mlayal?m
						ReportTitleBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, 2.8);
						ReportTitleBand1.Name = "ReportTitleBand1";
						ReportTitleBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						ReportTitleBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(
							Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1,
							Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						ReportTitleBand1.Brush =  new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);


						//Mevcut Componentleri temizle
						ReportTitleBand1.Components.Clear();

						//EkBilgi
						Stimulsoft.Report.Components.StiText txtTitle							= new Stimulsoft.Report.Components.StiText();
							txtTitle.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(5, 1.8, 8, 0.8);
							txtTitle.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
							txtTitle.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
							txtTitle.Name = "txtTitle";
							txtTitle.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
							txtTitle.Text = Title;
							txtTitle.Type = Stimulsoft.Report.Components.StiSystemTextType.Text;
							txtTitle.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
							txtTitle.Border = new Stimulsoft.Base.Drawing.StiBorder(
																						Stimulsoft.Base.Drawing.StiBorderSides.None, 
																						System.Drawing.Color.Black, 1,
																						Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
																						false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
							txtTitle.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
							txtTitle.Font = new System.Drawing.Font("Times New Roman", 18, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
							txtTitle.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
							txtTitle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
							txtTitle.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
							txtTitle.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);

						ReportTitleBand1.Components.Add(txtTitle);

						Stimulsoft.Report.Components.StiImage Image1							= new Stimulsoft.Report.Components.StiImage();

							Image1.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Center;
							Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 1.8);
							Image1.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{MyHeader}");
							Image1.Name = "Image1";
							Image1.Stretch = true;
							Image1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
							Image1.Border = new Stimulsoft.Base.Drawing.StiBorder(
																					Stimulsoft.Base.Drawing.StiBorderSides.None, 
																					System.Drawing.Color.Black, 1,
																					Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
																					false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
							Image1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);

						ReportTitleBand1.Components.Add(Image1);

						Stimulsoft.Report.Components.StiImage Image2							= new Stimulsoft.Report.Components.StiImage();

							Image2.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Center;
							Image2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(2.4, 0, 14.8, 0.8);
							Image2.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{MyFooter}");
							Image2.Name = "Image2";
							Image2.Stretch = true;
							Image2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
							Image2.Border = new Stimulsoft.Base.Drawing.StiBorder(
																				  Stimulsoft.Base.Drawing.StiBorderSides.None, 
																				  System.Drawing.Color.Black, 1,
																				  Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
																				  false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
							Image2.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);



						
						
						
						//Report settings
						
						double x=0.5;
						// Card fields are placed inside the group header band, so y starts at the
						// band's top rather than below a title.
						double y=0;
						
						// rs is the height of the current field's cells. It starts at 1 cm for
						// each card report, which applies until a String or Image field sets it.
						double rs=1;
						// rowH tracks the taller of the two fields in the current pair, so both
						// cells of the row fit before y moves down.
						double rowH=0;
						int itemCount=0;
						// IsFirst is reset again here for the card branch, so a group header set
						// up by the tabular branch of the same report does not count.
						IsFirst=false;

			
						
						if(SystemDictionary.Internationalization.RightToLeft==1)
						{
							x=14.2;
						}

						//GroupHeaderBand kullan

						
						Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand1;
						
						// Created and later added to the page whether or not a qualifying column
						// is found. It is only given a condition, name and brushes when one is
						// found.
						GroupHeaderBand1=new Stimulsoft.Report.Components.StiGroupHeaderBand();
						
							
						// The first visible group column with no formula sets the card's grouping
						// condition, so each card covers one value of that column.
						for(j=0;j<SysDic.Reports[i].Columns.Count;j++)
						{
							if(SysDic.Reports[i].Columns[j].GroupBy==true && IsFirst==false && SysDic.Reports[i].Columns[j].Visible==true && SysDic.Reports[i].Columns[j].Formula=="None")
							{
								IsFirst=true;

								GroupHeaderBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.99);
								GroupHeaderBand1.Condition = new Stimulsoft.Report.Components.StiGroupConditionExpression("{"+SysDic.Reports[i].Name+"."+SysDic.Reports[i].Columns[j].Name+"}");
								GroupHeaderBand1.Name = "GroupHeaderBand";
								GroupHeaderBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(
																								Stimulsoft.Base.Drawing.StiBorderSides.None, 
																								System.Drawing.Color.Black, 1,
																								Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
																								false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
								GroupHeaderBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
								if(SysDic.Reports[i].IsBreak)
								{
									GroupHeaderBand1.NewPageBefore=true;
								}
								GroupHeaderBand1.Page = Page1;
								GroupHeaderBand1.Parent = Page1;
								Page1.Components.Add(GroupHeaderBand1);
							}
						}


						for(j=0;j<SysDic.Reports[i].Columns.Count;j++)
						{
							if(SysDic.Reports[i].Columns[j].GroupBy==true && SysDic.Reports[i].Columns[j].Visible==true && SysDic.Reports[i].Columns[j].Formula=="None")
							{
								// Card group column names are split on '_'. Index 1 is matched
								// against an entity name and index 2 against a field name, so a
								// name with fewer than three parts matches no entity. type and length
								// are not reset for each column, so a column with no match reuses
								// the values from the previous column.
								Cols=SysDic.Reports[i].Columns[j].Name.ToString().Split(Del);

								// Every entity is checked, and inside a matching entity every
								// field. The loops do not stop at the first hit, so when names
								// repeat, the last matching field's DataType and Size win.
								for(k=0;k<SysDic.BizEntities.Count;k++)
								{
									if(Cols.Length>2 && SysDic.BizEntities[k].Name==Cols[1])
									{
										for(m=0;m<SysDic.BizEntities[k].Fields.Count;m++)
										{
											if(SysDic.BizEntities[k].Fields[m].Name==Cols[2])
											{
												type=SysDic.BizEntities[k].Fields[m].DataType;
												length=SysDic.BizEntities[k].Fields[m].Size;
											}
										}
									}
								}


																
								//Hdr
								Stimulsoft.Report.Components.StiText[] txtGrp=new Stimulsoft.Report.Components.StiText[100];
								// A fresh 100-slot array is made for each column, with only index
								// j used. A column index of 100 or more would go to the catch
								// block.
								txtGrp[j] = new Stimulsoft.Report.Components.StiText();
								if(type=="String")
								{
									// The cell height for strings grows with field size, at one
									// centimetre per 20 characters. For example, Size 100 gives 5
									// cm. length is divided by 20.0, so a size of 50 gives 2.5.
									// rs is not reset, so other types keep the previous height.
									rs=length/20.0;
								}
								// Image fields use a fixed 1.6 cm height, which matches the 1.6 cm
								// image box placed beside the caption.
								if(type=="Image")
								{
									rs=1.6;
								}
								// The caption takes the current row height rs, so a tall String
								// field's caption is as tall as its value.
								txtGrp[j].ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, y, 4.5, rs);
								if(SystemDictionary.Internationalization.RightToLeft==1)
								{
									txtGrp[j].HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
								}
								else
								{
									txtGrp[j].HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
								}
								txtGrp[j].LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
								// Card captions reuse the txtParam name pattern with the column
								// index, so two captions in one report never share a name.
								txtGrp[j].Name = "txtParam"+j;
								txtGrp[j].Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
								txtGrp[j].Text = SysDic.Reports[i].Columns[j].DisplayName; 
								txtGrp[j].Type = Stimulsoft.Report.Components.StiSystemTextType.Text;
								// Text is aligned to the top because a cell may be several
								// centimetres tall. The first line of a long value then lines up
								// with its caption.
								txtGrp[j].VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
								txtGrp[j].Border = new Stimulsoft.Base.Drawing.StiBorder(
																							Stimulsoft.Base.Drawing.StiBorderSides.None, 
																							System.Drawing.Color.Black, 1,
																							Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
																							false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
								txtGrp[j].Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
								txtGrp[j].Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[1].ToString()), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
								txtGrp[j].Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
								txtGrp[j].TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
								txtGrp[j].TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
								txtGrp[j].TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
								txtGrp[j].Page = Page1;
								
								txtGrp[j].Parent = GroupHeaderBand1;
								GroupHeaderBand1.Components.Add(txtGrp[j]);	
								
								if(SystemDictionary.Internationalization.RightToLeft==1)
								{
									x-=4.5;
								}
								else
								{
									x+=4.5;
								}

								//Value
								if(type=="Image")
								{
									Stimulsoft.Report.Components.StiImage imgValue=new Stimulsoft.Report.Components.StiImage();
									imgValue.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, y, 4.5, 1.6);
									// Image fields show the picture from the data field itself
									// through an image expression, instead of as text.
									imgValue.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{"+SysDic.Reports[i].Name+"."+SysDic.Reports[i].Columns[j].Name+"}");
									imgValue.Name = "Img"+j;
									imgValue.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
									imgValue.Border = new Stimulsoft.Base.Drawing.StiBorder(
										Stimulsoft.Base.Drawing.StiBorderSides.None, 
										System.Drawing.Color.Black, 1,
										Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
										false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
									imgValue.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
									imgValue.Page = Page1;
									imgValue.Parent = GroupHeaderBand1;
									GroupHeaderBand1.Components.Add(imgValue);
								}
								else
								{
									Stimulsoft.Report.Components.StiText[] txtValue=new Stimulsoft.Report.Components.StiText[100];
									txtValue[j] = new Stimulsoft.Report.Components.StiText();
									// Non-image values are text cells with the same height rs as
									// their caption.
									txtValue[j].ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, y, 4.5, rs);
									if(SystemDictionary.Internationalization.RightToLeft==1)
									{
										txtValue[j].HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
									}
									else
									{
										txtValue[j].HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
									}
									txtValue[j].LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
									txtValue[j].Name = "txtValue"+j;
									txtValue[j].Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
									txtValue[j].Type = Stimulsoft.Report.Components.StiSystemTextType.Text;
									txtValue[j].Text="{"+SysDic.Reports[i].Name+"."+SysDic.Reports[i].Columns[j].Name+"}"; 
									txtValue[j].VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
									txtValue[j].Border = new Stimulsoft.Base.Drawing.StiBorder(
										Stimulsoft.Base.Drawing.StiBorderSides.None, 
										System.Drawing.Color.Black, 1,
										Stimulsoft.Base.Drawing.StiPenStyle.Solid, 
										false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
									txtValue[j].Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
									// Card values use the caption font size from ReportSettings[1]
									// and the caption colour from ReportSettings[0], unlike
									// tabular values, which use entries 3 and 2.
									txtValue[j].Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[1].ToString()), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
									txtValue[j].Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
									txtValue[j].TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((System.Drawing.Color)SysDic.ReportSettings[0]);
									txtValue[j].TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
									txtValue[j].TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
									txtValue[j].Page = Page1;

									txtValue[j].Parent = GroupHeaderBand1;
									GroupHeaderBand1.Components.Add(txtValue[j]);	
								}
							
								// Each placed field, whether text or image, counts toward filling
								// the current two-field row.
								itemCount++;
								// Example: a String field of size 40 (rs 2) paired with an Image
								// field (rs 1.6) gives a rowH of 2. When the pair completes, y
								// becomes 0 + 2 + 0.2 = 2.2.
								rowH=Math.Max(rowH,rs);
								if(itemCount%2==0)
								{
									// After each pair of fields, the card moves down by the
									// taller row height of the pair plus a 0.2 cm gap, and x
									// returns to the row start.
									y=y+rowH+0.2;
									rowH=0;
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
									// After the first field of a row, x has already moved 4.5 past
									// the caption. Another 4.8 puts the second caption at 9.8 when
									// the row starts at 0.5.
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
						// The group header is sized from the final y. A trailing single field does
						// not move y, so it is covered only by the extra 0.8. With three fields
						// after a 2.2 cm first row, the height is 3.0.
						GroupHeaderBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, y+0.8);


						// The card data band gets no components. The visible content is in the
						// group header, and the band only drives iteration over the report's data
						// source.
						Stimulsoft.Report.Components.StiDataBand DataBand1=new Stimulsoft.Report.Components.StiDataBand();
						
						// Placed 1.6 cm below the last card row, mirroring the tabular placement
						// rule.
						DataBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, y+1.6, 19, 0.6);
						DataBand1.DataRelationName = "";
						DataBand1.DataSourceName = SysDic.Reports[i].Name;
						DataBand1.Name = "DataBand1";

						DataBand1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
							
						DataBand1.Sort = new String[]{};
						DataBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(
							Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1,
							Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						
						DataBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
		
						DataBand1.MasterComponent = null;

						DataBand1.Page = Page1;
						DataBand1.Parent = Page1;

						ReportTitleBand1.Page = Page1;
						ReportTitleBand1.Parent = Page1;

						GroupHeaderBand1.Page=Page1;
						GroupHeaderBand1.Parent=Page1;
						
						txtTitle.Page = Page1;
						txtTitle.Parent = ReportTitleBand1;

						Image1.Page = Page1;
						Image1.Parent = ReportTitleBand1;

						Image2.Page = Page1;
						Image2.Parent = PageFooterBand1;
						
						Page1.ExcelSheetValue = null;
						Page1.Margins = new Stimulsoft.Report.Components.StiMargins(1, 1, 1, 1);
						Page1.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();
						
						Stimulsoft.Report.Print.StiPrinterSettings StiPrinterSettings1=new Stimulsoft.Report.Print.StiPrinterSettings();
						report1.PrinterSettings = StiPrinterSettings1;
						
						Page1.Page = Page1;

						// The footer's components are cleared and re-added in a fixed order: date,
						// footer image, page number. This makes the collection hold exactly these
						// three.
						PageFooterBand1.Components.Clear();
						PageFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[]{txtDate,Image2,txtPage});
						// The page's list is replaced with exactly four bands in this order. This
						// also removes the earlier direct add of the group header, so it is not
						// listed twice.
						Page1.Components.Clear();
						Page1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[]{PageFooterBand1,ReportTitleBand1,GroupHeaderBand1,DataBand1});

						report1.Pages.Clear();
						report1.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {Page1});

						if(SysDic.Executor=="Vs2005SolutionGeneration" || SysDic.Executor=="Vs2003SolutionGeneration")						
						{
							System.IO.Directory.CreateDirectory(SysDic.Path+"\\"+SysDic.ProjectName+"\\"+SysDic.ProjectName+"\\"+"bin\\Debug");
							// The card file uses the same folder rule as the tabular file, with
							// _Card appended to the report's Name. It never overwrites the tabular
							// file of the same report.
							report1.Save(SysDic.Path+"\\"+SysDic.ProjectName+"\\"+SysDic.ProjectName+"\\"+"bin\\Debug\\"+SysDic.Reports[i].Name+"_Card.mrt");
						}
						else
						{
							report1.Save(SysDic.Path+"\\"+SysDic.Reports[i].Name+"_Card.mrt");
						}
					}
					#endregion IsCard

				}
				

				//#################################################################
			}
			catch (Exception e)
			{
				// Any exception thrown while building or saving, such as a bad cast, a parse
				// failure or an IO error, ends the whole loop. Reports later in the list are not
				// generated.
				ArrayList all=new ArrayList();
				all.Add("#$* Exception Occured *$#");
				all.Add(e.Message);
				all.Add(e.StackTrace);
				return all;
			}
			// Reached only when the loop finishes without an exception.
			return ews.OutputCode;

		}
	}
}
