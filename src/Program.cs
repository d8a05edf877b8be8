/*
 * Runs AppService as a hosted service, with Configuration bound from the "Smev" section, until the
 * host stops.
 */
using Microsoft.Extensions.Hosting.WindowsServices;
using Smev.Server;
using SMEVService;

var builder = Host.CreateApplicationBuilder(args);
builder.Services.Configure<Configuration>(builder.Configuration.GetSection("Smev"));
builder.Services.AddHostedService<AppService>();
// SmevServiceLifetime replaces the default lifetime only under the Windows service manager.
if (WindowsServiceHelpers.IsWindowsService())
    builder.Services.AddSingleton<IHostLifetime, SmevServiceLifetime>();
builder.Build().Run();
