using UnityEngine;

/// <summary>
/// Writes a text into the label on its object a few letters at a time as frames run, then calls
/// back.
/// </summary>
public class RaceUI_LabelWriter : MonoBehaviour
{
    private const float LETTERS_PER_SECOND = 20f;

    private string text;
    private float written;
    private UIEventListener.VoidDelegate onFinished;

    public void Setup(string text, UIEventListener.VoidDelegate onFinished)
    {
        this.text = text;
        this.onFinished = onFinished;
        this.written = 0f;
    }

    private void Update()
    {
        if (null == this.onFinished)
        {
            return;
        }
        this.written += LETTERS_PER_SECOND * Time.deltaTime;
        int count = Mathf.Min((int)this.written, this.text.Length);
        this.GetComponent<UILabel>().text = this.text.Substring(0, count);
        if (count == this.text.Length)
        {
            UIEventListener.VoidDelegate finished = this.onFinished;
            this.onFinished = null;
            finished(this.gameObject);
        }
    }
}
