using UnityEngine;

/// <summary>
/// Scales its panel in when it starts and out on Out(), over 0.2 s; not at all when scaleAble is
/// false.
/// </summary>
public class SwitchScaleWidget : MonoBehaviour
{
    private const float DURATION = 0.2f;
    private const float SCALE_SMALL = 0.5f;

    public bool scaleAble = true;

    private float scaleFrom, scaleTo;
    private float elapsed = DURATION;

    private void Start()
    {
        this.Scale(SCALE_SMALL, 1f);
    }

    public void Out()
    {
        this.Scale(1f, SCALE_SMALL);
    }

    private void Scale(float from, float to)
    {
        if (this.scaleAble)
        {
            this.scaleFrom = from;
            this.scaleTo = to;
            this.elapsed = 0f;
            this.transform.localScale = Vector3.one * from;
        }
    }

    private void Update()
    {
        if (this.elapsed < DURATION)
        {
            this.elapsed += RealTime.deltaTime;
            this.transform.localScale = Vector3.one * Mathf.Lerp(this.scaleFrom, this.scaleTo, this.elapsed / DURATION);
        }
    }
}
