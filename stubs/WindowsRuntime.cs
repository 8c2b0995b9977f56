// Stand-in for the Windows Runtime APIs that Program reads the accent colour through. Mono has no
// Windows host, so ApiInformation answers that none of them is present and Program keeps the
// default back colour.
namespace Windows.Foundation.Metadata
{
    public static class ApiInformation
    {
        public static bool IsMethodPresent(string typeName, string methodName)
        {
            return false;
        }

        public static bool IsEnumNamedValuePresent(string enumTypeName, string valueName)
        {
            return false;
        }
    }
}

namespace Windows.UI
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
    }
}

namespace Windows.UI.ViewManagement
{
    public enum UIColorType
    {
        AccentLight1
    }

    public class UISettings
    {
        public Windows.UI.Color GetColorValue(UIColorType desiredColor)
        {
            throw new System.PlatformNotSupportedException("Windows.UI.ViewManagement is not present.");
        }
    }
}
