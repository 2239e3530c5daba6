// Stand-in for Unity's static services (Application, Debug, PlayerPrefs, Resources, Random, Screen),
// Texture2D with its PNG encoder, the coroutine waits and [SerializeField]. Not Unity: PlayerPrefs
// live in memory for the run, Resources are files under Resources/ beside the build (the game's
// src/Resources), the screen is blank, and OpenURL and Debug.Log only record for the host.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeField : System.Attribute { }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForEndOfFrame { }

    public static class Debug
    {
        internal static readonly List<string> log = new List<string>();

        public static void Log(object message)
        {
            log.Add(message?.ToString());
        }
    }

    public static class Application
    {
        internal static readonly List<string> openedUrls = new List<string>();

        /// <summary>A writable folder under this machine's temporary folder.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Path.Combine(Path.GetTempPath(), "unity-stand-in", "persistentData");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>Opens nothing: records the address for the host.</summary>
        public static void OpenURL(string url)
        {
            openedUrls.Add(url);
        }
    }

    public static partial class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int number ? number : 0;
        public static bool HasKey(string key) => values.ContainsKey(key);

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    /// <summary>Reads the files under Resources/ beside the build; a Sprite is named after its file.</summary>
    public static class Resources
    {
        static string Root => Path.Combine(System.AppContext.BaseDirectory, "Resources");

        public static T Load<T>(string path) where T : Object
        {
            string folder = Path.Combine(Root, Path.GetDirectoryName(path));
            foreach (string file in Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0])
            {
                if (Path.GetFileNameWithoutExtension(file) == Path.GetFileName(path))
                    return Make<T>(file);
            }
            return null;
        }

        /// <summary>One asset a file of the folder, in file-name order.</summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string folder = Path.Combine(Root, path);
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            System.Array.Sort(files, System.StringComparer.Ordinal);
            return System.Array.ConvertAll(files, Make<T>);
        }

        static T Make<T>(string file) where T : Object
        {
            // Creates an empty asset of T named after the file and reads none of its contents.
            // Unity loads the asset's data. Load also takes the first file whose name matches,
            // whatever its type.
            T asset = (T)System.Activator.CreateInstance(typeof(T), true);
            asset.name = Path.GetFileNameWithoutExtension(file);
            return asset;
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>
        /// NextDouble never reaches 1, so the maximum is in effect excluded. Unity's float Range
        /// includes it.
        /// </summary>
        public static float Range(float minInclusive, float maxInclusive) =>
            minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);

        /// <summary>The maximum is excluded.</summary>
        public static int Range(int minInclusive, int maxExclusive) =>
            maxExclusive <= minInclusive ? minInclusive : generator.Next(minInclusive, maxExclusive);
    }

    public static class Screen
    {
        /// <summary>
        /// Both stay 0 unless the host sets them. Unity reports the real screen size.
        /// </summary>
        public static int width { get; internal set; }
        public static int height { get; internal set; }
    }

    public enum TextureFormat
    {
        RGB24
    }

    /// <summary>RGB pixels, row 0 at the bottom as in Unity.</summary>
    public class Texture2D : Object
    {
        readonly int width;
        readonly int height;
        readonly byte[] pixels;

        /// <summary>
        /// The format and the mip flag are ignored, and every pixel takes three bytes. Unity
        /// honours the requested format.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            pixels = new byte[width * height * 3];
        }

        /// <summary>Copies the screen's pixels in source to (destX, destY); with no renderer they are blank.</summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            int columns = System.Math.Min((int)source.width, width - destX);
            for (int row = 0; row < (int)source.height && destY + row < height; row++)
                System.Array.Clear(pixels, ((destY + row) * width + destX) * 3, System.Math.Max(columns, 0) * 3);
        }

        /// <summary>
        /// Does nothing here. In Unity it uploads the changed pixels to the GPU.
        /// </summary>
        public void Apply() { }

        public byte[] EncodeToPNG()
        {
            MemoryStream scanlines = new MemoryStream();
            using (ZLibStream zlib = new ZLibStream(scanlines, CompressionLevel.Optimal, true))
            {
                for (int row = height - 1; row >= 0; row--)
                {
                    zlib.WriteByte(0);
                    zlib.Write(pixels, row * width * 3, width * 3);
                }
            }
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            byte[] header = new byte[13];
            BigEndian(header, 0, (uint)width);
            BigEndian(header, 4, (uint)height);
            header[8] = 8;
            header[9] = 2;
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", scanlines.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream png, string type, byte[] data)
        {
            byte[] body = new byte[4 + data.Length];
            System.Text.Encoding.ASCII.GetBytes(type, 0, 4, body, 0);
            data.CopyTo(body, 4);
            byte[] number = new byte[4];
            BigEndian(number, 0, (uint)data.Length);
            png.Write(number);
            png.Write(body);
            BigEndian(number, 0, Crc32(body));
            png.Write(number);
        }

        static uint Crc32(byte[] bytes)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            return ~crc;
        }

        static void BigEndian(byte[] buffer, int offset, uint value)
        {
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }
    }
}
