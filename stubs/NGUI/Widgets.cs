// Small replacement for NGUI's widgets and panels. Nothing is drawn: they keep what the scripts set,
// and the example's `show` prints a label's text or a sprite's name.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public enum Pivot
    {
        Left,
        Center
    }

    public int depth;
    public int width = 100;
    public int height = 100;
    public Pivot pivot = Pivot.Center;
    public Color color = Color.white;
}

public class UILabel : UIWidget
{
    public enum Overflow
    {
        ResizeFreely
    }

    public string text = string.Empty;
    public int fontSize = 20;
    public Font trueTypeFont;
    public FontStyle fontStyle;
    public Overflow overflowMethod;
}

public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName = string.Empty;
}

public class UITexture : UIWidget
{
}

public class UIPanel : MonoBehaviour
{
    public int depth;
    public Vector4 clipRange = new Vector4(0f, 0f, 960f, 400f);
}

/// <summary>An atlas is art: a blank placeholder.</summary>
public class UIAtlas : Object
{
}

public static class RealTime
{
    /// <summary>The frame's time, not scaled by Time.timeScale.</summary>
    public static float deltaTime { get; internal set; }
}

public static class NGUITools
{
    public static float soundVolume = 1f;

    public static T AddWidget<T>(GameObject go) where T : UIWidget
    {
        GameObject child = new GameObject(typeof(T).Name);
        child.transform.parent = go.transform;
        return child.AddComponent<T>();
    }

    public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
    {
        UISprite sprite = AddWidget<UISprite>(go);
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
        return sprite;
    }

    /// <summary>Plays the clip unless the sound volume is off.</summary>
    public static void PlaySound(AudioClip clip)
    {
        if (soundVolume > 0.01f && clip)
        {
            System.Console.WriteLine("[sound] plays " + clip.name);
        }
    }
}
