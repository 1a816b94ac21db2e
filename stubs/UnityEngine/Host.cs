// Stand-in for the Unity engine (no rendering): what the host tells the game about itself, the clock, the log,
// and WWW reading a packaged file from this machine's disk. player/ sets the values that Unity would.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath { get; set; }
        public static string dataPath { get; set; }
        public static int targetFrameRate { get; set; }
        // Quit only records the request; the start ends after the frame, and code after the call runs on.
        public static bool quitRequested { get; set; }
        public static void Quit() { quitRequested = true; }
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
    }

    public static class Screen
    {
        public static int width { get; set; }
        public static int height { get; set; }
    }

    public class Camera
    {
        public static Camera main { get; } = new Camera();
        public float aspect => (float)Screen.width / Screen.height;
    }

    public static class Time
    {
        public static float time { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    // Reads the bytes that the URL names: for jar:file://A!/B the file B inside the folder A (the unpacked package).
    public class WWW
    {
        public WWW(string url)
        {
            string path = url.Substring("jar:file://".Length).Replace("!/", "/");
            try { bytes = File.ReadAllBytes(path); }
            catch (Exception e) { error = e.Message; bytes = new byte[0]; }
        }

        public byte[] bytes { get; }
        public int bytesDownloaded => bytes.Length;
        public bool isDone => true;
        public string error { get; }
    }
}
