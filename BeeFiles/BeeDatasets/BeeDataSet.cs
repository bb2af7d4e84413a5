/*
 * Builds the untyped data set that the reports read, and the adapters that fill it from the
 * BeeFile database. The data set creates four empty tables by name. Each adapter holds one fixed
 * SELECT, opens its own connection for each Fill, binds any parameters, and lets SqlDataAdapter
 * add the table's columns from the first result. The two loan adapters share the unpaid-loan query
 * and differ only in the date filter, so a loan due today shows up only in the due-soon table.
 */
namespace BeeDatasets
{
    using System.Data;

    /// <summary>
    /// 报表用的数据集：每张表由 BeeDataSetTableAdapters 中同名的表适配器填充
    /// </summary>
    public class BeeDataSet : DataSet
    {
        public BeeDataSet()
        {
            // The tables start with no columns; the first Fill adds them from the query result, so
            // the column names come from the adapters' SELECT lists.
            this.Tables.Add("Customers");
            this.Tables.Add("Operations");
            this.Tables.Add("MoneyOut");
            this.Tables.Add("MoneyNear");
        }

        public DataTable Customers
        {
            get { return this.Tables["Customers"]; }
        }

        public DataTable Operations
        {
            get { return this.Tables["Operations"]; }
        }

        public DataTable MoneyOut
        {
            get { return this.Tables["MoneyOut"]; }
        }

        public DataTable MoneyNear
        {
            get { return this.Tables["MoneyNear"]; }
        }
    }
}

namespace BeeDatasets.BeeDataSetTableAdapters
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// 表适配器的共同部分：按 BeeFileConnectionString 执行一条 SELECT 并填充表
    /// </summary>
    public abstract class BeeTableAdapter
    {
        /// <summary>
        /// 未还贷款及其客户的姓名与电话（逾期与近期到期两个统计共用）
        /// </summary>
        protected const string UnpaidLoansText =
            "SELECT m.MoneyID, c.CustomerName, c.Tel, c.Phone, m.MoneyNum, m.Rent, m.DateLend, m.DateBack " +
            "FROM dbo.Money m JOIN dbo.Customers c ON c.CustomerID = m.CustomerID WHERE m.HasBack = 0 ";

        private readonly string selectText;

        protected BeeTableAdapter(string selectText)
        {
            this.selectText = selectText;
        }

        /// <summary>
        /// This defaults to false, and then a second Fill adds the same rows again. The tables get
        /// columns but no primary key, so nothing can be merged.
        /// </summary>
        public bool ClearBeforeFill { get; set; }

        /// <summary>
        /// Returns the number of rows added. SqlDataAdapter.Fill opens the closed connection and
        /// closes it again, and the using blocks dispose everything even when the query throws.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            using (SqlConnection connection = new SqlConnection(global::BeeFiles.Properties.Settings.Default.BeeFileConnectionString))
            using (SqlCommand command = new SqlCommand(this.selectText, connection))
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                this.AddParameters(command.Parameters);
                if (this.ClearBeforeFill)
                {
                    // The table is cleared before the query runs, so a failing query leaves it
                    // empty.
                    dataTable.Clear();
                }
                return adapter.Fill(dataTable);
            }
        }

        protected virtual void AddParameters(SqlParameterCollection parameters)
        {
        }
    }

    /// <summary>
    /// 客户统计
    /// </summary>
    public class CustomersTableAdapter : BeeTableAdapter
    {
        public CustomersTableAdapter()
            : base("SELECT CustomerID, CustomerName, Gentle, IDCard, Address, Job, Tel, Phone FROM dbo.Customers ORDER BY CustomerID")
        {
        }
    }

    /// <summary>
    /// 操作员统计：操作员名、操作类型名、描述与时间
    /// </summary>
    public class OperationsTableAdapter : BeeTableAdapter
    {
        public OperationsTableAdapter()
            : base("SELECT o.OperID, u.MySysUserName, t.OperName, o.Description, o.ODateTime FROM dbo.Operations o " +
                   "LEFT JOIN dbo.MySysUsers u ON u.MySysUserID = o.MySysUserID " +
                   "LEFT JOIN dbo.OperTypes t ON t.ID = o.OperCatagory ORDER BY o.ODateTime")
        {
        }
    }

    /// <summary>
    /// 逾期金额统计：未还且还款日期早于今天的贷款
    /// </summary>
    public class MoneyOutTableAdapter : BeeTableAdapter
    {
        /// <summary>
        /// The comparison is strictly before today, so a loan due today is not counted as overdue.
        /// </summary>
        public MoneyOutTableAdapter()
            : base(UnpaidLoansText + "AND m.DateBack < @today ORDER BY m.DateBack")
        {
        }

        protected override void AddParameters(SqlParameterCollection parameters)
        {
            parameters.Add("@today", SqlDbType.Date).Value = DateTime.Today;
        }
    }

    /// <summary>
    /// 近期到期统计：未还且还款日期在今天到今天加 SysParameters.NearDays 天之间的贷款
    /// </summary>
    public class MoneyNearTableAdapter : BeeTableAdapter
    {
        /// <summary>
        /// Both ends are inclusive: with NearDays 7 on the 10th, due dates from the 10th up to the
        /// 17th match. A negative NearDays makes the range empty.
        /// </summary>
        public MoneyNearTableAdapter()
            : base(UnpaidLoansText + "AND m.DateBack >= @today AND m.DateBack <= DATEADD(day, @days, @today) ORDER BY m.DateBack")
        {
        }

        protected override void AddParameters(SqlParameterCollection parameters)
        {
            parameters.Add("@today", SqlDbType.Date).Value = DateTime.Today;
            // Both values are read at each Fill, so a changed NearDays or a new day takes effect
            // on the next refresh.
            parameters.Add("@days", SqlDbType.Int).Value = global::BeeFiles.SysParameters.NearDays;
        }
    }
}
