/*
 * Builds one Stimulsoft report template (.mrt) per qualifying form in a system dictionary and
 * saves it to disk. Each constructor builds that dictionary once with FactorySystemDictionary and
 * keeps it in SysDic. Run and RunExe then walk SysDic.Forms, and for every form whose first view
 * is Master or Detail they lay out an A4 page. The page holds a header image and title, Master
 * fields as label/value pairs in the title band or a footer band, Detail fields as table columns
 * in a header band and a data band, and a page footer with date, footer image and page number.
 * Colours and font sizes come from SysDic.ReportSettings by index, and positions are mirrored when
 * SystemDictionary.Internationalization.RightToLeft is 1; RunExe repeats Run's layout but returns
 * any exception as a list instead of throwing it.
 */
using System;
using SpritesLibrary.DrawingSurfaceControl ;
using System.Collections ;
using CaltaVio ;
using ProgressForms;
using CodeModifierLib ;

namespace QualeZo
{
	/// <summary>
	/// Turns the forms, views and fields held in a SystemDic into saved report templates. Each of
	/// the three constructors fills SysDic, so any of them may be used before calling Run or
	/// RunExe.
	/// </summary>
	public class ZalroRixMasterReportTemplate
	{
		/// <summary>
		/// Filled by every constructor and the only source the generation methods read from. Forms,
		/// ReportSettings, Executor, Path and ProjectName all come from here, so a constructor must
		/// have finished before Run or RunExe is called.
		/// </summary>
		private SystemDic SysDic ;
		/// <summary>
		/// Constructor arguments kept next to the dictionary that was built from them; the layout
		/// code below works only through SysDic.
		/// </summary>
		private SpriteTreeView treeView ;
		private ArrayList[] factorySettingsData ;

		/// <summary>
		/// Shortest form: builds the dictionary from the tree view and the factory settings alone.
		/// </summary>
		public ZalroRixMasterReportTemplate (SpriteTreeView treeView, ArrayList[] factorySettingsData )
		{
			this.treeView = treeView ;
			this.factorySettingsData = factorySettingsData ;		
			FactorySystemDictionary fsd = new FactorySystemDictionary () ;
			// GetSysDic receives the same tree view and settings array stored just above, so the
			// fields and SysDic describe the same input.
			SysDic = fsd.GetSysDic ( treeView, factorySettingsData ) ;

		}

		/// <summary>
		/// Adds template settings and a progress form, both passed straight to GetSysDic; nothing
		/// else in the class holds on to them.
		/// </summary>
		public ZalroRixMasterReportTemplate (SpriteTreeView treeView,ArrayList[] factorySettingsData, ArrayList templateSettingsData,ProgressFrm2 progreesFrm)	
		{
			this.treeView=treeView ;
			this.factorySettingsData=factorySettingsData ;
			FactorySystemDictionary fsd=new FactorySystemDictionary() ;
			SysDic=fsd.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm);	
		}

		/// <summary>
		/// Widest form: adds project information and executor settings for GetSysDic. Run and
		/// RunExe read SysDic.Executor, SysDic.Path and SysDic.ProjectName when they save, so this
		/// overload is the one that can carry those values in.
		/// </summary>
		public ZalroRixMasterReportTemplate (SpriteTreeView treeView,ArrayList[] factorySettingsData, ArrayList templateSettingsData,ProgressFrm2 progreesFrm, ArrayList ProjectInfo,ArrayList executorSettingsData)	
		{
			this.treeView=treeView ;
			this.factorySettingsData=factorySettingsData ;
			FactorySystemDictionary fsd=new FactorySystemDictionary() ;
			SysDic=fsd.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm,ProjectInfo,executorSettingsData);	
		}

		/// <summary>
		/// Generates and saves one template per qualifying form and returns nothing. Nothing here
		/// catches exceptions. A ReportSettings entry that is not a Color fails its cast with
		/// InvalidCastException, and a font size or angle that float.Parse rejects throws
		/// FormatException. Either stops the loop, so forms after the failing one get no file,
		/// while files already saved stay on disk.
		/// </summary>
		public void Run(string generation_path_to_go)
		{

			generation_path_to_go=generation_path_to_go+"\\";	
			int i=0;
			int j=0;
			int k=0;
			// Holds the current form's display name; it becomes the report name, the alias and the
			// big title text.
			string MasterName="Test";
			// Sum of the Detail column widths for the current form; reset to 0 per form before the
			// column passes.
			double tot_W=0;

			// One independent StiReport is created per form, so component names such as
			// txtParam0_1 only have to be unique within a single form.
			for(i=0;i<SysDic.Forms.Count;i++)
			{
				MasterName=SysDic.Forms[i].DisplayName;
				// A form with no views is skipped. Without this check, the Views[0] access on the
				// next line would throw.
				if(SysDic.Forms[i].Views.Count>0)
				{

                    // Only the first view's Type decides whether the form gets a report; a form
                    // whose first view is neither Master nor Detail is skipped even if a later
                    // view is one of them.
                    if (SysDic.Forms[i].Views[0].Type == "Master" || SysDic.Forms[i].Views[0].Type == "Detail")
					{
                    #region
						// Report.Pages[0] is read into page1 here, but page1 is replaced a few
						// lines below; only the page built below ends up in the report after the
						// final Pages.Clear and AddRange.
						Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();
						Stimulsoft.Report.Components.StiPage page1 = Report.Pages[0];
						// The report is only saved as a template here, so its script is not
						// compiled at this point.
						Report.NeedsCompiling = false;
						// These assembly names are stored in the saved template together with the
						// C# script language set below.
						Report.ReferencedAssemblies =new string[] {
																"System.Dll",
																"System.Drawing.Dll",
																"System.Windows.Forms.Dll",
																"System.Data.Dll",
																"System.Xml.Dll",
																"Stimulsoft.Base.Dll",
																"Stimulsoft.Controls.Dll",
																"Stimulsoft.Report.Dll",
																};
						Report.ReportAlias = MasterName;
						Report.ReportName = MasterName;
						// With centimetre units, every RectangleD below reads as left, top, width
						// and height in cm.
						Report.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;
						Report.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
						page1 = new Stimulsoft.Report.Components.StiPage ();
						page1.Name = "Page1";
                        // A4 portrait, 21 by 29.7 cm. The 1 cm margins set near the end leave 19
                        // cm of usable width and 27.7 cm of height, which is why every full-width
                        // band and component below is 19 wide.
                        page1.PageHeight = 29.7;
                        page1.PageWidth = 21;
						page1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 2, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						page1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        #region
						Stimulsoft.Report.Components.StiPageFooterBand pageFooter = new Stimulsoft.Report.Components.StiPageFooterBand();
                        // Top 26.9 plus height 0.8 gives 27.7, the bottom of the printable height,
                        // so the page footer sits flush at the bottom margin.
                        pageFooter.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 26.9, 19, 0.8);
						pageFooter.Name = "PageFooterBand1";
						pageFooter.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						pageFooter.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						pageFooter.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						// Declares the two image variables that Image1 and Image2 read through
						// their {MyHeader} and {MyFooter} expressions, so those expressions
						// resolve inside the template.
						Report.Dictionary.Variables.Add("MyHeader",typeof(System.Drawing.Image));
						Report.Dictionary.Variables.Add("MyFooter",typeof(System.Drawing.Image));
						// Date field of the page footer; the rectangle and alignment set here are
						// replaced further down, before the component is attached to pageFooter.
						Stimulsoft.Report.Components.StiText txtDate = new Stimulsoft.Report.Components.StiText();
                        txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 4.6, 0.8);
						txtDate.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
						txtDate.Name = "txtDate";
						txtDate.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						// {Today} is evaluated by the report engine when it renders, so the
						// printed date is the render date and not the date of generation.
						txtDate.Text = "{Today}";
						txtDate.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
						txtDate.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
						txtDate.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						txtDate.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						txtDate.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
						txtDate.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
						// ReportSettings[0] must hold a System.Drawing.Color. The same colour is
						// used for the date, page number, title, Master labels and Detail
						// headings.
						txtDate.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[0])));
						txtDate.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						txtDate.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						// Page number text using the {PageNofM} system variable; like txtDate, its
						// first rectangle and right alignment are overridden before it is
						// attached.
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
						txtPage.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
						txtPage.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
						txtPage.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[0])));
						txtPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						txtPage.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						Stimulsoft.Report.Components.StiHorizontalLinePrimitive HorizontalLine2 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive();
                        // The height of 0.0254 cm equals 0.01 inch, so the line has a hairline box
                        // across the full 19 cm width.
                        HorizontalLine2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.0254);
						// ReportSettings[4] is also the start colour of the column-heading
						// gradient, so the rule and the heading strip share a colour.
						HorizontalLine2.Color = ((System.Drawing.Color)(SysDic.ReportSettings[4]));
						HorizontalLine2.Name = "HorizontalLine2";
						HorizontalLine2.Size = 6F;
						HorizontalLine2.Page = page1;
						// Band printed after the data rows. PrintIfEmpty and PrintOnAllPages keep
						// it printing even with no rows and on every page. It receives the Master
						// fields whose FieldClass is not "Ordinary", and its 8.2/0.2 rectangle is
						// replaced once those fields are placed.
						Stimulsoft.Report.Components.StiFooterBand footerBand = new Stimulsoft.Report.Components.StiFooterBand();
                        footerBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 8.2, 19, 0.2);
						footerBand.Name = "FooterBand1";
						footerBand.PrintIfEmpty = true;
						footerBand.PrintOnAllPages = true;
						footerBand.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						footerBand.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						footerBand.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						// Parent is set before the line goes into Components, and the band's list
						// is cleared first so the line is its only child before field pairs are
						// appended.
						HorizontalLine2.Parent = footerBand;
						footerBand.Components.Clear();
						footerBand.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {HorizontalLine2});
						pageFooter.Page = page1;
						pageFooter.Parent = page1;
						// Final footer layout: page number at 0 to 2.4, Image2 at 2.4 to 17.2 and
						// the date at 17.2 to 19. The three pieces tile the 19 cm width with no
						// overlap, which is why both texts end up left-aligned in narrow boxes.
						txtPage.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
						txtDate.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
						txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(17.2, 0, 1.8, 0.8);
						txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 2.4, 0.8);
						txtDate.Page = page1;
						txtDate.Parent = pageFooter;
						txtPage.Page = page1;
						txtPage.Parent = pageFooter;
						footerBand.Page = page1;
						footerBand.Parent = page1;
						// Band printed once at the report start. It holds the header image, the
						// title and every Master field whose FieldClass is "Ordinary"; its height
						// is recomputed from the row cursor after the fields are placed.
						Stimulsoft.Report.Components.StiReportTitleBand reportTitleBand = new Stimulsoft.Report.Components.StiReportTitleBand();
                        reportTitleBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, 2.8);
						reportTitleBand.Name = "ReportTitleBand1";
						reportTitleBand.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						reportTitleBand.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						reportTitleBand.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						reportTitleBand.Components.Clear();
						Stimulsoft.Report.Components.StiText txtTitle = new Stimulsoft.Report.Components.StiText();
                        // Centred title box from x 5 to 13 at y 1.8, directly under Image1, which
                        // covers y 0 to 1.8. It ends at 2.6, and the first field row starts at
                        // 3.2, leaving a 0.6 cm gap.
                        txtTitle.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(5, 1.8, 8, 0.8);
						txtTitle.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
						txtTitle.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
						txtTitle.Name = "txtTitle";
						txtTitle.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						// The form's display name is used as the title text, in the same way
						// MasterName was used for the report name.
						txtTitle.Text = MasterName;
						txtTitle.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
						txtTitle.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
						txtTitle.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						txtTitle.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
						// Title uses 18 pt bold Times New Roman; unlike the field texts, its size
						// does not come from ReportSettings.
						txtTitle.Font = new System.Drawing.Font("Times New Roman", 18, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						txtTitle.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
						txtTitle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[0])));
						txtTitle.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						txtTitle.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						reportTitleBand.Components.Add(txtTitle);
						// Full-width header picture filled from the MyHeader variable. With
						// Stretch set, the picture is scaled into the 19 by 1.8 box.
						Stimulsoft.Report.Components.StiImage Image1 = new Stimulsoft.Report.Components.StiImage();
						Image1.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Center;
						Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 1.8);
						Image1.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{MyHeader}");
						Image1.Name = "Image1";
						Image1.Stretch = true;
						Image1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						Image1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						Image1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						reportTitleBand.Components.Add(Image1);
						// Footer picture from MyFooter. Its 2.4 to 17.2 span fills the gap between
						// the page number and the date boxes.
						Stimulsoft.Report.Components.StiImage Image2 = new Stimulsoft.Report.Components.StiImage();
						Image2.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Center;
						Image2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(2.4, 0, 14.8, 0.8);
						Image2.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{MyFooter}");
						Image2.Name = "Image2";
						Image2.Stretch = true;
						Image2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						Image2.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						Image2.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						// Two independent layout cursors start here. x1, Rows_Y, h and forRows_Y
						// place title-band fields starting at y 3.2; x2, y, h2 and Counter place
						// footer-band fields starting at y 0.2, just below the hairline.
						double x1=0.5;
						double x2=0.5;
						double Rows_Y=3.2;
						double y=0.2;
						double h=1;
						double h2=1;
						int forRows_Y=0;
						int Counter=0;
						// For right-to-left layouts each row starts from the right. A label at
						// 14.2 spans to 18.7, inside the 19 cm width, and its value box goes 4.5
						// further left, to 9.7.
						if(SystemDictionary.Internationalization.RightToLeft==1)
						{
							x1=14.2;
							x2=14.2;
						}
						// First pass over views: only Master views are placed here. Detail views
						// are handled by the two column passes after the header band is built.
						for(j=0;j<SysDic.Forms[i].Views.Count;j++)
						{
							if(SysDic.Forms[i].Views[j].Type=="Master")
							{ 
								for (k=0;k<SysDic.Forms[i].Views[j].Fields.Count;k++)
								{
									// Each Master field becomes a report variable with the field's
									// name: Image fields as an Image-typed variable, all others as
									// a variable with an empty string. The value box and image
									// expressions below refer to these names.
									if(SysDic.Forms[i].Views[j].Fields[k].DataType=="Image")
									{
										Report.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name,typeof(System.Drawing.Image));
									}
									else
									{
										Report.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name,"");
									}
									// The label box carrying the field's display name; its band
									// and position depend on FieldClass and are set once the value
									// part is ready.
									Stimulsoft.Report.Components.StiText txtParam = new Stimulsoft.Report.Components.StiText();
									// h (title band) or h2 (footer band) is the row height for
									// this pair. A String field uses
									// Size/20 (for example, Size 40 gives 2 cm). An Image field
									// uses 1.6. Any other type keeps the height left by the previous
									// field of the same band, or 1 right after a row break.
									if (SysDic.Forms[i].Views[j].Fields[k].DataType=="String") 
									{
										// Any FieldClass other than exactly "Ordinary", null
										// included, routes the field to the footer band and its h2
										// height; only "Ordinary" uses the title band and h.
										if(SysDic.Forms[i].Views[j].Fields[k].FieldClass!="Ordinary")
										{
											h2=SysDic.Forms[i].Views[j].Fields[k].Size/20;
										}
										else
										{
											h=SysDic.Forms[i].Views[j].Fields[k].Size/20;
										}
									}
									if (SysDic.Forms[i].Views[j].Fields[k].DataType=="Image") 
									{
										if(SysDic.Forms[i].Views[j].Fields[k].FieldClass!="Ordinary")
										{
											h2=1.6;
										}
										else
										{
											h=1.6;
										}
									}
									// Label and value face each other. Left to right, the label is
									// right-aligned with its value on its right; right to left,
									// the label is left-aligned and its value box sits to its
									// left.
									if(SystemDictionary.Internationalization.RightToLeft==1)
									{
										txtParam.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
									}
									else
									{
										txtParam.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
									}
									txtParam.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
									// Names embed the view index j and field index k, so fields in
									// different views of the same form still get distinct
									// component names.
									txtParam.Name = "txtParam"+j+"_"+k;
									txtParam.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
									txtParam.Text = SysDic.Forms[i].Views[j].Fields[k].DisplayName;
									txtParam.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
									txtParam.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
									txtParam.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
									txtParam.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
									// ReportSettings[1] is converted with ToString and then
									// float.Parse, so it may be stored as a number or as a numeric
									// string; anything unparsable throws FormatException.
									txtParam.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[1].ToString()), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
									txtParam.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
									txtParam.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[0])));
									txtParam.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
									txtParam.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
									txtParam.Page = page1;
									// Both an image and a text component are created for every
									// field, but only one is configured: Imgx for Image fields,
									// txtValue for the rest.
									Stimulsoft.Report.Components.StiImage Imgx = new Stimulsoft.Report.Components.StiImage();
									Stimulsoft.Report.Components.StiText txtValue = new Stimulsoft.Report.Components.StiText();
									// An Image field's picture always goes into the title band at
									// the current label slot (x1, Rows_Y), 4.5 by 1.6. This
									// happens even for a footer-class field, whose x1 slot is then
									// left unchanged by that field.
									if (SysDic.Forms[i].Views[j].Fields[k].DataType=="Image") 
									{
										Imgx.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x1, Rows_Y, 4.5, 1.6);
										// The braces make the image data an expression that reads
										// the Image-typed variable registered for this field
										// above.
										Imgx.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{" + SysDic.Forms[i].Views[j].Fields[k].Name + "}");
										Imgx.Name = "Img"+j+"_"+k;
										Imgx.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
										Imgx.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
										Imgx.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
										Imgx.Page = page1;
										Imgx.Parent=reportTitleBand;
										reportTitleBand.Components.Add(Imgx);
									}
									else
									{
										// Value box for non-image fields. Its text is an
										// expression reading the same-named variable registered
										// above, so the template prints whatever value is assigned
										// to that variable.
										txtValue.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
										txtValue.Name = "txtValue"+j+"_"+k;
										if(SystemDictionary.Internationalization.RightToLeft==1)
										{
											txtValue.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
										}
										else
										{
											txtValue.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
										}
										txtValue.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
										txtValue.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
										txtValue.Text = "{"+SysDic.Forms[i].Views[j].Fields[k].Name+"}";
										txtValue.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
										txtValue.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
										txtValue.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
										// Values use ReportSettings[3] as a regular-weight size
										// and ReportSettings[2] as their colour, which sets them
										// apart from the bold labels sized by [1] and coloured by
										// [0].
										txtValue.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[3].ToString()), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
										txtValue.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
										txtValue.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[2])));
										txtValue.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
										txtValue.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
										txtValue.Page = page1;
									}
							
									// Footer placement: the label takes the x2 slot and the value
									// sits 4.5 further along. Left to right, the first pair is
									// label 0.5 and value 5.0, and the second is label 9.8 and
									// value 14.3, ending at 18.8.
									if(SysDic.Forms[i].Views[j].Fields[k].FieldClass!="Ordinary")
									{
										// Height h2 is whatever the String or Image rule above
										// left for this band; for other types it is the value left
										// by an earlier footer field, or 1.
										txtParam.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x2, y, 4.5, h2);
										
										if(SystemDictionary.Internationalization.RightToLeft==1)
										{
											x2=x2-4.5;
										}
										else
										{
											x2 = x2 + 4.5;
										}

										// The value rectangle is built after x2 has moved, so it
										// lands exactly one 4.5 cm box beside the label, on the
										// right or the left depending on direction.
										txtValue.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x2, y, 4.5, h2);
										txtParam.Parent = footerBand;
										txtValue.Parent = footerBand;
										footerBand.Components.Add(txtParam);
										footerBand.Components.Add(txtValue);
										Counter=Counter+1;
										// After every second footer field the row advances by h2
										// plus a 0.2 cm gap, h2 resets to 1, and x2 returns to the
										// starting column. Otherwise x2 moves by another 4.8 cm
										// (4.5 width + 0.3 gap) to the second pair slot.
										if(Counter%2==0)
										{
											y=y + h2 + 0.2;
											h2=1;
											if(SystemDictionary.Internationalization.RightToLeft==1)
											{
												x2=14.2;
											}
											else
											{
												x2 = 0.5;
											}
										}
										else
										{
											if(SystemDictionary.Internationalization.RightToLeft==1)
											{
												x2=x2-4.8;
											}
											else
											{
												x2 = x2 + 4.8;
											}
										}
									}
									else
									{
										// Title-band placement mirrors the footer logic but uses
										// x1, Rows_Y, h and forRows_Y, so the two bands flow
										// independently. Three title fields and one footer field
										// give two title rows and one footer row.
										txtParam.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x1, Rows_Y, 4.5, h);

										if(SystemDictionary.Internationalization.RightToLeft==1)
										{
											x1=x1-4.5;
										}
										else
										{
											x1 = x1 + 4.5;
										}

										// As with the footer, the value box is positioned after x1
										// has been shifted by 4.5.
										txtValue.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x1, Rows_Y, 4.5, h);
										txtParam.Parent = reportTitleBand;
										txtValue.Parent = reportTitleBand;
										// For Image fields only the picture added earlier is in
										// the band. The label and the unconfigured value box get a
										// parent but are not listed as children, yet the field
										// still uses a slot and counts toward the row pairing
										// below.
										if(SysDic.Forms[i].Views[j].Fields[k].DataType!="Image") 
										{
											reportTitleBand.Components.Add(txtParam);
											reportTitleBand.Components.Add(txtValue);
										}
										// Pairs of title fields share a row. With String fields of
										// Size 40 then 20, the first sets h to 2 and the second to
										// 1. The advance after the second uses h as it stands, 1,
										// so Rows_Y goes from 3.2 to 4.4.
										forRows_Y=forRows_Y+1;
										if(forRows_Y%2==0)
										{
											// The 0.2 added here is the vertical gap between rows.
											// Resetting h to 1 means a following field of a type
											// other than String or Image starts from a 1 cm
											// height.
											Rows_Y=Rows_Y+h+0.2;
											h=1;
											if(SystemDictionary.Internationalization.RightToLeft==1)
											{
												x1=14.2;
											}
											else
											{
												x1 = 0.5;
											}
										}
										else
										{
											// Moving 4.8 after the value's 4.5 shift puts 0.3 cm
											// between the first pair's value and the second pair's
											// label. Right to left this gives value 9.7, then
											// label 4.9 and value 0.4.
											if(SystemDictionary.Internationalization.RightToLeft==1)
											{
												x1=x1-4.8;
											}
											else
											{
												x1 = x1 + 4.8;
											}
										}
									}
								}
							}
						}
						// Title band height is Rows_Y plus 0.8. With no title fields, Rows_Y stays
						// 3.2 and the band is 4.0 tall; with one full row of 1 cm fields it
						// becomes 4.4 + 0.8 = 5.2.
						reportTitleBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, Rows_Y+0.8);
						// Footer band height is y plus 0.8, so an empty footer band is 1.0 tall
						// and one 1 cm row makes it 0.2 + 1.2 + 0.8 = 2.2.
						footerBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, y+0.8);

						// Parents and pages for the title, header image and footer image are
						// assigned only now, after all fields have been added to the bands.
						reportTitleBand.Page = page1;
						reportTitleBand.Parent = page1;
						txtTitle.Page = page1;
						txtTitle.Parent = reportTitleBand;
						Image1.Page = page1;
						Image1.Parent = reportTitleBand;
						Image2.Page = page1;
						Image2.Parent = pageFooter;
						// Repeating band for the table rows. It is bound to a data source named
						// exactly like the form, and it alternates the Odd and Even styles defined
						// near the end by those names.
						Stimulsoft.Report.Components.StiDataBand dataBand = new Stimulsoft.Report.Components.StiDataBand();
                        // Vertical order follows the title band: heading strip at Rows_Y + 1.2 and
                        // rows at Rows_Y + 1.6; with Rows_Y at 3.2 these are 4.4 and 4.8.
                        dataBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, Rows_Y+1.6, 19, 0.6);
						dataBand.DataRelationName = "";
						dataBand.DataSourceName = SysDic.Forms[i].Name;
						dataBand.Name = "DataBand1";
						dataBand.OddStyle = "Odd";
						dataBand.EvenStyle = "Even";
						dataBand.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						dataBand.Sort = new string[0];
						dataBand.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						dataBand.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						// No master component, so the rows are not filtered by another band and
						// every record of the data source is listed.
						dataBand.MasterComponent = null;
						dataBand.Page = page1;
						dataBand.Parent = page1;
						dataBand.Components.Clear();
						// With PrintIfEmpty, the column headings print even when the data source
						// has no rows.
						Stimulsoft.Report.Components.StiHeaderBand headerBand = new Stimulsoft.Report.Components.StiHeaderBand();
                        headerBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, Rows_Y+1.2, 19, 0.8);
						headerBand.Name = "HeaderBand1";
						headerBand.PrintIfEmpty = true;
						headerBand.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						headerBand.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						headerBand.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						// Full-width strip behind the column headings. No Text is assigned, so it
						// shows only its gradient running from ReportSettings[4] to [5], at the
						// angle parsed from [6], under the txtHdr boxes added later.
						Stimulsoft.Report.Components.StiText lblHeader = new Stimulsoft.Report.Components.StiText();
                        lblHeader.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.8);
						lblHeader.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
						lblHeader.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
						lblHeader.Name = "lblHeader";
						lblHeader.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						lblHeader.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
						lblHeader.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
						lblHeader.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						lblHeader.Brush = new Stimulsoft.Base.Drawing.StiGradientBrush(((System.Drawing.Color)(SysDic.ReportSettings[4])), ((System.Drawing.Color)(SysDic.ReportSettings[5])), float.Parse(SysDic.ReportSettings[6].ToString()));
						lblHeader.Font = new System.Drawing.Font("Tahoma", 14, System.Drawing.FontStyle.Bold);
						lblHeader.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
						lblHeader.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
						lblHeader.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						lblHeader.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						headerBand.Page = page1;
						headerBand.Parent = page1;
						lblHeader.Page = page1;
						lblHeader.Parent = headerBand;
						// Clearing first guarantees lblHeader is the band's first child, drawn
						// underneath the headings appended in the second column pass.
						headerBand.Components.Clear();
						headerBand.Components.Add(lblHeader);
						// x1 is reused as the column cursor: it starts at the left edge for left
						// to right, or at the right edge 19 for right to left, where each width is
						// subtracted before placing.
						if(SystemDictionary.Internationalization.RightToLeft==1)
						{
							x1=19;
						}
						else
						{
							x1=0;
						}
						// colCount is a double so that 19 / colCount divides as floating point.
						// For example, 3 columns give 6.333 cm each instead of a truncated 6.
						double colCount=0;
						double wx=2;
						tot_W=0;
						// First column pass only measures. Each Detail field is Size / 10 cm wide,
						// or 2 cm when Size is 0, and the widths are summed into tot_W and counted
						// into colCount.
						for(j=0;j<SysDic.Forms[i].Views.Count;j++)
						{
							if(SysDic.Forms[i].Views[j].Type=="Detail")
							{
								for(k=0;k<SysDic.Forms[i].Views[j].Fields.Count;k++)
								{
									if(SysDic.Forms[i].Views[j].Fields[k].Size!=0)
									{
										wx=SysDic.Forms[i].Views[j].Fields[k].Size/10;
									}
									else
									{
										wx=2;
									}

									// Example: Sizes 50, 80 and 0 give widths 5, 8 and 2, so tot_W
									// is 15 with 3 columns; Sizes 100, 100 and 0 give 22.
									tot_W=tot_W+wx;
									colCount=colCount+1;
								}
							}
						}
						// Second column pass creates one heading in the header band and one bound
						// cell in the data band per Detail field, in the same view and field order
						// as the first pass.
						for(j=0;j<SysDic.Forms[i].Views.Count;j++)
						{
							if(SysDic.Forms[i].Views[j].Type=="Detail")
							{
								for(k=0;k<SysDic.Forms[i].Views[j].Fields.Count;k++)
								{
									// Width is recomputed here the same way as in the first pass,
									// so each column's own width matches what tot_W counted.
									wx=2;
									Stimulsoft.Report.Components.StiText txtHdr = new Stimulsoft.Report.Components.StiText();
									txtHdr = new Stimulsoft.Report.Components.StiText();
									if(SysDic.Forms[i].Views[j].Fields[k].Size!=0)
									{
										wx=SysDic.Forms[i].Views[j].Fields[k].Size/10;
									}
									txtHdr.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
									txtHdr.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
									txtHdr.Name = "txtHdr"+j+"_"+k;
									// The heading shows the field's display name; the data cell
									// below binds to the field's name.
									txtHdr.Text = SysDic.Forms[i].Views[j].Fields[k].DisplayName;
									txtHdr.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
									txtHdr.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
									txtHdr.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
									txtHdr.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
									txtHdr.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
									txtHdr.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[1].ToString()), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
									txtHdr.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);	
									txtHdr.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[0])));
									txtHdr.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
									txtHdr.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
									txtHdr.Page = page1;
									txtHdr.Parent=headerBand;
									headerBand.Components.Add(txtHdr);
									// Data cell of the column. CanGrow lets a long value make the
									// cell taller, and GrowToHeight stretches it to the band's
									// height so every cell in a row ends level.
									Stimulsoft.Report.Components.StiText txtHdrBinding = new Stimulsoft.Report.Components.StiText();
									txtHdrBinding = new Stimulsoft.Report.Components.StiText();
									txtHdrBinding.CanGrow=true;
									// Columns keep their own widths while the total fits the 19 cm
									// width, a total of exactly 19 included. Past that, every
									// column gets the same 19 / colCount, so 22 cm over 3 columns
									// becomes 6.33 cm each and wider fields lose their extra
									// width.
									if(tot_W>19)
									{
										// Right to left, the cursor moves left before placing, so
										// the first column spans 19 - w to 19 and the next one
										// ends where it starts.
										if(SystemDictionary.Internationalization.RightToLeft==1)
										{
											x1=x1- 19/colCount;
										}
										txtHdr.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x1, 0, 19/colCount, 0.8);
										txtHdrBinding.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x1, 0, 19/colCount, 0.6);
										if(SystemDictionary.Internationalization.RightToLeft!=1)
										{
											x1=x1+19/colCount;
										}
									}
									else
									{
										// Fitting case. With widths 5, 8 and 2 left to right,
										// columns sit at 0, 5 and 13, leaving 4 cm empty on the
										// right; right to left they start at 14, 6 and 4.
										if(SystemDictionary.Internationalization.RightToLeft==1)
										{
											x1=x1-wx;
										}
										txtHdr.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x1, 0, wx, 0.8);
										txtHdrBinding.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x1, 0, wx, 0.6);
										if(SystemDictionary.Internationalization.RightToLeft!=1)
										{
											x1=x1+wx;
										}
									}
									txtHdrBinding.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
									txtHdrBinding.GrowToHeight = true;
									txtHdrBinding.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
									txtHdrBinding.Name = "txtCol"+j+"_"+k;
									txtHdrBinding.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
									// The binding takes the form FormName.FieldName, using the
									// same form name given to the data band's DataSourceName, so
									// each cell reads the column of the current row.
									txtHdrBinding.Text = "{"+SysDic.Forms[i].Name+"."+SysDic.Forms[i].Views[j].Fields[k].Name+"}"; 
									txtHdrBinding.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
									txtHdrBinding.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
									txtHdrBinding.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
									// Cells use ReportSettings[3] for their size and [2] for their
									// colour, matching the Master value boxes.
									txtHdrBinding.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[3].ToString()));
									txtHdrBinding.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
									txtHdrBinding.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[2])));
									txtHdrBinding.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
									txtHdrBinding.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
									txtHdrBinding.Page = page1;
									txtHdrBinding.Parent=dataBand;
									dataBand.Components.Add(txtHdrBinding);
								}
							}
						}
						page1.ExcelSheetValue = null;
						// The 1 cm margins on every side are what turn the 21 by 29.7 page into
						// the 19 by 27.7 area that all coordinates above assume.
						page1.Margins = new Stimulsoft.Report.Components.StiMargins(1, 1, 1, 1);
						page1.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();
						// Plain default printer settings are created and attached to the report
						// further down.
						Stimulsoft.Report.Print.StiPrinterSettings StiCustomPrinterSettings1 = new Stimulsoft.Report.Print.StiPrinterSettings();
						// Row styles referenced by name from dataBand.OddStyle and EvenStyle. They
						// differ only in background, ReportSettings[7] versus [8], and share 8 pt
						// Tahoma with the value colour [2].
						Stimulsoft.Report.StiStyle Odd = new Stimulsoft.Report.StiStyle();
						Odd.Name = "Odd";
						Odd.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						Odd.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[7])));
						Odd.Font = new System.Drawing.Font("Tahoma", 8);
						Odd.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[2])));
						Stimulsoft.Report.StiStyle Even = new Stimulsoft.Report.StiStyle();
						Even.Name = "Even";
						Even.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						Even.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[8])));
						Even.Font = new System.Drawing.Font("Tahoma", 8);
						Even.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[2])));
						Report.PrinterSettings = StiCustomPrinterSettings1;
						page1.Page=page1;
						// Final assembly. Date, footer image and page number are placed into the
						// page footer, then the five bands go onto the page in this order,
						// replacing any earlier child lists.
						pageFooter.Components.Clear();
						pageFooter.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {txtDate,Image2,txtPage});
						page1.Components.Clear();
						page1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {pageFooter,reportTitleBand,headerBand,dataBand,footerBand});
						// The page list is cleared first, so the report holds exactly one page,
						// page1.
						Report.Pages.Clear();
						Report.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {page1});
						// Styles are replaced with just Odd and Even, the two names the data band
						// asks for.
						Report.Styles.Clear();
						Report.Styles.AddRange(new Stimulsoft.Report.StiStyle[] {Odd,Even});
                        #endregion

                        #region
                        // For the two solution-generation executors, the template goes into a
                        // bin\Debug folder under Path\ProjectName\ProjectName, for example
                        // Out\Demo\Demo\bin\Debug\Orders.mrt for project Demo and form Orders.
                        // Directory.CreateDirectory creates any missing folders and does nothing
                        // if they already exist.
                        if(SysDic.Executor=="Vs2005SolutionGeneration" || SysDic.Executor=="Vs2003SolutionGeneration")
						{
							System.IO.Directory.CreateDirectory(SysDic.Path+"\\"+SysDic.ProjectName+"\\"+SysDic.ProjectName+"\\bin\\Debug");
							Report.Save(SysDic.Path+"\\"+SysDic.ProjectName+"\\"+SysDic.ProjectName+"\\bin\\Debug\\"+SysDic.Forms[i].Name+".mrt");
						}
						else
						{
							// Any other executor saves directly into SysDic.Path as FormName.mrt.
							// No directory is created on this path, so Save fails if the folder is
							// missing.
							Report.Save(SysDic.Path+"\\"+SysDic.Forms[i].Name+".mrt");

						}
                        #endregion
                    #endregion
					} 
				}
			}		
		}
		/// <summary>
		/// Performs the same per-form generation as Run, but inside a try block. On success it
		/// returns the OutputCode list of the EXEWorkSpace created below. On any exception it
		/// returns a three-element list instead, and forms after the failing one are not generated.
		/// </summary>
		public System.Collections.ArrayList RunExe()
		{ 
			// A new workspace created for each call; its OutputCode is the value returned when no
			// exception occurs.
			CodeModifierLib.EXEWorkSpace Exe_Doc = new CodeModifierLib.EXEWorkSpace();
			int i=0;
			int j=0;
			int k=0;
			string MasterName="Test";
			double tot_W=0;

			// The try wraps the whole form loop, so one bad form ends the loop; templates already
			// saved for earlier forms remain on disk.
			try
			{
			for(i=0;i<SysDic.Forms.Count;i++)
			{
				MasterName=SysDic.Forms[i].DisplayName;
				// Forms without views are skipped here before Views[0] is read.
				if(SysDic.Forms[i].Views.Count>0)
				{

                    // As in Run, only the first view's type qualifies the form.
                    if (SysDic.Forms[i].Views[0].Type == "Master" || SysDic.Forms[i].Views[0].Type == "Detail")
					{
                        #region
						// New report per form; the Pages[0] page read here is later swapped for
						// the page1 built below.
						Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();
						Stimulsoft.Report.Components.StiPage page1 = Report.Pages[0];
						Report.NeedsCompiling = false;
						Report.ReferencedAssemblies =new string[] {
																"System.Dll",
																"System.Drawing.Dll",
																"System.Windows.Forms.Dll",
																"System.Data.Dll",
																"System.Xml.Dll",
																"Stimulsoft.Base.Dll",
																"Stimulsoft.Controls.Dll",
																"Stimulsoft.Report.Dll",
																};
						Report.ReportAlias = MasterName;
						Report.ReportName = MasterName;
						Report.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;
						Report.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
						page1 = new Stimulsoft.Report.Components.StiPage ();
						page1.Name = "Page1";
                        // A4 portrait again; with the 1 cm margins set later, the usable area is
                        // 19 by 27.7 cm.
                        page1.PageHeight = 29.7;
						page1.PageWidth = 21;
						page1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 2, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						page1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        #region
						Stimulsoft.Report.Components.StiPageFooterBand pageFooter = new Stimulsoft.Report.Components.StiPageFooterBand();
                        // 26.9 + 0.8 = 27.7 puts the page footer on the bottom edge of the
                        // printable area.
                        pageFooter.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 26.9, 19, 0.8);
						pageFooter.Name = "PageFooterBand1";
						pageFooter.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						pageFooter.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						pageFooter.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						// Image variables that the header and footer pictures read through
						// {MyHeader} and {MyFooter}.
						Report.Dictionary.Variables.Add("MyHeader",typeof(System.Drawing.Image));
						Report.Dictionary.Variables.Add("MyFooter",typeof(System.Drawing.Image));
						Stimulsoft.Report.Components.StiText txtDate = new Stimulsoft.Report.Components.StiText();
                        txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 4.6, 0.8);
						txtDate.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
						txtDate.Name = "txtDate";
						txtDate.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						txtDate.Text = "{Today}";
						txtDate.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
						txtDate.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
						txtDate.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						txtDate.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						txtDate.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
						txtDate.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
						// The cast fails if ReportSettings[0] is not a Color; here that exception
						// is caught and returned as the error list.
						txtDate.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[0])));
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
						txtPage.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
						txtPage.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
						txtPage.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[0])));
						txtPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						txtPage.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						Stimulsoft.Report.Components.StiHorizontalLinePrimitive HorizontalLine2 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive();
                        // Hairline rule, 0.01 inch tall, across the top of the footer band,
                        // coloured with ReportSettings[4].
                        HorizontalLine2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.0254);
						HorizontalLine2.Color = ((System.Drawing.Color)(SysDic.ReportSettings[4]));
						HorizontalLine2.Name = "HorizontalLine2";
						HorizontalLine2.Size = 6F;
						HorizontalLine2.Page = page1;
						// Receives the Master fields that are not "Ordinary"; its final height is
						// set from the y cursor after placement.
						Stimulsoft.Report.Components.StiFooterBand footerBand = new Stimulsoft.Report.Components.StiFooterBand();
                        footerBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 8.2, 19, 0.2);
						footerBand.Name = "FooterBand1";
						footerBand.PrintIfEmpty = true;
						footerBand.PrintOnAllPages = true;
						footerBand.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						footerBand.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						footerBand.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						HorizontalLine2.Parent = footerBand;
						footerBand.Components.Clear();
						footerBand.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {HorizontalLine2});
						pageFooter.Page = page1;
						pageFooter.Parent = page1;
						txtPage.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
						txtDate.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
						// Date at 17.2 to 19 and page number at 0 to 2.4, leaving 2.4 to 17.2 for
						// the footer image.
						txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(17.2, 0, 1.8, 0.8);
						txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 2.4, 0.8);
						txtDate.Page = page1;
						txtDate.Parent = pageFooter;
						txtPage.Page = page1;
						txtPage.Parent = pageFooter;
						footerBand.Page = page1;
						footerBand.Parent = page1;
						// Holds the header image, title and "Ordinary" Master fields; its height
						// is rewritten once Rows_Y is known.
						Stimulsoft.Report.Components.StiReportTitleBand reportTitleBand = new Stimulsoft.Report.Components.StiReportTitleBand();
                        reportTitleBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, 2.8);
						reportTitleBand.Name = "ReportTitleBand1";
						reportTitleBand.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						reportTitleBand.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						reportTitleBand.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						reportTitleBand.Components.Clear();
						Stimulsoft.Report.Components.StiText txtTitle = new Stimulsoft.Report.Components.StiText();
                        // Title box spans x 5 to 13 and y 1.8 to 2.6, right under the 1.8 cm
                        // header image.
                        txtTitle.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(5, 1.8, 8, 0.8);
						txtTitle.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
						txtTitle.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
						txtTitle.Name = "txtTitle";
						txtTitle.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						txtTitle.Text = MasterName;
						txtTitle.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
						txtTitle.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
						txtTitle.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						txtTitle.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
						txtTitle.Font = new System.Drawing.Font("Times New Roman", 18, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						txtTitle.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
						txtTitle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[0])));
						txtTitle.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						txtTitle.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						reportTitleBand.Components.Add(txtTitle);
						Stimulsoft.Report.Components.StiImage Image1 = new Stimulsoft.Report.Components.StiImage();
						Image1.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Center;
						Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 1.8);
						Image1.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{MyHeader}");
						Image1.Name = "Image1";
						Image1.Stretch = true;
						Image1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						Image1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						Image1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						reportTitleBand.Components.Add(Image1);
						Stimulsoft.Report.Components.StiImage Image2 = new Stimulsoft.Report.Components.StiImage();
						Image2.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Center;
						Image2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(2.4, 0, 14.8, 0.8);
						Image2.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{MyFooter}");
						Image2.Name = "Image2";
						Image2.Stretch = true;
						Image2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						Image2.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						Image2.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						// Cursor start values match Run: title fields from y 3.2, footer fields
						// from y 0.2, first slot at 0.5, or at 14.2 right to left.
						double x1=0.5;
						double x2=0.5;
						double Rows_Y=3.2;
						double y=0.2;
						double h=1;
						double h2=1;
						int forRows_Y=0;
						int Counter=0;
						if(SystemDictionary.Internationalization.RightToLeft==1)
						{
							x1=14.2;
							x2=14.2;
						}
						for(j=0;j<SysDic.Forms[i].Views.Count;j++)
						{
							if(SysDic.Forms[i].Views[j].Type=="Master")
							{ 
								for (k=0;k<SysDic.Forms[i].Views[j].Fields.Count;k++)
								{
									// Every Master field becomes a variable named after it:
									// Image-typed for Image fields and an empty string otherwise.
									if(SysDic.Forms[i].Views[j].Fields[k].DataType=="Image")
									{
										Report.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name,typeof(System.Drawing.Image));
									}
									else
									{
										Report.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name,"");
									}
									Stimulsoft.Report.Components.StiText txtParam = new Stimulsoft.Report.Components.StiText();
									// h (title band) or h2 (footer band) comes from Size/20 for
									// String fields and is 1.6 for Image
									// fields. Any other type keeps the previous height of its band.
									if (SysDic.Forms[i].Views[j].Fields[k].DataType=="String") 
									{
										// Only a FieldClass exactly equal to "Ordinary" keeps a
										// field in the title band; anything else, null included,
										// sends it to the footer band.
										if(SysDic.Forms[i].Views[j].Fields[k].FieldClass!="Ordinary")
										{
											h2=SysDic.Forms[i].Views[j].Fields[k].Size/20;
										}
										else
										{
											h=SysDic.Forms[i].Views[j].Fields[k].Size/20;
										}
									}
									if (SysDic.Forms[i].Views[j].Fields[k].DataType=="Image") 
									{
										if(SysDic.Forms[i].Views[j].Fields[k].FieldClass!="Ordinary")
										{
											h2=1.6;
										}
										else
										{
											h=1.6;
										}
									}
									if(SystemDictionary.Internationalization.RightToLeft==1)
									{
										txtParam.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
									}
									else
									{
										txtParam.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
									}
									txtParam.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
									txtParam.Name = "txtParam"+j+"_"+k;
									txtParam.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
									txtParam.Text = SysDic.Forms[i].Views[j].Fields[k].DisplayName;
									txtParam.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
									txtParam.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
									txtParam.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
									txtParam.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
									// Label size is parsed from ReportSettings[1]; a
									// FormatException here lands in the catch below.
									txtParam.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[1].ToString()), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
									txtParam.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
									txtParam.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[0])));
									txtParam.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
									txtParam.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
									txtParam.Page = page1;
									Stimulsoft.Report.Components.StiImage Imgx = new Stimulsoft.Report.Components.StiImage();
									Stimulsoft.Report.Components.StiText txtValue = new Stimulsoft.Report.Components.StiText();
									// Image fields put their picture in the title band at the
									// label slot, 4.5 by 1.6, whatever their FieldClass.
									if (SysDic.Forms[i].Views[j].Fields[k].DataType=="Image") 
									{
										Imgx.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x1, Rows_Y, 4.5, 1.6);
										Imgx.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{" + SysDic.Forms[i].Views[j].Fields[k].Name + "}");
										Imgx.Name = "Img"+j+"_"+k;
										Imgx.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
										Imgx.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
										Imgx.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
										Imgx.Page = page1;
										Imgx.Parent=reportTitleBand;
										reportTitleBand.Components.Add(Imgx);
									}
									else
									{
										txtValue.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
										txtValue.Name = "txtValue"+j+"_"+k;
										if(SystemDictionary.Internationalization.RightToLeft==1)
										{
											txtValue.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
										}
										else
										{
											txtValue.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
										}
										txtValue.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
										txtValue.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
										// The value expression names the variable registered for
										// the field above.
										txtValue.Text = "{"+SysDic.Forms[i].Views[j].Fields[k].Name+"}";
										txtValue.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
										txtValue.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
										txtValue.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
										txtValue.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[3].ToString()), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
										txtValue.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
										txtValue.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[2])));
										txtValue.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
										txtValue.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
										txtValue.Page = page1;
									}
							
									// Footer placement: label at x2 and value 4.5 further along in
									// the reading direction.
									if(SysDic.Forms[i].Views[j].Fields[k].FieldClass!="Ordinary")
									{
										txtParam.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x2, y, 4.5, h2);
										
										if(SystemDictionary.Internationalization.RightToLeft==1)
										{
											x2=x2-4.5;
										}
										else
										{
											x2 = x2 + 4.5;
										}

										txtValue.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x2, y, 4.5, h2);
										txtParam.Parent = footerBand;
										txtValue.Parent = footerBand;
										footerBand.Components.Add(txtParam);
										footerBand.Components.Add(txtValue);
										Counter=Counter+1;
										// Every second footer field closes a row. With two String
										// fields of Size 40 and 60, the second sets h2 to 3, so y
										// moves from 0.2 to 3.4.
										if(Counter%2==0)
										{
											y=y + h2 + 0.2;
											h2=1;
											if(SystemDictionary.Internationalization.RightToLeft==1)
											{
												x2=14.2;
											}
											else
											{
												x2 = 0.5;
											}
										}
										else
										{
											if(SystemDictionary.Internationalization.RightToLeft==1)
											{
												x2=x2-4.8;
											}
											else
											{
												x2 = x2 + 4.8;
											}
										}
									}
									else
									{
										// Title placement uses x1 and Rows_Y, independent of the
										// footer cursor.
										txtParam.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x1, Rows_Y, 4.5, h);

										if(SystemDictionary.Internationalization.RightToLeft==1)
										{
											x1=x1-4.5;
										}
										else
										{
											x1 = x1 + 4.5;
										}

										txtValue.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x1, Rows_Y, 4.5, h);
										txtParam.Parent = reportTitleBand;
										txtValue.Parent = reportTitleBand;
										// An Image field's label and empty value box are not
										// added; its picture, placed earlier, fills the slot
										// instead.
										if(SysDic.Forms[i].Views[j].Fields[k].DataType!="Image") 
										{
											reportTitleBand.Components.Add(txtParam);
											reportTitleBand.Components.Add(txtValue);
										}
										// Each title field counts toward the pairing whether or
										// not its text boxes were added, so an image still takes
										// one of the two slots in its row.
										forRows_Y=forRows_Y+1;
										if(forRows_Y%2==0)
										{
											// Row advance uses h as left by the second field of
											// the pair plus a 0.2 cm gap, and h returns to 1 for
											// the next row.
											Rows_Y=Rows_Y+h+0.2;
											h=1;
											if(SystemDictionary.Internationalization.RightToLeft==1)
											{
												x1=14.2;
											}
											else
											{
												x1 = 0.5;
											}
										}
										else
										{
											if(SystemDictionary.Internationalization.RightToLeft==1)
											{
												x1=x1-4.8;
											}
											else
											{
												x1 = x1 + 4.8;
											}
										}
									}
								}
							}
						}
						// Title band height covers up to Rows_Y + 0.8, for example 4.0 when no
						// title fields exist.
						reportTitleBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, Rows_Y+0.8);
						// Footer band height y + 0.8, for example 1.0 with no footer fields.
						footerBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, y+0.8);

						reportTitleBand.Page = page1;
						reportTitleBand.Parent = page1;
						txtTitle.Page = page1;
						txtTitle.Parent = reportTitleBand;
						Image1.Page = page1;
						Image1.Parent = reportTitleBand;
						Image2.Page = page1;
						Image2.Parent = pageFooter;
						// Data rows come from the data source named after the form and alternate
						// the Odd and Even styles.
						Stimulsoft.Report.Components.StiDataBand dataBand = new Stimulsoft.Report.Components.StiDataBand();
                        dataBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, Rows_Y+1.6, 19, 0.6);
						dataBand.DataRelationName = "";
						dataBand.DataSourceName = SysDic.Forms[i].Name;
						dataBand.Name = "DataBand1";
						dataBand.OddStyle = "Odd";
						dataBand.EvenStyle = "Even";
						dataBand.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						dataBand.Sort = new string[0];
						dataBand.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						dataBand.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						dataBand.MasterComponent = null;
						dataBand.Page = page1;
						dataBand.Parent = page1;
						dataBand.Components.Clear();
						// Heading band placed 0.4 above the data band and printed even when there
						// are no rows.
						Stimulsoft.Report.Components.StiHeaderBand headerBand = new Stimulsoft.Report.Components.StiHeaderBand();
                        headerBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, Rows_Y+1.2, 19, 0.8);
						headerBand.Name = "HeaderBand1";
						headerBand.PrintIfEmpty = true;
						headerBand.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						headerBand.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						headerBand.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
						Stimulsoft.Report.Components.StiText lblHeader = new Stimulsoft.Report.Components.StiText();
                        lblHeader.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.8);
						lblHeader.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
						lblHeader.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
						lblHeader.Name = "lblHeader";
						lblHeader.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
						lblHeader.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
						lblHeader.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
						lblHeader.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						// Gradient from ReportSettings[4] to [5] with an angle parsed from [6];
						// the strip carries no text of its own.
						lblHeader.Brush = new Stimulsoft.Base.Drawing.StiGradientBrush(((System.Drawing.Color)(SysDic.ReportSettings[4])), ((System.Drawing.Color)(SysDic.ReportSettings[5])), float.Parse(SysDic.ReportSettings[6].ToString()));
						lblHeader.Font = new System.Drawing.Font("Tahoma", 14, System.Drawing.FontStyle.Bold);
						lblHeader.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
						lblHeader.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
						lblHeader.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						lblHeader.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						headerBand.Page = page1;
						headerBand.Parent = page1;
						lblHeader.Page = page1;
						lblHeader.Parent = headerBand;
						headerBand.Components.Clear();
						headerBand.Components.Add(lblHeader);
						// Column cursor starts at 0 left to right, or at 19 right to left.
						if(SystemDictionary.Internationalization.RightToLeft==1)
						{
							x1=19;
						}
						else
						{
							x1=0;
						}
						double colCount=0;
						double wx=2;
						tot_W=0;
						// Measuring pass: Size / 10 cm per column, or 2 cm for Size 0, summed into
						// tot_W.
						for(j=0;j<SysDic.Forms[i].Views.Count;j++)
						{
							if(SysDic.Forms[i].Views[j].Type=="Detail")
							{
								for(k=0;k<SysDic.Forms[i].Views[j].Fields.Count;k++)
								{
									if(SysDic.Forms[i].Views[j].Fields[k].Size!=0)
									{
										wx=SysDic.Forms[i].Views[j].Fields[k].Size/10;
									}
									else
									{
										wx=2;
									}

									tot_W=tot_W+wx;
									colCount=colCount+1;
								}
							}
						}
						// Placing pass: one heading plus one bound data cell per Detail field.
						for(j=0;j<SysDic.Forms[i].Views.Count;j++)
						{
							if(SysDic.Forms[i].Views[j].Type=="Detail")
							{
								for(k=0;k<SysDic.Forms[i].Views[j].Fields.Count;k++)
								{
									wx=2;
									Stimulsoft.Report.Components.StiText txtHdr = new Stimulsoft.Report.Components.StiText();
									txtHdr = new Stimulsoft.Report.Components.StiText();
									if(SysDic.Forms[i].Views[j].Fields[k].Size!=0)
									{
										wx=SysDic.Forms[i].Views[j].Fields[k].Size/10;
									}
									txtHdr.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
									txtHdr.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
									txtHdr.Name = "txtHdr"+j+"_"+k;
									txtHdr.Text = SysDic.Forms[i].Views[j].Fields[k].DisplayName;
									txtHdr.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
									txtHdr.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
									txtHdr.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
									txtHdr.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
									txtHdr.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
									txtHdr.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[1].ToString()), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
									txtHdr.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);	
									txtHdr.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[0])));
									txtHdr.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
									txtHdr.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
									txtHdr.Page = page1;
									txtHdr.Parent=headerBand;
									headerBand.Components.Add(txtHdr);
									Stimulsoft.Report.Components.StiText txtHdrBinding = new Stimulsoft.Report.Components.StiText();
									txtHdrBinding = new Stimulsoft.Report.Components.StiText();
									txtHdrBinding.CanGrow=true;
									// Above 19 cm in total, every column gets 19 / colCount. Four
									// columns give 4.75 cm each, so a 10 cm field is narrowed to
									// fit.
									if(tot_W>19)
									{
										if(SystemDictionary.Internationalization.RightToLeft==1)
										{
											x1=x1- 19/colCount;
										}
										txtHdr.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x1, 0, 19/colCount, 0.8);
										txtHdrBinding.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x1, 0, 19/colCount, 0.6);
										if(SystemDictionary.Internationalization.RightToLeft!=1)
										{
											x1=x1+19/colCount;
										}
									}
									else
									{
										// Within 19 cm, each column keeps its own width; right to
										// left, the width is subtracted before the box is placed.
										if(SystemDictionary.Internationalization.RightToLeft==1)
										{
											x1=x1-wx;
										}
										txtHdr.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x1, 0, wx, 0.8);
										txtHdrBinding.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x1, 0, wx, 0.6);
										if(SystemDictionary.Internationalization.RightToLeft!=1)
										{
											x1=x1+wx;
										}
									}
									txtHdrBinding.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
									txtHdrBinding.GrowToHeight = true;
									txtHdrBinding.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
									txtHdrBinding.Name = "txtCol"+j+"_"+k;
									txtHdrBinding.Restrictions = Stimulsoft.Report.Components.StiRestrictions.All;
									// Cell text binds to FormName.FieldName of the band's data
									// source.
									txtHdrBinding.Text = "{"+SysDic.Forms[i].Name+"."+SysDic.Forms[i].Views[j].Fields[k].Name+"}"; 
									txtHdrBinding.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
									txtHdrBinding.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
									txtHdrBinding.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
									txtHdrBinding.Font = new System.Drawing.Font("Tahoma", float.Parse(SysDic.ReportSettings[3].ToString()));
									txtHdrBinding.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
									txtHdrBinding.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[2])));
									txtHdrBinding.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
									txtHdrBinding.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
									txtHdrBinding.Page = page1;
									txtHdrBinding.Parent=dataBand;
									dataBand.Components.Add(txtHdrBinding);
								}
							}
						}
						page1.ExcelSheetValue = null;
						page1.Margins = new Stimulsoft.Report.Components.StiMargins(1, 1, 1, 1);
						page1.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();
						Stimulsoft.Report.Print.StiPrinterSettings StiCustomPrinterSettings1 = new Stimulsoft.Report.Print.StiPrinterSettings();
						Stimulsoft.Report.StiStyle Odd = new Stimulsoft.Report.StiStyle();
						Odd.Name = "Odd";
						Odd.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						// Odd rows use background ReportSettings[7] and even rows [8]; both use 8
						// pt Tahoma in the value colour.
						Odd.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[7])));
						Odd.Font = new System.Drawing.Font("Tahoma", 8);
						Odd.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[2])));
						Stimulsoft.Report.StiStyle Even = new Stimulsoft.Report.StiStyle();
						Even.Name = "Even";
						Even.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
						Even.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[8])));
						Even.Font = new System.Drawing.Font("Tahoma", 8);
						Even.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(((System.Drawing.Color)(SysDic.ReportSettings[2])));
						Report.PrinterSettings = StiCustomPrinterSettings1;
						page1.Page=page1;
						// Page footer children and then the five page bands are set in a fixed
						// order, replacing earlier lists.
						pageFooter.Components.Clear();
						pageFooter.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {txtDate,Image2,txtPage});
						page1.Components.Clear();
						page1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {pageFooter,reportTitleBand,headerBand,dataBand,footerBand});
						Report.Pages.Clear();
						Report.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {page1});
						Report.Styles.Clear();
						Report.Styles.AddRange(new Stimulsoft.Report.StiStyle[] {Odd,Even});
                        #endregion

                        #region
                        // Solution executors save into Path\ProjectName\ProjectName\bin\Debug,
                        // creating the folders first.
                        if(SysDic.Executor=="Vs2005SolutionGeneration" || SysDic.Executor=="Vs2003SolutionGeneration")
						{
							System.IO.Directory.CreateDirectory(SysDic.Path+"\\"+SysDic.ProjectName+"\\"+SysDic.ProjectName+"\\bin\\Debug");
							Report.Save(SysDic.Path+"\\"+SysDic.ProjectName+"\\"+SysDic.ProjectName+"\\bin\\Debug\\"+SysDic.Forms[i].Name+".mrt");
						}
						else
						{
							// Other executors save straight into SysDic.Path without creating the
							// folder.
							Report.Save(SysDic.Path+"\\"+SysDic.Forms[i].Name+".mrt");

						}
                        #endregion
                        #endregion
					} 
				}
			}	
			}
			catch(System.Exception ex)
			{
				// Error result, three entries: the marker string first, then the exception
				// message, then its stack trace. A caller can tell it apart from normal output by
				// checking the first element for the marker.
				System.Collections.ArrayList errorInfo = new System.Collections.ArrayList();
				errorInfo.Add("#$* Exception Occured *$#");
				errorInfo.Add(ex.Message);
				errorInfo.Add(ex.StackTrace);
				return errorInfo;
			}
			// Reached only when every qualifying form was saved without an exception.
			return Exe_Doc.OutputCode;
		}
	}
}
