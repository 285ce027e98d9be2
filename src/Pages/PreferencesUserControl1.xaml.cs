/*
 * Builds the game's settings from a set of toggle buttons and three linked combo boxes, then
 * starts a round. Each Select* helper recolors its button group from the ButtonActiveColor and
 * ButtonPassiveColor resources and writes one field of the _gamePreferences object, and the click
 * handlers call these helpers. Choosing a grade narrows the units. Choosing a unit resets the book
 * to 1 and decides whether the expression option and the book list appear, and choosing a book
 * rechecks the expression option. PlayButton_OnClick loads questions into those preferences and
 * hands the same object to SelectAvatarPage, while the finish confirmation ends the round and
 * brings back the start controls.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using hiz_zennezo.Models;

namespace hiz_zennezo.Pages
{
    public partial class PreferencesUserControl1 : UserControl
    {
        /// <summary>
        /// Shared by every instance and used as the left menu's DataContext; ChangeLeftMenuAvatar
        /// edits this object in place rather than replacing it, so the binding keeps pointing at
        /// the same instance.
        /// </summary>
        public static LeftMenuAvatar LeftMenuPhoto = new LeftMenuAvatar
        {
            Name = "TALLEVIA",
            Path = "/hiz_zennezo;component/Resources/foto.png"
        };
        /// <summary>
        /// One settings object per control; the button, combo box and play handlers all mutate it,
        /// and this same instance is passed on to the avatar page.
        /// </summary>
        private readonly Preferences _gamePreferences;

        public PreferencesUserControl1(ZennezoContext context)
        {
            InitializeComponent();
            // Defaults before any button is pressed: timed play, word questions and 30 seconds,
            // which matches the duration Select2Choice sets. ChoiceCount is not set here.
            _gamePreferences = new Preferences
            {
                IsTimely = true,
                IsWord = true,
                Duration = TimeSpan.FromSeconds(30)
            };
            // Loads the sounds up front so the preview handlers below can play them.
            LeftMenuAvatar.DataContext = LeftMenuPhoto;
            SoundController.Load();
        }

        /// <summary>
        /// Copies path and name onto the shared LeftMenuPhoto. SelectAvatarPage calls this when an
        /// avatar is picked and when the avatars are reset. A null avatar throws a
        /// NullReferenceException here.
        /// </summary>
        public static void ChangeLeftMenuAvatar(Avatar avatar)
        {
            LeftMenuPhoto.Path = avatar.Path;
            LeftMenuPhoto.Name = avatar.Name;
        }

        /// <summary>
        /// Timed and timeless are mutually exclusive: one button gets the active brush and the
        /// other gets the passive one, and the time buttons are shown only for timed play.
        /// </summary>
        private void SelectTimely()
        {
            SelectTimelyButton.Background = (System.Windows.Media.SolidColorBrush) Resources["ButtonActiveColor"];
            SelectTimelessButton.Background = (System.Windows.Media.SolidColorBrush) Resources["ButtonPassiveColor"];
            _gamePreferences.IsTimely = true;
            TimeButtons.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hidden rather than Collapsed keeps the time buttons' space reserved in the layout.
        /// </summary>
        private void SelectTimeless()
        {
            SelectTimelessButton.Background = (System.Windows.Media.SolidColorBrush) Resources["ButtonActiveColor"];
            SelectTimelyButton.Background = (System.Windows.Media.SolidColorBrush) Resources["ButtonPassiveColor"];
            _gamePreferences.IsTimely = false;
            TimeButtons.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Word and expression are exclusive like the timing pair. The unit and book handlers also
        /// call SelectWord to force word mode when no expression questions exist.
        /// </summary>
        private void SelectWord()
        {
            SelectWordButton.Background = (System.Windows.Media.SolidColorBrush) Resources["ButtonActiveColor"];
            SelectExpressionButton.Background = (System.Windows.Media.SolidColorBrush) Resources["ButtonPassiveColor"];
            _gamePreferences.IsWord = true;
        }

        private void SelectExpression()
        {
            SelectExpressionButton.Background = (System.Windows.Media.SolidColorBrush) Resources["ButtonActiveColor"];
            SelectWordButton.Background = (System.Windows.Media.SolidColorBrush) Resources["ButtonPassiveColor"];
            _gamePreferences.IsWord = false;
        }

        /// <summary>
        /// Each choice count carries its own duration: 2 gives 30 s, 3 gives 45 s and 4 gives 60 s,
        /// so picking a count also overrides any duration set before.
        /// </summary>
        private void Select2Choice()
        {
            Select2ChoiceButton.Background = (System.Windows.Media.SolidColorBrush) Resources["ButtonActiveColor"];
            Select3ChoiceButton.Background = (System.Windows.Media.SolidColorBrush) Resources["ButtonPassiveColor"];
            Select4ChoiceButton.Background = (System.Windows.Media.SolidColorBrush) Resources["ButtonPassiveColor"];
            _gamePreferences.ChoiceCount = 2;
            _gamePreferences.Duration = TimeSpan.FromSeconds(30);
        }

        private void Select3Choice()
        {
            Select3ChoiceButton.Background = (System.Windows.Media.SolidColorBrush) Resources["ButtonActiveColor"];
            Select2ChoiceButton.Background = (System.Windows.Media.SolidColorBrush) Resources["ButtonPassiveColor"];
            Select4ChoiceButton.Background = (System.Windows.Media.SolidColorBrush) Resources["ButtonPassiveColor"];
            _gamePreferences.ChoiceCount = 3;
            _gamePreferences.Duration = TimeSpan.FromSeconds(45);
        }

        private void Select4Choice()
        {
            Select4ChoiceButton.Background = (System.Windows.Media.SolidColorBrush) Resources["ButtonActiveColor"];
            Select2ChoiceButton.Background = (System.Windows.Media.SolidColorBrush) Resources["ButtonPassiveColor"];
            Select3ChoiceButton.Background = (System.Windows.Media.SolidColorBrush) Resources["ButtonPassiveColor"];
            _gamePreferences.ChoiceCount = 4;
            _gamePreferences.Duration = TimeSpan.FromSeconds(60);
        }

        /// <summary>
        /// The click handlers only forward to the Select* helpers, which the selection handlers
        /// also call directly.
        /// </summary>
        private void SelectTimelyButton_OnClick(object sender, RoutedEventArgs e)
        {
            SelectTimely();
        }

        private void SelectTimelessButton_OnClick(object sender, RoutedEventArgs e)
        {
            SelectTimeless();
        }

        private void SelectWordButton_OnClick(object sender, RoutedEventArgs e)
        {
            SelectWord();
        }


        private void SelectExpressionButton_OnClick(object sender, RoutedEventArgs e)
        {
            SelectExpression();
        }

        private void Select2ChoiceButton_OnClick(object sender, RoutedEventArgs e)
        {
            Select2Choice();
        }

        private void Select3ChoiceButton_OnClick(object sender, RoutedEventArgs e)
        {
            Select3Choice();
        }

        private void Select4ChoiceButton_OnClick(object sender, RoutedEventArgs e)
        {
            Select4Choice();
        }

        private void PlayButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // A round that is already running ignores Play; FinishGameConfirmButton_OnClick
                // clears App.IsPlaying.
                if (App.IsPlaying)
                {
                    return;
                }

                // Throws if no grade is selected; the exception is caught below, where the start
                // controls come back and it is written to the event log.
                var grade = (Grade) GradesComboBox.SelectedValue;
                // The same grade value that GradesComboBox_OnSelectionChanged stored.
                _gamePreferences.Grade = grade.grade;
                // ChoiceCount is forced to 4 here whatever choice button was pressed, while
                // Duration keeps the value that button set. For example, after Select3Choice the
                // round runs with 4 choices and 45 seconds.
                _gamePreferences.ChoiceCount = 4;

                // Fills _gamePreferences.Questions, which the check below reads.
                QuestionController.LoadQuestions(_gamePreferences);
                // With no unit, or none of its questions for this book and type, the game page
                // would fail on its first question.
                if (_gamePreferences.Questions.Count == 0)
                {
                    throw new InvalidOperationException("No questions for the chosen unit, book and type.");
                }

                ((MainWindow) Application.Current.MainWindow).MainFrame.Content = null;
                ((MainWindow) Application.Current.MainWindow).MainFrame.Content = new SelectAvatarPage(_gamePreferences);
            }
            catch (Exception ex)
            {
                // The preview handler has already shown Finish, so the start controls come back.
                FinishGameButton.Visibility = Visibility.Hidden;
                NewGameButton.Visibility = Visibility.Visible;

                // The stack trace is written under the source HIZIKY with event id 101 and
                // category 1. If the write itself throws, that exception leaves the handler.
                using (EventLog eventLog = new EventLog("Application"))
                {
                    eventLog.Source = "HIZIKY";
                    eventLog.WriteEntry(ex.StackTrace, EventLogEntryType.Error, 101, 1);
                }
            }
        }

        private void PreferencesUserControl1_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Binds the grades directly from the context that QuestionController exposes. This
            // runs on Loaded, after InitializeComponent has created the combo box.
            GradesComboBox.ItemsSource = QuestionController._context.Grades;
        }

        private void GradesComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedGrade = (Grade) GradesComboBox.SelectedValue;

            // Where is deferred, so the units are filtered by the selected grade_id when
            // UnitsComboBox enumerates them, not at this point.
            var filteredUnits =
                QuestionController._context.Units.Where(x =>
                    x.grade_id == selectedGrade.grade_id);

            // Stores the grade value, not grade_id; HasExpression later compares this value
            // against 4.
            _gamePreferences.Grade = selectedGrade.grade;
            UnitsComboBox.ItemsSource = filteredUnits;
        }

        /// <summary>
        /// Grades below 4 and any book other than 1 never offer expressions. Otherwise the result
        /// is true if at least one question of type E exists for the unit and book. For example,
        /// grade 5, unit 7, book 1 returns true when any such row exists, while grade 3 returns
        /// false before any query runs.
        /// </summary>
        private bool HasExpression(int grade, int unit, int book = 1)
        {
            if (grade < 4 || book > 1)
            {
                return false;
            }

            return QuestionController._context.Questions.Count(x => x.type == "E" && x.unit_id == unit && x.book_id == book) > 0;
        }

        /// <summary>
        /// True only when the grade has two or more books with a positive book_id; with exactly one
        /// such book, the book list stays hidden.
        /// </summary>
        private bool HasBook(int gradeId)
        {
            return QuestionController._context.Books.Count(x => x.book_id > 0 && x.grade_id == gradeId) > 1;
        }

        private void UnitsComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedUnit = (Unit) UnitsComboBox.SelectedValue;

            // SelectedValue can be null, for example when the item list is replaced; nothing
            // changes then.
            if (selectedUnit == null)
            {
                return;
            }

            _gamePreferences.Unit = selectedUnit.unit_id;
            // A new unit resets the book choice to the default book 1, which the check below uses.
            _gamePreferences.Book = 1;
            
            // Uses the default book 1 just stored, so the answer reflects the first book until
            // another book is picked.
            if (HasExpression(_gamePreferences.Grade, selectedUnit.unit_id))
            {
                SelectExpressionButton.Visibility = Visibility.Visible;
            }
            else
            {
                // Hides the option and switches back to word mode, so IsWord never stays false for
                // a unit without expressions.
                SelectExpressionButton.Visibility = Visibility.Hidden;
                SelectWord();
            }

            if (HasBook(selectedUnit.grade_id))
            {
                BooksGrid.Visibility = Visibility.Visible;
                var books = QuestionController._context.Books
                    .Where(x => x.grade_id == selectedUnit.grade_id)
                    .ToList();
                
                // Adds an extra first entry with book_id 1, the same id as the default book, so
                // picking it keeps the book-1 setting.
                books.Insert(0, new Book {book = "Hepsi", book_id = 1});
                BooksComboBox.ItemsSource = books;                
            }
            else
            {
                BooksGrid.Visibility = Visibility.Hidden;
            }
        }

        private void BooksComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var book = (Book) BooksComboBox.SelectedValue;

            if (book == null)
            {
                return;
            }

            _gamePreferences.Book = book.book_id;
            
            // The expression option is rechecked for each book; any book_id above 1 hides it and
            // forces word mode.
            if (!HasExpression(_gamePreferences.Grade, _gamePreferences.Unit, _gamePreferences.Book))
            {
                SelectWord();
                SelectExpressionButton.Visibility = Visibility.Hidden;
            }
            else
            {
                SelectExpressionButton.Visibility = Visibility.Visible;
            }
        }

        private void NewGameButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Disables itself after one click; FinishGameConfirmButton_OnClick turns it back on.
            NewGameButton.IsEnabled = false;
        }

        /// <summary>
        /// The preview event runs before Click, so the avatars are freshly loaded and shuffled and
        /// Play is enabled before the button disables itself.
        /// </summary>
        private void NewGameButton_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            SoundController.Play(SoundController.SoundTypes.Options);
            SelectAvatarPage.LoadAvatars();
            PlayButton.IsEnabled = true;
        }

        /// <summary>
        /// Preview handler runs before PlayButton_OnClick, so the Finish button shows even if that
        /// click then returns; a failed click hides it again.
        /// </summary>
        private void PlayButton_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            SoundController.Play(SoundController.SoundTypes.Ready);
            FinishGameButton.Visibility = Visibility.Visible;
            NewGameButton.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Only opens the confirmation popup. The round ends in FinishGameConfirmButton_OnClick,
        /// and FinishGameCancelButton_OnClick closes the popup.
        /// </summary>
        private void FinishGameButton_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            PopupGrid.Visibility = Visibility.Visible;
        }

        private void FinishGameConfirmButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                NewGameButton.IsEnabled = true;

                // as yields null when the frame shows another page, and ?. then skips Destruct.
                var gamePage = ((MainWindow) Application.Current.MainWindow).MainFrame.Content as GamePage;
                gamePage?.Destruct();

                ((MainWindow) Application.Current.MainWindow).MainFrame.Content = null;
                // Clears the static score list and the static avatar pool so the next round starts
                // empty; the New Game preview handler refills the pool.
                LeaderBoardPage._scoreBoardItems.Clear();
                SelectAvatarPage.ResetAvatars();
                App.IsPlaying = false;
                PopupGrid.Visibility = Visibility.Hidden;
                FinishGameButton.Visibility = Visibility.Hidden;
                NewGameButton.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                using (var eventLog = new EventLog("Application"))
                {
                    eventLog.Source = "HIZIKY";
                    eventLog.WriteEntry(ex.StackTrace, EventLogEntryType.Error, 101, 1);
                }
            }
        }

        private void FinishGameCancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            PopupGrid.Visibility = Visibility.Hidden;
        }
    }
}
