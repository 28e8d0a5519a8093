using UnityEngine;

/// <summary>
/// Energy ball circling the blade. Every ore entering its trigger is hit for the stat damage times
/// damageRate percent.
/// </summary>
public class HitBall : MonoBehaviour
{
    public int damageRate;

    private void OnTriggerEnter(Collider collision)
    {
        if (collision.CompareTag("Ore"))
        {
            OnHitable ore = collision.GetComponent<OnHitable>();
            // E.g. stat 200 at rate 25 gives 50.
            int damage = (int)(Player_Manager.instance.ability_Manager.GetStatDamage() * damageRate * 0.01f);
            ore.OnHit(damage);
            HandleEffect();
        }
    }

    private void HandleEffect()
    {
        Effect_Prefab effect = JObject_Manager.instance.GetObject(CodeBook_Effect.Spark).GetComponent<Effect_Prefab>();
        effect.gameObject.transform.position = transform.position;
        effect.ActiveEffect(1f, 1f);
    }
}
