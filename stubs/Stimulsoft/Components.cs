// Stand-in for Stimulsoft Reports.Net (see StiReport.cs): pages, bands and components.
using System;
using System.Collections;
using System.Drawing;
using Stimulsoft.Base.Drawing;

namespace Stimulsoft.Report.Components
{
    [Flags]
    public enum StiRestrictions { None = 0, AllowMove = 1, AllowResize = 2, AllowSelect = 4, AllowChange = 8, AllowDelete = 16, All = 31 }
    public enum StiSystemTextType { None, Expression, SystemVariables, Totals, DataColumn, Text, DateTime }

    public class StiMargins
    {
        public double Left, Right, Top, Bottom;
        public StiMargins() { }
        public StiMargins(double left, double right, double top, double bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
    }

    public class StiExpression
    {
        public string Value = "";
        public StiExpression() { }
        public StiExpression(string value) { Value = value; }
        public static implicit operator StiExpression(string value) { return new StiExpression(value); }
        public static implicit operator string(StiExpression expression) { return expression == null ? null : expression.Value; }
        public override string ToString() { return Value; }
    }
    public class StiImageDataExpression : StiExpression { public StiImageDataExpression(string value) : base(value) { } }
    public class StiGroupConditionExpression : StiExpression { public StiGroupConditionExpression(string value) : base(value) { } }

    public class StiComponent
    {
        public string Name = "";
        public RectangleD ClientRectangle;
        public StiRestrictions Restrictions = StiRestrictions.All;
        public StiBorder Border = new StiBorder();
        public StiBrush Brush = new StiEmptyBrush();
        public bool CanGrow, CanShrink, GrowToHeight;
        public StiPage Page;
        public StiComponent Parent;
        public StiComponentsCollection Components;
        public StiComponent() { Components = new StiComponentsCollection(this); }
        public double Top
        {
            get { return ClientRectangle.Y; }
            set { ClientRectangle.Y = value; }
        }
    }

    public class StiComponentsCollection : CollectionBase
    {
        private StiComponent owner;
        public StiComponentsCollection(StiComponent owner) { this.owner = owner; }
        public StiComponent this[int index] { get { return (StiComponent)List[index]; } }
        public void Add(StiComponent component)
        {
            if (component.Parent == null) component.Parent = owner;
            List.Add(component);
        }
        public void AddRange(StiComponent[] components) { foreach (StiComponent c in components) Add(c); }
        public StiComponent this[string name]
        {
            get
            {
                foreach (StiComponent c in List)
                    if (c.Name == name) return c;
                return null;
            }
        }
    }

    public class StiPage : StiComponent
    {
        public StiReport Report;
        public double PageWidth = 21, PageHeight = 29.7;
        public StiMargins Margins = new StiMargins(1, 1, 1, 1);
        public Stimulsoft.Report.Units.StiUnit ReportUnit;
        public StiExpression ExcelSheetValue;
        public StiPage() { }
        public StiPage(StiReport report) { Report = report; }
    }

    public class StiBand : StiComponent { }
    public class StiReportTitleBand : StiBand { }
    public class StiPageFooterBand : StiBand { }
    public class StiHeaderBand : StiBand { public bool PrintIfEmpty; }
    public class StiFooterBand : StiBand { public bool PrintIfEmpty, PrintOnAllPages; }
    public class StiGroupFooterBand : StiBand { }
    public class StiGroupHeaderBand : StiBand { public StiGroupConditionExpression Condition; public bool NewPageBefore; }

    public class StiDataBand : StiBand
    {
        public string DataSourceName = "";
        public string DataRelationName = "";
        public StiComponent MasterComponent;
        public string[] Sort = new string[0];
        public string EvenStyle = "", OddStyle = "";
    }

    public class StiText : StiComponent
    {
        public StiExpression Text = "";
        public Font Font = new Font("Arial", 8);
        public StiBrush TextBrush = new StiSolidBrush(Color.Black);
        public StiTextHorAlignment HorAlignment;
        public StiVertAlignment VertAlignment;
        public StiPenStyle LinesOfUnderline = StiPenStyle.None;
        public StiMargins Margins = new StiMargins();
        public StiSystemTextType Type = StiSystemTextType.Expression;
        public TextFormats.StiFormatService TextFormat;
        public StiTextOptions TextOptions = new StiTextOptions();
    }

    public class StiImage : StiComponent
    {
        public string File = "";
        public StiImageDataExpression ImageData;
        public bool Stretch;
        public StiHorAlignment HorAlignment;
        public StiVertAlignment VertAlignment;
    }

    public class StiHorizontalLinePrimitive : StiComponent
    {
        public Color Color = Color.Black;
        public double Size = 1;
        public StiPenStyle Style;
    }
}

namespace Stimulsoft.Report.Components.TextFormats
{
    public class StiFormatService { }
    public class StiGeneralFormatService : StiFormatService { }
}

namespace Stimulsoft.Report.Units
{
    public class StiUnit { }
    public class StiCentimetersUnit : StiUnit { }
}

namespace Stimulsoft.Report.Print
{
    public class StiPrinterSettings
    {
        public string PrinterName = "";
        public int Copies = 1;
    }
}

namespace Stimulsoft.Report.Dialogs { }
namespace Stimulsoft.Report.Styles { }
