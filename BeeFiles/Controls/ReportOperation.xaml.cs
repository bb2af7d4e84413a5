/*
 * Shows the operations log as a report in a hosted WinForms ReportViewer. It uses the same wiring
 * as the customer report: a typed dataset feeds a BindingSource, which feeds a ReportDataSource,
 * and the Operations table is filled and the report refreshed only when the host loads.
 */
namespace BeeFiles.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using BeeDatasets;

    /// <summary>
    /// ReportOperation.xaml 的交互逻辑
    /// </summary>
    public partial class ReportOperation : System.Windows.Controls.UserControl
    {
        private BindingSource BindingSource;
        private BeeDataSet dataset;
        private BeeDatasets.BeeDataSetTableAdapters.OperationsTableAdapter operationsTableAdapter;
        private Microsoft.Reporting.WinForms.ReportDataSource operreportDS;

        public ReportOperation()
        {
            InitializeComponent();
            MyInit();
        }

        private void MyInit()
        {

            this.dataset = new BeeDatasets.BeeDataSet();
            this.dataset.DataSetName = "BeeDataSet";
            this.dataset.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            this.operationsTableAdapter = new BeeDatasets.BeeDataSetTableAdapters.OperationsTableAdapter();
            // Each Fill then replaces the Operations rows, so a repeated Loaded does not double
            // the entries.
            this.operationsTableAdapter.ClearBeforeFill = true;//重要：清空这部分的设置

            this.BindingSource = new System.Windows.Forms.BindingSource();
            this.BindingSource.DataSource = this.dataset;
            this.BindingSource.DataMember = "Operations";
            this.operreportDS = new Microsoft.Reporting.WinForms.ReportDataSource();
            // "Operations" must equal the dataset name used inside Operations.rdlc for the report
            // to bind.
            this.operreportDS.Name = "Operations";
            this.operreportDS.Value = this.BindingSource;
            this.report_opers.LocalReport.DataSources.Add(this.operreportDS);
            this.report_opers.LocalReport.ReportEmbeddedResource = "BeeFiles.Reports.Operations.rdlc";
        }

        private void wfh_Opr_Loaded(object sender, RoutedEventArgs e)
        {
            // Filling before RefreshReport matters: the report renders whatever the table holds at
            // that moment.
            this.operationsTableAdapter.Fill(this.dataset.Operations);
            this.report_opers.RefreshReport();
        }
    }
}
