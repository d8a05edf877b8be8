// Stand-in for the Smev.Server library.
namespace Smev.Server
{
    public class Configuration
    {
        public string Url { get; set; }
    }

    public class Starter
    {
        public Task RunAsync(Configuration config, ILogger logger, CancellationToken token)
        {
            logger.LogInformation("Started at {Url}", config.Url);
            return Task.Delay(Timeout.Infinite, token).ContinueWith(t => logger.LogInformation("Stopped"));
        }
    }
}
