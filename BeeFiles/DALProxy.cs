/*
 * Wraps one shared LINQ to SQL data context with methods that read and write system users,
 * customers, money records and operation logs. The insert and update methods change entities and
 * then call SubmitChanges on that same context. Edits made directly to objects returned by the
 * getters are saved only by a later SubmitChanges call on this instance. The query methods return
 * deferred IQueryable results that run against the database when they are enumerated.
 */
using System;
using System.Linq;
using System.Security;
using BeeDAL;

namespace BeeFiles
{
    class DALProxy
    {
        #region 数据访问属性
        /// <summary>
        /// There is one context per proxy instance, and it tracks the entities it returns. That is
        /// why SubmitChanges here saves edits made to them, while entities fetched through another
        /// DALProxy instance are not tracked by this one.
        /// </summary>
        BeeFileLTDDataContext dc = new BeeFileLTDDataContext();
        #endregion

        #region 系统用户维护
        /// <summary>
        /// 验证系统用户资料
        /// </summary>
        /// <param name="username">用户登录名</param>
        /// <param name="password">用户登录密码</param>
        /// <returns>返回系统资料中对应的用户编号，如果未找到用户可登陆返回-1</returns>
        public int ValidateUser(string username, SecureString password)
        {
            // The SecureString is copied into an unmanaged BSTR and then into an ordinary managed
            // string, so the password can be compared inside the LINQ query.
            IntPtr BSTR = System.Runtime.InteropServices.Marshal.SecureStringToBSTR(password);
            string result = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(BSTR);
            // Any runs one query to test for a match and Single runs a second one. Single throws
            // if several rows share the same name and password, so a duplicate pair makes this
            // call throw instead of returning an ID.
            if (dc.MySysUsers.Any(r => ((r.MySysUserName == username) && (r.Password == result))))//查找和输入符合的用户名和密码，能找到为true
                return dc.MySysUsers.Single(r => ((r.MySysUserName == username) && (r.Password == result))).MySysUserID;//找到则返回用户ID
            else
                return -1;
        }
        /// <summary>
        /// 添加系统用户信息
        /// </summary>
        /// <param name="uname">用户名</param>
        /// <param name="pswd">用户口令</param>
        /// <param name="role">用户角色</param>
        public void AddSysUser(string uname, string pswd, string role)
        {
            MySysUsers user = new MySysUsers();
            user.MySysUserName = uname;
            user.Password = Utility.EncryptionPswd(pswd);
            user.Roles = role;
            dc.MySysUsers.InsertOnSubmit(user);
            dc.SubmitChanges();
        }
        /// <summary>
        /// 获取系统用户资料
        /// </summary>
        /// <returns>返回一个带有全部系统用户资料的IQueryable实例</returns>
        public IQueryable<MySysUsers> GetSysUsers()
        {
            // The query is deferred, so filters added by the caller become part of the SQL. The
            // users it returns are tracked by this proxy's context.
            return dc.MySysUsers.AsQueryable();
        }
        /// <summary>
        /// 按给定ID返回用户资料
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <returns>给定ID对应的用户资料，如果ID为空返回null</returns>
        public MySysUsers GetSSysUser(int userid)
        {
            // ID 0 is treated as no user and gives null. Any other ID that does not match exactly
            // one row makes Single throw.
            if (userid == 0) return null;
            return dc.MySysUsers.Single(r => r.MySysUserID == userid);
        }
        /// <summary>
        /// 获取用户资料
        /// </summary>
        /// <param name="admin">用户名</param>
        public string GetRole(string admin)
        {
            // Single throws when no user or several users have this name, so the caller must pass
            // an existing, unique login name.
            return dc.MySysUsers.Single(r => r.MySysUserName == admin).Roles;
        }
        /// <summary>
        /// 提交对已取出的资料（如 GetSSysUser 返回的用户）所做的修改
        /// </summary>
        public void SubmitChanges()
        {
            // Saves every pending change tracked by the shared context, including edits made to
            // entities returned by GetSSysUser, GetSCustomer or GetSMoneyInfo.
            dc.SubmitChanges();
        }
        #endregion
        #region 客户信息维护
        /// <summary>
        /// 添加客户信息
        /// </summary>
        /// <param name="cn">客户名</param>
        /// <param name="sex">客户性别</param>
        /// <param name="idc">客户身份证号</param>
        /// <param name="addr">客户住址</param>
        /// <param name="job">客户职业</param>
        /// <param name="tel">联系电话</param>
        /// <param name="phone">手机</param>
        public void AddCustomer(string cn, string sex, string idc,  string addr, string job, string tel, string phone)
        {
            Customers customer = new Customers();
            customer.CustomerName = cn;
            customer.Gentle = sex;
            customer.IDCard = idc;
            customer.Address = addr;
            customer.Job = job;
            customer.Tel = tel;
            customer.Phone = phone;
            dc.Customers.InsertOnSubmit(customer);
            dc.SubmitChanges();
        }
        /// <summary>
        /// 更新客户信息
        /// </summary>
        /// <param name="cus">客户实体参数</param>
        public void UpdateCustomer(Customers cus)
        {
            // Only Address, Job, Tel and Phone are copied from the argument, so name, sex and ID
            // card number keep their stored values. First throws if the ID is not found.
            Customers cusBefo = dc.Customers.Where(c => c.CustomerID == cus.CustomerID).First();//检索修改前的记录
            cusBefo.Address = cus.Address;//修改地址字段
            cusBefo.Job = cus.Job;//修改职业字段   
            cusBefo.Tel = cus.Tel;//修改座机字段
            cusBefo.Phone = cus.Phone;//修改手机字段
            dc.SubmitChanges();//向数据库提交修改
        }
        /// <summary>
        /// 得到所有的客户资料
        /// </summary>
        /// <returns>返回一个包含全部客户资料的IQueryable实例</returns>
        public IQueryable GetAllCustomers()
        {
            // The return type is the non-generic IQueryable, so callers can bind to it or
            // enumerate it but need a cast to use typed LINQ operators.
            return dc.Customers;
        }
        /// <summary>
        /// 按给定ID返回客户资料
        /// </summary>
        /// <param name="cid">客户ID</param>
        /// <returns>给定ID对应的客户资料</returns>
        public Customers GetSCustomer(int cid)
        {
            return dc.Customers.Single(r => r.CustomerID == cid);
        }
        #endregion
        #region 资金信息维护
        /// <summary>
        /// 得到所有的金额信息
        /// </summary>
        /// <returns>返回一个包含全部金额信息的IQueryable实例</returns>
        public IQueryable GetAllMInfor()
        {
            // The two from clauses joined by an equality where act as an inner join, so a money
            // row whose CustomerID matches no customer is left out. The anonymous result type is
            // why the method returns a non-generic IQueryable.
            return from mm in dc.Money
                   from c in dc.Customers
                   where mm.CustomerID == c.CustomerID
                   select new { mm.MoneyID, c.CustomerName, mm.MoneyNum, mm.Rent, mm.DateLend, mm.DateBack };
        }
        /// <summary>
        /// 按给定ID返回金额信息
        /// </summary>
        /// <param name="mid">金额ID</param>
        /// <returns>给定ID对应的金额信息，如果ID为空返回null</returns>
        public Money GetSMoneyInfo(int mid)
        {
            // As with users, ID 0 gives null. First throws when a non-zero ID has no row.
            if (mid == 0) return null;
            return dc.Money.First(r => r.MoneyID == mid);
        }
        /// <summary>
        /// 添加金额信息
        /// </summary>
        /// <param name="money">金额实例参数</param>
        public void InsertMInfor(Money money)
        {
            // A new entity is built instead of inserting the argument, so only the copied fields
            // are used and HasBack always starts as false.
            Money mm = new Money();
            mm.CustomerID = money.CustomerID;
            mm.MoneyNum = money.MoneyNum;
            mm.DateLend = money.DateLend;
            mm.DateBack = money.DateBack;
            mm.Rent = money.Rent;
            mm.HasBack = false;
            dc.Money.InsertOnSubmit(mm);
            dc.SubmitChanges();
        }
        /// <summary>
        /// 更新金额信息
        /// </summary>
        /// <param name="MoneyID">金额编号</param>
        /// <param name="CustomerID">客户编号</param>
        /// <param name="MoneyNum">金额数目</param>
        /// <param name="Lend">借出日期</param>
        /// <param name="Back">到期日期</param>
        /// <param name="Rent">金额利率</param>
        /// <param name="hasBack">是否已还</param>
        public void UpdateMInfor(int MoneyID, int CustomerID, decimal MoneyNum, DateTime Lend, DateTime Back, decimal Rent, bool hasBack)
        {
            // MoneyID must be non-zero and must exist, since 0 yields null here. Every field,
            // including HasBack, is then overwritten from the arguments.
            Money mm = GetSMoneyInfo(MoneyID);
            mm.CustomerID = CustomerID;
            mm.MoneyNum = MoneyNum;
            mm.DateLend = Lend;
            mm.DateBack = Back;
            mm.Rent = Rent;
            mm.HasBack = hasBack;
            dc.SubmitChanges();
        }
        #endregion
        #region 操作员日志维护
        /// <summary>
        /// 添加一条操作员操作记录
        /// </summary>
        /// <param name="mytype">操作类型</param>
        /// <param name="sysuserid">操作员编号</param>
        /// <param name="description">操作描述</param>
        public void AddOperLog(OperType mytype,int sysuserid,string description)
        {
            Operations op = new Operations();
            // The enum's numeric value is what gets stored as the category.
            op.OperCatagory = (int)mytype;
            op.MySysUserID = sysuserid;
            op.Description = description;
            // This is the local time of the machine running the program.
            op.ODateTime = System.DateTime.Now;
            dc.Operations.InsertOnSubmit(op);
            dc.SubmitChanges();
        }
        /// <summary>
        /// 按给定ID返回操作类型
        /// </summary>
        /// <param name="p">操作类型ID</param>
        /// <returns>给定ID对应的操作类型</returns>
        public OperTypes GetSOperType(int p)
        {
            // Single throws unless exactly one type row has this ID.
            return dc.OperTypes.Single(r => r.ID == p);
        }
        #endregion
    }
}
