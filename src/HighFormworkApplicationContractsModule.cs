/*
 * Declares the application contracts module. DependsOn makes ABP load the shared domain,
 * application-contract and authorization modules before this one.
 */
using Zalvotia.Ics.HighFormwork.Permissions;
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.HighFormwork
{
    [DependsOn(
        typeof(HighFormworkDomainSharedModule),
        typeof(AbpDddApplicationContractsModule),
        typeof(AbpAuthorizationModule)
        )]
    public class HighFormworkApplicationContractsModule : AbpModule
    {

    }
}
