/*
 * Keeps a two-hitbox blade skill running while toggled on. ActiveSkill stores the flag and shows
 * or hides the object. Enabling it starts a mana-check coroutine, and Update spins it about the Y
 * axis. SetDamageRate and SetUseMana give the hit balls their rate and the coroutine its cost.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnergyBladeDual : SkillObject
{
    public HitBall hitBall1;
    public HitBall hitBall2;
    /// <summary>
    /// Cost per second: each 0.032-second tick checks useMana * 0.032, so 100 gives 3.2 per tick.
    /// </summary>
    private int useMana;

    private bool isActive;
    private bool isCancle; // 한번만 토글 적용하게

    public void Start()
    {
        // Hidden at start, so the blade only appears once ActiveSkill(true) enables it.
        gameObject.SetActive(false);
    }

    private void OnEnable()
    {
        if (isActive)
        {
            // Reset on each enable so a new activation can cancel again.
            isCancle = false;
            StartCoroutine(UseMana());
        }
    }

    IEnumerator UseMana()
    {
        if (!Player_Manager.instance.ability_Manager.IsEnoughMana(useMana * 0.032f))
        {
            if (!isCancle)
            {
                // Presses the skill toggle once when mana runs short; isCancle stops later ticks
                // from repeating it.
                Player_Manager.instance.skill_Manager.PressedActiveButton();
                isCancle = true;
            }
        }
        else if (Player_Manager.instance.ability_Manager.GetMaxMana() < useMana)
        {
            if (!isCancle)
            {
                Player_Manager.instance.skill_Manager.PressedActiveButton();
                isCancle = true;
            }
        }

        yield return new WaitForSeconds(0.032f);

        // Chains the next tick; Unity stops coroutines when the object is deactivated.
        StartCoroutine(UseMana());
    }

    public void Update()
    {
        if (isActive)
        {
            transform.Rotate(new Vector3(0, 300 * Time.deltaTime, 0));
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
    }

    public override void SetUseMana(int useMana)
    {
        this.useMana = useMana;
    }
}
