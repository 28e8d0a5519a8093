/*
 * Abstract base for a character's behaviour. Subclasses supply showing, rotating, attack, dash and
 * death motions, collision handling and ore and box notices. The shared helper takes a skill
 * object from JObject_Manager and attaches it to the character.
 */
using UnityEngine;

public abstract class CharacterController : MonoBehaviour
{
    public GameObject character;
    public abstract void ShowCharacter(bool show);
    public abstract void Rotate(Vector3 vector);
    public abstract void MotionAttack();
    public abstract void MotionDash();
    public abstract void MotionDie();
    public abstract void OnCollision(Collision collision);
    public abstract Transform GetSkillPos();
    public abstract void NotifyDestroyOre(Ore ore);
    public abstract void NotifyDestroyBox(TreasureBox treasureBox);

    protected void GetSkillPrefeb(string skill_code){
        GameObject skill = JObject_Manager.instance.GetObject(skill_code);

        if (skill == null){
            return;
        }

        // If the manager returns null, the method returns without doing anything. Otherwise the
        // skill is placed 2 units above the character and given its rotation. It is then made a
        // child so it moves with the character, and it is activated only after all of this is set.
        Vector3 position = transform.position;
        position.y += 2.0f;
        skill.transform.position = position;
        skill.transform.rotation = transform.rotation;
        skill.transform.parent = transform;

        skill.SetActive(true);
    }
}
