/*
 * Shows experience as a text label and a slider filled with the fraction value over maxValue.
 */
using UnityEngine;
using UnityEngine.UI;

public class Exp_Bar : MonoBehaviour
{
    public Text text;
    public Slider slider;

    public void Start()
    {
    }

    public void UpdateText(string text)
    {
        if (this.text != null)
            this.text.text = text;
    }

    public void UpdateSlider(float value, float maxValue)
    {
        // The slider gets a ratio, so 30 of 120 sets it to 0.25.
        slider.value = value / maxValue;
    }

}
