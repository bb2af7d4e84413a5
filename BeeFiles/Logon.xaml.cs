/*
 * Login window shown modally by Program.Main. A non-empty name and password are checked with
 * DALProxy.ValidateUser. On success, the user id, role and logged-on flag are stored in Program's
 * static properties before the window closes.
 */
namespace BeeFiles
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Logon.xaml 的交互逻辑
    /// </summary>
    public partial class Logon : Window
    {
        DALProxy proxy = new DALProxy();
        public Logon()
        {
            InitializeComponent();
        }

        private void btn_ok_Click(object sender, RoutedEventArgs e)
        {
            String name = tb_user.Text;
            // SecurePassword.Length gives the character count without reading the password text.
            int passw = tb_pswd.SecurePassword.Length;
            if ((name != "") && (passw != 0))
            {
                // ValidateUser returns -1 for a failed login; any other value is used as the user
                // id.
                if (proxy.ValidateUser(name, tb_pswd.SecurePassword) != -1)
                {
                    Program.SysID = proxy.ValidateUser(name, tb_pswd.SecurePassword);
                    Program.Role = proxy.GetRole(name);
                    Program.IsLogon = true;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("请输入正确的用户名与密码。");
                }
            }
            else
            {
                MessageBox.Show("请输入正确的用户名与密码。");
            }
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing without setting Program.IsLogon makes Program shut the application down.
            this.Close();
        }
    }
}
