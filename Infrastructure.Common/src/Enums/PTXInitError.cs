/*
 * Initialization results. OK is 0, and the errors count up from 1 in declared order, so each error
 * member is nonzero.
 */
namespace Infrastructure.Common.Enums
{
    public enum PTXInitError
    {
        OK = 0,
        Internal,
        InvalidInst,
        AlreadyInit,
        NotInit,
        AlreadyStarted,
        Osal,
        InvalidCmdLine,
        InvalidUserID,
        InvalidUserPassword,
        InvalidVocoder,
        InvalidServerAddress,
        InvalidRecordLength
    }
}
