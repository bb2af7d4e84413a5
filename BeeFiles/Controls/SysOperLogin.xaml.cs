/*
 * Manages system users. It lists them in a grid, adds a user from a name, a password typed twice
 * and a role, and edits the selected user's name, role and optionally password. Edits change the
 * object returned by GetSSysUser on this control's proxy, then call SubmitChanges on that same
 * proxy instance. Every add and edit is logged with Program.SysID.
 */
namespace BeeFiles.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using BeeDAL;

    /// <summary>
    /// SysOperLogin.xaml 的交互逻辑
    /// </summary>
    public partial class SysOperLogin : UserControl
    {
        DALProxy proxy = new DALProxy();
        public SysOperLogin()
        {
            InitializeComponent();
        }

        private void dataGrid1_Loaded(object sender, RoutedEventArgs e)
        {
            dguser.ItemsSource = proxy.GetSysUsers();
        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            // Only the two entries are compared for equality; empty names or passwords are not
            // rejected here.
            if (tb_Passw.Text != tb_RePass.Text)
            {

                MessageBox.Show("两次密码不一致");
                return;
            }
            // The role is stored as the text of the ComboBox item's ToString.
            proxy.AddSysUser(tb_Name.Text, tb_Passw.Text, cb_Role.SelectedItem.ToString());
            proxy.AddOperLog(OperType.AddSysUser, Program.SysID,"添加了"+ cb_Role.SelectedItem.ToString()+tb_Name.Text);

        }

        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            tb_Name.Text = "";
            tb_Passw.Text = "";
            tb_RePass.Text = "";
        }

        private void btn_OK1_Click(object sender, RoutedEventArgs e)
        {
            BeeDAL.MySysUsers user = proxy.GetSSysUser(Convert.ToInt32(lb_id.Content));
            user.MySysUserName = tb_Name1.Text;
            // The password changes only after btn_pas has made tb_Passw1 visible; otherwise the
            // stored password is kept.
            user.Password = tb_Passw1.Visibility == Visibility.Visible ? tb_Passw1.Text : user.Password;
            user.Roles = cb_Role1.SelectedItem.ToString();

            proxy.SubmitChanges();
            proxy.AddOperLog(OperType.EditSysUser, Program.SysID, "更新了" + cb_Role1.SelectedItem.ToString() + tb_Name1.Text);

        }

        private void dguser_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Microsoft.Windows.Controls.DataGrid dg = sender as Microsoft.Windows.Controls.DataGrid;
            // With no selection, SelectedValue is null and Convert.ToInt32 yields 0, which is then
            // looked up like any other id.
            int a = Convert.ToInt32(dg.SelectedValue);
            BeeDAL.MySysUsers user = proxy.GetSSysUser(a);
            if (user == null) return;//重新加载列表后选中项被清空
            lb_id.Content = user.MySysUserID.ToString();
            tb_Name1.Text = user.MySysUserName.Trim();
            // Maps the stored role text to a cb_Role1 position: "超级管理员" to 0, "中级管理员" to 1,
            // anything else to 2. The combo's items must follow that order.
            int index = 0;
            if (user.Roles == "超级管理员")
            {
                index = 0;
            }
            else if (user.Roles == "中级管理员")
            {
                index = 1;
            }
            else
            {
                index = 2;
            }
            cb_Role1.SelectedIndex = index;
        }

        private void btn_pas_Click(object sender, RoutedEventArgs e)
        {
            tb_Passw1.Visibility = Visibility.Visible;
        }
    }
}
