/*
 * Wraps a pooled List<T> in a disposable struct so a using block returns it to ListPool<T>; the
 * other members forward to the list.
 */
using System.Collections.Generic;
using ElbeRio;
namespace ElbeRio.ObjPool {
    public struct ListPooled<T> : System.IDisposable {
        public ListPooled(List<T> list) => _list = list;
        public List<T> GetList() => _list;
        public int Count => _list.Count;
        public void Dispose() {
            if (_list != null) ListPool<T>.Release(_list);
            // Clearing the field makes a repeated Dispose on this copy skip the release.
            _list = null;
        }
        public void Add(T item) => _list.Add(item);
        public void AddRange(IEnumerable<T> src) => _list.AddRange(src);
        public bool Contains(T findIt) => _list.Contains(findIt);
        public T Last() => ContainerExtention.Last<T>(_list);
        public int FindIndex(System.Predicate<T> func) => _list.FindIndex(func);
        public T this[int i] => _list[i];

        private List<T> _list;
    }

}
