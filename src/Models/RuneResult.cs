/*
 * Pairs one decoded rune with the line numbers of each of its occurrences.
 */
using System.Text;

namespace Soldatec.Teckenanalys.WindowsDesktop.Models;

public class RuneResult
{
    public Rune Rune { get; set; }
    public List<int> Rows { get; set; }
}
