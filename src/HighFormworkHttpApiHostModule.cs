/*
 * Registers the SQLite-backed DbContext and exposes every app service as a controller routed by
 * its name. A filter handles invalid input and missing entities, and start-up makes sure the
 * database schema exists.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.HighFormwork;

/// <summary>
/// This serves the app services over HTTP and makes the SQLite schema.
/// </summary>
[DependsOn(typeof(HighFormworkApplicationContractsModule))]
public class HighFormworkHttpApiHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Tests override the Default connection string with a new file each.
        context.Services.AddDbContext<HighFormworkDbContext>(options =>
            options.UseSqlite(context.Services.GetConfiguration().GetConnectionString("Default")));
        context.Services.AddControllers(options =>
        {
            options.Conventions.Add(new AbpServiceConvention(HighFormworkRemoteServiceConsts.ModuleName));
            options.Filters.Add(new AbpActionFilter());
        }).ConfigureApplicationPartManager(m => m.FeatureProviders.Add(new AbpConventionalControllerFeatureProvider()));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated makes the tables only when the database is new and runs no migrations, so
        // a changed entity does not alter an existing file.
        scope.ServiceProvider.GetRequiredService<HighFormworkDbContext>().Database.EnsureCreated();
    }
}
