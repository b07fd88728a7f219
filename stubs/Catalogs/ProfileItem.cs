// Stand-in for the Tekla Structures API (the host): profiles of the catalog (library and parametric) and
// their enumerator.
using System.Collections.Generic;

namespace Tekla.Structures.Catalogs
{
    public abstract class ProfileItem
    {
        public enum ProfileItemTypeEnum
        {
            PROFILE_D,
            PROFILE_I,
            PROFILE_PL
        }

        public ProfileItemTypeEnum ProfileItemType { get; set; }
    }

    public class LibraryProfileItem : ProfileItem
    {
        public string ProfileName { get; set; }
    }

    public class ParametricProfileItem : ProfileItem
    {
        public string ProfilePrefix { get; set; }
    }

    public class ProfileItemEnumerator
    {
        private readonly List<ProfileItem> items;
        private int index = -1;

        internal ProfileItemEnumerator(List<ProfileItem> items)
        {
            this.items = items;
        }

        public ProfileItem Current
        {
            get { return items[index]; }
        }

        public bool MoveNext()
        {
            return ++index < items.Count;
        }
    }
}
