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

    public class ProfileItemEnumerator : ListEnumerator<ProfileItem>
    {
        internal ProfileItemEnumerator(List<ProfileItem> items)
            : base(items)
        {
        }
    }
}
