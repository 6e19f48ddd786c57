using UnityEngine;

/// <summary>
/// Slides its object between where the prefab puts it and posOut, over 0.3 s: in when it starts,
/// on In() and out on Out().
/// </summary>
public class SwitchWidget : MonoBehaviour
{
    private const float DURATION = 0.3f;

    public Vector3 posOut = new Vector3(1200f, 0f, 0f);

    private Vector3 posIn, posFrom, posTo;
    private float elapsed = DURATION;

    private void Awake()
    {
        this.posIn = this.transform.localPosition;
    }

    private void Start()
    {
        this.In();
    }

    public void In()
    {
        this.Slide(this.posIn);
    }

    public void Out()
    {
        this.Slide(this.posOut);
    }

    private void Slide(Vector3 to)
    {
        this.posFrom = this.transform.localPosition;
        this.posTo = to;
        this.elapsed = 0f;
    }

    private void Update()
    {
        if (this.elapsed < DURATION)
        {
            this.elapsed += RealTime.deltaTime;
            this.transform.localPosition = Vector3.Lerp(this.posFrom, this.posTo, this.elapsed / DURATION);
        }
    }
}
