/*
 * Lets the user pick a customer in a grid, edit the address, job and phone numbers, and save them
 * through this control's DALProxy. Selecting a row fetches that customer by id and fills the form.
 * Saving fetches the customer again by the id shown in lb_no and copies the form into it, then
 * updates it. It then writes an operation log tagged with Program.SysID and rebinds the grid.
 */
namespace BeeFiles.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// CustomerManagement.xaml 的交互逻辑
    /// </summary>
    public partial class CustomerManagement : UserControl
    {
        DALProxy proxy = new DALProxy();
        public CustomerManagement()
        {
            InitializeComponent();
        }

        private void tb_TextChanged(object sender, TextChangedEventArgs e)
        {
            // An edit enables OK; nothing in this control disables it again.
            btn_OK.IsEnabled = true;
        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            BeeDAL.Customers cc = proxy.GetSCustomer(Convert.ToInt32(lb_no.Content));
            cc.Address = tb_Addr.Text;
            // Name, gender and ID card come from the read-only labels set on selection, so they
            // are written back unchanged.
            cc.CustomerName=lb_cname.Content.ToString();
            cc.Gentle = lb_sex.Content.ToString();
            cc.IDCard = lb_cid.Content.ToString();
            cc.Job = tb_Job1.Text;
            cc.Phone = tb_Phe.Text;
            cc.Tel = tb_Tel1.Text;
            proxy.UpdateCustomer(cc);
            proxy.AddOperLog(OperType.UpdateCustomer, Program.SysID, "更新客户信息：" + cc.CustomerName);            
            
            // Reloading the full list makes the grid show the saved values, but it also clears the
            // selection.
            dgcustomer.ItemsSource = proxy.GetAllCustomers();

            MessageBox.Show("更新成功！");
        }

        private void dataGrid1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Microsoft.Windows.Controls.DataGrid dg = sender as Microsoft.Windows.Controls.DataGrid;
            if (dg.SelectedValue == null) return;//重新加载列表后选中项被清空
            // The grid's SelectedValue is passed to GetSCustomer as the customer id.
            int a = Convert.ToInt32(dg.SelectedValue);
            BeeDAL.Customers cc = proxy.GetSCustomer(a);
            lb_no.Content = cc.CustomerID.ToString();
            lb_cname.Content = cc.CustomerName;
            lb_cid.Content = cc.IDCard;
            lb_sex.Content = cc.Gentle;
            tb_Addr.Text = cc.Address;
            tb_Job1.Text = cc.Job;
            tb_Phe.Text = cc.Phone;
            tb_Tel1.Text = cc.Tel;

        }

        private void dataGrid1_Loaded(object sender, RoutedEventArgs e)
        {
            dgcustomer.ItemsSource = proxy.GetAllCustomers();
        }
    }
}
