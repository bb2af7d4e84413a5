// Plain stand-in for the report renderer (the WinForms ReportViewer, not served here). It does not
// lay out the report: RefreshReport reads the embedded report definition, takes the name of the
// DataSet inside it and shows, in a grid filling the control, the rows of the data source of that
// name; when no data source bears that name it shows no rows, as the real viewer does.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class LocalReport
    {
        private readonly Collection<ReportDataSource> dataSources = new Collection<ReportDataSource>();
        private string reportEmbeddedResource;
        private Assembly resourceAssembly;

        public Collection<ReportDataSource> DataSources
        {
            get { return dataSources; }
        }

        /// <summary>The resource name, looked up in the assembly that sets it.</summary>
        public string ReportEmbeddedResource
        {
            get { return reportEmbeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                reportEmbeddedResource = value;
                resourceAssembly = Assembly.GetCallingAssembly();
            }
        }

        /// <summary>The value of the data source named as the definition's DataSet, or null.</summary>
        internal object GetReportData()
        {
            using (Stream definition = resourceAssembly.GetManifestResourceStream(reportEmbeddedResource))
            {
                if (definition == null)
                {
                    throw new InvalidOperationException("Report definition not found: " + reportEmbeddedResource);
                }
                string dataSetName = XDocument.Load(definition).Descendants()
                    .Where(e => e.Name.LocalName == "DataSet")
                    .Select(e => (string)e.Attribute("Name"))
                    .FirstOrDefault();
                ReportDataSource source = dataSources.FirstOrDefault(s => s.Name == dataSetName);
                return source == null ? null : source.Value;
            }
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly LocalReport localReport = new LocalReport();
        private readonly DataGridView grid = new DataGridView();

        public ReportViewer()
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            Controls.Add(grid);
        }

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        public void RefreshReport()
        {
            grid.DataSource = localReport.GetReportData();
        }
    }
}
