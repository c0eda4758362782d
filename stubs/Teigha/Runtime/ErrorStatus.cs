// Stand-in for the CAD library's Teigha.Runtime.ErrorStatus: the error codes the stand-in raises.
namespace Teigha.Runtime
{
    public enum ErrorStatus
    {
        OK = 0,
        NotImplementedYet = 1,
        NotApplicable = 2,
        InvalidInput = 3,
        KeyNotFound = 4,
        DuplicateRecordName = 5,
        NullObjectId = 6,
        WasErased = 7,
        NotInDatabase = 8,
        AlreadyInDb = 9,
        OnLockedLayer = 10,
        NoActiveTransactions = 11,
        InvalidExtents = 12,
        FileNotFound = 13,
        BadDxfSequence = 14,
        UserBreak = 15,
        NoDocument = 16,
        NotLicensed = 17
    }
}
