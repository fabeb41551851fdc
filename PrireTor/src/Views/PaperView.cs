/*
 * Loads the paper list, optionally filtered by a name fragment, and collects the distinct years
 * found. Callers read the results through the Papers and Years properties after calling GetPapers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrireTor.Commons;
using PrireTor.Persistents;
using System.Windows.Forms;

namespace PrireTor.Views
{
    public class PaperView<T> where T: Paper, new()
    {
        private List<int> _years = null;
        private List<T> _papers = null;

        public List<T> Papers
        {
            get
            {
                return _papers;
            }
        }

        public List<int> Years
        {
            get
            {
                return _years;
            }
        }

        public PaperView()
        {
            _years = new List<int>();
        }

        /// <summary>
        /// The query sorts by year, so Years receives each distinct year once in ascending order.
        /// The search text goes in as a parameter wrapped in % wildcards, so it matches anywhere in
        /// DisplayName. On failure, the exception text is shown in a message box and null is
        /// returned.
        /// </summary>
        public List<T> GetPapers(string q = "")
        {
            try
            {
                if (string.IsNullOrEmpty(q))
                    _papers = AccessHelper.ExecuteList<T>("select * from Papers order by year, paperid");
                else
                    _papers = AccessHelper.ExecuteList<T>("select * from Papers where DisplayName like ? order by year, paperid", "%" + q + "%");

                HashSet<int> hs = new HashSet<int>();
                _years.Clear();
                foreach (var paper in _papers)
                {
                    if (hs.Add(paper.Year))
                    {
                        _years.Add(paper.Year);
                    }
                }
                hs.Clear();
                return _papers;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return null;
        }
    }
}
