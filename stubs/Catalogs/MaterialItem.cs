// Stand-in for the Tekla Structures API (the host): a material of the catalog and its enumerator.
using System.Collections.Generic;

namespace Tekla.Structures.Catalogs
{
    public class MaterialItem
    {
        public string MaterialName { get; set; }
    }

    public class MaterialItemEnumerator
    {
        private readonly List<MaterialItem> items;
        private int index = -1;

        internal MaterialItemEnumerator(List<MaterialItem> items)
        {
            this.items = items;
        }

        public MaterialItem Current
        {
            get { return items[index]; }
        }

        public bool MoveNext()
        {
            return ++index < items.Count;
        }
    }
}
