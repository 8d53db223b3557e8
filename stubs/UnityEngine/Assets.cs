// Stand-in for UnityEngine's asset types: blank placeholders (nothing is drawn or heard) that keep the values set on them.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        byte[] data = new byte[0];

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        // Keeps the encoded image; nothing is decoded.
        public bool LoadImage(byte[] bytes)
        {
            data = bytes;
            // Width and height stay as they were constructed, unlike Unity, which resizes the
            // texture to the loaded image; any non-empty array gives true.
            return bytes != null && bytes.Length > 0;
        }

        /// <summary>
        /// Returns the bytes passed to LoadImage unchanged, whereas Unity encodes the texture's
        /// pixels as JPEG.
        /// </summary>
        public byte[] EncodeToJPG() => data;

        public void ReadPixels(Rect source, int destX, int destY) { }

        public void Apply() { }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; set; }
        public float pixelsPerUnit { get; set; } = 100;
        // A placeholder sprite covers its whole texture.
        public Rect rect => texture == null ? new Rect() : new Rect(0, 0, texture.width, texture.height);
    }

    public class Shader : Object
    {
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            values = new Dictionary<string, object>(source.values);
        }

        public Shader shader { get; set; }

        /// <summary>
        /// True only for names already set on this material, unlike Unity, which asks the shader
        /// whether it has the property.
        /// </summary>
        public bool HasProperty(string name) => values.ContainsKey(name);
        public void SetFloat(string name, float value) => values[name] = value;
        public void SetColor(string name, Color value) => values[name] = value;
        public void SetTextureOffset(string name, Vector2 value) => values[name] = value;
        public Vector2 GetTextureOffset(string name) => values.TryGetValue(name, out object v) ? (Vector2)v : Vector2.zero;
    }

    public class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);

        public float length { get; set; }
    }

    public class AnimationClip : Object
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public byte[] bytes { get; }
        public string text => Encoding.UTF8.GetString(bytes);
    }
}
