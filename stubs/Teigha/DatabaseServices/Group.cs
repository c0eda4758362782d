// Stand-in for the CAD library's Teigha.DatabaseServices.Group: a named set of entities; each member
// gets the group as a persistent reactor.
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Member ids are kept in append order, and GetAllEntityIds returns them as a new array.
    /// </summary>
    [System.Serializable]
    public class Group : DBObject
    {
        private readonly ObjectIdCollection _members = new ObjectIdCollection();

        public Group() { }
        public Group(string description, bool selectable) { Description = description; Selectable = selectable; }

        public string Name { get; set; }
        public string Description { get; set; } = "";
        public bool Selectable { get; set; } = true;
        public int NumEntities => _members.Count;

        public void Append(ObjectId id)
        {
            if (Database == null) throw new Exception(ErrorStatus.NotInDatabase);
            _members.Add(id);
            id.Target.AddPersistentReactor(ObjectId);
        }

        public void Append(ObjectIdCollection ids)
        {
            foreach (ObjectId id in ids) Append(id);
        }

        public ObjectId[] GetAllEntityIds()
        {
            var a = new ObjectId[_members.Count];
            _members.CopyTo(a, 0);
            return a;
        }
    }
}
