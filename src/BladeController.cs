/*
 * Routes player actions to the managers on Player_Manager.instance and drives the blade's guns.
 * Ore and treasure-box destroy notifications fan out to the top gun, the three guns and the blade
 * storm, skipping any that is unassigned. Attack and collision go to the skill manager, and dash
 * uses the boost from the ability manager. Death deactivates the current attack skill.
 * UpdateWeapon, reached through ShowCharacter, starts or stops the three guns only while the
 * attack skill carries one of two specific names.
 */
using UnityEngine;

public class BladeController : CharacterController
{
    /// <summary>
    /// Spawn point for skills, returned by GetSkillPos and used by CallSkillPrefab. It must be
    /// assigned, since GetSkillPos dereferences it.
    /// </summary>
    public GameObject skillPos;

    /// <summary>
    /// topGun receives ore and box notifications but is never activated or deactivated by
    /// UpdateWeapon.
    /// </summary>
    public Gun topGun;
    public Gun gun;
    public Gun gun1;
    public Gun gun2;

    public BladeStorm bladeStorm;

    public override Transform GetSkillPos()
    {
        return skillPos.transform;
    }

    /// <summary>
    /// Every receiver gets the same ore. Null fields are skipped, so each gun and the blade storm
    /// are optional.
    /// </summary>
    public override void NotifyDestroyOre(Ore ore)
    {
        if(topGun != null)
        {
            topGun.NotifyDestroyOre(ore);
        }

        if (gun != null)
        {
            gun.NotifyDestroyOre(ore);
        }

        if(gun1 != null)
        {
            gun1.NotifyDestroyOre(ore);
        }

        if(gun2 != null)
        {
            gun2.NotifyDestroyOre(ore);
        }

        if(bladeStorm != null)
        {
            bladeStorm.NotifyDestroyOre(ore);
        }
    }

    public override void NotifyDestroyBox(TreasureBox treasureBox)
    {
        if (topGun != null)
        {
            topGun.NotifyDestroyBox(treasureBox);
        }

        if (gun != null)
        {
            gun.NotifyDestroyBox(treasureBox);
        }

        if (gun1 != null)
        {
            gun1.NotifyDestroyBox(treasureBox);
        }

        if (gun2 != null)
        {
            gun2.NotifyDestroyBox(treasureBox);
        }

        if (bladeStorm != null)
        {
            bladeStorm.NotifyDestroyBox(treasureBox);
        }
    }

    public override void MotionAttack()
    {
        Player_Manager.instance.skill_Manager.PressedActiveButton();
    }

    public override void OnCollision(Collision collision)
    {
        Player_Manager.instance.skill_Manager.OnCollision(collision);
    }

    public override void MotionDash()
    {
        // Dash strength is the Boost stat's value, for example 150 at Boost level 2.
        Player_Manager.instance.Dash(Player_Manager.instance.ability_Manager.GetBoost());
    }

    public override void MotionDie()
    {
        Debug.Log("스킬 비활성화");
        // Nothing is deactivated when no attack skill is set.
        if(Player_Manager.instance.skill_Manager.GetAttackSkill() != null)
        {
            Player_Manager.instance.skill_Manager.GetAttackSkill().DeActivateSkill();
        }
    }

    public override void Rotate(Vector3 vector)
    {
        character.transform.rotation = Quaternion.LookRotation(vector);
    }

    private void CallSkillPrefab(Skill_Info info)
    {
        // Fetches an object by the skill's name from JObject_Manager. Without a Skill_Prefab
        // component, the call does nothing more.
        Skill_Prefab skill = JObject_Manager.instance.GetObject(info.GetSkillName()).GetComponent<Skill_Prefab>();

        if (skill == null)
        {
            return;
        }

        skill.transform.position = skillPos.transform.position;
        // Uses this object's rotation, not the spawn point's.
        skill.transform.rotation = transform.rotation;

        // Skills that CodeBook_WarriorSkill does not mark as independent are parented here and so
        // follow the controller. Independent ones keep whatever parent they already had.
        if (!CodeBook_WarriorSkill.IsIndependent(info.GetSkillName()))
        {
            skill.transform.parent = transform;
        }

        skill.ActiveSkill(info.GetDamageRate(), info.GetSize(), 1);
    }

    public override void ShowCharacter(bool show)
    {
        // The show flag is passed straight through as UpdateWeapon's mine flag.
        UpdateWeapon(show);
    }

    public void UpdateWeapon(bool mine)
    {
        // With no attack skill, or one with another name, the guns are left as they are.
        if (Player_Manager.instance.skill_Manager.GetAttackSkill() != null)
        {
            if (mine)
            {
                // Both names lead to the same steps, and each gun is activated before StartGun is
                // called on it.
                if (Player_Manager.instance.skill_Manager.GetAttackSkill().GetSkillName().Equals("머신건블레이드"))
                {
                    if (gun != null)
                    {
                        gun.gameObject.SetActive(true);
                        gun.StartGun();
                    }
                    if (gun1 != null)
                    {
                        gun1.gameObject.SetActive(true);
                        gun1.StartGun();
                    }

                    if (gun2 != null)
                    {
                        gun2.gameObject.SetActive(true);
                        gun2.StartGun();
                    }
                }

                else if (Player_Manager.instance.skill_Manager.GetAttackSkill().GetSkillName().Equals("각성 머신건블레이드"))
                {
                    if (gun != null)
                    {
                        gun.gameObject.SetActive(true);
                        gun.StartGun();
                    }
                    if (gun1 != null)
                    {
                        gun1.gameObject.SetActive(true);
                        gun1.StartGun();
                    }

                    if (gun2 != null)
                    {
                        gun2.gameObject.SetActive(true);
                        gun2.StartGun();
                    }
                }
            }

            else
            {
                // Turning off hides each assigned gun and clears the ore it holds.
                if (Player_Manager.instance.skill_Manager.GetAttackSkill().GetSkillName().Equals("머신건블레이드"))
                {
                    if (gun != null)
                    {
                        gun.gameObject.SetActive(false);
                        gun.ClearOre();
                    }
                    if (gun1 != null)
                    {
                        gun1.gameObject.SetActive(false);
                        gun1.ClearOre();
                    }
                    if (gun2 != null)
                    {
                        gun2.gameObject.SetActive(false);
                        gun2.ClearOre();
                    }
                }
                else if (Player_Manager.instance.skill_Manager.GetAttackSkill().GetSkillName().Equals("각성 머신건블레이드"))
                {
                    if (gun != null)
                    {
                        gun.gameObject.SetActive(false);
                        gun.ClearOre();
                    }
                    if (gun1 != null)
                    {
                        gun1.gameObject.SetActive(false);
                        gun1.ClearOre();
                    }
                    if (gun2 != null)
                    {
                        gun2.gameObject.SetActive(false);
                        gun2.ClearOre();
                    }
                }
            }
        }
    }
}
