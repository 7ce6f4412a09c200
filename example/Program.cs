// Does the part of the 3D simulation host program that loads TCPConnect, which is not available here:
// composes the MEF export ClientInfoViewModel and shows it in ClientInfoView.
using System;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using TCPConnect;
using TCPConnect.Views;

namespace Host
{
    public static class Program
    {
        /// <summary>
        /// WPF windows and controls must be created on an STA thread; without this attribute the
        /// Window constructor throws.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application application = new Application();
            // The catalog covers the TCPConnect assembly, so the container can build
            // ClientInfoViewModel and fill its imports from that assembly.
            CompositionContainer container = new CompositionContainer(new AssemblyCatalog(typeof(ClientInfoViewModel).Assembly));
            ClientInfoViewModel viewModel = container.GetExportedValue<ClientInfoViewModel>();
            application.Run(new Window { Title = "TCPConnect", Content = new ClientInfoView { DataContext = viewModel } });
        }
    }
}
