using UnityEngine;

/// <summary>
/// Puts particle effects on screens. The effects are art: their prefabs are blank here.
/// </summary>
public class ParticleConstant
{
    /// <summary>
    /// The upgrade effect over the companion's image.
    /// </summary>
    public static GameObject ShowEffectUpgradeAssistant(GameObject parent, Transform assistant, UIWidget imgAssistant)
    {
        GameObject effect = Show(parent, "Prefab/Particle/EffectUpgradeAssistant");
        effect.transform.localPosition = assistant.localPosition + imgAssistant.transform.localPosition;
        return effect;
    }

    /// <summary>
    /// The effect behind target, scaled; panel and background are where the effect is drawn
    /// between, which is art.
    /// </summary>
    public static GameObject ShowEffectPropBG(GameObject parent, Transform panel, GameObject target, UIWidget background, string path, float scale)
    {
        GameObject effect = Show(parent, path);
        effect.transform.localPosition = target.transform.localPosition;
        effect.transform.localScale = Vector3.one * scale;
        return effect;
    }

    private static GameObject Show(GameObject parent, string path)
    {
        GameObject effect = (GameObject)Object.Instantiate(Resources.Load(path));
        effect.transform.parent = parent.transform;
        return effect;
    }
}
