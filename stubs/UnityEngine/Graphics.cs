// Stand-in for Unity's rendering and audio types (Graphics, GL, Material, Shader, Mesh, Texture2D,
// TextureFormat, AudioSource, AudioClip). There is no renderer or sound card here: draws and
// played sounds are kept in Host.draws and Host.played so the host can print them.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGBA32, ARGB32
    }

    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    /// <summary>A blank placeholder texture of a size and name.</summary>
    public class Texture2D : Object
    {
        private readonly Color[] pixels;
        public readonly int width, height;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public void SetPixel(int x, int y, Color color)
        {
            pixels[y * width + x] = color;
        }

        public Color GetPixel(int x, int y)
        {
            return pixels[y * width + x];
        }

        public void Apply()
        {
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public Shader shader;
        public Texture2D mainTexture;

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public void SetColor(string property, Color color)
        {
            colors[property] = color;
        }

        public Color GetColor(string property)
        {
            return colors[property];
        }

        /// <summary>Makes this the material that the next DrawMeshNow uses.</summary>
        public bool SetPass(int pass)
        {
            Graphics.pass = this;
            return true;
        }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices;
        public Vector2[] uv;
        public int[] triangles;

        /// <summary>Normals only serve lighting, which this stand-in does not do.</summary>
        public void RecalculateNormals()
        {
        }
    }

    public static class Graphics
    {
        internal static Material pass;

        /// <summary>Keeps the draw: the last SetPass material's texture and _Color, and the matrix.</summary>
        public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix)
        {
            Host.draws.Add(new Host.Draw { texture = pass.mainTexture.name, color = pass.GetColor("_Color"), matrix = matrix });
        }
    }

    /// <summary>Matrix state calls around DrawMeshNow; with no renderer they change nothing.</summary>
    public static class GL
    {
        public static void PushMatrix()
        {
        }

        public static void LoadPixelMatrix()
        {
        }

        public static void PopMatrix()
        {
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;

        public void Play()
        {
            Host.played.Add(new Host.Played { clip = clip.name, volume = volume, loop = loop });
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Host.played.Add(new Host.Played { clip = clip.name, volume = volume * volumeScale });
        }
    }
}
