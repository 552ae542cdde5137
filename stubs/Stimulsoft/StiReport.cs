// Stand-in for Stimulsoft Reports.Net (commercial, not to be had here): the report objects the report
// templates build, and StiReport.Save, which writes the pages, bands and components with their
// properties as XML to the .mrt file so the output can be read.
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Xml;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report
{
    public enum StiReportUnitType { Centimeters, HundredthsOfInch, Inches, Millimeters }
    public enum StiReportLanguageType { CSharp, VB, CS = CSharp }

    public class StiReport
    {
        public StiPagesCollection Pages;
        public StiDictionary Dictionary = new StiDictionary();
        public StiStylesCollection Styles = new StiStylesCollection();
        public bool NeedsCompiling = true;
        public string[] ReferencedAssemblies = new string[0];
        public string ReportAlias = "";
        public string ReportName = "";
        public string ReportDescription = "";
        public string ReportAuthor = "";
        public StiReportUnitType ReportUnit = StiReportUnitType.Centimeters;
        public StiReportLanguageType ScriptLanguage = StiReportLanguageType.CSharp;
        public Stimulsoft.Report.Print.StiPrinterSettings PrinterSettings = new Stimulsoft.Report.Print.StiPrinterSettings();

        public StiReport()
        {
            Pages = new StiPagesCollection(this);
            Pages.Add(new StiPage());
        }

        // Writes the report as XML: report properties, variables, styles, then each page with its
        // components (bands hold their own components) and all their properties.
        public void Save(string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter w = XmlWriter.Create(path, settings))
            {
                // The layout is this stub's own: a StiReport root with simple members as
                // attributes and everything else as child elements. It is not the layout
                // Stimulsoft's serializer writes to .mrt files, so Stimulsoft is not expected to
                // load these files back.
                w.WriteStartElement("StiReport");
                StiXml.WriteMembers(w, this);
                w.WriteEndElement();
            }
        }
    }

    public class StiPagesCollection : CollectionBase
    {
        private StiReport report;
        public StiPagesCollection(StiReport report) { this.report = report; }
        public StiPage this[int index] { get { return (StiPage)List[index]; } }
        public void Add(StiPage page) { page.Report = report; List.Add(page); }
        public void AddRange(StiPage[] pages) { foreach (StiPage p in pages) Add(p); }
    }

    public class StiDictionary
    {
        public StiVariablesCollection Variables = new StiVariablesCollection();
    }

    public class StiVariable
    {
        public string Category, Name, Alias, Value;
        public Type Type;
        /// <summary>
        /// readOnly is ignored and nothing here marks a variable as read-only, whereas Stimulsoft
        /// keeps it as the variable's ReadOnly property.
        /// </summary>
        public StiVariable(string category, string name, string alias, Type type, string value, bool readOnly)
        {
            Category = category; Name = name; Alias = alias; Type = type; Value = value;
        }
        public StiVariable(string category, string name, Type type, string value, bool readOnly)
            : this(category, name, name, type, value, readOnly) { }
    }

    public class StiVariablesCollection : CollectionBase
    {
        public void Add(StiVariable variable) { List.Add(variable); }
        public void Add(string name, Type type) { List.Add(new StiVariable("", name, type, "", false)); }
        public void Add(string name, object value) { List.Add(new StiVariable("", name, value.GetType(), value.ToString(), false)); }
    }

    public class StiBaseStyle
    {
        public string Name = "";
        public string Description = "";
    }

    public class StiStyle : StiBaseStyle
    {
        public object Border, Brush, TextBrush;
        public Font Font;
        public Stimulsoft.Base.Drawing.StiTextHorAlignment HorAlignment;
        public Stimulsoft.Base.Drawing.StiVertAlignment VertAlignment;
        public StiStyle() { }
        public StiStyle(string name) { Name = name; }
    }

    public class StiStylesCollection : CollectionBase
    {
        public void Add(StiBaseStyle style) { List.Add(style); }
        public void AddRange(StiBaseStyle[] styles) { foreach (StiBaseStyle s in styles) List.Add(s); }
    }

    // Writes any report object: simple members as attributes, other objects as child elements,
    // collections as lists of child elements; links back to a parent, page or report by name only.
    internal static class StiXml
    {
        public static void WriteMembers(XmlWriter w, object o)
        {
            ArrayList complex = new ArrayList();
            foreach (MemberInfo m in o.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                object value;
                if (m is FieldInfo) value = ((FieldInfo)m).GetValue(o);
                else if (m is PropertyInfo && ((PropertyInfo)m).CanRead && ((PropertyInfo)m).GetIndexParameters().Length == 0)
                    value = ((PropertyInfo)m).GetValue(o, null);
                else continue;
                if (value == null || m.Name == "Chart" || m.Name == "Page" || m.Name == "Report") continue;
                if (IsSimple(value)) w.WriteAttributeString(m.Name, Text(value));
                else if (value is StiComponent && (m.Name == "Parent" || m.Name == "MasterComponent"))
                    w.WriteAttributeString(m.Name, ((StiComponent)value).Name);
                else complex.Add(new DictionaryEntry(m.Name, value));
            }
            foreach (DictionaryEntry e in complex)
            {
                w.WriteStartElement((string)e.Key);
                WriteValue(w, e.Value);
                w.WriteEndElement();
            }
        }

        static void WriteValue(XmlWriter w, object value)
        {
            if (value is IEnumerable)
            {
                foreach (object item in (IEnumerable)value)
                {
                    if (item == null) continue;
                    w.WriteStartElement(item.GetType().Name);
                    if (IsSimple(item)) w.WriteString(Text(item));
                    else WriteMembers(w, item);
                    w.WriteEndElement();
                }
            }
            else
            {
                w.WriteAttributeString("Type", value.GetType().Name);
                WriteMembers(w, value);
            }
        }

        static bool IsSimple(object v)
        {
            return v is string || v.GetType().IsPrimitive || v is Enum || v is Color || v is Font || v is Type
                || v is Stimulsoft.Base.Drawing.RectangleD || v is StiExpression || v is IFormattable;
        }

        static string Text(object v)
        {
            if (v is Color) return ColorTranslator.ToHtml((Color)v);
            if (v is Font) return ((Font)v).Name + "," + ((Font)v).Size.ToString(CultureInfo.InvariantCulture) + "," + ((Font)v).Style;
            if (v is Type) return ((Type)v).FullName;
            if (v is IFormattable) return ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture);
            return v.ToString();
        }
    }
}
