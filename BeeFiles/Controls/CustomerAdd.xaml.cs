/*
 * Form for entering a new customer: the insert handler passes the text boxes and the sex combo box
 * choice to the data proxy, writes an operation log entry naming the customer, then resets the
 * form. Cancel only resets it.
 */
namespace BeeFiles.Controls
{
    public partial class CustomerAdd : System.Windows.Controls.UserControl
    {
        public CustomerAdd()
        {
            this.InitializeComponent();
        }

        private DALProxy proxy = new DALProxy();
        private void btnInsert_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            proxy.AddCustomer(this.tb_CusName.Text, this.cb_Sex.SelectedValue.ToString(), 
                this.tb_IDCard.Text, this.tb_Address.Text, this.tb_Job.Text, this.tb_Tel.Text,
                this.tb_Phone.Text);
            string s = "添加客户" + this.tb_CusName.Text;
            // The log entry is written after the insert call and is tagged with AddCustomer and
            // Program.SysID.
            proxy.AddOperLog(OperType.AddCustomer, Program.SysID, s);
            Clear();
            System.Windows.MessageBox.Show("添加客户成功！");
        }

        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Clear();
        }

        private void Clear()
        {
            this.tb_CusName.Text = "";
            // Reset selects the first sex option rather than leaving none selected.
            this.cb_Sex.SelectedIndex = 0;
            this.tb_IDCard.Text = "";
            this.tb_Address.Text = "";
            this.tb_Job.Text = "";
            this.tb_Tel.Text = "";
            this.tb_Phone.Text = "";
        }

    }

}
