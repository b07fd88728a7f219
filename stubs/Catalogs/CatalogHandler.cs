// Stand-in for the Tekla Structures API (the host): the material and profile catalogs, read from catalog.txt
// beside this assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Tekla.Structures.Catalogs
{
    public class CatalogHandler
    {
        public MaterialItemEnumerator GetMaterialItems()
        {
            return new MaterialItemEnumerator(Lines("material").Select(line => new MaterialItem { MaterialName = line[1] }).ToList());
        }

        public ProfileItemEnumerator GetProfileItems()
        {
            List<ProfileItem> items = Lines("library").Select(line => (ProfileItem)new LibraryProfileItem { ProfileName = line[1], ProfileItemType = Type(line[2]) }).ToList();
            items.AddRange(Lines("parametric").Select(line => new ParametricProfileItem { ProfilePrefix = line[1], ProfileItemType = Type(line[2]) }));
            return new ProfileItemEnumerator(items);
        }

        private static ProfileItem.ProfileItemTypeEnum Type(string name)
        {
            return (ProfileItem.ProfileItemTypeEnum)Enum.Parse(typeof(ProfileItem.ProfileItemTypeEnum), "PROFILE_" + name);
        }

        /// <summary>
        /// Reads and splits the whole file on every call, so a missing catalog.txt throws here,
        /// whereas Tekla's CatalogHandler takes its catalogs from the running host.
        /// </summary>
        private static IEnumerable<string[]> Lines(string kind)
        {
            string path = Path.Combine(Path.GetDirectoryName(typeof(CatalogHandler).Assembly.Location), "catalog.txt");
            return File.ReadAllLines(path).Select(line => line.Split(';')).Where(line => line[0] == kind);
        }
    }
}
