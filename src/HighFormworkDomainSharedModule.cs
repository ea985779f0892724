using Volo.Abp.Modularity;

namespace Zalvotia.Ics.HighFormwork;

/// <summary>
/// This module owns HighFormworkResource.
/// </summary>
public class HighFormworkDomainSharedModule : AbpModule;
