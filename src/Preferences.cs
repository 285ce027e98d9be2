/*
 * Shared state types for a game session. Preferences holds the player's choices: timing, answer
 * count, book, grade, unit, avatar and the picked questions. EndGame pairs the final counts and
 * score with those preferences. LeftMenuAvatar tells bound views when its name or image path
 * changes, so the menu image updates live. Avatar and ScoreBoardItem are plain holders with no
 * notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace hiz_zennezo
{
    public class Preferences
    {
        public bool IsTimely { get; set; }
        public bool IsWord { get; set; }
        public int ChoiceCount { get; set; }
        /// <summary>
        /// Only Book has a start value of 1. Grade, Unit and ChoiceCount start at 0, and Avatar and
        /// Questions start as null until they are set.
        /// </summary>
        public int Book { get; set; } = 1;
        public TimeSpan Duration { get; set; }
        public int Grade { get; set; }
        public int Unit { get; set; }
        public Avatar Avatar { get; set; }
        public List<Question> Questions { get; set; }
    }

    public class Avatar
    {
        public string Name { get; set; }
        private string path;

        /// <summary>
        /// A plain wrapper over the field. Unlike LeftMenuAvatar, setting it updates nothing on
        /// screen.
        /// </summary>
        public string Path
        {
            get { return path; }
            set { path = value; }
        }
    }

    /// <summary>
    /// The avatar shown in the left menu; raises PropertyChanged so the bound image follows it.
    /// </summary>
    public class LeftMenuAvatar : INotifyPropertyChanged
    {
        private string name;
        private string path;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name
        {
            get { return name; }
            // The event fires on every set, even when the value is the same.
            set { name = value; OnPropertyChanged(nameof(Name)); }
        }

        public string Path
        {
            get { return path; }
            set { path = value; OnPropertyChanged(nameof(Path)); }
        }

        private void OnPropertyChanged(string propertyName)
        {
            // The null check lets the object be used before any binding has subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class ScoreBoardItem
    {
        public int Order { get; set; }
        /// <summary>
        /// This is a plain string, likely an image path, and not an Avatar object.
        /// </summary>
        public string Avatar { get; set; }
        public string Name { get; set; }
        public long Score { get; set; }
    }

    public class EndGame
    {
        public int CorrectAnswer { get; set; }
        public int WrongAnswer { get; set; }
        public int Score { get; set; }
        /// <summary>
        /// Keeps the settings the game was played with, so the result screen can show or reuse
        /// them.
        /// </summary>
        public Preferences Preferences { get; set; }
    }
}
