namespace Soldatec.Teckenanalys.WindowsDesktop
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            tabControl = new System.Windows.Forms.TabControl();
            analyzeTabPage = new System.Windows.Forms.TabPage();
            selectFileToAnalyzeLabel = new System.Windows.Forms.Label();
            filePathLabel = new System.Windows.Forms.Label();
            filePathTextBox = new System.Windows.Forms.TextBox();
            selectFileButton = new System.Windows.Forms.Button();
            resultChoiceLabel = new System.Windows.Forms.Label();
            resultComboBox = new System.Windows.Forms.ComboBox();
            analyzeButton = new System.Windows.Forms.Button();
            fileSizeResultLabel = new System.Windows.Forms.Label();
            fileSizeHeadingLabel = new System.Windows.Forms.Label();
            teckenkodningLabel = new System.Windows.Forms.Label();
            isoRadioButton = new System.Windows.Forms.RadioButton();
            utf8RadioButton = new System.Windows.Forms.RadioButton();
            resultatGroupBox = new System.Windows.Forms.GroupBox();
            resultListview = new System.Windows.Forms.ListView();
            hexColumnHeader = new System.Windows.Forms.ColumnHeader();
            characterColumnHeader = new System.Windows.Forms.ColumnHeader();
            decimalColumnHeader = new System.Windows.Forms.ColumnHeader();
            frequencyColumnHeader = new System.Windows.Forms.ColumnHeader();
            rowsColumnHeader = new System.Windows.Forms.ColumnHeader();
            totalCharacterCountHeadingLabel = new System.Windows.Forms.Label();
            totalCharacterCountResultLabel = new System.Windows.Forms.Label();
            printButton = new System.Windows.Forms.Button();
            saveButton = new System.Windows.Forms.Button();
            exitButton = new System.Windows.Forms.Button();
            characterTabPage = new System.Windows.Forms.TabPage();
            printCharactersButton = new System.Windows.Forms.Button();
            characterExitButton = new System.Windows.Forms.Button();
            characterListGroupBox = new System.Windows.Forms.GroupBox();
            linkLabel = new System.Windows.Forms.Label();
            asciiLinkLabel = new System.Windows.Forms.LinkLabel();
            rafsLinkLabel = new System.Windows.Forms.LinkLabel();
            utf8LinkLabel = new System.Windows.Forms.LinkLabel();
            characterListTextBox = new System.Windows.Forms.RichTextBox();
            analyzeHelpTabPage = new System.Windows.Forms.TabPage();
            helpExitButton = new System.Windows.Forms.Button();
            helpGroupBox = new System.Windows.Forms.GroupBox();
            helpTextBox = new System.Windows.Forms.RichTextBox();
            printDocument = new System.Drawing.Printing.PrintDocument();
            toolTip = new System.Windows.Forms.ToolTip(components);
            printDialog = new System.Windows.Forms.PrintDialog();
            sendToTray = new System.Windows.Forms.NotifyIcon(components);
            tabControl.SuspendLayout();
            analyzeTabPage.SuspendLayout();
            resultatGroupBox.SuspendLayout();
            characterTabPage.SuspendLayout();
            characterListGroupBox.SuspendLayout();
            analyzeHelpTabPage.SuspendLayout();
            helpGroupBox.SuspendLayout();
            SuspendLayout();
            //
            // tabControl
            //
            tabControl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            tabControl.Controls.Add(analyzeTabPage);
            tabControl.Controls.Add(characterTabPage);
            tabControl.Controls.Add(analyzeHelpTabPage);
            tabControl.Location = new System.Drawing.Point(14, 12);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(462, 551);
            tabControl.TabIndex = 0;
            //
            // analyzeTabPage
            //
            analyzeTabPage.AutoScroll = true;
            analyzeTabPage.BackColor = System.Drawing.SystemColors.HighlightText;
            analyzeTabPage.Controls.Add(selectFileToAnalyzeLabel);
            analyzeTabPage.Controls.Add(filePathLabel);
            analyzeTabPage.Controls.Add(filePathTextBox);
            analyzeTabPage.Controls.Add(selectFileButton);
            analyzeTabPage.Controls.Add(resultChoiceLabel);
            analyzeTabPage.Controls.Add(resultComboBox);
            analyzeTabPage.Controls.Add(analyzeButton);
            analyzeTabPage.Controls.Add(fileSizeResultLabel);
            analyzeTabPage.Controls.Add(fileSizeHeadingLabel);
            analyzeTabPage.Controls.Add(teckenkodningLabel);
            analyzeTabPage.Controls.Add(isoRadioButton);
            analyzeTabPage.Controls.Add(utf8RadioButton);
            analyzeTabPage.Controls.Add(resultatGroupBox);
            analyzeTabPage.Controls.Add(totalCharacterCountHeadingLabel);
            analyzeTabPage.Controls.Add(totalCharacterCountResultLabel);
            analyzeTabPage.Controls.Add(printButton);
            analyzeTabPage.Controls.Add(saveButton);
            analyzeTabPage.Controls.Add(exitButton);
            analyzeTabPage.Location = new System.Drawing.Point(4, 22);
            analyzeTabPage.Name = "analyzeTabPage";
            analyzeTabPage.Padding = new System.Windows.Forms.Padding(3);
            analyzeTabPage.Size = new System.Drawing.Size(454, 525);
            analyzeTabPage.TabIndex = 0;
            analyzeTabPage.Text = "Analys";
            //
            // selectFileToAnalyzeLabel
            //
            selectFileToAnalyzeLabel.AutoSize = true;
            selectFileToAnalyzeLabel.Location = new System.Drawing.Point(7, 15);
            selectFileToAnalyzeLabel.Name = "selectFileToAnalyzeLabel";
            selectFileToAnalyzeLabel.Size = new System.Drawing.Size(116, 13);
            selectFileToAnalyzeLabel.TabIndex = 0;
            selectFileToAnalyzeLabel.Text = "Hämta fil för analys";
            //
            // filePathLabel
            //
            filePathLabel.AutoSize = true;
            filePathLabel.Location = new System.Drawing.Point(7, 38);
            filePathLabel.Name = "filePathLabel";
            filePathLabel.Size = new System.Drawing.Size(24, 13);
            filePathLabel.TabIndex = 1;
            filePathLabel.Text = "Fil:";
            //
            // filePathTextBox
            //
            filePathTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            filePathTextBox.Location = new System.Drawing.Point(37, 35);
            filePathTextBox.Name = "filePathTextBox";
            filePathTextBox.Size = new System.Drawing.Size(301, 20);
            filePathTextBox.TabIndex = 1;
            //
            // selectFileButton
            //
            selectFileButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            selectFileButton.Location = new System.Drawing.Point(346, 33);
            selectFileButton.Name = "selectFileButton";
            selectFileButton.Size = new System.Drawing.Size(87, 23);
            selectFileButton.TabIndex = 2;
            selectFileButton.Text = "Hämta fil";
            selectFileButton.Click += SelectFileButton_Click;
            //
            // resultChoiceLabel
            //
            resultChoiceLabel.AutoSize = true;
            resultChoiceLabel.Location = new System.Drawing.Point(7, 67);
            resultChoiceLabel.Name = "resultChoiceLabel";
            resultChoiceLabel.Size = new System.Drawing.Size(35, 13);
            resultChoiceLabel.TabIndex = 3;
            resultChoiceLabel.Text = "Visa:";
            //
            // resultComboBox
            //
            resultComboBox.FormattingEnabled = true;
            resultComboBox.Items.AddRange(new object[] { "Otillåtna tecken", "Alla tecken med varningar", "Alla tecken", "Alla utom A-Z, a-z och 0-9", "Alla utom 0-9" });
            resultComboBox.Location = new System.Drawing.Point(44, 64);
            resultComboBox.Name = "resultComboBox";
            resultComboBox.Size = new System.Drawing.Size(173, 21);
            resultComboBox.TabIndex = 3;
            resultComboBox.Text = "Otillåtna tecken";
            //
            // analyzeButton
            //
            analyzeButton.Location = new System.Drawing.Point(223, 62);
            analyzeButton.Name = "analyzeButton";
            analyzeButton.Size = new System.Drawing.Size(87, 23);
            analyzeButton.TabIndex = 4;
            analyzeButton.Text = "Analysera";
            analyzeButton.Click += AnalyzeButton_Click;
            //
            // fileSizeResultLabel
            //
            fileSizeResultLabel.Location = new System.Drawing.Point(377, 67);
            fileSizeResultLabel.Name = "fileSizeResultLabel";
            fileSizeResultLabel.Size = new System.Drawing.Size(69, 16);
            fileSizeResultLabel.TabIndex = 5;
            //
            // fileSizeHeadingLabel
            //
            fileSizeHeadingLabel.AutoSize = true;
            fileSizeHeadingLabel.Location = new System.Drawing.Point(316, 67);
            fileSizeHeadingLabel.Name = "fileSizeHeadingLabel";
            fileSizeHeadingLabel.Size = new System.Drawing.Size(62, 13);
            fileSizeHeadingLabel.TabIndex = 6;
            fileSizeHeadingLabel.Text = "Filstorlek:";
            //
            // teckenkodningLabel
            //
            teckenkodningLabel.AutoSize = true;
            teckenkodningLabel.Location = new System.Drawing.Point(10, 100);
            teckenkodningLabel.Name = "teckenkodningLabel";
            teckenkodningLabel.Size = new System.Drawing.Size(99, 13);
            teckenkodningLabel.TabIndex = 7;
            teckenkodningLabel.Text = "Teckenkodning:";
            //
            // isoRadioButton
            //
            isoRadioButton.AutoSize = true;
            isoRadioButton.Checked = true;
            isoRadioButton.Location = new System.Drawing.Point(112, 99);
            isoRadioButton.Name = "isoRadioButton";
            isoRadioButton.Size = new System.Drawing.Size(89, 17);
            isoRadioButton.TabIndex = 5;
            isoRadioButton.TabStop = true;
            isoRadioButton.Text = "ISO 8859-1";
            //
            // utf8RadioButton
            //
            utf8RadioButton.AutoSize = true;
            utf8RadioButton.Location = new System.Drawing.Point(204, 99);
            utf8RadioButton.Name = "utf8RadioButton";
            utf8RadioButton.Size = new System.Drawing.Size(60, 17);
            utf8RadioButton.TabIndex = 8;
            utf8RadioButton.Text = "UTF-8";
            //
            // resultatGroupBox
            //
            resultatGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            resultatGroupBox.Controls.Add(resultListview);
            resultatGroupBox.Location = new System.Drawing.Point(10, 125);
            resultatGroupBox.Name = "resultatGroupBox";
            resultatGroupBox.Size = new System.Drawing.Size(423, 317);
            resultatGroupBox.TabIndex = 9;
            resultatGroupBox.TabStop = false;
            resultatGroupBox.Text = "Resultat";
            //
            // resultListview
            //
            resultListview.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            resultListview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { hexColumnHeader, characterColumnHeader, decimalColumnHeader, frequencyColumnHeader, rowsColumnHeader });
            resultListview.HideSelection = false;
            resultListview.Location = new System.Drawing.Point(8, 19);
            resultListview.Name = "resultListview";
            resultListview.Size = new System.Drawing.Size(409, 292);
            resultListview.TabIndex = 0;
            resultListview.UseCompatibleStateImageBehavior = false;
            resultListview.View = System.Windows.Forms.View.Details;
            //
            // hexColumnHeader
            //
            hexColumnHeader.Text = "Hex";
            //
            // characterColumnHeader
            //
            characterColumnHeader.Text = "Tecken";
            characterColumnHeader.Width = 145;
            //
            // decimalColumnHeader
            //
            decimalColumnHeader.Text = "Decimal";
            //
            // frequencyColumnHeader
            //
            frequencyColumnHeader.Text = "Frekvens";
            frequencyColumnHeader.Width = 70;
            //
            // rowsColumnHeader
            //
            rowsColumnHeader.Text = "Rader";
            rowsColumnHeader.Width = 167;
            //
            // totalCharacterCountHeadingLabel
            //
            totalCharacterCountHeadingLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            totalCharacterCountHeadingLabel.AutoSize = true;
            totalCharacterCountHeadingLabel.Location = new System.Drawing.Point(7, 459);
            totalCharacterCountHeadingLabel.Name = "totalCharacterCountHeadingLabel";
            totalCharacterCountHeadingLabel.Size = new System.Drawing.Size(155, 13);
            totalCharacterCountHeadingLabel.TabIndex = 10;
            totalCharacterCountHeadingLabel.Text = "Filens totala antal tecken:";
            //
            // totalCharacterCountResultLabel
            //
            totalCharacterCountResultLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            totalCharacterCountResultLabel.Location = new System.Drawing.Point(159, 459);
            totalCharacterCountResultLabel.Name = "totalCharacterCountResultLabel";
            totalCharacterCountResultLabel.Size = new System.Drawing.Size(117, 23);
            totalCharacterCountResultLabel.TabIndex = 11;
            //
            // printButton
            //
            printButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            printButton.Location = new System.Drawing.Point(10, 489);
            printButton.Name = "printButton";
            printButton.Size = new System.Drawing.Size(87, 23);
            printButton.TabIndex = 6;
            printButton.Text = "Skriv ut";
            printButton.Click += PrintButton_Click;
            //
            // saveButton
            //
            saveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            saveButton.Location = new System.Drawing.Point(239, 489);
            saveButton.Name = "saveButton";
            saveButton.Size = new System.Drawing.Size(87, 23);
            saveButton.TabIndex = 7;
            saveButton.Text = "Spara";
            saveButton.Click += SaveButton_Click;
            //
            // exitButton
            //
            exitButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            exitButton.Location = new System.Drawing.Point(346, 489);
            exitButton.Name = "exitButton";
            exitButton.Size = new System.Drawing.Size(87, 23);
            exitButton.TabIndex = 8;
            exitButton.Text = "Avsluta";
            exitButton.Click += ExitButton_Click;
            //
            // characterTabPage
            //
            characterTabPage.BackColor = System.Drawing.SystemColors.HighlightText;
            characterTabPage.Controls.Add(printCharactersButton);
            characterTabPage.Controls.Add(characterExitButton);
            characterTabPage.Controls.Add(characterListGroupBox);
            characterTabPage.Location = new System.Drawing.Point(4, 22);
            characterTabPage.Name = "characterTabPage";
            characterTabPage.Padding = new System.Windows.Forms.Padding(3);
            characterTabPage.Size = new System.Drawing.Size(454, 525);
            characterTabPage.TabIndex = 1;
            characterTabPage.Text = "Tecken";
            //
            // printCharactersButton
            //
            printCharactersButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            printCharactersButton.Location = new System.Drawing.Point(10, 489);
            printCharactersButton.Name = "printCharactersButton";
            printCharactersButton.Size = new System.Drawing.Size(87, 23);
            printCharactersButton.TabIndex = 0;
            printCharactersButton.Text = "Skriv ut";
            printCharactersButton.Click += PrintCharactersButton_Click;
            //
            // characterExitButton
            //
            characterExitButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            characterExitButton.Location = new System.Drawing.Point(346, 489);
            characterExitButton.Name = "characterExitButton";
            characterExitButton.Size = new System.Drawing.Size(87, 23);
            characterExitButton.TabIndex = 1;
            characterExitButton.Text = "Avsluta";
            characterExitButton.Click += ExitButton_Click;
            //
            // characterListGroupBox
            //
            characterListGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            characterListGroupBox.BackColor = System.Drawing.SystemColors.HighlightText;
            characterListGroupBox.Controls.Add(linkLabel);
            characterListGroupBox.Controls.Add(asciiLinkLabel);
            characterListGroupBox.Controls.Add(rafsLinkLabel);
            characterListGroupBox.Controls.Add(utf8LinkLabel);
            characterListGroupBox.Controls.Add(characterListTextBox);
            characterListGroupBox.Location = new System.Drawing.Point(6, 6);
            characterListGroupBox.Name = "characterListGroupBox";
            characterListGroupBox.Size = new System.Drawing.Size(442, 432);
            characterListGroupBox.TabIndex = 6;
            characterListGroupBox.TabStop = false;
            characterListGroupBox.Text = "Tecken - godkända och varningar";
            //
            // linkLabel
            //
            linkLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            linkLabel.AutoSize = true;
            linkLabel.Location = new System.Drawing.Point(6, 318);
            linkLabel.Name = "linkLabel";
            linkLabel.Size = new System.Drawing.Size(50, 13);
            linkLabel.TabIndex = 0;
            linkLabel.Text = "Länkar:";
            //
            // asciiLinkLabel
            //
            asciiLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            asciiLinkLabel.AutoSize = true;
            asciiLinkLabel.Location = new System.Drawing.Point(6, 342);
            asciiLinkLabel.Name = "asciiLinkLabel";
            asciiLinkLabel.Size = new System.Drawing.Size(65, 13);
            asciiLinkLabel.TabIndex = 1;
            asciiLinkLabel.TabStop = true;
            asciiLinkLabel.Text = "Asciitabell";
            asciiLinkLabel.LinkClicked += AsciiLinkLabel_LinkClicked;
            //
            // rafsLinkLabel
            //
            rafsLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            rafsLinkLabel.AutoSize = true;
            rafsLinkLabel.Location = new System.Drawing.Point(6, 395);
            rafsLinkLabel.Name = "rafsLinkLabel";
            rafsLinkLabel.Size = new System.Drawing.Size(93, 13);
            rafsLinkLabel.TabIndex = 3;
            rafsLinkLabel.TabStop = true;
            rafsLinkLabel.Text = "RA-FS-2009-02";
            rafsLinkLabel.LinkClicked += RafsLinkLabel_LinkClicked;
            //
            // utf8LinkLabel
            //
            utf8LinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            utf8LinkLabel.AutoSize = true;
            utf8LinkLabel.Location = new System.Drawing.Point(6, 368);
            utf8LinkLabel.Name = "utf8LinkLabel";
            utf8LinkLabel.Size = new System.Drawing.Size(200, 13);
            utf8LinkLabel.TabIndex = 2;
            utf8LinkLabel.TabStop = true;
            utf8LinkLabel.Text = "Complete Character List for UTF-8";
            utf8LinkLabel.LinkClicked += Utf8LinkLabel_LinkClicked;
            //
            // characterListTextBox
            //
            characterListTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            characterListTextBox.BackColor = System.Drawing.SystemColors.HighlightText;
            characterListTextBox.Location = new System.Drawing.Point(9, 19);
            characterListTextBox.Name = "characterListTextBox";
            characterListTextBox.ReadOnly = true;
            characterListTextBox.Size = new System.Drawing.Size(424, 283);
            characterListTextBox.TabIndex = 0;
            characterListTextBox.Text = "";
            //
            // analyzeHelpTabPage
            //
            analyzeHelpTabPage.BackColor = System.Drawing.SystemColors.HighlightText;
            analyzeHelpTabPage.Controls.Add(helpExitButton);
            analyzeHelpTabPage.Controls.Add(helpGroupBox);
            analyzeHelpTabPage.Location = new System.Drawing.Point(4, 22);
            analyzeHelpTabPage.Name = "analyzeHelpTabPage";
            analyzeHelpTabPage.Padding = new System.Windows.Forms.Padding(3);
            analyzeHelpTabPage.Size = new System.Drawing.Size(454, 525);
            analyzeHelpTabPage.TabIndex = 3;
            analyzeHelpTabPage.Text = "Analyshjälp";
            //
            // helpExitButton
            //
            helpExitButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            helpExitButton.Location = new System.Drawing.Point(346, 489);
            helpExitButton.Name = "helpExitButton";
            helpExitButton.Size = new System.Drawing.Size(87, 23);
            helpExitButton.TabIndex = 1;
            helpExitButton.Text = "Avsluta";
            helpExitButton.Click += ExitButton_Click;
            //
            // helpGroupBox
            //
            helpGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            helpGroupBox.BackColor = System.Drawing.SystemColors.HighlightText;
            helpGroupBox.Controls.Add(helpTextBox);
            helpGroupBox.Location = new System.Drawing.Point(6, 6);
            helpGroupBox.Name = "helpGroupBox";
            helpGroupBox.Size = new System.Drawing.Size(442, 473);
            helpGroupBox.TabIndex = 2;
            helpGroupBox.TabStop = false;
            helpGroupBox.Text = "Att analysera en fil:";
            //
            // helpTextBox
            //
            helpTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            helpTextBox.BackColor = System.Drawing.SystemColors.HighlightText;
            helpTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            helpTextBox.Location = new System.Drawing.Point(6, 19);
            helpTextBox.Name = "helpTextBox";
            helpTextBox.ReadOnly = true;
            helpTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            helpTextBox.Size = new System.Drawing.Size(430, 448);
            helpTextBox.TabIndex = 0;
            helpTextBox.Text = resources.GetString("helpTextBox.Text");
            //
            // printDialog
            //
            printDialog.UseEXDialog = true;
            //
            // sendToTray
            //
            sendToTray.Text = "Teckenanalys";
            sendToTray.Visible = true;
            sendToTray.MouseDoubleClick += SendToTray_MouseDoubleClick;
            //
            // MainForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            ClientSize = new System.Drawing.Size(490, 574);
            Controls.Add(tabControl);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            Name = "MainForm";
            Text = "Teckenanalys";
            tabControl.ResumeLayout(false);
            analyzeTabPage.ResumeLayout(false);
            analyzeTabPage.PerformLayout();
            resultatGroupBox.ResumeLayout(false);
            characterTabPage.ResumeLayout(false);
            characterListGroupBox.ResumeLayout(false);
            characterListGroupBox.PerformLayout();
            analyzeHelpTabPage.ResumeLayout(false);
            helpGroupBox.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage analyzeTabPage;
        private System.Windows.Forms.TabPage characterTabPage;
        private System.Windows.Forms.GroupBox resultatGroupBox;
        private System.Windows.Forms.ListView resultListview;
        private System.Windows.Forms.ColumnHeader decimalColumnHeader;
        private System.Windows.Forms.ColumnHeader characterColumnHeader;
        private System.Windows.Forms.ColumnHeader frequencyColumnHeader;
        private System.Windows.Forms.Label fileSizeHeadingLabel;
        private System.Windows.Forms.Button analyzeButton;
        private System.Windows.Forms.Label selectFileToAnalyzeLabel;
        private System.Windows.Forms.Label filePathLabel;
        private System.Windows.Forms.TextBox filePathTextBox;
        private System.Windows.Forms.Button selectFileButton;
        private System.Windows.Forms.ColumnHeader rowsColumnHeader;
        private System.Windows.Forms.Label teckenkodningLabel;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Label totalCharacterCountHeadingLabel;
        private System.Windows.Forms.Label fileSizeResultLabel;
        private System.Windows.Forms.Label totalCharacterCountResultLabel;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox characterListGroupBox;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Windows.Forms.Button characterExitButton;
        private System.Windows.Forms.ColumnHeader hexColumnHeader;
        private System.Windows.Forms.TabPage analyzeHelpTabPage;
        private System.Windows.Forms.RichTextBox helpTextBox;
        private System.Windows.Forms.GroupBox helpGroupBox;
        private System.Windows.Forms.LinkLabel asciiLinkLabel;
        private System.Windows.Forms.LinkLabel rafsLinkLabel;
        private System.Windows.Forms.LinkLabel utf8LinkLabel;
        private System.Windows.Forms.Label linkLabel;
        private System.Windows.Forms.Button helpExitButton;
        private System.Windows.Forms.Button printCharactersButton;
        private System.Windows.Forms.ComboBox resultComboBox;
        private System.Windows.Forms.Label resultChoiceLabel;
        private System.Windows.Forms.NotifyIcon sendToTray;
        private System.Windows.Forms.RadioButton utf8RadioButton;
        private System.Windows.Forms.RadioButton isoRadioButton;
        private System.Windows.Forms.RichTextBox characterListTextBox;
    }
}
