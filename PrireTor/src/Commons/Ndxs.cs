/*
 * Reads every ndxs value once, on first use, into a static array in row order; Items returns that
 * shared array itself.
 */
using System.Collections.Generic;
using PrireTor.Persistents;

namespace PrireTor.Commons
{
    public class Ndxs
    {
        private static string[] _items;
        
        public static string[] Items
        {
            get { return _items; }
        }
        static Ndxs()
        {
            List<string> ndxs = AccessHelper.ExecuteSimpleList<string>("select ndxs from ndxs");
            _items = ndxs.ToArray();
        }
    }
}
