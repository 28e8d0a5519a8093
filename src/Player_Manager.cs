using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player: a rigidbody kept across scenes that carries every player manager, the owned blade
/// items and the character (under the child "Character"). Contacts go to the character, which
/// hands them to the attack skill.
/// </summary>
public class Player_Manager : MonoBehaviour
{
    public static Player_Manager instance = null;

    public bool goCenter = false;
    private float centerGravity = 0f;
    private Vector3 centerLocation = new Vector3();

    /// <summary>
    /// The direction the player moves in, set by whatever moves it; the storm skills fire along it.
    /// </summary>
    public Vector3 moveVector = new Vector3();

    public Ability_Manager ability_Manager;
    public StatPoint_Manager statPoint_Manager;
    public Level_Manager level_Manager;
    public Skill_Manager skill_Manager;
    public Account_Manager account_Manager;
    public Inventory_Manager inventory_Manager;
    public EquipmentItem_Manager equipment_Item_Manager;

    // 보유한 블레이드, 부스트, 입장권 아이템
    private List<ItemBlade> bladeItemList = new List<ItemBlade>();

    private GameObject characterParent;
    private CharacterController characterController;
    private bool live = true;
    private bool isMotion = false;
    private Rigidbody rigidbody;
    private bool canActionDash = true;
    private int collisionCount = 0;

    /// <summary>
    /// Keeps one player across scenes. The managers are created here, so every Awake that runs
    /// after this one can reach them through instance.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(gameObject);

        rigidbody = GetComponent<Rigidbody>();

        account_Manager = new Account_Manager();
        statPoint_Manager = new StatPoint_Manager();
        ability_Manager = new Ability_Manager();
        skill_Manager = new Skill_Manager();
        level_Manager = new Level_Manager();
        inventory_Manager = new Inventory_Manager();
        equipment_Item_Manager = new EquipmentItem_Manager();

        // Starts the self-restarting pull loop for the object's lifetime.
        StartCoroutine(GoCenter());

        Debug.Log("Load Player_Manager success!!!");
    }

    /// <summary>
    /// dir is not normalized, so the pull grows linearly with distance. The pull is applied once per
    /// 0.05 s, and only while goCenter is set.
    /// </summary>
    private IEnumerator GoCenter()
    {
        yield return new WaitForSeconds(0.05f);
        if (goCenter)
        {
            Vector3 dir = centerLocation - transform.position;
            rigidbody.AddForce(dir * centerGravity * Time.deltaTime, ForceMode.Acceleration);
        }
        StartCoroutine(GoCenter());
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

    /// <summary>
    /// Every coin kind carries its gold amount in num; gem stones, soul stones and diamonds are
    /// counts. An unknown code is only logged.
    /// </summary>
    public void AddItem(string itemCode, int num)
    {
        if (itemCode.Equals("Coin")
            || itemCode.Equals(CodeBook_DropItem.CoinBronze)
            || itemCode.Equals(CodeBook_DropItem.CoinSilver)
            || itemCode.Equals(CodeBook_DropItem.CoinGold)
            || itemCode.Equals(CodeBook_DropItem.Money10000)
            || itemCode.Equals(CodeBook_DropItem.Money100000))
        {
            account_Manager.AddMoney(num);
        }
        else if (itemCode.Equals(CodeBook_DropItem.GemStone))
        {
            account_Manager.AddGemStone(num);
        }
        else if (itemCode.Equals(CodeBook_DropItem.SoulStone))
        {
            account_Manager.AddSoulStone(num);
        }
        else if (itemCode.Equals("Diamond"))
        {
            account_Manager.AddDiamond(num);
        }
        else
        {
            Debug.Log("없는 아이템 코드 : " + itemCode);
        }
    }

    /// <summary>
    /// Owning an item runs its effect once, at the moment it is added.
    /// </summary>
    public void AddBladeItem(ItemBlade item)
    {
        bladeItemList.Add(item);
        item.Active();
    }

    public bool IsContainBlade(string itemCode)
    {
        for (int i = 0; i < bladeItemList.Count; i++)
        {
            if (bladeItemList[i].ItemCode.Equals(itemCode))
            {
                return true;
            }
        }

        return false;
    }

    public List<ItemBlade> GetBladeItemList()
    {
        return bladeItemList;
    }

    public CharacterController GetCharacterController()
    {
        return characterController;
    }

    public void SetCharacterPrefab(int job)
    {
        Debug.Log("Dynamic character resource load start...");

        // Requires a child named "Character"; the character and its skill list are parented under
        // it.
        if (characterParent == null)
        {
            characterParent = transform.Find("Character").gameObject;
        }
        GameObject character_Object;
        GameObject skill_Controller_Object = null;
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

    /// <summary>
    /// canActionDash blocks re-entry, so MotionDash fires at most once per 0.1 s.
    /// </summary>
    private IEnumerator Count_Delay_ActionDash()
    {
        if (canActionDash)
        {
            canActionDash = false;
            characterController.MotionDash();
            yield return new WaitForSeconds(0.1f);
            canActionDash = true;
        }
    }

    /// <summary>
    /// Sources farther than 10 units are ignored. Below size 50 the impulse falls off linearly with
    /// distance; size above 50 always gives a flat 50.
    /// </summary>
    public void Knock_Back(Transform hitPosition, float size)
    {
        float distance = Vector3.Distance(hitPosition.transform.position, transform.position);
        if (distance > 10)
        {
            return;
        }
        Vector3 direction = transform.position - hitPosition.position;
        // Turns the Character child to face the hit source.
        transform.Find("Character").rotation = Quaternion.LookRotation(-direction);
        direction.Normalize();
        if (size > 50)
        {
            rigidbody.AddForce(direction * 50, ForceMode.Impulse);
        }
        else
        {
            rigidbody.AddForce(direction * size * 0.1f * (10 - distance), ForceMode.Impulse);
        }
        rigidbody.AddForce(direction * 5, ForceMode.VelocityChange);
    }

    public void Dash(float size)
    {
        rigidbody.AddForce(transform.forward * size, ForceMode.Force);
    }

    public void Die()
    {
        live = false;
        characterController.MotionDie();
    }

    public void Reborn()
    {
        live = true;
        ability_Manager.ResetMana();
    }

    /// <summary>
    /// The ring's pull is dropped too, since the player outlives the ring's scene.
    /// </summary>
    public void ReturnToTown()
    {
        goCenter = false;
        ShowPlayer(false);
        Reborn();
    }

    public void GoToMine()
    {
        GetPlayer().transform.position = Vector3.zero;
        ShowPlayer(true);
    }

    /// <summary>
    /// A destroyed ore or box is handed to the character, whose guns and storms stop aiming at it.
    /// </summary>
    public void NotifyDestroyOre(Ore ore)
    {
        characterController.NotifyDestroyOre(ore);
    }

    public void NotifyDestroyBox(TreasureBox box)
    {
        characterController.NotifyDestroyBox(box);
    }

    /// <summary>
    /// Hits an ore attackCount times, 0.1 s apart, each for the stat damage times damageRate
    /// percent, knocks the player back by knockBackRate percent of a contact's push and shows
    /// effectCode at the contact point. A part of the golem hands the damage to the golem; contacts
    /// with anything else that is not an ore are ignored.
    /// </summary>
    public void AttackCollision(Collision collision, int damageRate, int knockBackRate, string effectCode, int attackCount)
    {
        // The golem's body and hands hit as the golem, whose rigidbody carries them.
        GolemController golem = collision.gameObject.GetComponent<GolemController>();
        if (golem == null && !collision.collider.CompareTag("Ore"))
        {
            return;
        }

        int damage = (int)(ability_Manager.GetStatDamage() * damageRate * 0.01f);
        if (golem != null)
        {
            golem.OnHit(damage);
            return;
        }

        OnHitable ore = collision.collider.GetComponent<OnHitable>();
        StartCoroutine(Hit(ore, damage, attackCount));

        // 10 is the push a plain contact gives, as an enemy contact does.
        Knock_Back(collision.transform, 10 * knockBackRate * 0.01f);
        HandleEffect(collision, effectCode);
    }

    /// <summary>
    /// Stops once the ore reports itself destroyed.
    /// </summary>
    private IEnumerator Hit(OnHitable ore, int damage, int attackCount)
    {
        for (int i = 0; i < attackCount; i++)
        {
            if (ore.OnHit(damage))
            {
                yield break;
            }
            yield return new WaitForSeconds(0.1f);
        }
    }

    private void HandleEffect(Collision collision, string effectCode)
    {
        Effect_Prefab prefab = JObject_Manager.instance.GetObject(effectCode).GetComponent<Effect_Prefab>();
        prefab.gameObject.transform.position = collision.contacts[0].point;
        prefab.ActiveEffect(1f, 1f);
    }

    private void OnCollisionEnter(Collision collision)
    {
        // Contacts on layer 18 are ignored entirely.
        if (collision.gameObject.layer.Equals(18))
        {
            return;
        }

        characterController.OnCollision(collision);
        collisionCount += 1;
    }

    /// <summary>
    /// Every 5th step of sustained contact adds a small knockback of size 5, so the player does not
    /// stay stuck in what it touches. The counter is shared by all contacts, and any exit resets it.
    /// </summary>
    private void OnCollisionStay(Collision collision)
    {
        if (collision.gameObject.layer.Equals(18))
        {
            return;
        }
        collisionCount += 1;
        if (collisionCount >= 5)
        {
            Knock_Back(collision.transform, 5);
            collisionCount = 0;
        }
    }

    private void OnCollisionExit(Collision collision)
    {
        collisionCount = 0;
    }
}
