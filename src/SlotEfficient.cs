/*
 * Shows mining efficiency for one ore, or for all ores when oreName is "all", as a level slider
 * plus a gold bonus label. SetOreName stores the ore, loads its icon unless it is "all", then
 * redraws through UpdateSlot, which reads both level and rate from the world's efficient_Manager.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlotEfficient : MonoBehaviour
{
    public Slider slider;
    public Text textSlider;
    public Text textName;
    public Text textOption;
    public RawImage image;
    private string oreName="all";

    public void SetOreName(string oreName) {
        this.oreName = oreName;
        if (!oreName.Equals("all")) {
            // The "all" slot keeps the image set on the component, since there is no single ore
            // icon to fetch.
            image.texture=JObject_Manager.instance.GetImageSprite(oreName).texture;
        }
        UpdateSlot();
    }

    public void UpdateSlot() {
        int effLevel=World_Manager.instance.efficient_Manager.GetEfficientLevel(oreName);
        int effRate= World_Manager.instance.efficient_Manager.GetEfficientOreRate(oreName);

        if (oreName.Equals("all")) {
            //전체
            UpdateSlider(effLevel, OreManager.oreListMission.Count*6);
            textName.text = "광물 채광 효율 Lv." + effLevel;
            textOption.text = "광물 채광시 얻는 골드 " + showNum(effRate) + "% 증가";          
        }
        else {
            // A single ore caps at 6 levels, so level 3 fills the slider to 0.5.
            UpdateSlider(effLevel, 6);
            textName.text = oreName+" 채광 효율 Lv."+effLevel;
            textOption.text = oreName +" 채광시 얻는 골드 "+ showNum(effRate) + "% 증가";
        }
    }

    private void UpdateSlider(float value,float maxValue) {
        slider.value = value / maxValue;
        textSlider.text = value + " / " + maxValue;
    }

    /// <summary>
    /// The "#,###" format renders zero as an empty string, hence the explicit "0"; 12500 prints as
    /// 12,500 under a comma-grouping culture.
    /// </summary>
    private string showNum(int num) {
        if (num==0) {
            return "0";
        }
        return string.Format("{0:#,###}", num);
    }
}
