/*
 * Mana bar that registers itself with the ability manager on Start, which can then push label text
 * and fill ratio into it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MP_Bar : MonoBehaviour
{
    public Text text_Mana;
    public Slider slider;

    public void Start()
    {
        Player_Manager.instance.ability_Manager.SetMPBar(this);
    }

    public void UpdateText(string text)
    {
        if (text_Mana != null)
            text_Mana.text = text;
    }

    public void UpdateSlider(float value, float maxValue)
    {
        // The slider gets a ratio, so 40 of 80 mana sets 0.5.
        slider.value = value / maxValue;
    }

}
