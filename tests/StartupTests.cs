using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Soldatec.Teckenanalys.WindowsDesktop;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Soldatec.Teckenanalys.Tests;

public class StartupTests
{
    private static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }

    [Fact]
    public void MainFormShowsTitleTabsCharacterListAndHelp()
    {
        using var form = new Startup().ServiceProvider.GetRequiredService<MainForm>();

        Assert.Equal("Teckenanalys " + typeof(MainForm).Assembly.GetName().Version, form.Text);
        var tabs = Find<TabControl>(form, "tabControl").TabPages.Cast<TabPage>().Select(page => page.Text);
        Assert.Equal(["Analys", "Tecken", "Analyshjälp"], tabs);

        // One row of each shipped file, in the order of the headings that Help writes.
        var list = Find<RichTextBox>(form, "characterListTextBox").Text;
        var position = 0;
        foreach (var expected in new[]
                 {
                     "ISO 8859-1 som är godkända", "AE-FF      Latin-1-tecken från ® till ÿ, bland dem å, ä och ö",
                     "ISO 8859-1 som ger varning", "80         €",
                     "UTF-8 som är godkända", "20AC       Eurotecken €",
                     "UTF-8 som ger varning", "AD         Mjukt bindestreck"
                 })
        {
            position = list.IndexOf(expected, position, StringComparison.Ordinal);
            Assert.True(position >= 0, expected);
        }

        Assert.Contains("Tryck på Analysera", Find<RichTextBox>(form, "helpTextBox").Text);
    }

    [Fact]
    public void ErrorsReachTheLogFileThatNlogConfigNames()
    {
        var logger = new Startup().ServiceProvider.GetRequiredService<ILogger<StartupTests>>();
        var marker = Guid.NewGuid().ToString();

        logger.LogError(marker);

        var logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Teckenanalys.log");
        using var reader = new StreamReader(new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
        Assert.Contains(marker, reader.ReadToEnd());
    }
}
