/*
 * Holds a process-wide design-mode flag in a static field that starts as true until a caller sets
 * it.
 */
namespace Cloud.DocumentBrowser
{
    public static class Common
    {
        public static bool DesignMode
        {
            set
            {
                _designMode = value;
            }
            get
            {
                return _designMode;
            }
        }

        static bool _designMode = true;
    }

}
