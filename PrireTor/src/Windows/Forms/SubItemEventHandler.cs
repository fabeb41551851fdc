using System.Windows.Forms;

namespace PrireTor.Windows.Forms
{
    /// <summary>
    /// Represents the method that will handle a subitem event of a <see cref="ListView"/>
    /// </summary>
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);

    /// <summary>
    /// Represents the method that will handle the end of a subitem edit of a <see cref="ListView"/>
    /// </summary>
    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);
}
