/*
 * Ties a paper to an analysis project by id and object and adds a saved flag; the questions still
 * load through Paper's lazy Questions cache unchanged.
 */
namespace PrireTor.Commons
{
    public class ProjectPaper : Paper
    {
        private int _projectId;
        private CheckProject _project;
        private bool _saved;
        public int ProjectId { get { return _projectId; } set { _projectId = value; } }
        public CheckProject Project { get { return _project; } set { _project = value; } }
        public bool Saved { get { return _saved; } set { _saved = value; } }
    }
}
