/*
 * Holds one row of the character tally: code point, shown text, line numbers and count; Hex prints
 * the code point in uppercase hex, padded to two digits.
 */
namespace Soldatec.Teckenanalys.WindowsDesktop.Models;

public class Teckenanalysdata
{
    public int Decimal { get; set; }
    public string Character { get; set; }
    public string Hex => Decimal.ToString("X2");
    public List<int> Rows { get; set; }
    public int Count { get; set; }
}
