// HUD Class

using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// Drives the gameplay HUD. It spends one power pool (0 to 100, kept in currentPower) on the
/// shield, airstrike and mines, and spends coins on health and power refills. It reacts to static
/// events from the player, airstrike, enemies and store, and shows the end-of-level, pause and
/// store screens.
/// </summary>
public class HudScript : MonoBehaviour
{

    public tk2dCamera hudCamera;
    public PlayerScript player;
    public AirStrikeScript airstrike;
    public PowerMineScript mine;

    public GameObject distaceShot;
    public GameObject headShot;
    public GameObject CivilianWarning;
    public GameObject wingShot;

    public TextMesh txtCash;
    public TextMesh txtCoin;
    public TextMesh txtLvl;
    public TextMesh txtEnemyCount;
    public TextMesh txtEscapeCount;

    public GameObject HealthBar;
    public GameObject PowerBar;

    public tk2dSprite hBarSprite;

    public GameObject levelFailComplete;
    public TextMesh failReasonText;
    public TextMesh successText;

    public NewStoreScript store;

    public GameObject hudItems;
    public GameObject gameItems;

    public GameObject aim;

    public GameObject TutorialPanel;

    public GameObject pausePanel;
    public GameObject zoomScope;

    /// <summary>
    /// These flags stop a second shield or airstrike from starting while one is running. The shield
    /// flag is cleared only by onShieldDisabled, and the airstrike flag by OnAirStrikeComplete or
    /// resetPowers.
    /// </summary>
    bool isShieldOn;
    bool isAirstrikeOn;

    /// <summary>
    /// Power pool on a 0–100 scale. updatePowerBar divides it by 100 to get the bar's x scale, so
    /// 66 shows as 0.66.
    /// </summary>
    float currentPower;

    /// <summary>
    /// Power costs set by setPowerValues from the stored upgrade levels; each one is 33, 66 or 99.
    /// </summary>
    int pAirstrikePower;
    int pMinesPower;
    int pInvulPower;

    public AudioSource plusBtnSound;
    public AudioSource airstrikeLaunchSound;
    public AudioSource minePlotSound;
    public GameObject enemiesKilledBar;
    public EnemySpawnManager spawnManager;
    public Transform MissionDetailsDialog;

    public TextMesh SoundText;

    /// <summary>
    /// Raised only after a shield or refill has succeeded, and only while the gameplay tutorial has
    /// not been shown.
    /// </summary>
    public static event System.Action OnShieldPressed;
    public static event System.Action OnRefillBtnPressed;

    /// <summary>
    /// These are static events, so each handler added here is removed again in OnDisable. Without
    /// that, the publishers would keep calling into a disabled or destroyed HUD.
    /// </summary>
    void OnEnable()
    {
        PlayerScript.OnShieldDisaled += onShieldDisabled;
        PlayerScript.OnGameOver += gameOver;

        AirStrikeScript.OnAirstrikeComplete += OnAirStrikeComplete;

        EnemyScript.OnEnemyKilled += OnEnemyKilled;
        NewStoreScript.OnStorePlayPressed += onStoreClosed;
    }

    void OnDisable()
    {
        PlayerScript.OnShieldDisaled -= onShieldDisabled;
        PlayerScript.OnGameOver -= gameOver;

        AirStrikeScript.OnAirstrikeComplete -= OnAirStrikeComplete;

        EnemyScript.OnEnemyKilled -= OnEnemyKilled;
        NewStoreScript.OnStorePlayPressed -= onStoreClosed;
    }

    public void ShowMissionDetailDialog(bool flag)
    {
        MissionDetailsDialog.gameObject.SetActive(flag);
    }

    public void ShowProgressBar(bool flag)
    {
        // The bar's visible container sits two levels above the fill object, so that ancestor is
        // the one toggled.
        enemiesKilledBar.transform.parent.parent.gameObject.SetActive(flag);
    }

    void Start()
    {
        Constants.OnComplete = false;
        HealthManager.FillHealth();
        AdManager.showChartBoost();
        AdManager.LoadMopub();
        // Invoke calls setCurrentSceneValue by its name as a string, so renaming that method
        // silently stops the call.
        Invoke("setCurrentSceneValue", 4.0f);
        // Loads the stored power and the power costs before any button can be pressed, because the
        // button handlers compare against these fields.
        updatePowerCapacity();
        SetSoundText();
    }

    void setCurrentSceneValue()
    {
        Constants.Current_Scene = Constants.Android_Scene.GAMEPLAY;

    }

    /// <summary>
    /// Subscribed to the store's play event. updatePowerCapacity rereads power and upgrade levels
    /// from preferences, so anything written there while the store was open shows up in the costs
    /// and the bar.
    /// </summary>
    public void onStoreClosed()
    {
        Methods.resumeGame();
        Constants.Current_Scene = Constants.Android_Scene.GAMEPLAY;

        // Clears only the airstrike flag; the shield flag keeps its value.
        this.resetPowers();

        //Player updates HUD for items
        player.updatePlayerDetails();

        aim.SetActive(true);

        updatePowerCapacity();
    }

    public void updateHUD()
    {
        UpdateEnemyCountAndBar();
        updateHealthBar();
    }

    void updatePowerCapacity()
    {
        currentPower = PreferenceManager.getPlayePower();
        setPowerValues();
        updatePowerBar();
    }

    // enables or disables CivilianWarning image
    public void ShowCivilianWarning(bool flag)
    {
        CivilianWarning.SetActive(flag);
    }

    public void OnPausePressed()
    {
        Methods.pauseGame();
    }

    public void OnResumePressed()
    {
        Methods.resumeGame();
    }

    public void OnInvulPressed()
    {
        // Example: with currentPower at 50 and a cost of 33, the shield turns on and 17 is left;
        // with a cost of 66, nothing happens. The spend changes only the field, so a later
        // updatePowerCapacity replaces it with the stored value.
        if (currentPower >= pInvulPower && !isShieldOn)
        {
            currentPower -= pInvulPower;
            updatePowerBar();
            player.enableShield();
            isShieldOn = true;
            Methods.playSound(plusBtnSound);
            if(!PreferenceManager.getGameTutorialShowin ()) {
                if(OnShieldPressed != null) {
                    OnShieldPressed();
                }
            }
        }
    }

    public void OnAirStrikePressed()
    {
        if (currentPower >= pAirstrikePower && !isAirstrikeOn)
        {
            currentPower -= pAirstrikePower;
            updatePowerBar();

            airstrike.launchStrike();

            isAirstrikeOn = true;
            Methods.playSound(airstrikeLaunchSound);
        }
    }

    public void OnMinesPressed()
    {
        // There is no running flag here, unlike the shield and airstrike, so mines can be deployed
        // again and again while power covers the cost.
        if (currentPower >= pMinesPower)
        {
            currentPower -= pMinesPower;
            updatePowerBar();


            mine.deployMines();
            Methods.playSound(minePlotSound);
        }
    }

    public void On3()
    {

    }

    public void OnHealthBtnPressed()
    {
        // Costs one coin and needs health below MAX_HEALTH, so a tap at full health spends
        // nothing. Health is set straight to the maximum rather than raised by a step.
        if (Constants.getPlayerCoins() >= 1 && player.getHealth() < HealthManager.MAX_HEALTH)
        {
            Constants.decrementPlayerCoins(1);
            player.setHealth(HealthManager.MAX_HEALTH);
            UpdateCoin();

            Methods.playSound(plusBtnSound);
        }
    }

    public void OnPowerUpBtnPressed()
    {
        Debug.Log("Pressed");
        // Costs one coin and works only while power is below 100. It sets power to exactly 100,
        // whatever the value was before.
        if (Constants.getPlayerCoins() >= 1 && currentPower < 100.0f)
        {
            currentPower = 100.0f;
            Constants.decrementPlayerCoins(1);
            updatePowerBar();

            UpdateCoin();

            Methods.playSound(plusBtnSound);

            if(!PreferenceManager.getGameTutorialShowin ()) {
                if(OnRefillBtnPressed != null) {
                    OnRefillBtnPressed();
                }
            }
        }
    }

    /// <summary>
    /// Subscribed to EnemyScript.OnEnemyKilled. The counter is recomputed from the stored kill
    /// total instead of being incremented.
    /// </summary>
    void OnEnemyKilled()
    {
        UpdateEnemyCountAndBar();
        if(!Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial()){
            StartCoroutine(ContinueTutorial());
        }
    }

    IEnumerator ContinueTutorial()
    {
        yield return null;
    }

    void UpdateEnemyCountAndBar()
    {
        float ratio = 0f;

        // Looks up the enemy handler in the scene on every call, so one must be present whenever
        // this runs.
        int totalEnemies = FindObjectOfType<Sniper3DEnemyHandler>().totalEnemies;

        int totalEnemiesKilled = Constants.getLevelKP();

        txtEnemyCount.text = totalEnemiesKilled + "/" + (totalEnemies);

        // Guards the division: with zero enemies the ratio stays 0 and the bar is empty. Example:
        // 3 killed out of 12 gives 0.25, a bar a quarter wide.
        if (totalEnemies > 0)
        {
            ratio = (float)totalEnemiesKilled / totalEnemies;
        }

        enemiesKilledBar.transform.localScale = new Vector3(ratio, 1, 1);
    }

    void UpdateCoin()
    {
        Methods.UpdateText(txtCoin, Constants.getPlayerCoins().ToString());
    }

    void UpdateCash()
    {
        Methods.UpdateText(txtCash, Constants.getPlayerCash().ToString());
    }

    void OnAirStrikeComplete()
    {
        isAirstrikeOn = false;
    }

    void onShieldDisabled()
    {
        isShieldOn = false;
    }

    void updatePowerBar()
    {
        // Example: currentPower 33 gives an x scale of 0.33.
        PowerBar.transform.localScale = new Vector3(currentPower / 100, 1, 1);
    }

    /// <summary>
    /// Example: a ratio of 0.5 turns the bar yellow, 0.2 turns it red, and 0.6 or more gives it
    /// its own colour back.
    /// </summary>
    public void updateHealthBar()
    {
        // HealthPercentage is used as a 0–1 ratio for both the bar width and the colour bands.
        // Exactly 0.25 falls in the red band, and exactly 0.6 in the white one.
        float ratio = HealthManager.HealthPercentage;

        HealthBar.transform.localScale = new Vector3(ratio, 1, 1);

        if (ratio < 0.6f && ratio > 0.25f)
        {
            hBarSprite.color = Color.yellow;
        }
        else if (ratio <= 0.25)
        {
            hBarSprite.color = Color.red;
        }
        else
        {
            hBarSprite.color = Color.white;
        }

    }

    void setPowerValues()
    {
        // Levels up to 6 cost 33, levels 7–12 cost 66, and levels above 12 cost 99. For example,
        // level 7 gives 66 and level 13 gives 99. The shield and mines below use the same
        // thresholds.
        if (PreferenceManager.getAirStrikeLevel() > 12)
        {
            pAirstrikePower = 99;
        }
        else if (PreferenceManager.getAirStrikeLevel() > 6)
        {
            pAirstrikePower = 66;
        }
        else
        {
            pAirstrikePower = 33;
        }


        if (PreferenceManager.getInvisiabilityLevel() > 12)
        {
            pInvulPower = 99;
        }
        else if (PreferenceManager.getInvisiabilityLevel() > 6)
        {
            pInvulPower = 66;
        }
        else
        {
            pInvulPower = 33;
        }

        if (PreferenceManager.getMinesLevel() > 12)
        {
            pMinesPower = 99;
        }
        else if (PreferenceManager.getMinesLevel() > 6)
        {
            pMinesPower = 66;
        }
        else
        {
            pMinesPower = 33;
        }

    }

    public void resetPowers()
    {
        isAirstrikeOn = false;
    }

    /// <summary>
    /// Subscribed to PlayerScript.OnGameOver. It stops joystick input and camera rotation, marks
    /// the level as finished, runs the player's death, pauses, and shows the shared fail/complete
    /// panel with isGameOver set to true.
    /// </summary>
    void gameOver()
    {
        FindObjectOfType<PlayerControl>().OnJoystickFingerLiftEvent();
        FindObjectOfType<CameraFollowExample>().StopRotation = true;
        Constants.OnComplete = true;
        player.hitSprite.gameObject.SetActive(false);
        player.gameObject.GetComponent<PlayerControl>().onDeath();


        Methods.pauseGame();
        Constants.isGameOver = true;
        hudItems.SetActive(false);
        aim.SetActive(false);
        levelFailComplete.gameObject.SetActive(true);
    }

    public void SetFailReasonText(string failReason)
    {
        // The reason text goes through ResolveTextSize with 30 before it is displayed.
        failReasonText.text = Constants.ResolveTextSize(failReason, 30);
    }

    /// <summary>
    /// Follows the same steps as gameOver, but without the death call or the pause, and with
    /// isGameOver set to false on the same panel.
    /// </summary>
    public void lvlComplete()
    {
        FindObjectOfType<PlayerControl>().OnJoystickFingerLiftEvent();
        FindObjectOfType<CameraFollowExample>().StopRotation = true;
        Constants.OnComplete = true;
        player.hitSprite.gameObject.SetActive(false);

        Constants.isGameOver = false;
        hudItems.SetActive(false);
        aim.SetActive(false);
        levelFailComplete.gameObject.SetActive(true);
    }

    public void disableLvlComplete()
    {
        levelFailComplete.gameObject.SetActive(false);
        aim.SetActive(true);
    }

    /// <summary>
    /// StoreFromMenu is set to false because the store is being opened from gameplay. onStoreClosed
    /// runs when the store's play event fires.
    /// </summary>
    public void showStore()
    {
        Constants.StoreFromMenu = false;
        Constants.Current_Scene = Constants.Android_Scene.STORE;
        aim.SetActive(false);
        store.gameObject.SetActive(true);
    }

    public void ShowDistanceShot()
    {
        distaceShot.SetActive(true);
        // Each pop-up grows the banner to 1.2 over half a second, then its completion callback
        // hides it.
        LeanTween.scale(distaceShot, new Vector2(1.2f, 1.2f), 0.5f).setOnComplete(onDistanceTextShowComplete);
    }

    public void ShowHeadShot()
    {
        headShot.SetActive(true);
        LeanTween.scale(headShot, new Vector2(1.2f, 1.2f), 0.5f).setOnComplete(onHeadTextShowComplete);
    }

    public void ShowWingShot()
    {
        wingShot.SetActive(true);
        LeanTween.scale(wingShot, new Vector2(1.2f, 1.2f), 0.5f).setOnComplete(onWingTextShowComplete);
    }

    void onDistanceTextShowComplete()
    {
        LeanTween.scale(distaceShot, new Vector2(1.0f, 1.0f), 0.4f);
        distaceShot.SetActive(false);
    }

    void onHeadTextShowComplete()
    {
        LeanTween.scale(headShot, new Vector2(1.0f, 1.0f), 0.4f);
        headShot.SetActive(false);
    }

    void onWingTextShowComplete()
    {
        LeanTween.scale(wingShot, new Vector2(1.0f, 1.0f), 0.4f);
        wingShot.SetActive(false);
    }

    public void onBackPause()
    {
        aim.SetActive(false);
        Methods.pauseGame();
        hudItems.SetActive(false);
        pausePanel.SetActive(true);
        player.hitSprite.gameObject.SetActive(false);
        player.GameItems.SetActive(false);
        // Finds the GameState object by name every time. Music stopped here is started again by
        // onPauseNo or onPauseYes.
        GameObject.Find("GameState").GetComponent<Sniper3DGameplayMusic>().StopMusic();
    }

    public void OnSound()
    {
        bool currentMusicStatus = PreferenceManager.getSoundStatus();
        // Flips the stored sound setting and shows the new state. SetSoundText, by contrast, shows
        // the stored state without changing it.
        PreferenceManager.setSoundStatus(!currentMusicStatus);
        currentMusicStatus = !currentMusicStatus;
        if (currentMusicStatus)
        {
            //sound is on
            SoundText.text = "Sound/On";
        }
        else
        {
            //sound is off
            SoundText.text = "Sound/Off";
        }
    }

    private void SetSoundText()
    {
        bool currentMusicStatus = PreferenceManager.getSoundStatus();
        if (currentMusicStatus)
        {
            //sound is on
            SoundText.text = "Sound/On";
        }
        else
        {
            //sound is off
            SoundText.text = "Sound/Off";
        }

    }

    public void onPauseYes()
    {
        // The promo flags are set only the first time the player leaves gameplay while the promo
        // weapon is on offer.
        if (Constants.shouldShowPromoWeapon && !Constants.hasPlayedWithPromo)
        {
            Constants.hasPlayedWithPromo = true;
            Constants.isComingFromGameplay = true;
        }
        Methods.resumeGame();
        AdManager.ShowMopub();
        // The target is set before LoadLevel, so it is already in place when the Loading scene
        // starts.
        SwitchScreenScript.Target = Constants.SceneName.Menu;
        Application.LoadLevel(Constants.SceneName.Loading);
        GameObject.Find("GameState").GetComponent<Sniper3DGameplayMusic>().PlayMusic();
    }

    public void onPauseNo()
    {
        // If the zoom scope was open, the game stays paused after the pause panel closes.
        if (!zoomScope.activeSelf) {
            Methods.resumeGame();
        }
        disableEnableHudCamera();

        player.GameItems.SetActive(true);
        hudItems.SetActive(true);
        GameObject.Find("GameState").GetComponent<Sniper3DGameplayMusic>().PlayMusic();
        pausePanel.SetActive(false);
    }

    public void disableEnableHudCamera()
    {
        // Turning the camera component off and back on restarts it, and then the HUD layer is
        // added to its culling mask.
        hudCamera.enabled = false;
        hudCamera.enabled = true;

        // NameToLayer returns -1 for an unknown name, and a shift by -1 moves by 31, so -1 becomes
        // bit 31. The |= adds the HUD layer and keeps every bit already set.
        hudCamera.camera.cullingMask |= 1 << LayerMask.NameToLayer("HUDLayer");
    }
}
