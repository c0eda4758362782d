namespace Brimeto.Sdk.Dto.Persistence
{
    public class UnsignedLongArrayMemberDto : ArrayTypeMemberDto<ulong[]>
    {
        /// <summary>
        /// Returns DataType of this instance of UnsignedLongArrayMemberDto.
        /// </summary>
        public override DataType DataType => DataType.ULong;
    }
}
