/*
 * One attribute row of a question, kept in Question.Attrs, where GetAttr looks it up by AttrType;
 * Param1, Param2 and File carry values whose meaning depends on the type.
 */
namespace PrireTor.Commons
{
    public class QuestionAttr
    {
        private int _attrId;
        private int _questionId;
        private int _paperId;
        private int _attrType;
        private string _param1;
        private string _param2;
        private string _file;
        public int AttrId { get { return _attrId; } set { _attrId = value; } }
        public int QuestionId { get { return _questionId; } set { _questionId = value; } }
        public int PaperId { get { return _paperId; } set { _paperId = value; } }
        public int AttrType { get { return _attrType; } set { _attrType = value; } }
        public string Param1 { get { return _param1; } set { _param1 = value; } }
        public string Param2 { get { return _param2; } set { _param2 = value; } }
        public string File { get { return _file; } set { _file = value; } }

        /// <summary>
        /// Joins question id, attribute type and Param1 with colons; question 15 with type 1 and
        /// Param1 "abc" gives "15:1:abc".
        /// </summary>
        public override string ToString()
        {
            return this.QuestionId + ":" + this.AttrType + ":" + this.Param1;
        }
    }
}
