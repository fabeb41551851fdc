/*
 * Holds the choices for assembling a paper: lists of chapter, knowledge point and question type
 * ids. The constructor creates all three lists empty, and the properties have no setters, so
 * callers can add to the lists but never replace them.
 */
using System.Collections.Generic;

namespace PrireTor.Commons
{
    //试题组卷设置
    public class CombineSettings
    {
        private List<int> _knowledges;

        private List<int> _zts;
        private List<int> _questionTypes; public List<int> QuestionTypes { get { return _questionTypes; } }
        public List<int> Zts { get { return _zts; } }
        public List<int> Knowledges { get{return _knowledges;} }
        public CombineSettings()
        {
            _zts = new List<int>();
            _knowledges = new List<int>();
            _questionTypes = new List<int>();
        }
        
    }
}
