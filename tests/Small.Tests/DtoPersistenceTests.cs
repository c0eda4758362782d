using System;
using Brimeto.Sdk.Dto.Persistence;
using Xunit;

namespace Small.Tests
{
    public class DtoPersistenceTests
    {
        [Fact]
        public void FactoryBuildsTheMemberDtoForEachValueKind()
        {
            var scalar = MemberInformationDtoFactory.Create("speed", DataType.Double, 2.5);
            var array = MemberInformationDtoFactory.Create("ids", DataType.UInt, new uint[] { 1, 2 });
            // A two-dimensional array gets the general ArrayMemberDto, which carries the DataType
            // itself, while the one-dimensional uint array above gets its own typed DTO.
            var grid = MemberInformationDtoFactory.Create("grid", DataType.Float, new float[2, 3]);
            // A null value always gives a NullMemberDto, whatever DataType is passed.
            var none = MemberInformationDtoFactory.Create("empty", DataType.Int, null);
            var reference = MemberInformationDtoFactory.Create("owner", DataType.ComponentReference, new ComponentReferenceIfValidDto { SerialNumber = 7 });

            Assert.IsType<DoubleMemberDto>(scalar);
            Assert.Equal(2.5, scalar.GetValue());
            Assert.False(scalar.IsArray);

            Assert.IsType<UnsignedIntegerArrayMemberDto>(array);
            Assert.Equal(1, array.ArrayDimensions);

            Assert.IsType<ArrayMemberDto>(grid);
            Assert.Equal(DataType.Float, grid.DataType);
            Assert.Equal(2, grid.ArrayDimensions);

            Assert.IsType<NullMemberDto>(none);
            Assert.Null(none.GetValue());

            Assert.IsType<ComponentReferenceIfValidMemberDto>(reference);
        }

        [Fact]
        public void UnsupportedOrMissingInputIsRefused()
        {
            // Each kind of bad input maps to its own exception: a Char kind refused, a null name,
            // and a DateTime grid for Long.
            Assert.Throws<ArgumentException>(() => MemberInformationDtoFactory.Create("c", DataType.Char, (byte)1));
            Assert.Throws<ArgumentNullException>(() => MemberInformationDtoFactory.Create(null, DataType.Int, 1));
            Assert.Throws<ArgumentOutOfRangeException>(() => MemberInformationDtoFactory.Create("dates", DataType.Long, new DateTime[1, 1]));
        }
    }
}
