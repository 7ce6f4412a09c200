// Stand-in for the host's UX.Shared.UI.Controls library, which is not available here:
// only the members that TCPConnect calls.
using System.Windows.Controls;

namespace UX.Shared.UI.Controls
{
    public class FlowDocumentScrollViewer : System.Windows.Controls.FlowDocumentScrollViewer
    {
        public void ScrollToEnd()
        {
            (Template?.FindName("PART_ContentHost", this) as ScrollViewer)?.ScrollToEnd();
        }
    }
}
