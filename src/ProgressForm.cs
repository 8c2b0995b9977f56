/*
 * A small dialog whose progress bar the caller drives through ProgressBar(), with a cancel button
 * that calls the static TeckenanalysService.Stop.
 */
using Soldatec.Teckenanalys.WindowsDesktop.Services;

namespace Soldatec.Teckenanalys.WindowsDesktop
{
    public partial class ProgressForm : Form
    {
        public ProgressForm()
        {
            InitializeComponent();
        }

        public ProgressBar ProgressBar()
        {
            return progressBar;
        }

        public void CloseProgressBar()
        {
            Close();
            progressBar.Value = 0;
        }

        private void StopAnalyzeButton_Click(object sender, EventArgs e)
        {
            TeckenanalysService.Stop();
        }
    }
}
