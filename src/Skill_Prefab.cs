using System.Collections;
using UnityEngine;

/// <summary>
/// Pooled skill object fired by the character. While it lives, every ore it touches is hit for the
/// stat damage times its damage percent; it goes back to the pool after destoryTime at speed 1.
/// </summary>
public class Skill_Prefab : MonoBehaviour
{
    protected int damageRate;
    protected float skillSize;
    protected float skillSpeed;

    public float destoryTime = 1f;

    /// <summary>
    /// The size scales the object; a higher speed shortens its life.
    /// </summary>
    public void ActiveSkill(int damageRate, float skillSize, int skillSpeed)
    {
        this.damageRate = damageRate;
        this.skillSize = skillSize;
        this.skillSpeed = skillSpeed;
        transform.localScale = new Vector3(skillSize, skillSize, skillSize);
        gameObject.SetActive(true);
        // StartCoroutine needs an active object, so it comes after SetActive(true).
        StartCoroutine(AutoDestroy());
    }

    private IEnumerator AutoDestroy()
    {
        yield return new WaitForSeconds(destoryTime / skillSpeed);
        JObject_Manager.instance.ReturnObject(gameObject);
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.CompareTag("Ore"))
        {
            OnHitable ore = collision.collider.GetComponent<OnHitable>();
            int damage = (int)(Player_Manager.instance.ability_Manager.GetStatDamage() * damageRate * 0.01f);
            ore.OnHit(damage);
        }
    }
}
