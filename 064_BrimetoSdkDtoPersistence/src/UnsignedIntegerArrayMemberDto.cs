namespace Brimeto.Sdk.Dto.Persistence
{
    public class UnsignedIntegerArrayMemberDto : ArrayTypeMemberDto<uint[]>
    {
        /// <summary>
        /// Returns DataType of this instance of UnsignedIntegerArrayMemberDto.
        /// </summary>
        public override DataType DataType => DataType.UInt;
    }
}
