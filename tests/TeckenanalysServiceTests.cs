/*
 * Writes fixed texts to a temp file, reads them back through the service the window uses, and
 * checks the rows, totals, views, saved text and size strings it produces. Analyse is the shared
 * path: write, ReadFile, GetResultForView, then ClearArrays, so each call starts from empty
 * counts. The ISO text covers row numbers, line breaks, an unlisted control character and a
 * warning. The UTF text adds multi-byte characters and one outside the BMP.
 */
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Soldatec.Teckenanalys.WindowsDesktop;
using Soldatec.Teckenanalys.WindowsDesktop.Services;

namespace Soldatec.Teckenanalys.Tests;

public class TeckenanalysServiceTests : IDisposable
{
    // Rows 1 to 4: "A" is on all four, so only its first three rows are listed; 7F is in neither
    // list, A0 is a warning, and FF is above the old bound of the "Alla utom" views.
    private const string IsoText = "Aa1\tÿ\r\nA\u00A0\u007F\r\nA\r\nAé\r\n";
    // "😀" is one character outside the BMP; "–" is in neither list, AD is a warning.
    private const string UtfText = "5€ – ÿ\n😀\u00ADx\n";

    /// <summary>
    /// Taken from the program's own provider, so the service is wired as the window gets it.
    /// </summary>
    private readonly ITeckenanalysService service = new Startup().ServiceProvider.GetRequiredService<ITeckenanalysService>();
    /// <summary>
    /// GetTempFileName creates an empty file, which Analyse overwrites on each call.
    /// </summary>
    private readonly string file = Path.GetTempFileName();
    /// <summary>
    /// The character count returned by the most recent ReadFile.
    /// </summary>
    private int total;

    public void Dispose()
    {
        File.Delete(file);
    }

    /// <summary>
    /// Reads the text as MainForm does and returns the list rows as "hex|character|decimal|frequency|rows".
    /// </summary>
    private string[] Analyse(string text, bool isUtf, ResultType view)
    {
        var encoding = isUtf ? Encoding.UTF8 : Encoding.GetEncoding("ISO-8859-1");
        // UTF-8 is written without a byte order mark, so the file holds only the text's own bytes.
        File.WriteAllText(file, text, isUtf ? new UTF8Encoding(false) : encoding);
        total = service.ReadFile(new StreamReader(file, encoding), new ProgressForm());
        var items = service.GetResultForView(view, isUtf);
        // Cleared after the items are taken, so this text's counts do not add to the next one.
        service.ClearArrays();
        return items.Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text))).ToArray();
    }

    [Fact]
    public void AnalyseListsEachCharacterWithItsFirstThreeRowsAndTheTotal()
    {
        // Rows are in code order. A is on rows 1 to 4 but lists only 1, 2, 3, and the line feed
        // and carriage return list no rows.
        Assert.Equal(
        [
            "09|Horizontal Tab|9|1|1", "0A|Line Feed|10|4|", "0D|Carriage Return|13|4|", "31|1|49|1|1",
            "41|A|65|4|1, 2, 3", "61|a|97|1|1", "7F|Delete|127|1|2", "A0|Icke-brytande Blanksteg|160|1|2",
            "E9|é|233|1|4", "FF|ÿ|255|1|1"
        ], Analyse(IsoText, false, ResultType.All));
        // 7 + 5 + 3 + 4 characters on the four rows make 19.
        Assert.Equal(19, total);

        Assert.Contains("1F600|😀|128512|1|2", Analyse(UtfText, true, ResultType.All));
        // 7 characters on the first row and 4 on the second make 11, with 😀 counted once although
        // it takes two UTF-16 units.
        Assert.Equal(11, total);
    }

    [Theory]
    [InlineData(false, ResultType.Error, "0A 0D 7F")]
    [InlineData(false, ResultType.Warning, "0A 0D A0")]
    [InlineData(false, ResultType.AllExceptEnglishLettersAndNumbers, "09 0A 0D 7F A0 E9 FF")]
    [InlineData(false, ResultType.AllExceptNumbers, "09 0A 0D 41 61 7F A0 E9 FF")]
    [InlineData(true, ResultType.Error, "0A 2013 1F600")]
    [InlineData(true, ResultType.Warning, "0A AD")]
    [InlineData(true, ResultType.AllExceptEnglishLettersAndNumbers, "0A 20 AD FF 2013 20AC 1F600")]
    [InlineData(true, ResultType.AllExceptNumbers, "0A 20 78 AD FF 2013 20AC 1F600")]
    public void EachViewListsItsCharacters(bool isUtf, ResultType view, string hexCodes)
    {
        var rows = Analyse(isUtf ? UtfText : IsoText, isUtf, view);

        // Only the hex column is compared, joined with spaces in row order.
        Assert.Equal(hexCodes, string.Join(" ", rows.Select(row => row.Split('|')[0])));
    }

    [Fact]
    public void StopEndsOnlyTheReadThatItWasPressedIn()
    {
        // Called before the read, Stop cuts it short, so only the four carriage returns and four
        // line feeds are counted, 8 in all.
        TeckenanalysService.Stop();
        Assert.Equal(["0A|Line Feed|10|4|", "0D|Carriage Return|13|4|"], Analyse(IsoText, false, ResultType.All));
        Assert.Equal(8, total);

        // The next read is whole again, with all ten rows and 19 characters.
        Assert.Equal(10, Analyse(IsoText, false, ResultType.All).Length);
        Assert.Equal(19, total);
    }

    [Fact]
    public void TheResultToSaveHasHeaderRowsAndEncoding()
    {
        Analyse(UtfText, true, ResultType.Error);

        // Columns are padded to 11, 26, 11, 11 and 10 characters, 69 in all, which is the width of
        // the separator row; the rows come from the Error view even after Analyse's ClearArrays.
        Assert.Equal(
        [
            "Hex        Tecken                    Decimal    Frekvens   Rader     ",
            "0A         Line Feed                 10         2                    ",
            "2013       –                         8211       1          1         ",
            "1F600      😀                        128512     1          2         ",
            "=====================================================================",
            "Teckenkodning: UTF-8"
        ], service.GetResultForFile());

        Analyse(IsoText, false, ResultType.Warning);
        // The last row names the encoding of the most recent read.
        Assert.Equal("Teckenkodning: ISO 8859-1", service.GetResultForFile().Last());
    }

    [Theory]
    [InlineData(1023L, "1023 Bytes")]
    [InlineData(1536L, "1.5 K")]
    [InlineData(3L << 19, "1.5 M")]
    [InlineData(3L << 29, "1.5 G")]
    public void FileSizeUsesBinaryUnits(long length, string expected)
    {
        // SetLength gives the file its size without writing any content, and the stream is closed
        // before the reader opens it.
        using (var stream = File.OpenWrite(file))
        {
            stream.SetLength(length);
        }

        using var reader = new StreamReader(file);
        // The dot is swapped for the current culture's decimal separator. Units step by 1024: 1023
        // stays in bytes, 1536 is 1.5 K, 3 << 19 = 1,572,864 is 1.5 M and 3 << 29 is 1.5 G.
        Assert.Equal(expected.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), service.FileSize(reader));
    }
}
