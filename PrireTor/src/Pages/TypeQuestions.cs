/*
 * The questions of one type on a paper, gathered by ShowPaper to write them under one heading.
 */
using System.Collections.Generic;
using PrireTor.Commons;

namespace PrireTor.Pages
{
    public class TypeQuestions
    {
        private List<Question> _questions;

        public QuestionType QuestionType { get; set; }

        public List<Question> Questions
        {
            get { return _questions; }
        }

        public TypeQuestions()
        {
            _questions = new List<Question>();
        }
    }
}
