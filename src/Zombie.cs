/*
 * Drives one enemy's chase and attack. Start holds the NavMeshAgent at zero speed until the begin
 * flag is set. Update then steers toward the player every frame, sets isReached once in range and
 * starts a single damage coroutine that repeats while the enemy stays reached. Animation goes
 * through ZombieAnimationHandler: OnMove picks idle, walk or run from Speed, and Update feeds
 * sampled motion into it. Each enable starts a delayed check that returns the object to the
 * EnemySpawner once it is far from the player and off screen.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Basic attack behaviour of the zombie, this script needs to be expanded once we critique the gameplay.
/// </summary>
public class Zombie : MonoBehaviour
{
    public NavMeshAgent navAgent;
    public ZombieAnimationHandler animHandler;
    public bool isReached;
    public AudioSource AttackSound;
    public float Damage;
    public float Speed;
    /// <summary>
    /// Speed above this plays Running; at or below it plays Walk, and a Speed of exactly zero plays
    /// Idle.
    /// </summary>
    public float WalkToRunTransitionOn;
    private int frameCount;

    public enum AttackType { Melee , Distant};

    public AttackType _Attack =AttackType.Melee;
    /// <summary>
    /// Used three ways: as the agent's stopping distance for Distant attackers, as the reach radius
    /// for Distant attackers, and in the release and damage range checks.
    /// </summary>
    public float AttackDistance;
    private Vector3 lastPosition;
    private float frameDist;
    private Transform _Player;
    private Vector3 lastPos;
    private PlayerScript playerScript;
    public GameObject MuzzleFlash;
    private AlienSniperSoundManager _SoundManager;
    private bool InDamageRoutine;
    private EnemySpawner _Spawner;
    public float walkTreshold = 1f;
    /// <summary>
    /// World distance beyond which an off-screen zombie is handed back to the spawner.
    /// </summary>
    private float ThresholdForRecycle = 30f;

    IEnumerator Start()
    {
        playerScript = FindObjectOfType<PlayerScript>();
        navAgent.speed = 0;//before game begin, dont allow zombies to move.
        _SoundManager = FindObjectOfType<AlienSniperSoundManager>();
        _Player = GameObject.FindGameObjectWithTag(Constants.T_PLAYER).transform;
        _Spawner = FindObjectOfType<EnemySpawner>();
        // Polls every 0.1 seconds, so movement can start up to 0.1 seconds after the flag is set.
        while (!Constants.BeginPressed)
        {
            yield return new WaitForSeconds(0.1f);
        }
        navAgent.speed = Speed;//now allow movement of zombie.
        // In the tutorial no destination is set, and Update returns early, so the zombie does not
        // chase the player.
        if(!Constants.IsTutorial)
            navAgent.destination = GameObject.FindGameObjectWithTag(Constants.T_PLAYER).transform.position;
        OnMove();
        
        lastPos = transform.position;
    }

    void OnEnable()
    {
        // Runs on every enable, so a recycled zombie gets a new recycle check once it is reused,
        // and a damage loop stopped by its deactivation no longer blocks a new one.
        InDamageRoutine = false;
        StartCoroutine("StartMeasuring");      
    }

    IEnumerator StartMeasuring()
    {
        OnMove();
        yield return new WaitForSeconds(5);//Making sure that there is enough time for the enemy to reach near the player
        // Started only after the delay, so a freshly enabled zombie is not recycled while it is
        // still approaching from far away.
        StartCoroutine("MeasureRecycle");
    }

    void Update(){


        if (Constants.IsTutorial)
        {
            return;
        }

        // Speed itself is zeroed, not just the agent's speed, so OnMove picks Idle and this
        // instance does not move again unless Speed is reassigned elsewhere.
        if (Constants.OnComplete)
        {
            Speed = 0;
            OnMove();
            navAgent.speed = Speed;
            return;
        }
        navAgent.destination = _Player.position;

        if(_Attack==AttackType.Distant){
            navAgent.stoppingDistance = AttackDistance;
        }

        float dist = Vector3.Distance(navAgent.destination, transform.position);

        if ((Constants.BeginPressed && !isReached))
        {
            // Melee reach uses Speed as the radius. For example, with Speed 3 a melee zombie is
            // reached at distance 3 or less, while a Distant one with AttackDistance 10 is reached
            // at 10.
            if (dist <= Speed||(_Attack==AttackType.Distant&&dist<=AttackDistance))
            {
                isReached = true;
                transform.LookAt(_Player.position);
                OnDestinationReached();
            }
        }
        // Reached is cleared only beyond Speed + AttackDistance, for example 3 + 10 = 13. This gap
        // keeps the state from flickering when the player hovers near the reach radius.
        if (Constants.BeginPressed && isReached&&dist>(Speed+AttackDistance))
        {
            OnMove();
            isReached = false;
        }

        // lastPos is updated every frame, so the sample is one frame's movement taken every tenth
        // frame. For example, 0.05 units becomes a Translate value of 1.5 in the handler.
        if (frameCount % 10 == 0)
        {
            frameDist = Vector3.Distance(transform.position, lastPos);
            animHandler.setMotion(frameDist);
        }
        lastPos = transform.position;
        frameCount++;
    }

    private void OnDestinationReached()
    {
        // Allows only one damage loop per zombie; the flag clears when the loop exits or the
        // zombie is enabled again.
        if (!InDamageRoutine)
        {
            StartCoroutine("InflictDamage");
        }
    }

    IEnumerator InflictDamage()
    {
        InDamageRoutine = true;
        // Exits when Update clears isReached or the level completes; the flag reset after the loop
        // lets a later reach start a new loop.
        while(isReached&&(!Constants.OnComplete))
        {
            animHandler.playAnimation(ZombieAnimationHandler.AnimState.Attack, WrapMode.Once);
            if (_Attack == AttackType.Distant)
            {
                transform.LookAt(_Player.position);
                _SoundManager.PlaySound(AlienSniperSoundManager.ManagedSounds.GUN_FIRE);
                StartCoroutine("GunFlash");
            }
            else
            {
                // The melee sound is delayed 0.1 seconds after the attack trigger.
                Invoke("PlayAttackSound", 0.1f);
            }
            // Damage lands halfway through the current layer-0 clip; a 2 second clip waits 1
            // second.
            yield return new WaitForSeconds((animHandler.AnimatorComponent.GetCurrentAnimationClipState(0).Length / 2f));
            // The player must still be within AttackDistance plus the stopping distance. For
            // Distant attackers the stopping distance equals AttackDistance, so the range is
            // doubled.
            if ((Vector3.Distance(transform.position, playerScript.transform.position))  < (AttackDistance + navAgent.stoppingDistance))
            {
                playerScript.setDamage(Damage);
                if (playerScript.getHealth() <= 0)
                {
                    playerScript.GetComponent<PlayerControl>().playerAnimator.SetTrigger("Death");
                }
            }

            // A random 2 to 3 second pause separates attacks.
            yield return new WaitForSeconds(UnityEngine.Random.Range(2f, 3f));
        }
        InDamageRoutine = false;
    }

    private void PlayAttackSound()
    {
        Methods.playSound(AttackSound);
    }

    IEnumerator GunFlash()
    {
        MuzzleFlash.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        MuzzleFlash.gameObject.SetActive(false);
    }

    public void OnHit()
    {
        StartCoroutine(HitAnimationWithRecover());
    }

    IEnumerator HitAnimationWithRecover()
    {
        // The state before the hit is restored afterwards, but only if EnemyScript still reports
        // the enemy alive, so a death animation is not overridden.
        ZombieAnimationHandler.AnimState prevAnim = animHandler.currAnim;
        animHandler.playAnimation(ZombieAnimationHandler.AnimState.Hit, WrapMode.Once);
        yield return new WaitForSeconds(0.5f);
        if (GetComponent<EnemyScript>().IsAlive)
        {
            animHandler.playAnimation(prevAnim, WrapMode.Loop);
        }
    }

    private void OnMove()
    {
        if (Speed == 0)
            animHandler.playAnimation(ZombieAnimationHandler.AnimState.Idle, WrapMode.Loop);
        else if (Speed > WalkToRunTransitionOn)
            animHandler.playAnimation(ZombieAnimationHandler.AnimState.Running, WrapMode.Loop);
        else
            animHandler.playAnimation(ZombieAnimationHandler.AnimState.Walk, WrapMode.Loop);
    }

    IEnumerator MeasureRecycle()
    {
        // Visibility comes from the first Renderer found in children; isVisible is true while any
        // camera renders it.
        Renderer _Renderer=GetComponentInChildren<Renderer>();
        bool LoopRoutine=true;
        while (LoopRoutine)
        {
            // Both conditions are required: the zombie must be beyond the threshold and not
            // visible. The check repeats once per second until the object is recycled, then the
            // loop ends.
            if(Vector3.Distance(_Player.position,transform.position)>ThresholdForRecycle&&!_Renderer.isVisible)
            {
                _Spawner.RecycleGameObject(gameObject);
                LoopRoutine = false;
            }
            yield return new WaitForSeconds(1);
        }
    }
}
