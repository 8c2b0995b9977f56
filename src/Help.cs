/*
 * Fills a RichTextBox with help text: fixed prose about the allowed character sets, then four
 * tables read from TeckenSettings (approved and warning ISO 8859-1 characters, then approved and
 * warning Unicode characters). Each table row goes through AppendTextToTextBox, which splits the
 * row into a hex code and its character text and writes them as padded columns. ListViewResult
 * needs the two-argument constructor, because the parameterless one leaves the box and settings
 * unset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Soldatec.Teckenanalys.WindowsDesktop
{
    class Help
    {
        private readonly TeckenSettings _teckenSettings;
        private readonly RichTextBox _teckenlistaRichTextBox;
        /// <summary>
        /// Fixed-width font used only for table rows, so the padded columns line up.
        /// </summary>
        private readonly Font _rowFont = new Font("Lucida Console", 9, FontStyle.Regular);

        public Help(RichTextBox teckenlistaRichTextBox, TeckenSettings teckenSettings)
        {
            
            _teckenlistaRichTextBox = teckenlistaRichTextBox;
            _teckenSettings = teckenSettings;
            // The box is filled as soon as the object is built, and AppendText never clears it, so
            // a second call to ListViewResult adds a second copy of the text.
            ListViewResult();

        }

        public Help()
        {
        }

        public void ListViewResult()
        {
            // Sets the box's base font to bold; AppendTextToTextBox switches back to this font
            // after each row, so the prose between tables stays bold.
            _teckenlistaRichTextBox.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);

            _teckenlistaRichTextBox.AppendText(
                "Vilka tecken som är tillåtna styrs av RA-FS 2009:2 Soldatecs föreskrifter och allmänna råd om tekniska krav för elektroniska handlingar (upptagningar för automatiserad behandling)." + Environment.NewLine + Environment.NewLine);
            _teckenlistaRichTextBox.AppendText("ISO 8859-1 (Latin-1) är en 8-bits teckenkodning och kan representera upp till 256 tecken." + Environment.NewLine + Environment.NewLine);
            _teckenlistaRichTextBox.AppendText("ISO 8859-1 som är godkända" + Environment.NewLine + Environment.NewLine);
            // The header goes through the same row formatting, so "HEX" and "TECKEN" sit above
            // their columns.
            var header = "HEX TECKEN";
            AppendTextToTextBox(header);

            #region TeckenSomÄrGodkända
            foreach (var row in _teckenSettings.Iso88591TeckenSomÄrGodkändaText)
            {
                AppendTextToTextBox(row);
            }
            _teckenlistaRichTextBox.AppendText(Environment.NewLine);
            #endregion


            #region GerVarning
            _teckenlistaRichTextBox.AppendText("ISO 8859-1 som ger varning" + Environment.NewLine + Environment.NewLine);
            AppendTextToTextBox(header);

            foreach (var row in _teckenSettings.Iso88591TeckenSomGerVarningText)
            {
                AppendTextToTextBox(row);
            }
            _teckenlistaRichTextBox.AppendText(Environment.NewLine);


            #endregion

            _teckenlistaRichTextBox.AppendText("UTF-8 är en längdvarierande teckenkodning som används för att representera text kodad i Unicode och har möjlighet att representera upp till 1 112 064 tecken." + Environment.NewLine);

            #region UTF-8 som är godkända

            _teckenlistaRichTextBox.AppendText(Environment.NewLine + "UTF-8 som är godkända" + Environment.NewLine + Environment.NewLine);
            AppendTextToTextBox(header);

            foreach (var row in _teckenSettings.UnicodeTeckenSomÄrGodkändaText)
            {
                AppendTextToTextBox(row);
            }
            _teckenlistaRichTextBox.AppendText(Environment.NewLine);
            #endregion


            #region UTF-8 som ger varning
            _teckenlistaRichTextBox.AppendText("UTF-8 som ger varning" + Environment.NewLine + Environment.NewLine);
            AppendTextToTextBox(header);

            foreach (var row in _teckenSettings.UnicodeTeckenSomGerVarningText)
            {
                AppendTextToTextBox(row);
            }


            #endregion
        }

        private void AppendTextToTextBox(string row)
        {
            // Splitting with a count of 2 cuts only at the first space, so "41 A" gives "41" and
            // "A", and the character part may itself hold spaces. Each row needs at least one
            // space, or split[1] does not exist.
            var split = row.Split(new[] { ' ' }, 2);

            if (split[0] == "80") // Hex 80, decimal 128
            {
                // The hex 80 row takes its text from Latin1Chars at key 128. If that key is
                // absent, TryGetValue sets split[1] to null, which formats as an empty column.
                _teckenSettings.Latin1Chars.TryGetValue(128, out split[1]);
            }


            // SelectionFont is set before each append and set back to the box's font after it, so
            // only the tabular rows use the fixed-width font that keeps the padded columns aligned.
            // The prose keeps the bold font set at the top of ListViewResult.
            _teckenlistaRichTextBox.SelectionFont = _rowFont;
            
            // Left-aligned padding: "41" fills 10 characters (two plus eight spaces), then one
            // space, then the character text padded to 40.
            _teckenlistaRichTextBox.AppendText($"{split[0],-10} {split[1],-40}");
            _teckenlistaRichTextBox.AppendText(Environment.NewLine);
            _teckenlistaRichTextBox.SelectionFont = _teckenlistaRichTextBox.Font;
        }
    }
}
