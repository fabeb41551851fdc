/*
 * Picks and builds the suite-specific office handler by reflection: a checker from the WPS
 * assembly inspects the active document to choose "WPS" or "Word", and that name selects which
 * assembly's DocumentControler is created.
 */
using System;
using AxOfficeControlLIB;


namespace Cloud.DocumentBrowser
{
    public interface IControlerChecker
    {
        bool Validate(object obj);
    }
    class ControlFactory
    {
        public static string GetControlerType(object obj)
        {
            string flag = "WPS";
            System.Type typeChecker =System.Type.GetType(
                string.Format("Cloud.DocumentBrowser.{0}.ControlerChecker,Cloud.DocumentBrowser.{0}", flag));

            IControlerChecker checker = (IControlerChecker)System.Activator.CreateInstance(typeChecker);
            if(checker.Validate(obj))
            {
                return "WPS";
            }
            return "Word";
        }

        public static IOfficeControler GetControler(string typeName)
        {
            // For example "Word" resolves to Cloud.DocumentBrowser.Word.DocumentControler in
            // assembly Cloud.DocumentBrowser.Word; an unresolved type gives null, which
            // CreateInstance rejects with an exception.
            System.Type type = System.Type.GetType(string.Format("Cloud.DocumentBrowser.{0}.DocumentControler,Cloud.DocumentBrowser.{0}",typeName));
            return (IOfficeControler)System.Activator.CreateInstance(type);
        }
    }
}
