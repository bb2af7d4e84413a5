/*
 * Shows the MoneyNear report in a WinForms report viewer hosted in WPF. The constructor builds a
 * typed dataset and its table adapter, binds the MoneyNear table through a BindingSource into a
 * named report data source, and points the viewer at the embedded report definition. When the host
 * loads, the adapter fills the table and the viewer redraws.
 */
namespace BeeFiles.Controls
{
    public partial class ReportNear : System.Windows.Controls.UserControl
    {
        private BeeDAL.BeeFileLTDDataContext dc = new BeeDAL.BeeFileLTDDataContext();
        public ReportNear()
        {
            this.InitializeComponent();
            // MyInit runs after InitializeComponent because it configures report_near, which the
            // generated XAML code creates.
            MyInit();
        }

        private void MyInit()
        {
            this.dataset = new global::BeeDatasets.BeeDataSet();
            this.dataset.DataSetName = "BeeDataSet";
            this.dataset.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // moneynearTableAdapter
            // 
            this.moneynearTableAdapter = new global::BeeDatasets.BeeDataSetTableAdapters.MoneyNearTableAdapter();
            // Each Fill then replaces the table's rows instead of appending, so a repeated load
            // does not duplicate report lines.
            this.moneynearTableAdapter.ClearBeforeFill = true;
            // 
            // BindingSource
            // 
            this.BindingSource = new System.Windows.Forms.BindingSource();
            this.BindingSource.DataSource = this.dataset;
            this.BindingSource.DataMember = "MoneyNear";
            // 
            // moneynearreportDS
            // 
            this.moneynearreportDS = new Microsoft.Reporting.WinForms.ReportDataSource();
            // The viewer matches data sources by name against the datasets in the report
            // definition, so this name has to agree with the one used there.
            this.moneynearreportDS.Name = "MoneyNear";
            this.moneynearreportDS.Value = this.BindingSource;
            this.report_near.LocalReport.DataSources.Add(moneynearreportDS);
            this.report_near.LocalReport.ReportEmbeddedResource = "BeeFiles.Reports.ReportNear.rdlc";
        }

        private System.Windows.Forms.BindingSource BindingSource;
        private global::BeeDatasets.BeeDataSet dataset;
        private global::BeeDatasets.BeeDataSetTableAdapters.MoneyNearTableAdapter moneynearTableAdapter;
        private Microsoft.Reporting.WinForms.ReportDataSource moneynearreportDS;

        private void wfh_Near_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The table is refilled on every load before the refresh, so the report shows the rows
            // current at that moment.
            this.moneynearTableAdapter.Fill(this.dataset.MoneyNear);
            this.report_near.RefreshReport();
        }
    }
}
