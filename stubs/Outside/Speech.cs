// Stand-in for System.Speech (the speech synthesizer), which Mono does not have. It is a silent
// device: it has one voice, and SpeakAsync keeps the text instead of speaking it.
using System.Collections.ObjectModel;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer
    {
        private static readonly ReadOnlyCollection<InstalledVoice> voices =
            new ReadOnlyCollection<InstalledVoice>(new[] { new InstalledVoice(new VoiceInfo("Stand-in Voice")) });

        /// <summary>The voice last selected by name; a null or empty name keeps the current one.</summary>
        public string SelectedVoice { get; private set; } = voices[0].VoiceInfo.Name;

        /// <summary>The text last handed to SpeakAsync.</summary>
        public string LastSpoken { get; private set; }

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            return voices;
        }

        public void SelectVoice(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                SelectedVoice = name;
            }
        }

        public void SpeakAsync(string textToSpeak)
        {
            LastSpoken = textToSpeak;
        }
    }

    public class InstalledVoice
    {
        internal InstalledVoice(VoiceInfo voiceInfo)
        {
            VoiceInfo = voiceInfo;
        }

        public VoiceInfo VoiceInfo { get; }
    }

    public class VoiceInfo
    {
        internal VoiceInfo(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

namespace System.Speech.Recognition
{
    // Only named in using lines.
    internal static class NamespaceAnchor
    {
    }
}

namespace System.Speech.AudioFormat
{
    // Only named in using lines.
    internal static class NamespaceAnchor
    {
    }
}
