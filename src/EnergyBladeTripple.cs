/*
 * The same toggled spinning blade with three hit balls, but each 0.016-second tick calls SubMana
 * instead of only checking, and it spins at 500 degrees per second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnergyBladeTripple : SkillObject
{
    public HitBall hitBall1;
    public HitBall hitBall2;
    public HitBall hitBall3;
    private int useMana;

    private bool isActive;
    private bool isCancle; // 한번만 토글 적용하게

    public void Start()
    {
        gameObject.SetActive(false);
    }

    private void OnEnable()
    {
        if (isActive)
        {
            isCancle = false;
            StartCoroutine(UseMana());
        }
    }
    IEnumerator UseMana()
    {
        // Each tick requests useMana * 0.016, e.g. 100 gives 1.6, roughly useMana per second. A
        // false result presses the toggle once, and isCancle blocks repeats until the next
        // OnEnable.
        if (!Player_Manager.instance.ability_Manager.SubMana(useMana * 0.016f) && !isCancle)
        {
            Player_Manager.instance.skill_Manager.PressedActiveButton();
            isCancle = true;
        }

        yield return new WaitForSeconds(0.016f);

        // Chains the next tick; deactivating the object ends the chain.
        StartCoroutine(UseMana());
    }

    public void Update()
    {
        if (isActive)
        {
            transform.Rotate(new Vector3(0, 500 * Time.deltaTime, 0));
        }
    }

    public override void ActiveSkill(bool active)
    {
        isActive = active;
        gameObject.SetActive(active);
    }

    public override void SetDamageRate(int damageRate)
    {
        hitBall1.damageRate = damageRate;
        hitBall2.damageRate = damageRate;
        // All three hit balls share one damage rate.
        hitBall3.damageRate = damageRate;
    }

    public override void SetUseMana(int useMana)
    {
        this.useMana = useMana;
    }
}
