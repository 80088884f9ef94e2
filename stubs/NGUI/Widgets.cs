// Stand-in for NGUI's widgets (UIWidget, UILabel, UISprite, UITexture, UIAtlas, UIAnchor,
// UIStretch): they hold what the game sets and reads, and draw nothing.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int width = 100, height = 100;
    public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISpriteData
{
    public string name;
}

/// <summary>A blank atlas: there is no art, so it holds no sprites.</summary>
public class UIAtlas : MonoBehaviour
{
    public UISpriteData GetSprite(string name) { return null; }
}

public class UISprite : UIWidget
{
    public string spriteName = "";
    public UIAtlas atlas = new UIAtlas();
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
    public Material material = new Material();
}

public class UIAnchor : MonoBehaviour
{
    public Vector2 relativeOffset = Vector2.zero;
    /// <summary>Places the widget again after its offset changed; there is no screen to place it on.</summary>
    public void rePosition() { }
}

public class UIStretch : MonoBehaviour
{
    public Vector2 relativeSize = new Vector2(1, 1);
    /// <summary>Sizes the widget again after its relative size changed; there is no screen to size it on.</summary>
    public void Resize() { }
}
