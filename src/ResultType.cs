/*
 * Selects which tallied characters GetResultForView puts into its output.
 */
namespace Soldatec.Teckenanalys.WindowsDesktop;

public enum ResultType
{
    Error,
    Warning,
    All,
    AllExceptEnglishLettersAndNumbers,
    AllExceptNumbers
}
