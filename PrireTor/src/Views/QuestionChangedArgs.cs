/*
 * Event data carrying a question's answer record and an index, both settable by whoever raises the
 * event.
 */
using System;
using PrireTor.Commons;

namespace PrireTor.Views
{
    public class QuestionChangedArgs : EventArgs
    {
        QuestionAnswerInfo _questionAnswerInfo;
        int _questionIndex;

        public QuestionAnswerInfo QuestionAnswerInfo { get => _questionAnswerInfo; set => _questionAnswerInfo = value; }
        public int QuestionIndex { get => _questionIndex; set => _questionIndex = value; }
    }
}
