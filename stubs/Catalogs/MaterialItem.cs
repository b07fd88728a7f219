// Stand-in for the Tekla Structures API (the host): a material of the catalog and its enumerator.
using System.Collections.Generic;

namespace Tekla.Structures.Catalogs
{
    public class MaterialItem
    {
        public string MaterialName { get; set; }
    }

    public class MaterialItemEnumerator : ListEnumerator<MaterialItem>
    {
        internal MaterialItemEnumerator(List<MaterialItem> items)
            : base(items)
        {
        }
    }
}
