// Stand-in for System.Speech.Synthesis.SpeechSynthesizer (Mono has no System.Speech): it speaks
// nothing and records the texts it was asked to say. On Windows the framework's own one serves.
using System.Collections.Generic;
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer
    {
        /// <summary>every text asked to be said, in order</summary>
        public static readonly List<string> Spoken = new List<string>();

        public Prompt SpeakAsync(string textToSpeak)
        {
            lock (Spoken)
            {
                Spoken.Add(textToSpeak);
            }
            return new Prompt(textToSpeak);
        }
    }

    /// <summary>what SpeakAsync returns</summary>
    public class Prompt
    {
        internal Prompt(string textToSpeak)
        {
        }
    }
}
