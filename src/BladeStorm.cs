/*
 * Runs a skill that, while its GameObject is active, damages every Ore-tagged target inside its
 * trigger about every 0.1 seconds. Trigger enter and exit keep a list of targets, and destroyed
 * ores and treasure boxes are removed from it through the notify methods. ActiveSkill turns the
 * object on and off. Enabling the object starts the repeating hit loop, and disabling it empties
 * the list. When the player's mana can no longer pay useMana, the loop presses the skill manager's
 * active button once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BladeStorm : SkillObject
{
    private int damageRate;
    private int useMana;
    private bool isActive;
    private bool isCancle;

    /// <summary>
    /// Only objects tagged Ore are added here. Entries leave on trigger exit, on a destruction
    /// notice, or when the object is disabled.
    /// </summary>
    private List<OnHitable> oreList = new List<OnHitable>();


    private void OnEnable()
    {
        isCancle = false;
        StartStorm();
    }

    private void OnDisable()
    {
        ClearOre();
    }

    public void NotifyDestroyOre(Ore ore)
    {
        oreList.Remove(ore);
    }

    public void NotifyDestroyBox(TreasureBox treasureBox)
    {
        oreList.Remove(treasureBox);
    }

    public void ClearOre()
    {
        oreList.Clear();
    }

    private void OnTriggerExit(Collider collision)
    {
        if (collision.CompareTag("Ore"))
        {
            OnHitable ore = collision.GetComponent<OnHitable>();
            oreList.Remove(ore);
        }
    }

    private void OnTriggerEnter(Collider collision)
    {
        if (collision.CompareTag("Ore"))
        {
            OnHitable ore = collision.GetComponent<OnHitable>();
            oreList.Add(ore);
        }
    }




    public void StartStorm()
    {
        StartCoroutine(HitOre());
    }

    IEnumerator HitOre()
    {
        if (oreList.Count > 0)
        {
            SFXManager.instance.PlayStormBlade();

            for (int i = 0; i < oreList.Count; ++i)
            {
                // Damage is recomputed for each target from the current stat. For example, stat
                // damage 200 at damageRate 150 gives (int)(200 * 150 * 0.01) = 300.
                int damage = (int)(Player_Manager.instance.ability_Manager.GetStatDamage() * damageRate * 0.01f);
                OnHitable ore = oreList[i];

                ore.OnHit(damage);
                HandleEffect(ore);
            }
        }

        if (!Player_Manager.instance.ability_Manager.IsEnoughMana(useMana))
        {
            // 마나가 소진되었을 때, 버튼을 다시 눌러 Active상태로 변경
            if (!isCancle)
            {
                // The isCancle flag makes the button press happen only once per activation.
                // OnEnable and ActiveSkill reset the flag.
                Player_Manager.instance.skill_Manager.PressedActiveButton();
                isCancle = true;
            }

            EnergyRefiller.useMana = 0;
        }

        yield return new WaitForSeconds(0.1f);

        // Each tick starts a new coroutine. The chain ends when the GameObject is deactivated,
        // because Unity stops a behaviour's coroutines at that point.
        StartCoroutine(HitOre());
    }

    private void HandleEffect(OnHitable ore)
    {
        Effect_Prefab effect = JObject_Manager.instance.GetObject(CodeBook_Effect.Spark).GetComponent<Effect_Prefab>();
        effect.gameObject.transform.position = ore.transform.position;
        effect.ActiveEffect(1f, 1f);
    }

    public override void ActiveSkill(bool active)
    {
        Debug.Log("스킬 발동?> " + active);
        isActive = active;
        isCancle = false;
        gameObject.SetActive(active);
    }

    public override void SetDamageRate(int damageRate)
    {
        this.damageRate = damageRate;
    }

    public override void SetUseMana(int useMana)
    {
        this.useMana = useMana;
    }
}
