namespace Patcher
{
    /// <summary>
    /// The window that shows a patch: redrawn on each change, told once the patch is done.
    /// </summary>
    public interface IView
    {
        void Invalidate();
        void OnCompleted();
    }
}
