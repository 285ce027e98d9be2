/*
 * Builds the main window. Before the window's controls exist, it loads all quiz data into one
 * shared context, gives that context to the question logic and prepares the sound folder. It then
 * creates the controls and fills the two frames: preferences on the left, an empty leaderboard on
 * the right.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using hiz_zennezo.Models;
using hiz_zennezo.Pages;

namespace hiz_zennezo
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            ZennezoContext context = new ZennezoContext();
            context.LoadContext();

            // The static field must be set before any page can ask for questions, so it comes
            // before the frames are filled.
            QuestionController._context = context;
            ObservableCollection<ScoreBoardItem> scoreBoardItems = new ObservableCollection<ScoreBoardItem>();

            SoundController.CreateBasePath();

            // The frames are only created here, so setting their Content any earlier would fail.
            InitializeComponent();

            LeftFrame.Content = new PreferencesUserControl1(context);
            RightFrame.Content = new LeaderBoardPage(scoreBoardItems);
        }

        private void CloseButton_OnClick(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        #region ManipulationBoundaryFeedback

        /// <summary>
        /// Marking the event handled keeps WPF from shifting the whole window when a touch drag
        /// reaches the edge.
        /// </summary>
        private void ManipulationBoundaryFeedbackHandler(object sender, ManipulationBoundaryFeedbackEventArgs e)
        {
            e.Handled = true;
        }

        #endregion
    }
}
