/*
 * A question type, loaded once with every other type from the QuestionTypes table in the types'
 * order. QuestionTypeInfo is the TypeOfQuestion code that decides how answers are taken and
 * graded; the DefaultCount values are the counts a new practice paper starts with.
 */
using System.Collections.Generic;
using PrireTor.Persistents;

namespace PrireTor.Commons
{
    public class QuestionType
    {
        private static List<QuestionType> _types;
        private static Dictionary<int, QuestionType> _dict;

        private int _typeId;
        private string _displayName;
        private string _description;
        private int _questionTypeInfo;
        private string _defaultCount1;
        private string _defaultCount2;
        private string _defaultCount3;

        public int TypeId { get { return _typeId; } set { _typeId = value; } }
        public string DisplayName { get { return _displayName; } set { _displayName = value; } }
        public string Description { get { return _description; } set { _description = value; } }
        public int QuestionTypeInfo { get { return _questionTypeInfo; } set { _questionTypeInfo = value; } }
        public string DefaultCount1 { get { return _defaultCount1; } set { _defaultCount1 = value; } }
        public string DefaultCount2 { get { return _defaultCount2; } set { _defaultCount2 = value; } }
        public string DefaultCount3 { get { return _defaultCount3; } set { _defaultCount3 = value; } }

        public static List<QuestionType> Types
        {
            get { return _types; }
        }

        /// <summary>
        /// Returns null for an id that was not loaded.
        /// </summary>
        public static QuestionType GetTypeById(int id)
        {
            QuestionType type = null;
            _dict.TryGetValue(id, out type);
            return type;
        }

        static QuestionType()
        {
            _types = AccessHelper.ExecuteList<QuestionType>("select * from questiontypes order by ordinal");
            _dict = new Dictionary<int, QuestionType>(_types.Count);
            foreach (QuestionType type in _types)
            {
                _dict[type.TypeId] = type;
            }
        }
    }
}
