/*
 * A flushed flag that can be read and set, plus a Flush action.
 */
namespace ElbeRio.ObjPool
{
    public interface IFlushable
    {
        bool GetFlushed();
        void SetFlushed(bool flushed);
        void Flush();
    }
}
