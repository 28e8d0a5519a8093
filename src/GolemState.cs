/*
 * Golem behavior as swappable state objects: GolemController calls SearchEnemy on the current
 * state every 0.05 s with the player target. Each state either acts or replaces
 * golemController.golemState with a new state. Comparing distance with GolemAttackDistance picks
 * between Attack and Move, while other states wait on public flags set from outside, such as
 * isBornEnd, isStun or isActive, before handing over. Several constructors fire their animator
 * trigger, so a new instance is made on every change. Damage reaches the player through
 * Player_Manager knockback and mana loss.
 */
using UnityEngine;

public abstract class GolemState
{
    abstract public void SearchEnemy(GameObject Target);
}

public class GolemStateAttack : GolemState
{
    private GolemController golemController;
    /// <summary>
    /// True while a swing is under way; the next swing starts only after this is reset from
    /// outside.
    /// </summary>
    public bool isAttack;

    public GolemStateAttack(GolemController golemController)
    {
        this.golemController = golemController;
        isAttack = false;
    }

    public override void SearchEnemy(GameObject Target)
    {
        float distance = Vector3.Distance(Target.transform.position, golemController.transform.position);
        
        if(distance <= golemController.GolemAttackDistance)
        {
            GolemAttack(Target);
        }
        else
        {
            // Leaving range cancels the swing and disables the hand collider, so it cannot hit
            // while walking.
            isAttack = false;
            golemController.rightHandCollider.enabled = false;
            golemController.golemState = new GolemStateMove(golemController);
        }
    }

    public void GolemAttack(GameObject Target)
    {
        if(!isAttack)
        {                    
            isAttack = true;
            // The golem faces the target's child 1 rather than its root.
            golemController.transform.LookAt(Target.transform.GetChild(1));
            golemController.animator.SetTrigger("attack");
        }        
    }   
}

public class GolemStateAttackFinal : GolemState
{
    private GolemController golemController;
    /// <summary>
    /// Stays false until set from outside; until then the state only waits.
    /// </summary>
    public bool isActive;

    public GolemStateAttackFinal(GolemController golemController)
    {
        this.golemController = golemController;
        golemController.animator.SetTrigger("attackFinal");
    }

    public override void SearchEnemy(GameObject Target)
    {
        // Nothing happens on a poll until isActive is true; the state switch below then makes the
        // blow land only once.
        if (!GolemAttackFinal(Target))
            return;                   

        float distance = Vector3.Distance(Target.transform.position, golemController.transform.position);

        if (distance <= golemController.GolemAttackDistance)
        {
            golemController.golemState = new GolemStateAttack(golemController);
        }        
        else
        {
            golemController.golemState = new GolemStateMove(golemController);
        }
    }

    public bool GolemAttackFinal(GameObject Target)
    {          
        if (isActive)
        {
            float distance = Vector3.Distance(Target.transform.position, golemController.transform.position);

            golemController.followCam.ShakeCamera(1.5f, 1f);

            // The final blow reaches 40 units, whatever GolemAttackDistance is.
            if (distance <= 40f)
                Damage();

            return true;
        }
        return false;        
    }

    public void Damage()
    {
        // Knocks the player back with size 60 from the body collider and takes 20 mana.
        Player_Manager.instance.Knock_Back(golemController.bodyCollider.transform, 60);
        Player_Manager.instance.ability_Manager.SubMana(20);
    }
}

public class GolemStateAttackWide : GolemState
{
    private GolemController golemController;
    /// <summary>
    /// Starts false; after the first trigger, the wide attack repeats only when this flag is
    /// cleared from outside.
    /// </summary>
    public bool isAttack;    

    public GolemStateAttackWide(GolemController golemController)
    {
        this.golemController = golemController;
    }

    public override void SearchEnemy(GameObject Target)
    {
        float distance = Vector3.Distance(Target.transform.position, golemController.transform.position);        

        if (distance <= golemController.GolemAttackDistance)
        {
            GolemAttackWide();
        }
        else
        {
            // Out of range, the golem goes back to walking.
            golemController.golemState = new GolemStateMove(golemController);
        }
    }

    public void GolemAttackWide()
    {
        if (!isAttack)
        {
            isAttack = true;
            golemController.animator.SetTrigger("attackWide");
        }
    }
}

public class GolemStateBorn : GolemState
{
    private GolemController golemController;
    public bool isBornEnd;
    private bool IsScream;

    public GolemStateBorn(GolemController golemController)
    {
        this.golemController = golemController;
    }

    public override void SearchEnemy(GameObject Target)
    {
        // Does nothing until isBornEnd is set, then switches to Normal.
        GolemBorn();
    }

    public void GolemBorn()
    {
        if(isBornEnd)
        {
            golemController.golemState = new GolemStateNormal(golemController);
        }
    }      
}

public class GolemStateDeath : GolemState
{
    private GolemController golemController;

    public GolemStateDeath(GolemController golemController)
    {
        this.golemController = golemController;
        golemController.animator.SetTrigger("Die");
    }
    /// <summary>
    /// Death never replaces itself, so later polls do nothing and the golem stays dead.
    /// </summary>
    public override void SearchEnemy(GameObject Target)
    {
        
    }    
}

public class GolemStateJump : GolemState
{
    private GolemController golemController;
    public bool isJump;
    float exitTime = 1f;

    public GolemStateJump(GolemController golemController)
    {
        this.golemController = golemController;
    }

    public override void SearchEnemy(GameObject Target)
    {
        // The first poll fires Jump and moves straight on to AttackFinal, whose constructor fires
        // attackFinal.
        golemController.animator.SetTrigger("Jump");
        golemController.golemState = new GolemStateAttackFinal(golemController);
    }

    public bool GolemJump()
    {
        // Fires Jump again on each call until isJump is set, then returns true.
        if (!isJump)
        {
            golemController.animator.SetTrigger("Jump");
            return false;
        }
        else
        {
            return true;
        }  
    }
}

public class GolemStateMove : GolemState
{
    private GolemController golemController;
    private float MoveSpeed;    

    public GolemStateMove(GolemController golemController)
    {
        this.golemController = golemController;
        // One unit per second of smoothed frame time.
        MoveSpeed = 1.0f;
        golemController.animator.SetBool("idle", false);
        golemController.animator.SetBool("walk", true);
    }

    public override void SearchEnemy(GameObject Target)
    {
        float distance = Vector3.Distance(Target.transform.position, golemController.transform.position);

        if (distance <= golemController.GolemAttackDistance)
        {            
            golemController.animator.SetBool("walk", false);
            golemController.golemState = new GolemStateAttack(golemController);
        }
        else
        {
            GolemMove(Target);
        }
    }

    public void GolemMove(GameObject Target)
    {
        golemController.animator.SetBool("idle", false);
        golemController.animator.SetBool("walk", true);

        golemController.transform.LookAt(Target.transform.GetChild(1));
        Vector3 MoveVector = Target.transform.position - golemController.transform.position;
        MoveVector.Normalize();
        // Each poll steps MoveSpeed * Time.smoothDeltaTime toward the target, height difference
        // included. Example: a smoothDeltaTime of 0.02 gives 0.02 units per poll.
        golemController.transform.position += MoveVector * Time.smoothDeltaTime * MoveSpeed;
    }    
}

public class GolemStateNormal : GolemState
{
    private GolemController golemController;
    
    public GolemStateNormal(GolemController golemController)
    {
        this.golemController = golemController;
    }

    public override void SearchEnemy(GameObject Target)
    {
        // Normal lasts a single poll: it always hands over to Attack or Move.
        float distance = Vector3.Distance(Target.transform.position, golemController.transform.position);

        if (distance <= golemController.GolemAttackDistance)
        {
            golemController.golemState = new GolemStateAttack(golemController);
        }
        else
        {
            golemController.golemState = new GolemStateMove(golemController);
        }
    }
}

public class GolemStateRotate : GolemState
{
    private GolemController golemController;
    float exitTime = 0.9f;

    public GolemStateRotate(GolemController golemController)
    {
        this.golemController = golemController;
        golemController.animator.SetTrigger("rotate");
    }

    public override void SearchEnemy(GameObject Target)
    {
        golemController.animator.SetBool("idle", false);

        if (!ActionRotate())
            return;

        float distance = Vector3.Distance(Target.transform.position, golemController.transform.position);

        // Uses a fixed 20 units here instead of GolemAttackDistance.
        if (distance <= 20)
        {
            golemController.golemState = new GolemStateAttack(golemController);
        }
        else
        {
            golemController.golemState = new GolemStateMove(golemController);
        }
    }

    public bool ActionRotate()
    {
        // Returns true only while layer 0 plays boss_golem_skill06 at 0.9 or more of its
        // normalized time.
        if (golemController.animator.GetCurrentAnimatorStateInfo(0).IsName("boss_golem_skill06"))
        {
            if(golemController.animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= exitTime)
            {
                return true;
            }
        }
        return false;
    }
}

public class GolemStateStun : GolemState
{
    private GolemController golemController;
    public bool isStun;
    float exitTime = 0.9f;

    public GolemStateStun(GolemController golemController)
    {
        this.golemController = golemController;
        golemController.animator.SetTrigger("Stun");
    }

    public override void SearchEnemy(GameObject Target)
    {
        // Stays stunned until isStun is set true from outside.
        if (!isStun)
            return;

        float distance = Vector3.Distance(Target.transform.position, golemController.transform.position);

        if (distance <= golemController.GolemAttackDistance)
        {
            golemController.golemState = new GolemStateAttack(golemController);
        }
        else
        {
            golemController.golemState = new GolemStateMove(golemController);
        }
    }    
}
