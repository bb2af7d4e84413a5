namespace BeeFiles
{
    /// <summary>
    /// Numbering starts at 1, and each later member takes the next value.
    /// </summary>
    enum OperType
    {
        AddCustomer = 1,//"添加客户"
        UpdateCustomer,//"更新客户"
        AddMoney,//"添加贷款"
        UpdateMoney,//"更新贷款"
        AddSysUser,//"添加系统用户"
        EditSysUser,//"编辑系统用户"
        EditOperParams,//"修改常用参数"
    }
}
