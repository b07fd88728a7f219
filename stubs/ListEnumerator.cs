// Stand-in for the Tekla Structures API: what its enumerators (faces, loops, vertices, catalog items) share.
using System.Collections.Generic;

namespace Tekla.Structures
{
    public abstract class ListEnumerator<T>
    {
        private readonly List<T> items;
        private int index = -1;

        internal ListEnumerator(List<T> items)
        {
            this.items = items;
        }

        public T Current
        {
            get { return items[index]; }
        }

        public bool MoveNext()
        {
            return ++index < items.Count;
        }
    }
}
