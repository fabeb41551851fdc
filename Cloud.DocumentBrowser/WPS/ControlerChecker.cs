/*
 * The checker ControlFactory always loads first: it tells a WPS document from a Word one by the
 * name of the application behind the document, read late bound; a document whose application
 * name cannot be read is not a WPS one.
 */
namespace Cloud.DocumentBrowser.WPS
{
    public class ControlerChecker : IControlerChecker
    {
        public bool Validate(object obj)
        {
            try
            {
                dynamic document = obj;
                string name = document.Application.Name;
                return name.ToUpper().Contains("WPS");
            }
            catch
            {
                return false;
            }
        }
    }
}
