using System.Windows;

namespace hiz_zennezo
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// This is static and shared by every window and page in the application.
        /// </summary>
        public static bool IsPlaying;
    }
}
