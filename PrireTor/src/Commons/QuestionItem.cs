/*
 * One result row that pairs a question id with either a chapter id or a knowledge point id, filled
 * through the ItemId column alias in the paper queries.
 */
namespace PrireTor.Commons
{
    class QuestionItem
    {
        private int _questionId;
        private int _itemId;

        public int QuestionId { get { return _questionId; } set { _questionId = value; } }
        public int ItemId { get { return _itemId; } set { _itemId = value; } }
    }
}
