/*
 * A topic (专题), loaded once with every other topic from the Zts table.
 */
using System.Collections.Generic;
using PrireTor.Persistents;

namespace PrireTor.Commons
{
    public class Zt
    {
        private static List<Zt> _zts;
        private static Dictionary<int, Zt> _dict;

        private int _ztId;
        private string _displayName;

        public int ZtId { get { return _ztId; } set { _ztId = value; } }
        public string DisplayName { get { return _displayName; } set { _displayName = value; } }

        public static List<Zt> Zts
        {
            get { return _zts; }
        }

        /// <summary>
        /// Returns null for an id that was not loaded.
        /// </summary>
        public static Zt GetZt(int id)
        {
            Zt zt = null;
            _dict.TryGetValue(id, out zt);
            return zt;
        }

        static Zt()
        {
            _zts = AccessHelper.ExecuteList<Zt>("select * from zts order by ztid");
            _dict = new Dictionary<int, Zt>(_zts.Count);
            foreach (Zt zt in _zts)
            {
                _dict[zt.ZtId] = zt;
            }
        }
    }
}
