/*
 * Shows the MoneyOut report in a hosted WinForms report viewer, built the same way as ReportNear.
 * MyInit chains a typed dataset, a MoneyOut table adapter, a BindingSource and a named report data
 * source into the viewer with its embedded report definition. Rows are loaded only when the host
 * raises Loaded.
 */
namespace BeeFiles.Controls
{
    public partial class ReportOut : System.Windows.Controls.UserControl
    {
        public ReportOut()
        {
            this.InitializeComponent();
            MyInit();
        }

        private void MyInit()
        {
            this.dataset = new global::BeeDatasets.BeeDataSet();
            this.dataset.DataSetName = "BeeDataSet";
            this.dataset.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // moneyoutTableAdapter
            // 
            this.moneyoutTableAdapter = new global::BeeDatasets.BeeDataSetTableAdapters.MoneyOutTableAdapter();
            // Replaces rather than appends rows, so repeated loads keep one copy of each record.
            this.moneyoutTableAdapter.ClearBeforeFill = true;
            // 
            // BindingSource
            // 
            this.BindingSource = new System.Windows.Forms.BindingSource();
            this.BindingSource.DataSource = this.dataset;
            // DataMember selects the MoneyOut table from the whole dataset, so the report sees
            // only that table.
            this.BindingSource.DataMember = "MoneyOut";
            // 
            // moneyoutreportDS
            // 
            this.moneyoutreportDS = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.moneyoutreportDS.Name = "MoneyOut";
            this.moneyoutreportDS.Value = this.BindingSource;
            // Registered once in the constructor; the later Fill changes only the rows behind the
            // BindingSource.
            this.report_out.LocalReport.DataSources.Add(moneyoutreportDS);
            this.report_out.LocalReport.ReportEmbeddedResource = "BeeFiles.Reports.ReportOut.rdlc";
        }

        private System.Windows.Forms.BindingSource BindingSource;
        private global::BeeDatasets.BeeDataSet dataset;
        private global::BeeDatasets.BeeDataSetTableAdapters.MoneyOutTableAdapter moneyoutTableAdapter;
        private Microsoft.Reporting.WinForms.ReportDataSource moneyoutreportDS;

        private void wfh_Out_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Fill runs before RefreshReport so the viewer renders the freshly loaded rows.
            this.moneyoutTableAdapter.Fill(this.dataset.MoneyOut);
            this.report_out.RefreshReport();
        }
    }
}
