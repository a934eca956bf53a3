// Stand-ins for the services the scripts reach through the engine: the rewarded-video ad network
// (UnityEngine.Advertisements), remote settings (RemoteSettings), the Android device's Java bridge
// (AndroidJavaClass, AndroidJavaObject) and downloads (WWW, here from local files).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        /// <summary>The stand-in network: a video is ready and watched to the end, unless the host
        /// or a test says otherwise.</summary>
        public static bool ready = true;
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady() => ready;
        public static bool IsReady(string placementId) => ready;

        public static void Show(string placementId, ShowOptions options)
        {
            if (ready) options.resultCallback?.Invoke(result);
        }
    }
}

namespace UnityEngine
{
    public static class RemoteSettings
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        public static event Action Updated;

        public static int GetInt(string key, int defaultValue = 0) =>
            values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue;
        public static bool GetBool(string key, bool defaultValue = false) =>
            values.TryGetValue(key, out var v) && bool.TryParse(v, out var b) ? b : defaultValue;

        /// <summary>The host's side: a value the remote server would send.</summary>
        public static void Set(string key, string value) => values[key] = value;
        public static void ForceUpdate() => Updated?.Invoke();
    }

    public class AndroidJavaObject : IDisposable
    {
        /// <summary>The stand-in device's installed packages, empty until the host installs one.</summary>
        public static readonly HashSet<string> installedPackages = new HashSet<string>();
        readonly string className;

        public AndroidJavaObject(string className) { this.className = className; }

        public T GetStatic<T>(string fieldName)
        {
            if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
                return (T)(object)new AndroidJavaObject("android.app.Activity");
            throw new InvalidOperationException($"no static field {className}.{fieldName} on this device");
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            if (className == "com.aaa.MoreGames" && methodName == "isPackageInstalled")
                return (T)(object)installedPackages.Contains((string)args[0]);
            throw new InvalidOperationException($"no static method {className}.{methodName} on this device");
        }

        /// <summary>The device would release its Java reference; the stand-in holds none.</summary>
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    /// <summary>Reads the bytes at its URL, a local file here, before the coroutine resumes.</summary>
    public class WWW
    {
        public byte[] bytes { get; }
        public string error { get; }

        public WWW(string url)
        {
            var path = Uri.TryCreate(url, UriKind.Absolute, out var uri) && uri.IsFile ? uri.LocalPath : url;
            try { bytes = File.ReadAllBytes(path); }
            catch (IOException e) { error = e.Message; }
        }

        /// <summary>A PNG's width and height, read from its header.</summary>
        public Texture2D texture => bytes == null || bytes.Length < 24 ? null
            : new Texture2D(BigEndian(16), BigEndian(20));

        int BigEndian(int at) => bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];
    }
}
