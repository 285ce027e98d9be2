/*
 * Shows the ranked scores in a list and keeps a touch pan that reaches the list's end from
 * bouncing the window.
 */
using System.Collections.ObjectModel;

namespace hiz_zennezo.Pages;

using System.Windows;

public partial class LeaderBoardPage
{
    /// <summary>
    /// Static, so LoginPage can reach the collection last passed in; EndGame passes
    /// GamePage.ScoreList itself, so changes made here show there too.
    /// </summary>
    public static ObservableCollection<ScoreBoardItem> _scoreBoardItems;

    public LeaderBoardPage(ObservableCollection<ScoreBoardItem> scoreBoard)
    {
        _scoreBoardItems = scoreBoard;

        InitializeComponent();
    }

    private void LeaderBoardPage_OnLoaded(object sender, RoutedEventArgs e)
    {
        this.LeaderBoardList.ItemsSource = _scoreBoardItems;
    }

    private void OnManipulationBoundaryFeedback(object sender, System.Windows.Input.ManipulationBoundaryFeedbackEventArgs e)
    {
        e.Handled = true;
    }

    private void ManipulationBoundaryFeedbackHandler(object sender, System.Windows.Input.ManipulationBoundaryFeedbackEventArgs e)
    {
        e.Handled = true;
    }
}
