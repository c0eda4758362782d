namespace Brimeto.Sdk.Dto.Persistence
{
    public class UnsignedLongMemberDto : NonArrayTypeMemberDto<ulong>
    {
        /// <summary>
        /// Returns DataType of this instance of UnsignedLongMemberDto.
        /// </summary>
        public override DataType DataType => DataType.ULong;
    }
}
