/*
 * Holds application parameters: a serializable class carrying one near-repayment day count, and a
 * static holder with its own day count and the storage file name.
 */
using System;

namespace BeeFiles
{
    /// <summary>
    /// 系统参数
    /// </summary>
    [Serializable]
    public class SysParametersForStorage
    {
        public SysParametersForStorage() { }
        private int DayList;
        /// <summary>
        /// 近期还款数
        /// </summary>
        public int NearDays
        {
            get { return DayList; }
            set { DayList = value; }
        }
    }
    public static class SysParameters
    {
        /// <summary>
        /// 保存的文件名
        /// </summary>
        private static string ISOF;
        public static string Isostoragefn
        {
            get { return ISOF; }
            set { ISOF = value; }
        }
        /// <summary>
        /// 近期还款数
        /// </summary>
        private static int Days;
        /// <summary>
        /// Starts at 0 until something assigns it.
        /// </summary>
        public static int NearDays
        {
            get { return Days; }
            set { Days = value; }
        }
        static SysParameters()
        {
            // Runs before SysParameters is first used, so Isostoragefn has its file name from the
            // start.
            SysParameters.Isostoragefn = "beefileiso";
        }
    }
}
