/*
 * Boots the ABP modules, which create the schema, then maps the controllers and serves.
 */
using Zalvotia.Ics.HighFormwork;

var builder = WebApplication.CreateBuilder(args);
var abpApplication = await builder.Services.AddApplicationAsync<HighFormworkHttpApiHostModule>();
var app = builder.Build();
await abpApplication.InitializeAsync(app.Services);
app.MapControllers();
await app.RunAsync();
