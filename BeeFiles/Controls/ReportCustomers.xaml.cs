/*
 * Shows a customer report in a WinForms ReportViewer hosted in WPF. The constructor wires an empty
 * typed dataset through a BindingSource into the local report's data source. The host's Loaded
 * event then fills the Customers table and renders the report.
 */
namespace BeeFiles.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using BeeDatasets;

    /// <summary>
    /// ReportCustomers.xaml 的交互逻辑
    /// </summary>
    public partial class ReportCustomers : System.Windows.Controls.UserControl
    {
        private BindingSource BindingSource;
        private BeeDataSet dataset;
        private BeeDatasets.BeeDataSetTableAdapters.CustomersTableAdapter customerTableAdapter;
        private Microsoft.Reporting.WinForms.ReportDataSource customerreportDS;

         public ReportCustomers()
        {
            InitializeComponent();
            MyInit();
        }

        private void MyInit()
        {

            this.dataset = new BeeDatasets.BeeDataSet();
            this.dataset.DataSetName = "BeeDataSet";
            this.dataset.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            this.customerTableAdapter = new BeeDatasets.BeeDataSetTableAdapters.CustomersTableAdapter();
            // Loaded can run again when the control is shown again, so each Fill replaces the rows
            // instead of appending duplicates.
            this.customerTableAdapter.ClearBeforeFill = true;//重要：清空这部分的设置

            this.BindingSource = new System.Windows.Forms.BindingSource();
            this.BindingSource.DataSource = this.dataset;
            // The report reads the dataset's Customers table through this BindingSource, so
            // refilling the table changes what the next refresh shows.
            this.BindingSource.DataMember = "Customers";
            this.customerreportDS = new Microsoft.Reporting.WinForms.ReportDataSource();
            // This name must match the dataset name declared inside the embedded Customers.rdlc,
            // or the report finds no data.
            this.customerreportDS.Name = "Customers";
            this.customerreportDS.Value = this.BindingSource;
            this.report_customer.LocalReport.DataSources.Add(this.customerreportDS);
            // The resource name is the assembly's default namespace followed by the folder and
            // file name of the embedded report.
            this.report_customer.LocalReport.ReportEmbeddedResource = "BeeFiles.Reports.Customers.rdlc";
        }

        private void wfh_Customers_Loaded(object sender, RoutedEventArgs e)
        {
            this.customerTableAdapter.Fill(this.dataset.Customers);
            this.report_customer.RefreshReport();
        }

    }
}
