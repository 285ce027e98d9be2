using System.Security.Policy;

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
    }
}
