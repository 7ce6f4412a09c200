/*
 * A UserControl whose constructor records the latest instance in a static field, so Find<T> can
 * fetch its named XAML elements cast to T.
 */
using System.Windows.Controls;

namespace TCPConnect.Views
{
    public partial class ClientInfoView : UserControl
    {
        #region Constructor
        public ClientInfoView()
        {
            InitializeComponent();
            instance = this;
        }
        #endregion

        #region Various
        private static ClientInfoView instance;

        public static T Find<T>(string name)
        {
            return (T)instance.FindName(name);
        }
        #endregion
    }
}
