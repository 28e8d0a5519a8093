/*
 * Reward slot that shows an item texture and a count written as "x" and the number.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlotResult : MonoBehaviour
{
    public Text text;
    public RawImage image;

    public void SetSlotResult(Texture imgItem, int num)
    {
        image.texture = imgItem;
        // A count of 3 shows as "x 3".
        text.text = "x " + num.ToString();
    }

    public void SetSlotValue(int num)
    {
        // Logs the Text component and the new count before writing it.
        Debug.Log(text + " , " + num);
        this.text.text = "x " + num.ToString();
    }

}
