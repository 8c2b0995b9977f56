/*
 * Sends text to the default printer in Courier New 10 through System.Drawing.Printing. PrintResult
 * and PrintAllowedAndWarnings each load their text into a shared StringReader and font, then call
 * Print on one of two PrintDocument instances. Both documents raise PrintDoc_PrintPage, which
 * pulls lines from that reader, wraps long lines and asks for another page until the reader is
 * empty. Reader, font and current line are instance fields, so they must be set before Print is
 * called and hold one job at a time.
 */
using System.IO;
using System.Windows.Forms;

namespace Soldatec.Teckenanalys.WindowsDesktop
{
    class Print
    {
        /// <summary>
        /// Collects the result rows in PrintResult; its finally block empties it so the next call
        /// starts from nothing.
        /// </summary>
        string textToPrint = "";
        readonly System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
        /// <summary>
        /// Last line read by the page handler, kept across PrintPage calls so the handler can tell
        /// whether it stopped at the page limit or at the end of the text.
        /// </summary>
        private string line = null;
        private Font printFont;
        /// <summary>
        /// Shared by both documents: the page handler reads from whichever reader the latest print
        /// call created.
        /// </summary>
        private StringReader strReader;
        readonly System.Drawing.Printing.PrintDocument printAllowedAndWarningsDoc = new System.Drawing.Printing.PrintDocument();

        public Print()
        {
            // Each document gets its page handler once, however often it is printed.
            printDoc.PrintPage += PrintDoc_PrintPage;
            printAllowedAndWarningsDoc.PrintPage += PrintDoc_PrintPage;
        }

        public void PrintResult(string documentTitle, List<string> result)
        {
            var resultCount = result.Count;
            var backSlashIndex = documentTitle.LastIndexOf("\\");
            // Keeps only the part after the last backslash, so "C:\in\a.txt" gives "a.txt"; with
            // no backslash, LastIndexOf returns -1 and the whole title is kept.
            var strPath = documentTitle[(backSlashIndex + 1)..];

            for (var i = 0; i < resultCount; i++)
            {
                // Each row becomes " row\n", so the reader later returns it as one line with a
                // leading space.
                textToPrint += " " + result[i] + "\n";
            }

            textToPrint = textToPrint + "Filnamn: " + strPath;

            try
            {
                strReader = new StringReader(textToPrint);

                printFont = new Font("Courier New", 10);
                printDoc.Print();
            }
            finally
            {
                // Runs even when Print throws, so a failed job does not carry its text or last
                // line into the next call.
                strReader.Close();
                line = null;
                textToPrint = "";
            }
        }

        private void PrintDoc_PrintPage(object sender,
                   System.Drawing.Printing.PrintPageEventArgs e)
        {
            // libgdiplus draws a print page in points, while the margins and font heights are in
            // hundredths of an inch; scale so that the page fits as it does on Windows.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                e.Graphics.ScaleTransform(0.72f, 0.72f);
            var count = 0;
            var leftMargin = e.MarginBounds.Left;
            var topMargin = e.MarginBounds.Top;

            //This control is used to print multiple pages
            var linesPerPage = e.MarginBounds.Height / printFont.GetHeight(e.Graphics);
            // When count reaches the limit, the && short-circuits and no line is read, so line
            // keeps the last printed line and is non-null.
            while (count < linesPerPage && ((line = strReader.ReadLine()) != null))
            {
                if (line.Length > 80)
                {
                    var size = 70;
                    var counter = 1;
                    var tempLine = "";

                    for (var i = 0; i < line.Length; i++)
                    {

                        // The comparison uses counter's old value, so a break comes at the first
                        // space at index 69 or later. With an 85-character line and a space at 72,
                        // the first row is characters 0 to 71, the space is dropped, and the
                        // second row is 73 to 84. A long line with no later space is drawn as one
                        // row when the last character is reached.
                        if (((counter++) >= size) && line[i] == ' ' || i == line.Length - 1)
                        {
                            if (i == line.Length - 1)
                                tempLine += line[i].ToString();
                            DrawString(tempLine, count, e, leftMargin, topMargin);
                            counter = 1;
                            tempLine = "";
                            count++;
                        }
                        else
                        {
                            tempLine += line[i].ToString();
                        }
                    }
                }
                else
                {
                    DrawString(line, count, e, leftMargin, topMargin);
                }
                // This adds a row after every line; after a wrapped line, it leaves one blank row.
                count++;
            }
            // line is null only when ReadLine reached the end of the text, so that ends the job.
            if (line != null)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }


        private void DrawString(string lineToPrint, int count, System.Drawing.Printing.PrintPageEventArgs e, float leftMargin, float topMargin)
        {
            // Row offset from the top margin: a top of 100 and a line height of 16 put row 3 at y
            // = 148.
            var yPos = topMargin + (count * printFont.GetHeight(e.Graphics));

            e.Graphics.DrawString(lineToPrint, printFont, System.Drawing.Brushes.Black, leftMargin, yPos, new System.Drawing.StringFormat());
        }


        /// <summary>
        /// Prints the given text through the same page handler.
        /// </summary>
        public void PrintAllowedAndWarnings(string textToPrint)
        {
            strReader = new StringReader(textToPrint);
            printFont = new Font("Courier New", 10);
            printAllowedAndWarningsDoc.Print();
        }

        private void PrintDoc_PrintAllowedAndWarnings(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Font printFont = new System.Drawing.Font("Courier New", 10);
            e.Graphics.DrawString(textToPrint, printFont, System.Drawing.Brushes.Black,
                                            0, 0);
        }
    }
}
