/*
 * Runs one quiz round: each question's four answers are shuffled onto the choice buttons, and a
 * press plays a sound, locks the buttons, colours the right and wrong answers and updates the
 * counts and score. After a one-second delay the next question appears, or after the last one the
 * round ends. Timed games also run a countdown that beeps near the end and ends the round at zero.
 * Ending ranks the score into the static ScoreList shown on the leaderboard and opens the results
 * page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace hiz_zennezo.Pages;

public partial class GamePage
{
    private readonly DispatcherTimer _dispatcherTimer = new DispatcherTimer();
    /// <summary>
    /// Beeps once a second near the end of a timed round; TimerOnTick starts it, and EndGame or
    /// pausing stops it.
    /// </summary>
    private readonly DispatcherTimer _beepTimer = new DispatcherTimer();
    /// <summary>
    /// Shared by all GamePage instances, so earlier rounds stay on the leaderboard; EndGame
    /// replaces it with the re-ranked collection.
    /// </summary>
    public static ObservableCollection<ScoreBoardItem> ScoreList = new ObservableCollection<ScoreBoardItem>();
    private readonly Preferences _preferences;
    private readonly Random _random = new Random();
    /// <summary>
    /// Keeps the countdown from starting the beep twice and tells resume whether to restart it.
    /// </summary>
    private bool _beepTimerRunning = false;
    /// <summary>
    /// NextQuestion reads this before incrementing it, so once a question is showing it equals the
    /// number of questions shown so far.
    /// </summary>
    private int _index;
    private TimeSpan _duration;
    private int _correctAnswer;
    private int _wrongAnswer;
    private int _score;
    /// <summary>
    /// GetNextQuestion reads this so a delayed move to the next question does not unlock the
    /// answers during a pause.
    /// </summary>
    private bool _timerPause;

    public GamePage(Preferences preferences)
    {
        _preferences = preferences;

        InitializeComponent();
    }

    public void Destruct()
    {
        this._dispatcherTimer.Stop();
        this._beepTimer.Stop();
    }

    /// <summary>
    /// In an untimed game the early return below leaves both timers unconfigured.
    /// </summary>
    private void GamePage_OnLoaded(object sender, RoutedEventArgs e)
    {
        App.IsPlaying = true;
        NextQuestion();

        // The ints are copied into DataContext, so later changes are pushed by assigning it again,
        // as ChoiceA_OnClick does.
        this.CorrectAnswersLabel.DataContext = this._correctAnswer;
        this.WrongAnswersLabel.DataContext = this._wrongAnswer;

        this.ScoreLabel.Text = "0";

        if (this._preferences.IsTimely == false) return;

        this._duration = this._preferences.Duration;

        this.TimeLabel.Content = DurationToContent(this._duration);

        this._dispatcherTimer.Tick += this.TimerOnTick;

        // TimerOnTick takes a fixed 15 ms off per tick, whatever interval is asked for here, so
        // the countdown follows the tick count rather than the clock.
        this._dispatcherTimer.Interval = TimeSpan.FromMilliseconds(1);
        this._dispatcherTimer.Start();

        this._beepTimer.Interval = TimeSpan.FromMilliseconds(1000);
        this._beepTimer.Tick += this.BeepTimerTick;
    }

    /// <summary>
    /// In-place Fisher–Yates shuffle: working from the end down, each slot swaps with a random slot
    /// at or before it; the same array is returned.
    /// </summary>
    public T[] Shuffle<T>(T[] array)
    {
        for (int i = array.Length; i > 1; i--)
        {
            int result = this._random.Next(i);
            T val = array[result];
            array[result] = array[i - 1];
            array[i - 1] = val;
        }

        return array;
    }

    /// <summary>
    /// Returns the first Button under Buttons whose Answer has is_right_answer equal to 1, or null
    /// if none does. Every Button there must carry an Answer as its DataContext, since each one is
    /// cast.
    /// </summary>
    private Button? GetCorrectButtonLinq()
    {
        return (from x in FindVisualChildren<Button>(this.Buttons)
                select new
                {
                    button = x,
                    dataContext = (Answer)x.DataContext
                }
            into e
                where e.dataContext.is_right_answer == 1
                select e.button).FirstOrDefault();
    }

    private void ClearColorsFromButtons()
    {
        var style = (Style)Application.Current.Resources["QuestionButton"];

        this.ChoiceA.Style = style;
        this.ChoiceB.Style = style;
        this.ChoiceC.Style = style;
        this.ChoiceD.Style = style;
    }

    /// <summary>
    /// Shows the question at _index with shuffled answers, then advances _index. With 10 questions,
    /// the first call shows question 0 and sets the progress to 1/10.
    /// </summary>
    private void NextQuestion()
    {
        var possibilities = new[] { 0, 1, 2, 3 };

        possibilities = this.Shuffle(this.Shuffle(possibilities));

        this.ClearColorsFromButtons();

        this.QuestionLabel.Text = this._preferences.Questions[this._index].question;
        this.ChoiceA.DataContext = this._preferences.Questions[this._index].Answers[possibilities[0]];
        this.ChoiceB.DataContext = this._preferences.Questions[this._index].Answers[possibilities[1]];
        this.ChoiceC.DataContext = this._preferences.Questions[this._index].Answers[possibilities[2]];
        this.ChoiceD.DataContext = this._preferences.Questions[this._index].Answers[possibilities[3]];

        this._index++;

        this.ProgressBar.Text = $"{this._index}/{this._preferences.Questions.Count}";
    }

    /// <summary>
    /// Only seconds and hundredths are shown: 12.345 seconds reads 12:34, and whole minutes drop
    /// out.
    /// </summary>
    private string DurationToContent(TimeSpan duration)
    {
        return $"{duration:ss\\:ff}";
    }

    private void TimerOnTick(object sender, EventArgs e)
    {
        this._duration = this._duration.Subtract(TimeSpan.FromMilliseconds(15));
        string content = this.DurationToContent(this._duration);

        this.TimeLabel.Content = content;


        // Starting below 11 seconds gives roughly ten one-second beeps before zero.
        if (this._duration.TotalSeconds < 11 && this._beepTimerRunning == false)
        {
            this._beepTimerRunning = true;
            this._beepTimer.Start();
        }

        // EndGame stops the countdown, so this branch runs once.
        if (this._duration.TotalSeconds <= 0)

        {
            this._beepTimer.Stop();
            this._beepTimerRunning = false;
            EndGame();
        }
    }

    private void BeepTimerTick(object sender, EventArgs e)
    {
        SoundController.Play(SoundController.SoundTypes.Timer);
    }

    /// <summary>
    /// The one-second delay leaves the right and wrong colours visible before the next question
    /// replaces them. A pause during the delay keeps the answers locked until resuming.
    /// </summary>
    public async Task GetNextQuestion()
    {
        await Task.Delay(1000);
        this.NextQuestion();
        if (!this._timerPause)
        {
            this.EnableButtons();
        }
    }

    /// <summary>
    /// Works for whichever button raised the event. Locking the buttons first keeps a second press
    /// from counting during the delay. A right answer adds 10 points when timed or 5 otherwise; a
    /// wrong one costs 1 point, so the score can go below zero.
    /// </summary>
    private async void ChoiceA_OnClick(object sender, RoutedEventArgs e)
    {
        var button = (Button)sender;
        var dataContext = (Answer)button.DataContext;

        this.DisableButtons();

        if (dataContext.is_right_answer == 1)
        {
            button.Style = (Style)Application.Current.Resources["RightAnswerButton"];

            this._correctAnswer++;
            this.CorrectAnswersLabel.DataContext = this._correctAnswer;

            this._score += GetPoint(this._preferences.IsTimely);
            this.ScoreLabel.Text = this._score.ToString();

        }
        else
        {
            button.Style = (Style)Application.Current.Resources["WrongAnswerButton"];

            var correctButton = this.GetCorrectButtonLinq();
            correctButton.Style = (Style)Application.Current.Resources["RightAnswerButton"];

            this._wrongAnswer++;
            this.WrongAnswersLabel.DataContext = this._wrongAnswer;

            this._score--;
            this.ScoreLabel.Text = this._score.ToString();
        }

        // _index counts the questions shown so far, so the game moves on while it is below Count.
        // Otherwise the last question has been answered and the round ends.
        if (this._index < this._preferences.Questions.Count)
        {
            await GetNextQuestion();
        }
        else
        {
           EndGame();
        }
    }

    /// <summary>
    /// Reached from the countdown at zero or after the last answer. The leaderboard page gets the
    /// same ScoreList instance, and the results page gets the preferences it needs for a replay.
    /// </summary>
    private void EndGame()
    {
        this._dispatcherTimer.Stop();
        this._beepTimer.Stop();
        var avatar = this._preferences.Avatar;
        GamePage.ScoreList = GetScoreBoard(GamePage.ScoreList, new ScoreBoardItem { Avatar = avatar.Path, Name = avatar.Name,Score = this._score });

        ((MainWindow)Application.Current.MainWindow).RightFrame.Content = null;
        ((MainWindow)Application.Current.MainWindow).RightFrame.Content = new LeaderBoardPage(GamePage.ScoreList);
        
        var endGame = new EndGame
        {
            CorrectAnswer = this._correctAnswer,
            WrongAnswer = this._wrongAnswer,
            Score = this._score,
            Preferences = this._preferences
        };

        ((MainWindow)Application.Current.MainWindow).MainFrame.Content = new LoginPage(endGame);
    }

    /// <summary>
    /// Adds the entry to board in place, then returns a new collection of the same items ranked
    /// highest first, with Order counting from 1; ties keep their earlier order. Example: 50 and 30
    /// plus a new 40 give orders 1, 2 and 3 for 50, 40 and 30.
    /// </summary>
    public static ObservableCollection<ScoreBoardItem> GetScoreBoard(ObservableCollection<ScoreBoardItem> board, ScoreBoardItem score)
    {
        
        board.Add(score);
        
        var rankedList = board.OrderByDescending(x => x.Score).ToList();

        for (var i = 0; i < rankedList.Count; i++)
        {
            rankedList[i].Order = i+1;
        }

        var observableCollection = new ObservableCollection<ScoreBoardItem>();
        
        foreach (var item in rankedList)
        {
            observableCollection.Add(item);
        }
        
        return observableCollection;
    }

    private void EnableButtons()
    {
        this.ChoiceA.IsEnabled = true;
        this.ChoiceB.IsEnabled = true;
        this.ChoiceC.IsEnabled = true;
        this.ChoiceD.IsEnabled = true;
    }

    private void DisableButtons()
    {
        this.ChoiceA.IsEnabled = false;
        this.ChoiceB.IsEnabled = false;
        this.ChoiceC.IsEnabled = false;
        this.ChoiceD.IsEnabled = false;
    }

    private int GetPoint(bool isTimely)
    {
        return isTimely ? 10 : 5;
    }

    /// <summary>
    /// Depth-first and lazy: each match is yielded before its own children are searched, and a null
    /// root yields nothing.
    /// </summary>
    public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
    {
        if (depObj == null) yield break;

        for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
        {
            DependencyObject child = VisualTreeHelper.GetChild(depObj, i);

            if (child != null && child is T)
            {
                yield return (T)child;
            }

            foreach (T childOfChild in FindVisualChildren<T>(child))
            {
                yield return childOfChild;
            }
        }
    }

    /// <summary>
    /// Plays the right or wrong sound at press time, then runs the answer handler with the same
    /// sender.
    /// </summary>
    private void ChoiceA_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
        var button = (Button)sender;
        var dataContext = (Answer)button.DataContext;

        if (dataContext.is_right_answer == 1)
        {
            SoundController.Play(SoundController.SoundTypes.Correct);
        }
        else
        {
            SoundController.Play(SoundController.SoundTypes.Fail);
        }


        this.ChoiceA_OnClick(sender, e);
    }

    /// <summary>
    /// Pausing stops the countdown, stops the beep if it was running, and locks the answers;
    /// resuming reverses each step and swaps which icon is visible.
    /// </summary>
    private void PauseButton_OnClick(object sender, RoutedEventArgs e)
    {
        if (_timerPause)
        {
            if (this._beepTimerRunning)
            {
               this._beepTimer.Start();
            }
            this.EnableButtons();
            
            this._dispatcherTimer.Start();
            this._timerPause = false;

            this.PauseIcon.Brush = new SolidColorBrush(Colors.Black);
            this.PlayIcon.Brush = new SolidColorBrush(Colors.Transparent);
        }
        else
        {
            if (this._beepTimerRunning)
            {
                this._beepTimer.Stop();
            }

            this.DisableButtons();
            this._dispatcherTimer.Stop();

            
            this._timerPause = true;
            this.PauseIcon.Brush = new SolidColorBrush(Colors.Transparent);
            this.PlayIcon.Brush = new SolidColorBrush(Colors.Black);
        }
    }
}
