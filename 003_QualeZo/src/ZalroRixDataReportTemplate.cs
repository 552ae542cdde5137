/*
 * Builds one Stimulsoft report template (.mrt file) for each qualifying form in a system
 * dictionary and saves it to disk. Each constructor passes its arguments to
 * FactorySystemDictionary and keeps the resulting dictionary in SysDic, and Run and RunExe then
 * read only that dictionary. A form qualifies when it is not the attached-views form, its first
 * view is a data view and none of its views is a search view. For each such form the code builds a
 * title band holding a header image, the form's display name and a label/value pair for every
 * field, plus a footer holding page text, a footer image and the date. RunExe builds the same
 * layout as Run but returns any exception as a list instead of letting it escape.
 */
using System;
using System.IO;
using System.Collections;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SystemDictionary;
using SpritesLibrary.DrawingSurfaceControl;
using ProgressForms;
using CodeModifierLib;
using WorkFlowEngine;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Print;
using CaltaVio;


namespace QualeZo
{
    /// <summary>
    /// Has no state besides the fields set by a constructor, so Run or RunExe can be called more
    /// than once on one instance; each call walks every form again and saves its reports again
    /// under the same file names.
    /// </summary>
    public class ZalroRixDataReportTemplate
    {
        /// <summary>
        /// The dictionary every report is built from: its Forms, ReportSettings, Executor, Path and
        /// ProjectName are all read by Run and RunExe. It is assigned only in the constructors, so
        /// reports always reflect the dictionary as it stood when the object was created.
        /// </summary>
        CaltaVio.SystemDic SysDic;
        /// <summary>
        /// Copies of the first two constructor arguments; the dictionary itself is built from the
        /// parameters, not from these fields.
        /// </summary>
        SpriteTreeView treeView;
        ArrayList[] factorySettingsData;

        /// <summary>
        /// Shortest overload: the dictionary is built from the tree view and the factory settings
        /// alone.
        /// </summary>
        public ZalroRixDataReportTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {

            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            // Create Factory
            FactorySystemDictionary Factory = new FactorySystemDictionary();
            // All the work of building the dictionary happens inside this call, so its cost and
            // any exception it throws occur during construction, before either Run or RunExe can
            // run.
            SysDic = Factory.GetSysDic(treeView, factorySettingsData);


        }



        /// <summary>
        /// Adds template settings and a progress form, both handed to the factory unchanged and in
        /// this order.
        /// </summary>
        public ZalroRixDataReportTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData,
            ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            
            // Create Factory
            FactorySystemDictionary Factory = new FactorySystemDictionary();
            // Same factory call as in the two-argument constructor, with the two extra arguments
            // appended.
            SysDic = Factory.GetSysDic(treeView, factorySettingsData, templateSettingsData,
                progreesFrm);

    
       }

      /// <summary>
      /// Widest overload: all six arguments go to the factory in the order they were received.
      /// </summary>
      public ZalroRixDataReportTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)   
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            
            // Create Factory
            FactorySystemDictionary Factory = new FactorySystemDictionary();
            // The project and executor settings passed here reach the factory together with the
            // rest; this class reads back only the dictionary the factory returns.
            SysDic = Factory.GetSysDic(treeView, factorySettingsData, templateSettingsData,
                progreesFrm, ProjectInfo, executorSettingsData);

    
       }


        /// <summary>
        /// Builds and saves a report per qualifying form. Nothing in this method catches
        /// exceptions, so a failure on one form (for example an unparsable font size or a failed
        /// save) ends the walk: reports already saved stay on disk, later forms get none, and the
        /// exception reaches the caller.
        /// </summary>
        public void Run(string generation_path_to_go)  
        {
            generation_path_to_go = generation_path_to_go + "\\";
            int FormPosition;
            int DataViewPosition;
            int DataFieldPosition;
            string MRTHeader = "Test";
            int hasSearchView;
            // Forms are visited by index in dictionary order, and each qualifying form yields its
            // own report object, so nothing from one report carries over to the next.
            FormPosition = 0;
            while (FormPosition < SysDic.Forms.Count)
            {
                // Reset for every form so a search view found in an earlier form cannot disqualify
                // this one.
                hasSearchView = 0;
                // The Views.Count check comes first and guards the later read of Views[0]; a form
                // with no views is skipped without touching its view list.
                if (SysDic.Forms[FormPosition].Name != "ATTACHED_VIEWS_FORM" && SysDic.Forms[FormPosition].Views.Count > 0)
                {
                    hasSearchView = 0;
                    DataViewPosition = 0;
                    // Every view is scanned, not just the first: a single view of type "Search"
                    // anywhere in the form is enough to skip it.
                    while (DataViewPosition < SysDic.Forms[FormPosition].Views.Count)
                    {
                        if (SysDic.Forms[FormPosition].Views[DataViewPosition].Type == "Search")
                        {
                            hasSearchView = 1;
                        }
                        DataViewPosition++;
                    }
                    // Example: views typed [Data, Data] qualify; [Data, Search] fail the search
                    // check; [Search, Data] fail on the first view. The string comparisons are
                    // exact and case-sensitive, so "data" would not match.
                    if (SysDic.Forms[FormPosition].Views[0].Type == "Data" && hasSearchView != 1)
                    {
                        // The form's display name becomes the report's alias, its name and the
                        // text of the title component.
                        MRTHeader = SysDic.Forms[FormPosition].DisplayName;

                        // Create a new report instance
                        StiReport Report = new StiReport();
                        // The page read here is not the one saved. The variable is replaced by a
                        // fresh StiPage soon after, and the report's page list is cleared and
                        // given that fresh page only at the end, so nothing set on the report's
                        // first page survives.
                        StiPage MyPage = Report.Pages[0];

                        //Create a new page and add to the report Pages collection

                        Report.NeedsCompiling = false;
                        
                        // Assemblies the report's generated C# script may refer to; the script
                        // language is set to C# just below.
                        Report.ReferencedAssemblies = new string[] { "System.Dll", "System.Drawing.Dll", "System.Windows.Forms.Dll", "System.Data.Dll", "System.Xml.Dll", "Stimulsoft.Base.Dll", "Stimulsoft.Controls.Dll", "Stimulsoft.Report.Dll" };
                        Report.ReportAlias = MRTHeader;
                        Report.ReportName = MRTHeader;
                        // Sets the unit for the report as a whole, and the page is given a
                        // centimetre unit at the end; every ClientRectangle below reads (x, y,
                        // width, height) in centimetres.
                        Report.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;
                        Report.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
                        MyPage = new StiPage();
                        MyPage.Name = "Page1";
                        // 21 × 29.7 cm is the A4 portrait size. With the 1 cm margins set at the
                        // end, the usable area is 19 × 27.7 cm, and every band below is 19 cm wide
                        // to match.
                        MyPage.PageHeight = 29.7;
                        MyPage.PageWidth = 21;
                        MyPage.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 2, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                        MyPage.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent);

                        // The footer band ends at 26.9 + 0.8 = 27.7 cm, which is exactly the
                        // bottom of the usable page height.
                        StiPageFooterBand MyPageFooterBand = new StiPageFooterBand();
                        MyPageFooterBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 26.9, 19, 0.8);
                        MyPageFooterBand.Name = "PageFooterBand1";
                        // Every band, text and image component in this report gets this same set
                        // of Allow flags.
                        MyPageFooterBand.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                        MyPageFooterBand.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                        MyPageFooterBand.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent);


                        // These two image variables feed the header and footer images through the
                        // expressions "{MyHeader}" and "{MyFooter}" further down; renaming a
                        // variable here means changing its expression as well.
                        Report.Dictionary.Variables.Add("MyHeader", typeof(Image));
                        Report.Dictionary.Variables.Add("MyFooter", typeof(Image));


                        // Date text in the footer. Its rectangle is set twice; only the second
                        // setting, made after it is parented, takes effect.
                        Stimulsoft.Report.Components.StiText txtDate = new Stimulsoft.Report.Components.StiText();
                        txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 5.2, 0.8);
                        txtDate.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        txtDate.Name = "txtDate";
                        txtDate.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                        // "{Today}" is evaluated as an expression when the report runs, so the
                        // footer shows the run date rather than the date the template was
                        // generated.
                        txtDate.Text = "{Today}";
                        txtDate.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                        txtDate.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                        txtDate.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                        txtDate.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent);
                        txtDate.Font = new Font(new FontFamily("Tahoma"), 10, FontStyle.Bold);
                        txtDate.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        // ReportSettings[0] is unboxed with a cast, so it must hold a
                        // System.Drawing.Color; any other type throws InvalidCastException and
                        // stops report generation. The same colour is used for the title, date,
                        // page and field labels.
                        txtDate.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((Color)SysDic.ReportSettings[0]);
                        txtDate.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        txtDate.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        // Page-number text in the footer, like the date text given a first
                        // rectangle that is overwritten once it is parented.
                        Stimulsoft.Report.Components.StiText txtPage = new Stimulsoft.Report.Components.StiText();
                        txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(6.8, 0, 12.2, 0.8);
                        txtPage.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        txtPage.Name = "txtPage";
                        txtPage.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                        // "{PageNofM}" renders as the current page out of the total, evaluated
                        // when the report runs.
                        txtPage.Text = "{PageNofM}";
                        txtPage.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                        txtPage.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                        txtPage.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent);
                        txtPage.Font = new Font(new FontFamily("Tahoma"), 10, FontStyle.Bold);
                        txtPage.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        txtPage.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((Color)SysDic.ReportSettings[0]);
                        txtPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        txtPage.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        // Page and Parent are set on the footer band before its children point at
                        // it, and again on every component below; each component gets both its
                        // owning page and its containing band.
                        MyPageFooterBand.Page = MyPage;
                        MyPageFooterBand.Parent = MyPage;

                        txtDate.Page = MyPage;
                        txtDate.Parent = MyPageFooterBand;

                        txtPage.Page = MyPage;
                        txtPage.Parent = MyPageFooterBand;
                        // Both footer texts are left-aligned inside their own boxes; their
                        // horizontal placement comes from the rectangles that follow.
                        txtPage.HorAlignment = StiTextHorAlignment.Left; //Normal ...
                        txtDate.HorAlignment = StiTextHorAlignment.Left; //Normal
                        // Final footer tiling across the 19 cm band: page text 0–2.4, footer image
                        // 2.4–17.2 (2.4 + 14.8), date 17.2–19 (17.2 + 1.8). The three boxes meet
                        // edge to edge without overlap, so changing one width means shifting its
                        // neighbours.
                        txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(17.2, 0, 1.8, 0.8);
                        txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 2.4, 0.8);

                        // The title band holds the header image, the title and every field
                        // component. It starts 0.4 cm below the top margin. Its height of 2.8 is
                        // temporary and is replaced once all fields are placed.
                        Stimulsoft.Report.Components.StiReportTitleBand ReportTitleBand = new Stimulsoft.Report.Components.StiReportTitleBand();
                        ReportTitleBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, 2.8);
                        ReportTitleBand.Name = "ReportTitleBand1";
                        ReportTitleBand.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                        ReportTitleBand.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                        ReportTitleBand.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent);
                        // The band starts empty so its components end up in this order: title,
                        // header image, then each field's label and value.
                        ReportTitleBand.Components.Clear();
                        Stimulsoft.Report.Components.StiText txtTitle = new Stimulsoft.Report.Components.StiText();
                        // The title occupies y 2–2.8 inside the band, below the header image's
                        // 0–1.8, and x 5–13.
                        txtTitle.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(5, 2, 8, 0.8);
                        txtTitle.HorAlignment = StiTextHorAlignment.Center;
                        txtTitle.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                        txtTitle.Name = "txtTitle";
                        txtTitle.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                        txtTitle.Text = MRTHeader;
                        txtTitle.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                        txtTitle.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                        txtTitle.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                        txtTitle.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                        txtTitle.Font = new Font(new FontFamily("Times New Roman"), 18, FontStyle.Bold, GraphicsUnit.Point, 0);
                        txtTitle.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        txtTitle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((Color)SysDic.ReportSettings[0]);
                        txtTitle.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                        txtTitle.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        ReportTitleBand.Components.Add(txtTitle);
                        // Header image spanning the full band width; Stretch scales whatever image
                        // the MyHeader variable supplies into the 19 × 1.8 box.
                        Stimulsoft.Report.Components.StiImage Image1 = new Stimulsoft.Report.Components.StiImage();
                        Image1.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Center;
                        Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 1.8);
                        Image1.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{MyHeader}");

                        Image1.Name = "Image1";
                        Image1.Stretch = true;
                        Image1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                        Image1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                        Image1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent);
                        ReportTitleBand.Components.Add(Image1);
                        // Footer image, filled from MyFooter. Unlike the header image it is never
                        // added to the title band; it joins the footer band's components at the
                        // end.
                        Stimulsoft.Report.Components.StiImage Image2 = new Stimulsoft.Report.Components.StiImage();
                        Image2.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Center;
                        Image2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(2.4, 0, 14.8, 0.8);
                        Image2.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{MyFooter}");

                        Image2.Name = "Image2";
                        Image2.Stretch = true;
                        Image2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                        Image2.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                        Image2.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent);

                        // Layout cursor for the field grid. FieldsPosition is the x of the next
                        // component, FieldsHeight is the y of the current row, FieldRowHeight is
                        // the height of the current field and is kept from one field to the next,
                        // and RowHeight is the tallest field in the current row. The first row
                        // starts at 3.2, 0.4 below the title's bottom edge at 2.8.
                        double FieldsPosition = .5;
                        double FieldsHeight = 3.2;

                        double FieldRowHeight = 1;
                        double RowHeight = 0;

                        // In right-to-left mode the grid is filled from the right: the first label
                        // spans 14.2–18.7 and the cursor moves left from there.
                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                        {
                            FieldsPosition = 14.2;
                        }

                        // Views are laid out one after another in the same band, each starting on
                        // a new row after the previous view's fields.
                        DataViewPosition = 0;
                        while (DataViewPosition < SysDic.Forms[FormPosition].Views.Count)
                        {
                            DataFieldPosition = 0;
                            // DataFieldPosition restarts at 0 for every view, so component names
                            // and the two-per-row pairing are both counted within a view.
                            while (DataFieldPosition < SysDic.Forms[FormPosition].Views[DataViewPosition].Fields.Count)
                            {
                                // Every field becomes a report variable named after the field: an
                                // image-typed variable for "Image" fields, otherwise a variable
                                // with an empty string value. The value text and image expressions
                                // below refer to these names, so the two must stay in step.
                                if (SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].DataType == "Image")
                                {
                                    Report.Dictionary.Variables.Add(SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].Name, typeof(Image));
                                }
                                else
                                {
                                    Report.Dictionary.Variables.Add(SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].Name, "");
                                }
                               
                                
                                Stimulsoft.Report.Components.StiText txtParam = new Stimulsoft.Report.Components.StiText();
                                // Only String and Image fields set a height. Example: a String
                                // field of Size 40 gets 40 / 20 = 2 cm. A field of any other type
                                // keeps the height of the field before it, or 1 if it is the first
                                // field of the report.
                                if (SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].DataType == "String")
                                {
                                    FieldRowHeight = SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].Size / 20;
                                }
                                // Image fields are a fixed 1.6 cm, matching the height of the
                                // image component placed beside the label.
                                if (SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].DataType == "Image")
                                {
                                    FieldRowHeight = 1.6;
                                }
                                // Each label is 4.5 cm wide and as tall as its field, at the
                                // cursor's current position.
                                txtParam.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(FieldsPosition, FieldsHeight, 4.5, FieldRowHeight);
                                // Labels are aligned toward their value: right-aligned in
                                // left-to-right mode where the value sits to the right,
                                // left-aligned in right-to-left mode where the value sits to the
                                // left.
                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                {
                                    txtParam.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                }
                                else
                                {
                                    txtParam.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                }
                                txtParam.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                // Component names are built from the view index and the field's
                                // index within its view, so they stay unique within the report.
                                txtParam.Name = "txtParam" + DataViewPosition.ToString() + "_" + DataFieldPosition.ToString();
                                txtParam.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                                // The label shows the field's display name, while the value
                                // component refers to the field's Name; the two can differ.
                                txtParam.Text = SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].DisplayName;
                                txtParam.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                txtParam.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                                txtParam.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                                txtParam.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                // ReportSettings[1] is turned into a string and parsed with
                                // float.Parse under the current culture, so it must be a number in
                                // that culture's format (for example "9" gives 9-point bold
                                // Tahoma); anything else throws FormatException.
                                txtParam.Font = new Font(new FontFamily("Tahoma"), float.Parse(SysDic.ReportSettings[1].ToString()), FontStyle.Bold, GraphicsUnit.Point, 0);
                                txtParam.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                txtParam.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((Color)SysDic.ReportSettings[0]);
                                txtParam.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                txtParam.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                txtParam.Page = MyPage;
                                txtParam.Parent = ReportTitleBand;
                                ReportTitleBand.Components.Add(txtParam);
                                // Moving the cursor by the label width places the value flush
                                // against the label. Left-to-right: label at 0.5, value at 5.0.
                                // Right-to-left: label at 14.2, value at 9.7.
                                if (SystemDictionary.Internationalization.RightToLeft == 1)
                                {
                                    FieldsPosition = FieldsPosition - (4.5);
                                }
                                else
                                {
                                    FieldsPosition = FieldsPosition + (4.5);
                                }



                                // Add Image Component if it is used ...
                                if (SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].DataType == "Image")
                                {
                                    // Image values get a 4.5 × 1.6 box at the row's y, filled from
                                    // the field's own image variable.
                                    Stimulsoft.Report.Components.StiImage ImageField = new Stimulsoft.Report.Components.StiImage();
                                    ImageField.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(FieldsPosition, FieldsHeight, 4.5, 1.6);
                                    ImageField.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{" + SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].Name + "}");

                                    // The "Img" prefix keeps image component names apart from the
                                    // "txtValue" names used for text values at the same view and
                                    // field indices.
                                    ImageField.Name = "Img" + DataViewPosition.ToString() + "_" + DataFieldPosition.ToString();
                                    ImageField.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                                    ImageField.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                                    ImageField.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent);
                                    ImageField.Page = MyPage;
                                    ImageField.Parent = ReportTitleBand;
                                    ReportTitleBand.Components.Add(ImageField);
                                }
                                else
                                {
                                    // Text value for every non-image field. It shares the label's
                                    // row and height and is aligned away from the label
                                    // (left-to-right mode left-aligns it, right-to-left mode
                                    // right-aligns it).
                                    Stimulsoft.Report.Components.StiText txtValue = new Stimulsoft.Report.Components.StiText();
                                    txtValue.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(FieldsPosition, FieldsHeight, 4.5, FieldRowHeight);
                                    txtValue.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                    txtValue.Name = "txtValue" + DataViewPosition.ToString() + "_" + DataFieldPosition.ToString();
                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                    {
                                        txtValue.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                    }
                                    else
                                    {
                                        txtValue.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                    }
                                    txtValue.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                                    txtValue.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                    // Wrapping the field name in braces makes the text an
                                    // expression that reads the report variable registered above,
                                    // so the value is filled in when the report runs.
                                    txtValue.Text = "{" + SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].Name + "}";
                                    txtValue.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                                    txtValue.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                                    txtValue.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                    // Values use regular Tahoma sized by ReportSettings[3] and
                                    // coloured by ReportSettings[2], so labels and values can be
                                    // styled separately. The same parsing and cast rules as for
                                    // the label settings apply.
                                    txtValue.Font = new Font(new FontFamily("Tahoma"), float.Parse(SysDic.ReportSettings[3].ToString()), FontStyle.Regular, GraphicsUnit.Point, 0);
                                    txtValue.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                    txtValue.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((Color)SysDic.ReportSettings[2]);
                                    txtValue.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                    txtValue.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    txtValue.Page = MyPage;
                                    txtValue.Parent = ReportTitleBand;
                                    ReportTitleBand.Components.Add(txtValue);
                                }
                                // Fields are laid out two per row, counted within each view,
                                // because DataFieldPosition restarts at 0 for every view. After
                                // the second field of a pair (index 1, 3, 5, ...), the row moves
                                // down by the taller FieldRowHeight of the pair plus a 0.2 cm
                                // gap, and x returns to the row start.
                                RowHeight = Math.Max(RowHeight, FieldRowHeight);
                                // The second part of the test keeps the last field of a view from
                                // starting a row here, so the end-of-view step handles it instead.
                                // Left-to-right trace for one row: field 0 label at 0.5, value at
                                // 5.0, cursor to 9.8; field 1 label at 9.8, value at 14.3 (ending
                                // at 18.8, inside 19), then a new row at x 0.5.
                                if ((DataFieldPosition + 1) % 2 == 0 && DataFieldPosition != SysDic.Forms[FormPosition].Views[DataViewPosition].Fields.Count - 1)
                                {
                                    // RowHeight is reset to 0 after each row so a tall field in
                                    // one row does not stretch the spacing of the next.
                                    FieldsHeight = FieldsHeight + RowHeight + (.2);
                                    RowHeight = 0;
                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                    {
                                        FieldsPosition = 14.2;
                                    }
                                    else
                                    {
                                        FieldsPosition = .5;
                                    }
                                }
                                else
                                {
                                    // First field of a pair, or the last field of a view: 4.8 is
                                    // the 4.5 cm value width plus a 0.3 cm gap before the next
                                    // label. Right-to-left: value at 9.7, next label at 4.9 and
                                    // its value at 0.4.
                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                    {
                                        FieldsPosition = FieldsPosition - (4.8);
                                    }
                                    else
                                    {
                                        FieldsPosition = FieldsPosition + (4.8);
                                    }
                                }
                                DataFieldPosition++;
                            }
                            // Closes the view's last, possibly half-filled row so the next view
                            // starts on a fresh row. An empty view moves nothing. The last view is
                            // also left alone, so its final row is measured by the band-height
                            // step below. Example: 3 fields in a view give rows for fields 0–1 and
                            // field 2, and the next view starts on a third row.
                            if (SysDic.Forms[FormPosition].Views[DataViewPosition].Fields.Count > 0 && DataViewPosition != SysDic.Forms[FormPosition].Views.Count - 1)
                            {
                                FieldsHeight = FieldsHeight + RowHeight + (.2);
                                RowHeight = 0;
                                FieldsPosition = (SystemDictionary.Internationalization.RightToLeft == 1) ? 14.2 : .5;
                            }
                            DataViewPosition++;
                        }

                        // The title band is sized from the final row top plus that row's height
                        // (at least 0.8). FieldsHeight has not yet been advanced past the last
                        // row, so RowHeight is the room left for it. Example: four String fields
                        // of height 1 give rows at 3.2 and 4.4, so the band height is 5.4.
                        ReportTitleBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, FieldsHeight + Math.Max(RowHeight, 0.8));
                        // Band height examples: a single view with one Image field keeps
                        // FieldsHeight at 3.2 and RowHeight at 1.6, so the band is 4.8 tall. A
                        // form whose views all have no fields gives 3.2 + 0.8 = 4.0. If the last
                        // view is empty after a non-empty one, RowHeight is 0, so the 0.8 minimum
                        // adds the space after the last row.
                        ReportTitleBand.Page = MyPage;
                        ReportTitleBand.Parent = MyPage;
                        txtTitle.Page = MyPage;
                        txtTitle.Parent = ReportTitleBand;
                        Image1.Page = MyPage;
                        Image1.Parent = ReportTitleBand;
                        Image2.Page = MyPage;
                        // The footer image is parented to the footer band, not the title band
                        // where the other images live.
                        Image2.Parent = MyPageFooterBand;
                        // The 1 cm margins on every side are what leave the 19 × 27.7 cm area the
                        // band widths and the footer position are computed for.
                        MyPage.ExcelSheetValue = null;
                        MyPage.Margins = new Stimulsoft.Report.Components.StiMargins(1, 1, 1, 1);
                        MyPage.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();
                        // The report gets a newly constructed printer-settings object with its
                        // defaults.
                        Stimulsoft.Report.Print.StiPrinterSettings ppp = new StiPrinterSettings();
                        Report.PrinterSettings = ppp;
                        MyPage.Page = MyPage;
                        // Clearing before AddRange leaves the footer holding exactly three
                        // components in this order: date, footer image, page text.
                        MyPageFooterBand.Components.Clear();

                        MyPageFooterBand.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                                            txtDate,
                                            Image2,
                                            txtPage});

                        // The page ends up holding exactly two bands, the footer and the title
                        // band; the field components live inside the title band, not directly on
                        // the page.
                        MyPage.Components.Clear();
                        MyPage.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                            MyPageFooterBand,
                            ReportTitleBand});



                        // The page list is emptied and given only the page built here, which is
                        // why settings on the page first read from the report do not carry into
                        // the saved file.
                        Report.Pages.Clear();
                        Report.Pages.AddRange(new StiPage[] { MyPage });

                        // Save Reports in Both Case (PC , VS.NET)

                        if (SysDic.Executor == "Vs2005SolutionGeneration" || SysDic.Executor == "Vs2003SolutionGeneration")
                        {

                            // For the two solution-generation executors the file goes into the
                            // generated project's bin\Debug folder. CreateDirectory builds any
                            // missing folders and does nothing if they already exist. Example:
                            // ProjectName "Demo" and form "Orders" give
                            // Path\Demo\Demo\bin\Debug\Orders.mrt.
                            Directory.CreateDirectory(SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug");
                            // The file name is the form's Name, not its display name, so two forms
                            // with the same Name write to the same file and the later one is saved
                            // last.
                            Report.Save(SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug\\" + SysDic.Forms[FormPosition].Name + ".mrt");
                        }
                        else //For Pc
                        {
                            // Any other executor value, including null or a differently cased
                            // name, lands here. The file goes directly under Path, and this branch
                            // creates no directory.
                            Report.Save(SysDic.Path + "\\" + SysDic.Forms[FormPosition].Name + ".mrt");

                        }
                    }

                }
                // Advances on every form, whether or not it qualified, so the loop always ends
                // after Forms.Count passes.
                FormPosition++;
            }
        }






        /// <summary>
        /// Builds the same reports as Run with the same layout rules. It differs only in error
        /// handling: a caught exception returns a list whose first item is a fixed marker string,
        /// followed by the exception's message and stack trace. Callers can tell failure from
        /// success by checking that first item.
        /// </summary>
        public ArrayList RunExe()
        {
            // Created before the try block, so its OutputCode is what a run without any exception
            // returns.
            EXEWorkSpace ExeWorkSpace = new EXEWorkSpace();

            // One try block covers the whole form loop. A failure on one form stops the rest,
            // while files already saved for earlier forms stay on disk.
            try
            {



                int FormPosition;
                int DataViewPosition;
                int DataFieldPosition;
                string MRTHeader = "Test";
                int hasSearchView;
                FormPosition = 0;
                // Same walk as Run: every form by index, with one independent report per
                // qualifying form.
                while (FormPosition < SysDic.Forms.Count)
                {
                    hasSearchView = 0;
                    // Same filter as Run; the Views.Count guard protects the Views[0] read below.
                    if (SysDic.Forms[FormPosition].Name != "ATTACHED_VIEWS_FORM" && SysDic.Forms[FormPosition].Views.Count > 0)
                    {
                        hasSearchView = 0;
                        DataViewPosition = 0;
                        while (DataViewPosition < SysDic.Forms[FormPosition].Views.Count)
                        {
                            if (SysDic.Forms[FormPosition].Views[DataViewPosition].Type == "Search")
                            {
                                hasSearchView = 1;
                            }
                            DataViewPosition++;
                        }
                        // Qualifies only if the first view is a "Data" view and no view anywhere
                        // in the form is a "Search" view, compared exactly and case-sensitively.
                        if (SysDic.Forms[FormPosition].Views[0].Type == "Data" && hasSearchView != 1)
                        {
                            MRTHeader = SysDic.Forms[FormPosition].DisplayName;

                            // Create a new report instance
                            StiReport Report = new StiReport();
                            // As in Run, this first page is replaced by a fresh page and never
                            // reaches the saved file.
                            StiPage MyPage = Report.Pages[0];

                            //Create a new page and add to the report Pages collection

                            Report.NeedsCompiling = false;
                            // Same referenced assemblies and C# script language as Run.
                            Report.ReferencedAssemblies = new string[] { "System.Dll", "System.Drawing.Dll", "System.Windows.Forms.Dll", "System.Data.Dll", "System.Xml.Dll", "Stimulsoft.Base.Dll", "Stimulsoft.Controls.Dll", "Stimulsoft.Report.Dll" };
                            Report.ReportAlias = MRTHeader;
                            Report.ReportName = MRTHeader;
                            Report.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;
                            Report.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
                            // A4 portrait in centimetres; with the 1 cm margins set later, the
                            // usable area is 19 × 27.7.
                            MyPage = new StiPage();
                            MyPage.Name = "Page1";
                            MyPage.PageHeight = 29.7;
                            MyPage.PageWidth = 21;
                            MyPage.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 2, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                            MyPage.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent);

                            // Footer band from 26.9 to 27.7 cm, ending at the bottom of the usable
                            // page area.
                            StiPageFooterBand MyPageFooterBand = new StiPageFooterBand();
                            MyPageFooterBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 26.9, 19, 0.8);
                            MyPageFooterBand.Name = "PageFooterBand1";
                            MyPageFooterBand.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                            MyPageFooterBand.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                            MyPageFooterBand.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent);

                            // Image variables bound later by the header and footer image
                            // expressions; the names must match those expressions.
                            Report.Dictionary.Variables.Add("MyHeader", typeof(Image));
                            Report.Dictionary.Variables.Add("MyFooter", typeof(Image));


                            // Date text; its first rectangle is replaced once the component is
                            // parented.
                            Stimulsoft.Report.Components.StiText txtDate = new Stimulsoft.Report.Components.StiText();
                            txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 5.2, 0.8);
                            txtDate.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                            txtDate.Name = "txtDate";
                            txtDate.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                            txtDate.Text = "{Today}";
                            txtDate.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                            txtDate.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                            txtDate.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                            txtDate.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent);
                            txtDate.Font = new Font(new FontFamily("Tahoma"), 10, FontStyle.Bold);
                            txtDate.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                            // ReportSettings[0] must hold a Color for this cast to succeed;
                            // otherwise InvalidCastException is caught below and returned as the
                            // error list.
                            txtDate.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((Color)SysDic.ReportSettings[0]);
                            txtDate.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            txtDate.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            // Page-number text, also repositioned after parenting.
                            Stimulsoft.Report.Components.StiText txtPage = new Stimulsoft.Report.Components.StiText();
                            txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(6.8, 0, 12.2, 0.8);
                            txtPage.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                            txtPage.Name = "txtPage";
                            txtPage.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                            txtPage.Text = "{PageNofM}";
                            txtPage.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                            txtPage.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                            txtPage.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent);
                            txtPage.Font = new Font(new FontFamily("Tahoma"), 10, FontStyle.Bold);
                            txtPage.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                            txtPage.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((Color)SysDic.ReportSettings[0]);
                            txtPage.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            txtPage.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            // The footer band and both footer texts get their page and containing
                            // band before the texts are placed.
                            MyPageFooterBand.Page = MyPage;
                            MyPageFooterBand.Parent = MyPage;

                            txtDate.Page = MyPage;
                            txtDate.Parent = MyPageFooterBand;

                            txtPage.Page = MyPage;
                            txtPage.Parent = MyPageFooterBand;
                            txtPage.HorAlignment = StiTextHorAlignment.Left; //Normal ...
                            txtDate.HorAlignment = StiTextHorAlignment.Left; //Normal
                            // Same tiling as Run: page text 0–2.4, footer image 2.4–17.2, date
                            // 17.2–19.
                            txtDate.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(17.2, 0, 1.8, 0.8);
                            txtPage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 2.4, 0.8);

                            Stimulsoft.Report.Components.StiReportTitleBand ReportTitleBand = new Stimulsoft.Report.Components.StiReportTitleBand();
                            // Title band starting at y 0.4; the height of 2.8 is replaced after
                            // the field grid is laid out.
                            ReportTitleBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, 2.8);
                            ReportTitleBand.Name = "ReportTitleBand1";
                            ReportTitleBand.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                            ReportTitleBand.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                            ReportTitleBand.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent);
                            // The band starts empty, so it holds the title, the header image, then
                            // the field components in order.
                            ReportTitleBand.Components.Clear();
                            Stimulsoft.Report.Components.StiText txtTitle = new Stimulsoft.Report.Components.StiText();
                            // Title at y 2–2.8, just below the 1.8 cm header image and 0.4 above
                            // the first field row at 3.2.
                            txtTitle.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(5, 2, 8, 0.8);
                            txtTitle.HorAlignment = StiTextHorAlignment.Center;
                            txtTitle.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                            txtTitle.Name = "txtTitle";
                            txtTitle.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                            txtTitle.Text = MRTHeader;
                            txtTitle.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                            txtTitle.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                            txtTitle.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                            txtTitle.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                            txtTitle.Font = new Font(new FontFamily("Times New Roman"), 18, FontStyle.Bold, GraphicsUnit.Point, 0);
                            txtTitle.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                            txtTitle.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((Color)SysDic.ReportSettings[0]);
                            txtTitle.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                            txtTitle.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            ReportTitleBand.Components.Add(txtTitle);
                            // Header image stretched across the full 19 cm band width from the
                            // MyHeader variable.
                            Stimulsoft.Report.Components.StiImage Image1 = new Stimulsoft.Report.Components.StiImage();

                            Image1.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Center;
                            Image1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, 19, 1.8);
                            Image1.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{MyHeader}");

                            Image1.Name = "Image1";
                            Image1.Stretch = true;
                            Image1.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                            Image1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                            Image1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent);
                            ReportTitleBand.Components.Add(Image1);


                            // Footer image from MyFooter, added only to the footer band at the
                            // end.
                            Stimulsoft.Report.Components.StiImage Image2 = new Stimulsoft.Report.Components.StiImage();

                            Image2.HorAlignment = Stimulsoft.Base.Drawing.StiHorAlignment.Center;
                            // Spans 2.4–17.2, filling the gap between the page text and the date.
                            Image2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(2.4, 0, 14.8, 0.8);
                            Image2.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{MyFooter}");

                            Image2.Name = "Image2";
                            Image2.Stretch = true;
                            Image2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                            Image2.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                            Image2.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent);

                          



                            // Same cursor as Run: x of the next component, y of the current row,
                            // current field height carried between fields, and tallest height in
                            // the row.
                            double FieldsPosition = .5;
                            double FieldsHeight = 3.2;
                            double FieldRowHeight = 1;
                            double RowHeight = 0;
                            // Right-to-left layouts start at 14.2 and move left, so the first
                            // label spans 14.2–18.7.
                            if (SystemDictionary.Internationalization.RightToLeft == 1)
                            {
                                FieldsPosition = 14.2;
                            }
                            // Views follow one another in the same band, each starting on a new
                            // row.
                            DataViewPosition = 0;
                            while (DataViewPosition < SysDic.Forms[FormPosition].Views.Count)
                            {
                                DataFieldPosition = 0;
                                // Field indices restart per view, which drives both the component
                                // names and the two-per-row pairing.
                                while (DataFieldPosition < SysDic.Forms[FormPosition].Views[DataViewPosition].Fields.Count)
                                {
                                    // One report variable per field name, image-typed for Image
                                    // fields and an empty string otherwise; the value components
                                    // read these by name.
                                    if (SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].DataType == "Image")
                                    {
                                        Report.Dictionary.Variables.Add(SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].Name, typeof(Image));
                                    }
                                    else
                                    {
                                        Report.Dictionary.Variables.Add(SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].Name, "");
                                    }
                                   
                                    
                                    Stimulsoft.Report.Components.StiText txtParam = new Stimulsoft.Report.Components.StiText();
                                    // String fields take Size / 20 cm (Size 30 gives 1.5), Image
                                    // fields 1.6. Any other type keeps the previous field's
                                    // height, starting from 1.
                                    if (SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].DataType == "String")
                                    {
                                        FieldRowHeight = SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].Size / 20;
                                    }
                                    if (SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].DataType == "Image")
                                    {
                                        FieldRowHeight = 1.6;
                                    }
                                    // Label box of 4.5 cm at the cursor, as tall as the field.
                                    txtParam.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(FieldsPosition, FieldsHeight, 4.5, FieldRowHeight);
                                    // Labels face their value: right-aligned in left-to-right
                                    // mode, left-aligned in right-to-left mode.
                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                    {
                                        txtParam.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                    }
                                    else
                                    {
                                        txtParam.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                    }
                                    txtParam.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                    // Names combine the view and field indices, for example
                                    // "txtParam1_0" for the first field of the second view.
                                    txtParam.Name = "txtParam" + DataViewPosition.ToString() + "_" + DataFieldPosition.ToString();
                                    txtParam.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                                    txtParam.Text = SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].DisplayName;
                                    txtParam.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                    txtParam.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                                    txtParam.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                                    txtParam.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                    // Label font size is ReportSettings[1] parsed under the
                                    // current culture; a value that does not parse throws
                                    // FormatException, which the catch turns into the error list.
                                    txtParam.Font = new Font(new FontFamily("Tahoma"), float.Parse(SysDic.ReportSettings[1].ToString()), FontStyle.Bold, GraphicsUnit.Point, 0);
                                    txtParam.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                    txtParam.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((Color)SysDic.ReportSettings[0]);
                                    txtParam.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                    txtParam.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    txtParam.Page = MyPage;
                                    txtParam.Parent = ReportTitleBand;
                                    ReportTitleBand.Components.Add(txtParam);
                                    // The cursor moves past the label so the value sits against
                                    // it: 0.5 to 5.0 left-to-right, 14.2 to 9.7 right-to-left.
                                    if (SystemDictionary.Internationalization.RightToLeft == 1)
                                    {
                                        FieldsPosition = FieldsPosition - (4.5);
                                    }
                                    else
                                    {
                                        FieldsPosition = FieldsPosition + (4.5);
                                    }


                                    // Add Image Component if it is used ...
                                    if (SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].DataType == "Image")
                                    {
                                        // Image fields get an image component of fixed height 1.6
                                        // at the value position, bound to the field's variable.
                                        Stimulsoft.Report.Components.StiImage ImageField = new Stimulsoft.Report.Components.StiImage();
                                        // The width of 4.5 matches the text value width, so image
                                        // and text values line up in the same columns.
                                        ImageField.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(FieldsPosition, FieldsHeight, 4.5, 1.6);
                                        ImageField.ImageData = new Stimulsoft.Report.Components.StiImageDataExpression("{" + SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].Name + "}");

                                        ImageField.Name = "Img" + DataViewPosition.ToString() + "_" + DataFieldPosition.ToString();
                                        ImageField.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                                        ImageField.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                                        ImageField.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Transparent);
                                        ImageField.Page = MyPage;
                                        ImageField.Parent = ReportTitleBand;
                                        ReportTitleBand.Components.Add(ImageField);
                                    }
                                    else
                                    {
                                        // Non-image fields get a text value component at the value
                                        // position, sized like its label.
                                        Stimulsoft.Report.Components.StiText txtValue = new Stimulsoft.Report.Components.StiText();
                                        txtValue.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(FieldsPosition, FieldsHeight, 4.5, FieldRowHeight);
                                        txtValue.LinesOfUnderline = Stimulsoft.Base.Drawing.StiPenStyle.None;
                                        txtValue.Name = "txtValue" + DataViewPosition.ToString() + "_" + DataFieldPosition.ToString();
                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            txtValue.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
                                        }
                                        else
                                        {
                                            txtValue.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Left;
                                        }
                                        txtValue.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowResize | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange | Stimulsoft.Report.Components.StiRestrictions.AllowDelete;
                                        txtValue.Type = Stimulsoft.Report.Components.StiSystemTextType.Expression;
                                        // The braces make the text an expression reading the
                                        // field's report variable when the report runs.
                                        txtValue.Text = "{" + SysDic.Forms[FormPosition].Views[DataViewPosition].Fields[DataFieldPosition].Name + "}";
                                        txtValue.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Top;
                                        txtValue.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
                                        txtValue.Brush = new Stimulsoft.Base.Drawing.StiEmptyBrush();
                                        // Values use ReportSettings[3] as font size and
                                        // ReportSettings[2] as colour, under the same parse and
                                        // cast rules as the labels.
                                        txtValue.Font = new Font(new FontFamily("Tahoma"), float.Parse(SysDic.ReportSettings[3].ToString()), FontStyle.Regular, GraphicsUnit.Point, 0);
                                        txtValue.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                        txtValue.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush((Color)SysDic.ReportSettings[2]);
                                        txtValue.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiGeneralFormatService();
                                        txtValue.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, true, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        txtValue.Page = MyPage;
                                        txtValue.Parent = ReportTitleBand;
                                        ReportTitleBand.Components.Add(txtValue);
                                    }

                                    // Two fields per row, counted per view. The taller field
                                    // of the pair sets the row step, and the next view starts a
                                    // new row.
                                    RowHeight = Math.Max(RowHeight, FieldRowHeight);
                                    // The last field of a view never starts a new row here; the
                                    // end-of-view step or the final band sizing handles it.
                                    // Otherwise, after field 1, 3, 5 and so on, y moves down by
                                    // the row's tallest field plus 0.2 and x returns to the row
                                    // start.
                                    if ((DataFieldPosition + 1) % 2 == 0 && DataFieldPosition != SysDic.Forms[FormPosition].Views[DataViewPosition].Fields.Count - 1)
                                    {
                                        FieldsHeight = FieldsHeight + RowHeight + (.2);
                                        RowHeight = 0;
                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            FieldsPosition = 14.2;
                                        }
                                        else
                                        {
                                            FieldsPosition = .5;
                                        }
                                    }
                                    else
                                    {
                                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                                        {
                                            FieldsPosition = FieldsPosition - (4.8);
                                        }
                                        else
                                        {
                                            FieldsPosition = FieldsPosition + (4.8);
                                        }
                                    }
                                    DataFieldPosition++;
                                }
                                // Starts a new row for the next view unless this view is empty or
                                // is the last one. In the last view, RowHeight is kept for the
                                // band-height step.
                                if (SysDic.Forms[FormPosition].Views[DataViewPosition].Fields.Count > 0 && DataViewPosition != SysDic.Forms[FormPosition].Views.Count - 1)
                                {
                                    FieldsHeight = FieldsHeight + RowHeight + (.2);
                                    RowHeight = 0;
                                    FieldsPosition = (SystemDictionary.Internationalization.RightToLeft == 1) ? 14.2 : .5;
                                }
                                DataViewPosition++;
                            }
                            // The final band height is the last row top plus that row's height,
                            // at least 0.8. For example, rows of height 1 at 3.2 and 4.4 give 5.4.
                            ReportTitleBand.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0.4, 19, FieldsHeight + Math.Max(RowHeight, 0.8));
                            // The band height was just set from the final row. Example: one view
                            // with two String fields of Size 40 gives a single row at 3.2 with
                            // RowHeight 2, so the band is 5.2 tall.
                            ReportTitleBand.Page = MyPage;
                            ReportTitleBand.Parent = MyPage;
                            txtTitle.Page = MyPage;
                            txtTitle.Parent = ReportTitleBand;
                            Image1.Page = MyPage;
                            Image1.Parent = ReportTitleBand;
                            Image2.Page = MyPage;
                            // The footer image goes under the footer band, matching the component
                            // list built for that band below.
                            Image2.Parent = MyPageFooterBand;
                            // The 1 cm margins produce the 19 × 27.7 cm usable area that the
                            // layout numbers assume.
                            MyPage.ExcelSheetValue = null;
                            // The page's unit matches the report's centimetre unit, so every
                            // rectangle on this page reads in centimetres.
                            MyPage.Margins = new Stimulsoft.Report.Components.StiMargins(1, 1, 1, 1);
                            MyPage.ReportUnit = new Stimulsoft.Report.Units.StiCentimetersUnit();
                            Stimulsoft.Report.Print.StiPrinterSettings ppp = new StiPrinterSettings();
                            Report.PrinterSettings = ppp;
                            MyPage.Page = MyPage;

                            // The footer ends up holding exactly the date, the footer image and
                            // the page text.
                            MyPageFooterBand.Components.Clear();

                            // The footer's components are listed in the same order as in Run:
                            // date, footer image, page text.
                            MyPageFooterBand.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                                                txtDate,
                                                Image2,
                                                txtPage});

                            // The page holds just the footer band and the title band.
                            MyPage.Components.Clear();
                            MyPage.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                                MyPageFooterBand,
                                ReportTitleBand});



                            // Only the page built here is saved with the report.
                            Report.Pages.Clear();
                            Report.Pages.AddRange(new StiPage[] { MyPage });

                            // Save Reports in Both Case (PC , VS.NET)

                            if (SysDic.Executor == "Vs2005SolutionGeneration" || SysDic.Executor == "Vs2003SolutionGeneration")
                            {
                                // Solution-generation executors save into the project's bin\Debug
                                // folder, which is created first if it is missing.
                                Directory.CreateDirectory(SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug");
                                // The file is named after the form's Name, so forms sharing a Name
                                // write to the same path.
                                Report.Save(SysDic.Path + "\\" + SysDic.ProjectName + "\\" + SysDic.ProjectName + "\\bin\\Debug\\" + SysDic.Forms[FormPosition].Name + ".mrt");
                            }
                            else //For Pc
                            {
                                // Other executors save straight under Path without creating any
                                // folder first.
                                Report.Save(SysDic.Path + "\\" + SysDic.Forms[FormPosition].Name + ".mrt");
                            }
                        }
                    }
                    // Advances for every form, qualifying or not.
                    FormPosition++;
                }
            }
            catch (Exception ex)
            {
                // The error result always has three items in this order: the marker string, the
                // exception message, then the stack trace. It replaces the normal return value, so
                // a caller must check the first item before using the list as output.
                ArrayList myarr = new ArrayList();
                myarr.Add("#$* Exception Occured *$#");
                myarr.Add(ex.Message);
                myarr.Add(ex.StackTrace);
                // Returning here skips the normal return of the workspace output, so a caller
                // receives either the error list or OutputCode, never both.
                return myarr;

            }

            // Reached only when every form was processed without an exception; returns the
            // OutputCode of the workspace created at the start.
            return ExeWorkSpace.OutputCode;
        }




    } // End Of Class
}
