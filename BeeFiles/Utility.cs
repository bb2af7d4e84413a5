namespace BeeFiles
{
    /// <summary>
    /// utility这个类提供一些关于这个系统的工具性方法
    /// </summary>
    class Utility
    {
        /// <summary>
        /// 返回password，目前未做加密
        /// </summary>
        public static string EncryptionPswd(string pswd)
        {
            
           
            // The input comes back unchanged, so callers receive the plain string.
            return pswd;
        }
    }
}
