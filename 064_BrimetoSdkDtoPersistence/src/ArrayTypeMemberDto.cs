namespace Brimeto.Sdk.Dto.Persistence
{
    /// <summary>
    /// Description of a member which is an array.
    /// </summary>
    public abstract class ArrayTypeMemberDto<MemberType> : MemberDto<MemberType>
    {
        public override bool IsArray => true;

        public override int ArrayDimensions => typeof(MemberType).GetArrayRank();
    }
}
