// Stand-in for Microsoft ReportViewer (assembly Microsoft.ReportViewer.WinForms, namespace
// Microsoft.Reporting.WinForms), which NuGet does not serve. It is a renderer and is not rebuilt:
// only the members the tree calls are here. A LocalReport keeps its path, parameters and data
// sources; Render writes them out as tab-separated text, and renders no pages for printing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public enum ProcessingMode { Local, Remote }

    public enum ZoomMode { Percent, FullPage, PageWidth }

    public enum DisplayMode { Normal, PrintLayout }

    public enum Severity { Warning, Error }

    public sealed class Warning
    {
        public string Code { get; internal set; }
        public string Message { get; internal set; }
        public Severity Severity { get; internal set; }
    }

    public sealed class RenderingExtension
    {
        internal RenderingExtension(string name, string localizedName)
        {
            Name = name;
            LocalizedName = localizedName;
        }

        public string Name { get; private set; }
        public string LocalizedName { get; private set; }
        public bool Visible { get { return true; } }
    }

    public class ReportDataSource
    {
        public ReportDataSource() { }
        public ReportDataSource(string name) { Name = name; }
        public ReportDataSource(string name, object dataSourceValue) { Name = name; Value = dataSourceValue; }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class ReportParameter
    {
        public ReportParameter() { Values = new List<string>(); }
        public ReportParameter(string name) : this() { Name = name; }
        public ReportParameter(string name, string value) : this(name) { Values.Add(value); }
        public ReportParameter(string name, string[] values) : this(name) { Values.AddRange(values); }
        public ReportParameter(string name, string value, bool visible) : this(name, value) { Visible = visible; }

        public string Name { get; set; }
        public List<string> Values { get; private set; }
        public bool Visible { get; set; } = true;
    }

    public sealed class ReportPageSettings
    {
        public bool IsLandscape { get; internal set; }
        public System.Drawing.Printing.PaperSize PaperSize { get; internal set; }
        public System.Drawing.Printing.Margins Margins { get; internal set; }
    }

    public class LocalProcessingException : Exception
    {
        public LocalProcessingException(string message, Exception inner) : base(message, inner) { }
    }

    public class LocalReport
    {
        private readonly Dictionary<string, ReportParameter> parameters = new Dictionary<string, ReportParameter>();
        private string definition;

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public string ReportPath { get; set; }
        public string ReportEmbeddedResource { get; set; }
        public string DisplayName { get; set; }
        public bool EnableExternalImages { get; set; }
        public ReportDataSourceCollection DataSources { get; private set; }

        public void LoadReportDefinition(Stream report)
        {
            using (var reader = new StreamReader(report))
                definition = reader.ReadToEnd();
        }

        public void LoadReportDefinition(TextReader report)
        {
            definition = report.ReadToEnd();
        }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }

        /// <summary>
        /// Any name is kept here, while ReportViewer throws when the report defines no parameter of
        /// that name.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (var p in parameters)
                this.parameters[p.Name] = p;
        }

        /// <summary>
        /// This is empty in the stub, while ReportViewer reprocesses the report with its current
        /// data.
        /// </summary>
        public void Refresh() { }

        public RenderingExtension[] ListRenderingExtensions()
        {
            return new[] { new RenderingExtension("EXCELOPENXML", "Excel"), new RenderingExtension("PDF", "PDF"), new RenderingExtension("WORDOPENXML", "Word") };
        }

        /// <summary>
        /// Only IsLandscape is set, from a text search of the definition, and PaperSize and Margins
        /// stay null; ReportViewer reads all three from the definition.
        /// </summary>
        public ReportPageSettings GetDefaultPageSettings()
        {
            return new ReportPageSettings { IsLandscape = definition != null && definition.Contains("Landscape") };
        }

        public byte[] Render(string format)
        {
            string mimeType, encoding, extension;
            string[] streams;
            Warning[] warnings;
            return Render(format, null, out mimeType, out encoding, out extension, out streams, out warnings);
        }

        /// <summary>
        /// Format and deviceInfo are ignored, so every call gives tab-separated UTF-8 text, where
        /// ReportViewer renders the named format.
        /// </summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            CheckDefinition();
            mimeType = "text/tab-separated-values";
            encoding = "utf-8";
            fileNameExtension = "txt";
            streams = new string[0];
            warnings = new Warning[0];
            return Encoding.UTF8.GetBytes(ToText());
        }

        /// <summary>Page rendering (EMF pages for printing) is the renderer's work: no page is made.</summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            // This stub never calls createStream, while ReportViewer calls it for each rendered
            // page.
            CheckDefinition();
            warnings = new Warning[0];
        }

        private void CheckDefinition()
        {
            if (definition == null && string.IsNullOrEmpty(ReportPath) && string.IsNullOrEmpty(ReportEmbeddedResource))
                throw new LocalProcessingException("未指定报表定义", null);
        }

        private string ToText()
        {
            var text = new StringBuilder();
            text.AppendLine(DisplayName);
            foreach (var p in parameters.Values)
                text.AppendLine(p.Name + "\t" + string.Join(",", p.Values));
            foreach (var source in DataSources)
            {
                text.AppendLine(source.Name);
                var rows = source.Value as IEnumerable ?? new object[] { source.Value };
                foreach (var row in rows.Cast<object>().Where(r => r != null))
                {
                    if (row is System.Data.DataRow)
                    {
                        text.AppendLine(string.Join("\t", ((System.Data.DataRow)row).ItemArray));
                        continue;
                    }
                    var props = row.GetType().GetProperties().Where(pi => pi.GetIndexParameters().Length == 0);
                    text.AppendLine(string.Join("\t", props.Select(pi => pi.GetValue(row, null))));
                }
            }
            return text.ToString();
        }
    }

    public sealed class ReportErrorEventArgs : EventArgs
    {
        public ReportErrorEventArgs(Exception exception) { Exception = exception; }
        public Exception Exception { get; private set; }
        public bool Handled { get; set; }
    }

    public sealed class RenderingCompleteEventArgs : EventArgs
    {
        public RenderingCompleteEventArgs(Warning[] warnings, Exception exception) { Warnings = warnings; Exception = exception; }
        public Warning[] Warnings { get; private set; }
        public Exception Exception { get; private set; }
    }

    public delegate void ReportErrorEventHandler(object sender, ReportErrorEventArgs e);

    public delegate void RenderingCompleteEventHandler(object sender, RenderingCompleteEventArgs e);

    /// <summary>The viewer control: shows nothing; RefreshReport raises RenderingComplete or ReportError,
    /// like the real viewer after the caller's handler has returned (posted to the caller's
    /// synchronization context when it has one), so handlers subscribed after the call still run.</summary>
    public class ReportViewer : System.Windows.Forms.UserControl
    {
        public ReportViewer()
        {
            LocalReport = new LocalReport();
            ZoomPercent = 100;
        }

        public LocalReport LocalReport { get; private set; }
        public ProcessingMode ProcessingMode { get; set; }
        public ZoomMode ZoomMode { get; set; }
        public int ZoomPercent { get; set; }
        /// <summary>
        /// This starts false in the stub, while ReportViewer shows the toolbar by default.
        /// </summary>
        public bool ShowToolBar { get; set; }

        public event RenderingCompleteEventHandler RenderingComplete;
        public event ReportErrorEventHandler ReportError;

        public void RefreshReport()
        {
            var context = System.Threading.SynchronizationContext.Current;
            if (context != null)
                context.Post(state => Process(), null);
            else
                Process();
        }

        private void Process()
        {
            try
            {
                LocalReport.Render("Excel");
                if (RenderingComplete != null)
                    RenderingComplete(this, new RenderingCompleteEventArgs(new Warning[0], null));
            }
            catch (LocalProcessingException ex)
            {
                var args = new ReportErrorEventArgs(ex);
                if (ReportError != null)
                    ReportError(this, args);
                if (!args.Handled && RenderingComplete != null)
                    RenderingComplete(this, new RenderingCompleteEventArgs(new Warning[0], ex));
            }
        }

        public void Clear()
        {
            // Replacing LocalReport drops its path, parameters and data sources, while
            // ReportViewer's Clear only blanks the view.
            LocalReport = new LocalReport();
        }

        /// <summary>
        /// This is empty in the stub, while ReportViewer switches between normal and print layout.
        /// </summary>
        public void SetDisplayMode(DisplayMode mode) { }

        /// <summary>Saves the report in the chosen format to a file the user picks.</summary>
        public System.Windows.Forms.DialogResult ExportDialog(RenderingExtension extension)
        {
            using (var dialog = new System.Windows.Forms.SaveFileDialog { FileName = LocalReport.DisplayName })
            {
                var result = dialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                    File.WriteAllBytes(dialog.FileName, LocalReport.Render(extension.Name));
                return result;
            }
        }

        public System.Windows.Forms.DialogResult PrintDialog()
        {
            // No dialog is shown and Cancel is always returned, unlike ReportViewer, which opens a
            // print dialog.
            return System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
