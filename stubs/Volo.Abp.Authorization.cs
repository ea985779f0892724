// Stand-in for Volo.Abp.Authorization and Volo.Abp.Localization, not served here: at start-up every
// permission provider defines its tree into the PermissionDefinitionManager singleton.
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule
    {
        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            var manager = context.ServiceProvider.GetRequiredService<PermissionDefinitionManager>();
            foreach (var provider in context.ServiceProvider.GetServices<PermissionDefinitionProvider>())
            {
                provider.Define(manager);
            }
        }
    }
}

namespace Volo.Abp.Authorization.Permissions
{
    public interface IPermissionDefinitionContext
    {
        /// <summary>
        /// A group is a PermissionDefinition here, whereas ABP returns a separate
        /// PermissionGroupDefinition type.
        /// </summary>
        PermissionDefinition AddGroup(string name, LocalizableString displayName);
    }

    [ExposeServices(typeof(PermissionDefinitionProvider))]
    public abstract class PermissionDefinitionProvider : ITransientDependency
    {
        public abstract void Define(IPermissionDefinitionContext context);
    }

    public class PermissionDefinitionManager : IPermissionDefinitionContext, ISingletonDependency
    {
        public List<PermissionDefinition> Groups { get; } = new();

        /// <summary>
        /// A group whose name is already present is added again without complaint; ABP throws for a
        /// duplicate group name.
        /// </summary>
        public PermissionDefinition AddGroup(string name, LocalizableString displayName)
        {
            Groups.Add(new PermissionDefinition(name, displayName));
            return Groups[^1];
        }
    }

    /// <summary>
    /// A group's permissions, like a permission's children, are its Children.
    /// </summary>
    public record PermissionDefinition(string Name, LocalizableString DisplayName)
    {
        public List<PermissionDefinition> Children { get; } = new();

        public PermissionDefinition AddChild(string name, LocalizableString displayName)
        {
            Children.Add(new PermissionDefinition(name, displayName));
            return Children[^1];
        }

        public PermissionDefinition AddPermission(string name, LocalizableString displayName) => AddChild(name, displayName);
    }
}

namespace Volo.Abp.Localization
{
    public record LocalizableString(Type ResourceType, string Name)
    {
        public static LocalizableString Create<TResource>(string name) => new(typeof(TResource), name);
    }
}
