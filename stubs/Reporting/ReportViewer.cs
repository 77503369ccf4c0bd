// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer control), a report renderer this
// machine lacks and NuGet does not serve for .NET Framework. It loads the embedded RDLC report,
// refuses a parameter that the report does not declare, and on RefreshReport shows as plain text
// the report's header and footer text boxes and one line for each row of the data source.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    public enum ZoomMode
    {
        FullPage,
        PageWidth,
        Percent
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        internal string Value { get; set; }
    }

    public class ReportDataSource
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class ServerReport
    {
        public string BearerToken { get; set; }
    }

    public class LocalReport
    {
        private Assembly assembly;
        private string sEmbeddedResource;
        private readonly Dictionary<string, string> dicParameters = new Dictionary<string, string>();

        public LocalReport()
        {
            DataSources = new Collection<ReportDataSource>();
        }

        public Collection<ReportDataSource> DataSources { get; private set; }

        public string ReportEmbeddedResource
        {
            get { return sEmbeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // As in the real viewer, the report is looked up in the assembly that names it.
                assembly = Assembly.GetCallingAssembly();
                sEmbeddedResource = value;
            }
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            HashSet<string> declared = new HashSet<string>(Definition().Descendants(Rdl("ReportParameter")).Select(p => (string)p.Attribute("Name")));
            foreach (ReportParameter p in parameters)
            {
                if (!declared.Contains(p.Name))
                    throw new ArgumentException("An attempt was made to set a report parameter '" + p.Name + "' that is not defined in this report.");
                dicParameters[p.Name] = p.Value;
            }
        }

        internal XDocument Definition()
        {
            using (Stream s = assembly == null ? null : assembly.GetManifestResourceStream(sEmbeddedResource))
            {
                if (s == null)
                    throw new InvalidOperationException("The report definition '" + sEmbeddedResource + "' has not been specified.");
                return XDocument.Load(s, LoadOptions.PreserveWhitespace);
            }
        }

        internal static XName Rdl(string sName)
        {
            // Only the 2016 RDL namespace is matched. A report in an older schema, which the real
            // viewer accepts, renders as nothing here.
            return XName.Get(sName, "http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition");
        }

        /// <summary>
        /// Renders the report as lines of text: the page header's text boxes, then the body's
        /// tables (the rows that read fields once for each data row), then the page footer.
        /// </summary>
        internal List<string> Render()
        {
            XDocument doc = Definition();
            List<string> lines = new List<string>();
            foreach (XElement section in doc.Descendants(Rdl("ReportSection")))
            {
                AddTextBoxes(lines, section.Descendants(Rdl("PageHeader")));
                foreach (XElement tablix in section.Element(Rdl("Body")).Descendants(Rdl("Tablix")))
                    AddTablix(lines, tablix);
                AddTextBoxes(lines, section.Descendants(Rdl("PageFooter")));
            }
            return lines;
        }

        private void AddTextBoxes(List<string> lines, IEnumerable<XElement> parts)
        {
            foreach (XElement textbox in parts.Descendants(Rdl("Textbox")))
                lines.Add(Text(textbox, null));
        }

        private void AddTablix(List<string> lines, XElement tablix)
        {
            List<int> widths = tablix.Descendants(Rdl("TablixColumn")).Select(c => Characters((string)c.Element(Rdl("Width")))).ToList();
            string sDataSet = (string)tablix.Element(Rdl("DataSetName"));
            ReportDataSource source = DataSources.FirstOrDefault(d => d.Name == sDataSet);
            foreach (XElement row in tablix.Descendants(Rdl("TablixRow")))
            {
                List<XElement> cells = row.Descendants(Rdl("Textbox")).ToList();
                bool bDetail = cells.Any(c => c.Descendants(Rdl("Value")).Any(v => v.Value.Contains("Fields!")));
                IEnumerable items = bDetail ? (source == null ? null : Items(source.Value)) : new object[] { null };
                if (items == null)
                    continue;
                foreach (object item in items)
                {
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < cells.Count; i++)
                        sb.Append(i < cells.Count - 1 && i < widths.Count ? (Text(cells[i], item) + " ").PadRight(widths[i]) : Text(cells[i], item));
                    lines.Add(sb.ToString().TrimEnd());
                }
            }
        }

        private static IEnumerable Items(object value)
        {
            IListSource listSource = value as IListSource;
            return listSource != null ? listSource.GetList() : value as IEnumerable;
        }

        private string Text(XElement textbox, object item)
        {
            return string.Join(Environment.NewLine, textbox.Descendants(Rdl("Paragraph")).Select(p =>
                string.Concat(p.Descendants(Rdl("Value")).Select(v => Evaluate(v.Value, item)))));
        }

        /// <summary>
        /// Evaluates the simple expressions a plain report uses: a parameter's value, a field of
        /// the current row, the page number (one page here), or literal text.
        /// </summary>
        private string Evaluate(string sExpression, object item)
        {
            if (!sExpression.StartsWith("="))
                return sExpression;
            string sRef = sExpression.Substring(1).Trim();
            if (sRef.StartsWith("Parameters!") && sRef.EndsWith(".Value"))
            {
                string sValue;
                // A parameter that the report declares but that was never set gives empty text
                // here. The real viewer uses the report's default value or reports a missing
                // value.
                return dicParameters.TryGetValue(sRef.Substring(11, sRef.Length - 17), out sValue) ? sValue : string.Empty;
            }
            if (sRef.StartsWith("Fields!") && sRef.EndsWith(".Value") && item != null)
            {
                PropertyDescriptor field = TypeDescriptor.GetProperties(item)[sRef.Substring(7, sRef.Length - 13)];
                return field == null ? string.Empty : Convert.ToString(field.GetValue(item), CultureInfo.CurrentCulture);
            }
            if (sRef == "Globals!PageNumber")
                return "1";
            // Any other expression, such as a function call or a concatenation, gives empty text
            // here, while the real renderer evaluates full Visual Basic expressions.
            return string.Empty;
        }

        private static int Characters(string sWidth)
        {
            double dInches = sWidth.EndsWith("cm") ? double.Parse(sWidth.Substring(0, sWidth.Length - 2), CultureInfo.InvariantCulture) / 2.54
                                                   : double.Parse(sWidth.Substring(0, sWidth.Length - 2), CultureInfo.InvariantCulture);
            return (int)Math.Round(dInches * 12);
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox txtPage = new TextBox();

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            ServerReport = new ServerReport();
            txtPage.Multiline = true;
            txtPage.ReadOnly = true;
            txtPage.ScrollBars = ScrollBars.Both;
            txtPage.WordWrap = false;
            txtPage.BackColor = Color.White;
            txtPage.Font = new Font(FontFamily.GenericMonospace, 10);
            txtPage.Dock = DockStyle.Fill;
            txtPage.Name = "txtPage";
            Controls.Add(txtPage);
        }

        public LocalReport LocalReport { get; private set; }

        public ServerReport ServerReport { get; private set; }

        public ZoomMode ZoomMode { get; set; }

        public DisplayMode DisplayMode { get; private set; }

        /// <summary>
        /// Only records the mode. The page text is the same in both modes, while the real viewer
        /// switches to a print preview.
        /// </summary>
        public void SetDisplayMode(DisplayMode mode)
        {
            DisplayMode = mode;
        }

        public void RefreshReport()
        {
            // Renders synchronously on the calling thread, while the real viewer processes the
            // report in the background. A missing report resource throws here.
            txtPage.Lines = LocalReport.Render().ToArray();
            txtPage.Select(0, 0);
        }
    }
}
