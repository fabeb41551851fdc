/*
 * Declares the handler signature for events that pass a PositionChangedEventArgs.
 */
namespace PrireTor.Windows.Media
{
    public delegate void PositionEventHandler(object sender, PositionChangedEventArgs e);

}
