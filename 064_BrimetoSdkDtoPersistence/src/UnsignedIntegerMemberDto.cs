namespace Brimeto.Sdk.Dto.Persistence
{
    public class UnsignedIntegerMemberDto : NonArrayTypeMemberDto<uint>
    {
        /// <summary>
        /// Returns DataType of this instance of UnsignedIntegerMemberDto.
        /// </summary>
        public override DataType DataType => DataType.UInt;
    }
}
