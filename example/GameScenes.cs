/*
 * Each builder creates root objects with the Make helpers, attaches the scripts and then fills
 * their public fields by hand, so every reference a script needs already points at a built object.
 * Register only records the three builders; nothing is built until a level is loaded, and the
 * order of registration fixes each scene's index. BuildGameplay must make the HUD object before
 * the player, and the player before the HUD contents, because PlayerScript keeps the HUD and
 * BuildHud hands the HUD the player and shares two panels with it. Objects given false in Make
 * start inactive, so their scripts get no Start or Update until something activates them.
 */
using UnityEngine;

/// <summary>
/// Builds the scenes as their scene files would, the gameplay scene, LoadingScene and Menu, and
/// registers them with the engine stand-in so that Application.LoadLevel reaches them.
/// </summary>
public static class GameScenes
{
    /// <summary>
    /// Kept equal to the two BuildZombie calls in BuildGameplay; it becomes the enemy handler's
    /// totalEnemies.
    /// </summary>
    private const int TotalEnemies = 2;

    /// <summary>
    /// Registers Gameplay, Loading and Menu in that order, so the indexes passed to
    /// OnLevelWasLoaded are 0, 1 and 2; call it before the first Application.LoadLevel.
    /// </summary>
    public static void Register()
    {
        EngineHost.RegisterScene(Constants.SceneName.Gameplay, BuildGameplay);
        // The loading scene is one root object holding SwitchScreenScript, with nothing wired into
        // it.
        EngineHost.RegisterScene(Constants.SceneName.Loading, () => Make<SwitchScreenScript>("SwitchScreen", null));
        EngineHost.RegisterScene(Constants.SceneName.Menu, BuildMenu);
    }

    /// <summary>
    /// Sets the parent first and the active flag last. A fresh GameObject is already active, so
    /// true changes nothing; false during a scene build only flips the flag and sends no OnDisable.
    /// Example: Make("Guns", player, false) gives a child that is inactive both by its own flag and
    /// in the hierarchy.
    /// </summary>
    static GameObject Make(string name, Transform parent, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// The component is added after the active flag is set; on an inactive object it is not live,
    /// and during a scene build AddComponent sends no OnEnable, so OnEnable waits for the end of
    /// the build.
    /// </summary>
    static T Make<T>(string name, Transform parent, bool active = true) where T : Component
    {
        return Make(name, parent, active).AddComponent<T>();
    }

    static void BuildGameplay()
    {
        HudScript hud = Make<HudScript>("Hud", null);
        // Tagged so that tag lookups find it once the scene is active; FindGameObjectWithTag skips
        // objects that are not active in the hierarchy.
        hud.gameObject.tag = Constants.T_HUD;
        PlayerScript player = BuildPlayer(hud);
        BuildHud(hud, player);

        // Set right after the component is added and before the build ends, so it is in place for
        // OnEnable at the end of the build and for Start on the next Step.
        Make<Sniper3DEnemyHandler>("EnemyHandler", null).totalEnemies = TotalEnemies;
        // The melee zombie starts 20 units along z with speed 2, attack distance 2, damage 8 and
        // health 60; the distant one starts 30 along x with speed 4, attack distance 12, damage 10
        // and health 100.
        BuildZombie("MeleeZombie", new Vector3(0, 0, 20), Zombie.AttackType.Melee, 2f, 2f, 8f, 60f);
        BuildZombie("DistantZombie", new Vector3(30, 0, 0), Zombie.AttackType.Distant, 4f, 12f, 10f, 100f);
        Make<EnemySpawner>("EnemySpawner", null);
        Make<CameraFollowExample>("MainCamera", null);

        AlienSniperSoundManager sounds = Make<AlienSniperSoundManager>("SoundManager", null);
        sounds.gameObject.tag = AlienSniperSoundManager.TAG;
        // Four separate AudioSource components on one object; GetComponent<AudioSource> would only
        // ever return GunFire, the first added, so each sound is reached through its own field.
        sounds.GunFire = sounds.gameObject.AddComponent<AudioSource>();
        sounds.MonsterAttack = sounds.gameObject.AddComponent<AudioSource>();
        sounds.PlayerGrunt = sounds.gameObject.AddComponent<AudioSource>();
        sounds.ZombieDeath = sounds.gameObject.AddComponent<AudioSource>();

        Sniper3DGameplayMusic music = Make<Sniper3DGameplayMusic>("GameState", null);
        music.music = music.gameObject.AddComponent<AudioSource>();
        Make<FuelPushServiceHandler>("FuelPushService", null).gameObject.tag = "FuelServiceManager";

        Make<EnvironmentManager>("Environment", null);
        // The locator carries the constant as both name and tag, so GameObject.Find and
        // FindGameObjectWithTag with Constants.T_ENV_LOCATOR both reach it.
        GameObject locator = Make(Constants.T_ENV_LOCATOR, null);
        locator.tag = Constants.T_ENV_LOCATOR;
        locator.transform.position = new Vector3(10, 0, 10);
    }

    /// <summary>
    /// Builds the player as a root object with its controls and effects attached, and returns it so
    /// BuildHud can link back; hud must already exist, since it is stored in hudScript.
    /// </summary>
    static PlayerScript BuildPlayer(HudScript hud)
    {
        PlayerScript player = Make<PlayerScript>("Player", null);
        GameObject go = player.gameObject;
        go.tag = Constants.T_PLAYER;
        go.AddComponent<PlayerControl>().playerAnimator = go.AddComponent<Animator>();
        player.controlScript = go.AddComponent<MouseLook>();
        go.AddComponent<NavMeshAgent>();
        player.timer = go.AddComponent<Timer>();
        player.radar = go.AddComponent<Radar>();
        // Disabled from the start, so the radar gets no Start or Update until something enables
        // it.
        player.radar.enabled = false;
        player.completeSound = go.AddComponent<AudioSource>();
        player.hudScript = hud;
        // Guns and HitSprite are inactive children; Shield and BloodSplat are active, but the
        // shield is scaled to zero, so it has no visible size until rescaled.
        player.guns = Make("Guns", go.transform, false);
        player.shield = Make("Shield", go.transform);
        player.shield.transform.localScale = Vector3.zero;
        player.hitSprite = Make<tk2dSprite>("HitSprite", go.transform, false);
        player.BloodSplat = Make<tk2dSpriteAnimator>("BloodSplat", go.transform);
        return player;
    }

    /// <summary>
    /// hud must be the object made in BuildGameplay and player the one from BuildPlayer; everything
    /// built here hangs under the HUD's transform except the spawn points.
    /// </summary>
    static void BuildHud(HudScript hud, PlayerScript player)
    {
        Transform root = hud.transform;
        hud.player = player;
        hud.hudCamera = Make<tk2dCamera>("HudCamera", root);
        hud.hudCamera.gameObject.AddComponent<Camera>();
        hud.airstrike = hud.gameObject.AddComponent<AirStrikeScript>();
        hud.mine = hud.gameObject.AddComponent<PowerMineScript>();
        hud.plusBtnSound = hud.gameObject.AddComponent<AudioSource>();
        hud.airstrikeLaunchSound = hud.gameObject.AddComponent<AudioSource>();
        hud.minePlotSound = hud.gameObject.AddComponent<AudioSource>();

        // Chained assignment: the HUD and the player hold the very same two objects, so showing or
        // hiding one side's panel changes the other's.
        hud.hudItems = player.HUDItems = Make("HudItems", root, false);
        hud.gameItems = player.GameItems = Make("GameItems", root, false);
        hud.aim = Make("Aim", root);
        hud.TutorialPanel = Make("TutorialPanel", root, false);
        hud.pausePanel = Make("PausePanel", root, false);
        hud.zoomScope = Make("ZoomScope", root, false);
        hud.levelFailComplete = Make("LevelFailComplete", root, false);
        // Both texts are children of the inactive LevelFailComplete panel, so they only become
        // active in the hierarchy once that panel is shown.
        hud.failReasonText = Make<TextMesh>("FailReason", hud.levelFailComplete.transform);
        hud.successText = Make<TextMesh>("Success", hud.levelFailComplete.transform);
        hud.distaceShot = Make("DistanceShot", root, false);
        hud.headShot = Make("HeadShot", root, false);
        hud.wingShot = Make("WingShot", root, false);
        hud.CivilianWarning = Make("CivilianWarning", root, false);
        hud.MissionDetailsDialog = Make("MissionDetails", root, false).transform;

        // Everything below is parented to HudItems, which starts inactive, so these bars and texts
        // stay inactive in the hierarchy until HudItems is activated.
        Transform items = hud.hudItems.transform;
        hud.HealthBar = Make("HealthBar", items);
        hud.hBarSprite = hud.HealthBar.AddComponent<tk2dSprite>();
        hud.PowerBar = Make("PowerBar", items);
        hud.txtCash = Make<TextMesh>("Cash", items);
        hud.txtCoin = Make<TextMesh>("Coins", items);
        hud.txtLvl = Make<TextMesh>("Level", items);
        hud.txtEnemyCount = Make<TextMesh>("EnemyCount", items);
        hud.txtEscapeCount = Make<TextMesh>("EscapeCount", items);
        hud.SoundText = Make<TextMesh>("SoundText", items);
        Transform progress = Make("ProgressBar", items).transform;
        hud.enemiesKilledBar = Make("KillBar", Make("KillBarFrame", progress).transform);
        // Made as a root object, not under the HUD, so hiding HUD panels never deactivates the
        // spawn points.
        hud.spawnManager = Make<EnemySpawnManager>("SpawnPoints", null);

        // Tagged while inactive; a tag lookup only finds the store after it becomes active in the
        // hierarchy.
        hud.store = Make<NewStoreScript>("Store", root, false);
        hud.store.gameObject.tag = Constants.T_STORE;
    }

    /// <summary>
    /// speed, attackDistance and damage go to the Zombie script and health to its EnemyScript;
    /// WalkToRunTransitionOn is 3 for every zombie.
    /// </summary>
    static void BuildZombie(string name, Vector3 position, Zombie.AttackType attack, float speed, float attackDistance, float damage, float health)
    {
        Zombie zombie = Make<Zombie>(name, null);
        GameObject go = zombie.gameObject;
        go.tag = Constants.T_ENEMY;
        go.transform.position = position;
        zombie.animHandler = go.AddComponent<ZombieAnimationHandler>();
        go.AddComponent<Animator>();
        zombie.navAgent = go.AddComponent<NavMeshAgent>();
        go.AddComponent<EnemyScript>().health = health;
        zombie.AttackSound = go.AddComponent<AudioSource>();
        zombie._Attack = attack;
        zombie.Speed = speed;
        zombie.WalkToRunTransitionOn = 3f;
        zombie.AttackDistance = attackDistance;
        zombie.Damage = damage;
        Make<Renderer>("Body", go.transform).isVisible = true;
        zombie.MuzzleFlash = Make("MuzzleFlash", go.transform, false);
    }

    /// <summary>
    /// The IAP screen and the two product panels start off screen at (0, -20, 0) and the two
    /// buttons on screen at the origin; each product's price text is a child of the panel it
    /// belongs to.
    /// </summary>
    static void BuildMenu()
    {
        MainMenu menu = Make<MainMenu>("Menu", null);
        IAPScreenManager screen = Make<IAPScreenManager>("StoreScreen", null);
        screen.MenuScript = menu;
        screen.IAPScreen = Panel("IAPScreen", 1);
        screen.CoinsPanel = Panel("CoinsPanel", 1);
        screen.CashPanel = Panel("CashPanel", 1);
        screen.CoinsButton = Panel("CoinsButton", 0);
        screen.CashButton = Panel("CashButton", 0);
        screen.inAppPrices = new[] { Price("cg.gold1", screen.CoinsPanel), Price("cg.cash1", screen.CashPanel) };
    }

    // Position 0 is on screen, 1 off it.
    static AnimateTweenUsingPositionArray Panel(string name, int at)
    {
        // at indexes positions, so only 0 or 1 is valid and anything else throws
        // IndexOutOfRangeException; Panel("CoinsPanel", 1) starts at (0, -20, 0).
        AnimateTweenUsingPositionArray panel = Make<AnimateTweenUsingPositionArray>(name, null);
        panel.positions = new[] { Vector3.zero, new Vector3(0, -20, 0) };
        panel.transform.position = panel.positions[at];
        return panel;
    }

    static IAPScreenManager.InappProduct Price(string productId, AnimateTweenUsingPositionArray panel)
    {
        // The TextMesh is named after the product id and holds the same fixed price for every
        // product until something overwrites it.
        TextMesh text = Make<TextMesh>(productId, panel.transform);
        text.text = "$0.99";
        return new IAPScreenManager.InappProduct { productId = productId, priceText = text };
    }
}
