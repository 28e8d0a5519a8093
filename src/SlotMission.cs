/*
 * Draws one mission as a slot: ore icon, a colored title by mission level, the ore count goal,
 * rewards, a status button and a progress slider fed by the mission manager's mining log.
 * SetMission stores the mission and redraws everything, so the button handler reuses it to refresh
 * after acting. Awake wires the button, and SetMission must run before any click, because
 * CompleteMission reads the stored mission.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlotMission : MonoBehaviour
{
    public RawImage img_mission;
    public Text text_missionName;
    public Text text_missionCondition;
    public Text text_Rewards;
    public Slider slider;
    public Text text_Slider;
    public Button button;
    public Text text_Button;

    public Sprite img_btnIng;
    public Sprite img_btnWaitComplete;
    public Sprite img_btnCompleted;
    public Sprite img_btnNotStart;

    private Mission mission;

    public void Awake() {
        button.onClick.AddListener(CompleteMission);
    }

    //완료하기 버튼
    private void CompleteMission() {
        // Only Condition 2 completes the mission; a click in any other state just redraws the
        // slot.
        if (mission.Condition==2) {
            mission.MissionComplete();
        }
        // Redrawing after completion lets the button pick up the mission's new condition and
        // sprite.
        SetMission(mission);
    }

    //슬롯 셋팅
    public void SetMission(Mission mission) {
        this.mission = mission;

        //이미지
        img_mission.texture= JObject_Manager.instance.GetImageSprite(mission.oreName).texture;
        //이름
        string levelName;
        // Levels 1 to 5 each choose a title and color; any other value, including 0, negatives or
        // 6 and above, falls through to the final branch.
        if (mission.level == 1) {
            levelName = "<color=#FFEADA>" + mission.oreName + " 채광의 견습생 "+"</color>";
        }
        else if (mission.level == 2) {
            levelName = "<color=#E2A170>" + mission.oreName + " 채광의 달인 " + "</color>";
        }
        else if (mission.level == 3) {
            levelName = "<color=#E2A170>" + mission.oreName + " 채광의 고인물 " + "</color>";
        }
        else if (mission.level == 4) {
            levelName = "<color=#E27270>" + mission.oreName + " 채광의 전문가 " + "</color>";
        }
        else if (mission.level == 5) {
            levelName = "<color=#E27270>" + mission.oreName + " 채광의 장인 " + "</color>";
        }
        else {
            levelName = "<color=#FF000A>" + mission.oreName + " 채광의 마스터 " + "</color>";
        }
        text_missionName.text = levelName;
        //조건
        text_missionCondition.text = mission.oreName + "" + " "+showNum(mission.ConditionNum)+" 개 캐기";
        //보상
        text_Rewards.text = mission.oreName+" 채광효율 +" +mission.LevelUPPoint+"\n"
            +"광물 채광효율 +"+mission.MiningLevelUpPoint;
        //버튼
        if (mission.Condition==1) {
            // Condition 1, 2 and 3 map to the in-progress, waiting-to-complete and completed
            // sprites and labels; any other value shows the not-started look.
            button.image.sprite = img_btnIng;
            text_Button.text = "진행중";
        }
        else if (mission.Condition == 2) {
            button.image.sprite = img_btnWaitComplete;
            text_Button.text = "완료하기";
        }
        else if (mission.Condition == 3) {
            button.image.sprite = img_btnCompleted;
            text_Button.text = "완료됨";
        }
        else {
            button.image.sprite = img_btnNotStart;
            text_Button.text = "시작안함";
        }

        //슬라이더
        UpdateSlider(World_Manager.instance.mission_Manager.GetMinningLog(mission.oreName), mission.ConditionNum);
        text_Slider.text = World_Manager.instance.mission_Manager.GetMinningLog(mission.oreName)+"/"+mission.ConditionNum;
    }

    private void UpdateSlider(float value, float maxValue) {
        slider.value = value / maxValue;
    }

    /// <summary>
    /// Groups thousands, so 1500 shows as 1,500 under a comma-grouping culture.
    /// </summary>
    private string showNum(int num) {
        return string.Format("{0:#,###}", num);
    }
}
