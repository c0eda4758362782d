/*
 * Plain container for a persisted component: header fields that identify its type, serial number
 * and revision, plus a Body of member DTOs. Every setter stores its argument unchecked, so Body
 * may be null. FieldCount is kept separately, and nothing here ties it to Body's length.
 * ProjectDto extends this type with project fields.
 */
using System;
using Brimeto.Sdk.Dto.Persistence;

namespace Brimeto.Sdk.Dto
{
    public class ComponentDto : IBody
    {
        private Guid _TypeGuid;
        private string _TypeName;
        private uint _SerialNumber;
        private int _FieldCount;
        private uint _RevisionOfObject;
        private bool _IsDirty;
        private MemberInformationDto[] _Body;

        public Guid TypeGuid
        {
            get => _TypeGuid;
            set => _TypeGuid = value;
        }

        public string TypeName
        {
            get => _TypeName;
            set => _TypeName = value;
        }

        public uint SerialNumber
        {
            get => _SerialNumber;
            set => _SerialNumber = value;
        }

        public int FieldCount
        {
            get => _FieldCount;
            set => _FieldCount = value;
        }

        public uint RevisionOfObject
        {
            get => _RevisionOfObject;
            set => _RevisionOfObject = value;
        }

        public bool IsDirty
        {
            get => _IsDirty;
            set => _IsDirty = value;
        }

        public MemberInformationDto[] Body
        {
            get => _Body;
            set => _Body = value;
        }
    }
}
