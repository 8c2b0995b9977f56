using System.Diagnostics;
using System.Text.RegularExpressions;
using Microsoft.Extensions.DependencyInjection;
using Soldatec.Teckenanalys.WindowsDesktop;

namespace Soldatec.Teckenanalys.Tests;

/// <summary>
/// Prints to the default printer, which .ci/run makes a cups-pdf printer that writes each job as a
/// PDF into ~/PDF.
/// </summary>
public class PrintTests
{
    private static readonly string PdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

    /// <summary>
    /// Runs the print and returns the text of each page of the PDF that it gives.
    /// </summary>
    private static string[] PrintedPages(Action print)
    {
        Directory.CreateDirectory(PdfFolder);
        var before = Directory.GetFiles(PdfFolder, "*.pdf");
        print();
        for (var attempt = 0; attempt < 120; attempt++)
        {
            Thread.Sleep(500);
            var pdf = Directory.GetFiles(PdfFolder, "*.pdf").Except(before).SingleOrDefault();
            if (pdf == null) continue;

            using var pdftotext = Process.Start(new ProcessStartInfo("pdftotext", $"-layout \"{pdf}\" -")
            {
                UseShellExecute = false, RedirectStandardOutput = true
            })!;
            var text = pdftotext.StandardOutput.ReadToEnd();
            pdftotext.WaitForExit();
            if (pdftotext.ExitCode == 0) return text.Split('\f').Where(page => page.Trim().Length > 0).ToArray();
        }

        throw new TimeoutException("No PDF came to " + PdfFolder);
    }

    [Fact]
    public void PrintingAResultTwiceGivesTheSamePages()
    {
        var print = new Print();
        var result = Enumerable.Range(1, 100).Select(row => "Rad " + row).ToList();

        var first = PrintedPages(() => print.PrintResult("C:\\data\\fil.txt", result));
        var second = PrintedPages(() => print.PrintResult("C:\\data\\fil.txt", result));

        Assert.True(first.Length > 1);
        var printedRows = first.SelectMany(page => page.Split('\n')).Select(row => row.Trim());
        Assert.Empty(result.Except(printedRows));
        Assert.Contains("Filnamn: fil.txt", first.Last());
        Assert.Equal(first, second);
    }

    [Fact]
    public void PrintingTheCharacterListTwiceGivesTheSamePages()
    {
        using var form = new Startup().ServiceProvider.GetRequiredService<MainForm>();
        // Three copies, so that the list runs over more than one page.
        var characterList = string.Concat(Enumerable.Repeat(form.Controls.Find("characterListTextBox", true).Single().Text, 3));
        var print = new Print();

        var first = PrintedPages(() => print.PrintAllowedAndWarnings(characterList));
        var second = PrintedPages(() => print.PrintAllowedAndWarnings(characterList));

        Assert.True(first.Length > 1);
        // The first line is longer than a printed row, so it is printed in pieces, one a row.
        var firstLine = characterList.Split('\n')[0];
        Assert.StartsWith(firstLine, Regex.Replace(first[0], @"\s+", " ").Trim());
        Assert.Contains("UTF-8 som ger varning", first.Last());
        Assert.Equal(first, second);
    }
}
