/*
 * Registers logging, settings, forms and the analysis service in a
 * Microsoft.Extensions.DependencyInjection container, which is built once in the constructor.
 * ServiceProvider is ready as soon as construction returns.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using NLog.Extensions.Logging;
using Soldatec.Teckenanalys.WindowsDesktop.Services;

namespace Soldatec.Teckenanalys.WindowsDesktop;

public class Startup
{
    public IServiceProvider ServiceProvider { get; private set; }

    public Startup()
    {
        var services = new ServiceCollection();
        ConfigureServices(services);
        ServiceProvider = services.BuildServiceProvider();
    }

    private static void ConfigureServices(ServiceCollection services)
    {
        // The NLog configuration file is taken by its relative name.
        services.AddLogging(builder => builder.AddNLog("nlog.config"));
        // Settings are loaded eagerly here, so a missing or bad settings file throws from the
        // Startup constructor itself.
        services.AddSingleton(LoadTeckenanalysSettings());
        services.AddScoped<ProgressForm>();
        services.AddScoped<ITeckenanalysService, TeckenanalysService>();
        services.AddScoped<MainForm>();
    }

    private static TeckenSettings LoadTeckenanalysSettings()
    {
        return TeckenSettings.LoadFromConfigurationFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TeckenanalysSettings"));
    }
}
