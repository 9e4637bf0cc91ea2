// Stand-in for Unity's Windows speech recognition (UnityEngine.Windows.Speech: KeywordRecognizer,
// PhraseRecognizer, PhraseRecognizedEventArgs, ConfidenceLevel). There is no speech engine: the start or a
// test hands over a recognised phrase with KeywordRecognizer.Hear (a stand-in-only call); at the start of the
// next frame (Engine.FrameStarted) every running recognizer that has that phrase among its keywords (and
// accepts the confidence) raises OnPhraseRecognized with its own keyword, as the real one does on the main thread.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Windows.Speech
{
    public enum ConfidenceLevel { High = 0, Medium = 1, Low = 2, Rejected = 3 }

    public struct SemanticMeaning
    {
        public string key;
        public string[] values;
    }

    public struct PhraseRecognizedEventArgs
    {
        internal PhraseRecognizedEventArgs(string text, ConfidenceLevel confidence, DateTime start, TimeSpan duration)
        {
            this.text = text; this.confidence = confidence; phraseStartTime = start; phraseDuration = duration; semanticMeanings = null;
        }
        public readonly ConfidenceLevel confidence;
        public readonly SemanticMeaning[] semanticMeanings;
        public readonly string text;
        public readonly DateTime phraseStartTime;
        public readonly TimeSpan phraseDuration;
    }

    public abstract class PhraseRecognizer : IDisposable
    {
        public delegate void PhraseRecognizedDelegate(PhraseRecognizedEventArgs args);
        public event PhraseRecognizedDelegate OnPhraseRecognized;

        internal ConfidenceLevel minimum;
        internal bool disposed;
        public bool IsRunning { get; private set; }

        public void Start() { if (!disposed) IsRunning = true; }
        public void Stop() => IsRunning = false;
        public void Dispose() { IsRunning = false; disposed = true; Recognizers.all.Remove(this); }

        internal abstract string Match(string phrase);
        internal void Raise(PhraseRecognizedEventArgs args)
        {
            try { OnPhraseRecognized?.Invoke(args); }
            catch (Exception ex) { Debug.LogException(ex); }
        }
    }

    public sealed class KeywordRecognizer : PhraseRecognizer
    {
        readonly string[] keywords;

        public KeywordRecognizer(string[] keywords) : this(keywords, ConfidenceLevel.Medium) { }
        public KeywordRecognizer(string[] keywords, ConfidenceLevel minimumConfidence)
        {
            if (keywords == null) throw new ArgumentNullException(nameof(keywords));
            if (keywords.Length == 0) throw new ArgumentException("At least one keyword must be specified.", nameof(keywords));
            this.keywords = (string[])keywords.Clone();
            minimum = minimumConfidence;
            Recognizers.Add(this);
        }

        public IEnumerable<string> Keywords => keywords;

        internal override string Match(string phrase) =>
            keywords.FirstOrDefault(k => string.Equals(k?.Trim(), phrase?.Trim(), StringComparison.OrdinalIgnoreCase));

        /// <summary>Stand-in only: a phrase the user said. Running recognizers with it as a keyword raise OnPhraseRecognized at the start of the next frame.</summary>
        public static void Hear(string phrase, ConfidenceLevel confidence = ConfidenceLevel.High) { Recognizers.Hook(); Recognizers.heard.Add((phrase, confidence)); }
    }

    static class Recognizers
    {
        internal static readonly List<PhraseRecognizer> all = new List<PhraseRecognizer>();
        internal static readonly List<(string phrase, ConfidenceLevel confidence)> heard = new List<(string, ConfidenceLevel)>();
        static bool hooked;

        internal static void Add(PhraseRecognizer r) { Hook(); all.Add(r); }

        internal static void Hook()
        {
            if (hooked) return;
            hooked = true;
            Engine.FrameStarted += Deliver;
            Engine.Resetting += () => { all.Clear(); heard.Clear(); };
        }

        static void Deliver()
        {
            if (heard.Count == 0) return;
            var phrases = heard.ToArray();
            heard.Clear();
            foreach (var (phrase, confidence) in phrases)
                foreach (var r in all.ToArray())
                {
                    if (!r.IsRunning || confidence > r.minimum) continue;
                    var keyword = r.Match(phrase);
                    if (keyword != null) r.Raise(new PhraseRecognizedEventArgs(keyword, confidence, DateTime.Now, TimeSpan.FromSeconds(0.5)));
                }
        }
    }
}
