/*
 * Writes each base64 sound in the dictionary to a .wav file in a temp subfolder and keeps one
 * MediaPlayer per sound type. CreateBasePath must run before Load so the folder exists for the
 * writes. Load must run before Play or PlaySync, since their lookups throw for any type not
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.IO;

namespace hiz_zennezo
{
    public partial class SoundController
    {
        private static Dictionary<SoundTypes, string> soundsDictionary = base64Sounds;

        private static Dictionary<SoundTypes, MediaPlayer> soundPlayers = new Dictionary<SoundTypes, MediaPlayer>();


        public static void CreateBasePath()
        {
            Directory.CreateDirectory(GetBasePath());
        }
        private static string GetBasePath()
        {
            return Path.GetTempPath() + @"zennezo\";
        }

        private static string GetPath(string fileName)
        {
            return GetBasePath() + fileName + ".wav";
        }

        public static void Load()
        {
            foreach (var item in soundsDictionary)
            {
                var path = GetPath(item.Key.ToString());
                File.WriteAllBytes(path, Convert.FromBase64String(item.Value));
                MediaPlayer mp = new MediaPlayer();
                mp.Open(new Uri(path, UriKind.Absolute));
                // Calling Load a second time throws here, because Add rejects a key already
                // present.
                soundPlayers.Add(item.Key, mp);
            }
        }

        public static void Play(SoundTypes soundType)
        {
            // Rewinding first makes a repeated play start from the beginning instead of staying at
            // the end of the last play.
            soundPlayers[soundType].Position = TimeSpan.Zero;
            soundPlayers[soundType].Play();
        }
        public static void PlaySync(SoundTypes soundType)
        {
            soundPlayers[soundType].Position = TimeSpan.Zero;
            soundPlayers[soundType].Play();
        }
    }
}
