/*
 * Runs the main window of a character analysis tool: the user picks a file and an encoding, and
 * the analysis runs on a worker thread while a shared modal progress form blocks the window. The
 * worker gets the file size, the total character count and the result rows from the analysis
 * service and hands each to the UI thread with Invoke. It then closes the progress form and clears
 * the service's accumulated arrays. Save and print take their text lines from the same service,
 * the character-list tab is filled by a Help object, and link labels open web pages through the
 * shell, or through xdg-open on Unix.
 */
using Microsoft.Extensions.Logging;
using Soldatec.Teckenanalys.WindowsDesktop.Services;
using System.Diagnostics;

namespace Soldatec.Teckenanalys.WindowsDesktop;

public partial class MainForm : Form
{
    private readonly ILogger<MainForm> logger;
    private readonly ITeckenanalysService teckenanalysService;
    /// <summary>
    /// Static, so one progress form is shared by every MainForm instance and reused for each
    /// analysis.
    /// </summary>
    private static readonly ProgressForm progressForm = new();
    /// <summary>
    /// Set from the combo box when each analysis starts, and read later by the worker thread when
    /// it asks for view rows.
    /// </summary>
    private ResultType resultType;
    private readonly Help? help;

    private readonly ToolTip fileTip = new();
    private readonly ToolTip analyzeTip = new();
    private readonly ToolTip printTip = new();
    private readonly ToolTip saveTip = new();
    private readonly ToolTip exitTip = new();

    private OpenFileDialog? openFileDialog;
    /// <summary>
    /// Opened by SetStreamReader and used by FileThread; the same reader goes to both FileSize and
    /// ReadFile.
    /// </summary>
    private StreamReader? reader;

    private readonly Print print = new();
    private string filePath = "";
    /// <summary>
    /// Kept in step with the chosen encoding by SetStreamReader and passed to GetResultForView
    /// along with the result type.
    /// </summary>
    private bool isUtf = false;

    public MainForm(ILogger<MainForm> logger, ITeckenanalysService teckenanalysService, TeckenSettings settings)
    {
        this.logger = logger;
        this.teckenanalysService = teckenanalysService;

        InitializeComponent();
        SetToolTips();

        // Built after InitializeComponent because it needs the character list text box to exist.
        help = new Help(characterListTextBox, settings);

        // The window title carries the assembly version, and the tray text copies it.
        Text = $"Teckenanalys {GetType().Assembly.GetName().Version}";
        sendToTray.Text = Text;
        // Without an icon the tray icon is never shown, so it takes the window's.
        sendToTray.Icon = Icon;
        // A tray icon still showing when the window closes keeps the process from ending.
        FormClosed += (_, _) => sendToTray.Visible = false;
    }

    /// <summary>
    /// Each of the five buttons on the analysis tab gets its own ToolTip instance.
    /// </summary>
    private void SetToolTips()
    {
        fileTip.SetToolTip(selectFileButton, "Öppnar en dialog för att välja fil");
        fileTip.Active = true;

        analyzeTip.SetToolTip(analyzeButton, "Analyserar filens samtliga tecken");
        analyzeTip.Active = true;

        printTip.SetToolTip(printButton, "Skriver ut resultatet");
        printTip.Active = true;

        saveTip.SetToolTip(saveButton, "Sparar resultatet som textfil");
        saveTip.Active = true;

        exitTip.SetToolTip(exitButton, "Avslutar programmet");
        exitTip.Active = true;
    }

    private void SelectFileButton_Click(object sender, EventArgs e)
    {
        // A new dialog is made on each click, and the path is copied only on OK, so Cancel keeps
        // whatever is already in the text box.
        openFileDialog = new OpenFileDialog();

        if (openFileDialog.ShowDialog() == DialogResult.OK)
        {
            filePathTextBox.Text = openFileDialog.FileName;
        }
    }

    private void AnalyzeButton_Click(object sender, EventArgs e)
    {
        // Runs first, so an earlier result never stays on screen beside a missing-file warning.
        ClearInformation();

        filePath = filePathTextBox.Text;
        // The index is cast directly, so the combo items must stay in the same order as the
        // ResultType members.
        resultType = (ResultType)resultComboBox.SelectedIndex;

        // An empty or mistyped path also ends up here, because the text box can be edited by hand.
        if (!File.Exists(filePath))
        {
            MessageBox.Show("Kan inte hitta filen " + filePath + ". Tryck på Hämta fil och försök igen.", "Filen finns inte.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        else
        {
            // Must run before the thread starts, because it creates the reader the worker uses and
            // sizes the progress bar.
            SetStreamReader();

            Thread t = new(FileThread);
            t.Start();
            // Modal, so the user cannot use the main window until FileThread closes this form
            // through Invoke; the dialog's message loop still runs the worker's Invoke calls.
            progressForm.ShowDialog(this);
        }
    }

    private void ClearInformation()
    {
        fileSizeResultLabel.Text = "";
        totalCharacterCountResultLabel.Text = "";
        resultListview.Items.Clear();
    }

    private void SetStreamReader()
    {
        if (utf8RadioButton.Checked)
        {
            reader = new StreamReader(filePath, System.Text.Encoding.UTF8);
            isUtf = true;
        }
        else
        {
            reader = new StreamReader(filePath, System.Text.Encoding.GetEncoding("ISO-8859-1"));
            isUtf = false;
        }

        // One bar step for each full 5,000,000 bytes, by integer division: a 12,000,000-byte file
        // gets Maximum 2, and any file of 5,000,000 bytes or less gets 1.
        if (reader.BaseStream.Length > 5000000)
        {
            progressForm.ProgressBar().Maximum = (int)(reader.BaseStream.Length / 5000000);
        }
        else
        {
            progressForm.ProgressBar().Maximum = 1;
        }

        progressForm.ProgressBar().Step = 1;
    }

    private void FileThread()
    {
        try
        {
            // The lambda runs on the UI thread, so FileSize is also evaluated there, before the
            // worker starts reading.
            Invoke(new MethodInvoker(() => SetFileSizeResultLabel(teckenanalysService.FileSize(reader))));

            // Runs on the worker thread; the count becomes a string here, so only the label update
            // crosses to the UI thread.
            string totalCharacterCount = teckenanalysService.ReadFile(reader, progressForm).ToString();
            Invoke(new MethodInvoker(() => SetTotalCharacterCount(totalCharacterCount + " tecken")));
        }
        catch (Exception ex)
        {
            logger.LogError(ex.Message);
            // The modal progress form must close here too, or the main window stays blocked, and
            // a partly read file must not merge into the next analysis.
            Invoke(new MethodInvoker(() => progressForm.CloseProgressBar()));
            teckenanalysService.ClearArrays();
            MessageBox.Show("Något gick fel vid läsning av filen");
            return;
        }

        // The rows are built from the state ReadFile left in the service, so this must come before
        // ClearArrays.
        Invoke(new MethodInvoker(() => AddResult(teckenanalysService.GetResultForView(resultType, isUtf))));
        Invoke(new MethodInvoker(() =>
        {
            progressForm.CloseProgressBar();
        }));

        // Resets the service's accumulated counts so the next analysis starts from zero.
        teckenanalysService.ClearArrays();
    }

    private void SetFileSizeResultLabel(string text)
    {
        fileSizeResultLabel.Text = text;
    }

    private void SetTotalCharacterCount(string text)
    {
        totalCharacterCountResultLabel.Text = text;
    }

    private void AddResult(ListViewItem[] listView)
    {
        resultListview.Items.AddRange(listView);
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
        // An empty list stops here with a message, before any save dialog opens.
        List<string> list = teckenanalysService.GetResultForFile();

        if (list.Count == 0)
        {
            MessageBox.Show("Det finns ingenting att spara!");
        }
        else
        {
            SaveFileDialog saveFileDialog = new()
            {
                Filter = "txt files (*.txt)|*.txt",
                FilterIndex = 2
            };

            try
            {

                // FileMode.Create replaces any existing file of that name; any IO error is logged
                // and its message is shown to the user.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    using StreamWriter sw = new(new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write));
                    sw.BaseStream.Seek(0, SeekOrigin.Begin);

                    int i = 0;
                    int k = list.Count;

                    while (i < k)
                    {
                        sw.WriteLine(list[i++]);
                    }
                    sw.Flush();
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                logger.LogError(ex.Message);
                MessageBox.Show(ex.Message);
            }
        }
    }

    private void PrintButton_Click(object sender, EventArgs e)
    {
        // Uses the same source as saving, and an empty list stops before the print dialog opens.
        List<string> list = teckenanalysService.GetResultForFile();

        if (list.Count == 0)
        {
            MessageBox.Show("Det finns ingenting att skriva ut!");
        }
        else
        {
            try
            {
                printDialog.Document = printDocument;
                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    printDocument.DocumentName = filePath;
                    // Runs only after the user confirms the dialog; the analysed path names the
                    // print job.
                    print.PrintResult(filePath, list);
                }
            }
            catch (Exception ex)
            {
                logger.LogError(ex.Message);
                MessageBox.Show("Det går inte att skriva ut just nu, försök igen senare!");
            }
            printDocument.Dispose();
            printDialog.Dispose();
        }
    }

    /// <summary>
    /// Prints the character list text exactly as the Tecken tab shows it, whether or not a file has
    /// been analysed.
    /// </summary>
    private void PrintCharactersButton_Click(object sender, EventArgs e)
    {
        try
        {
            printDialog.Document = printDocument;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                printDocument.DocumentName = filePath;
                print.PrintAllowedAndWarnings(characterListTextBox.Text);
            }
        }
        catch (Exception ex)
        {
            logger.LogError(ex.Message);
            MessageBox.Show("Det går inte att skriva ut just nu, försök igen senare!");
        }
    }

    private void AsciiLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        StartLinkProcess("http://www.asciitabell.se/");
    }

    private void RafsLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        StartLinkProcess("https://regulations.example/rafs?item=106");
    }

    private void Utf8LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        StartLinkProcess("https://www.fileformat.info/info/charset/UTF-8/list.htm");
    }

    /// <summary>
    /// Shell execution opens the URL with the system's default handler instead of starting it as a
    /// program.
    /// </summary>
    private void StartLinkProcess(string linkUrl)
    {
        ProcessStartInfo startInfo = new()
        {
            FileName = linkUrl,
            UseShellExecute = true
        };

        // Mono cannot shell-execute a URL on Linux, so there xdg-open opens it in the default
        // browser.
        if (Environment.OSVersion.Platform == PlatformID.Unix)
        {
            startInfo = new ProcessStartInfo("xdg-open", linkUrl) { UseShellExecute = false };
        }

        _ = Process.Start(startInfo);
    }

    /// <summary>
    /// Show brings back a hidden window, and setting Normal restores it if it was minimized.
    /// </summary>
    private void SendToTray_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        Show();
        WindowState = FormWindowState.Normal;
    }

    /// <summary>
    /// Shared by the Avsluta buttons on all three tabs; closing the form fires the FormClosed
    /// handler that hides the tray icon.
    /// </summary>
    private void ExitButton_Click(object sender, EventArgs e)
    {
        Close();
    }
}
