using System.Reflection;
using Ijcad.Runner;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Xunit;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ijcad.Tests
{
    /// <summary>Makes the drawings the tests run commands on: a fresh active document each time.</summary>
    internal static class Drawing
    {
        /// <summary>
        /// Closes every open drawing without saving before adding one from acad.dwt, so no entity
        /// or setting from an earlier test carries into the next.
        /// </summary>
        public static Document New()
        {
            foreach (Document d in Application.DocumentManager) d.CloseAndDiscard();
            return Application.DocumentManager.Add("acad.dwt");
        }

        /// <summary>
        /// Appends to the current space, which need not be model space, and commits; the returned
        /// id stays usable after the transaction ends.
        /// </summary>
        public static ObjectId Add(Document doc, Entity entity)
        {
            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                var ms = (BlockTableRecord)tr.GetObject(doc.Database.CurrentSpaceId, OpenMode.ForWrite);
                var id = ms.AppendEntity(entity);
                tr.AddNewlyCreatedDBObject(entity, true);
                tr.Commit();
                return id;
            }
        }

        /// <summary>
        /// Clears leftover answers first, so the command's prompts read only this call's answers,
        /// in the order given.
        /// </summary>
        public static System.Exception Run(Assembly part, string command, params object[] answers)
        {
            var doc = CommandRunner.ActiveDocument();
            doc.Editor.ScriptedInput.Clear();
            foreach (var a in answers) doc.Editor.ScriptedInput.Enqueue(a);
            return CommandRunner.Run(part, command);
        }
    }
}
