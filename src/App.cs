using System;
using System.Threading;
using System.Windows;

namespace M3UpdaterFWwpf
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        // Unique identifier for the application. Run once system-wide.
        private const string UniqueEventName = "{8D244B55-D460-4145-82D7-FE1A75A4E5F5}";
        private const string UniqueMutexName = "{E45C4168-0372-4614-9323-499B38C19C9B}";
        private EventWaitHandle eventWaitHandle;
        private volatile Mutex mutex; // Mutex ensures only 1 instance

        //M3Updater App Startup - Create Unique instance in Windows Events
        void OnAppStartup(Object sender, StartupEventArgs e)
        {
            //Create Mutex
            bool aIsNewInstance;
            // Held in a field so the named mutex stays open while the first instance runs.
            mutex = new Mutex(true, UniqueMutexName, out aIsNewInstance);
            eventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset, UniqueEventName);

            if (aIsNewInstance)
            {
                new Thread(() =>{
                    // Blocks until a later instance calls Set; AutoReset wakes this loop once per
                    // signal, so each relaunch raises the window once.
                    while (eventWaitHandle.WaitOne())
                    {
                        //Another instance was started, bring this window to the foreground
                        Current.Dispatcher.BeginInvoke((Action)(() =>
                        {
                            ((MainWindow)Current.MainWindow).BringToForeground();
                        }));
                    }
                })
                {
                    // Background so this endless wait never keeps the process alive after the
                    // window closes.
                    IsBackground = true
                }.Start();

                MainWindow mainWindow = new MainWindow();
                mainWindow.Show();
            }
            else
            {
                // Signals the running instance before this one exits.
                eventWaitHandle.Set();
                Shutdown();
            }
        }
    }
}
