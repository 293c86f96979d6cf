using System.Collections.Generic;

namespace ElbeRio.ObjPool
{
    public static class ListPool<T>
    {
        static readonly Stack<List<T>> pool = new Stack<List<T>>();

        /// <summary>
        /// Empties the list and keeps it for reuse.
        /// </summary>
        public static void Release(List<T> list)
        {
            list.Clear();
            lock (pool)
                pool.Push(list);
        }
    }
}
