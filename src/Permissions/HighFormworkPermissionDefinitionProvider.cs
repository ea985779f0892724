/*
 * Registers the module's permission tree with ABP: one group holding home, record and client
 * permissions, with children under record and client. Display names are localization keys resolved
 * through L.
 */
using Zalvotia.Ics.HighFormwork.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;

namespace Zalvotia.Ics.HighFormwork.Permissions;

public class HighFormworkPermissionDefinitionProvider : PermissionDefinitionProvider
{
    public override void Define(IPermissionDefinitionContext context)
    {
        var group = context.AddGroup(HighFormworkPermissions.GroupName, L("Permission:HighFormwork"));

        group.AddPermission(HighFormworkPermissions.HighFormworkHome.Default, L("Permission:HighFormworkHome"));
        // AddChild is chained on the returned record permission, so Close is nested under it.
        group.AddPermission(HighFormworkPermissions.HighFormworkRecord.Default, L("Permission:HighFormworkRecord"))
            .AddChild(HighFormworkPermissions.HighFormworkRecord.Close, L("Permission:Close"));

        // Kept in a variable because three children hang off the client permission.
        var clientPermission = group.AddPermission(HighFormworkPermissions.HighFormworkClient.Default, L("Permission:HighFormworkClient"));
        clientPermission.AddChild(HighFormworkPermissions.HighFormworkClient.Create, L("Permission:Create"));
        clientPermission.AddChild(HighFormworkPermissions.HighFormworkClient.Update, L("Permission:Update"));
        clientPermission.AddChild(HighFormworkPermissions.HighFormworkClient.Delete, L("Permission:Delete"));
    }

    /// <summary>
    /// Wraps a key such as "Permission:Close" as a localizable string that is looked up in
    /// HighFormworkResource when displayed.
    /// </summary>
    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<HighFormworkResource>(name);
    }
}
