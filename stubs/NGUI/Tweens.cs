// Small replacement for NGUI's tweens: each moves its value from `from` to `to` over `duration`
// seconds of unscaled time, then switches itself off.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Method
    {
        Linear,
        EaseOut
    }

    public float duration = 1f;
    public Method method = Method.Linear;
    private float elapsed;

    private void Update()
    {
        this.elapsed += RealTime.deltaTime;
        float factor = Mathf.Clamp01(this.elapsed / this.duration);
        if (this.method == Method.EaseOut)
        {
            factor = 1f - (1f - factor) * (1f - factor);
        }
        this.OnUpdate(factor);
        if (factor >= 1f)
        {
            this.enabled = false;
        }
    }

    protected virtual void OnUpdate(float factor)
    {
    }
}

/// <summary>Fades every widget under its object.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float factor)
    {
        foreach (UIWidget widget in this.GetComponentsInChildren<UIWidget>())
        {
            widget.color.a = Mathf.Lerp(this.from, this.to, factor);
        }
    }
}

/// <summary>Fades in the music on its object; the stand-in engine has no volume, so it only runs its time.</summary>
public class TweenVolume : UITweener
{
}
