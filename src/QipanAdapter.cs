using UnityEngine;

/// <summary>
/// Shrinks the board to fit screens wider than the 640x1136 layout.
/// </summary>
public class QipanAdapter : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        float width = Screen.width;
        float height = Screen.height;
        // Example: 750x1334 gives about 638.7, so delt is near 0 and the scale stays about 1.
        float AdaptedHeight = 1136 * width / height;
        float delt = AdaptedHeight / 640.0f - 1.0f;
        float downdelt = 464 * delt;
        float resizeDelt = downdelt / 672;
        transform.localScale = new Vector3(1-resizeDelt, 1-resizeDelt, 1-resizeDelt);
    }
   
}
