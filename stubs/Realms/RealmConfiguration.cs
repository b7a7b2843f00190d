// Stand-in for the Realm .NET database (Realms package): where a realm lives.
using System;
using System.IO;

namespace Realms
{
    /// <summary>
    /// Names a realm by its file path; every instance opened with the same path sees the same objects.
    /// </summary>
    public class RealmConfiguration
    {
        public const string DefaultRealmName = "default.realm";

        public RealmConfiguration(string optionalPath = null)
        {
            var path = string.IsNullOrEmpty(optionalPath) ? DefaultRealmName : optionalPath;
            DatabasePath = Path.GetFullPath(Path.IsPathRooted(path)
                ? path
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), path));
        }

        public string DatabasePath { get; }

        /// <summary>
        /// With no schema versions kept in memory a migration is never needed; the flag is kept as set.
        /// </summary>
        public bool ShouldDeleteIfMigrationNeeded { get; set; }

        public static RealmConfiguration DefaultConfiguration { get; set; } = new RealmConfiguration();
    }
}
