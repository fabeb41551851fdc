/*
 * Loads every knowledge point once into static tables and links them into a tree. The static
 * constructor reads all rows, indexes them by id and keeps points with ParentId 0 as roots. A
 * second pass adds each other point to its parent's SubPoints, so a parent need not come before
 * its children in the rows. Points, TopKnowledgePoints and GetKnowledgeById all read these shared
 * structures.
 */
using System;
using System.Collections.Generic;
using PrireTor.Persistents;

namespace PrireTor.Commons
{
    public class KnowledgePoint
    {
        /// <summary>
        /// Holds only the roots, the points with ParentId 0.
        /// </summary>
        private static List<KnowledgePoint> _list;
        /// <summary>
        /// Holds every loaded point in row order.
        /// </summary>
        private static List<KnowledgePoint> _points;
        private static Dictionary<int, KnowledgePoint> _knowledges;

        private int _knowledgeId;
        private string _displayName;
        private string _description;
        private int _parentId;
        private int _kmId;
        private int _oldId;
        private List<KnowledgePoint> _subPoints;
        /// <summary>
        /// Set once to the number of rows loaded; it does not follow later changes to the lists.
        /// </summary>
        private static int _count;

        public int KnowledgeId { get { return _knowledgeId; } set { _knowledgeId = value; } }
        public string DisplayName { get { return _displayName; } set { _displayName = value; } }
        public string Description { get { return _description; } set { _description = value; } }
        public int ParentId { get { return _parentId; } set { _parentId = value; } }
        public int KmId { get { return _kmId; } set { _kmId = value; } }
        public int OldId { get { return _oldId; } set { _oldId = value; } }
        public List<KnowledgePoint> SubPoints { get { return _subPoints; } set { _subPoints = value; } }


        public KnowledgePoint()
        {
            this.SubPoints = new List<KnowledgePoint>();
        }
        /// <summary>
        /// The hash comes from KnowledgeId alone, so objects with the same id hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return this.KnowledgeId.GetHashCode();
        }
        public override string ToString()
        {
            return DisplayName;
        }
        public static List<KnowledgePoint> Points
        {
            get { return _points; }
        }

        public static List<KnowledgePoint> TopKnowledgePoints
        {
            get { return _list; }
        }

        /// <summary>
        /// Returns null for an id that was not loaded.
        /// </summary>
        public static KnowledgePoint GetKnowledgeById(int id)
        {
            KnowledgePoint kp = null;
            _knowledges.TryGetValue(id, out kp);
            return kp;
        }

        public static int Count
        {
            get
            {
                return _count;
            }
            private set
            {
                _count = value;
            }
        }

        static KnowledgePoint()
        {
            _points = AccessHelper.ExecuteList<KnowledgePoint>("select * from knowledges");
            _list = new List<KnowledgePoint>();
            _count = _points.Count;
            _knowledges = new Dictionary<int, KnowledgePoint>(_points.Count);
            foreach (KnowledgePoint kp in _points)
            {
                // Add throws on a repeated KnowledgeId, and that fails the type initializer.
                _knowledges.Add(kp.KnowledgeId, kp);
                if (kp.ParentId == 0)
                    _list.Add(kp);
            }
            foreach (KnowledgePoint kp in _points)
            {
                if (kp.ParentId != 0)
                {
                    KnowledgePoint parent = null;
                    // A point whose parent id was not loaded is neither a root nor anyone's child,
                    // so it can be reached only through Points and GetKnowledgeById.
                    if (_knowledges.TryGetValue(kp.ParentId, out parent))
                    {
                        parent.SubPoints.Add(kp);
                    }
                }
            }

        }
    }
}
