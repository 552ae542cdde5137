/*
 * Builds one Stimulsoft chart report for each chart entry in a settings dictionary and saves each
 * as an .mrt file. A constructor asks a factory for the dictionary. Run or RunExe then calls
 * GenerateCharts, which walks the reports, calls CreateChartReport for each one flagged as a
 * chart, and saves the result under a folder chosen by the executor name. CreateChartReport lays
 * out an A4 page with a footer, a title band that also lists the report's filter parameters, and a
 * bar, pie or doughnut chart whose series read columns from a data source named after the report.
 * The static helpers hold the shared border, text, brush, axis, label and series settings, and the
 * two color fields tie their palette together; left-to-right and right-to-left layouts mirror the
 * same positions.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Text;
using System.ComponentModel;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.TextFormats;
using Stimulsoft.Report.Print;
using Stimulsoft.Report.Units;

namespace QualeZo
{
    /// <summary>
    /// Every instance method reads report, path and executor data from SysDic, so a constructor
    /// must have filled it before Run or RunExe is called.
    /// </summary>
    public class AllaTixhartEngineTemplate
    {
        /// <summary>
        /// Shared brown used for area borders, axis lines, axis labels and titles, the legend and
        /// the chart title; the grid lines use the same RGB values at alpha 100.
        /// </summary>
        private static readonly Color ChartBrown = Color.FromArgb(255, 95, 72, 29);
        /// <summary>
        /// Border color given to every series, whatever the chart type.
        /// </summary>
        private static readonly Color SeriesBorderColor = Color.FromArgb(255, 94, 17, 0);

        private CaltaVio.SystemDic SysDic;
        private SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
        private ArrayList[] factorySettingsData;

        /// <summary>
        /// All three constructors store the same two fields and differ only in which GetSysDic
        /// overload builds the dictionary; this one passes just the tree view and factory settings.
        /// </summary>
        public AllaTixhartEngineTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factoryDictionary = new CaltaVio.FactorySystemDictionary();
            SysDic = factoryDictionary.GetSysDic(treeView, factorySettingsData);
        }

        /// <summary>
        /// Also passes the template settings and the progress form to the factory.
        /// </summary>
        public AllaTixhartEngineTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factoryDictionary = new CaltaVio.FactorySystemDictionary();
            SysDic = factoryDictionary.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        /// <summary>
        /// Widest overload, which adds project info and executor settings to the factory call.
        /// </summary>
        public AllaTixhartEngineTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factoryDictionary = new CaltaVio.FactorySystemDictionary();
            SysDic = factoryDictionary.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }

        /// <summary>
        /// Generates and saves every chart report; any exception from GenerateCharts reaches the
        /// caller unchanged.
        /// </summary>
        public void Run(string generation_path_to_go)
        {
            GenerateCharts();
        }

        /// <summary>
        /// Returns failures as data instead of exceptions: on success it returns the workspace's
        /// OutputCode list, and on any exception it returns a three-item list holding a fixed
        /// marker string, the message and the stack trace, so callers can tell the two apart by the
        /// first item.
        /// </summary>
        public ArrayList RunExe()
        {
            // Created before the try block so that its OutputCode can be returned after generation
            // succeeds.
            CodeModifierLib.EXEWorkSpace workSpace = new CodeModifierLib.EXEWorkSpace();
            try
            {
                GenerateCharts();
            }
            catch (Exception ex)
            {
                ArrayList error = new ArrayList();
                error.Add("#$* Exception Occured *$#");
                error.Add(ex.Message);
                error.Add(ex.StackTrace);
                return error;
            }
            return workSpace.OutputCode;
        }

        /// <summary>
        /// True only for the two exact, case-sensitive executor names; the result picks both the
        /// save folder and whether the logo image gets a file path.
        /// </summary>
        private bool IsSolutionGeneration()
        {
            return SysDic.Executor == "Vs2005SolutionGeneration" || SysDic.Executor == "Vs2003SolutionGeneration";
        }

        private void GenerateCharts()
        {
            // Reports are visited in index order, and only those with IsChart set produce a file;
            // an empty report list produces nothing.
            for (int reportIndex = 0; reportIndex < SysDic.Reports.Count; reportIndex++)
            {
                if (SysDic.Reports[reportIndex].IsChart)
                {
                    StiReport report = CreateChartReport(reportIndex);
                    // For solution generation the file goes into the project's bin\Debug folder:
                    // Path Out, project Shop and report Sales give
                    // Out\Shop\Shop\bin\Debug\Sales_Chart.mrt. CreateDirectory runs first and does
                    // nothing if the folder already exists.
                    if (IsSolutionGeneration())
                    {
                        System.IO.Directory.CreateDirectory(SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug");
                        report.Save(SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug\\" + SysDic.Reports[reportIndex].Name + "_Chart.mrt");
                    }
                    else
                    {
                        // Otherwise the file sits directly under SysDic.Path, so report Sales
                        // gives Path\Sales_Chart.mrt.
                        report.Save(SysDic.Path + "\\" + SysDic.Reports[reportIndex].Name + "_Chart.mrt");
                    }
                }
            }
        }

        /// <summary>
        /// Builds the whole report in memory from SysDic.Reports[reportIndex] and returns it
        /// unsaved. All positions are in centimeters, matching ReportUnit, and rightToLeft swaps
        /// the horizontal positions of the footer, title and filter fields.
        /// </summary>
        private StiReport CreateChartReport(int reportIndex)
        {
            var reportInfo = SysDic.Reports[reportIndex];
            var myChart = reportInfo.MyChart;
            // The right-to-left layout is used only when the global setting equals exactly 1; any
            // other value gives the left-to-right layout.
            bool rightToLeft = SystemDictionary.Internationalization.RightToLeft == 1;

            StiReport report = new StiReport();
            report.NeedsCompiling = false;
            // Assemblies recorded in the report for its C# script language.
            report.ReferencedAssemblies = new string[]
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
            // Alias and name both get the _Chart suffix, matching the file name GenerateCharts
            // saves under.
            report.ReportAlias = reportInfo.Name + "_Chart";
            report.ReportName = reportInfo.Name + "_Chart";
            report.ReportUnit = StiReportUnitType.Centimeters;
            report.ScriptLanguage = StiReportLanguageType.CSharp;

            StiPage page = new StiPage();
            page.Name = "Page1";
            // A4 portrait, 21 by 29.7 cm. The 1 cm margins set near the end leave a 19 cm
            // printable width, which is why every band and the chart are 19 cm wide.
            page.PageHeight = 29.7;
            page.PageWidth = 21d;
            page.Border = CreateBorder(2d);
            page.Brush = new StiSolidBrush(Color.Transparent);

            // Page footer with date and page number
            StiPageFooterBand footerBand = new StiPageFooterBand();
            // The footer top of 26.9 plus its 0.8 height ends at 27.7, which is the 29.7 cm page
            // height less both 1 cm margins, so the footer sits on the last line of the printable
            // area.
            footerBand.ClientRectangle = new RectangleD(0d, 26.9, 19d, 0.8);
            footerBand.Name = "PageFooterBand1";
            footerBand.Restrictions = StiRestrictions.All;
            footerBand.Border = CreateBorder(1d);
            footerBand.Brush = new StiSolidBrush(Color.Transparent);

            // The date text is an expression, so {Today} is filled in at render time; the page
            // text is created with isExpression false and keeps the default text type.
            StiText dateText = CreateText("txtDate", "Dalroren - {Today}", new Font("Tahoma", 14f, FontStyle.Bold), Color.SaddleBrown, new StiSolidBrush(Color.Transparent), false, true);
            StiText pageText = CreateText("txtPage", "{PageNofM}", new Font("Tahoma", 14f, FontStyle.Bold), Color.SaddleBrown, new StiSolidBrush(Color.Transparent), false, false);
            pageText.HorAlignment = StiTextHorAlignment.Right;

            footerBand.Page = page;
            footerBand.Parent = page;
            // Mirrored positions: left-to-right puts the date at 0–5.2 cm and the right-aligned
            // page number at 15.4–19 cm; right-to-left moves the date to 14.2–19 cm and the page
            // number to 0–3.6 cm, both left-aligned.
            if (rightToLeft)
            {
                dateText.ClientRectangle = new RectangleD(14.2, 0d, 4.8, 0.8);
                pageText.ClientRectangle = new RectangleD(0d, 0d, 3.6, 0.8);
                pageText.HorAlignment = StiTextHorAlignment.Left;
                dateText.HorAlignment = StiTextHorAlignment.Left;
            }
            else
            {
                dateText.ClientRectangle = new RectangleD(0d, 0d, 5.2, 0.8);
                pageText.ClientRectangle = new RectangleD(15.4, 0d, 3.6, 0.8);
            }
            dateText.Page = page;
            dateText.Parent = footerBand;
            pageText.Page = page;
            pageText.Parent = footerBand;
            footerBand.Components.AddRange(new StiComponent[] { dateText, pageText });

            // Report title with logo and company name
            StiReportTitleBand titleBand = new StiReportTitleBand();
            // This 2.8 cm height is provisional; after the filter loop the height is reset to
            // paramTop + 0.8, so the band grows with the number of filter rows.
            titleBand.ClientRectangle = new RectangleD(0d, 0.4, 19d, 2.8);
            titleBand.Name = "ReportTitleBand1";
            titleBand.Restrictions = StiRestrictions.All;
            titleBand.Border = CreateBorder(1d);
            titleBand.Brush = new StiSolidBrush(Color.Transparent);

            // Title from the report's display name, centered at 5–13 cm and 1.8 cm down, below the
            // horizontal line at 1.4 cm.
            StiText titleText = CreateText("txtTitle", reportInfo.DisplayName, new Font("Times New Roman", 18f, FontStyle.Bold, GraphicsUnit.Point, (byte)0), Color.SaddleBrown, new StiEmptyBrush(), false, true);
            titleText.ClientRectangle = new RectangleD(5d, 1.8, 8d, 0.8);
            titleText.HorAlignment = StiTextHorAlignment.Center;
            titleBand.Components.Add(titleText);

            StiImage logoImage = new StiImage();
            // The logo path is set only outside solution generation, pointing at logo.gif in
            // SysDic.Path; in solution generation the image gets no file.
            if (!IsSolutionGeneration())
            {
                logoImage.File = SysDic.Path + "\\logo.gif";
            }
            logoImage.Name = "Image1";
            logoImage.Restrictions = StiRestrictions.All;
            logoImage.Border = CreateBorder(1d);
            logoImage.Brush = new StiSolidBrush(Color.Transparent);
            titleBand.Components.Add(logoImage);

            StiText companyText = CreateText("txtCompany", "Dalroren", new Font("Times New Roman", 26.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0), Color.SaddleBrown, new StiEmptyBrush(), false, true);
            companyText.HorAlignment = StiTextHorAlignment.Center;
            titleBand.Components.Add(companyText);

            StiHorizontalLinePrimitive titleLine = new StiHorizontalLinePrimitive();
            titleLine.Color = Color.Peru;
            titleLine.Name = "HorizontalLine1";
            titleLine.Restrictions = StiRestrictions.All;
            titleLine.Size = 6f;
            titleLine.Page = page;
            titleLine.Parent = titleBand;
            // Logo, line and company name mirror each other. Left-to-right puts the 3 cm logo at
            // 0–3 cm, the 16 cm line from 3 to 19 cm and the name at 12.2–19 cm; right-to-left
            // puts the logo at 16–19 cm, the line at 0–16 cm and the name at 0.2–7 cm.
            if (rightToLeft)
            {
                titleLine.ClientRectangle = new RectangleD(0d, 1.4, 16d, 0.0254);
                companyText.ClientRectangle = new RectangleD(0.2, 0.4, 6.8, 0.8);
                logoImage.ClientRectangle = new RectangleD(16d, 0.4, 3d, 1.6);
            }
            else
            {
                titleLine.ClientRectangle = new RectangleD(3d, 1.4, 16d, 0.0254);
                companyText.ClientRectangle = new RectangleD(12.2, 0.4, 6.8, 0.8);
                logoImage.ClientRectangle = new RectangleD(0d, 0.4, 3d, 1.6);
            }
            titleBand.Components.Add(titleLine);
            // Footer and title band join the page here; the title band's own Page and Parent links
            // are set after the filter loop.
            page.Components.AddRange(new StiComponent[] { footerBand, titleBand });

            // Filter parameters, two per row
            double paramLeft = rightToLeft ? 14.2 : 0.5;
            // Filter fields start at 3.2 cm, below the title text that ends at 2.6 cm. They begin
            // at 0.5 cm from the left, or at 14.2 cm in right-to-left layout.
            double paramTop = 3.2;
            // Each filter gives a label and a value field, two filters per row. Left-to-right
            // trace: filter 0 has its label at 0.5 and its value at 5.0, then left moves to 9.8;
            // filter 1 has its label at 9.8 and its value at 14.3, and if more filters follow, the
            // top moves down 0.8 cm and left resets to 0.5.
            for (int filterIndex = 0; filterIndex < reportInfo.Filters.Count; filterIndex++)
            {
                var filter = reportInfo.Filters[filterIndex];
                // Registers a report variable named after the filter parameter with an empty
                // string value, so the {parameter} expression in the value field below has a
                // variable to resolve.
                report.Dictionary.Variables.Add(filter.Parameter, (object)"");

                // Bold label with the filter's display name, aligned toward its value field:
                // right-aligned in left-to-right layout and left-aligned in right-to-left, where
                // the value lies to its left.
                StiText paramLabel = CreateText("txtParam" + filterIndex, filter.DisplayName, new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0), Color.SaddleBrown, new StiEmptyBrush(), true, true);
                paramLabel.ClientRectangle = new RectangleD(paramLeft, paramTop, 4.5, 0.6);
                paramLabel.HorAlignment = rightToLeft ? StiTextHorAlignment.Left : StiTextHorAlignment.Right;
                paramLabel.Page = page;
                paramLabel.Parent = titleBand;
                titleBand.Components.Add(paramLabel);

                // The value field sits 4.5 cm further along the row, to the right or to the left
                // depending on direction.
                if (rightToLeft)
                {
                    paramLeft -= 4.5;
                }
                else
                {
                    paramLeft += 4.5;
                }

                // The value text is the expression {parameter}, which shows the variable's value
                // when the report renders.
                StiText paramValue = CreateText("txtValue" + filterIndex, "{" + filter.Parameter + "}", new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0), Color.Black, new StiEmptyBrush(), true, true);
                paramValue.ClientRectangle = new RectangleD(paramLeft, paramTop, 4.5, 0.6);
                paramValue.HorAlignment = rightToLeft ? StiTextHorAlignment.Right : StiTextHorAlignment.Left;
                paramValue.Page = page;
                paramValue.Parent = titleBand;
                titleBand.Components.Add(paramValue);

                // A new row starts after every second filter unless this filter is the last, so
                // paramTop grows only when another filter needs the row. Otherwise the next label
                // goes 4.8 cm past the value field, leaving a 0.3 cm gap after its 4.5 cm width.
                if ((filterIndex + 1) % 2 == 0 && filterIndex != reportInfo.Filters.Count - 1)
                {
                    paramTop += 0.8;
                    paramLeft = rightToLeft ? 14.2 : 0.5;
                }
                else if (rightToLeft)
                {
                    // Right-to-left trace: filter 0 has its label at 14.2 and its value at 9.7,
                    // and filter 1 has its label at 4.9 and its value at 0.4.
                    paramLeft -= 4.8;
                }
                else
                {
                    paramLeft += 4.8;
                }
            }

            // Band height follows the last row: zero to two filters give 3.2 + 0.8 = 4.0 cm, and
            // three or four filters give 4.8 cm.
            titleBand.ClientRectangle = new RectangleD(0d, 0.4, 19d, paramTop + 0.8);
            // The title band and the components created before the loop get their Page and Parent
            // links only now.
            titleBand.Page = page;
            titleBand.Parent = page;
            titleText.Page = page;
            titleText.Parent = titleBand;
            logoImage.Page = page;
            logoImage.Parent = titleBand;
            companyText.Page = page;
            companyText.Parent = titleBand;

            // Chart
            StiChart chart = new StiChart();
            // The chart starts 1 cm below the last filter row's top, for example at 4.2 cm with
            // two filters, and is 11.6 cm tall.
            chart.ClientRectangle = new RectangleD(0d, paramTop + 1d, 19d, 11.6);
            // The data source name is the report name, the same prefix ConfigureSeries puts on
            // every column reference.
            chart.DataSourceName = reportInfo.Name;
            chart.Name = "Chart1";
            chart.Border = CreateBorder(1d);
            chart.Brush = new StiSolidBrush(Color.FromArgb(255, 255, 255, 255));

            // The chart kind comes from Type and the number of Y values: Bar gives clustered
            // columns, Pie with exactly one Y value gives a pie, and Pie with two or more gives a
            // doughnut. Any other type, or Pie with no Y values, sets no area and adds no series.
            bool isBar = myChart.Type == "Bar";
            bool isPie = myChart.Type == "Pie" && myChart.YValues.Count == 1;
            bool isDoughnut = myChart.Type == "Pie" && myChart.YValues.Count > 1;

            if (isBar)
            {
                StiClusteredColumnArea columnArea = new StiClusteredColumnArea();
                columnArea.BorderColor = ChartBrown;
                columnArea.Brush = CreateAreaBrush();
                // The main horizontal and vertical grid lines are dotted in the chart brown at
                // alpha 100; the right-side horizontal grid uses its own gray colors.
                columnArea.GridLinesHor = new StiGridLinesHor(Color.FromArgb(100, 95, 72, 29), StiPenStyle.Dot, true, Color.FromArgb(100, 95, 72, 29), StiPenStyle.Dot, false, 0);
                columnArea.GridLinesHorRight = new StiGridLinesHor(Color.Silver, StiPenStyle.Dot, false, Color.Gainsboro, StiPenStyle.Dot, false, 0);
                columnArea.GridLinesVert = new StiGridLinesVert(Color.FromArgb(100, 95, 72, 29), StiPenStyle.Dot, true, Color.FromArgb(100, 95, 72, 29), StiPenStyle.Dot, false, 0);
                columnArea.InterlacingHor = new StiInterlacingHor(new StiSolidBrush(Color.FromArgb(10, 145, 122, 79)), true);
                columnArea.InterlacingVert = new StiInterlacingVert(new StiSolidBrush(Color.FromArgb(10, 145, 122, 79)), true);
                // Only the bottom X axis gets a title, taken from myChart.XLabel, while the top
                // and right axes get empty titles. The left Y axis starts with an empty title and
                // is replaced inside the series loop.
                columnArea.XAxis = new StiXBottomAxis(CreateAxisLabels(), new StiAxisRange(true, 0d, 0d), CreateAxisTitle(myChart.XLabel), CreateAxisTicks(), StiArrowStyle.None, StiPenStyle.Solid, ChartBrown, 1f, true, 0f, true, StiShowXAxis.Both);
                columnArea.XTopAxis = new StiXTopAxis(CreateAxisLabels(), new StiAxisRange(true, 0d, 0d), CreateAxisTitle(""), CreateAxisTicks(), StiArrowStyle.None, StiPenStyle.Solid, ChartBrown, 1f, false, 0f, true);
                columnArea.YAxis = CreateLeftAxis("");
                columnArea.YRightAxis = new StiYRightAxis(CreateAxisLabels(), new StiAxisRange(true, 0d, 0d), CreateAxisTitle(""), CreateAxisTicks(), StiArrowStyle.None, StiPenStyle.Solid, ChartBrown, 1f, false, 0f, true);
                chart.Area = columnArea;
                columnArea.Chart = chart;

                // Brown-on-wheat area labels, attached to the chart only when ShowLabels is set.
                StiInsideEndAxisLabels areaLabels = new StiInsideEndAxisLabels();
                ConfigureLabels(areaLabels, ChartBrown, Color.Wheat);
                if (myChart.ShowLabels)
                {
                    areaLabels.Chart = chart;
                    chart.SeriesLabels = areaLabels;
                }
            }
            else if (isPie)
            {
                StiPieArea pieArea = new StiPieArea();
                pieArea.BorderColor = ChartBrown;
                pieArea.Brush = CreateAreaBrush();
                chart.Area = pieArea;
                pieArea.Chart = chart;

                // Pie and doughnut labels show values as percentages; as with bars, the per-series
                // labels set in the loop replace these when ShowLabels is set.
                StiCenterPieLabels areaLabels = new StiCenterPieLabels();
                ConfigureLabels(areaLabels, ChartBrown, Color.Wheat);
                areaLabels.ShowInPercent = true;
                if (myChart.ShowLabels)
                {
                    areaLabels.Chart = chart;
                    chart.SeriesLabels = areaLabels;
                }
            }
            else if (isDoughnut)
            {
                StiDoughnutArea doughnutArea = new StiDoughnutArea();
                doughnutArea.BorderColor = ChartBrown;
                doughnutArea.Brush = CreateAreaBrush();
                chart.Area = doughnutArea;
                doughnutArea.Chart = chart;

                StiCenterPieLabels areaLabels = new StiCenterPieLabels();
                ConfigureLabels(areaLabels, ChartBrown, Color.Wheat);
                areaLabels.ShowInPercent = true;
                if (myChart.ShowLabels)
                {
                    areaLabels.Chart = chart;
                    chart.SeriesLabels = areaLabels;
                }
            }

            // The legend uses a white-to-cream vertical gradient with the brown palette for its
            // border, labels and title.
            StiLegend legend = new StiLegend();
            legend.BorderColor = ChartBrown;
            legend.LabelsColor = ChartBrown;
            legend.MarkerSize = new Size(10, 10);
            legend.TitleColor = ChartBrown;
            legend.Brush = new StiGradientBrush(Color.FromArgb(255, 255, 255, 255), Color.FromArgb(255, 255, 242, 199), 90d);
            legend.Font = new Font("Arial", 8f);
            legend.TitleFont = new Font("Arial", 14f, FontStyle.Bold);
            chart.Legend = legend;
            legend.Chart = chart;

            // yAxisTitle collects every Y label, and shade is the red channel of each series
            // brush.
            string yAxisTitle = "";
            int shade = 255;
            // One series per Y value, of the kind chosen above; every series reads the same X
            // column and its own Y column.
            for (int valueIndex = 0; valueIndex < myChart.YValues.Count; valueIndex++)
            {
                var yValue = myChart.YValues[valueIndex];
                if (isBar)
                {
                    StiClusteredColumnSeries columnSeries = new StiClusteredColumnSeries();
                    columnSeries.BorderColor = SeriesBorderColor;
                    ConfigureSeries(columnSeries, reportInfo.Name, myChart.XAxis, yValue.YAxis, yValue.YLabel);
                    columnSeries.Brush = CreateSeriesBrush(shade);

                    StiCenterAxisLabels seriesLabels = new StiCenterAxisLabels();
                    ConfigureLabels(seriesLabels, Color.Black, Color.White);
                    // When ShowLabels is true, every series assigns its own labels to
                    // chart.SeriesLabels, so the labels set for the last series replace the area
                    // labels chosen above.
                    if (myChart.ShowLabels)
                    {
                        seriesLabels.Chart = chart;
                        chart.SeriesLabels = seriesLabels;
                    }
                    columnSeries.Chart = chart;
                    chart.Series.Add(columnSeries);
                }
                else if (isPie)
                {
                    StiPieSeries pieSeries = new StiPieSeries();
                    pieSeries.BorderColor = SeriesBorderColor;
                    ConfigureSeries(pieSeries, reportInfo.Name, myChart.XAxis, yValue.YAxis, yValue.YLabel);
                    pieSeries.Brush = CreateSeriesBrush(shade);

                    StiCenterPieLabels seriesLabels = new StiCenterPieLabels();
                    ConfigureLabels(seriesLabels, Color.Black, Color.White);
                    seriesLabels.ShowInPercent = true;
                    if (myChart.ShowLabels)
                    {
                        seriesLabels.Chart = chart;
                        chart.SeriesLabels = seriesLabels;
                    }
                    pieSeries.Chart = chart;
                    chart.Series.Add(pieSeries);
                }
                else if (isDoughnut)
                {
                    StiDoughnutSeries doughnutSeries = new StiDoughnutSeries();
                    doughnutSeries.BorderColor = SeriesBorderColor;
                    ConfigureSeries(doughnutSeries, reportInfo.Name, myChart.XAxis, yValue.YAxis, yValue.YLabel);
                    doughnutSeries.Brush = CreateSeriesBrush(shade);

                    StiCenterPieLabels seriesLabels = new StiCenterPieLabels();
                    ConfigureLabels(seriesLabels, Color.Black, Color.White);
                    seriesLabels.ShowInPercent = true;
                    if (myChart.ShowLabels)
                    {
                        seriesLabels.Chart = chart;
                        chart.SeriesLabels = seriesLabels;
                    }
                    doughnutSeries.Chart = chart;
                    chart.Series.Add(doughnutSeries);
                }

                // Labels are joined with " / " between them, so Sales then Cost gives "Sales /
                // Cost".
                if (valueIndex != 0)
                {
                    yAxisTitle += " / ";
                }
                yAxisTitle += yValue.YLabel;
                // For bar charts the left Y axis is rebuilt after each series with the title built
                // so far, so after the loop it carries all the labels; the pie and doughnut areas
                // have no Y axis to title.
                if (isBar)
                {
                    ((StiClusteredColumnArea)chart.Area).YAxis = CreateLeftAxis(yAxisTitle);
                }
                // Red drops by 10 per series: 255, 245, 235 and so on, giving darker oranges.
                // Color.FromArgb accepts only 0–255, so a 27th series would get -5, and FromArgb
                // rejects that with an ArgumentException.
                shade -= 10;
            }

            // Style 01 is applied, and the chart title is empty text in bold Tahoma with the brown
            // brush.
            chart.Style = new StiStyle01();
            chart.Title = new StiChartTitle(new Font("Tahoma", 12f, FontStyle.Bold), "", new StiSolidBrush(ChartBrown), true, StringAlignment.Center, StiChartTitleDock.Top, 2, false);
            chart.Page = page;
            chart.Parent = page;
            page.Components.Add(chart);

            page.ExcelSheetValue = null;
            page.Margins = new StiMargins(1d, 1d, 1d, 1d);
            page.ReportUnit = new StiCentimetersUnit();

            // Printer settings are left at their defaults.
            StiPrinterSettings printerSettings = new StiPrinterSettings();
            StiStyle oddStyle = new StiStyle();
            oddStyle.Name = "Odd";
            oddStyle.Border = CreateBorder(1d);
            oddStyle.Brush = new StiSolidBrush(Color.PapayaWhip);
            oddStyle.Font = new Font("Tahoma", 8f);
            oddStyle.TextBrush = new StiSolidBrush(Color.Black);

            report.PrinterSettings = printerSettings;
            page.Page = page;
            // Pages and Styles are cleared before adding, so the report holds exactly this one
            // page and the single style named Odd.
            report.Pages.Clear();
            report.Pages.AddRange(new StiPage[] { page });
            report.Styles.Clear();
            report.Styles.AddRange(new StiBaseStyle[] { oddStyle });
            return report;
        }

        /// <summary>
        /// Every border built here has no sides, so nothing is drawn; only the size differs between
        /// callers, with 2 for the page and 1 elsewhere.
        /// </summary>
        private static StiBorder CreateBorder(double size)
        {
            return new StiBorder(StiBorderSides.None, Color.Black, size, StiPenStyle.Solid, false, 4d, new StiSolidBrush(Color.Black));
        }

        /// <summary>
        /// Shared text setup with centered vertical alignment, zero margins, general format and no
        /// underline. isExpression true marks the text as an expression so its braces are
        /// evaluated, and wordWrap goes into the text options.
        /// </summary>
        private static StiText CreateText(string name, string text, Font font, Color textColor, StiBrush brush, bool wordWrap, bool isExpression)
        {
            StiText textComponent = new StiText();
            textComponent.LinesOfUnderline = StiPenStyle.None;
            textComponent.Name = name;
            textComponent.Restrictions = StiRestrictions.All;
            textComponent.Text = (StiExpression)text;
            if (isExpression)
            {
                textComponent.Type = StiSystemTextType.Expression;
            }
            textComponent.VertAlignment = StiVertAlignment.Center;
            textComponent.Border = CreateBorder(1d);
            textComponent.Brush = brush;
            textComponent.Font = font;
            textComponent.Margins = new StiMargins(0d, 0d, 0d, 0d);
            textComponent.TextBrush = new StiSolidBrush(textColor);
            textComponent.TextFormat = new StiGeneralFormatService();
            textComponent.TextOptions = new StiTextOptions(false, false, wordWrap, 0f, HotkeyPrefix.None, StringTrimming.None);
            return textComponent;
        }

        /// <summary>
        /// Vertical gradient from white to pale yellow, used behind every chart area.
        /// </summary>
        private static StiBrush CreateAreaBrush()
        {
            return new StiGradientBrush(Color.FromArgb(255, 255, 255, 255), Color.FromArgb(255, 255, 255, 219), 90d);
        }

        /// <summary>
        /// shade sets the red channel of both glare colors; green and blue stay fixed, so only red
        /// changes between series.
        /// </summary>
        private static StiBrush CreateSeriesBrush(int shade)
        {
            return new StiGlareBrush(Color.FromArgb(shade, 144, 67), Color.FromArgb(shade, 117, 53), 0d, 0.5f, 1f);
        }

        /// <summary>
        /// Axis labels with empty format strings, in 8-point Tahoma and the chart brown, shared by
        /// every axis.
        /// </summary>
        private static StiAxisLabels CreateAxisLabels()
        {
            return new StiAxisLabels("", "", "", 0f, new Font("Tahoma", 8f), true, StiLabelsPlacement.OneLine, ChartBrown, 0f, StiMarkerAlignment.Center);
        }

        private static StiAxisTitle CreateAxisTitle(string text)
        {
            return new StiAxisTitle(new Font("Tahoma", 12f, FontStyle.Bold), text, ChartBrown, true, StringAlignment.Center);
        }

        private static StiAxisTicks CreateAxisTicks()
        {
            return new StiAxisTicks(true, 5f, false, 2f, 4, 0);
        }

        /// <summary>
        /// The left Y axis is built fresh on each call, so the bar chart can swap in a new title
        /// after every series.
        /// </summary>
        private static StiYAxis CreateLeftAxis(string title)
        {
            return new StiYLeftAxis(CreateAxisLabels(), new StiAxisRange(true, 0d, 0d), CreateAxisTitle(title), CreateAxisTicks(), StiArrowStyle.None, StiPenStyle.Solid, ChartBrown, 1f, true, 0f, true, StiShowYAxis.Both);
        }

        /// <summary>
        /// Sets colors, font and marker size, and makes the labels and the legend show both value
        /// and argument. Callers pick brown on wheat for area labels and black on white for series
        /// labels.
        /// </summary>
        private static void ConfigureLabels(StiSeriesLabels labels, Color color, Color background)
        {
            labels.BorderColor = color;
            labels.LabelColor = color;
            labels.MarkerSize = new Size(8, 6);
            labels.Brush = new StiSolidBrush(background);
            labels.Font = new Font("Arial", 7f);
            labels.ValueType = StiSeriesLabelsValueType.ValueArgument;
            labels.LegendValueType = StiSeriesLabelsValueType.ValueArgument;
        }

        /// <summary>
        /// Binds a series to its data. With data source Orders, argument column Month and value
        /// column Total, the columns become Orders.Month and Orders.Total and the expressions
        /// become {Orders.Month} and {Orders.Total}; the series title is the Y label.
        /// </summary>
        private static void ConfigureSeries(StiSeries series, string dataSourceName, string argumentColumn, string valueColumn, string title)
        {
            series.ArgumentDataColumn = dataSourceName + "." + argumentColumn;
            series.Argument = new StiArgumentExpression("{" + dataSourceName + "." + argumentColumn + "}");
            series.ValueDataColumn = dataSourceName + "." + valueColumn;
            series.Value = (StiExpression)("{" + dataSourceName + "." + valueColumn + "}");
            series.ShowShadow = true;
            series.Title = new StiTitleExpression(title);
        }
    }
}
