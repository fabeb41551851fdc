/*
 * One question's answer while a paper is answered and graded: the answer given, the grade
 * (null while ungraded) and, per knowledge point and topic of the question, whether it counts as
 * a weak point.
 */
using System.Collections.Generic;
using PrireTor.Commons;

namespace PrireTor.Views
{
    public class QuestionAnswerInfo
    {
        private Question _question;
        private int _ordinal;
        private bool? _theResult;
        private string _answer;
        private List<AttrItem> _knowledges;
        private List<AttrItem> _zts;

        public Question Question { get { return _question; } }
        public int Ordinal { get { return _ordinal; } set { _ordinal = value; } }
        public bool? TheResult { get { return _theResult; } set { _theResult = value; } }
        public string Answer { get { return _answer; } set { _answer = value; } }
        public List<AttrItem> Knowledges { get { return _knowledges; } }
        public List<AttrItem> Zts { get { return _zts; } }

        public QuestionAnswerInfo(Question question)
        {
            _question = question;
            _knowledges = new List<AttrItem>();
            foreach (int id in question.Knowledges)
            {
                _knowledges.Add(new AttrItem { AttrId = id });
            }
            _zts = new List<AttrItem>();
            foreach (int id in question.Zts)
            {
                _zts.Add(new AttrItem { AttrId = id });
            }
        }
    }

    /// <summary>
    /// A knowledge point or topic id of an answered question, and whether it was answered wrongly.
    /// </summary>
    public class AttrItem
    {
        public int AttrId { get; set; }
        public bool? IsError { get; set; }
    }
}
