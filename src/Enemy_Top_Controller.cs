/*
 * Drives a rigidbody-based player body: it moves and knocks itself back with physics forces, takes
 * collision damage, mirrors its hp into a bar and loads a character prefab by job. Awake wires the
 * hp layer to this observer and starts a self-restarting 0.05 s coroutine. Once goCenter is set,
 * that coroutine pulls the body toward centerLocation. Collisions feed OnHit and Knock_Back, while
 * live and isMotion decide whether a dash may start. Item pickups go to the account manager
 * according to the item code.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Enemy_Top_Controller : MonoBehaviour, JObserver
{
    [SerializeField] private bool goCenter = false;
    /// <summary>
    /// Multiplies the pull toward centerLocation; while it stays 0, the pull adds nothing even
    /// after SetgoCenter.
    /// </summary>
    private float centerGravity = 0f;
    private Vector3 centerLocation = new Vector3();
    private JResource_Layer hp;
    private SetInfo hp_Bar;
    public Ability_Manager ability_Manager;
    public StatPoint_Manager statPoint_Manager;
    public Level_Manager level_Manager;
    public Skill_Manager skill_Manager;
    public Account_Manager account_Manager;
    public Inventory_Manager inventory_Manager;
    public EquipmentItem_Manager equipment_Item_Manager;
    public JoyStick_Controller joyStick_Controller;
    private GameObject characterParent;
    private CharacterController characterController;
    private bool live = true;
    private bool isMotion = false;
    private Rigidbody rigidbody;
    private bool canMove = true;
    private bool canActionDash = true;
    private int collisionCount = 0;
    private void Awake()
    {
        rigidbody = GetComponent<Rigidbody>();
        hp = GetComponent<JResource_Layer>();
        hp.AttachObserver(this);
        hp_Bar = GetComponent<SetInfo>();
        // The coroutine schedules itself again at its end, so it keeps running for as long as this
        // component runs coroutines.
        StartCoroutine(GoCenter());
    }

    public void UpdateObserver()
    {
        // Runs when the hp layer notifies its observers, so the slider shows the current and
        // maximum value.
        hp_Bar.UpdateSlider(hp.GetValue(), hp.GetMaxValue());
    }

    private IEnumerator GoCenter()
    {
        yield return new WaitForSeconds(0.05f);
        if (goCenter)
        {
            // The offset is not normalized, so the pull grows with distance: twice as far from the
            // center gives twice the acceleration.
            Vector3 dir = centerLocation - transform.position;
            rigidbody.AddForce(dir * centerGravity * Time.deltaTime, ForceMode.Acceleration);
        }
        StartCoroutine(GoCenter());
    }

    public void SetgoCenter()
    {
        goCenter = true;
    }
    public void SetCenterGravity(float centerGravity)
    {
        this.centerGravity = centerGravity;
    }

    public void SetCenterLocation(Vector3 centerLocation)
    {
        this.centerLocation = centerLocation;
    }

    public GameObject GetPlayer()
    {
        return gameObject;
    }

    public void ShowPlayer(bool show)
    {
        if (characterController != null)
        {
            characterController.ShowCharacter(show);
        }
    }
    public void AddItem(string itemCode, int num)
    {
        // Item codes other than these three have no effect.
        if (itemCode.Equals("Coin"))
        {
            account_Manager.AddMoney(num);
        }
        else if (itemCode.Equals(CodeBook_DropItem.SoulStone))
        {
            account_Manager.AddSoulStone(num);
        }
        else if (itemCode.Equals("Diamond"))
        {
            account_Manager.AddDiamond(num);
        }
    }


    public void JoyStickClick(Vector3 vector)
    {
    }

    public CharacterController GetCharacterController()
    {
        return characterController;
    }

    public void SetCharacterPrefab(int job)
    {
        Debug.Log("Dynamic character resource load start...");

        // The Character child is looked up once and cached for later calls.
        if (characterParent == null)
        {
            characterParent = transform.Find("Character").gameObject;
        }
        GameObject character_Object;
        GameObject skill_Controller_Object = null;
        // Only jobs 1 and 2 load prefabs; both load the same warrior skill list.
        if (job == 1)
        {
            character_Object = Instantiate(Resources.Load("World/Prefab/Character/WarriorType1")) as GameObject;
            characterController = character_Object.GetComponent<CharacterController>();

            skill_Controller_Object = Instantiate(Resources.Load("World/Prefab/Character/SkillList_Warrior")) as GameObject;
        }
        else if (job == 2)
        {
            character_Object = Instantiate(Resources.Load("World/Prefab/Character/Blade")) as GameObject;
            characterController = character_Object.GetComponent<CharacterController>();

            skill_Controller_Object = Instantiate(Resources.Load("World/Prefab/Character/SkillList_Warrior")) as GameObject;
        }
        // Both instances are parented under Character, so they move with this body.
        characterController.transform.parent = characterParent.transform;
        skill_Controller_Object.transform.parent = characterParent.transform;

        Debug.Log("Dynamic character resource load complete!!!");
    }

    public void CanCancleMotion()
    {
        isMotion = false;
    }
    public void Action_Dash()
    {
        // A dash is refused while dead or while a motion is marked as running.
        if (live == false)
        {
            return;
        }
        if (isMotion == true)
        {
            return;
        }
        StartCoroutine(Count_Delay_ActionDash());
    }
    private void HandleEffect(Collision collision)
    {
        // Takes a spark effect from the shared object pool and plays it at the first contact
        // point.
        Effect_Prefab prefab = JObject_Manager.instance.GetObject(CodeBook_Effect.Spark).GetComponent<Effect_Prefab>();
        prefab.gameObject.transform.position = collision.contacts[0].point;
        prefab.ActiveEffect(1f, 1f);
    }
    private IEnumerator Delay_MotionDash()
    {
        // Blocks Action_Dash for 0.5 s; CanCancleMotion can clear the flag sooner.
        isMotion = true;
        yield return new WaitForSeconds(0.5f);
        isMotion = false;
    }

    private IEnumerator Count_Delay_ActionDash()
    {
        // Calls made within 0.1 s of a dash do nothing, which allows at most one dash per window.
        if (canActionDash)
        {
            canActionDash = false;
            characterController.MotionDash();
            yield return new WaitForSeconds(0.1f);
            canActionDash = true;
        }
    }
    private IEnumerator CanMoveDelay()
    {
        // Clears canMove for 0.7 s; a second call inside that window does nothing.
        if (canMove)
        {
            canMove = false;
            yield return new WaitForSeconds(0.7f);
            canMove = true;
        }
    }
    public void Knock_Back(Transform hitPosition, float size)
    {
        float distance = Vector3.Distance(hitPosition.transform.position, transform.position);
        // Hits from more than 10 units away give no knockback and no turn.
        if (distance > 10)
        {
            return;
        }
        Vector3 direction = transform.position - hitPosition.position;
        // Turns the Character child to face the hit source, because -direction points from this
        // body back toward it.
        transform.Find("Character").rotation = Quaternion.LookRotation(-direction);
        direction.Normalize();
        // Sizes above 50 get a fixed impulse of 50; smaller sizes scale with closeness. Example:
        // size 10 at distance 4 gives 10 * 0.1 * 6 = 6.
        if (size > 50)
        {
            rigidbody.AddForce(direction * 50, ForceMode.Impulse);
        }
        else
        {
            rigidbody.AddForce(direction * size * 0.1f * (10 - distance), ForceMode.Impulse);
        }
        // This extra push changes velocity by 5 whatever the mass, unlike the impulse above.
        rigidbody.AddForce(direction * 5, ForceMode.VelocityChange);
    }
    public void Dash(float size)
    {
        rigidbody.AddForce(transform.forward * size, ForceMode.Force);
    }
    public void Move(float size)
    {
        // Unlike Dash, Move clears the current velocity first, so the new force is the only motion
        // left.
        rigidbody.velocity = Vector3.zero;
        rigidbody.AddForce(transform.forward * size, ForceMode.Force);
    }

    public void Die()
    {
        // With live false, Action_Dash is refused until Reborn sets it back.
        live = false;
        characterController.MotionDie();
    }

    public void Reborn()
    {
        live = true;
        ability_Manager.ResetMana();
    }

    public void ReturnToTown()
    {
        ShowPlayer(false);
        Reborn();
    }
    public void GoToMine()
    {
        // Puts the body at the world origin before showing it again.
        GetPlayer().transform.position = Vector3.zero;
        ShowPlayer(true);
    }

    public float GetSpeedNow()
    {
        return rigidbody.velocity.magnitude;
    }

    private void OnCollisionEnter(Collision collision)
    {
        // Contacts with objects on layer 18 cause no damage, no knockback and no count.
        if (collision.gameObject.layer.Equals(18))
        {
            return;
        }
        int damage = 10;
        // The self-knockback uses the base damage of 10, taken before any speed scaling.
        Knock_Back(collision.transform, damage);
        Player_Manager.instance.Knock_Back(transform, 30);
        float vecMag = collision.relativeVelocity.magnitude;
        if (vecMag > 20)
        {
            Debug.Log("데미지 증가 : " + vecMag * 0.05f);
            // Above a relative speed of 20, damage scales by speed * 0.05 and is truncated.
            // Example: speed 30 gives 10 * 1.5 = 15, and speed 21 gives 10.5, stored as 10.
            damage = (int)(damage * (vecMag * 0.05f));
        }

        OnHit(damage);
        HandleEffect(collision);
        collisionCount += 1;
    }
    private void OnCollisionStay(Collision collision)
    {
        if (collision.gameObject.layer.Equals(18))
        {
            return;
        }
        collisionCount += 1;
        // Enter has already set the count to 1, so four more stay callbacks reach 5 and give a
        // small knockback of size 5, after which counting starts over.
        if (collisionCount >= 5)
        {
            Knock_Back(collision.transform, 5);
            collisionCount = 0;
        }

    }
    private void OnCollisionExit(Collision collision)
    {
        // Leaving any contact starts the count over.
        collisionCount = 0;
    }
    public void OnHit(float damage)
    {
        int hit = hp.IsEnoughValue(damage);
        FloatingText_Manager.ShowDamageText(transform.GetChild(1).gameObject, damage.ToString(), FloatingText_Manager.Type_Default);
        // A result of zero or less from IsEnoughValue deactivates the whole body.
        if (hit <= 0)
        {
            transform.gameObject.SetActive(false);
        }
    }

    public void LevelUPMass()
    {
        // A heavier mass weakens the Impulse and Force pushes, because those are divided by mass,
        // but not the VelocityChange push in Knock_Back.
        rigidbody.mass += 0.1f;
        print("중량 업 : " + rigidbody.mass);
    }
}
