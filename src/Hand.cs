/*
 * Damages the player on touch: a collision with a Player-tagged collider knocks the player back
 * with size 50 and takes 10 mana.
 */
using UnityEngine;

public class Hand : MonoBehaviour
{
    private void OnCollisionEnter(Collision collision)
    {
        // damage (decrease energy for make skill)
        if (collision.collider.CompareTag("Player"))
        {
            Damage();
        }         
    }
    public void Damage()
    {
        Player_Manager.instance.Knock_Back(transform, 50);
        Player_Manager.instance.ability_Manager.SubMana(10);
    }
}
