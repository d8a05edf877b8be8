/*
 * Extends the Windows service lifetime so that a stop from the service controller first stops the
 * injected hosted service and waits for it, then runs the base stop handling.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Hosting.WindowsServices;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace SMEVService
{
    public partial class SmevServiceLifetime : WindowsServiceLifetime
    {
        private readonly IHostedService _service;

        public SmevServiceLifetime(IHostedService service, IHostEnvironment environment, IHostApplicationLifetime lifetime, ILoggerFactory loggerFactory, IOptions<HostOptions> options)
            : base(environment, lifetime, loggerFactory, options)
        {
            _service = service;
        }

        protected override void OnStop()
        {
            // Blocks on the task because OnStop is a synchronous override, so the base stop runs
            // only after the service has finished.
            _service.StopAsync(default).Wait();
            base.OnStop();
        }
    }
}
