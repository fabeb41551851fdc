/*
 * Models one question with its attributes, chapter and knowledge links, and its place in a
 * document question group. Paper loaders fill Attrs, Subs, ParentQuestion and Paper. They also
 * push link ids in through AppendZt and AppendKnowledge after AppendKnowledgeAndZt has created
 * empty lists. Without that, Zts and Knowledges load themselves from the database on first read,
 * one query per question. Description, QuestionType and the type 1 attribute are also resolved
 * lazily and cached.
 */
using System;
using System.Collections.Generic;
using PrireTor.Persistents;
using System.Data;

namespace PrireTor.Commons
{
    public class Question
    {
        private List<int> _knowledges;
        private List<int> _zts;
        private string _description;
        private QuestionType _qt;
        private QuestionAttr _anwser;
              
        private int _questionId;
        private int _typeId;
        private int _paperId;
        private int _ordinal;       
        private string _file;
        private int _documentQuestionId;
        
        public int QuestionId { get { return _questionId; } set { _questionId = value; } }
        public int TypeId { get { return _typeId; } set { _typeId = value; } }
        public int PaperId { get { return _paperId; } set { _paperId = value; } }
        public string Description
        {
            get 
            {
                // Null or empty text is replaced by placeholder prompt text and stored, so the
                // getter never returns null or empty.
                if (_description == null || _description.Length == 0)
                {
                    _description = "（双击这里，显示该题详细内容）";
                }
                return _description;
            }
            set 
            { 
                _description = value;
                // Unlike the getter, the setter also treats whitespace-only text as empty.
                if (_description == null || _description.Trim().Length == 0)
                {
                    _description = "（双击这里，显示该题详细内容）";
                }
            }
        }
        public int Ordinal { get { return _ordinal; } set { _ordinal = value; } }        
        public string File { get { return _file; } set { _file = value; } }        
        public int DocumentQuestionId { get { return _documentQuestionId; } set { _documentQuestionId = value; } }

        public QuestionType QuestionType
        {
            get
            {
                // Resolved from TypeId on first read and cached; a null result is looked up again
                // on the next read.
                if (_qt == null)
                {
                    _qt = QuestionType.GetTypeById(this.TypeId);
                }
                return _qt;
            }
            set { _qt = value; }
        }
        
        public List<Question> Subs
        {
            get { return _subs; }
            private set { _subs = value; }
        }        
        private List<Question> _subs;

        public List<QuestionAttr> Attrs
        {
            get { return _attrs; }
            private set { _attrs = value; }
        }

        private List<QuestionAttr> _attrs;
        public void AppendZt(int ztId)
        {
            // Adds without checking for duplicates; if it has to create the list, the lazy
            // database load in Zts is skipped from then on.
            if (_zts == null)
            {
                _zts = new List<int>();
            }
            _zts.Add(ztId);
        }
        public void AppendKnowledge(int knowledgeId)
        {
            if (_knowledges == null)
            {
                _knowledges = new List<int>();
            }
            _knowledges.Add(knowledgeId);
        }
        public List<int> Zts
        {
            get
            {
                // Queries once per question when no list exists yet; a loader that has already
                // created the list prevents this query.
                if (_zts == null)
                {

                    _zts = new List<int>();
                    using (IDataReader reader = AccessHelper.ExecuteReader("select ztid from questionzts where questionid =" + this.QuestionId))
                    {
                        while (reader.Read())
                        {
                            _zts.Add(reader.GetInt32(0));
                        }
                    }
                }
                return _zts;
            }
        }

        public List<int> Knowledges
        {
            get
            {
                if (_knowledges == null)
                {

                    _knowledges = new List<int>();
                    using (IDataReader reader = AccessHelper.ExecuteReader("select knowledgeid from questionknowledges where questionid=" + this.QuestionId))
                    {
                        while (reader.Read())
                        {
                            _knowledges.Add(reader.GetInt32(0));
                        }
                    }
                }
                return _knowledges;
            }
        }

        public Question()
        {
            this.Subs = new List<Question>();
            this.Attrs = new List<QuestionAttr>();
        }

        /// <summary>
        /// Set by paper loaders for sub questions and left null for top-level questions.
        /// </summary>
        private Question _pardentQuestion;
        public Question ParentQuestion { get { return _pardentQuestion; } set { _pardentQuestion = value; } }

        internal QuestionAttr GetAnwser()
        {
            // Caches the type 1 attribute once found; while there is none, each call searches
            // Attrs again and returns null.
            if (_anwser == null)
            {
                _anwser = GetAttr(1);
            }
            return _anwser;
        }
        /// <summary>
        /// Returns the first attribute of the given type in Attrs order, or null when none matches.
        /// </summary>
        public QuestionAttr GetAttr(int attrType)
        {
            foreach (QuestionAttr item in this.Attrs)
            {
                if (item.AttrType == attrType)
                    return item;
            }
            return null;
        }
        private Paper _paper;
        public Paper Paper { get { return _paper; } set { _paper = value; } }
        /// <summary>
        /// Replaces the whole Attrs list with the result of a parameterized query, discarding
        /// attributes added by a paper loader.
        /// </summary>
        internal void LoadAttrs()
        {
            this.Attrs = AccessHelper.ExecuteList<QuestionAttr>(
               "select * from questionattrs where questionid = ?", this.QuestionId);
        }
        /// <summary>
        /// Creates only the missing lists and keeps existing ones; loaders call it before appending
        /// link rows so that a question with no rows gets empty lists instead of a lazy query.
        /// </summary>
        internal void AppendKnowledgeAndZt()
        {
            if (_zts == null)
            {
                _zts = new List<int>();
            }

            if (_knowledges == null)
            {
                _knowledges = new List<int>();
            }
        }
    }
}
