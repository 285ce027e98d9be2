/*
 * Shows the finished round's wrong, right and score totals, plays a congratulation sound, and
 * offers two ways on. Replay starts again with the same preferences. Finish goes to avatar
 * selection while SelectAvatarPage.IsAvatarLeft holds and to the Done page otherwise. Both reload
 * the questions first.
 */
namespace hiz_zennezo.Pages;

using System.Linq;
using System.Windows;

public partial class LoginPage
{
    private Preferences _preferences;

    public LoginPage(EndGame endGame)
    {
        this.InitializeComponent();
        // Marks play as over as soon as the results page is built.
        App.IsPlaying = false;

        this._preferences = endGame.Preferences;

        this.WrongAnswerCount.Text = endGame.WrongAnswer.ToString();
        this.CorrectAnswerCount.Text = endGame.CorrectAnswer.ToString();
        this.ScoreLabel.Text = endGame.Score.ToString();
    }

    private void ReplayButton_OnClick(object sender, RoutedEventArgs e)
    {
        // The questions are reloaded before a new GamePage reads them from the same preferences.
        QuestionController.LoadQuestions(this._preferences);
        
        // The avatar's earlier entry leaves the leaderboard, as the replay scores it again.
        var itemToRemove = LeaderBoardPage._scoreBoardItems.FirstOrDefault(x => x.Name == _preferences.Avatar.Name);

        // Only the first entry with the avatar's name is removed.
        if (itemToRemove != null)
        {
           LeaderBoardPage._scoreBoardItems.Remove(itemToRemove);
        }

        ((MainWindow)Application.Current.MainWindow).MainFrame.Content = null;
        ((MainWindow)Application.Current.MainWindow).MainFrame.Content = new GamePage(this._preferences);
    }

    private void FinishButton_OnClick(object sender, RoutedEventArgs e)
    {
        QuestionController.LoadQuestions(this._preferences);

        ((MainWindow)Application.Current.MainWindow).MainFrame.Content = null;
        
        if (SelectAvatarPage.IsAvatarLeft)
        {
            ((MainWindow)Application.Current.MainWindow).MainFrame.Content = new SelectAvatarPage(this._preferences);
            return;
        }

        ((MainWindow)Application.Current.MainWindow).MainFrame.Content = new Done();
    }

    private void LoginPage_OnLoaded(object sender, RoutedEventArgs e)
    {
        SoundController.PlaySync(SoundController.SoundTypes.Congratulations);
    }
}
