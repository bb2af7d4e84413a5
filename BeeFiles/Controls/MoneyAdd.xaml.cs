/*
 * Records a new loan from a form. The customer id, amount, dates and rent are parsed and the dates
 * are checked. The loan is then inserted through DALProxy and logged under Program.SysID, and the
 * form is cleared. A parse error from any field ends up in the single catch below.
 */
namespace BeeFiles.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// MoneyAdd.xaml 的交互逻辑
    /// </summary>
    public partial class MoneyAdd : UserControl
    {
        public MoneyAdd()
        {
            InitializeComponent();
        }
        DALProxy proxy = new DALProxy();
        private void Button_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                //新增贷款
                BeeDAL.Money mny = new BeeDAL.Money();
                DateTime dtLend = DateTime.Parse(dp_lend.Text);
                DateTime dtBack = DateTime.Parse(dp_back.Text);
                // The comparison is strict: a return date equal to the lend date is accepted, and
                // only an earlier return date stops the save.
                if (dtLend > dtBack)
                {
                    MessageBox.Show("还款日期早于贷款日期！");
                    return;
                }
                mny.CustomerID = int.Parse(tb_cid.Text);
                mny.MoneyNum = decimal.Parse(tb_money.Text);
                mny.DateLend = dtLend;
                mny.DateBack = dtBack;
                mny.Rent = decimal.Parse(tb_rent.Text);
                proxy.InsertMInfor(mny);
                // The log text parses the id and amount again, so it shows them as numbers, e.g.
                // an id typed as "0100" is logged as 100.
                string strInfo = "客户" + int.Parse(tb_cid.Text) + "贷款" + decimal.Parse(tb_money.Text) + "";
                proxy.AddOperLog(OperType.AddMoney, Program.SysID, strInfo);
                this.Clear();
                MessageBox.Show("新增贷款成功！");
            }
            catch (Exception ex)
            {
                // Format and overflow errors from any Parse call share one generic message. Any
                // other exception, such as one from the proxy, shows its own text.
                MessageBox.Show(ex is FormatException || ex is OverflowException ? "输入数据格式不正确！" : ex.Message);

            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.Clear();
        }

        /// <summary>
        /// Empties all five inputs; the reset button uses the same routine.
        /// </summary>
        private void Clear()
        {
            this.tb_cid.Text = "";
            this.tb_money.Text = "";
            this.tb_rent.Text = "";
            this.dp_back.Text = "";
            this.dp_lend.Text = "";
            
        }
    }
}
