/*
 * Codes of the question attributes (QuestionAttr.AttrType) that are looked up by name.
 */
namespace PrireTor.Commons
{
    public static class TypeOfAttr
    {
        /// <summary>
        /// 解析
        /// </summary>
        public const int Jie = 2;
        /// <summary>
        /// 听力材料，Param1 为听力录音文件
        /// </summary>
        public const int TingLi = 10;
    }
}
