// Stand-in for the NGUI plug-in: UILabel, TweenPosition and Localization, as far as the game
// calls them. Not NGUI's code; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

// While enabled it moves from 'from' to 'to' in 'duration' seconds, then disables itself.
public class TweenPosition : MonoBehaviour
{
    public Vector3 from;
    public Vector3 to;
    public float duration = 1f;
    float factor;

    void Update()
    {
        factor = System.Math.Min(1f, factor + Time.deltaTime / duration);
        transform.position = from + (to - from) * factor;
        if (factor >= 1f)
        {
            enabled = false;
        }
    }

    public void ResetToBeginning()
    {
        factor = 0f;
        transform.position = from;
    }
}

public static class Localization
{
    public static string language = "English";
}
