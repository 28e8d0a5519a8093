using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Auto-aiming gun on the blade, one of the machine-gun skill's objects. Once started it fires a
/// bullet 10 times a second at the first ore inside its trigger, while the skill has it switched
/// on.
/// </summary>
public class Gun : SkillObject
{
    private int damageRate;
    private int useMana;
    private bool isActive;
    private bool isCancle;

    private float bulletSpeed = 3000f;

    private List<OnHitable> oreList = new List<OnHitable>();

    /// <summary>
    /// Destroyed ores and boxes must be removed here so the gun never aims at them.
    /// </summary>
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

    private void OnTriggerEnter(Collider collision)
    {
        if (collision.CompareTag("Ore"))
        {
            oreList.Add(collision.GetComponent<OnHitable>());
        }
    }

    private void OnTriggerExit(Collider collision)
    {
        if (collision.CompareTag("Ore"))
        {
            oreList.Remove(collision.GetComponent<OnHitable>());
        }
    }

    /// <summary>
    /// The gun must be active; the loop ends when it is deactivated.
    /// </summary>
    public void StartGun()
    {
        StartCoroutine(Fire());
    }

    IEnumerator Fire()
    {
        if (isActive)
        {
            if (oreList.Count > 0)
            {
                FireBullet(oreList[0]);
            }

            // 마나가 소진되었을 때, 버튼을 다시 눌러 스킬을 끔
            if (!Player_Manager.instance.ability_Manager.IsEnoughMana(useMana))
            {
                if (!isCancle)
                {
                    Player_Manager.instance.skill_Manager.PressedActiveButton();
                    isCancle = true;
                }

                EnergyRefiller.useMana = 0;
            }
        }

        yield return new WaitForSeconds(0.1f);

        StartCoroutine(Fire());
    }

    /// <summary>
    /// Damage is recomputed per shot, the stat damage times damageRate percent: 200 at 68 gives
    /// 136.
    /// </summary>
    private void FireBullet(OnHitable ore)
    {
        int damage = (int)(Player_Manager.instance.ability_Manager.GetStatDamage() * damageRate * 0.01f);

        Bullet bullet = JObject_Manager.instance.GetObject(CodeBook_SpinnerSkill.Bullet).GetComponent<Bullet>();
        bullet.transform.position = transform.position;
        bullet.transform.rotation = Quaternion.LookRotation(ore.transform.position - transform.position);
        bullet.gameObject.SetActive(true);
        bullet.FireBullet(CodeBook_Effect.Bullet, damage, bulletSpeed);

        SFXManager.instance.PlayGun();
    }

    /// <summary>
    /// Only switches firing; showing the gun is up to the character.
    /// </summary>
    public override void ActiveSkill(bool active)
    {
        isActive = active;
        isCancle = false;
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
