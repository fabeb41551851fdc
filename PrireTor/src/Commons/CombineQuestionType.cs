/*
 * Records three question counts for one question type within one assembled paper, identified by
 * TypeId and PaperId; it only holds values that callers set.
 */
namespace PrireTor.Commons
{
    public class CombineQuestionType
    {
        private int _typeId;
        private int _paperId;
        private int _questionsCount1;
        private int _questionsCount2;
        private int _questionsCount3;

        public int TypeId { get { return _typeId; } set { _typeId = value; } }
        public int PaperId { get { return _paperId; } set { _paperId = value; } }
        public int QuestionsCount1 { get { return _questionsCount1; } set { _questionsCount1 = value; } }
        public int QuestionsCount2 { get { return _questionsCount2; } set { _questionsCount2 = value; } }
        public int QuestionsCount3 { get { return _questionsCount3; } set { _questionsCount3 = value; } }
    }
}
