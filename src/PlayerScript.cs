/*
 * Drives the player in a shooting scene: rocket triggers deduct shared HealthManager health,
 * refresh the HUD and flash a hit sprite, and zero health marks the player dead and raises
 * OnGameOver. Movement and directStart reveal guns, HUD and game items, and show the tutorial
 * panel until its preference is set. A timed shield tweens in, spins, blocks damage, then shrinks
 * and raises OnShieldDisaled. Coroutines and Invoke are started by method name, so those methods
 * must keep their names.
 */
using UnityEngine;
using System.Collections;

public class PlayerScript : MonoBehaviour
{
    private const float DEATH_TWEEN_TIME = 1f;
    private const float SHIELD_OFFSET_TIME = 5f;
    private float shieldTime = SHIELD_OFFSET_TIME;
    private const float SHIELD_TWEEN_TIME = 2f;
    private const float MAX_HEALTH = 100f;

    public static event System.Action OnShieldDisaled;
    public static event System.Action OnGameOver;
    public Timer timer;
    public HudScript hudScript;
    public bool immortal;
    public GameObject guns;
    public MouseLook controlScript;
    public GameObject shield;
    public GameObject HUDItems;
    public GameObject GameItems;
    public float dirNum;
    public bool isHit;
    public AudioSource completeSound;
    RocketScript hitBullet;
    float offsetForShake = -1f;
    bool isDead;
    public Transform movTransform;
    Vector3 startLocalPos;
    NavMeshAgent self;
    bool isShieldEnabled;
    public tk2dSpriteAnimator BloodSplat;
    public CheckPointGuns[] GunsCheckPoint;
    public tk2dSprite hitSprite;
    bool isHitSpriteAnimating;
    float hitTweenTime = 0.1f;
    public Radar radar;
    AlienSniperSoundManager _SoundManager;
    /// <summary>
    /// Health is drawn only after the first frame ends, so other objects can initialise first; the
    /// NavMeshAgent lookup also waits for that.
    /// </summary>
    IEnumerator Start()
    {
        _SoundManager = GameObject.FindGameObjectWithTag(AlienSniperSoundManager.TAG).GetComponent<AlienSniperSoundManager>();
        yield return new WaitForEndOfFrame();
        updateStartingHealth();
        self = this.GetComponent<NavMeshAgent>();
    }
    void OnEnable()
    {
    }//OnEnable Over


    void OnDisable()
    {
    }//OnDisble OVer


    void updateStartingHealth()
    {
        hudScript.updateHealthBar();
    }
    /// <summary>
    /// Will be Triggred when the movement to new position is completed
    /// </summary>
    public void onMovementComplete()
    {
        moveToNewPosition();
    }
    void Update()
    {
    }


    public void CalculateEnemyDirection(Transform target)
    {
        BloodSplat.Play();
        Constants.isGotHit = true;
    }

    /// <summary>
    /// Gives the side of targetDir relative to fwd as 1, -1 or 0 from the sign of their cross
    /// product along up; with fwd (0,0,1), target (1,0,0) and up (0,1,0) the cross is (0,1,0), so
    /// it returns 1.
    /// </summary>
    float AngleDir(Vector3 fwd, Vector3 targetDir, Vector3 up)
    {
        Vector3 perp = Vector3.Cross(fwd, targetDir);
        float dir = Vector3.Dot(perp, up);

        if (dir > 0f)
            return 1f;
        else if (dir < 0f)
            return -1f;
        else
            return 0f;
    }

    /// <summary>
    /// Setting isDead makes every later setDamage call return at once; OnGameOver is raised only
    /// when it has subscribers.
    /// </summary>
    void gameoverFunctionality()
    {
        hitSprite.gameObject.SetActive(false);
        isDead = true;
        LMC.gameplayOver = true;
        guns.SetActive(false);

        if (OnGameOver != null)
            OnGameOver();
    }//gameoverFunctionality over

    void loadLoadingScene()
    {
        Application.LoadLevel(Constants.SceneName.Loading);
    }

    /// <summary>
    /// A RocketScript is handled first, so ShipRocketScript is checked only when none is present;
    /// the projectile is recycled after its damage is applied.
    /// </summary>
    void OnTriggerEnter(Collider collider)
    {
        hitBullet = collider.GetComponent<RocketScript>();

        if (hitBullet != null)
        {
            setDamage(hitBullet.getDamage());
            hitBullet.Recycle();
        }
        else
        {
            ShipRocketScript shipBullet = collider.GetComponent<ShipRocketScript>();
            if (shipBullet != null)
            {
                setDamage(shipBullet.getDamage());
                shipBullet.Recycle();
            }
        }
    }

    /// <summary>
    /// Hits are dropped while dead or shielded. Random.Range(0, 10) gives 0 to 9, so values 6 to 9
    /// play a grunt on four hits in ten. With immortal set, health can stay at or below zero
    /// without game over, and each further hit plays the death sound again.
    /// </summary>
    public void setDamage(float pDamage)
    {
        if (isDead)
            return;

        if (!isShieldEnabled)
        {
            HealthManager.DeductHealth(pDamage);
            int ran = Random.Range(0, 10);
            if (ran > 5)
            {
                _SoundManager.PlaySound(AlienSniperSoundManager.ManagedSounds.PLAYER_GRUNT);
            }
            hudScript.updateHealthBar();

            animateHitEffect();

            if (HealthManager.HealthValue <= 0f)
            {
                _SoundManager.PlaySound(AlienSniperSoundManager.ManagedSounds.ZOMBIE_DEATH);
                if (!immortal)
                    gameoverFunctionality();
            }

        }
    }

    public bool isPlayerDead()
    {
        return isDead;
    }

    public void moveplayer(Transform moveTransForm, EnemySpawnManager spawn)
    {
        transform.position = moveTransForm.position;
        onMovementComplete();
    }


    /// <summary>
    /// Same reveal as moveToNewPosition, but the position comes from a vector and the radar is
    /// switched on.
    /// </summary>
    public void directStart(Vector3 pos)
    {
        //Start the position with the destination
        transform.position = pos;
        controlScript.showGuns();
        Methods.stopSound(completeSound);
        if (!(PreferenceManager.getGameTutorialShowin()))
        {
            Debug.Log("Show tutorial");
            hudScript.TutorialPanel.SetActive(true);
        }
        HUDItems.SetActive(true);
        GameItems.SetActive(true);

        radar.enabled = true;
    }//OnDirectStart over

    void moveToNewPosition()
    {
        controlScript.showGuns();
        Methods.stopSound(completeSound);
        if (!(PreferenceManager.getGameTutorialShowin()))
        {
            Debug.Log("Show tutorial");
            hudScript.TutorialPanel.SetActive(true);
        }
        HUDItems.SetActive(true);
        GameItems.SetActive(true);
    }//moveToNewPosition

    /// <summary>
    /// Returns the last tail_length characters, e.g. ("abcdef", 2) gives "ef"; a tail as long as
    /// the string or longer returns it whole.
    /// </summary>
    public string GetLast(string source, int tail_length)
    {
        if (tail_length >= source.Length)
            return source;
        return source.Substring(source.Length - tail_length);
    }

    /// <summary>
    /// Returns the first head_length characters, e.g. ("abcdef", 2) gives "ab", or the whole string
    /// when head_length reaches its length.
    /// </summary>
    public string GetIst(string source, int head_length)
    {
        if (head_length >= source.Length)
            return source;
        return source.Substring(0, head_length);
    }

    public void updatePlayerDetails()
    {
        updateStartingHealth();
        controlScript.updateGunAndRate();
        showGuns();
    }

    /// <summary>
    /// The HUD and guns hide at once, but fire control is turned off one second later through
    /// Invoke on the name dFire.
    /// </summary>
    public void hideGuns()
    {
        HUDItems.SetActive(false);
        this.Invoke("dFire", 1f);
        guns.SetActive(false);
    }//hideGuns Over


    void dFire()
    {
        controlScript.disableFireControl();
    }//dFire

    /// <summary>
    /// onShowGunComplete runs straight away, refreshing the HUD, enabling fire and starting the
    /// timer.
    /// </summary>
    public void showGuns()
    {
        guns.SetActive(true);
        onShowGunComplete();
    }//showGuns Over

    public void onShowGunComplete()
    {
        hudScript.updateHUD();
        hudScript.disableEnableHudCamera();
        HUDItems.SetActive(true);
        GameItems.SetActive(true);
        controlScript.enableFireControl();
        Debug.Log("Gun show complete");
        timer.startTime();
    }//OnShowGunsComplete

    #region  Shield

    /// <summary>
    /// The guard keeps a second activation from starting duplicate coroutines; with an invisibility
    /// level of 3 the shield lasts 3 + 5 = 8 seconds before shrinking.
    /// </summary>
    public void enableShield()
    {
        if(isShieldEnabled==false){
            isShieldEnabled = true;
            LeanTween.scale(shield, Vector3.one, SHIELD_TWEEN_TIME);
            StartCoroutine("disableShield");
            StartCoroutine("spinShield");
        }
    }//enableShield

    IEnumerator spinShield()
    {
        while (true)
        {
            yield return new WaitForEndOfFrame();
            shield.transform.Rotate(0, 10 * Time.deltaTime, 0);
            yield return Methods._sync(this);
        }
    }//spinShield

    IEnumerator disableShield()
    {
        yield return new WaitForSeconds(PreferenceManager.getInvisiabilityLevel() + SHIELD_OFFSET_TIME);
        // The flag clears before the two-second shrink tween, so damage applies again while the
        // shield is still visibly shrinking.
        isShieldEnabled = false;
        LeanTween.scale(shield, Vector3.zero, SHIELD_TWEEN_TIME);
        StopCoroutine("spinShield");
        if (OnShieldDisaled != null)
            OnShieldDisaled();
    }//disableShield
    #endregion

    public void setHealth(float pValue)
    {
        HealthManager.HealthValue = pValue;
        hudScript.updateHealthBar();
    }

    public float getHealth()
    {
        return HealthManager.HealthValue;
    }


    /// <summary>
    /// A hit during the 0.1 second flash stops the running hitEffectRoutine and restarts it, so the
    /// sprite stays visible for 0.1 seconds after the latest hit.
    /// </summary>
    void animateHitEffect()
    {
        if (!isHitSpriteAnimating)
        {
            onHitStart();
        }
        else
        {
            StopCoroutine("hitEffectRoutine");
            hitSprite.gameObject.SetActive(false);
            onHitStart();
        }
    }

    void onHitStart()
    {
        isHitSpriteAnimating = true;
        hitSprite.gameObject.SetActive(true);
        StartCoroutine("hitEffectRoutine");
    }
    IEnumerator hitEffectRoutine()
    {
        yield return new WaitForSeconds(hitTweenTime);
        hitSprite.gameObject.SetActive(false);
        isHitSpriteAnimating = false;
    }

    public void seeAtEnemy()
    {
    }

    void onSeeAtEnemyEnd()
    {
        controlScript.resetRotations();
        controlScript.isMovementDisabled = false;
    }
}
