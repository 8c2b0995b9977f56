/*
 * Starts the desktop application. It builds the service container through Startup, resolves
 * MainForm and, where the Windows UI settings API is available, sets the form's background to the
 * accent colour. It then runs the message loop, and any exception that escapes is logged and
 * rethrown.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Windows.Foundation.Metadata;
using Windows.UI.ViewManagement;

using Color = System.Drawing.Color;

namespace Soldatec.Teckenanalys.WindowsDesktop
{
    internal class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must be called before any window is created, which is why it comes before the
            // container resolves MainForm.
            Application.SetCompatibleTextRenderingDefault(false);

            var startup = new Startup();

            try
            {
                var mainForm = startup.ServiceProvider.GetService<MainForm>()!;

                if (ApiInformation.IsMethodPresent("Windows.UI.ViewManagement.UISettings", "GetColorValue") &&
                    ApiInformation.IsEnumNamedValuePresent("Windows.UI.ViewManagement.UIColorType", "Complement"))
                {
                    var uiSettings = new UISettings();
                    var color = uiSettings.GetColorValue(UIColorType.AccentLight1);
                    // https://stackoverflow.com/a/74518894/19021708
                    mainForm.BackColor = Color.FromArgb(color.A, color.R, color.G, color.B);
                }

                Application.Run(mainForm);
            }
            catch (Exception ex)
            {
                var logger = startup.ServiceProvider.GetService<ILogger<Program>>()!;
                logger.LogError(ex, "Ohanterat fel");
                // A bare throw rethrows with the original stack trace after logging.
                throw;
            }
        }
    }
}
