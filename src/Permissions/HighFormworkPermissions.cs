/*
 * Holds permission name strings built by concatenating onto GroupName, so each nested class forms
 * a dotted hierarchy.
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.HighFormwork.Permissions;

public class HighFormworkPermissions
{
    public const string GroupName = "HighFormwork";

    public class HighFormworkHome
    {
        public const string Default = GroupName + ".HighFormworkHome";
    }

    public class HighFormworkRecord
    {
        public const string Default = GroupName + ".HighFormworkRecord";
        /// <summary>
        /// Resolves to "HighFormwork.HighFormworkRecord.Close" because Default already includes the
        /// group prefix.
        /// </summary>
        public const string Close = Default + ".Close";
        public const string ViewAlert = Default + ".ViewAlert";
    }

    public class HighFormworkClient
    {
        public const string Default = GroupName + ".HighFormworkClient";
        public const string Update = Default + ".Update";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }

    /// <summary>
    /// Collects public constants from this class and its nested classes by reflection, so GroupName
    /// is returned along with the permission names.
    /// </summary>
    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(HighFormworkPermissions));
    }
}
