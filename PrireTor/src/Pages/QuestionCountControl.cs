/*
 * Ties a count text box of CreatePaper's question-type list to the row and the sub-item whose
 * count it edits.
 */
using System.Windows.Forms;

namespace PrireTor.Pages
{
    public class QuestionCountControl
    {
        public TextBox TextBox { get; set; }
        public ListViewItem Item { get; set; }
        public int SubItem { get; set; }
    }
}
