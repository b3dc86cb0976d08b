using System.Windows;

namespace M3UpdaterFWwpf
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        //Called by App when another instance was started - bring this window to the foreground
        public void BringToForeground()
        {
            if (WindowState == WindowState.Minimized)
            {
                WindowState = WindowState.Normal;
            }

            Activate();
            // Toggling Topmost puts the window in front of other windows without keeping it there.
            Topmost = true;
            Topmost = false;
            Focus();
        }
    }
}
