/*
 * Writes the four character list files into a fresh temp folder, loads them with
 * TeckenSettings.LoadFromConfigurationFiles, and checks how ranges expand and how a missing file
 * is reported.
 */
using Soldatec.Teckenanalys.WindowsDesktop;

namespace Soldatec.Teckenanalys.Tests;

public class TeckenSettingsTests : IDisposable
{
    private readonly string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public TeckenSettingsTests()
    {
        Directory.CreateDirectory(directory);
        // Written as ISO-8859-1 because it holds þ and ÿ; the blank row checks that empty lines
        // are skipped.
        File.WriteAllLines(Path.Combine(directory, "Iso88591TeckenSomÄrGodkända.txt"), ["00-01 NUL och SOH", "41-43 A till C", "", "FE-FF þ och ÿ"], System.Text.Encoding.GetEncoding("ISO-8859-1"));
        File.WriteAllLines(Path.Combine(directory, "Iso88591TeckenSomGerVarning.txt"), ["A0 Hårt blanksteg"]);
        File.WriteAllLines(Path.Combine(directory, "UnicodeTeckenSomÄrGodkända.txt"), ["1F600-1F602 Ansikten"]);
        File.WriteAllLines(Path.Combine(directory, "UnicodeTeckenSomGerVarning.txt"), ["AD Mjukt bindestreck"]);
    }

    public void Dispose()
    {
        Directory.Delete(directory, true);
    }

    [Fact]
    public void RangesAddBothEndsAndEverythingBetween()
    {
        var settings = TeckenSettings.LoadFromConfigurationFiles(directory);

        // Each range adds both ends and every code between them: 00-01 gives 2 bytes, 41-43 gives
        // 3 and FE-FF gives 2, seven in all.
        Assert.Equal(new byte[] { 0x00, 0x01, 0x41, 0x42, 0x43, 0xFE, 0xFF }, settings.Iso88591TeckenSomÄrGodkända);
        Assert.Equal([0x1F600, 0x1F601, 0x1F602], settings.UnicodeTeckenSomÄrGodkända);
        // The text list keeps each row as written but drops the blank one.
        Assert.Equal(["00-01 NUL och SOH", "41-43 A till C", "FE-FF þ och ÿ"], settings.Iso88591TeckenSomÄrGodkändaText);
    }

    [Fact]
    public void AMissingFileThrowsWithItsName()
    {
        File.Delete(Path.Combine(directory, "UnicodeTeckenSomGerVarning.txt"));

        // Loading fails as a whole when any one of the four files is gone.
        var exception = Assert.Throws<ApplicationException>(() => TeckenSettings.LoadFromConfigurationFiles(directory));

        Assert.Contains("UnicodeTeckenSomGerVarning.txt", exception.Message);
    }
}
