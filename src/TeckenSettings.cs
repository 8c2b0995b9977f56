/*
 * Builds the character settings from four text files in one directory: two lists of ISO-8859-1
 * byte codes and two of Unicode code points, each paired with a list of the raw lines they came
 * from, plus a fixed table of display texts for codes 0 to 255. LoadFromConfigurationFiles creates
 * an empty instance and fills each pair through LaddaTecken. LaddaTecken reads a file line by
 * line, keeps each line's text and hands the hex field before the first space to ParseIntRowToList
 * or ParseByteRowToList. Any missing file or unparsable line throws out of the load.
 */
using System.Text;

namespace Soldatec.Teckenanalys.WindowsDesktop;

public class TeckenSettings
{
    /// <summary>
    /// Holds byte codes read from a file; a range line adds one entry per code, and nothing removes
    /// duplicates from overlapping lines.
    /// </summary>
    public List<byte> Iso88591TeckenSomÄrGodkända { get; } = new List<byte>();
    public List<byte> Iso88591TeckenSomGerVarning { get; } = new List<byte>();
    /// <summary>
    /// Unicode lists hold ints rather than bytes because code points go above FF.
    /// </summary>
    public List<int> UnicodeTeckenSomÄrGodkända { get; } = new List<int>();
    public List<int> UnicodeTeckenSomGerVarning { get; } = new List<int>();
    /// <summary>
    /// Text lists get one entry per non-blank line, so after any range line they are shorter than
    /// the code lists and cannot be matched to them by index.
    /// </summary>
    public List<string> Iso88591TeckenSomÄrGodkändaText { get; } = new List<string>();
    public List<string> Iso88591TeckenSomGerVarningText { get; } = new List<string>();
    public List<string> UnicodeTeckenSomÄrGodkändaText { get; } = new List<string>();
    public List<string> UnicodeTeckenSomGerVarningText { get; } = new List<string>();
    /// <summary>
    /// Filled with keys 0 to 255; each value is the character itself, or a name where the character
    /// has no visible glyph.
    /// </summary>
    public Dictionary<int, string> Latin1Chars { get; } = new Dictionary<int, string>();

    public static TeckenSettings LoadFromConfigurationFiles(string baseDir)
    {
        TeckenSettings settings = new();

        // ISO files are decoded as ISO-8859-1, so each byte in the file becomes the code of the
        // same value; the Unicode files are read as UTF-8.
        LaddaTecken(Path.Combine(baseDir, "Iso88591TeckenSomÄrGodkända.txt"), settings.Iso88591TeckenSomÄrGodkända, settings.Iso88591TeckenSomÄrGodkändaText, Encoding.GetEncoding("ISO-8859-1"));
        LaddaTecken(Path.Combine(baseDir, "Iso88591TeckenSomGerVarning.txt"), settings.Iso88591TeckenSomGerVarning, settings.Iso88591TeckenSomGerVarningText, Encoding.GetEncoding("ISO-8859-1"));

        LaddaTecken(Path.Combine(baseDir, "UnicodeTeckenSomÄrGodkända.txt"), settings.UnicodeTeckenSomÄrGodkända, settings.UnicodeTeckenSomÄrGodkändaText, Encoding.UTF8);
        LaddaTecken(Path.Combine(baseDir, "UnicodeTeckenSomGerVarning.txt"), settings.UnicodeTeckenSomGerVarning, settings.UnicodeTeckenSomGerVarningText, Encoding.UTF8);

        // Filled after the files and independently of them, so it is the same for every settings
        // directory.
        LoadLatin1Dictionary(settings.Latin1Chars);

        return settings;
    }

    private static void LaddaTecken<T>(string fileName, List<T> teckenList, List<string> teckenSomTextList, Encoding encoding)
    {
        // T has no constraint, so the element type is checked at run time, and any list other than
        // int or byte throws before the file is opened.
        if (teckenList is not List<int> && teckenList is not List<byte>)
        {
            throw new ArgumentException("Invalid type for teckenlist.");
        }

        if (!File.Exists(fileName))
        {
            throw new ApplicationException("Kan inte hitta obligatorisk konfigurationsfil " + fileName + ".");
        }

        // This StreamReader constructor also checks for a byte order mark, which then decides the
        // encoding instead of the one passed in.
        using var textStreamReader = new StreamReader(fileName, encoding);

        while (!textStreamReader.EndOfStream)
        {
            var row = textStreamReader.ReadLine();

            // Blank and whitespace-only lines are skipped and are not kept in the text list.
            if (string.IsNullOrWhiteSpace(row)) continue;

            // The raw line is stored before parsing, so any description after the code stays in
            // the text list.
            teckenSomTextList.Add(row);
            // The code field ends at the first space, so "E4 some text" gives "E4". A line with no
            // space makes IndexOf return -1 and the range throws, and a line starting with a space
            // gives an empty field that the parse rejects.
            var hexConfig = row[..row.IndexOf(' ')];

            // The as casts cannot give null here because the type test just before matched the
            // same list.
            if (teckenList is List<int>)
            { 
                ParseIntRowToList(hexConfig, teckenList as List<int>);
            }
            else if (teckenList is List<byte>)
            {
                ParseByteRowToList(hexConfig, teckenList as List<byte>);
            }
        }
    }

    private static void ParseIntRowToList(string config, List<int> teckenList)
    {
        // A dash marks an inclusive range: "41-5A" adds 65 through 90, which is 26 entries.
        if (config.Contains('-'))
        {
            // Only the first two parts are used; with "41-", the second part is empty and
            // int.Parse throws a FormatException.
            var tmp = config.Split('-');
            var from = int.Parse(tmp[0], System.Globalization.NumberStyles.AllowHexSpecifier);
            var to = int.Parse(tmp[1], System.Globalization.NumberStyles.AllowHexSpecifier);
            // When from is greater than to, the loop does not run and the line adds no codes.
            for (var i = from; i <= to; i++)
            {
                teckenList.Add(i);
            }
            return;
        }

        // AllowHexSpecifier accepts bare hex digits in either case; a "0x" prefix throws a
        // FormatException.
        teckenList.Add(int.Parse(config, System.Globalization.NumberStyles.AllowHexSpecifier));
    }

    private static void ParseByteRowToList(string config, List<byte> teckenList)
    {
        if (config.Contains('-'))
        {
            var tmp = config.Split('-');
            // Values above FF do not fit in a byte and throw an OverflowException.
            byte from = byte.Parse(tmp[0], System.Globalization.NumberStyles.AllowHexSpecifier);
            byte to = byte.Parse(tmp[1], System.Globalization.NumberStyles.AllowHexSpecifier);
            // An int counter cannot wrap, so a range ending at FF ends there and one starting at
            // 00 includes 00.
            for (int i = from; i <= to; i++)
            {
                teckenList.Add((byte)i);
            }
            return;
        }

        // A single code, such as "E4", adds one byte of value 228.
        teckenList.Add(byte.Parse(config, System.Globalization.NumberStyles.AllowHexSpecifier));
    }

    /// <summary>
    /// Add throws on a repeated key, so the method needs an empty dictionary, which is what
    /// LoadFromConfigurationFiles passes; each key from 0 to 255 is added exactly once.
    /// </summary>
    private static void LoadLatin1Dictionary(Dictionary<int, string> dictionary)
    {
        // Kontrolltecken i Latin-1
        dictionary.Add(0, "Null char");
        // Control codes map to their names, since the characters themselves print nothing
        // readable.
        dictionary.Add(1, "Start of Header");
        dictionary.Add(2, "Start of Text");
        dictionary.Add(3, "End of Text");
        dictionary.Add(4, "End of Transmission");
        dictionary.Add(5, "Enquiry");
        dictionary.Add(6, "Acknowledgement");
        dictionary.Add(7, "Bell");
        dictionary.Add(8, "Backspace");
        dictionary.Add(9, "Horizontal Tab");
        dictionary.Add(10, "Line Feed");
        dictionary.Add(11, "Vertical Tab");
        dictionary.Add(12, "Form Feed");
        dictionary.Add(13, "Carriage Return");
        dictionary.Add(14, "Shift Out");
        dictionary.Add(15, "Shift In");
        dictionary.Add(16, "Data Link Escape");
        dictionary.Add(17, "XON Device Control 1");
        dictionary.Add(18, "Device Control 2");
        dictionary.Add(19, "XOFF Device Control 3");
        dictionary.Add(20, "Device Control 4");
        dictionary.Add(21, "Negative Acknowledgement");
        dictionary.Add(22, "Synchronous Idle");
        dictionary.Add(23, "End of Trans. Block");
        dictionary.Add(24, "Cancel");
        dictionary.Add(25, "End of Medium");
        dictionary.Add(26, "Substitute");
        dictionary.Add(27, "Escape");
        dictionary.Add(28, "File Separator");
        dictionary.Add(29, "Group Separator");
        dictionary.Add(30, "Record Separator");
        dictionary.Add(31, "Unit Separator");

        // Blanksteg i Latin-1
        dictionary.Add(32, "Mellanslag");

        // Printable ASCII maps to the character itself, so dictionary[65] is "A".
        dictionary.Add(33, "!");
        dictionary.Add(34, "\"");
        dictionary.Add(35, "#");
        dictionary.Add(36, "$");
        dictionary.Add(37, "%");
        dictionary.Add(38, "&");
        dictionary.Add(39, "'");
        dictionary.Add(40, "(");
        dictionary.Add(41, ")");
        dictionary.Add(42, "*");
        dictionary.Add(43, "+");
        dictionary.Add(44, ",");
        dictionary.Add(45, "-");
        dictionary.Add(46, ".");
        dictionary.Add(47, "/");
        dictionary.Add(48, "0");
        dictionary.Add(49, "1");
        dictionary.Add(50, "2");
        dictionary.Add(51, "3");
        dictionary.Add(52, "4");
        dictionary.Add(53, "5");
        dictionary.Add(54, "6");
        dictionary.Add(55, "7");
        dictionary.Add(56, "8");
        dictionary.Add(57, "9");
        dictionary.Add(58, ":");
        dictionary.Add(59, ";");
        dictionary.Add(60, "<");
        dictionary.Add(61, "=");
        dictionary.Add(62, ">");
        dictionary.Add(63, "?");
        dictionary.Add(64, "@");
        dictionary.Add(65, "A");
        dictionary.Add(66, "B");
        dictionary.Add(67, "C");
        dictionary.Add(68, "D");
        dictionary.Add(69, "E");
        dictionary.Add(70, "F");
        dictionary.Add(71, "G");
        dictionary.Add(72, "H");
        dictionary.Add(73, "I");
        dictionary.Add(74, "J");
        dictionary.Add(75, "K");
        dictionary.Add(76, "L");
        dictionary.Add(77, "M");
        dictionary.Add(78, "N");
        dictionary.Add(79, "O");
        dictionary.Add(80, "P");
        dictionary.Add(81, "Q");
        dictionary.Add(82, "R");
        dictionary.Add(83, "S");
        dictionary.Add(84, "T");
        dictionary.Add(85, "U");
        dictionary.Add(86, "V");
        dictionary.Add(87, "W");
        dictionary.Add(88, "X");
        dictionary.Add(89, "Y");
        dictionary.Add(90, "Z");
        dictionary.Add(91, "[");
        dictionary.Add(92, "\\");
        dictionary.Add(93, "]");
        dictionary.Add(94, "^");
        dictionary.Add(95, "_");
        dictionary.Add(96, "`");
        dictionary.Add(97, "a");
        dictionary.Add(98, "b");
        dictionary.Add(99, "c");
        dictionary.Add(100, "d");
        dictionary.Add(101, "e");
        dictionary.Add(102, "f");
        dictionary.Add(103, "g");
        dictionary.Add(104, "h");
        dictionary.Add(105, "i");
        dictionary.Add(106, "j");
        dictionary.Add(107, "k");
        dictionary.Add(108, "l");
        dictionary.Add(109, "m");
        dictionary.Add(110, "n");
        dictionary.Add(111, "o");
        dictionary.Add(112, "p");
        dictionary.Add(113, "q");
        dictionary.Add(114, "r");
        dictionary.Add(115, "s");
        dictionary.Add(116, "t");
        dictionary.Add(117, "u");
        dictionary.Add(118, "v");
        dictionary.Add(119, "w");
        dictionary.Add(120, "x");
        dictionary.Add(121, "y");
        dictionary.Add(122, "z");
        dictionary.Add(123, "{");
        dictionary.Add(124, "|");
        dictionary.Add(125, "}");
        dictionary.Add(126, "~");
        dictionary.Add(127, "Delete");

        // Tecken i Unicode, 128 – 159 är tomma (C1 kontroll), i Latin-1 standarden. men motsvaras av m dash etc. i Unicode
        dictionary.Add(128, "€");
        // Codes 129, 141, 143, 144 and 157 map to a single space.
        dictionary.Add(129, " ");
        dictionary.Add(130, "‚");
        dictionary.Add(131, "ƒ");
        dictionary.Add(132, "„");
        dictionary.Add(133, "…");
        dictionary.Add(134, "†");
        dictionary.Add(135, "‡");
        dictionary.Add(136, "ˆ");
        dictionary.Add(137, "‰");
        dictionary.Add(138, "Š");
        dictionary.Add(139, "‹");
        dictionary.Add(140, "Œ");
        dictionary.Add(141, " ");
        dictionary.Add(142, "Ž");
        dictionary.Add(143, " ");
        dictionary.Add(144, " ");
        dictionary.Add(145, "`");
        dictionary.Add(146, "´");
        dictionary.Add(147, "“");
        dictionary.Add(148, "”");
        dictionary.Add(149, "•");
        dictionary.Add(150, "–");
        dictionary.Add(151, "—");
        dictionary.Add(152, "˜");
        dictionary.Add(153, "™");
        dictionary.Add(154, "š");
        dictionary.Add(155, "›");
        dictionary.Add(156, "œ");
        dictionary.Add(157, " ");
        dictionary.Add(158, "ž");
        dictionary.Add(159, "Ÿ");

        // Codes 160 and 173 are stored as descriptive text rather than as the character, since
        // both characters are invisible when shown or printed.
        dictionary.Add(160, "Icke-brytande Blanksteg");
        dictionary.Add(161, "¡");
        dictionary.Add(162, "¢");
        dictionary.Add(163, "£");
        dictionary.Add(164, "¤");
        dictionary.Add(165, "¥");
        dictionary.Add(166, "¦");
        dictionary.Add(167, "§");
        dictionary.Add(168, "¨");
        dictionary.Add(169, "©");
        dictionary.Add(170, "ª");
        dictionary.Add(171, "«");
        dictionary.Add(172, "¬");
        dictionary.Add(173, "Kort Talstreck");
        dictionary.Add(174, "®");
        dictionary.Add(175, "¯");
        dictionary.Add(176, "°");
        dictionary.Add(177, "±");
        dictionary.Add(178, "²");
        dictionary.Add(179, "³");
        dictionary.Add(180, "´");
        dictionary.Add(181, "µ");
        dictionary.Add(182, "¶");
        dictionary.Add(183, "·");
        dictionary.Add(184, "¸");
        dictionary.Add(185, "¹");
        dictionary.Add(186, "º");
        dictionary.Add(187, "»");
        dictionary.Add(188, "¼");
        dictionary.Add(189, "½");
        dictionary.Add(190, "¾");
        dictionary.Add(191, "¿");
        dictionary.Add(192, "À");
        dictionary.Add(193, "Á");
        dictionary.Add(194, "Â");
        dictionary.Add(195, "Ã");
        // Each value from 174 to 255 is the ISO-8859-1 character with that code; for example,
        // dictionary[196] is "Ä".
        dictionary.Add(196, "Ä");
        dictionary.Add(197, "Å");
        dictionary.Add(198, "Æ");
        dictionary.Add(199, "Ç");
        dictionary.Add(200, "È");
        dictionary.Add(201, "É");
        dictionary.Add(202, "Ê");
        dictionary.Add(203, "Ë");
        dictionary.Add(204, "Ì");
        dictionary.Add(205, "Í");
        dictionary.Add(206, "Î");
        dictionary.Add(207, "Ï");
        dictionary.Add(208, "Ð");
        dictionary.Add(209, "Ñ");
        dictionary.Add(210, "Ò");
        dictionary.Add(211, "Ó");
        dictionary.Add(212, "Ô");
        dictionary.Add(213, "Õ");
        dictionary.Add(214, "Ö");
        dictionary.Add(215, "×");
        dictionary.Add(216, "Ø");
        dictionary.Add(217, "Ù");
        dictionary.Add(218, "Ú");
        dictionary.Add(219, "Û");
        dictionary.Add(220, "Ü");
        dictionary.Add(221, "Ý");
        dictionary.Add(222, "Þ");
        dictionary.Add(223, "ß");
        dictionary.Add(224, "à");
        dictionary.Add(225, "á");
        dictionary.Add(226, "â");
        dictionary.Add(227, "ã");
        dictionary.Add(228, "ä");
        dictionary.Add(229, "å");
        dictionary.Add(230, "æ");
        dictionary.Add(231, "ç");
        dictionary.Add(232, "è");
        dictionary.Add(233, "é");
        dictionary.Add(234, "ê");
        dictionary.Add(235, "ë");
        dictionary.Add(236, "ì");
        dictionary.Add(237, "í");
        dictionary.Add(238, "î");
        dictionary.Add(239, "ï");
        dictionary.Add(240, "ð");
        dictionary.Add(241, "ñ");
        dictionary.Add(242, "ò");
        dictionary.Add(243, "ó");
        dictionary.Add(244, "ô");
        dictionary.Add(245, "õ");
        dictionary.Add(246, "ö");
        dictionary.Add(247, "÷");
        dictionary.Add(248, "ø");
        dictionary.Add(249, "ù");
        dictionary.Add(250, "ú");
        dictionary.Add(251, "û");
        dictionary.Add(252, "ü");
        dictionary.Add(253, "ý");
        dictionary.Add(254, "þ");
        dictionary.Add(255, "ÿ");
    }
}
