/*
 * Three status values: running, stopped, or waiting for the first frame.
 */
namespace BM_MTC
{
    public enum MTCStatus
    {
        Running,
        Stopped,
        WaitingForFirstFrame
    }
}
