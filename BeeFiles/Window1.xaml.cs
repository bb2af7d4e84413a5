/*
 * Main window that shows one management page at a time in its Main content area and limits the
 * visible menus by the logged-in role. Each button handler creates its page control on the first
 * click and keeps it in a field, so later clicks show the same instance with whatever state it
 * holds. The four expander handlers collapse the other three groups, which keeps a single menu
 * group open. On construction the window loads the stored NearDays parameter from isolated storage
 * into the static SysParameters.
 */
using System.Windows;
using System.Windows.Controls;
using BeeDAL;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization;
using System.IO; 
namespace BeeFiles
{
    /// <summary>
    /// 迎宾的窗体代码
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// 声明金额基本信息窗体变量
        /// </summary>
        Controls.MoneyAdd ma;
        /// <summary>
        /// 声明金额管理窗体变量
        /// </summary>
        Controls.MoneyManage mm;
        /// <summary>
        /// 声明客户增加窗口变量
        /// </summary>
        Controls.CustomerAdd ca;
        /// <summary>
        /// 声明客户管理窗口变量
        /// </summary>
        Controls.CustomerManagement cm;
        /// <summary>
        /// 声明逾期金额统计窗口变量
        /// </summary>
        Controls.ReportOut ro;
        /// <summary>
        /// 声明近期到期统计窗口变量
        /// </summary>
        Controls.ReportNear rn;
        /// <summary>
        /// 声明客户统计窗口变量
        /// </summary>
        Controls.ReportCustomers rc;
        /// <summary>
        /// 声明操作员统计窗口变量
        /// </summary>
        Controls.ReportOperation rop;
        /// <summary>
        /// 声明登录日志统计窗口变量
        /// </summary>
        Controls.SysOperLogin so;
        /// <summary>
        /// 声明系统参数窗口变量
        /// </summary>
        Controls.SysOperParams sop;
        /// <summary>
        /// 实例化迎宾窗口的方法
        /// </summary>
        public Window1()
        {
            // InitializeComponent must run first so that the named elements used by the handlers
            // exist.
            InitializeComponent();
            // This runs on every Window1 construction, so each new window reloads NearDays from
            // storage. An exception thrown while reading the file leaves the constructor.
            Deserialize();
        }
        /// <summary>
        /// 怎加金额按钮的点击事件，用来显示增加金额窗口
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">事件参数</param>
        private void btn_moneyadd_Click(object sender, RoutedEventArgs e)
        {
            // The page is created lazily: it is built once and reused, so its state survives when
            // the user switches to another page and back.
            if (ma == null)
            {
                ma = new Controls.MoneyAdd();
            }
            // Assigning Content replaces the page currently shown, but the old page stays alive in
            // its own field.
            Main.Content = ma;
        }
        /// <summary>
        /// 金额管理按钮的点击事件，用来显示金额管理窗口
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">事件参数</param>
        private void btn_moneymanage_Click(object sender, RoutedEventArgs e)
        {
            // Same lazy pattern as the money add page.
            if (mm == null)
            {
                mm = new Controls.MoneyManage();
            }
            Main.Content = mm;
        }
        /// <summary>
        /// 增加客户按钮的点击事件，用来增加客户窗口
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">事件参数</param>
        private void btn_customeradd_Click(object sender, RoutedEventArgs e)
        {
            // The customer add page is also cached, so fields left on it are still there the next
            // time it is shown.
            if (ca == null)
            {
                ca = new BeeFiles.Controls.CustomerAdd();
            }
            Main.Content = ca;
        }
        /// <summary>
        /// 管理客户按钮的点击事件，用来显示客户管理窗口
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">事件参数</param>
        private void btn_customermanage_Click(object sender, RoutedEventArgs e)
        {
            // The customer management page is built once, and anything it loads in its constructor
            // is not reloaded by later clicks.
            if (cm == null)
            {
                cm = new BeeFiles.Controls.CustomerManagement();
            }
            Main.Content = cm;
        }
        /// <summary>
        /// 窗口加载时的事件，用来控制三个角色显示的功能模块。
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">事件参数</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //按当前用户级别显示操作权限
            if (Program.Role == "超级管理员")
            {
                //显示全部菜单
            }
            else if (Program.Role == "中级管理员")
            {
                // With Collapsed the expander takes no layout space, and its buttons cannot be
                // clicked.
                this.ep_manage.Visibility = Visibility.Collapsed;//不显示系统菜单
            }
            else
            {
                // Any role string other than the two checked above, including null or an
                // unexpected value, falls here and gets the most restricted menu.
                this.ep_manage.Visibility = Visibility.Collapsed;//不显示系统菜单
                this.ep_customer.Visibility = Visibility.Collapsed;//不显示客户管理菜单
                // Only the operator report button is hidden inside the report group; the other
                // report buttons stay visible for this role.
                this.btn_reportoper.Visibility = Visibility.Collapsed;//不显示操作员统计窗口
            }
        }
        /// <summary>
        /// 隐藏除资金外的所有菜单事件
        /// </summary>
        private void HideExpMoney()
        {
            // Called from ep_money_Expanded. Collapsing raises Collapsed rather than Expanded, so
            // closing the other groups does not call back into these handlers.
            ep_customer.IsExpanded = false;
            ep_reprot.IsExpanded = false;
            ep_manage.IsExpanded = false;
        }
        /// <summary>
        /// 隐藏除客户管理外的所有菜单事件。
        /// </summary>
        private void HideExpCustomer()
        {
            // Leaves ep_customer as the only open group.
            ep_manage.IsExpanded = false;
            ep_money.IsExpanded = false;
            ep_reprot.IsExpanded = false;
        }
        /// <summary>
        /// 隐藏除统计报表外的所有菜单事件。
        /// </summary>
        private void HideExpReport()
        {
            // Leaves ep_reprot as the only open group.
            ep_manage.IsExpanded = false;
            ep_money.IsExpanded = false;
            ep_customer.IsExpanded = false;
        }
        /// <summary>
        /// 隐藏系统管理外的所有菜单事件。
        /// </summary>
        private void HideExpManage()
        {
            // Leaves ep_manage as the only open group. For roles where ep_manage is collapsed,
            // this is never reached.
            ep_reprot.IsExpanded = false;
            ep_money.IsExpanded = false;
            ep_customer.IsExpanded = false;
        }
        /// <summary>
        /// 逾期金额统计按钮的点击事件，用来显示逾期金额统计窗口
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">事件参数</param>
        private void btn_reportout_Click(object sender, RoutedEventArgs e)
        {
            // Report pages are cached too, so a report shown again is the same control. Anything
            // it computes in its constructor is not recomputed by this click.
            if (ro == null)
            {
                ro = new Controls.ReportOut();
            }
            Main.Content = ro;
        }
        /// <summary>
        /// 近期到期统计按钮的点击事件，用来显示近期到期统计窗口
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">事件参数</param>
        private void btn_reportnear_Click(object sender, RoutedEventArgs e)
        {
            // Same caching as the overdue report, so the near-due list is not rebuilt by this
            // click. The NearDays value is read elsewhere, not here.
            if (rn == null)
            {
                rn = new Controls.ReportNear();
            }
            Main.Content = rn;
        }
        /// <summary>
        /// 客户统计按钮的点击事件，用来显示客户统计窗口
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">事件参数</param>
        private void btn_repcustomer_Click(object sender, RoutedEventArgs e)
        {
            if (rc == null)
            {
                rc = new BeeFiles.Controls.ReportCustomers();
            }
            Main.Content = rc;
        }
        /// <summary>
        /// 操作员统计按钮的点击事件，用来显示操作员统计功能
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">事件参数</param>
        private void btn_reportopera_Click(object sender, RoutedEventArgs e)
        {
            // This button is collapsed for the lowest role in Window_Loaded, so only the other
            // roles reach this handler.
            if (rop == null)
            {
                rop = new Controls.ReportOperation();
            }
            Main.Content = rop;
        }
        /// <summary>
        /// 系统登录统计按钮的点击事件，用来显示系统登录统计窗口
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">事件参数</param>
        private void btn_syslogin_Click(object sender, RoutedEventArgs e)
        {
            // Lives inside ep_manage, which only the first role in Window_Loaded can see.
            if (so == null)
            {
                so = new Controls.SysOperLogin();
            }
            Main.Content = so;
        }
        /// <summary>
        /// 系统参数按钮的点击事件，用来显示系统参数窗口
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">事件参数</param>
        private void btn_sysparams_Click(object sender, RoutedEventArgs e)
        {
            // Also inside ep_manage. The parameters page is reused, so it shows the control as it
            // was left.
            if (sop == null)
            {
                sop = new Controls.SysOperParams();
            }
            Main.Content = sop;
        }
        /// <summary>
        /// 资金菜单的展开事件，用来控制其它菜单的隐藏
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">事件参数</param>
        private void ep_money_Expanded(object sender, RoutedEventArgs e)
        {
            HideExpMoney();
        }
        /// <summary>
        /// 客户资料的展开事件，用来控制其它菜单的隐藏
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">事件参数</param>
        private void ep_customer_Expanded(object sender, RoutedEventArgs e)
        {
            HideExpCustomer();
        }
        /// <summary>
        /// 统计报表的展开事件，用来控制其它菜单的隐藏
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">事件参数</param>
        private void ep_reprot_Expanded(object sender, RoutedEventArgs e)
        {
            HideExpReport();
        }
        /// <summary>
        /// 系统管理的展开事件，用来控制其它菜单的隐藏
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">事件参数</param>
        private void ep_manage_Expanded(object sender, RoutedEventArgs e)
        {
            HideExpManage();
        }
        /// <summary>
        /// 读取文件中的NearDats
        /// </summary>
        public static void Deserialize()
        {
            // The User, Domain and Assembly scope gives a store tied to the current user,
            // application domain and assembly. The null evidence types let the runtime choose the
            // identity evidence.
            IsolatedStorageFile stor = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | 
                IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly, null, null);//得到文件存储区的当前用户、所在域和程序集/类型信息
            // OpenOrCreate means a first run creates an empty file, which the length test below
            // treats as having no saved parameters.
            using (Stream destination = new IsolatedStorageFileStream(SysParameters.Isostoragefn, FileMode.OpenOrCreate, stor))
            {//如果文件存在则打开，否则创建新文件
                // A length of zero means the file was just created or never written, so the
                // default is used.
                if (destination != null && destination.Length > 0)
                {
                    IFormatter serializer = new BinaryFormatter();
                    // The file must contain one serialized SysParametersForStorage object; other
                    // content makes Deserialize or the cast throw.
                    SysParametersForStorage ncl = (SysParametersForStorage)serializer.Deserialize(destination);
                    // Only NearDays is copied from the stored object into the static
                    // SysParameters.
                    SysParameters.NearDays = ncl.NearDays;//从文件中检索系统参数
                }
                else
                    SysParameters.NearDays = 30;//文件刚创建或为空时对系统参数赋初值
            }
            // The stream has already been closed by the using block before the store is released.
            stor.Dispose();
        }
    }
}
