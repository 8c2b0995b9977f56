/*
 * Counts each character in a text file, how often it occurs and on which lines, then turns that
 * tally into ListView rows and a text report. ReadFile makes two passes over the stream. The first
 * counts CR and LF characters and enters them straight into the display list. The second reads
 * line by line and records each rune's line numbers in the results dictionary. GetResultForView
 * filters that dictionary by ResultType and the settings' character sets, sorts by code point and
 * fills both the view array and the report lines returned by GetResultForFile. ClearArrays resets
 * the accumulated state, including the static flag that Stop sets.
 */
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using Soldatec.Teckenanalys.WindowsDesktop.Models;

namespace Soldatec.Teckenanalys.WindowsDesktop.Services;

public class TeckenanalysService(TeckenSettings settings, ILogger<TeckenanalysService> logger) : ITeckenanalysService
{
    private readonly ILogger<TeckenanalysService> logger = logger;
    /// <summary>
    /// Keyed by Rune.Value; each occurrence adds its line number, so a line appears more than once
    /// when a rune repeats on it.
    /// </summary>
    private readonly Dictionary<int, RuneResult> results = [];
    /// <summary>
    /// Entries build up across calls and are emptied only by ClearArrays.
    /// </summary>
    private readonly List<Teckenanalysdata> teckenanalysdataList = [];
    private readonly List<string> resultToSaveToFile = [];
    private readonly System.Collections.ArrayList resultToViewInForm = [];
    private System.Windows.Forms.ListViewItem item;
    /// <summary>
    /// Static, so a Stop call reaches every instance's read loop.
    /// </summary>
    private static bool stop;
    private readonly TeckenSettings settings = settings;
    private ProgressForm progressForm;

    public int ReadFile(StreamReader reader, ProgressForm progressForm)
    {
        this.progressForm = progressForm;
        // Incremented for every line, empty ones too, so recorded numbers match the file's lines.
        int rowNumber = 1; // Line number.
        int totalAmount = 0;
        int numberOfCR = 0;
        int numberOfLF = 0;
        try
        {
            int character;
            // First pass counts CR (13) and LF (10) one by one, because ReadLine in the second
            // pass strips them.
            while ((character = reader.Read()) != -1)
            {
                if (character == 13)
                {
                    numberOfCR++;
                }
                else if (character == 10)
                {
                    numberOfLF++;
                }
            }

            SetTeckenanalysdataCRLF(numberOfCR, numberOfLF);
            // Dropping buffered data before the seek keeps the second pass from returning
            // characters left in the reader's buffer.
            reader.DiscardBufferedData();
            reader.BaseStream.Seek(0, SeekOrigin.Begin);

            // With 100000 LFs and a bar Maximum of 100, step is 1000, so the bar advances every
            // 1000 lines. At 50000 or fewer, step is 1 and the update below never runs.
            var step = numberOfLF > 50000 ? numberOfLF / progressForm.ProgressBar().Maximum : 1;
            var stepLimit = step;

            // stop is set by Stop and reset by ClearArrays, so a stop ends only this read.
            while (!reader.EndOfStream && !stop)
            {
                string data = reader.ReadLine();

                // Avoid empty rows.
                if (data.Length > 0)
                {
                    TeckenanalyseraRad(data, rowNumber);
                }

                rowNumber++;
                // Counts runes, so a surrogate pair adds 1, not 2.
                totalAmount += data.EnumerateRunes().Count();

                if (step > 1 && rowNumber > stepLimit)
                {
                    // Invoke runs OnUpdate on the thread that owns the progress form.
                    progressForm.Invoke(new MethodInvoker(() => { OnUpdate(); }), null);
                    stepLimit += step;
                }
            }
        }
        catch (ApplicationException ex)
        {
            logger.LogError(ex, $"Kunde inte hitta radslut i fil, rad {rowNumber + 1}");
        }
        finally
        {
            // The reader is disposed here, so any use of it, such as FileSize, has to come before
            // this call.
            reader.Dispose();
        }

        // Runes plus line terminators: "ab\r\ncd" gives 4 + 1 + 1 = 6.
        return totalAmount + numberOfCR + numberOfLF;
    }

    private void TeckenanalyseraRad(string row, int rowNumber)
    {
        // EnumerateRunes yields U+FFFD for ill-formed UTF-16, so broken surrogates are tallied
        // under that key.
        foreach (var rune in row.EnumerateRunes())
        {
            if (results.TryGetValue(rune.Value, out var runeResult))
            {
                runeResult.Rows.Add(rowNumber);
            }
            else
            {
                runeResult = new RuneResult { Rune = rune, Rows = [rowNumber] };
                results.Add(rune.Value, runeResult);
            }
        }
    }

    public ListViewItem[] GetResultForView(ResultType resultType, bool isUtf)
    {
        // Only the report lines are rebuilt here; the view array and display list keep entries
        // from earlier calls.
        resultToSaveToFile.Clear();

        foreach (var info in results)
        {
            if (resultType == ResultType.Error)
            {
                if (isUtf)
                {
                    if (!settings.UnicodeTeckenSomGerVarning.Contains(info.Key)
                        && !settings.UnicodeTeckenSomÄrGodkända.Contains(info.Key)) SetTeckenanalysdata(info, isUtf);
                }
                else
                {
                    // The byte cast keeps only the low 8 bits, so code 0x141 is checked as 0x41.
                    if (!settings.Iso88591TeckenSomGerVarning.Contains((byte)info.Key)
                        && !settings.Iso88591TeckenSomÄrGodkända.Contains((byte)info.Key)) SetTeckenanalysdata(info, isUtf);
                }
            }
            else if (resultType == ResultType.Warning)
            {
                if (isUtf)
                {
                    if (settings.UnicodeTeckenSomGerVarning.Contains(info.Key))
                        SetTeckenanalysdata(info, isUtf);
                }
                else
                {
                    if (settings.Iso88591TeckenSomGerVarning.Contains((byte)info.Key))
                        SetTeckenanalysdata(info, isUtf);
                }
            }
            else if (resultType == ResultType.AllExceptEnglishLettersAndNumbers)
            {
                // Keeps everything except ASCII digits 48–57, A–Z 65–90 and a–z 97–122.
                if (info.Key >= 0 && info.Key < 48
                    || info.Key > 57 && info.Key < 65
                    || info.Key > 90 && info.Key < 97
                    || info.Key > 122) SetTeckenanalysdata(info, isUtf);
            }
            else if (resultType == ResultType.AllExceptNumbers)
            {
                // Keeps everything outside ASCII digits 48–57.
                if (info.Key >= 0 && info.Key < 48 || info.Key > 57) SetTeckenanalysdata(info, isUtf);
            }
            else if (resultType == ResultType.All) SetTeckenanalysdata(info, isUtf);
        }

        // Left-aligned columns of fixed width, shared by the header and each row.
        var stringFormat = "{0,-10} {1,-25} {2,-10} {3,-10} {4,-10}";
        resultToSaveToFile.Add(string.Format(stringFormat, "Hex", "Tecken", "Decimal", "Frekvens", "Rader"));

        // Sorting by code point places the CR and LF entries from ReadFile among the rest.
        teckenanalysdataList.Sort((x, y) => { return x.Decimal.CompareTo(y.Decimal); });

        foreach (var data in teckenanalysdataList)
        {
            var firstThreeRows = "";
            // CR and LF entries carry no Rows, so they get an empty rows column.
            if (data.Rows != null)
            {
                // Takes at most the first three line numbers: Rows [4, 4, 9, 12] gives "4, 4, 9"
                // once the trailing separator is cut.
                for (var i = 0; i < 3 && i < data.Rows.Count; i++) firstThreeRows = firstThreeRows + data.Rows[i] + ", ";
                if (firstThreeRows.EndsWith(", "))
                    firstThreeRows = firstThreeRows.Substring(0, firstThreeRows.LastIndexOf(", ", StringComparison.Ordinal));
            }

            resultToSaveToFile.Add(string.Format(stringFormat, data.Hex, data.Character, data.Decimal, data.Count,
                firstThreeRows));
            AddToListView(data.Character, data.Hex, data.Count.ToString(), data.Decimal.ToString(),
                firstThreeRows);
        }

        resultToSaveToFile.Add("=====================================================================");

        if (isUtf)
        {
            resultToSaveToFile.Add("Teckenkodning: UTF-8");
        }
        else
        {
            resultToSaveToFile.Add("Teckenkodning: ISO 8859-1");
        }

        // Copies the untyped ArrayList into a typed ListViewItem array.
        return (ListViewItem[])resultToViewInForm.ToArray(typeof(ListViewItem));
    }

    private void AddToListView(string symbol, string hex, string numberOfOccurences, string dec, string rows)
    {
        // The item text is the hex code, with image index 0, and the row starts checked.
        item = new System.Windows.Forms.ListViewItem(hex, 0) { Checked = true };
        item.SubItems.Add(symbol);
        item.SubItems.Add(dec);
        item.SubItems.Add(numberOfOccurences);
        item.SubItems.Add(rows);
        resultToViewInForm.Add(item);
    }

    public void ClearArrays()
    {
        teckenanalysdataList.Clear();
        resultToViewInForm.Clear();
        results.Clear();
        // Resetting stop lets a later ReadFile run after an earlier Stop.
        stop = false;
    }

    private void SetTeckenanalysdata(KeyValuePair<int, RuneResult> info, bool isUtf)
    {
        var symbol = info.Value.Rune.ToString();
        // Below 128 for UTF-8, or below 255 for ISO 8859-1, the shown text comes from the
        // Latin1Chars table instead of the rune itself.
        if (isUtf && info.Key < 128) symbol = settings.Latin1Chars[info.Key];
        else if (!isUtf && info.Key < 255) symbol = settings.Latin1Chars[info.Key];

        teckenanalysdataList.Add(new Teckenanalysdata
        {
            Count = info.Value.Rows.Count, Rows = info.Value.Rows,
            Character = symbol, Decimal = info.Key
        });
    }

    /// <summary>
    /// CR and LF are counted separately, so each gets its own entry, and only when it occurs.
    /// </summary>
    private void SetTeckenanalysdataCRLF(int numberOfCR, int numberOfLF)
    {
        if (numberOfCR > 0)
            teckenanalysdataList.Add(new Teckenanalysdata
            {
                Count = numberOfCR, Character = settings.Latin1Chars[13], Decimal = 13
            });

        if (numberOfLF > 0)
            teckenanalysdataList.Add(new Teckenanalysdata
            {
                Count = numberOfLF, Character = settings.Latin1Chars[10], Decimal = 10
            });
    }

    /// <summary>
    /// Uses binary units: 1536 bytes gives 1.5 K, and 1048576 bytes gives 1 M.
    /// </summary>
    public string FileSize(StreamReader reader)
    {
        var length = reader.BaseStream.Length;
        var decimals = 3;

        // The largest unit the length reaches is used, rounded to three decimals.
        if (length >= Math.Pow(2, 30))
            return Math.Round(length / Math.Pow(2, 30), decimals) + " G";
        if (length >= Math.Pow(2, 20))
            return Math.Round(length / Math.Pow(2, 20), decimals) + " M";
        if (length >= Math.Pow(2, 10))
            return Math.Round(length / Math.Pow(2, 10), decimals) + " K";

        return length + " Bytes";
    }

    public List<string> GetResultForFile()
    {
        return resultToSaveToFile;
    }

    private void OnUpdate()
    {
        // PerformStep moves the bar forward by its Step value.
        progressForm.ProgressBar().PerformStep();
    }

    /// <summary>
    /// Static and unsynchronised; it only takes effect at the read loop's next line check.
    /// </summary>
    public static void Stop()
    {
        stop = true;
    }
}
