using System.Collections.Generic;

namespace hiz_zennezo
{
    public partial class SoundController
    {
        /// <summary>
        /// Each value names one sound cue for a game event.
        /// </summary>
        public enum SoundTypes
        {
            Fail,
            Correct,
            Options,
            Ready,
            Go,
            Congratulations,
            TimeUp,
            Click,
            Timer,
        }

        /// <summary>
        /// Blank placeholder for the missing clips: one short silent PCM WAV, as Base64 text.
        /// </summary>
        private const string SilentWav =
            "UklGRrQBAABXQVZFZm10IBAAAAABAAEAQB8AAEAfAAABAAgAZGF0YZABAACAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICAgICA";

        /// <summary>
        /// The Base64 WAV text of every cue; a property, so it is ready whichever part's field
        /// initializers run first.
        /// </summary>
        private static Dictionary<SoundTypes, string> base64Sounds => new Dictionary<SoundTypes, string>
        {
            {SoundTypes.Fail, SilentWav},
            {SoundTypes.Correct, SilentWav},
            {SoundTypes.Options, SilentWav},
            {SoundTypes.Ready, SilentWav},
            {SoundTypes.Go, SilentWav},
            {SoundTypes.Congratulations, SilentWav},
            {SoundTypes.TimeUp, SilentWav},
            {SoundTypes.Click, SilentWav},
            {SoundTypes.Timer, SilentWav},
        };
    }
}
