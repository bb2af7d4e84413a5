using System;

namespace BeeFiles.Controls
{
    public partial class MoneyManage : System.Windows.Controls.UserControl
    {
        public MoneyManage()
        {
            this.InitializeComponent();
        }
        private DALProxy proxy = new DALProxy();
        private int moneyid;

        /// <summary>
        /// 初始化
        /// </summary>
        private void dataGrid1_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.dg_moneymanage.ItemsSource = proxy.GetAllMInfor();
        }
        /// <summary>
        /// 显示选中的贷款记录
        /// </summary>
        private void dg_moneymanage_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        { 
            Microsoft.Windows.Controls.DataGrid dg = sender as Microsoft.Windows.Controls.DataGrid;
            // SelectedValuePath is MoneyID, so SelectedValue is the loan's id; when the selection
            // is cleared, as after the grid is reloaded, it is null, no loan comes back and the
            // fields are left as they are.
            BeeDAL.Money m = proxy.GetSMoneyInfo(Convert.ToInt32(dg.SelectedValue));
            if (m == null) return;
            this.tb_cid.Content = m.CustomerID.ToString();
            this.tb_money.Text = m.MoneyNum.ToString();
            this.tb_rent.Text = m.Rent.ToString();
            this.dp_lend.Text = m.DateLend.ToString();
            this.dp_back.Text = m.DateBack.ToString();
            // Keeps the id of the record shown, so the later update targets it.
            moneyid = m.MoneyID;
        }
        /// <summary>
        /// 更新
        /// </summary>
        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            DateTime? dtlend = this.dp_lend.SelectedDate;
            DateTime? dtback = this.dp_back.SelectedDate;
            int cid;
            decimal moneynum, rent;
            // A missing date, no loan picked or a non-numeric amount or rate is bad input: nothing
            // is updated. Both dates set, their order is checked.
            if (dtlend == null || dtback == null)
            {
                System.Windows.MessageBox.Show("输入数据格式不正确！");
            }
            else if(dtlend > dtback)
            {
                System.Windows.MessageBox.Show("还款日期早于贷款日期！");
            }
            else if (!int.TryParse(Convert.ToString(this.tb_cid.Content).Trim(), out cid)
                || !decimal.TryParse(this.tb_money.Text.Trim(), out moneynum) || !decimal.TryParse(this.tb_rent.Text.Trim(), out rent))
            {
                System.Windows.MessageBox.Show("输入数据格式不正确！");
            }
            else
            {
                DateTime lend = (DateTime)dtlend;
                DateTime back = (DateTime)dtback;
                // IsChecked is nullable; the cast assumes the box is never in its indeterminate
                // state.
                bool bck = (bool)this.ckBack.IsChecked;
                proxy.UpdateMInfor(moneyid, cid, moneynum, lend, back, rent, bck);
                proxy.AddOperLog(OperType.UpdateMoney, Program.SysID, "更新贷款记录：" + moneyid.ToString());
                // Reloading the grid changes its selection and raises SelectionChanged again.
                this.dg_moneymanage.ItemsSource = proxy.GetAllMInfor();
                System.Windows.MessageBox.Show("更新成功！");
            }
        }
    }
}
