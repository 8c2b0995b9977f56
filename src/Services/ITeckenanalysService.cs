/*
 * Contract for tallying a text file's characters and presenting them. Callers read the file first,
 * then ask for the view rows, then fetch the report lines that the view call built.
 */
using System.Windows.Forms;

namespace Soldatec.Teckenanalys.WindowsDesktop.Services;

public interface ITeckenanalysService
{
    int ReadFile(StreamReader reader, ProgressForm progressForm);
    ListViewItem[] GetResultForView(ResultType resultType, bool isUtf);
    void ClearArrays();
    string FileSize(StreamReader reader);
    List<string> GetResultForFile();
}
