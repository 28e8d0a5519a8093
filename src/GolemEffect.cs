/*
 * Forwards timed events to the golem: it turns the right-hand collider on and off, shakes the
 * follow camera, plays a rock effect at the hand and sets flags on the current state object. The
 * state reads those flags when SearchEnemy runs periodically and uses them to move on. Each flag
 * is set only when the current state has the expected type, so an event that arrives after the
 * state has changed does nothing.
 */
using UnityEngine;

public class GolemEffect : MonoBehaviour
{
    private FollowCam followCam;
    private GolemController golemController;

    public void Awake()
    {
        if (followCam == null)
        {
            // The camera is found once, in Awake, by the object name Main Camera.
            followCam = GameObject.Find("Main Camera").GetComponent<FollowCam>();
        }

        if (golemController == null)
        {
            golemController = transform.GetComponent<GolemController>();
        }
    }

    public void Scream()
    {
        followCam.ShakeCamera(1f, 1f);        
    }

    public void StateToNormal()
    {
        if (golemController.golemState is GolemStateBorn golemStateBorn)
            golemStateBorn.isBornEnd = true;
    }

    public void AttackEffect()
    {
        golemController.rightHandCollider.enabled = true;
        HandleEffect();
        followCam.ShakeCamera(0.2f, 0.5f);
    }

    public void AttackEnd()
    {
        // Clearing isAttack lets GolemStateAttack start its next swing on a later poll.
        if (golemController.golemState is GolemStateAttack golemStateAttack)
            golemStateAttack.isAttack = false;
        golemController.rightHandCollider.enabled = false;
    }

    public void WideAttack()
    {
        golemController.rightHandCollider.enabled = true;
    }
     
    public void WideAttackEnd()
    {
        if (golemController.golemState is GolemStateAttackWide golemStateAttackWide)
            golemStateAttackWide.isAttack = false;
        golemController.rightHandCollider.enabled = false;
    }

    public void StunEnd()
    {
        // Setting isStun to true is what lets GolemStateStun leave the stun.
        if (golemController.golemState is GolemStateStun golemStateStun)
            golemStateStun.isStun = true;
    }

    public void JumpStart()
    {
        if (golemController.golemState is GolemStateJump golemStateJump)
            golemStateJump.isJump = true;
    }

    public void FinalAttack()
    {
        if (golemController.golemState is GolemStateAttackFinal golemStateFinalAttack)
            golemStateFinalAttack.isActive = true;
    }

    private void HandleEffect()
    {
        Effect_Prefab prefab = JObject_Manager.instance.GetObject(CodeBook_Effect.Crash_Rock).GetComponent<Effect_Prefab>();
        // The rock effect plays at the handeffect child under the right hand.
        prefab.transform.position = golemController.rightHand.transform.Find("handeffect").transform.position;
        prefab.ActiveEffect(3f, 1f);
    }
}
