/*
 * The frame rates an MTCFrame can use; MTCFrame.GetFPS maps each to frames per second.
 */
namespace BM_MTC
{
    public enum MTCFrameRate
    {
        fps24,
        fps25,
        fps29Drop,
        fps30,
    }
}
