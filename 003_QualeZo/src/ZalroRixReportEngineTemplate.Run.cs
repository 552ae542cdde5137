/*
 * Builds Stimulsoft report templates from the report definitions in SysDic.Reports and saves each
 * one as an .mrt file. Run walks the reports once. A tabular report gets a page with a title band
 * of filter prompts, an optional group header, column headers, a data band and aggregate footers.
 * A card report gets a title band and a group header that lays out label and value pairs two to a
 * row. Layout is in centimetres on a 21 by 29.7 page with 1 cm margins, and fonts and colours come
 * from fixed slots of SysDic.ReportSettings.
 */
using System;
using Stimulsoft.Report.Components;
using System.IO;
using System.Drawing;

using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Print;

namespace QualeZo
{
		public partial class ZalroRixReportEngineTemplate
		{
			/// <summary>
			/// Each report is handled on its own, and each of the two flags below writes its own
			/// template. A report with neither IsTabular nor IsCard set produces no file.
			/// </summary>
			public void Run(string generation_path_to_go)
			{
				generation_path_to_go += @"\";
				// These working variables live outside the report loop. sType, iSize and FieldSize
				// therefore carry over from one column, or one report, to the next unless
				// something reassigns them.
				int i=0;
				int ii = 0;
				int iii=0;
				int iiii=0;
				string strEntityName="Test";
				double FieldSize=0;
				bool AddTitle = false;
				string[] arrCapColumn;
				char[] sCapColumn = {'_'};
				Int64 iSize=0;
				string sType ="";

				#region Master Report

				for (i = 0; i < SysDic.Reports.Count; i++)
				{
					// AddTitle records whether a group-by column was found for this report. It
					// decides whether the caption and column headers go into a plain header band
					// or into the group header band, and whether the group footer is placed on the
					// page.
					AddTitle = false;

					#region Tabular Report

					if (SysDic.Reports[i].IsTabular)
					{
						// DisplayName becomes the visible title text, while Name is used for the
						// alias, the data source and the file name.
						strEntityName = SysDic.Reports[i].DisplayName;

						//Inizialize a Stimulsoft Report Object
						StiReport StimulsoftReport =  new StiReport();
						//Inizialize a 1st page
						StiPage stiPage1 = StimulsoftReport.Pages[0];
						// Nothing is rendered here: the template is only built and saved, and the
						// referenced assemblies and the C# script language are stored in it.
						StimulsoftReport.NeedsCompiling = false;
						StimulsoftReport.ReferencedAssemblies = new string[] {"System.Dll","System.Drawing.Dll","System.Windows.Forms.Dll","System.Data.Dll","System.Xml.Dll","Stimulsoft.Base.Dll","Stimulsoft.Controls.Dll","Stimulsoft.Report.Dll"};
						StimulsoftReport.ReportAlias = SysDic.Reports[i].Name;
						
						StimulsoftReport.ReportName = SysDic.Reports[i].Name;
						StimulsoftReport.ReportUnit = StiReportUnitType.Centimeters;

						StimulsoftReport.ScriptLanguage = StiReportLanguageType.CSharp;

						// The page obtained from Pages[0] is replaced by a fresh page. Just before
						// saving, the report's page list is cleared and refilled with this page,
						// so the default page is not in the saved file.
						stiPage1 = new StiPage();
						
						//Inizializa a PrinterSettings
						StiPrinterSettings stiPrinterSettings1 = new StiPrinterSettings();

						// 21 by 29.7 cm is the A4 size. With the 1 cm margins set near the end of
						// the branch, the usable width is 19 cm, which is why every band and rule
						// below is 19 wide.
						stiPage1.PageHeight = 29.7;
						stiPage1.PageWidth = 21;
						stiPage1.Name = "Page1";
						stiPage1.Border = new StiBorder(StiBorderSides.None, Color.Black, 2, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						stiPage1.Brush = new StiSolidBrush(Color.Transparent);

						//Inizialize a Stimulsoft Report PageFooterBand
						StiPageFooterBand pageFooterBand1 = new StiPageFooterBand();
						// The page footer starts at 26.9 and is 0.8 tall, so it ends at 27.7. That
						// is the bottom of the usable height, since 29.7 minus two 1 cm margins is
						// 27.7.
						pageFooterBand1.ClientRectangle = new RectangleD(0, 26.9, 19, 0.8);
						pageFooterBand1.Name = "PageFooterBand1";
						pageFooterBand1.Restrictions = StiRestrictions.All;
						pageFooterBand1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						pageFooterBand1.Brush = new StiSolidBrush(Color.Transparent);

						//create headers and footers variables in report storig header and footer image untill design stage
						StimulsoftReport.Dictionary.Variables.Add("MyHeader",typeof(System.Drawing.Image));
						StimulsoftReport.Dictionary.Variables.Add("MyFooter",typeof(System.Drawing.Image));

						StiText txtDate = new StiText();
						txtDate.ClientRectangle = new RectangleD(0, 0, 5.2, 0.8);
						txtDate.LinesOfUnderline = StiPenStyle.None;
						txtDate.Name = "txtDate";
						txtDate.Restrictions = StiRestrictions.All;
						// {Today} and {PageNofM} are Stimulsoft system variables that are filled
						// in at render time.
						txtDate.Text = "{Today}";
						txtDate.HorAlignment = StiTextHorAlignment.Left;
						txtDate.Type = StiSystemTextType.DateTime;
						txtDate.VertAlignment = StiVertAlignment.Center;
						txtDate.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						txtDate.Brush = new StiSolidBrush(Color.Transparent);
						txtDate.Font = new Font("Tahoma", 10.0F, FontStyle.Bold);
						txtDate.Margins = new StiMargins(0, 0, 0, 0);
					
						// ReportSettings slot 0 is unboxed to Color and serves as the text colour
						// of titles and labels throughout. Any other type stored in that slot
						// makes the cast throw InvalidCastException.
						txtDate.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[0]);
						txtDate.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						txtDate.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);

						StiText txtPage = new StiText();
						txtPage.ClientRectangle = new RectangleD(6.8, 0, 12.2, 0.8);
						txtPage.HorAlignment = StiTextHorAlignment.Right;
						txtPage.LinesOfUnderline = StiPenStyle.None;
						txtPage.Name = "txtPage";
						txtPage.Restrictions = StiRestrictions.All;
						txtPage.Text = "{PageNofM}";
						txtPage.VertAlignment = StiVertAlignment.Center;
						txtPage.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						txtPage.Brush = new StiSolidBrush(Color.Transparent);
						txtPage.Font = new Font("Tahoma", 10.0F, FontStyle.Bold);
						txtPage.Margins = new StiMargins(0, 0, 0, 0);
						txtPage.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[0]);
						txtPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						txtPage.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						// These are two identical rules coloured by ReportSettings slot 4.
						// HorizontalLine2 ends up in the group footer and HorizontalLine3 in the
						// report footer.
						StiHorizontalLinePrimitive HorizontalLine2 = new StiHorizontalLinePrimitive();
						HorizontalLine2.ClientRectangle = new RectangleD(0, 0, 19, 0.0254);
						HorizontalLine2.Color = (Color)SysDic.ReportSettings[4];
						HorizontalLine2.Name = "HorizontalLine2";
						HorizontalLine2.Size = 6;
						HorizontalLine2.Page = stiPage1;
						StiHorizontalLinePrimitive HorizontalLine3 = new StiHorizontalLinePrimitive();
						HorizontalLine3.ClientRectangle = new RectangleD(0, 0, 19, 0.0254);
						HorizontalLine3.Color = (Color)SysDic.ReportSettings[4];
						HorizontalLine3.Name = "HorizontalLine3";
						HorizontalLine3.Size = 6;
						HorizontalLine3.Page = stiPage1;
						pageFooterBand1.Page = stiPage1;
						pageFooterBand1.Parent = stiPage1;

						// These rectangles override the ones set above. The page number takes 0 to
						// 2.4, the footer image 2.4 to 17.2 (width 14.8) and the date 17.2 to 19,
						// so the three pieces tile the 19 cm footer without overlapping.
						txtPage.HorAlignment = StiTextHorAlignment.Left;
						txtDate.HorAlignment = StiTextHorAlignment.Left;
						txtDate.ClientRectangle = new RectangleD(17.2, 0, 1.8, 0.8);
						txtPage.ClientRectangle = new RectangleD(0, 0, 2.4, 0.8);

						txtDate.Page = stiPage1;
						txtDate.Parent = pageFooterBand1;
						txtPage.Page = stiPage1;
						txtPage.Parent = pageFooterBand1;
						
						// The title band starts 2.8 tall. Its height is recalculated after the
						// filter prompts have been laid out.
						StiReportTitleBand reportTitleBand1 = new StiReportTitleBand();
						reportTitleBand1.ClientRectangle = new RectangleD(0, 0.4, 19, 2.8);
						reportTitleBand1.Name = "ReportTitleBand1";
						reportTitleBand1.Restrictions = StiRestrictions.All;
						reportTitleBand1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						reportTitleBand1.Brush = new StiSolidBrush(Color.Transparent);
						reportTitleBand1.Components.Clear();

						// The header image covers 0 to 1.8 across the full width. The 8 cm title
						// box is centred under it, at x 5 to 13 and y 1.8 to 2.6.
						StiText txtTitle = new StiText();
						txtTitle.ClientRectangle = new RectangleD(5, 1.8, 8, 0.8);
						txtTitle.HorAlignment = StiTextHorAlignment.Center;
						txtTitle.LinesOfUnderline = StiPenStyle.None;
						txtTitle.Name = "txtTitle";
						txtTitle.Restrictions = StiRestrictions.All;
						txtTitle.Text = strEntityName;
						txtTitle.Type = StiSystemTextType.DateTime;
						txtTitle.VertAlignment = StiVertAlignment.Center;
						txtTitle.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						txtTitle.Brush = new StiEmptyBrush();
						txtTitle.Font = new Font("Times New Roman", 18f, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
						txtTitle.Margins = new StiMargins(0, 0, 0, 0);
						txtTitle.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[0]);
						txtTitle.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						txtTitle.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						reportTitleBand1.Components.Add(txtTitle);

						StiImage imgHeader = new StiImage();
						imgHeader.HorAlignment = StiHorAlignment.Center;
						imgHeader.ClientRectangle = new RectangleD(0, 0, 19, 1.8);
						imgHeader.ImageData = new StiImageDataExpression("{MyHeader}");
						imgHeader.Name = "Image1";
						imgHeader.Stretch = true;
						imgHeader.Restrictions = StiRestrictions.All;
						imgHeader.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						imgHeader.Brush = new StiSolidBrush(Color.Transparent);
						reportTitleBand1.Components.Add(imgHeader);

						StiImage imgFooter = new StiImage();
						imgFooter.HorAlignment = StiHorAlignment.Center;
						imgFooter.ClientRectangle = new RectangleD(2.4, 0, 14.8, 0.8);
						imgFooter.ImageData = new StiImageDataExpression("{MyFooter}");
						imgFooter.Name = "Image2";
						imgFooter.Stretch = true;
						imgFooter.Restrictions = StiRestrictions.All;
						imgFooter.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						imgFooter.Brush = new StiSolidBrush(Color.Transparent);

						//add page header and footer to page
						stiPage1.Components.AddRange(new StiComponent[] {pageFooterBand1, reportTitleBand1});
						// imgFooter is already in the footer's list here, but its Page and Parent
						// are assigned only after the filter layout.
						pageFooterBand1.Components.AddRange(new StiComponent[] {txtDate, imgFooter,txtPage});

						//cerate filters
						double top = 0.5;
						// Filter prompts are laid out two to a row, starting at y 3.2 below the
						// title. Left to right, the first label is at x 0.5 with its value at 5.0,
						// and the second label is at 9.8 with its value at 14.3. Right to left,
						// the positions step leftward: 14.2, 9.7, 4.9 and 0.4.
						double top1 = 3.2;
						if(SystemDictionary.Internationalization.RightToLeft == 1)
						{
							top = 14.2;
						}
						for (ii = 0; ii < SysDic.Reports[i].Filters.Count; ii++)
						{
							// Each filter becomes a report variable named by its Parameter, with
							// an empty default. The value box displays it through {Parameter}, so
							// the variable name and that expression must stay in step.
							StimulsoftReport.Dictionary.Variables.Add(SysDic.Reports[i].Filters[ii].Parameter,"");

							StiText txtParam = new StiText();
							txtParam.ClientRectangle = new RectangleD(top, top1, 4.5, 1);

							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								txtParam.HorAlignment = StiTextHorAlignment.Left;
							}
							else
							{
								txtParam.HorAlignment = StiTextHorAlignment.Right;
							}
							
							txtParam.LinesOfUnderline = StiPenStyle.None;
							txtParam.Name = "txtParam" + ii;
							txtParam.Restrictions = StiRestrictions.All;
							txtParam.Text = SysDic.Reports[i].Filters[ii].DisplayName;
							txtParam.Type = StiSystemTextType.DateTime;
							txtParam.VertAlignment = StiVertAlignment.Center;
							txtParam.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
							txtParam.Brush = new StiEmptyBrush();
							// ReportSettings slot 1 holds the label font size as text and is read
							// with float.Parse, which follows the current culture. A value it
							// cannot read throws FormatException and ends the whole run, because
							// nothing here catches it.
							txtParam.Font = new Font("Tahoma", (float.Parse(SysDic.ReportSettings[1].ToString())), FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
							txtParam.Margins = new StiMargins(0, 0, 0, 0);
							txtParam.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[0]);
							txtParam.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
							txtParam.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
							txtParam.Page = stiPage1;
							txtParam.Parent = reportTitleBand1;
							reportTitleBand1.Components.Add(txtParam);

							// The label is 4.5 wide, so moving by 4.5 puts the value box directly
							// beside it, to the right or to the left depending on direction.
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								top -= 4.5;
							}
							else
							{
								top += 4.5;
							}
							
							StiText txtValue = new StiText();
							txtValue.ClientRectangle = new RectangleD(top, top1, 4.5, 1);
							
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								txtValue.HorAlignment = StiTextHorAlignment.Right;
							}
							else
							{
								txtValue.HorAlignment = StiTextHorAlignment.Left;
							}

							txtValue.LinesOfUnderline = StiPenStyle.None;
							txtValue.Name = "txtValue" + ii;
							txtValue.Restrictions = StiRestrictions.All;
							txtValue.Type = StiSystemTextType.DateTime;
							txtValue.Text = "{" + SysDic.Reports[i].Filters[ii].Parameter + "}";
							txtValue.VertAlignment = StiVertAlignment.Center;
							txtValue.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
							txtValue.Brush = new StiEmptyBrush();
							// Value boxes use ReportSettings slot 3 for the font size and slot 2
							// for the colour, which sets them apart from the labels.
							txtValue.Font = new Font("Tahoma", (float.Parse(SysDic.ReportSettings[3].ToString())), FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
							txtValue.Margins = new StiMargins(0, 0, 0, 0);
							txtValue.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[2]);
							txtValue.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
							txtValue.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
							txtValue.Page = stiPage1;
							txtValue.Parent = reportTitleBand1;
							reportTitleBand1.Components.Add(txtValue);

							// After every second filter, the row moves down 1.2 and x resets,
							// except after the last filter, so no empty row is added. Two filters
							// leave top1 at 3.2 and three leave it at 4.4. After the first filter
							// of a pair, x moves on by 4.8, leaving a 0.3 gap after the 4.5-wide
							// value.
							if((ii + 1) % 2 == 0 && ii != (SysDic.Reports[i].Filters.Count - 1))
							{
								top1 += 1.2;
								if(SystemDictionary.Internationalization.RightToLeft == 1)
								{
									top = 14.2;
								}
								else
								{
									top = 0.5;
								}
							}
							else
							{
								if(SystemDictionary.Internationalization.RightToLeft == 1)
								{
									top -= 4.8;
								}
								else
								{
									top += 4.8;
								}
							}
						}
							
						// The title band's height is the last filter row plus 0.8. With zero, one
						// or two filters it is 4.0 (3.2 + 0.8), and with three filters it is 5.2.
						reportTitleBand1.ClientRectangle = new RectangleD(0, 0.4, 19, top1 + 0.8);
						reportTitleBand1.Page = stiPage1;
						reportTitleBand1.Parent = stiPage1;
						txtTitle.Page = stiPage1;
						txtTitle.Parent = reportTitleBand1;
						imgHeader.Page = stiPage1;
						imgHeader.Parent = reportTitleBand1;
						imgFooter.Page = stiPage1;
						imgFooter.Parent = pageFooterBand1;

						
						//cerate group banda
						StiGroupHeaderBand groupheaderBand = new StiGroupHeaderBand();
						
						// Only the first visible, non-aggregate group-by column sets the grouping
						// condition, because AddTitle stops later columns from overwriting it. If
						// no column qualifies, the band is created but is never added to the page
						// in this branch.
						for (ii = 0; ii < SysDic.Reports[i].Columns.Count; ii++)
						{
							if (SysDic.Reports[i].Columns[ii].GroupBy == true && AddTitle == false && SysDic.Reports[i].Columns[ii].Visible && SysDic.Reports[i].Columns[ii].Formula == "None")
							{
								strEntityName = SysDic.Reports[i].DisplayName;
								AddTitle = true;
								groupheaderBand.ClientRectangle = new RectangleD(0,0,19, 0.99);
								// The condition groups rows by the {ReportName.ColumnName} value,
								// using the same prefix as the data band's DataSourceName.
								groupheaderBand.Condition = new StiGroupConditionExpression("{" + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[ii].Name + "}");
								groupheaderBand.Name = "GroupHeaderBand";
								groupheaderBand.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
								groupheaderBand.Brush = new StiSolidBrush(Color.Transparent);
								if(SysDic.Reports[i].IsBreak)
								{
									// With IsBreak set, each new group starts on a new page.
									groupheaderBand.NewPageBefore = true;
								}

								groupheaderBand.Page = stiPage1;
								groupheaderBand.Parent= stiPage1;
								stiPage1.Components.Add(groupheaderBand);
							}
						}

						// In this second pass, every qualifying group-by column gets a caption and
						// a value, not just the first one. Left to right, the x positions are 0,
						// 4.5, 9.7 and 14.2; right to left they are 14.2, 9.7, 4.5 and 0. iii
						// counts the group fields placed so far.
						iii = 0;
						top = 0;
						top1 = 0;
						if(SystemDictionary.Internationalization.RightToLeft == 1)
						{
							top = 14.2;
						}
						for (ii = 0; ii < SysDic.Reports[i].Columns.Count; ii++)
						{
							if (SysDic.Reports[i].Columns[ii].GroupBy && SysDic.Reports[i].Columns[ii].Visible && SysDic.Reports[i].Columns[ii].Formula == "None")
							{
								StiText txtGrp = new StiText();
								txtGrp.ClientRectangle = new RectangleD(top, top1, 4.5, 0.99);
								txtGrp.Name = "txtGrp" + ii;

								if(SystemDictionary.Internationalization.RightToLeft == 1)
								{
									txtGrp.HorAlignment = StiTextHorAlignment.Left;
								}
								else
								{
									txtGrp.HorAlignment = StiTextHorAlignment.Right;
								}

								txtGrp.Text = SysDic.Reports[i].Columns[ii].DisplayName;
								txtGrp.VertAlignment = StiVertAlignment.Bottom;
								// The caption ends up centred no matter which alignment the
								// direction branch above chose.
								txtGrp.HorAlignment = StiTextHorAlignment.Center;
								txtGrp.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
								txtGrp.Brush = new StiSolidBrush(Color.Transparent);
								// Group captions and values are drawn one point larger than the
								// sizes in slots 1 and 3.
								txtGrp.Font = new Font("Tahoma", (float.Parse(SysDic.ReportSettings[1].ToString()) + 1), FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
								txtGrp.Margins = new StiMargins(0, 0, 0, 0);
								txtGrp.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[0]);
								txtGrp.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
								txtGrp.Page = stiPage1;
								txtGrp.Parent = groupheaderBand;
								groupheaderBand.Components.Add(txtGrp);

								if(SystemDictionary.Internationalization.RightToLeft == 1)
								{
									top -= 4.5;
								}
								else
								{
									top += 4.5;
								}

								StiText GrpValue = new StiText();
								GrpValue.ClientRectangle = new RectangleD(top, top1, 4.5, 0.99);
								GrpValue.Name = "GrpValue" + ii;

								if(SystemDictionary.Internationalization.RightToLeft == 1)
								{
									GrpValue.HorAlignment = StiTextHorAlignment.Right;
								}
								else
								{
									GrpValue.HorAlignment = StiTextHorAlignment.Left;
								}

								// The value shows the same column expression that the group
								// condition uses, so it displays the current group's key.
								GrpValue.Text = "{" + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[ii].Name + "}";
								GrpValue.VertAlignment = StiVertAlignment.Bottom;
								GrpValue.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
								GrpValue.Brush = new StiSolidBrush(Color.Transparent);
								GrpValue.Font = new Font("Arial", (float.Parse(SysDic.ReportSettings[3].ToString()) + 1), FontStyle.Bold);
								GrpValue.Margins = new StiMargins(0, 0, 0, 0);
								GrpValue.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[2]);
								GrpValue.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
								GrpValue.Page = stiPage1;
								GrpValue.Parent= groupheaderBand;
								groupheaderBand.Components.Add(GrpValue);

								iii++;
								// After every second group field, top1 grows by 1.2 and the band
								// takes that height, so two group fields give a band 1.2 tall. In
								// grouped mode this height is later replaced by 2.8 when the
								// caption moves into the band.
								if (iii % 2 == 0)
								{
									top1 += 1.2;
									groupheaderBand.ClientRectangle = new RectangleD(0,0,19, top1);
								
									if(SystemDictionary.Internationalization.RightToLeft == 1)
									{
										top = 14.2;
									}
									else
									{
										top = 0;
									}
								}
								else
								{
									if(SystemDictionary.Internationalization.RightToLeft == 1)
									{
										top -= 5.2;
									}
									else
									{
										top += 5.2;
									}
								}
							}
						}

						strEntityName = SysDic.Reports[i].DisplayName;
						StiDataBand dataBand1 = new StiDataBand();
						dataBand1.ClientRectangle = new RectangleD(0, top1 + 1.6, 19, 0.6);
						dataBand1.DataRelationName = "";
						// The data source name is the report Name, which is also the prefix in
						// every {Name.Column} expression. OddStyle and EvenStyle must match the
						// names of the two styles created at the end of this branch.
						dataBand1.DataSourceName = SysDic.Reports[i].Name;
						dataBand1.Name = "DataBand1";
						dataBand1.OddStyle = "Odd";
						dataBand1.EvenStyle = "Even";
						dataBand1.Restrictions = StiRestrictions.All;
						dataBand1.Sort = new String[0];
						dataBand1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						dataBand1.Brush = new StiSolidBrush(Color.Transparent);
						dataBand1.MasterComponent = null;
						dataBand1.Page = stiPage1;
						dataBand1.Parent = stiPage1;
						dataBand1.Components.Clear();
                        

						#region Rows
						strEntityName = SysDic.Reports[i].DisplayName;
						StiHeaderBand headerBand1 = new StiHeaderBand();
						// Without grouping, a plain header band holds the caption and the column
						// headers. With grouping they go into the group header band instead, so
						// they repeat for every group.
						if (AddTitle == false)
						{
							strEntityName = SysDic.Reports[i].DisplayName;
							headerBand1.ClientRectangle = new RectangleD(0,top1 + 1.2 ,19, 0.8);
							headerBand1.Name = "HeaderBand1";
							// PrintIfEmpty keeps the header band in the output even when the data
							// source has no rows.
							headerBand1.PrintIfEmpty = true;
							headerBand1.Restrictions = StiRestrictions.All;
							headerBand1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
							headerBand1.Brush = new StiSolidBrush(Color.Transparent);
							headerBand1.Page = stiPage1;
							headerBand1.Parent = stiPage1;
							stiPage1.Components.Add(headerBand1);
						}

						//create cationes
						strEntityName = SysDic.Reports[i].DisplayName;

						StiText lblHeader = new StiText();
						lblHeader.ClientRectangle = new RectangleD(0,0,19,0.8);
						lblHeader.HorAlignment = StiTextHorAlignment.Center;
						lblHeader.LinesOfUnderline = StiPenStyle.None;
						lblHeader.Name = "lblHeader";
						lblHeader.Restrictions = StiRestrictions.All;
						lblHeader.Type = StiSystemTextType.DateTime;
						lblHeader.VertAlignment = StiVertAlignment.Center;
						lblHeader.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						// The caption bar is a gradient from ReportSettings slot 4 to slot 5. Slot
						// 6 is parsed as a float for the gradient's angle, and the caption's text
						// colour is fixed at white.
						lblHeader.Brush = new StiGradientBrush((Color)SysDic.ReportSettings[4], (Color)SysDic.ReportSettings[5], float.Parse(SysDic.ReportSettings[6].ToString()));
						lblHeader.Font = new Font("Tahoma", 14F, FontStyle.Bold);
						lblHeader.Margins = new StiMargins(0, 0, 0, 0);
						lblHeader.TextBrush = new StiSolidBrush(Color.White);
						lblHeader.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						lblHeader.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						lblHeader.Page = stiPage1;
						if (AddTitle == false)
						{
							lblHeader.Parent = headerBand1;
							headerBand1.Components.Add(lblHeader);
						}
						else
						{
							// In grouped mode the caption moves into the group header band at 1.2
							// cm. The band is reset to 2.8 cm tall, overriding the height computed
							// from the group fields above.
							lblHeader.ClientRectangle = new RectangleD(0,1.2,19,0.8);
							
							((StiGroupHeaderBand)stiPage1.Components["GroupHeaderBand"]).ClientRectangle = new RectangleD(0,0,19,2.8);

							((StiGroupHeaderBand)stiPage1.Components["GroupHeaderBand"]).Components.Add(lblHeader);
							// The band is looked up again by its Name and is the same object as
							// groupheaderBand. That name, and the aggregate expressions that use
							// it, must all keep the text GroupHeaderBand.
							lblHeader.Parent = ((StiGroupHeaderBand)stiPage1.Components["GroupHeaderBand"]);
						}
						//create labels

						if(SystemDictionary.Internationalization.RightToLeft == 1)
						{
							// Column positions start at 19 in right-to-left mode and step
							// leftward; otherwise they start at 0 and step rightward.
							top = 19;
						}
						else
						{
							top = 0;
						}
						// columnCount is a double so that 19 / columnCount below gives a
						// fractional width rather than an integer quotient.
						double columnCount = 0;
						FieldSize = 0;

						// This pass totals the widths of the detail columns: visible,
						// non-aggregate and not group-by. It uses the same test as the layout pass
						// below, so the total and the count describe exactly the columns that get
						// placed.
						for (ii = 0; ii < SysDic.Reports[i].Columns.Count; ii++)
						{
							if (SysDic.Reports[i].Columns[ii].Visible && SysDic.Reports[i].Columns[ii].Formula == "None" && !SysDic.Reports[i].Columns[ii].GroupBy)
							{
								FieldSize += SysDic.Reports[i].Columns[ii].Width;
								columnCount ++;
							}
						}

						for (ii = 0; ii < SysDic.Reports[i].Columns.Count; ii++)
						{
							if (SysDic.Reports[i].Columns[ii].Visible && SysDic.Reports[i].Columns[ii].Formula == "None" && !SysDic.Reports[i].Columns[ii].GroupBy)
							{

								//create text box

								StiText txtHdr = new StiText();
								txtHdr = new StiText();

								// Any Alignment other than Center or Left falls back to right
								// alignment, including null or a value with different casing.
								if(SysDic.Reports[i].Columns[ii].Alignment == "Center")
								{
									txtHdr.HorAlignment = StiTextHorAlignment.Center;
								}
								else if(SysDic.Reports[i].Columns[ii].Alignment == "Left")
								{
									txtHdr.HorAlignment = StiTextHorAlignment.Left;
								}
								else
								{
									txtHdr.HorAlignment = StiTextHorAlignment.Right;
								}

								txtHdr.LinesOfUnderline = StiPenStyle.None;
								txtHdr.Name = "txtHdr" + ii;
								txtHdr.Text = SysDic.Reports[i].Columns[ii].DisplayName;
								txtHdr.Restrictions = StiRestrictions.All;
								txtHdr.Type = StiSystemTextType.DateTime;
								txtHdr.VertAlignment = StiVertAlignment.Center;
								txtHdr.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
								txtHdr.Brush = new StiEmptyBrush();
								txtHdr.Font = new Font("Tahoma", (float.Parse(SysDic.ReportSettings[1].ToString())), FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
								txtHdr.Margins = new StiMargins(0, 0, 0, 0);
								txtHdr.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[0]);
								txtHdr.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
								txtHdr.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
								txtHdr.Page = stiPage1;

								// The header goes to whichever band AddTitle selected, matching
								// where the caption was put.
								if (AddTitle == false)
								{
									txtHdr.Parent = headerBand1;
									headerBand1.Components.Add(txtHdr);
								}
								else
								{
									((StiGroupHeaderBand)stiPage1.Components["GroupHeaderBand"]).Components.Add(txtHdr);
									txtHdr.Parent = ((StiGroupHeaderBand)stiPage1.Components["GroupHeaderBand"]);
								}


								//create text box


								StiText txtCol = new StiText();
								txtCol = new StiText();
								txtCol.CanGrow = true;
								// When the detail widths add up to more than 19 cm, every column
								// gets an equal share instead. For widths 6, 6, 5 and 4 (total
								// 21), each column is 4.75 wide at x 0, 4.75, 9.5 and 14.25, or at
								// 14.25, 9.5, 4.75 and 0 right to left. A total of exactly 19
								// keeps the given widths.
								if (FieldSize > 19)
								{
									if(SystemDictionary.Internationalization.RightToLeft == 1)
									{
										// Right to left, the cursor moves before the box is
										// placed, so the box's right edge meets the previous box's
										// left edge. Left to right, it moves after the box is
										// placed.
										top -= 19 / columnCount;
									}
									
									// Headers are 0.8 tall and data cells 0.6, so each header sits
									// directly above the cell that has the same x and width.
									txtHdr.ClientRectangle = new RectangleD(top, 0, 19 / columnCount, 0.8);
									txtCol.ClientRectangle = new RectangleD(top, 0, 19 / columnCount, 0.6);

									if(SystemDictionary.Internationalization.RightToLeft != 1)
									{
										top += 19 / columnCount;
									}

									if(AddTitle == true)
									{
										// With a group, column headers sit inside the group header
										// band below the group fields and the caption, so they are
										// pushed down 2 cm to sit below the caption placed at 1.2.
										txtHdr.Top +=2.0;
									}
								}
								else
								{
									if(SystemDictionary.Internationalization.RightToLeft == 1)
									{
										top -= SysDic.Reports[i].Columns[ii].Width;
									}

									txtHdr.ClientRectangle = new RectangleD(top, 0, SysDic.Reports[i].Columns[ii].Width, 0.8);
									txtCol.ClientRectangle = new RectangleD(top, 0, SysDic.Reports[i].Columns[ii].Width, 0.6);

									if(SystemDictionary.Internationalization.RightToLeft != 1)
									{
										top += SysDic.Reports[i].Columns[ii].Width;
									}

									if(AddTitle == true)
									{
										txtHdr.Top +=2.0;
									}
								}

								if(SysDic.Reports[i].Columns[ii].Alignment == "Center")
								{
									txtCol.HorAlignment = StiTextHorAlignment.Center;
								}
								else if(SysDic.Reports[i].Columns[ii].Alignment == "Left")
								{
									txtCol.HorAlignment = StiTextHorAlignment.Left;
								}
								else
								{
									txtCol.HorAlignment = StiTextHorAlignment.Right;
								}

								// CanGrow lets a cell expand to fit long text, and GrowToHeight
								// stretches the other cells of the row to the band's height, so a
								// row stays even.
								txtCol.GrowToHeight = true;
								txtCol.LinesOfUnderline = StiPenStyle.None;
								txtCol.Name = "txtCol" + ii;
								txtCol.Restrictions = StiRestrictions.All;
								txtCol.Text ="{" + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[ii].Name + "}";
								txtCol.Type = StiSystemTextType.DateTime;
								txtCol.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
								txtCol.Brush = new StiSolidBrush(Color.Transparent);
								txtCol.Font = new Font("Tahoma", (float.Parse(SysDic.ReportSettings[3].ToString())));
								txtCol.Margins = new StiMargins(0, 0, 0, 0);
								txtCol.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[2]);
								txtCol.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
								txtCol.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
								txtCol.Page = stiPage1;
								// Cells belong to the data band, so one row of cells is repeated
								// for each record of the data source.
								txtCol.Parent= dataBand1;
								dataBand1.Components.Add(txtCol);
							}
							
							}

						// The data band is added after the header and group bands.
						stiPage1.Components.Add(dataBand1);

						#endregion
						#region Footer
						strEntityName = SysDic.Reports[i].DisplayName;
						StiGroupFooterBand groupFooterBand = new StiGroupFooterBand();

						if(AddTitle == true)
						{
							// This first rectangle is replaced after the aggregates have been laid
							// out.
							groupFooterBand.ClientRectangle = new RectangleD(0,2.8,19, 0.99);
							groupFooterBand.Name = "GroupFooterBand";
							groupFooterBand.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
							groupFooterBand.Brush = new StiSolidBrush(Color.Transparent);
							groupFooterBand.Parent= stiPage1;
							groupFooterBand.Page = stiPage1;
							// HorizontalLine2 is the group footer's only fixed content. When no
							// group band exists, this footer is never added to the page, so
							// group-by aggregates attached to it are not in the saved template.
							HorizontalLine2.Parent= groupFooterBand;
							groupFooterBand.Components.AddRange(new StiComponent[] {HorizontalLine2});
							stiPage1.Components.Add(groupFooterBand);
						}

						StiFooterBand footerBand1 = new StiFooterBand();
						footerBand1.Name = "FooterBand1";
						footerBand1.PrintIfEmpty = true;
						// PrintIfEmpty keeps the footer even without rows, and PrintOnAllPages
						// repeats it on every page.
						footerBand1.PrintOnAllPages = true;
						footerBand1.Restrictions = StiRestrictions.All;
						footerBand1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						footerBand1.Brush = new StiSolidBrush(Color.Transparent);
						HorizontalLine3.Parent= footerBand1;
						footerBand1.Components.AddRange(new StiComponent[] {HorizontalLine3});
						footerBand1.Page = stiPage1;
						footerBand1.Parent= stiPage1;

						// Two separate cursors lay out the aggregates: top2 and top3 for the
						// report footer, top4 and top5 for the group footer. Each starts at (0.5,
						// 0.2), or at x 14.2 right to left. iiii and iFGrp count how many
						// aggregates each footer has received.
						double top2 = 0.5;
						double top3 = 0.2;
						iiii = 0;

						double top4 = 0.5;
						double top5 = 0.2;

						if(SystemDictionary.Internationalization.RightToLeft == 1)
						{
							top4 = 14.2;
							top2 = 14.2;
						}

						int iFGrp = 0;
						for (ii = 0; ii < SysDic.Reports[i].Columns.Count; ii++)
						{
							// Only visible columns whose Formula is not "None" become aggregates.
							// A group-by column's aggregate goes to the group footer and is
							// computed per group; the others go to the report footer and cover all
							// rows.
							if (SysDic.Reports[i].Columns[ii].Visible && SysDic.Reports[i].Columns[ii].Formula != "None")
							{
								StiText txtParam = new StiText();

								if(SysDic.Reports[i].Columns[ii].GroupBy)
								{
									txtParam.ClientRectangle = new RectangleD(top4, top5, 4.5,0.6);
								}
								else
								{
									txtParam.ClientRectangle = new RectangleD(top2, top3, 4.5,0.6);
								}

								if(SystemDictionary.Internationalization.RightToLeft == 1)
								{
									txtParam.HorAlignment = StiTextHorAlignment.Left;
								}
								else
								{
									txtParam.HorAlignment = StiTextHorAlignment.Right;
								}

								txtParam.LinesOfUnderline = StiPenStyle.None;
								txtParam.Name = "txtFParam" + ii;
								txtParam.Restrictions = StiRestrictions.All;
								txtParam.Text = SysDic.Reports[i].Columns[ii].DisplayName;
								txtParam.Type = StiSystemTextType.DateTime;
								txtParam.VertAlignment = StiVertAlignment.Center;
								txtParam.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
								txtParam.Brush = new StiEmptyBrush();
								txtParam.Font = new Font("Tahoma", (float.Parse(SysDic.ReportSettings[1].ToString())), FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
								txtParam.Margins = new StiMargins(0, 0, 0, 0);
								txtParam.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[0]);
								txtParam.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
								txtParam.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
								txtParam.Page = stiPage1;
								if(SysDic.Reports[i].Columns[ii].GroupBy)
								{
									txtParam.Parent = groupFooterBand;
									groupFooterBand.Components.Add(txtParam);

									if(SystemDictionary.Internationalization.RightToLeft == 1)
									{
										top4 -= 4.5;
									}
									else
									{
										top4 += 4.5;
									}
								}
								else
								{
									txtParam.Parent= footerBand1;
									footerBand1.Components.Add(txtParam);

									if(SystemDictionary.Internationalization.RightToLeft == 1)
									{
										top2 -= 4.5;
									}
									else
									{
										top2 += 4.5;
									}
								}

								StiText GrpValue = new StiText();

								if(SysDic.Reports[i].Columns[ii].GroupBy)
								{
									GrpValue.ClientRectangle = new RectangleD(top4, top5, 4.5,0.6);

									// The Formula text is inserted as the aggregate function name.
									// With Formula "Sum", report "Orders" and column "Total", the
									// group footer gets {Sum(GroupHeaderBand,Orders.Total)} and
									// the report footer gets {Sum(DataBand1,Orders.Total)}. Avg is
									// also wrapped in Math.Round, which rounds to a whole number.
									if(SysDic.Reports[i].Columns[ii].Formula == "Avg")
									{
										GrpValue.Text = "{Math.Round(" + SysDic.Reports[i].Columns[ii].Formula + "(GroupHeaderBand," + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[ii].Name + "))}";
									}
									else
									{
										GrpValue.Text = "{" + SysDic.Reports[i].Columns[ii].Formula + "(GroupHeaderBand," + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[ii].Name + ")}";
									}
								}
								else
								{
									GrpValue.ClientRectangle = new RectangleD(top2, top3, 4.5,0.6);
									
									if(SysDic.Reports[i].Columns[ii].Formula == "Avg")
									{
										GrpValue.Text = "{Math.Round(" + SysDic.Reports[i].Columns[ii].Formula + "(DataBand1," + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[ii].Name + "))}";
									}
									else
									{
										GrpValue.Text = "{" + SysDic.Reports[i].Columns[ii].Formula + "(DataBand1," + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[ii].Name + ")}";
									}
								}

								if(SystemDictionary.Internationalization.RightToLeft == 1)
								{
									GrpValue.HorAlignment = StiTextHorAlignment.Right;
								}
								else
								{
									GrpValue.HorAlignment = StiTextHorAlignment.Left;
								}
								GrpValue.LinesOfUnderline = StiPenStyle.None;
								GrpValue.Name = "txtFValue" + ii;
								GrpValue.Restrictions = StiRestrictions.All;
								GrpValue.Type = StiSystemTextType.DateTime;
								GrpValue.VertAlignment = StiVertAlignment.Center;
								GrpValue.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
								GrpValue.Brush = new StiEmptyBrush();
								GrpValue.Font = new Font("Tahoma", (float.Parse(SysDic.ReportSettings[3].ToString())));
								GrpValue.Margins = new StiMargins(0, 0, 0, 0);
								GrpValue.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[2]);
								GrpValue.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
								GrpValue.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
								GrpValue.Page = stiPage1;

								if(SysDic.Reports[i].Columns[ii].GroupBy)
								{
									GrpValue.Parent= groupFooterBand;
									groupFooterBand.Components.Add(GrpValue);
					
									iFGrp ++;
									// This uses the same two-to-a-row stepping as the filters, but
									// with no check for the last item. A second aggregate already
									// pushes the row down, so one aggregate gives a band 1.0 tall,
									// while two or three give 2.2.
									if (iFGrp % 2 == 0)
									{
										top5 += 1.2;
										if(SystemDictionary.Internationalization.RightToLeft == 1)
										{
											top4 = 14.2;
										}
										else
										{
											top4 = 0.5;
										}
									}
									else
									{
										if(SystemDictionary.Internationalization.RightToLeft == 1)
										{
											top4 -= 4.8;
										}
										else
										{
											top4 += 4.8;
										}
									}
								}
								else
								{
									GrpValue.Parent= footerBand1;
									footerBand1.Components.Add(GrpValue);
					
									iiii  ++;
									if (iiii % 2 == 0)
									{
										top3 += 1.2;
										if(SystemDictionary.Internationalization.RightToLeft == 1)
										{
											top2 = 14.2;
										}
										else
										{
											top2 = 0.5;
										}
									}
									else
									{
										if(SystemDictionary.Internationalization.RightToLeft == 1)
										{
											top2 -= 4.8;
										}
										else
										{
											top2 += 4.8;
										}
									}
								}
							
							}
						}

						// Both band heights are their cursor's last row plus 0.8. The group
						// footer's 2.8 start is replaced here whether or not the band is on the
						// page.
						groupFooterBand.ClientRectangle = new RectangleD(0,0.4,19,top5 + 0.8);
						footerBand1.ClientRectangle = new RectangleD(0,0.4,19,top3 + 0.8);

						stiPage1.Components.Add(footerBand1);
						#endregion

						stiPage1.ExcelSheetValue = null;
						// 1 cm on every side leaves the 19 cm width that all bands are built to.
						stiPage1.Margins = new StiMargins(1, 1, 1, 1);
						stiPage1.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();

						StiStyle modelStyle1 = new StiStyle();
						StiStyle modelStyle2 = new StiStyle();

						//Inizialize a Style Odd
						//Inizialize a Style Even

						modelStyle1.Name = "Odd";
						modelStyle1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						// Odd and even rows get their background colours from ReportSettings slots
						// 7 and 8, and their text colour from slot 2.
						modelStyle1.Brush = new StiSolidBrush((Color)SysDic.ReportSettings[7]);
						modelStyle1.Font = new Font("Tahoma", 8.0F);
						modelStyle1.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[2]);

						modelStyle2.Name = "Even";
						modelStyle2.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						modelStyle2.Brush = new StiSolidBrush((Color)SysDic.ReportSettings[8]);
						modelStyle2.Font = new Font("Tahoma", 8.0F);
						modelStyle2.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[2]);

						StimulsoftReport.PrinterSettings = stiPrinterSettings1;
						stiPage1.Page = stiPage1;
						// Pages and styles are cleared before adding, so the template holds
						// exactly the page built here and the two row styles.
						StimulsoftReport.Pages.Clear();
						StimulsoftReport.Pages.AddRange(new StiPage[] {stiPage1});
						StimulsoftReport.Styles.Clear();
						StimulsoftReport.Styles.AddRange(new StiBaseStyle[] {modelStyle1, modelStyle2});

                        // Executor picks the output folder. For the two named solution generators,
                        // the template goes to Path\ProjectName\ProjectName\bin\Debug, which
                        // CreateDirectory creates along with any missing parents and leaves as is
                        // if it already exists. Otherwise the file goes directly under Path.
                        if (SysDic.Executor == "Vs2005SolutionGeneration" || SysDic.Executor == "Vs2003SolutionGeneration")
						{
							Directory.CreateDirectory(SysDic.Path + @"\" + SysDic.ProjectName + @"\" + SysDic.ProjectName + @"\bin\Debug"); 
							StimulsoftReport.Save(SysDic.Path + @"\" + SysDic.ProjectName + @"\" + SysDic.ProjectName + @"\bin\Debug\" + SysDic.Reports[i].Name + ".mrt");
						}
						else
						{
							StimulsoftReport.Save(SysDic.Path + @"\" + SysDic.Reports[i].Name + ".mrt");
						}
					}

					#endregion

					#region Card Report

					// This check does not depend on IsTabular, so a report with both flags gets
					// Name.mrt and Name_Card.mrt. Here the alias, the report name and the title
					// all use DisplayName.
					if (SysDic.Reports[i].IsCard)
					{
						strEntityName = SysDic.Reports[i].DisplayName;

						//Inizialize a Stimulsoft Report
						StiReport report =  new StiReport();
						//Inizialize a 1st page
						StiPage page = report.Pages[0];
						report.NeedsCompiling = false;
						report.ReferencedAssemblies = new string[] {"System.Dll","System.Drawing.Dll","System.Windows.Forms.Dll","System.Data.Dll","System.Xml.Dll","Stimulsoft.Base.Dll","Stimulsoft.Controls.Dll","Stimulsoft.Report.Dll"};
						report.ReportAlias = strEntityName;
						
						report.ReportName = strEntityName;
						report.ReportUnit = StiReportUnitType.Centimeters;

						report.ScriptLanguage = StiReportLanguageType.CSharp;

						// As in the tabular branch, this fresh page replaces the default page when
						// the page list is cleared before saving.
						page = new StiPage();

						page.PageHeight = 29.7;
						page.PageWidth = 21;
						page.Name = "Page1";
						page.Border = new StiBorder(StiBorderSides.None, Color.Black, 2, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						page.Brush = new StiSolidBrush(Color.Transparent);

						//Inizialize a Stimulsoft Report PageFooterBand
						StiPageFooterBand pageFooterBand1 = new StiPageFooterBand();
						pageFooterBand1.ClientRectangle = new RectangleD(0, 26.9, 19, 0.8);
						pageFooterBand1.Name = "PageFooterBand1";
						pageFooterBand1.Restrictions = StiRestrictions.All;
						pageFooterBand1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						pageFooterBand1.Brush = new StiSolidBrush(Color.Transparent);

						//create headers and footers variables in report storig header and footer image untill design stage
						report.Dictionary.Variables.Add("MyHeader",typeof(System.Drawing.Image));
						report.Dictionary.Variables.Add("MyFooter",typeof(System.Drawing.Image));

						//add date and page number as footer items
						StiText txtDate = new StiText();
						txtDate.ClientRectangle = new RectangleD(0, 0, 5.2, 0.8);
						txtDate.LinesOfUnderline = StiPenStyle.None;
						txtDate.Name = "txtDate";
						txtDate.Restrictions = StiRestrictions.All;
						txtDate.Text = "{Today}";
						txtDate.Type = StiSystemTextType.DateTime;
						txtDate.VertAlignment = StiVertAlignment.Center;
						txtDate.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						txtDate.Brush = new StiSolidBrush(Color.Transparent);
						txtDate.Font = new Font("Tahoma", 10.0F, FontStyle.Bold);
						txtDate.Margins = new StiMargins(0, 0, 0, 0);
						txtDate.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[0]);
						txtDate.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						txtDate.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);

						StiText txtPage = new StiText();
						txtPage.ClientRectangle = new RectangleD(6.8, 0, 12.2, 0.8);
						txtPage.HorAlignment = StiTextHorAlignment.Right;
						txtPage.LinesOfUnderline = StiPenStyle.None;
						txtPage.Name = "txtPage";
						txtPage.Restrictions = StiRestrictions.All;
						txtPage.Text = "{PageNofM}";
						txtPage.VertAlignment = StiVertAlignment.Center;
						txtPage.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						txtPage.Brush = new StiSolidBrush(Color.Transparent);
						txtPage.Font = new Font("Tahoma", 10.0F, FontStyle.Bold);
						txtPage.Margins = new StiMargins(0, 0, 0, 0);
						txtPage.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[0]);
						txtPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						txtPage.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						
						pageFooterBand1.Page = page;
						pageFooterBand1.Parent = page;
						txtDate.Page = page;
						txtDate.Parent = pageFooterBand1;
						txtPage.Page = page;
						txtPage.Parent = pageFooterBand1;

						// The footer uses the same tiling as in the tabular branch: page number 0
						// to 2.4, footer image 2.4 to 17.2, date 17.2 to 19.
						txtPage.HorAlignment = StiTextHorAlignment.Left;
						txtDate.HorAlignment = StiTextHorAlignment.Left;
						txtDate.ClientRectangle = new RectangleD(17.2, 0, 1.8, 0.8);
						txtPage.ClientRectangle = new RectangleD(0, 0, 2.4, 0.8);

						StiReportTitleBand reportTitleBand1 = new StiReportTitleBand();
						reportTitleBand1.ClientRectangle = new RectangleD(0, 0.4, 19, 2.8);
						reportTitleBand1.Name = "ReportTitleBand1";
						reportTitleBand1.Restrictions = StiRestrictions.All;
						reportTitleBand1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						reportTitleBand1.Brush = new StiSolidBrush(Color.Transparent);
						reportTitleBand1.Components.Clear();

						StiText txtTitle = new StiText();
						txtTitle.ClientRectangle = new RectangleD(5, 1.8, 8, 0.8);
						txtTitle.HorAlignment = StiTextHorAlignment.Center;
						txtTitle.LinesOfUnderline = StiPenStyle.None;
						txtTitle.Name = "txtTitle";
						txtTitle.Restrictions = StiRestrictions.All;
						txtTitle.Text = strEntityName;
						txtTitle.Type = StiSystemTextType.DateTime;
						txtTitle.VertAlignment = StiVertAlignment.Center;
						txtTitle.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						txtTitle.Brush = new StiEmptyBrush();
						txtTitle.Font = new Font("Times New Roman", 18f, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
						txtTitle.Margins = new StiMargins(0, 0, 0, 0);
						txtTitle.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[0]);
						txtTitle.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
						txtTitle.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
						reportTitleBand1.Components.Add(txtTitle);

						StiImage imgHeader = new StiImage();
						imgHeader.HorAlignment = StiHorAlignment.Center;
						imgHeader.ClientRectangle = new RectangleD(0, 0, 19, 1.8);
						imgHeader.ImageData = new StiImageDataExpression("{MyHeader}");
						imgHeader.Name = "Image1";
						imgHeader.Stretch = true;
						imgHeader.Restrictions = StiRestrictions.All;
						imgHeader.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						imgHeader.Brush = new StiSolidBrush(Color.Transparent);
						reportTitleBand1.Components.Add(imgHeader);

						StiImage imgFooter = new StiImage();
						imgFooter.HorAlignment = StiHorAlignment.Center;
						imgFooter.ClientRectangle = new RectangleD(2.4, 0, 14.8, 0.8);
						imgFooter.ImageData = new StiImageDataExpression("{MyFooter}");
						imgFooter.Name = "Image2";
						imgFooter.Stretch = true;
						imgFooter.Restrictions = StiRestrictions.All;
						imgFooter.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						imgFooter.Brush = new StiSolidBrush(Color.Transparent);
						
						// Card fields start at (0.5, 0), or at x 14.2 right to left. FieldSize is
						// the box height and starts at 1. Only String and Image fields change it,
						// so a field of any other type reuses the height of the field before it.
						double top = 0.5;
						double top1 = 0;
						FieldSize = 1;
						double rowHeight = 0;
						int index = 0;
						AddTitle = false;

						if(SystemDictionary.Internationalization.RightToLeft == 1)
						{
							top = 14.2;
						}

						StiGroupHeaderBand groupheaderBand = new StiGroupHeaderBand();
						// This uses the same first-qualifying-column rule as the tabular branch.
						// Here the group header band is the whole card body.
						for (ii = 0; ii < SysDic.Reports[i].Columns.Count; ii++)
						{
							if (SysDic.Reports[i].Columns[ii].GroupBy == true && AddTitle == false && SysDic.Reports[i].Columns[ii].Visible && SysDic.Reports[i].Columns[ii].Formula == "None")
							{
								AddTitle = true;
								groupheaderBand.ClientRectangle = new RectangleD(0,0,19, 0.99);
								groupheaderBand.Condition = new StiGroupConditionExpression("{" + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[ii].Name + "}");
								groupheaderBand.Name = "GroupHeaderBand";
								groupheaderBand.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
								groupheaderBand.Brush = new StiSolidBrush(Color.Transparent);
								if(SysDic.Reports[i].IsBreak)
								{
									groupheaderBand.NewPageBefore = true;
								}

								groupheaderBand.Page = page;
								groupheaderBand.Parent= page;
								page.Components.Add(groupheaderBand);
							}
						}
						// Every visible, non-aggregate group-by column becomes one card field. Its
						// entity type and size are looked up first, then a label and a value or
						// image box are placed as a pair.
						for (ii = 0; ii < SysDic.Reports[i].Columns.Count; ii++)
						{

							if (SysDic.Reports[i].Columns[ii].Visible && SysDic.Reports[i].Columns[ii].GroupBy && SysDic.Reports[i].Columns[ii].Formula == "None")
							{
								// The column name is split on '_' and parts [1] and [2] are used
								// as the business entity name and the field name. A name with
								// fewer than three parts matches no entity. For
								// example, "X_Customer_Photo" looks up entity "Customer", field
								// "Photo".
								arrCapColumn = SysDic.Reports[i].Columns[ii].Name.ToString().Split(sCapColumn);
								// These loops never stop early, so if several entities or fields
								// match, the last match wins. When nothing matches, sType and
								// iSize keep the values from an earlier column, possibly from an
								// earlier report.
								for (iii = 0; iii < SysDic.BizEntities.Count; iii++)
								{
									if(arrCapColumn.Length > 2 && SysDic.BizEntities[iii].Name==arrCapColumn[1])
									{
										for (iiii = 0; iiii < SysDic.BizEntities[iii].Fields.Count; iiii++)
										{
											if(SysDic.BizEntities[iii].Fields[iiii].Name==arrCapColumn[2])
											{
												sType=SysDic.BizEntities[iii].Fields[iiii].DataType;
												iSize=SysDic.BizEntities[iii].Fields[iiii].Size;
											}
										}
									}
								}


								StiText txtParam = new StiText();
								// iSize is Int64 and is divided by 20.0, so the height keeps its
								// fraction. A size of 50 gives a height of 2.5.
								if(sType == "String")
									FieldSize = iSize/20.0;

								if(sType == "Image")
									FieldSize = 1.6;

								// The label takes the same height as its value box, so the pair
								// lines up at the top of the row.
								txtParam.ClientRectangle = new RectangleD(top, top1, 4.5, FieldSize);
								
								if(SystemDictionary.Internationalization.RightToLeft == 1)
								{
									txtParam.HorAlignment = StiTextHorAlignment.Left;
								}
								else
								{
									txtParam.HorAlignment = StiTextHorAlignment.Right;
								}

								txtParam.LinesOfUnderline = StiPenStyle.None;
								txtParam.Name = "txtParam" + ii;
								txtParam.Restrictions = StiRestrictions.All;
								txtParam.Text = SysDic.Reports[i].Columns[ii].DisplayName;
								txtParam.Type = StiSystemTextType.DateTime;
								txtParam.VertAlignment = StiVertAlignment.Top;
								txtParam.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
								txtParam.Brush = new StiEmptyBrush();
								txtParam.Font = new Font("Tahoma", (float.Parse(SysDic.ReportSettings[1].ToString())), FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
								txtParam.Margins = new StiMargins(0, 0, 0, 0);
								txtParam.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[0]);
								txtParam.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
								txtParam.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
								txtParam.Page = page;
								txtParam.Parent = groupheaderBand;
								groupheaderBand.Components.Add(txtParam);

								if(SystemDictionary.Internationalization.RightToLeft == 1)
								{
									top -= 4.5;
								}
								else
								{
									top += 4.5;
								}

								// Image fields get a fixed 1.6 cm image box, bound to the column
								// name with the report prefix. Other types get a text box of
								// the derived height.
								if(sType == "Image")
								{
									StiImage imgCol = new StiImage();
									imgCol.ClientRectangle = new RectangleD(top, top1, 4.5, 1.6);
									imgCol.ImageData = new StiImageDataExpression("{" + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[ii].Name + "}");
									imgCol.Name = "Img" + ii;
									imgCol.Restrictions = StiRestrictions.All;
									imgCol.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
									imgCol.Brush = new StiSolidBrush(Color.Transparent);
									imgCol.Page = page;
									imgCol.Parent = groupheaderBand;
									groupheaderBand.Components.Add(imgCol);
								}
								else
								{
									StiText txtValue = new StiText();
									txtValue.ClientRectangle = new RectangleD(top, top1, 4.5, FieldSize);
									txtValue.LinesOfUnderline = StiPenStyle.None;
									txtValue.Name = "txtValue" + ii;
							
									if(SystemDictionary.Internationalization.RightToLeft == 1)
									{
										txtValue.HorAlignment = StiTextHorAlignment.Right;
									}
									else
									{
										txtValue.HorAlignment = StiTextHorAlignment.Left;
									}

									txtValue.Restrictions = StiRestrictions.All;
									txtValue.Type = StiSystemTextType.DateTime;
									txtValue.Text = "{" + SysDic.Reports[i].Name + "." + SysDic.Reports[i].Columns[ii].Name + "}";
									txtValue.VertAlignment = StiVertAlignment.Top;
									txtValue.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
									txtValue.Brush = new StiEmptyBrush();
									// Card values use the label font size from slot 1 and the
									// label colour from slot 0, in regular rather than bold
									// weight.
									txtValue.Font = new Font("Tahoma", (float.Parse(SysDic.ReportSettings[1].ToString())), FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
									txtValue.Margins = new StiMargins(0, 0, 0, 0);
									txtValue.TextBrush = new StiSolidBrush((Color)SysDic.ReportSettings[0]);
									txtValue.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
									txtValue.TextOptions = new StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
									txtValue.Page = page;
									txtValue.Parent = groupheaderBand;
									groupheaderBand.Components.Add(txtValue);
								}

								// index counts the fields placed, and rowHeight tracks the tallest
								// field in the current pair until the row advances.
								index ++;
								rowHeight = Math.Max(rowHeight, FieldSize);
								if (index % 2 == 0)
								{
									// The row advance uses the taller FieldSize of the pair. For
									// example, heights 3 then 1 advance the row by 3.2.
									top1 += (rowHeight + 0.2);
									rowHeight = 0;
									if(SystemDictionary.Internationalization.RightToLeft == 1)
									{
										top = 14.2;
									}
									else
									{
										top = 0.5;
									}
								}
								else
								{
									if(SystemDictionary.Internationalization.RightToLeft == 1)
									{
										top -= 4.8;
									}
									else
									{
										top += 4.8;
									}
								}

							}
						}

						
						// The card body's height is top1 plus 0.8. Rows advance only after every
						// second field, so an odd last field is not counted in top1. For example,
						// three fields 1 cm tall give top1 1.2 and a height of 2.0.
						groupheaderBand.ClientRectangle = new RectangleD(0,0.4,19, top1 + 0.8);


						// The card data band only binds the data source and has no components of
						// its own. It sits at top1 plus 1.6, below the card body.
						StiDataBand dataBand1 = new StiDataBand();
						dataBand1.ClientRectangle = new RectangleD(0, top1 + 1.6, 19, 0.6);
						dataBand1.DataRelationName = "";
						dataBand1.DataSourceName = SysDic.Reports[i].Name;
						dataBand1.Name = "DataBand1";
						dataBand1.Restrictions = StiRestrictions.All;
						dataBand1.Sort = new String[0];
						dataBand1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
						dataBand1.Brush = new StiSolidBrush(Color.Transparent);
						dataBand1.MasterComponent = null;
						dataBand1.Page = page;
						dataBand1.Parent = page;

						reportTitleBand1.Page = page;
						reportTitleBand1.Parent = page;
						groupheaderBand.Page = page;
						groupheaderBand.Parent = page;
						txtTitle.Page = page;
						txtTitle.Parent = reportTitleBand1;
						imgHeader.Page = page;
						imgHeader.Parent = reportTitleBand1;
						imgFooter.Page = page;
						imgFooter.Parent = pageFooterBand1;

						page.ExcelSheetValue = null;
						page.Margins=new StiMargins(1,1,1,1);
						page.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();
						StiPrinterSettings printerSettings1 = new StiPrinterSettings();
						report.PrinterSettings = printerSettings1;
						page.Page = page;

						// Both component lists are cleared and refilled in a fixed order: page
						// footer, title, group header, data band. The group header is placed even
						// when no column set its condition.
						pageFooterBand1.Components.Clear();
						pageFooterBand1.Components.AddRange(new StiComponent[] {txtDate, imgFooter, txtPage});
						page.Components.Clear();
						page.Components.AddRange(new StiComponent[] {pageFooterBand1, reportTitleBand1, groupheaderBand, dataBand1});

						report.Pages.Clear();
						report.Pages.AddRange(new StiPage[] {page});

						if (SysDic.Executor == "Vs2005SolutionGeneration" || SysDic.Executor == "Vs2003SolutionGeneration")
						{
							Directory.CreateDirectory(SysDic.Path + @"\" + SysDic.ProjectName + @"\" + SysDic.ProjectName + @"\bin\Debug"); 
							// The card template gets a _Card suffix, so it does not replace the
							// tabular Name.mrt in the same folder.
							report.Save(SysDic.Path + @"\" + SysDic.ProjectName + @"\" + SysDic.ProjectName + @"\bin\Debug\" + SysDic.Reports[i].Name + "_Card.mrt");
						}
						else
						{
							report.Save(SysDic.Path + @"\" + SysDic.Reports[i].Name + "_Card.mrt");
						}
						
					}

					#endregion
				}

				#endregion

			}
		}
}
