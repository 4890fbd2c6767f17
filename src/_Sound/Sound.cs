using System;
using System.IO;
using System.Media;

namespace _Sound
{
    /// <summary>A .wav sound; a missing or unplayable file stays silent.</summary>
    public class Sound
    {
        private string fileWav;

        public Sound(string fileWav)
        {
            this.fileWav = fileWav;
        }

        public void Play()
        {
            // A missing file returns here before any player is created; other load or play errors
            // are swallowed below.
            if (!File.Exists(fileWav))
            {
                return;
            }
            try
            {
                using (SoundPlayer player = new SoundPlayer(fileWav))
                {
                    player.Play();
                }
            }
            catch
            {
            }
        }
    }
}
