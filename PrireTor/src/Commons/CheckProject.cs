/*
 * Holds one analysis project: its id, name and creation time, the ids of the papers it covers, and
 * three result sets keyed by knowledge point, chapter and question type. It only holds data and
 * loads nothing; callers set every member.
 */
using System;
using System.Collections.Generic;
using PrireTor.Persistents;
using PrireTor.Views;

namespace PrireTor.Commons
{
    public class CheckProject
    {
        private int _projectId;        
        private string _displayName;
        /// <summary>
        /// Stored separately from Papers, and nothing here keeps it equal to Papers.Count.
        /// </summary>
        private int _papersCount;        
        private List<int> _papers;
        private DateTime _createTime;
        private ProjectResult<KnowledgePoint> _knowledgeResult;
        private ProjectResult<Zt> _ztResult;
        private int _errorNdxsCount;
        private ProjectResult<QuestionType> _typeResult;
        
        public int ProjectId { get { return _projectId; } set { _projectId = value; } }
        public string DisplayName { get { return _displayName; } set { _displayName = value; } }
        public int PapersCount { get { return _papersCount; } set { _papersCount = value; } }
        /// <summary>
        /// Null until assigned, because there is no constructor that creates the list.
        /// </summary>
        public List<int> Papers { get { return _papers; } set { _papers = value; } }
        public DateTime CreateTime { get { return _createTime; } set { _createTime = value; } }
        public ProjectResult<KnowledgePoint> KnowledgeResult { get { return _knowledgeResult; } set { _knowledgeResult = value; } }
        public ProjectResult<Zt> ZtResult { get { return _ztResult; } set { _ztResult = value; } }
        public int ErrorNdxsCount
        {
            get { return _errorNdxsCount; }
            set { _errorNdxsCount = value; }
        }
        public ProjectResult<QuestionType> TypeResult { get { return _typeResult; } set { _typeResult = value; } }

    }
}
