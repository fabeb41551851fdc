/*
 * The common base of the program's windows (MainForm, ShowQuestionForm, ShowReadme). It adds
 * nothing to Form; the windows derive from it so that they share one type.
 */
using System.Windows.Forms;

namespace PrireTor.Windows.Forms
{
    public class FormBase : Form
    {
    }
}
