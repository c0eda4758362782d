/*
 * Serializes group records to and from the PDN binary stream as an Int32 count followed by that
 * many fixed-layout records, and builds a one-entry default list. Reading and writing must keep
 * the same field order (ExternalId, Name, Visible), or every later field in the stream shifts.
 */
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Model.Group;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    public class PdnFileWorkerGroup
    {
        public List<GroupModel> ReadGroupList(PdnBinaryReader readStream)
        {
            var groupListCount = readStream.ReadInt32();
            var groupList = new List<GroupModel>();
            for (var i = 0; i < groupListCount; i++)
            {
                var groupModel = ReadGroupModel(readStream);
                groupList.Add(groupModel);
            }
            return groupList;
        }

        /// <summary>
        /// A null list is written as count 0, so a later ReadGroupList returns an empty list rather
        /// than null.
        /// </summary>
        public void WriteGroupList(PdnBinaryWriter writeStream , List<GroupModel> groupModelList)
        {
            if (groupModelList == null)
            {
                groupModelList = new List<GroupModel>();
            }
            // Example: two groups produce the Int32 2, then two records of string, string, bool.
            writeStream.Write(groupModelList.Count);
            foreach (var groupModel in groupModelList)
            {
                WriteGroupModel(writeStream,groupModel);
            }
        }

        GroupModel ReadGroupModel(PdnBinaryReader readStream)
        {
            var groupModel = new GroupModel();
            groupModel.ExternalId = readStream.ReadString();
            groupModel.Name = readStream.ReadString();
            groupModel.Visible = readStream.ReadBoolean();
            return groupModel;
        }

        public void WriteGroupModel( PdnBinaryWriter writeStream ,GroupModel groupModel)
        {
            // A null entry is replaced by a fresh GroupModel, so the record still occupies its
            // slot and the count already written stays correct.
            if (groupModel == null)
            {
                groupModel = new GroupModel();
            }
            writeStream.Write(groupModel.ExternalId);
            writeStream.Write(groupModel.Name);
            writeStream.Write(groupModel.Visible);
        }

        public List<GroupModel> GenerateGroupModelList()
        {
            return new List<GroupModel>() { GenerateDefaultGroupModel() };
        }

        GroupModel GenerateDefaultGroupModel()
        {
            var groupModel = new GroupModel();
            groupModel.Name = "";
            groupModel.ExternalId = "";
            groupModel.Visible = true;
            return groupModel;
        }
    }
}
