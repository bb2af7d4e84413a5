/*
 * Maps the BeeFile SQL Server database for LINQ to SQL. The data context opens on the connection
 * string from the application settings and hands out one queryable table for each of the five row
 * classes, whose properties bind by attribute to columns of the same name. Every class except
 * OperTypes has an integer key that the database generates. Money and Operations point to
 * customers, users and operation types only through plain integer columns with no association
 * members, so queries must write these joins themselves.
 */
namespace BeeDAL
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// BeeFile 数据库的 LINQ to SQL 数据上下文（表结构见 BeeFile.sql）
    /// </summary>
    [Database(Name = "BeeFile")]
    public partial class BeeFileLTDDataContext : DataContext
    {
        /// <summary>
        /// Static, so every context instance shares one mapping source and the model it derives
        /// from these attributes.
        /// </summary>
        private static readonly MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// Each instance keeps its own cache of loaded rows and pending changes, so a new context
        /// sees current data.
        /// </summary>
        public BeeFileLTDDataContext()
            : base(global::BeeFiles.Properties.Settings.Default.BeeFileConnectionString, mappingSource)
        {
        }

        public Table<MySysUsers> MySysUsers
        {
            get { return this.GetTable<MySysUsers>(); }
        }

        public Table<Customers> Customers
        {
            get { return this.GetTable<Customers>(); }
        }

        public Table<Money> Money
        {
            get { return this.GetTable<Money>(); }
        }

        public Table<Operations> Operations
        {
            get { return this.GetTable<Operations>(); }
        }

        public Table<OperTypes> OperTypes
        {
            get { return this.GetTable<OperTypes>(); }
        }
    }

    /// <summary>
    /// 系统用户
    /// </summary>
    [Table(Name = "dbo.MySysUsers")]
    public class MySysUsers
    {
        /// <summary>
        /// Leave this at 0 when inserting; the database assigns the value and SubmitChanges reads
        /// it back into the object.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int MySysUserID { get; set; }

        [Column]
        public string MySysUserName { get; set; }

        [Column]
        public string Password { get; set; }

        [Column]
        public string Roles { get; set; }
    }

    /// <summary>
    /// 客户资料
    /// </summary>
    [Table(Name = "dbo.Customers")]
    public class Customers
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int CustomerID { get; set; }

        [Column]
        public string CustomerName { get; set; }

        [Column]
        public string Gentle { get; set; }

        [Column]
        public string IDCard { get; set; }

        [Column]
        public string Address { get; set; }

        [Column]
        public string Job { get; set; }

        [Column]
        public string Tel { get; set; }

        [Column]
        public string Phone { get; set; }
    }

    /// <summary>
    /// 贷款（金额）信息
    /// </summary>
    [Table(Name = "dbo.Money")]
    public class Money
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int MoneyID { get; set; }

        [Column]
        public int CustomerID { get; set; }

        [Column]
        public decimal MoneyNum { get; set; }

        [Column]
        public DateTime DateLend { get; set; }

        [Column]
        public DateTime DateBack { get; set; }

        [Column]
        public decimal Rent { get; set; }

        /// <summary>
        /// False marks a loan that is still owed; the overdue and due-soon report queries select
        /// only rows where this is 0.
        /// </summary>
        [Column]
        public bool HasBack { get; set; }
    }

    /// <summary>
    /// 操作员日志
    /// </summary>
    [Table(Name = "dbo.Operations")]
    public class Operations
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int OperID { get; set; }

        /// <summary>
        /// Holds an OperTypes.ID; the operations report joins on it.
        /// </summary>
        [Column]
        public int OperCatagory { get; set; }

        [Column]
        public int MySysUserID { get; set; }

        [Column]
        public string Description { get; set; }

        [Column]
        public DateTime ODateTime { get; set; }
    }

    /// <summary>
    /// 操作类型（编号见 OperType）
    /// </summary>
    [Table(Name = "dbo.OperTypes")]
    public class OperTypes
    {
        [Column(IsPrimaryKey = true)]
        public int ID { get; set; }
    }
}
