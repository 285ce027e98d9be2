/*
 * Lets the player pick an avatar for the round from a shared, shuffled pool and then opens the
 * game page. The static Avatars collection is filled by LoadAvatars and emptied by ResetAvatars,
 * and it shrinks by one each time a round starts, so it outlives any single page. The grid shows
 * the pool 15 at a time, paged by _offset. A mouse event on a grid item writes that avatar into
 * the preferences passed in from the settings control and mirrors it to the left menu. The start
 * button's preview handler plays a cue synchronously before switching pages.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace hiz_zennezo.Pages
{
    public partial class SelectAvatarPage : Page
    {
        /// <summary>
        /// Static, so every page instance and PreferencesUserControl1 see the same pool;
        /// LoadAvatars replaces this reference with a new collection.
        /// </summary>
        public static ObservableCollection<Avatar> Avatars = new ObservableCollection<Avatar>();
        /// <summary>
        /// Set false when the pool holds one avatar or none at the time a page is built.
        /// </summary>
        public static bool IsAvatarLeft;
        /// <summary>
        /// Page size of the grid; _offset moves only in steps of this value.
        /// </summary>
        private const int Limit = 15;
        private int _offset;
        private readonly Preferences _gamePreferences;

        public SelectAvatarPage(Preferences gamePreferences)
        {
            _gamePreferences = gamePreferences;
            InitializeComponent();
            // _offset is 0 here, so this shows the first 15 avatars.
            AvatarGrid.ItemsSource = Avatars
                .Take(Limit)
                .Skip(_offset);

            // Takes whatever the grid has selected right after binding; the next mouse event over
            // an item replaces it.
            _gamePreferences.Avatar = (Avatar)AvatarGrid.SelectedItem;
            IsAvatarLeft = true;

            // With one avatar or none, the left menu keeps its current picture.
            if (Avatars.Count <= 1)
            {
                IsAvatarLeft = false;
                return;
            }

            PreferencesUserControl1.ChangeLeftMenuAvatar(_gamePreferences.Avatar);
        }

        /// <summary>
        /// Restores the same default picture path that LeftMenuPhoto starts with, since
        /// GetAvatarPath("foto.png") builds that exact string.
        /// </summary>
        public static void ResetAvatars()
        {
            Avatars.Clear();
            PreferencesUserControl1.ChangeLeftMenuAvatar(new Avatar
            {
                Name = "TALLEVIA",
                Path = GetAvatarPath("foto.png")
            });
        }

        /// <summary>
        /// Clears the pool, adds 50 fixed entries in a set order, then shuffles, so each new game
        /// lists them in a fresh random order.
        /// </summary>
        public static void LoadAvatars()
        {
            Avatars.Clear();
            Avatars.Add(new Avatar {Name = "ALEXIS", Path = GetAvatarPath("alexis.png")});
            Avatars.Add(new Avatar {Name = "ANNA", Path = GetAvatarPath("anna.png")});
            Avatars.Add(new Avatar {Name = "ASHLEY", Path = GetAvatarPath("ashley.png")});
            Avatars.Add(new Avatar {Name = "AVA", Path = GetAvatarPath("ava.png")});
            Avatars.Add(new Avatar {Name = "AVERY", Path = GetAvatarPath("avery.png")});
            Avatars.Add(new Avatar {Name = "CHLOE", Path = GetAvatarPath("chloe.png")});
            Avatars.Add(new Avatar {Name = "ELLA", Path = GetAvatarPath("ella.png")});
            Avatars.Add(new Avatar {Name = "EMILY", Path = GetAvatarPath("emily.png")});
            Avatars.Add(new Avatar {Name = "EMMA", Path = GetAvatarPath("emma.png")});
            Avatars.Add(new Avatar {Name = "GRACE", Path = GetAvatarPath("grace.png")});
            Avatars.Add(new Avatar {Name = "HAILEY", Path = GetAvatarPath("hailey.png")});
            Avatars.Add(new Avatar {Name = "HANNAH", Path = GetAvatarPath("hannah.png")});
            Avatars.Add(new Avatar {Name = "HARPER", Path = GetAvatarPath("harper.png")});
            Avatars.Add(new Avatar {Name = "KAYLEE", Path = GetAvatarPath("kaylee.png")});
            Avatars.Add(new Avatar {Name = "LAYLA", Path = GetAvatarPath("layla.png")});
            Avatars.Add(new Avatar {Name = "LILY", Path = GetAvatarPath("lily.png")});
            Avatars.Add(new Avatar {Name = "MADISON", Path = GetAvatarPath("madison.png")});
            Avatars.Add(new Avatar {Name = "MIA", Path = GetAvatarPath("mia.png")});
            Avatars.Add(new Avatar {Name = "NATALIE", Path = GetAvatarPath("natalie.png")});
            Avatars.Add(new Avatar {Name = "OLIVIA", Path = GetAvatarPath("olivia.png")});
            Avatars.Add(new Avatar {Name = "RILEY", Path = GetAvatarPath("riley.png")});
            Avatars.Add(new Avatar {Name = "SARAH", Path = GetAvatarPath("sarah.png")});
            Avatars.Add(new Avatar {Name = "SOPHIA", Path = GetAvatarPath("sophia.png")});
            Avatars.Add(new Avatar {Name = "TAYLOR", Path = GetAvatarPath("taylor.png")});
            Avatars.Add(new Avatar {Name = "ZOEY", Path = GetAvatarPath("zoey.png")});
            Avatars.Add(new Avatar {Name = "ANAKIN", Path = GetAvatarPath("Anakin.png")});
            Avatars.Add(new Avatar {Name = "CALEB", Path = GetAvatarPath("caleb.png")});
            Avatars.Add(new Avatar {Name = "DANIEL", Path = GetAvatarPath("daniel.png")});
            Avatars.Add(new Avatar {Name = "DAVID", Path = GetAvatarPath("david.png")});
            Avatars.Add(new Avatar {Name = "DYLAN", Path = GetAvatarPath("dylan.png")});
            Avatars.Add(new Avatar {Name = "ETHAN", Path = GetAvatarPath("ethan.png")});
            Avatars.Add(new Avatar {Name = "GAVIN", Path = GetAvatarPath("gavin.png")});
            Avatars.Add(new Avatar {Name = "ISAAC", Path = GetAvatarPath("isaac.png")});
            Avatars.Add(new Avatar {Name = "JACOB", Path = GetAvatarPath("jacob.png")});
            Avatars.Add(new Avatar {Name = "JAMES", Path = GetAvatarPath("james.png")});
            Avatars.Add(new Avatar {Name = "JOHN", Path = GetAvatarPath("john.png")});
            Avatars.Add(new Avatar {Name = "JOSEPH", Path = GetAvatarPath("joseph.png")});
            Avatars.Add(new Avatar {Name = "KEVIN", Path = GetAvatarPath("kevin.png")});
            Avatars.Add(new Avatar {Name = "LIAM", Path = GetAvatarPath("liam.png")});
            Avatars.Add(new Avatar {Name = "LOGAN", Path = GetAvatarPath("logan.png")});
            Avatars.Add(new Avatar {Name = "LUCAS", Path = GetAvatarPath("lucas.png")});
            Avatars.Add(new Avatar {Name = "LUKE", Path = GetAvatarPath("luke.png")});
            Avatars.Add(new Avatar {Name = "NATHAN", Path = GetAvatarPath("nathan.png")});
            Avatars.Add(new Avatar {Name = "NOAH", Path = GetAvatarPath("noah.png")});
            Avatars.Add(new Avatar {Name = "OBIWAN", Path = GetAvatarPath("obiwan.png")});
            Avatars.Add(new Avatar {Name = "WALTER", Path = GetAvatarPath("ryan.png")});
            Avatars.Add(new Avatar {Name = "SAMUEL", Path = GetAvatarPath("samuel.png")});
            Avatars.Add(new Avatar {Name = "TYLER", Path = GetAvatarPath("tyler.png")});
            Avatars.Add(new Avatar {Name = "VADER", Path = GetAvatarPath("vader.png")});
            Avatars.Add(new Avatar {Name = "YODA", Path = GetAvatarPath("yoda.png")});

            // ShuffleList empties the collection it is given, so the old instance ends up empty
            // and only the returned one holds the avatars.
            Avatars = ShuffleList(Avatars);
        }

        /// <summary>
        /// Each pass draws a random remaining item and moves it to the new list, giving every
        /// ordering the same chance. For example, with items A, B and C and a first index of 1, B
        /// comes first and A and C remain. Each RemoveAt shifts the later items, so the cost grows
        /// with the square of the count.
        /// </summary>
        private static ObservableCollection<E> ShuffleList<E>(ObservableCollection<E> inputList)
        {
            var randomList = new ObservableCollection<E>();

            var r = new Random();
            var randomIndex = 0;
            while (inputList.Count > 0)
            {
                randomIndex = r.Next(0, inputList.Count);
                randomList.Add(inputList[randomIndex]);
                inputList.RemoveAt(randomIndex);
            }

            return randomList;
        }

        private static string GetAvatarPath(string fileName)
        {
            return "/hiz_zennezo;component/Resources/" + fileName;
        }

        private void StartGameButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Removes the chosen avatar from the shared pool before leaving, so later pages do not
            // offer it again until LoadAvatars or ResetAvatars runs.
            Avatars.Remove((Avatar)AvatarGrid.SelectedItem);
            ((MainWindow)Application.Current.MainWindow).MainFrame.Content = null;
            ((MainWindow)Application.Current.MainWindow).MainFrame.Content = new GamePage(_gamePreferences);
        }

        private void AvatarGrid_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            
        }

        private void NextAvatars_OnClick(object sender, RoutedEventArgs e)
        {
            // Stops when no item lies past the current page. With 50 avatars the offsets run 0,
            // 15, 30 and 45; at 45 the check 60 >= 50 returns, and the last page shows 5 avatars.
            if (_offset + Limit >= Avatars.Count)
            {
                return;
            }

            _offset += Limit;
            AvatarGrid.ItemsSource = Avatars.Skip(_offset).Take(Limit);
        }

        private void PreviousAvatars_OnClick(object sender, RoutedEventArgs e)
        {
            // Only steps back from a positive offset, so _offset never goes below 0.
            if (_offset <= 0)
            {
                return;
            }

            _offset -= Limit;
            AvatarGrid.ItemsSource = Avatars.Skip(_offset).Take(Limit);
        }

        /// <summary>
        /// The click sound plays for any sender; only a ListViewItem updates the choice, using the
        /// Avatar bound as its DataContext.
        /// </summary>
        private void EventSetter_OnHandler(object sender, MouseEventArgs e)
        {
            SoundController.Play(SoundController.SoundTypes.Click);
            var listViewItem = sender as ListViewItem;

            if (listViewItem != null)
            {
                _gamePreferences.Avatar = (Avatar)listViewItem.DataContext;
                PreferencesUserControl1.ChangeLeftMenuAvatar(_gamePreferences.Avatar);
            }
        }

        /// <summary>
        /// Plays the start cue, then switches the page to the game.
        /// </summary>
        private void StartGameButton_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // PlaySync blocks until the cue ends, so the page switch happens after the sound.
            SoundController.PlaySync(SoundController.SoundTypes.Go);
            StartGameButton_OnClick(sender, e);
        }
    }
}
