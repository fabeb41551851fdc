/*
 * Steps a student through a paper's questions one at a time, keeping one answer record per
 * question with a zero-based Ordinal. The position lives in _questionIdx, which starts at -1 so
 * the first Next returns question 0. Next and Prev move one step, and at either end they return
 * null without moving. GetQuestion(index) jumps straight to an index and sets the position.
 */
using System;
using System.Collections.Generic;
using PrireTor.Commons;

namespace PrireTor.Views
{
    //用于答卷
    public class AnswerQuestionView
    {
        private Paper _paper;
        private int _questionIdx;
        private List<QuestionAnswerInfo> _results;

        public List<QuestionAnswerInfo> Answers
        {
            get { return _results; }
        }

        public int QuestionIndex
        {
            get { return _questionIdx; }
            set { _questionIdx = value; }
        }

        public Paper Paper
        {
            get { return _paper; }
        }

        public bool HasQuestions
        {
            get { return _paper.Questions.Count > 0; }
        }

        public AnswerQuestionView(Paper paper)
        {
            _paper = paper;
            _questionIdx = -1;
            List<Question> qs = _paper.Questions;
            _results = new List<QuestionAnswerInfo>(qs.Count);
            int idx = 0;
            foreach (Question q in qs)
            {
                _results.Add(new QuestionAnswerInfo(q) { Ordinal = idx });
                idx++;
            }
        }

        public QuestionAnswerInfo GetQuestion(int index)
        {
            _questionIdx = index;
            return _results[index];
        }

        /// <summary>
        /// Calling this before any Next or GetQuestion(index) indexes with -1 and throws.
        /// </summary>
        public QuestionAnswerInfo GetQuestion()
        {
            return _results[_questionIdx];
        }

        public QuestionAnswerInfo Next()
        {
            QuestionAnswerInfo q = null;
            // With three questions the indexes run 0 to 2; from 2 the check 2 < 2 fails, so null
            // is returned.
            if (_questionIdx < _paper.Questions.Count - 1)
            {
                _questionIdx++;
                q = _results[_questionIdx];
            }
            return q;
        }

        public QuestionAnswerInfo Prev()
        {
            QuestionAnswerInfo q = null;
            if (_questionIdx > 0)
            {
                _questionIdx--;
                q = _results[_questionIdx];
            }
            return q;
        }
    }
}
