// Stand-in for Unity's runtime services the game calls: Time, Input, Debug, Application, Handheld,
// AudioSource/AudioClip (no sound output: playing is state), AsyncOperation, WWW and WWWForm (real
// HTTP through HttpClient).
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime = 1f / 30f;
        public static float time;
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input
    {
        static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
        /// <summary>The host releases a key; it counts for the next frame only.</summary>
        public static void Release(KeyCode key) { released.Add(key); }
        internal static void Clear() { released.Clear(); }
        public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }
    }

    public static class Debug
    {
        /// <summary>Where the log goes; the host points it at the console.</summary>
        public static Action<string> Output = Console.WriteLine;
        public static void Log(object message) { Output("" + message); }
        public static void LogError(object message) { Output("ERROR " + message); }
    }

    public enum SystemLanguage { Korean, English, Japanese, Unknown }

    public static class Application
    {
        public static string persistentDataPath = ".";
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static bool quitRequested;
        public static void OpenURL(string url) { Debug.Log("[Application] open URL " + url); }
        public static void Quit() { quitRequested = true; Debug.Log("[Application] quit"); }
    }

    public static class Handheld
    {
        public static int vibrations;
        public static void Vibrate() { vibrations++; Debug.Log("[Handheld] vibrate"); }
    }

    /// <summary>A blank clip: a second of silence.</summary>
    public class AudioClip : Object
    {
        public float length = 1f;
    }

    /// <summary>No sound output: a clip plays for its length, or until stopped when it loops.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        bool playing;
        float started;
        public bool isPlaying { get { return playing && clip != null && (loop || Time.time < started + clip.length); } }
        public void Play() { playing = true; started = Time.time; }
        public void Stop() { playing = false; }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public class WWWForm
    {
        internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();
        public void AddField(string fieldName, string value) { fields[fieldName] = value; }
    }

    /// <summary>A real HTTP POST; when no server answers, error holds why.</summary>
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<string> request;
        string m_error;

        public WWW(string url, WWWForm form)
        {
            request = Post(url, form);
        }

        async Task<string> Post(string url, WWWForm form)
        {
            try
            {
                HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
                string body = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode) m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
                return body;
            }
            catch (Exception e)
            {
                m_error = e.Message;
                return "";
            }
        }

        public bool isDone { get { return request.IsCompleted; } }
        public string error { get { return isDone ? m_error : null; } }
        public string text { get { return isDone ? request.Result : ""; } }
        public void Dispose() { }
    }
}
