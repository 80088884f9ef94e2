// Stand-in for Unity's assets and rendering: Resources.Load from the Resources folder beside the
// program, TextAsset, blank textures, materials, renderers, cameras and lightmaps. Nothing is drawn.
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>The Resources folder copied next to the built program.</summary>
        public static string root = Path.Combine(System.AppContext.BaseDirectory, "Resources");

        /// <summary>path.json/.txt gives a TextAsset, .png a blank Texture2D, .prefab a placeholder GameObject outside the scene; nothing gives null.</summary>
        public static Object Load(string path)
        {
            string dir = Path.Combine(root, Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(dir)) return null;
            string file = Directory.GetFiles(dir, Path.GetFileName(path) + ".*").OrderBy(f => f).FirstOrDefault();
            if (file == null) return null;
            string name = Path.GetFileName(path);
            switch (Path.GetExtension(file))
            {
                case ".json":
                case ".txt": return new TextAsset(File.ReadAllText(file)) { name = name };
                case ".png": return new Texture2D(1, 1) { name = name };
                case ".prefab": return Engine.Placeholder(name);
                default: return null;
            }
        }
        public static T Load<T>(string path) where T : Object { return Load(path) as T; }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; private set; }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public readonly System.Collections.Generic.Dictionary<string, float> floats = new System.Collections.Generic.Dictionary<string, float>();
        public void SetColor(string propertyName, Color value) { color = value; }
        public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        public Material sharedMaterial { get { return material; } set { material = value; } }
    }

    public class MeshRenderer : Renderer { }

    public class Camera : Behaviour
    {
        public Vector3 WorldToScreenPoint(Vector3 position) { return new Vector3(Screen.width / 2f + position.x, Screen.height / 2f + position.y, position.z); }
    }

    public sealed class LightmapData
    {
        public Texture2D lightmapFar;
    }

    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps = new LightmapData[0];
    }

    public static class Gizmos
    {
        public static Color color;
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }
}
