// Stand-in for Unity's art, animation and sound components: nothing is drawn or heard; sounds print "sound: <clip name>", and a texture encodes a real blank PNG.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { name = texture.name };
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Material(string name)
        {
            this.name = name;
        }

        public Material(Material source)
        {
            name = source.name + " (Instance)";
            colors = new Dictionary<string, Color>(source.colors);
        }

        public Color GetColor(string property) => colors.TryGetValue(property, out Color c) ? c : default;

        public void SetColor(string property, Color color)
        {
            colors[property] = color;
        }
    }

    public class Renderer : Component
    {
        Material shared;
        bool own;

        public Material sharedMaterial { get => shared; set { shared = value; own = false; } }

        public Material material
        {
            get
            {
                if (!own && shared != null)
                {
                    shared = new Material(shared);
                    own = true;
                }
                return shared;
            }
            set
            {
                shared = value;
                own = true;
            }
        }

        internal override void Cloned()
        {
            own = false;
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
    }

    public class Animation : Behaviour
    {
        float playedAt = -1f;
        public bool isPlaying => playedAt >= 0f && Time.time - playedAt < 1f;

        public bool Play()
        {
            playedAt = Time.time;
            return true;
        }

        public void Stop()
        {
            playedAt = -1f;
        }
    }

    public class ParticleSystem : Component
    {
        float playedAt = -1f;
        public bool isPlaying => playedAt >= 0f && Time.time - playedAt < 1f;

        public void Play()
        {
            playedAt = Time.time;
        }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("sound: " + clip?.name);
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            Console.WriteLine("sound: " + oneShot?.name);
        }
    }

    public class Texture2D : Object
    {
        byte[] pixels = new byte[0];

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; }
        public int height { get; }

        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
        {
            pixels = new byte[(int)source.width * (int)source.height * 3];
        }

        public void Apply()
        {
        }

        public byte[] EncodeToPNG()
        {
            var raw = new MemoryStream();
            using (var z = new ZLibStream(raw, CompressionLevel.Fastest, true))
            {
                var row = new byte[1 + width * 3];
                for (int y = 0; y < height; y++)
                {
                    Array.Clear(row);
                    if ((y + 1) * width * 3 <= pixels.Length)
                    {
                        Buffer.BlockCopy(pixels, y * width * 3, row, 1, width * 3);
                    }
                    z.Write(row);
                }
            }
            var header = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(header, width);
            BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
            header[8] = 8;
            header[9] = 2;
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream png, string type, byte[] data)
        {
            var number = new byte[4];
            BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
            png.Write(number);
            byte[] body = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type).CopyTo(body, 0);
            data.CopyTo(body, 4);
            png.Write(body);
            uint crc = 0xFFFFFFFF;
            foreach (byte b in body)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            }
            BinaryPrimitives.WriteUInt32BigEndian(number, ~crc);
            png.Write(number);
        }
    }
}
