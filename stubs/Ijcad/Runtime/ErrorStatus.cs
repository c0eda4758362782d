// Stand-in for the CAD system's Itjp.Ijcad.Runtime.ErrorStatus: the error codes the stand-in raises.
namespace Itjp.Ijcad.Runtime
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
        WrongObjectType = 17,
        WrongDatabase = 18
    }
}
