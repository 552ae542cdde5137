/*
 * Turns the forms held in a system dictionary into Stimulsoft report templates, one .mrt file for
 * each qualifying form. Each constructor builds that dictionary once through
 * FactorySystemDictionary from the arguments it receives. Run and RunExe then walk its Forms and
 * skip any form that has no views or whose first view is neither Master nor Detail. For each
 * remaining form they lay out an A4 page in centimetres. Master view fields become label and value
 * pairs in the title or footer band. Detail view fields become columns of a data band bound to a
 * source named after the form, and the finished report is saved under the dictionary's Path; Run
 * lets exceptions escape, while RunExe catches them and returns them in a list.
 */
namespace QualeZo
{
    using System;
    using System.IO;
    using System.Drawing;
    using SpritesLibrary;
    using CaltaVio;
    using ProgressForms;
    using Stimulsoft.Report;
    using Stimulsoft.Base;
    using Stimulsoft.Report.Components;
    using System.Collections;
    using CodeModifierLib;

    /// <summary>
    /// Holds the dictionary built at construction. Run and RunExe only read it and neither method
    /// rebuilds it, so settings changed after construction are not picked up until a new instance
    /// is created.
    /// </summary>
    public class ZalroRixMasterReportTemplate
	{
		/// <summary>
		/// Assigned only in the constructors. Every form, view, field, executor name, path and
		/// project name used by the two generators comes from this object, while the right-to-left
		/// flag is read from the static SystemDictionary.Internationalization instead.
		/// </summary>
		private SystemDic SysDic;
		/// <summary>
		/// Kept as handed in. The tree view and the factory settings are also passed on to
		/// FactorySystemDictionary when the dictionary is built.
		/// </summary>
		private SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
		private ArrayList[] factorySettingsData;

	

		/// <summary> 
		/// Định nghĩa các hàm khởi tạo 
		/// </summary>
        public ZalroRixMasterReportTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
            // Builds the dictionary from the tree and the factory settings alone. The two richer
            // overloads below pass more data to the same factory, so the overload a caller picks
            // decides which dictionary contents the generators see.
            FactorySystemDictionary FacSD = new FactorySystemDictionary();
			this.SysDic = FacSD.GetSysDic(treeView,factorySettingsData);
		}
        public ZalroRixMasterReportTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary FacSD = new FactorySystemDictionary();
			// Same as the first overload, except that the factory also receives the template
			// settings and the progress form. The progress form is handed straight to the factory,
			// and this class never touches it itself.
			this.SysDic = FacSD.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm);
		}
        public ZalroRixMasterReportTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary FacSD = new FactorySystemDictionary();
			// The fullest overload also forwards ProjectInfo and executorSettingsData.
			// SysDic.Executor, SysDic.Path and SysDic.ProjectName, which decide where each report
			// is saved, are read from whatever dictionary the chosen overload produced.
			this.SysDic = FacSD.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm,ProjectInfo,executorSettingsData);
		}
        /// <summary> 
		/// Định nghĩa các hàm mẫu 
		/// </summary>
		public void Run(string generation_path_to_go)
		{
            generation_path_to_go = generation_path_to_go + "\\" ;
			// The counters are shared across the whole form. j and k are reused by the master loop
			// and by both detail passes of each form, and each of those loops resets them in its
			// own for header.
			int i = 0, j = 0,k = 0;
			// file_name is replaced by each form's DisplayName before any report uses it, so the
			// initial value never reaches a saved template.
			string file_name = "Test";				
			// length accumulates the natural widths of all Detail columns of the current form. It
			// is reset to zero before each form's first detail pass, so widths from one form never
			// carry into the next.
			double length = 0;
            // Each qualifying form gets its own StiReport and its own file. Because an exception
            // is not caught here, a failure partway through leaves the files of earlier forms
            // saved and the files of later forms unwritten.
            for (i = 0; i < SysDic.Forms.Count; i++)
            {
                file_name = SysDic.Forms[i].DisplayName;
                // A form with no views is skipped. This check also keeps the Views[0] lookup below
                // from being reached on an empty list.
                if (SysDic.Forms[i].Views.Count > 0)
                {
                    // Only the type of the first view decides whether a report is built at all.
                    // Once it is Master or Detail, every view of the form is scanned below, and
                    // views of any other type add nothing to the layout.
                    if (SysDic.Forms[i].Views[0].Type == "Master" || SysDic.Forms[i].Views[0].Type == "Detail")
                    {
                        //khoi tao doi tuong reporrt templete va page
                        Stimulsoft.Report.StiReport report = new StiReport();
                        // This first page is used only as a placeholder. page is replaced by a new
                        // StiPage a few lines down, and report.Pages is cleared before the real
                        // page is added, so nothing set on this one survives.
                        StiPage page = report.Pages[0];
                        // The report is marked as not needing compilation, gets a fixed list of
                        // referenced assemblies and uses C# as its script language. These settings
                        // are saved into the .mrt together with the layout.
                        report.NeedsCompiling = false;
                        report.ReferencedAssemblies = new string[] { 
                                                "System.Dll",
                                                "System.Drawing.Dll",
                                                "System.Windows.Forms.Dll",
                                                "System.Data.Dll",
                                                "System.Xml.Dll",
                                                "Stimulsoft.Base.Dll",
                                                "Stimulsoft.Controls.Dll",
                                                "Stimulsoft.Report.Dll"};
                        // Alias and name both take the form's display name, which is the same text
                        // later shown in the title band.
                        report.ReportAlias = file_name;
                        report.ReportName = file_name;
                        // Centimetres are the unit for every RectangleD below, so all positions,
                        // widths and heights in this method are in cm.
                        report.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;
                        report.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
                        page = new Stimulsoft.Report.Components.StiPage();
                        page.Name = "Page1";
                        // A4 portrait, 21 by 29.7 cm. With the 1 cm margins set near the end, the
                        // printable width is 21 - 2 = 19 cm, which is why every band and every
                        // full-width element is 19 cm wide.
                        page.PageHeight = 29.7;
                        page.PageWidth = 21;
                        page.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 2, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        page.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        Stimulsoft.Report.Components.StiPageFooterBand pageFooterBand1 = new Stimulsoft.Report.Components.StiPageFooterBand();
                        // The page footer starts at 26.9 and is 0.8 high, so it ends at 27.7 cm.
                        // That is exactly the 29.7 cm page height minus the two 1 cm margins.
                        pageFooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 26.9, 19, 0.8);
                        pageFooterBand1.Name = "PageFooterBand1";
                        // Every component in this method gets the same five Allow flags OR-ed
                        // together. This leaves each one movable, resizable, selectable,
                        // changeable and deletable when the saved template is opened in a
                        // designer.
                        pageFooterBand1.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize) | Stimulsoft.Report.Components.StiRestrictions.AllowSelect) | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                        pageFooterBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        pageFooterBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        Stimulsoft.Report.Components.StiText txtPage = new Stimulsoft.Report.Components.StiText();
                        txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 4.6, 0.8);
                        txtPage.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        // The name stored in the template is txtDate although the local is
                        // txtPage. Anything that looks components up by name in the saved template
                        // must use these strings, not the local variable names.
                        txtPage.Name = "txtDate";
                        txtPage.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize) | Stimulsoft.Report.Components.StiRestrictions.AllowSelect) | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                        // Expression text has its braces evaluated by the report engine while
                        // rendering. The footer therefore shows the fixed prefix followed by the
                        // current date.
                        txtPage.Text = "Sample Company - {Today}";
                        txtPage.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                        txtPage.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                        txtPage.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        txtPage.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        txtPage.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
                        txtPage.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        txtPage.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                        txtPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        txtPage.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        Stimulsoft.Report.Components.StiText txtPageCount = new Stimulsoft.Report.Components.StiText();
                        // These first rectangles are provisional. Both footer texts receive new
                        // rectangles in the direction check below, before they are placed into the
                        // band.
                        txtPageCount.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(6.8, 0, 12.2, 0.8);
                        txtPageCount.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                        txtPageCount.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        // Named txtPage in the template even though the local is txtPageCount. The
                        // {PageNofM} expression renders the page number together with the total
                        // page count.
                        txtPageCount.Name = "txtPage";
                        txtPageCount.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize) | Stimulsoft.Report.Components.StiRestrictions.AllowSelect) | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                        txtPageCount.Text = "{PageNofM}";
                        txtPageCount.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                        txtPageCount.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        txtPageCount.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        txtPageCount.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
                        txtPageCount.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        txtPageCount.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                        txtPageCount.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        txtPageCount.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        // HorizontalLine2 spans the full 19 cm at the top of footerBand1, where it
                        // becomes the first entry in the band's component list.
                        Stimulsoft.Report.Components.StiHorizontalLinePrimitive HorizontalLine2 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive();
                        HorizontalLine2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.0254);
                        HorizontalLine2.Color = System.Drawing.Color.Peru;
                        HorizontalLine2.Name = "HorizontalLine2";
                        HorizontalLine2.Size = 6F;
                        HorizontalLine2.Page = page;
                        // txtBase is a thin strip, 0.2 cm high with a Peru fill, that can grow.
                        // Its Parent is set to footerBand1 further down.
                        Stimulsoft.Report.Components.StiText txtBase = new Stimulsoft.Report.Components.StiText();
                        txtBase.CanGrow = true;
                        txtBase.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.2);
                        txtBase.GrowToHeight = true;
                        txtBase.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        txtBase.Name = "txtBase";
                        txtBase.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                    | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                    | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                        txtBase.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        txtBase.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Peru);
                        txtBase.Font = new System.Drawing.Font("Tahoma", 10F);
                        txtBase.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        txtBase.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                        txtBase.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        txtBase.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        Stimulsoft.Report.Components.StiFooterBand footerBand1 = new Stimulsoft.Report.Components.StiFooterBand();
                        // This is only a starting rectangle. It is replaced after the master loop
                        // by one whose height depends on how many non-Ordinary master fields were
                        // placed.
                        footerBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 8.2, 19, 0.2);
                        footerBand1.Name = "FooterBand1";
                        // PrintIfEmpty prints the footer even when the data band has no rows.
                        // PrintOnAllPages repeats it on each page of the report.
                        footerBand1.PrintIfEmpty = true;
                        footerBand1.PrintOnAllPages = true;
                        footerBand1.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                    | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                    | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                        footerBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        footerBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        // Parent is set before the band's component list is reset to hold just the
                        // line. Later Add calls for the non-Ordinary master fields therefore
                        // append their pairs after it.
                        HorizontalLine2.Parent = footerBand1;
                        footerBand1.Components.Clear();
                        footerBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                                    HorizontalLine2});
                        pageFooterBand1.Page = page;
                        pageFooterBand1.Parent = page;
                        // A RightToLeft value of 1 mirrors the layout, and any other value uses
                        // left-to-right placement. The same test is repeated throughout the
                        // method, so the title, footer, field and column branches must be kept
                        // consistent with each other.
                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                        {
                            // Mirrored footer. The date text takes the right edge (14.2 + 4.8 =
                            // 19) and the page counter takes the left 3.6 cm, and both are
                            // left-aligned.
                            txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(14.2, 0, 4.8, 0.8);
                            txtPageCount.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 3.6, 0.8);
                            txtPageCount.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                            txtPage.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                        }
                        else
                        {
                            // Left-to-right footer. The date runs from 0 to 5.2 and the counter
                            // from 15.4 to 19, and the counter keeps the right alignment set
                            // above.
                            txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 5.2, 0.8);
                            txtPageCount.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(15.4, 0, 3.6, 0.8);
                        }
                        // Each child is given both its Page and its Parent band. The band
                        // component lists are filled separately; the page footer's list is only
                        // filled near the end of the method.
                        txtPage.Page = page;
                        txtPage.Parent = pageFooterBand1;
                        txtPageCount.Page = page;
                        txtPageCount.Parent = pageFooterBand1;
                        footerBand1.Page = page;
                        footerBand1.Parent = page;
                        txtBase.Page = page;
                        txtBase.Parent = footerBand1;
                        Stimulsoft.Report.Components.StiReportTitleBand reportTitleBand1 = new Stimulsoft.Report.Components.StiReportTitleBand();
                        // The title band's height is provisional here. It is recomputed from y2
                        // once the master fields have been placed.
                        reportTitleBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, 2.8);
                        reportTitleBand1.Name = "ReportTitleBand1";
                        reportTitleBand1.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize) | Stimulsoft.Report.Components.StiRestrictions.AllowSelect) | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                        reportTitleBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        reportTitleBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        // Cleared so that the title band's list holds exactly what this method
                        // adds: the title, logo, company text and rule, followed by the Ordinary
                        // master fields and any images.
                        reportTitleBand1.Components.Clear();
                        Stimulsoft.Report.Components.StiText txtTitle = new Stimulsoft.Report.Components.StiText();
                        // The title is centred in a box 8 cm wide, from x 5 to 13, at y 1.8, just
                        // below the logo row and the rule.
                        txtTitle.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(5, 1.8, 8, 0.8);
                        txtTitle.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                        txtTitle.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        txtTitle.Name = "txtTitle";
                        txtTitle.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                    | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                    | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                        // The title shows the form's display name, set as expression text.
                        txtTitle.Text = file_name;
                        txtTitle.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                        txtTitle.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                        txtTitle.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        txtTitle.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                        txtTitle.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        txtTitle.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        txtTitle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                        txtTitle.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        txtTitle.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        reportTitleBand1.Components.Add(txtTitle);
                        Stimulsoft.Report.Components.StiImage Image1 = new Stimulsoft.Report.Components.StiImage();
                        Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 3, 1.6);
                        // The logo path is filled only when the executor is neither of the two
                        // solution-generation values. For those two values Image1 is kept with no
                        // file, and the report is saved into the generated project's bin\Debug
                        // folder instead.
                        if (SysDic.Executor != "Vs2005SolutionGeneration" && SysDic.Executor != "Vs2003SolutionGeneration")
                        {
                            Image1.File = SysDic.Path + "\\logo.gif";
                        }

                        Image1.Name = "Image1";
                        Image1.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                    | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                    | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                        Image1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        Image1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        reportTitleBand1.Components.Add(Image1);
                        Stimulsoft.Report.Components.StiText txtCompany = new Stimulsoft.Report.Components.StiText();
                        // txtCompany, like Image1, gets a starting position here and is moved
                        // again by the direction check below.
                        txtCompany.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(12.2, 0.4, 6.8, 0.8);
                        txtCompany.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                        txtCompany.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        txtCompany.Name = "txtCompany";
                        txtCompany.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                    | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                    | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                        // Fixed literal text, not a value read from the dictionary.
                        txtCompany.Text = "Sample Company";
                        txtCompany.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                        txtCompany.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                        txtCompany.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        txtCompany.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                        txtCompany.Font = new System.Drawing.Font("Times New Roman", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        txtCompany.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        txtCompany.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                        txtCompany.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        txtCompany.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        reportTitleBand1.Components.Add(txtCompany);
                        Stimulsoft.Report.Components.StiHorizontalLinePrimitive HorizontalLine1 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive();
                        // A 16 cm rule at y 1.4 fills the width that the 3 cm logo leaves free:
                        // from 3 to 19 in left-to-right, and from 0 to 16 when mirrored.
                        HorizontalLine1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(3, 1.4, 16, 0.0254);
                        HorizontalLine1.Color = System.Drawing.Color.Peru;
                        HorizontalLine1.Name = "HorizontalLine1";
                        HorizontalLine1.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                    | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                    | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                        HorizontalLine1.Size = 6F;
                        HorizontalLine1.Page = page;
                        // HorizontalLine1 is added to the title band only once, here. Its Page and
                        // Parent are assigned again later, which only sets the same values a
                        // second time.
                        HorizontalLine1.Parent = reportTitleBand1;
                        reportTitleBand1.Components.Add(HorizontalLine1);
                        // Mirrored title. The company text moves to the left (0.2 to 7), the logo
                        // moves to the right (16 to 19) and the rule runs from 0 to 16.
                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                        {
                            HorizontalLine1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 1.4, 16, 0.0254);
                            txtCompany.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0.2, 0.4, 6.8, 0.8);
                            Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(16, .4, 3, 1.6);
                        }
                        else
                        {
                            HorizontalLine1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(3, 1.4, 16, 0.0254);
                            txtCompany.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(12.2, 0.4, 6.8, 0.8);
                            Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 3, 1.6);
                        }
                        // These are the layout cursors for master fields. x and y2 are the
                        // horizontal position and row top for Ordinary fields in the title band,
                        // while y and length2 play the same roles for all other fields in the
                        // footer band; y is horizontal despite its name. t and u count the fields
                        // placed in each band, so every second field closes a row.
                        double x = 0.5;
                        double y = 0.5;
                        // y2 starts at 3.2 cm, below the title text, which ends at 1.8 + 0.8 = 2.6
                        // cm.
                        double y2 = 3.2;
                        // length2 starts 0.2 cm down, leaving room for the rule at the top of the
                        // footer band.
                        double length2 = 0.2;
                        double height = 1;
                        int t = 0;
                        int u = 0;
                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                        {
                            // Mirrored rows start at 14.2. The first pair fills 14.2 down to 9.7,
                            // and the second pair goes from 4.9 down to 0.4, so one row covers the
                            // 19 cm width read from the right.
                            x = 14.2;
                            y = 14.2;
                        }
                        // Only Master views feed this loop. Detail views are handled later as
                        // table columns, and one form may contain both kinds.
                        for (j = 0; j < SysDic.Forms[i].Views.Count; j++)
                        {
                            if (SysDic.Forms[i].Views[j].Type == "Master")
                            {
                                for (k = 0; k < SysDic.Forms[i].Views[j].Fields.Count; k++)
                                {
                                    // height is reset for each field: 1 cm by default, Size/20 for
                                    // String fields and 1.6 cm for Image fields.
                                    height = 1;
                                    if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Image")
                                    {
                                        // Each master field becomes a report variable with the
                                        // same name. The value and image expressions below refer
                                        // to it as {Name}, so variable names and expression text
                                        // must stay in step. Image fields are typed as
                                        // System.Drawing.Image, and all others are added with an
                                        // empty string value.
                                        report.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name, typeof(System.Drawing.Image));
                                    }
                                    else
                                    {
                                        report.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name, "");
                                    }
                                    // textComponent is the label and shows the field name in bold.
                                    // Its alignment faces the value beside it: right-aligned in
                                    // left-to-right and left-aligned when mirrored.
                                    Stimulsoft.Report.Components.StiText textComponent = new Stimulsoft.Report.Components.StiText();
                                    if (SysDic.Forms[i].Views[j].Fields[k].DataType == "String")
                                    {
                                        // Size/20 is used as a height in cm, so Size 40 gives 2 cm
                                        // and Size 60 gives 3 cm. A String field with Size 0 gets
                                        // a height of 0.
                                        height = SysDic.Forms[i].Views[j].Fields[k].Size / 20;
                                    }
                                    if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Image")
                                    {
                                        height = 1.6;
                                    }
                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                    {
                                        textComponent.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                    }
                                    else
                                    {
                                        textComponent.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                    }
                                    textComponent.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                    // Names are built from the view index j and the field index k,
                                    // so they stay unique within the report.
                                    textComponent.Name = "txtParam" + j + "_" + k;
                                    textComponent.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove |
                                                Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                                | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                                | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                                    // The label shows the field name itself, not its display
                                    // caption.
                                    textComponent.Text = SysDic.Forms[i].Views[j].Fields[k].Name;
                                    textComponent.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                    textComponent.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                                    textComponent.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                    textComponent.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                    textComponent.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                    textComponent.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                    textComponent.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                                    textComponent.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                    textComponent.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    textComponent.Page = page;
                                    // Both an image component and a value component are created
                                    // for every field. Only one of them is configured, depending
                                    // on whether the field's DataType is Image.
                                    Stimulsoft.Report.Components.StiImage imageComponent = new Stimulsoft.Report.Components.StiImage();
                                    Stimulsoft.Report.Components.StiText valueComponent = new Stimulsoft.Report.Components.StiText();
                                    if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Image")
                                    {
                                        // An Image field is drawn at the current title cursor (x,
                                        // y2) with a fixed height of 1.6 cm. It is added to the
                                        // title band whichever band its FieldClass selects below.
                                        imageComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, y2, 4.5, 1.6);
                                        // ImageData uses the expression {Name}, so the picture
                                        // comes from the report variable of the same name added
                                        // above.
                                        imageComponent.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{" + SysDic.Forms[i].Views[j].Fields[k].Name + "}");
                                        imageComponent.Name = "Img" + j + "_" + k;
                                        imageComponent.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                                    | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                                    | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                                        imageComponent.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                        imageComponent.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                                        imageComponent.Page = page;
                                        imageComponent.Parent = reportTitleBand1;
                                        reportTitleBand1.Components.Add(imageComponent);
                                    }
                                    else
                                    {
                                        // Value text is aligned away from its label: left in
                                        // left-to-right and right when mirrored. Label and value
                                        // therefore meet where the two slots join, at x 5.0 for
                                        // the first left-to-right pair.
                                        valueComponent.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                        valueComponent.Name = "txtValue" + j + "_" + k;
                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            valueComponent.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                        }
                                        else
                                        {
                                            valueComponent.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                        }
                                        valueComponent.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                                | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                                | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                                        valueComponent.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                        // {Name} makes the value show the current content of the
                                        // report variable for this field.
                                        valueComponent.Text = "{" + SysDic.Forms[i].Views[j].Fields[k].Name + "}";
                                        valueComponent.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                                        valueComponent.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                        valueComponent.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                        valueComponent.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                        valueComponent.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                        valueComponent.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                        valueComponent.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                        valueComponent.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        valueComponent.Page = page;
                                    }
                                    // Ordinary fields go to the title band. Any other FieldClass,
                                    // including an empty one, sends the field to the footer band.
                                    if (SysDic.Forms[i].Views[j].Fields[k].FieldClass != "Ordinary")
                                    {
                                        // Footer placement: the label goes at y, the cursor moves
                                        // 4.5 cm, and the value takes the next 4.5 cm slot. Left
                                        // to right, the label sits at 0.5 and the value at 5.0;
                                        // after the first field y becomes 9.8, so the second pair
                                        // sits at 9.8 and 14.3 and ends at 18.8.
                                        textComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(y, length2, 4.5, height);
                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            y -= 4.5;
                                        }
                                        else
                                        {
                                            y += 4.5;
                                        }
                                        valueComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(y, length2, 4.5, height);
                                        textComponent.Parent = footerBand1;
                                        valueComponent.Parent = footerBand1;
                                        footerBand1.Components.Add(textComponent);
                                        footerBand1.Components.Add(valueComponent);
                                        // u counts the footer fields. On every even count the row
                                        // is complete: length2 moves down by the closing field's
                                        // height plus 0.2 cm and y returns to the row start. For
                                        // example, two fields of height 1 move length2 from 0.2 to
                                        // 1.4.
                                        u++;
                                        if ((u % 2) == 0)
                                        {
                                            length2 = length2 + height + 0.2;
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                y = 14.2;
                                            }
                                            else
                                            {
                                                y = 0.5;
                                            }
                                        }
                                        else
                                        {
                                            // After an odd count the cursor skips 4.8 cm, which is
                                            // the 4.5 cm value width plus a 0.3 cm gap before the
                                            // second pair.
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                y -= 4.8;
                                            }
                                            else
                                            {
                                                y += 4.8;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Title placement follows the same two-per-row pattern
                                        // using x and y2. When mirrored, the first label is at
                                        // 14.2 and its value at 9.7; x then becomes 4.9, so the
                                        // second pair sits at 4.9 and 0.4.
                                        textComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, y2, 4.5, height);
                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            x -= 4.5;
                                        }
                                        else
                                        {
                                            x += 4.5;
                                        }
                                        valueComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, y2, 4.5, height);
                                        textComponent.Parent = reportTitleBand1;
                                        valueComponent.Parent = reportTitleBand1;
                                        // For an Image field only the image component joins the
                                        // title band. Its label and value get a Parent but are not
                                        // put into the band's component list, yet the field still
                                        // takes a slot, advances the cursor and counts toward t.
                                        if (SysDic.Forms[i].Views[j].Fields[k].DataType != "Image")
                                        {
                                            reportTitleBand1.Components.Add(textComponent);
                                            reportTitleBand1.Components.Add(valueComponent);
                                        }
                                        t++;
                                        if ((t % 2) == 0)
                                        {
                                            // A row's step is taken from the field that closes it.
                                            // For example, heights 2 and then 1 in one pair move
                                            // y2 from 3.2 to 3.2 + 1 + 0.2 = 4.4.
                                            y2 = y2 + height + 0.2;
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                x = 14.2;
                                            }
                                            else
                                            {
                                                x = 0.5;
                                            }
                                        }
                                        else
                                        {
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                x -= 4.8;
                                            }
                                            else
                                            {
                                                x += 4.8;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Both bands are resized from the final cursors. With one full row of two
                        // Ordinary fields of height 1, y2 is 4.4 and the title band becomes 5.2 cm
                        // high; the footer band becomes length2 + 0.8.
                        reportTitleBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, y2 + 0.8);
                        footerBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, length2 + 0.8);
                        // The title children get their Page and Parent here, after their
                        // rectangles are final.
                        reportTitleBand1.Page = page;
                        reportTitleBand1.Parent = page;
                        txtTitle.Page = page;
                        txtTitle.Parent = reportTitleBand1;
                        Image1.Page = page;
                        Image1.Parent = reportTitleBand1;
                        txtCompany.Page = page;
                        txtCompany.Parent = reportTitleBand1;
                        Stimulsoft.Report.Components.StiDataBand dataBand1 = new Stimulsoft.Report.Components.StiDataBand();
                        // The data band and the column header are placed just below the title
                        // band's content, at y2 + 1.6 and y2 + 1.2 respectively.
                        dataBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, y2 + 1.6, 19, 0.6);
                        dataBand1.DataRelationName = "";
                        // The band iterates the data source named after the form. The column
                        // expressions below use the same name as their prefix, so the two must
                        // match.
                        dataBand1.DataSourceName = SysDic.Forms[i].Name;
                        dataBand1.Name = "DataBand1";
                        // OddStyle refers to the style named Odd that is registered on the report
                        // at the end. Renaming either one breaks the alternate-row colouring.
                        dataBand1.OddStyle = "Odd";
                        dataBand1.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove |
                                    Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                    | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                    | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                        // An empty sort array leaves rows in source order. MasterComponent set to
                        // null means the band has no master band.
                        dataBand1.Sort = new String[0];
                        dataBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        dataBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        dataBand1.MasterComponent = null;
                        dataBand1.Page = page;
                        dataBand1.Parent = page;
                        dataBand1.Components.Clear();
                        Stimulsoft.Report.Components.StiHeaderBand headerBand1 = new Stimulsoft.Report.Components.StiHeaderBand();
                        headerBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, y2 + 1.2, 19, 0.8);
                        headerBand1.Name = "HeaderBand1";
                        headerBand1.PrintIfEmpty = true;
                        headerBand1.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize) | Stimulsoft.Report.Components.StiRestrictions.AllowSelect) | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                        headerBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        headerBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                        // lblHeader fills the whole 19 cm header with a vertical gradient and no
                        // text is set on it here. The column header cells are added to the same
                        // band, also at y 0.
                        Stimulsoft.Report.Components.StiText lblHeader = new Stimulsoft.Report.Components.StiText();
                        lblHeader.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.8);
                        lblHeader.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                        lblHeader.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        lblHeader.Name = "lblHeader";
                        lblHeader.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                    | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                    | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                        lblHeader.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                        lblHeader.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                        lblHeader.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        lblHeader.Brush = new Stimulsoft.Base.Drawing.StiGradientBrush(System.Drawing.Color.BlanchedAlmond, System.Drawing.Color.Peru, -90);
                        lblHeader.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
                        lblHeader.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        lblHeader.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
                        lblHeader.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        lblHeader.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        // Repeats the Page and Parent assignment already made when the line was
                        // created.
                        HorizontalLine1.Page = page;
                        HorizontalLine1.Parent = reportTitleBand1;
                        headerBand1.Page = page;
                        headerBand1.Parent = page;
                        lblHeader.Page = page;
                        lblHeader.Parent = headerBand1;
                        headerBand1.Components.Clear();
                        headerBand1.Components.Add(lblHeader);
                        // Column cursor. x starts at the left edge, or at 19 when mirrored, in
                        // which case each column is placed by first stepping left by its width.
                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                        {
                            x = 19;
                        }
                        else
                        {
                            x = 0;
                        }
                        // First pass over the Detail fields. x2 counts the columns and length sums
                        // their natural widths, so it is decided before any column is placed
                        // whether the whole table fits within 19 cm.
                        double x2 = 0;
                        double width = 2;
                        length = 0;
                        for (j = 0; j < SysDic.Forms[i].Views.Count; j++)
                        {
                            if (SysDic.Forms[i].Views[j].Type == "Detail")
                            {
                                for (k = 0; k < SysDic.Forms[i].Views[j].Fields.Count; k++)
                                {
                                    if (SysDic.Forms[i].Views[j].Fields[k].Size != 0)
                                    {
                                        // A field's natural width is Size/10 cm, so Size 100 gives
                                        // 10 cm and Size 0 falls back to 2 cm. Three fields of
                                        // Size 100, 80 and 0 give a length of 20.
                                        width = SysDic.Forms[i].Views[j].Fields[k].Size / 10;
                                    }
                                    else
                                    {
                                        width = 2;
                                    }
                                    length = length + width;
                                    x2++;
                                }
                            }
                        }
                        // The second pass builds, for each Detail field, a header cell in
                        // headerBand1 and a value cell in dataBand1 with the same x and width, so
                        // each header stays aligned over its column.
                        for (j = 0; j < SysDic.Forms[i].Views.Count; j++)
                        {
                            if (SysDic.Forms[i].Views[j].Type == "Detail")
                            {
                                for (k = 0; k < SysDic.Forms[i].Views[j].Fields.Count; k++)
                                {
                                    // width is reset for each field here, because this pass has no
                                    // else branch to restore the 2 cm default.
                                    width = 2;
                                    Stimulsoft.Report.Components.StiText hdrComponent = new Stimulsoft.Report.Components.StiText();
                                    Stimulsoft.Report.Components.StiText componentComponent = new Stimulsoft.Report.Components.StiText();
                                    if (SysDic.Forms[i].Views[j].Fields[k].Size != 0)
                                    {
                                        width = SysDic.Forms[i].Views[j].Fields[k].Size / 10;
                                    }
                                    hdrComponent.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                    hdrComponent.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                    // Header and column cells are named from j and k in the same
                                    // way as the master components, each with its own prefix.
                                    hdrComponent.Name = "txtHdr" + j + "_" + k;
                                    hdrComponent.Text = SysDic.Forms[i].Views[j].Fields[k].Name;
                                    hdrComponent.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                                | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                                | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                                    hdrComponent.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                    hdrComponent.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                                    hdrComponent.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                    hdrComponent.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                    hdrComponent.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                    hdrComponent.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                    hdrComponent.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                                    hdrComponent.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                    hdrComponent.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    hdrComponent.Page = page;
                                    hdrComponent.Parent = headerBand1;
                                    headerBand1.Components.Add(hdrComponent);
                                    // The cell created at the top of the iteration is replaced
                                    // here. Only this new instance is configured and added to the
                                    // data band.
                                    componentComponent = new Stimulsoft.Report.Components.StiText();
                                    componentComponent = new Stimulsoft.Report.Components.StiText();
                                    componentComponent.CanGrow = true;
                                    // When the table is too wide, every column gets an equal share
                                    // of 19/x2. With the widths 10, 8 and 2 above, which sum to
                                    // 20, each of the three columns becomes about 6.33 cm. x2 is
                                    // at least 1 here, because length can only exceed 19 after a
                                    // field has been counted.
                                    if (length > 19)
                                    {
                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            x -= 19 / x2;
                                        }
                                        hdrComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, 0, 19 / x2, 0.8);
                                        componentComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, 0, (19 / x2), 0.6);
                                        if (SystemDictionary.Internationalization.RightToLeft != 1)
                                        {
                                            x += 19 / x2;
                                        }
                                    }
                                    else
                                    {
                                        // When the table fits, columns keep their natural widths.
                                        // Left to right, widths 5, 2 and 6 start at 0, 5 and 7;
                                        // mirrored, x steps down first, giving starts of 14, 12
                                        // and 6.
                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            x -= width;
                                        }
                                        hdrComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, 0, width, 0.8);
                                        componentComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, 0, width, 0.6);
                                        if (SystemDictionary.Internationalization.RightToLeft != 1)
                                        {
                                            x += width;
                                        }

                                    }
                                    componentComponent.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                    componentComponent.GrowToHeight = true;
                                    componentComponent.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                    componentComponent.Name = "txtCol" + j + "_" + k;
                                    componentComponent.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                                | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                                | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                                    // The expression {FormName.FieldName} reads the field from the
                                    // current row of the data source the band iterates.
                                    componentComponent.Text = "{" + SysDic.Forms[i].Name + "." + SysDic.Forms[i].Views[j].Fields[k].Name + "}";
                                    componentComponent.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                    componentComponent.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                    componentComponent.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                                    componentComponent.Font = new System.Drawing.Font("Tahoma", 10F);
                                    componentComponent.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                    componentComponent.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                    componentComponent.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                    componentComponent.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    componentComponent.Page = page;
                                    // Each column cell is parented to the data band and added to
                                    // its component list, so one row of cells is printed for each
                                    // data row.
                                    componentComponent.Parent = dataBand1;
                                    dataBand1.Components.Add(componentComponent);
                                }
                            }
                        }
                        page.ExcelSheetValue = null;
                        // These are 1 cm margins on all sides. Together with the 21 cm page width
                        // they give the 19 cm working width used everywhere above.
                        page.Margins = new Stimulsoft.Report.Components.StiMargins(1, 1, 1, 1);
                        page.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();
                        Stimulsoft.Report.Print.StiPrinterSettings printerSettings1 = new Stimulsoft.Report.Print.StiPrinterSettings();
                        // The Odd style's PapayaWhip fill is what dataBand1 applies to alternate
                        // rows through its OddStyle name.
                        Stimulsoft.Report.StiStyle OddStyle1 = new Stimulsoft.Report.StiStyle();
                        OddStyle1.Name = "Odd";
                        OddStyle1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                        OddStyle1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.PapayaWhip);
                        OddStyle1.Font = new System.Drawing.Font("Tahoma", 8F);
                        OddStyle1.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                        report.PrinterSettings = printerSettings1;
                        page.Page = page;
                        // The page footer's list is filled only now, with the date and counter
                        // texts whose rectangles were settled by the direction check.
                        pageFooterBand1.Components.Clear();
                        pageFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                                    txtPage,
                                    txtPageCount});
                        // The page receives all five bands in this order, and each band's own
                        // component list was filled earlier.
                        page.Components.Clear();
                        page.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                                    pageFooterBand1,
                                    reportTitleBand1,
                                    headerBand1,
                                    dataBand1,
                                    footerBand1});
                        // Clearing removes the placeholder page from the report, leaving only the
                        // page built in this iteration.
                        report.Pages.Clear();
                        report.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] { page });
                        // Styles are reset so that the saved template contains only the Odd style.
                        report.Styles.Clear();
                        report.Styles.AddRange(new Stimulsoft.Report.StiStyle[] { OddStyle1 });
                        // Save target. For the two solution-generation executors the file goes to
                        // Path\ProjectName\ProjectName\bin\Debug\FormName.mrt; otherwise it goes
                        // to Path\FormName.mrt. Either way the file is named after the form's
                        // Name, not its display name.
                        if (SysDic.Executor == "Vs2005SolutionGeneration" || SysDic.Executor == "Vs2003SolutionGeneration")
                        {
                            report.Save(SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug\\" + SysDic.Forms[i].Name + ".mrt");
                        }
                        else
                        {
                            report.Save(SysDic.Path + "\\" + SysDic.Forms[i].Name + ".mrt");
                        }
                    }
                }
            }
		} //end Run()
       
        /// <summary> 
		/// Định nghĩa các hàm mẫu 
		/// </summary>
		public ArrayList RunExe()
		{
			// RunExe repeats Run's layout for every qualifying form, but it takes no path argument
			// and reports failures through its return value instead of throwing. The workspace is
			// created here and its OutputCode is returned after all forms succeed; this method
			// itself adds nothing to it.
			EXEWorkSpace EXEWorkingSpace =
				new EXEWorkSpace();

			// Any exception from the dictionary, the layout calls or report.Save stops the loop at
			// the current form. Reports already saved for earlier forms stay on disk.
			try
			{
				int i=0,j=0,k=0;
				string file_name = "Test";				
				double length = 0;
                // Forms are visited in dictionary order, and each one is judged on its own,
                // exactly as in Run.
                for (i = 0; i < SysDic.Forms.Count; i++)
                {
                    file_name = SysDic.Forms[i].DisplayName;
                    // A form with no views is skipped before Views[0] is read.
                    if (SysDic.Forms[i].Views.Count > 0)
                    {
                        // The first view's type alone decides whether this form gets a report;
                        // views of other types are ignored by both loops below.
                        if (SysDic.Forms[i].Views[0].Type == "Master" || SysDic.Forms[i].Views[0].Type == "Detail")
                        {
                            //khoi tao doi tuong reporrt templete va page
                            Stimulsoft.Report.StiReport report = new StiReport();
                            // As in Run, this page is discarded. page is reassigned before use,
                            // and report.Pages is cleared before the real page is added.
                            StiPage page = report.Pages[0];
                            report.NeedsCompiling = false;
                            report.ReferencedAssemblies = new string[] { 
                                                "System.Dll",
                                                "System.Drawing.Dll",
                                                "System.Windows.Forms.Dll",
                                                "System.Data.Dll",
                                                "System.Xml.Dll",
                                                "Stimulsoft.Base.Dll",
                                                "Stimulsoft.Controls.Dll",
                                                "Stimulsoft.Report.Dll"};
                            report.ReportAlias = file_name;
                            report.ReportName = file_name;
                            report.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;
                            report.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;

                            //tao page va cac thuoc tinh
                            page = new Stimulsoft.Report.Components.StiPage();

                            page.Name = "Page1";
                            // A4 portrait in cm. The 1 cm margins set near the end leave a
                            // printable area of 19 by 27.7 cm.
                            page.PageHeight = 29.7;
                            page.PageWidth = 21;
                            page.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 2, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            page.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);

                            Stimulsoft.Report.Components.StiPageFooterBand pageFooterBand1 = new Stimulsoft.Report.Components.StiPageFooterBand();
                            // A 0.8 cm band that ends at 26.9 + 0.8 = 27.7, the bottom of the
                            // printable area.
                            pageFooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 26.9, 19, 0.8);
                            pageFooterBand1.Name = "PageFooterBand1";
                            pageFooterBand1.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize) | Stimulsoft.Report.Components.StiRestrictions.AllowSelect) | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                            pageFooterBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            pageFooterBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            Stimulsoft.Report.Components.StiText txtPage = new Stimulsoft.Report.Components.StiText();
                            txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 4.6, 0.8);
                            txtPage.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                            // The template names are txtDate for the date text and txtPage for the
                            // page counter, which is the reverse of the local names.
                            txtPage.Name = "txtDate";
                            txtPage.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize) | Stimulsoft.Report.Components.StiRestrictions.AllowSelect) | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                            txtPage.Text = "Sample Company - {Today}";
                            txtPage.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                            txtPage.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                            txtPage.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            txtPage.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            txtPage.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
                            txtPage.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                            txtPage.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                            txtPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            txtPage.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);

                            Stimulsoft.Report.Components.StiText txtPageCount = new Stimulsoft.Report.Components.StiText();
                            txtPageCount.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(6.8, 0, 12.2, 0.8);
                            txtPageCount.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                            txtPageCount.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                            txtPageCount.Name = "txtPage";
                            txtPageCount.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize) | Stimulsoft.Report.Components.StiRestrictions.AllowSelect) | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                            txtPageCount.Text = "{PageNofM}";
                            txtPageCount.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                            txtPageCount.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            txtPageCount.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            txtPageCount.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
                            txtPageCount.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                            txtPageCount.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                            txtPageCount.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            txtPageCount.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);

                            Stimulsoft.Report.Components.StiHorizontalLinePrimitive HorizontalLine2 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive();
                            HorizontalLine2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.0254);
                            HorizontalLine2.Color = System.Drawing.Color.Peru;
                            HorizontalLine2.Name = "HorizontalLine2";
                            HorizontalLine2.Size = 6F;
                            HorizontalLine2.Page = page;
                            Stimulsoft.Report.Components.StiText txtBase = new Stimulsoft.Report.Components.StiText();
                            txtBase.CanGrow = true;
                            txtBase.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.2);
                            txtBase.GrowToHeight = true;
                            txtBase.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                            txtBase.Name = "txtBase";
                            txtBase.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                            txtBase.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            txtBase.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Peru);
                            txtBase.Font = new System.Drawing.Font("Tahoma", 10F);
                            txtBase.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                            txtBase.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                            txtBase.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            txtBase.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            Stimulsoft.Report.Components.StiFooterBand footerBand1 = new Stimulsoft.Report.Components.StiFooterBand();
                            // Starting rectangle only. It is replaced after the master loop by one
                            // that is length2 + 0.8 high.
                            footerBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 8.2, 19, 0.2);
                            footerBand1.Name = "FooterBand1";
                            footerBand1.PrintIfEmpty = true;
                            footerBand1.PrintOnAllPages = true;
                            footerBand1.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                            footerBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            footerBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            HorizontalLine2.Parent = footerBand1;
                            footerBand1.Components.Clear();
                            footerBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                                        HorizontalLine2});
                            pageFooterBand1.Page = page;
                            pageFooterBand1.Parent = page;
                            // The footer texts are mirrored when RightToLeft is 1: the date goes
                            // from 14.2 to 19 and the counter from 0 to 3.6.
                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                            {
                                txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(14.2, 0, 4.8, 0.8);
                                txtPageCount.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 3.6, 0.8);
                                txtPageCount.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                txtPage.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                            }
                            else
                            {
                                txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 5.2, 0.8);
                                txtPageCount.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(15.4, 0, 3.6, 0.8);
                            }

                            txtPage.Page = page;
                            txtPage.Parent = pageFooterBand1;
                            txtPageCount.Page = page;
                            txtPageCount.Parent = pageFooterBand1;
                            footerBand1.Page = page;
                            footerBand1.Parent = page;
                            txtBase.Page = page;
                            txtBase.Parent = footerBand1;

                            Stimulsoft.Report.Components.StiReportTitleBand reportTitleBand1 = new Stimulsoft.Report.Components.StiReportTitleBand();
                            // Provisional title band. Its height becomes y2 + 0.8 once the fields
                            // are placed.
                            reportTitleBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, 2.8);
                            reportTitleBand1.Name = "ReportTitleBand1";
                            reportTitleBand1.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize) | Stimulsoft.Report.Components.StiRestrictions.AllowSelect) | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                            reportTitleBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            reportTitleBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            reportTitleBand1.Components.Clear();
                            Stimulsoft.Report.Components.StiText txtTitle = new Stimulsoft.Report.Components.StiText();
                            txtTitle.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(5, 1.8, 8, 0.8);
                            txtTitle.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                            txtTitle.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                            txtTitle.Name = "txtTitle";
                            txtTitle.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                            txtTitle.Text = file_name;
                            txtTitle.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                            txtTitle.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                            txtTitle.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            txtTitle.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                            txtTitle.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            txtTitle.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                            txtTitle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                            txtTitle.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            txtTitle.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            reportTitleBand1.Components.Add(txtTitle);
                            Stimulsoft.Report.Components.StiImage Image1 = new Stimulsoft.Report.Components.StiImage();
                            Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 3, 1.6);
                            // The solution-generation executors get no logo file. Other executors
                            // point Image1 at logo.gif inside SysDic.Path.
                            if (SysDic.Executor != "Vs2005SolutionGeneration" && SysDic.Executor != "Vs2003SolutionGeneration")
                            {
                                Image1.File = SysDic.Path + "\\logo.gif";
                            }

                            Image1.Name = "Image1";
                            Image1.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                            Image1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            Image1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            reportTitleBand1.Components.Add(Image1);
                            Stimulsoft.Report.Components.StiText txtCompany = new Stimulsoft.Report.Components.StiText();
                            txtCompany.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(12.2, 0.4, 6.8, 0.8);
                            txtCompany.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                            txtCompany.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                            txtCompany.Name = "txtCompany";
                            txtCompany.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                            txtCompany.Text = "Sample Company";
                            txtCompany.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                            txtCompany.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                            txtCompany.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            txtCompany.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                            txtCompany.Font = new System.Drawing.Font("Times New Roman", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            txtCompany.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                            txtCompany.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                            txtCompany.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            txtCompany.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            reportTitleBand1.Components.Add(txtCompany);
                            Stimulsoft.Report.Components.StiHorizontalLinePrimitive HorizontalLine1 = new Stimulsoft.Report.Components.StiHorizontalLinePrimitive();
                            HorizontalLine1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(3, 1.4, 16, 0.0254);
                            HorizontalLine1.Color = System.Drawing.Color.Peru;
                            HorizontalLine1.Name = "HorizontalLine1";
                            HorizontalLine1.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                            HorizontalLine1.Size = 6F;
                            HorizontalLine1.Page = page;
                            HorizontalLine1.Parent = reportTitleBand1;
                            reportTitleBand1.Components.Add(HorizontalLine1);
                            // Mirrors the title. In left-to-right the logo runs from 0 to 3 and
                            // the rule from 3 to 19; mirrored, the rule runs from 0 to 16 and the
                            // logo from 16 to 19.
                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                            {
                                HorizontalLine1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 1.4, 16, 0.0254);
                                txtCompany.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0.2, 0.4, 6.8, 0.8);
                                Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(16, .4, 3, 1.6);
                            }
                            else
                            {
                                HorizontalLine1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(3, 1.4, 16, 0.0254);
                                txtCompany.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(12.2, 0.4, 6.8, 0.8);
                                Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 3, 1.6);
                            }
                            // These are the same cursors as in Run: x and y2 for Ordinary fields
                            // in the title band, y and length2 for other fields in the footer
                            // band, and t and u counting the fields placed in each band.
                            double x = 0.5;
                            double y = 0.5;
                            double y2 = 3.2;
                            double length2 = 0.2;
                            double height = 1;
                            int t = 0;
                            int u = 0;
                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                            {
                                x = 14.2;
                                y = 14.2;
                            }
                            for (j = 0; j < SysDic.Forms[i].Views.Count; j++)
                            {
                                if (SysDic.Forms[i].Views[j].Type == "Master")
                                {
                                    for (k = 0; k < SysDic.Forms[i].Views[j].Fields.Count; k++)
                                    {
                                        // Worked heights: a String field of Size 20 gives 1 cm and
                                        // one of Size 80 gives 4 cm. An Image field gets 1.6 cm
                                        // and every other type gets 1 cm.
                                        height = 1;
                                        if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Image")
                                        {
                                            // Variables are created only for Master fields. Detail
                                            // fields are read from the data source instead.
                                            report.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name, typeof(System.Drawing.Image));
                                        }
                                        else
                                        {
                                            report.Dictionary.Variables.Add(SysDic.Forms[i].Views[j].Fields[k].Name, "");
                                        }
                                        Stimulsoft.Report.Components.StiText textComponent = new Stimulsoft.Report.Components.StiText();
                                        if (SysDic.Forms[i].Views[j].Fields[k].DataType == "String")
                                        {
                                            height = SysDic.Forms[i].Views[j].Fields[k].Size / 20;
                                        }
                                        if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Image")
                                        {
                                            height = 1.6;
                                        }
                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            textComponent.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                        }
                                        else
                                        {
                                            textComponent.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                        }
                                        textComponent.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                        textComponent.Name = "txtParam" + j + "_" + k;
                                        textComponent.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove |
                                                    Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                                    | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                                    | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                                        textComponent.Text = SysDic.Forms[i].Views[j].Fields[k].Name;
                                        textComponent.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                        textComponent.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                                        textComponent.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                        textComponent.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                        textComponent.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                        textComponent.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                        textComponent.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                                        textComponent.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                        textComponent.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        textComponent.Page = page;
                                        Stimulsoft.Report.Components.StiImage imageComponent = new Stimulsoft.Report.Components.StiImage();
                                        Stimulsoft.Report.Components.StiText valueComponent = new Stimulsoft.Report.Components.StiText();
                                        // For an Image field, a 4.5 by 1.6 cm image is placed at
                                        // the title cursor and bound to its variable through
                                        // {Name}.
                                        if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Image")
                                        {
                                            imageComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, y2, 4.5, 1.6);
                                            imageComponent.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{" + SysDic.Forms[i].Views[j].Fields[k].Name + "}");
                                            imageComponent.Name = "Img" + j + "_" + k;
                                            imageComponent.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                                        | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                                        | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                                            imageComponent.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                            imageComponent.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                                            imageComponent.Page = page;
                                            imageComponent.Parent = reportTitleBand1;
                                            reportTitleBand1.Components.Add(imageComponent);
                                        }
                                        else
                                        {
                                            valueComponent.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                            valueComponent.Name = "txtValue" + j + "_" + k;
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                valueComponent.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                            }
                                            else
                                            {
                                                valueComponent.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                            }
                                            valueComponent.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                                    | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                                    | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                                            valueComponent.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                            valueComponent.Text = "{" + SysDic.Forms[i].Views[j].Fields[k].Name + "}";
                                            valueComponent.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                                            valueComponent.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                            valueComponent.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                            valueComponent.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                            valueComponent.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                            valueComponent.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                            valueComponent.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                            valueComponent.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                            valueComponent.Page = page;
                                        }
                                        // Non-Ordinary fields go to the footer band and Ordinary
                                        // ones to the title band. The two bands keep separate
                                        // cursors and counts, so mixing field classes never shifts
                                        // the other band's grid.
                                        if (SysDic.Forms[i].Views[j].Fields[k].FieldClass != "Ordinary")
                                        {
                                            textComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(y, length2, 4.5, height);
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                y -= 4.5;
                                            }
                                            else
                                            {
                                                y += 4.5;
                                            }
                                            valueComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(y, length2, 4.5, height);
                                            textComponent.Parent = footerBand1;
                                            valueComponent.Parent = footerBand1;
                                            footerBand1.Components.Add(textComponent);
                                            footerBand1.Components.Add(valueComponent);
                                            // With three footer fields left to right, the first
                                            // row holds pairs at 0.5/5.0 and 9.8/14.3. y then
                                            // resets to 0.5, and the third pair starts the next
                                            // row at length2 = 0.2 + height + 0.2.
                                            u++;
                                            if ((u % 2) == 0)
                                            {
                                                length2 = length2 + height + 0.2;
                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                {
                                                    y = 14.2;
                                                }
                                                else
                                                {
                                                    y = 0.5;
                                                }
                                            }
                                            else
                                            {
                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                {
                                                    y -= 4.8;
                                                }
                                                else
                                                {
                                                    y += 4.8;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Title pairs start at y2 = 3.2. In left-to-right, the
                                            // cursor x walks 0.5, 5.0, 9.8 and 14.3 across one
                                            // row.
                                            textComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, y2, 4.5, height);
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                x -= 4.5;
                                            }
                                            else
                                            {
                                                x += 4.5;
                                            }
                                            valueComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, y2, 4.5, height);
                                            textComponent.Parent = reportTitleBand1;
                                            valueComponent.Parent = reportTitleBand1;
                                            // An Image field keeps only its image in the band, yet
                                            // still takes a slot and advances t.
                                            if (SysDic.Forms[i].Views[j].Fields[k].DataType != "Image")
                                            {
                                                reportTitleBand1.Components.Add(textComponent);
                                                reportTitleBand1.Components.Add(valueComponent);
                                            }
                                            t++;
                                            if ((t % 2) == 0)
                                            {
                                                // The row step uses the closing field's height. A
                                                // pair of String fields of Size 40 moves y2 by 2 +
                                                // 0.2 = 2.2.
                                                y2 = y2 + height + 0.2;
                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                {
                                                    x = 14.2;
                                                }
                                                else
                                                {
                                                    x = 0.5;
                                                }
                                            }
                                            else
                                            {
                                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                                {
                                                    x -= 4.8;
                                                }
                                                else
                                                {
                                                    x += 4.8;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // With one full row of two Ordinary fields of height 1, y2 ends at
                            // 4.4. The title band is then 5.2 cm high, the header starts at 5.6
                            // and the data band at 6.0.
                            reportTitleBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, y2 + 0.8);
                            footerBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, length2 + 0.8);
                            reportTitleBand1.Page = page;
                            reportTitleBand1.Parent = page;
                            txtTitle.Page = page;
                            txtTitle.Parent = reportTitleBand1;
                            Image1.Page = page;
                            Image1.Parent = reportTitleBand1;
                            txtCompany.Page = page;
                            txtCompany.Parent = reportTitleBand1;
                            Stimulsoft.Report.Components.StiDataBand dataBand1 = new Stimulsoft.Report.Components.StiDataBand();
                            dataBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, y2 + 1.6, 19, 0.6);
                            dataBand1.DataRelationName = "";
                            // The data source name equals the form name, and the column
                            // expressions prefix each field with it.
                            dataBand1.DataSourceName = SysDic.Forms[i].Name;
                            dataBand1.Name = "DataBand1";
                            // Refers to the Odd style that is added to report.Styles before
                            // saving.
                            dataBand1.OddStyle = "Odd";
                            dataBand1.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove |
                                        Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                            dataBand1.Sort = new String[0];
                            dataBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            dataBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            dataBand1.MasterComponent = null;
                            dataBand1.Page = page;
                            dataBand1.Parent = page;

                            dataBand1.Components.Clear();
                            Stimulsoft.Report.Components.StiHeaderBand headerBand1 = new Stimulsoft.Report.Components.StiHeaderBand();
                            headerBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, y2 + 1.2, 19, 0.8);
                            headerBand1.Name = "HeaderBand1";
                            headerBand1.PrintIfEmpty = true;
                            headerBand1.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize) | Stimulsoft.Report.Components.StiRestrictions.AllowSelect) | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                            headerBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            headerBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            Stimulsoft.Report.Components.StiText lblHeader = new Stimulsoft.Report.Components.StiText();
                            // A full-width gradient strip that shares the header band with the
                            // column header cells.
                            lblHeader.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 0.8);
                            lblHeader.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                            lblHeader.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                            lblHeader.Name = "lblHeader";
                            lblHeader.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                            lblHeader.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                            lblHeader.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                            lblHeader.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            lblHeader.Brush = new Stimulsoft.Base.Drawing.StiGradientBrush(System.Drawing.Color.BlanchedAlmond, System.Drawing.Color.Peru, -90);
                            lblHeader.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
                            lblHeader.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                            lblHeader.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
                            lblHeader.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            lblHeader.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            HorizontalLine1.Page = page;
                            HorizontalLine1.Parent = reportTitleBand1;
                            headerBand1.Page = page;
                            headerBand1.Parent = page;
                            lblHeader.Page = page;
                            lblHeader.Parent = headerBand1;
                            headerBand1.Components.Clear();
                            headerBand1.Components.Add(lblHeader);
                            // The column cursor starts at 0, or at 19 when mirrored, so that each
                            // mirrored column is placed by stepping left first.
                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                            {
                                x = 19;
                            }
                            else
                            {
                                x = 0;
                            }
                            // x2 counts the Detail columns across all Detail views of the form,
                            // and length sums their natural widths, before any column is placed.
                            double x2 = 0;
                            double width = 2;
                            length = 0;
                            for (j = 0; j < SysDic.Forms[i].Views.Count; j++)
                            {
                                if (SysDic.Forms[i].Views[j].Type == "Detail")
                                {
                                    for (k = 0; k < SysDic.Forms[i].Views[j].Fields.Count; k++)
                                    {
                                        if (SysDic.Forms[i].Views[j].Fields[k].Size != 0)
                                        {
                                            // Each column is Size/10 cm wide, so Size 30 gives 3
                                            // cm; Size 0 falls back to 2 cm.
                                            width = SysDic.Forms[i].Views[j].Fields[k].Size / 10;
                                        }
                                        else
                                        {
                                            width = 2;
                                        }
                                        length = length + width;
                                        x2++;
                                    }
                                }
                            }

                            // The header cell and the value cell of a column share x and width.
                            // They differ only in height, 0.8 cm against 0.6 cm.
                            for (j = 0; j < SysDic.Forms[i].Views.Count; j++)
                            {
                                if (SysDic.Forms[i].Views[j].Type == "Detail")
                                {
                                    for (k = 0; k < SysDic.Forms[i].Views[j].Fields.Count; k++)
                                    {
                                        width = 2;
                                        Stimulsoft.Report.Components.StiText hdrComponent = new Stimulsoft.Report.Components.StiText();
                                        Stimulsoft.Report.Components.StiText componentComponent = new Stimulsoft.Report.Components.StiText();
                                        if (SysDic.Forms[i].Views[j].Fields[k].Size != 0)
                                        {
                                            width = SysDic.Forms[i].Views[j].Fields[k].Size / 10;
                                        }
                                        hdrComponent.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                        hdrComponent.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                        hdrComponent.Name = "txtHdr" + j + "_" + k;
                                        hdrComponent.Text = SysDic.Forms[i].Views[j].Fields[k].Name;
                                        hdrComponent.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                                    | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                                    | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                                        hdrComponent.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                        hdrComponent.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                                        hdrComponent.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                        hdrComponent.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                        hdrComponent.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                        hdrComponent.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                        hdrComponent.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.SaddleBrown);
                                        hdrComponent.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                        hdrComponent.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        hdrComponent.Page = page;
                                        hdrComponent.Parent = headerBand1;
                                        headerBand1.Components.Add(hdrComponent);
                                        componentComponent = new Stimulsoft.Report.Components.StiText();
                                        componentComponent = new Stimulsoft.Report.Components.StiText();
                                        componentComponent.CanGrow = true;
                                        // Example: four columns with a natural width of 6 each sum
                                        // to 24, which is over 19. Each becomes 19/4 = 4.75 cm,
                                        // placed at x 0, 4.75, 9.5 and 14.25 in left-to-right.
                                        if (length > 19)
                                        {
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                x -= 19 / x2;
                                            }
                                            hdrComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, 0, 19 / x2, 0.8);
                                            componentComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, 0, (19 / x2), 0.6);
                                            if (SystemDictionary.Internationalization.RightToLeft != 1)
                                            {
                                                x += 19 / x2;
                                            }
                                        }
                                        else
                                        {
                                            // Mirrored with widths 4 and 3, x goes from 19 to 15
                                            // for the first column and from 15 to 12 for the
                                            // second, placing them at 15 and 12.
                                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                                            {
                                                x -= width;
                                            }
                                            hdrComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, 0, width, 0.8);
                                            componentComponent.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(x, 0, width, 0.6);
                                            if (SystemDictionary.Internationalization.RightToLeft != 1)
                                            {
                                                x += width;
                                            }
                                        }
                                        componentComponent.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                        componentComponent.GrowToHeight = true;
                                        componentComponent.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                        componentComponent.Name = "txtCol" + j + "_" + k;
                                        componentComponent.Restrictions = ((Stimulsoft.Report.Components.StiRestrictions)((((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize)
                                                    | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                                    | Stimulsoft.Report.Components.StiRestrictions.AllowChange) | Stimulsoft.Report.Components.StiRestrictions.AllowDelete));
                                        // Detail values read {FormName.FieldName} from the data
                                        // row, whereas Master values read report variables.
                                        componentComponent.Text = "{" + SysDic.Forms[i].Name + "." + SysDic.Forms[i].Views[j].Fields[k].Name + "}";
                                        componentComponent.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                        componentComponent.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                                        componentComponent.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                                        componentComponent.Font = new System.Drawing.Font("Tahoma", 10F);
                                        componentComponent.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                        componentComponent.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                        componentComponent.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                        componentComponent.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        componentComponent.Page = page;
                                        componentComponent.Parent = dataBand1;
                                        dataBand1.Components.Add(componentComponent);
                                    }
                                }
                            }                            
                            page.ExcelSheetValue = null;
                            // These margins define the 19 cm working width shared by all the
                            // bands.
                            page.Margins = new Stimulsoft.Report.Components.StiMargins(1, 1, 1, 1);
                            page.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();
                            Stimulsoft.Report.Print.StiPrinterSettings printerSettings1 = new Stimulsoft.Report.Print.StiPrinterSettings();
                            Stimulsoft.Report.StiStyle OddStyle1 = new Stimulsoft.Report.StiStyle();
                            OddStyle1.Name = "Odd";
                            OddStyle1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
                            OddStyle1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.PapayaWhip);
                            OddStyle1.Font = new System.Drawing.Font("Tahoma", 8F);
                            OddStyle1.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                            report.PrinterSettings = printerSettings1;
                            page.Page = page;
                            pageFooterBand1.Components.Clear();
                            pageFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                                        txtPage,
                                        txtPageCount});
                            page.Components.Clear();
                            // The five bands are handed to the page in a fixed order: page footer,
                            // title, header, data and footer.
                            page.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                                        pageFooterBand1,
                                        reportTitleBand1,
                                        headerBand1,
                                        dataBand1,
                                        footerBand1});
                            report.Pages.Clear();
                            report.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] { page });
                            report.Styles.Clear();
                            report.Styles.AddRange(new Stimulsoft.Report.StiStyle[] { OddStyle1 });
                            // Same save rule as in Run. The file goes to bin\Debug of the
                            // generated project for the two solution-generation executors and to
                            // SysDic.Path otherwise, named after the form's Name with the .mrt
                            // extension.
                            if (SysDic.Executor == "Vs2005SolutionGeneration" || SysDic.Executor == "Vs2003SolutionGeneration")
                            {
                                report.Save(SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug\\" + SysDic.Forms[i].Name + ".mrt");
                            }
                            else
                            {
                                report.Save(SysDic.Path + "\\" + SysDic.Forms[i].Name + ".mrt");
                            }
                        }
                    }
                }//end for-loop
                // Reached only when every form was processed without an exception. The caller then
                // receives the workspace's OutputCode.
                return EXEWorkingSpace.OutputCode;
			}
			catch(Exception e)
			{
				// On failure the returned list holds three entries: a fixed marker string, the
				// exception message and its stack trace. Callers can tell it apart from normal
				// output by its first entry.
				ArrayList temp = new ArrayList();
				temp.Add("#$* Exception Occured *$#");
				temp.Add(e.Message);
				temp.Add(e.StackTrace);
				return temp;
			}
		} //end RunExe()
	} // end class	
} // end namespace
