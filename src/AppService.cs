/*
 * Runs a Starter as a background hosted service. StartAsync creates the Starter and launches
 * RunAsync with the configuration, logger and a shared cancellation token, returning without
 * awaiting it. StopAsync cancels that token and hands back the running task so the host can wait
 * for it to end.
 */
using Microsoft.Extensions.Hosting;
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Smev.Server;

namespace SMEVService
{
    public partial class AppService : IHostedService, IDisposable
    {
        private readonly ILogger _logger;
        private readonly IOptionsMonitor<Configuration> _smevConfig;
        private Task _executingTask;
        private Starter starter;
        private readonly CancellationTokenSource _stoppingCts = new CancellationTokenSource();

        public AppService(ILogger<AppService> logger, IOptionsMonitor<Configuration> smevConfig)
        {
            _logger = logger;
            _smevConfig = smevConfig;
        }

        public Task StartAsync(CancellationToken cancellationToken)
        {
            starter = new Starter();
            // Only the configuration value current at start is passed in, so later values from the
            // options monitor do not reach this run.
            _executingTask = starter.RunAsync(_smevConfig.CurrentValue, _logger, _stoppingCts.Token);
            return Task.CompletedTask;
        }

        public Task StopAsync(CancellationToken cancellationToken)
        {
            _stoppingCts.Cancel();
            return _executingTask;
        }

        public void Dispose() => _stoppingCts.Cancel();
    }
}
