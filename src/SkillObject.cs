/*
 * Contract through which skills switch a helper object and push damage and mana.
 */
using UnityEngine;

public abstract class SkillObject : MonoBehaviour
{



    public abstract void ActiveSkill(bool active);
    public abstract void SetDamageRate(int damageRate);
    public abstract void SetUseMana(int useMana); 

}
