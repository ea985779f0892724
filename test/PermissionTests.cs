/*
 * Checks that start-up defines exactly one permission group with the expected children, child
 * names and a display name, and that ViewAlert is among GetAll.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using Zalvotia.Ics.HighFormwork.Localization;
using Zalvotia.Ics.HighFormwork.Permissions;

namespace Zalvotia.Ics.HighFormwork;

public class PermissionTests
{
    [Fact]
    public void Start_defines_the_permission_tree_once()
    {
        using var f = new HighFormworkFactory();
        // Assert.Single fails if providers ran twice, since this manager keeps duplicate groups.
        var group = Assert.Single(f.Services.GetRequiredService<PermissionDefinitionManager>().Groups);
        // Each permission name loses its first 13 characters, and each child name is cut after its
        // parent's name plus one separator character.
        Assert.Equal(
            "HighFormworkHome() HighFormworkRecord(Close) HighFormworkClient(Create Update Delete)",
            string.Join(" ", group.Children.Select(p => $"{p.Name[13..]}({string.Join(" ", p.Children.Select(c => c.Name[(p.Name.Length + 1)..]))})")));
        Assert.Equal(LocalizableString.Create<HighFormworkResource>("Permission:Close"), group.Children[1].Children[0].DisplayName);
        Assert.Contains(HighFormworkPermissions.HighFormworkRecord.ViewAlert, HighFormworkPermissions.GetAll());
    }
}
