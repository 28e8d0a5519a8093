/*
 * Pushes text, a slider ratio and a sprite into the assigned UI widgets. Only the text path
 * tolerates a missing widget.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetInfo : MonoBehaviour
{
    public Text text;
    public Slider slider;
    public Image image;

    public void Start()
    {
    }

    public void UpdateText(string text)
    {
        if (this.text != null)
        { this.text.text = text; }
    }

    public void UpdateSlider(float value, float maxValue)
    {
        // Converts to a 0 to 1 ratio, so 30 of 120 gives 0.25.
        slider.value = value / maxValue;
    }

    public void UpdateImage(Image image)
    {
        this.image.sprite = image.sprite;
    }


}
