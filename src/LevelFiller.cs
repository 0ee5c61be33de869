/*
 * Slides a filled Image sideways so its visible part follows fillAmount, in edit mode as well.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class LevelFiller : MonoBehaviour
{
    private Image image;
    private RectTransform rt;

    void Start()
    {
        image = GetComponent<Image>();
        rt = GetComponent<RectTransform>();
    }

    void Update()
    {
        if (image && rt)
        {
            float fillAmount = image.fillAmount;
            // x = (fill − 1) × width, e.g. fill 0.25 and width 200 give −150, and fill 1 gives 0.
            rt.anchoredPosition = new Vector2((fillAmount - 1) * rt.rect.width, rt.anchoredPosition.y);
        }
    }
}
