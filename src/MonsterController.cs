using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Boss driven by polled GolemState objects, with hp thresholds in OnHit forcing state changes.
/// </summary>
public class GolemController : MonsterController, JObserver
{
    public GolemState golemState;
    public Animator animator;
    public GameObject leftHand, rightHand, frontBody;
    private JResource_Layer hp;
    private SetInfo hp_Bar;
    public Collider bodyCollider, leftHandCollider, rightHandCollider;
    // Player 찾기
    public GameObject Target;

    public int GolemAttackDistance;

    // Follow Camera
    public FollowCam followCam;

    private void Awake()
    {
        hp = GetComponent<JResource_Layer>();
        hp.AttachObserver(this);
        hp_Bar = GetComponent<SetInfo>();
        bodyCollider = frontBody.GetComponent<CapsuleCollider>();
        leftHandCollider = leftHand.GetComponent<CapsuleCollider>();
        rightHandCollider = rightHand.GetComponent<CapsuleCollider>();
        // Overwrites any inspector value with 15.
        GolemAttackDistance = 15;
    }

    public void UpdateObserver()
    {
        hp_Bar.UpdateSlider(hp.GetValue(), hp.GetMaxValue());
    }

    public void Start()
    {
        print("골렘 활성화");
        // 손 충돌 관련
        leftHandCollider.enabled = false;
        rightHandCollider.enabled = false;
        // Targets the player's "Character" child, not the player root.
        Target = Player_Manager.instance.GetPlayer().transform.Find("Character").gameObject;
        golemState = new GolemStateBorn(this);
        StartCoroutine(DelayedSearch());
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.CompareTag("Player"))
        {
            Damage();
        }
    }
    private IEnumerator DelayedSearch()
    {
        yield return new WaitForSeconds(0.05f);
        golemState.SearchEnemy(Target);
        StartCoroutine(DelayedSearch());
    }

    /// <summary>
    /// These checks run in order on hp after damage. Death excludes the others through hit &gt; 0.
    /// Stun needs damage of at least 50 and hp 251–500, and wide attack needs hp 101–250. Jump needs
    /// hp 1–100 and starts only when no jump or its final attack is under way.
    /// </summary>
    public void OnHit(float damage)
    {
        int hit = hp.IsEnoughValue(damage);
        FloatingText_Manager.ShowDamageText(transform.GetChild(0).gameObject, damage.ToString(), FloatingText_Manager.Type_Default);
        // 사망 상태
        if (hit <= 0)
        {
            golemState = new GolemStateDeath(this);

            StartCoroutine(DelayedDestroy());
        }

        // 스턴
        if(damage >= 50 && hit > 0 && hp.GetValue() > 250 && hp.GetValue() <= 500 && !(golemState is GolemStateStun))
        {
            golemState = new GolemStateStun(this);
        }
        // 전범위 공격        
        if (hit > 0 && hp.GetValue() <= 250 && hp.GetValue() > 100 && !(golemState is GolemStateAttackWide))
        {            
            golemState = new GolemStateAttackWide(this);
        }
        // 점프        
        if (hit > 0 && hp.GetValue() <= 100 && hp.GetValue() > 0 && !(golemState is GolemStateJump) && !(golemState is GolemStateAttackFinal))
        {            
            golemState = new GolemStateJump(this);            
        }
    }

    IEnumerator DelayedDestroy()
    {
        // Colliders go off at once so the body cannot hurt the player. Deactivating after 8 s also
        // ends DelayedSearch.
        bodyCollider.enabled = false;
        leftHandCollider.enabled = false;
        rightHandCollider.enabled = false;
        yield return new WaitForSeconds(8f);
        transform.GetChild(0).gameObject.SetActive(false);
        gameObject.SetActive(false);
    }

    public void Damage()
    {
        Player_Manager.instance.ability_Manager.SubMana(10);
        Player_Manager.instance.Knock_Back(transform, 50);
    }
}

public class Monster : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}

public class Monster_Manager
{
}

public abstract class MonsterController : MonoBehaviour
{
    public GameObject monster;

    /// <summary>
    /// monster must be assigned in the inspector.
    /// </summary>
    public void ShowCharacter(bool show)
    {
        if (show)
        {
            monster.SetActive(true);
        }
        else
        {
            monster.SetActive(false);
        }
    }
}
