using Cloud.DocumentBrowser;
using System.Windows.Forms;

namespace PrireTor.Commons
{
    /// <summary>
    /// 题库编码
    /// </summary>
    public enum TypeOfQuestion
    {
        /// <summary>
        /// 选择题
        /// </summary>
        Xzt =1 ,
        /// <summary>
        /// 填空题
        /// </summary>
        Tkt=2 ,
        /// <summary>
        /// 判断题
        /// </summary>
        Pdt = 3,
        /// <summary>
        /// 解答题
        /// </summary>
        Jdt = 4,
        /// <summary>
        /// 多选题
        /// </summary>
        Dxt = 5
    }


}
