/*
 * Opens the real main window, built by the program's own service provider, and works it through
 * its named controls, then reads results back from labels, lists and saved files. A modal dialog
 * blocks the click that opens it. WithDialog therefore starts a UI-thread timer first. The
 * dialog's own message loop keeps that timer ticking, so it can find the dialog and answer it
 * through ChoosePath, or read it and close it. Private fields and protected handlers are reached
 * by reflection where no control exposes them. Each test gets a fresh window and an empty
 * temporary folder, and Dispose removes both.
 */
using System.Diagnostics;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Soldatec.Teckenanalys.WindowsDesktop;

namespace Soldatec.Teckenanalys.Tests;

/// <summary>
/// Drives the shown main window through its controls, as a user does.
/// </summary>
public class MainFormTests : IDisposable
{
    /// <summary>
    /// Private instance members, used to reach the message box text, the tray icon field and the
    /// protected click handlers by reflection.
    /// </summary>
    private const BindingFlags NonPublic = BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>
    /// Taken from the program's own service provider, so the window gets the services it runs with;
    /// xUnit builds a new class instance, and so a new window, for each test.
    /// </summary>
    private readonly MainForm form = new Startup().ServiceProvider.GetRequiredService<MainForm>();
    /// <summary>
    /// A random name under the temp folder keeps each test's files apart; Dispose deletes it with
    /// everything inside.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public MainFormTests()
    {
        Directory.CreateDirectory(folder);
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(folder, true);
    }

    private T Find<T>(string name) where T : Control
    {
        // Searches every nested container, not just the top level; Single throws if the name
        // matches no control or several, so a renamed control fails the test at once.
        return (T)form.Controls.Find(name, true).Single();
    }

    /// <summary>
    /// Runs the action; a timer on the UI thread hands the first dialog that it opens to onDialog.
    /// </summary>
    private static void WithDialog(Action action, Action<Form> onDialog)
    {
        // A WinForms timer ticks on the UI thread through the message loop, which the modal dialog
        // keeps running while action is blocked inside it; the using disposes the timer once
        // action returns.
        using var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (_, _) =>
        {
            // Anything visible that is neither the main window nor the progress window counts as
            // the dialog, since the progress window may be up while an analysis runs.
            var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open is not MainForm && open is not ProgressForm && open.Visible);
            // Nothing open yet, so the timer keeps polling every 100 ms.
            if (dialog == null) return;
            // Stopped before onDialog, so a later tick cannot hand the same dialog over again
            // while onDialog is still working on it.
            timer.Stop();
            onDialog(dialog);
        };
        timer.Start();
        // Runs after Start so the timer is armed when the dialog blocks; if action opens no
        // dialog, the timer is disposed and onDialog never runs.
        action();
    }

    /// <summary>
    /// Types the path into the file dialog's name box and presses its button.
    /// </summary>
    private static void ChoosePath(Form fileDialog, string path, string button)
    {
        // The editable combo box (DropDown style) is the file name box, and setting its Text does
        // what typing the path would.
        fileDialog.Controls.OfType<ComboBox>().Single(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
        // The button is matched by its caption, such as Open or Save; Single throws if the dialog
        // has none or several.
        fileDialog.Controls.OfType<Button>().Single(control => control.Text == button).PerformClick();
    }

    [Fact]
    public void MainFormShowsTitleTabsCharacterListAndHelp()
    {
        // The title carries the assembly version, so the test follows the build's version without
        // changing.
        Assert.Equal("Teckenanalys " + typeof(MainForm).Assembly.GetName().Version, form.Text);
        var tabs = Find<TabControl>("tabControl").TabPages.Cast<TabPage>().Select(page => page.Text);
        Assert.Equal(["Analys", "Tecken", "Analyshjälp"], tabs);

        // One row of each shipped file, in the order of the headings that Help writes.
        var list = Find<RichTextBox>("characterListTextBox").Text;
        // Each search starts where the previous row was found, so the rows must appear in this
        // order; a row that occurs only earlier in the text fails.
        var position = 0;
        foreach (var expected in new[]
                 {
                     "ISO 8859-1 som är godkända", "AE-FF      Latin-1-tecken från ® till ÿ, bland dem å, ä och ö",
                     "ISO 8859-1 som ger varning", "80         €",
                     "UTF-8 som är godkända", "20AC       Eurotecken €",
                     "UTF-8 som ger varning", "AD         Mjukt bindestreck"
                 })
        {
            // IndexOf gives -1 when the text is absent from position onward, and the assert then
            // reports the missing row.
            position = list.IndexOf(expected, position, StringComparison.Ordinal);
            Assert.True(position >= 0, expected);
        }

        Assert.Contains("Tryck på Analysera", Find<RichTextBox>("helpTextBox").Text);
    }

    [Fact]
    public void SelectFileButtonPutsTheChosenPathInTheFileBox()
    {
        var path = Path.Combine(folder, "vald.txt");
        File.WriteAllText(path, "x");

        WithDialog(() => Find<Button>("selectFileButton").PerformClick(), dialog => ChoosePath(dialog, path, "Open"));

        // The box must hold the full path exactly as it was typed into the dialog.
        Assert.Equal(path, Find<TextBox>("filePathTextBox").Text);
    }

    [Fact]
    public void AnalyzeAndSaveListTheFileAndWriteTheResult()
    {
        var path = Path.Combine(folder, "fil.txt");
        // UTF-8 without a byte order mark: p r i s, space, 5, € (3 bytes), space, – (3), space, ÿ
        // (2) and a line feed give 17 bytes and 12 characters.
        File.WriteAllText(path, "pris 5€ – ÿ\n");
        Find<TextBox>("filePathTextBox").Text = path;
        Find<RadioButton>("utf8RadioButton").Checked = true;
        // The combo box indexes follow the ResultType values; this view hides digits, so the 5
        // (hex 35) is absent below.
        Find<ComboBox>("resultComboBox").SelectedIndex = (int)ResultType.AllExceptNumbers;

        Find<Button>("analyzeButton").PerformClick();

        var hexCodes = Find<ListView>("resultListview").Items.Cast<ListViewItem>().Select(item => item.Text);
        // Rows come sorted by code point, the line feed first and the euro sign last.
        Assert.Equal(["0A", "20", "69", "70", "72", "73", "FF", "2013", "20AC"], hexCodes);
        Assert.Equal("17 Bytes", Find<Label>("fileSizeResultLabel").Text);
        Assert.Equal("12 tecken", Find<Label>("totalCharacterCountResultLabel").Text);

        var saved = Path.Combine(folder, "resultat.txt");
        WithDialog(() => Find<Button>("saveButton").PerformClick(), dialog => ChoosePath(dialog, saved, "Save"));
        var lines = File.ReadAllLines(saved);
        // One header row, nine character rows, a separator row and the encoding row make 12.
        Assert.Equal(12, lines.Length);
        // Index 9 is the last character row, the euro sign, with decimal 8364 and one occurrence
        // on row 1.
        Assert.Equal("20AC       €                         8364       1          1         ", lines[9]);
        Assert.Equal("Teckenkodning: UTF-8", lines.Last());
    }

    [Fact]
    public void APathThatDoesNotExistGivesAWarning()
    {
        Find<TextBox>("filePathTextBox").Text = Path.Combine(folder, "saknas.txt");
        string? caption = null;

        // The warning's caption holds the text checked below, and closing the dialog lets the
        // click return.
        WithDialog(() => Find<Button>("analyzeButton").PerformClick(), dialog =>
        {
            caption = dialog.Text;
            dialog.Close();
        });

        Assert.Equal("Filen finns inte.", caption);
        // No analysis runs, so the list stays empty.
        Assert.Empty(Find<ListView>("resultListview").Items);
    }

    [Fact]
    public void AFileThatCannotBeReadSaysSoAndLeavesTheWindowFree()
    {
        // Reading /proc/self/mem from its start fails with an I/O error.
        Find<TextBox>("filePathTextBox").Text = "/proc/self/mem";
        // The progress window is a static field, so it is read without an instance and is shared
        // by every MainForm.
        var progressForm = (Form)typeof(MainForm).GetField("progressForm", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null);
        var blocked = false;
        // At 5 s this records whether the progress window is still showing, which means the window
        // stayed blocked, and closes it so the test ends either way.
        using var unblock = new System.Windows.Forms.Timer { Interval = 5000 };
        unblock.Tick += (_, _) =>
        {
            unblock.Stop();
            blocked = progressForm.Visible;
            progressForm.Close();
        };
        unblock.Start();
        string? shown = null;

        WithDialog(() =>
        {
            Find<Button>("analyzeButton").PerformClick();
            // The read may end after the click returns, so events are pumped for up to 100 × 50 ms
            // = 5 s until the message box has been seen.
            for (var wait = 0; wait < 100 && shown == null; wait++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }, dialog =>
        {
            // The box's text sits in the private field msgbox_text of the dialog and is read by
            // reflection.
            shown = (string)dialog.GetType().GetField("msgbox_text", NonPublic)!.GetValue(dialog);
            dialog.Close();
        });

        Assert.Equal("Något gick fel vid läsning av filen", shown);
        Assert.False(blocked);
    }

    [Theory]
    [InlineData("saveButton", "Det finns ingenting att spara!")]
    [InlineData("printButton", "Det finns ingenting att skriva ut!")]
    public void WithNothingAnalysedSaveAndPrintSaySo(string buttonName, string message)
    {
        string? shown = null;

        // No analysis has run, so each button should only show its message.
        WithDialog(() => Find<Button>(buttonName).PerformClick(), dialog =>
        {
            shown = (string)dialog.GetType().GetField("msgbox_text", NonPublic)!.GetValue(dialog);
            dialog.Close();
        });

        Assert.Equal(message, shown);
    }

    [Theory]
    [InlineData("exitButton")]
    [InlineData("characterExitButton")]
    [InlineData("helpExitButton")]
    public void EachExitButtonClosesTheProgram(string buttonName)
    {
        var closed = false;
        // Set only when the close completes, so a cancelled close leaves closed false.
        form.FormClosed += (_, _) => closed = true;
        var button = Find<Button>(buttonName);
        // Each exit button sits on its own tab page, and selecting that page puts the button on
        // screen before it is clicked.
        Find<TabControl>("tabControl").SelectedTab = (TabPage)button.Parent;

        var tray = (NotifyIcon)typeof(MainForm).GetField("sendToTray", NonPublic)!.GetValue(form);

        button.PerformClick();

        Assert.True(closed);
        // A tray icon left showing keeps the process from ending.
        Assert.False(tray.Visible);
    }

    [Fact]
    public void LinksOpenTheirPagesThroughXdgOpen()
    {
        // A stand-in xdg-open, first on the PATH, writes down each page that it is asked to open.
        var opened = Path.Combine(folder, "opened.txt");
        var script = Path.Combine(folder, "xdg-open");
        // The script appends its first argument, the page to open, as one line of opened.txt.
        File.WriteAllText(script, $"#!/bin/sh\necho \"$1\" >> \"{opened}\"\n");
        // chmod makes the script runnable, and WaitForExit finishes that before any link is
        // clicked.
        Process.Start("chmod", $"+x \"{script}\"")!.WaitForExit();
        var path = Environment.GetEnvironmentVariable("PATH");
        // Prepending the folder makes this script the first xdg-open found; finally restores the
        // old PATH even if a click throws.
        Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + path);
        try
        {
            var links = new[] { "asciiLinkLabel", "utf8LinkLabel", "rafsLinkLabel" };
            for (var i = 0; i < links.Length; i++)
            {
                var label = Find<LinkLabel>(links[i]);
                // OnLinkClicked is protected, so reflection invokes it with the label's first
                // link, as a real click would.
                typeof(LinkLabel).GetMethod("OnLinkClicked", NonPublic)!.Invoke(label, [new LinkLabelLinkClickedEventArgs(label.Links[0])]);
                // The opener runs as a separate process, so the test waits up to 100 × 100 ms = 10
                // s for line i + 1 before the next click; this also keeps the lines in click
                // order.
                for (var wait = 0; wait < 100 && (!File.Exists(opened) || File.ReadAllLines(opened).Length <= i); wait++) Thread.Sleep(100);
            }
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", path);
        }

        // One line per link, in the order the labels were clicked.
        Assert.Equal(
        [
            "http://www.asciitabell.se/", "https://www.fileformat.info/info/charset/UTF-8/list.htm",
            "https://regulations.example/rafs?item=106"
        ], File.ReadAllLines(opened));
    }

    [Fact]
    public void DoubleClickOnTheTrayIconShowsAndRestoresTheWindow()
    {
        var tray = (NotifyIcon)typeof(MainForm).GetField("sendToTray", NonPublic)!.GetValue(form);
        // The window starts minimised and hidden, so the double-click must both show it and bring
        // back its normal size.
        form.WindowState = FormWindowState.Minimized;
        form.Hide();

        // OnMouseDoubleClick is protected; invoking it with the left button and two clicks raises
        // the double-click handlers.
        typeof(NotifyIcon).GetMethod("OnMouseDoubleClick", NonPublic)!.Invoke(tray, [new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)]);

        Assert.NotNull(tray.Icon);
        Assert.True(form.Visible);
        Assert.Equal(FormWindowState.Normal, form.WindowState);
    }
}
