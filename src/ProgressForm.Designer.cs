namespace Soldatec.Teckenanalys.WindowsDesktop
{
    partial class ProgressForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // Importerad kod från designern i Visual studio 2022. Vill ej att den ska modifieras av designern.

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.stopAnalyzeButton = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.resultatGroupBox = new System.Windows.Forms.GroupBox();
            this.resultatGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // stopAnalyzeButton
            // 
            this.stopAnalyzeButton.Location = new System.Drawing.Point(283, 57);
            this.stopAnalyzeButton.Size = new System.Drawing.Size(75, 22);
            this.stopAnalyzeButton.TabIndex = 0;
            this.stopAnalyzeButton.Text = "Avbryt";
            this.stopAnalyzeButton.Click += new System.EventHandler(this.StopAnalyzeButton_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(6, 28);
            this.progressBar.Size = new System.Drawing.Size(352, 23);
            this.progressBar.TabIndex = 1;
            // 
            // resultatGroupBox
            // 
            this.resultatGroupBox.Controls.Add(this.progressBar);
            this.resultatGroupBox.Controls.Add(this.stopAnalyzeButton);
            this.resultatGroupBox.Location = new System.Drawing.Point(12, 9);
            this.resultatGroupBox.Size = new System.Drawing.Size(369, 87);
            this.resultatGroupBox.TabIndex = 3;
            this.resultatGroupBox.TabStop = false;
            this.resultatGroupBox.Text = "Filen analyseras...";
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 108);
            this.Controls.Add(this.resultatGroupBox);
            this.Text = "Analysen";
            this.resultatGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button stopAnalyzeButton;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.GroupBox resultatGroupBox;
    }
}
