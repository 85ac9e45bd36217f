/*
 * Holds the game's global state as static fields: scene and tutorial flags, per-level kill
 * counters, cached server data for the player's gang and weapons, and tag, scene, sound and
 * animation name strings. Helper methods read and change that state. reset clears per-level
 * tallies, getLevelKP and getLevelCash weight the kill counters, and the weapon lookups scan the
 * cached weapon list. The cash and coin helpers read through ServerPreference but write into the
 * cached gang object. It also finds the store, HUD and sound container in the scene, animates a
 * counting number, wraps text by word and sends events to GameAnalytics.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;

public class Constants
{
	public static bool SNIPER_3D_GAMEPLAY_TUTORIAL = false;

	public static bool StoreFromMenu;
	public static bool LevelSwitchFromMenu;
	public static float AIRSTRIKE_DAMAGE;
	public static float MINE_DAMAGE;

	public const string HUNTER_GIRL_TUTORIAL_MARKER_TAG = "TutorialMarker";

	public const string PACKAGE_NAME = "com.gs.miami.crime.simulator.gangster";

	public static string INAPP_CURRENCY = "USD";

	public static bool IsTutorial = false;

	public static bool OnComplete = false;
	public static bool IS_DESTINATION_LEVEL = false;

	public static System.Collections.Generic.Dictionary<string, string> InApp_PriceList = new System.Collections.Generic.Dictionary<string, string>();

	public static bool GotoGunshop = false;

	public static bool DoubleFoldBegin = false;
	public static bool IsKillShotDone = false;
	public static bool DontPause = false;

	public static bool IsKilledByPlayer = false;

	/// <summary>
	/// Starts at SPLASH; the enum below lists the screens it can name.
	/// </summary>
	public static Android_Scene Current_Scene = Android_Scene.SPLASH;

	public static bool IsSpecialHunt = false;

	public static int LV_AIRSTRIKE_1 = 1;
	public static int LV_AIRSTRIKE_2 = 6;
	public static int LV_AIRSTRIKE_3 = 12;


	public static int CurrentGun = 3;


	public static int totalSpawn = 0;

	public static string GunAttack1 = "AirGunAttack1";
	public static string GunAttack2 = "AirGunAttack2";
	public static string GunAttack3 = "AirGunAttack3";
	public static string GunAttack4 = "AirGunAttack4";
	public static string currentSelectedGunAttack = "AirGunAttack1";
	
	
	
	public static string GunRate1 = "AirGunRate1";
	public static string GunRate2 = "AirGunRate2";
	public static string GunRate3 = "AirGunRate3";
	public static string GunRate4 = "AirGunRate4";
	public static string currentSelectedGunRate = "AirGunRate1";
	
	
	public static bool IsFirstTime = true;
	public static bool CashSelected = false;
	public static bool isGotHit = false;
	public static bool isAmazonBuild = false;
	public static bool BeginPressed = false;
	public static bool ZoomPressed = false;
	
	public static bool ZoomControllerPressed = false;
	
	public static bool PlayerHasFired = false;
	
	public static bool isFirstFire = true;
	
	public static bool FlyingDragonAttackStart = false;
	public static bool FireDragonAttackStart = false;
	
	public static bool isDeadByBite = false;
	
	public static int KIll_count_dragons = 0;
	public static int Total_Dragons = 0;

	public static int kill_count_soldier = 0;
	public static int kill_count_rocket = 0;
	public static int kill_count_tank = 0;
	public static int kill_count_copter = 0;
	public static int kill_count_copCar = 0;
	public static int kill_count_classic1 = 0;
	public static int kill_count_classic2 = 0;
	public static int kill_count_planeMg = 0;
	public static int kill_count_planeRocket = 0;

	public static int kill_count_drone = 0;
	public static int kill_count_bomberMirage = 0;
	public static int Bullet_Fired = 0;
	public static int CashReward = 0;
	public static int HeadShots = 0;
	public static int WingShots = 0;
	public static string Level_Message = "Dummy Message";
	public static int Level_XP = 0;

	public static int Selected_Level = 0;
	public static int Special_Selected_Level = 0;
	public static bool CurrentLevelRequiresSniper = true;
	public static bool CivillianWasCop = false;

	public static int RATEUS_COUNTER = 0;
	public static int SHOW_RATEUS_VALUE = 3;

	public static float TIME_PER_KILL = 20f;

	public static bool isComingFromTutorial = false;
	public static bool isComingFromGameplay = false;

	public static bool shoulShowSuggestionScreen = false;
	public static string GangName = string.Empty;
	
	/// <summary>
	/// Both caches start null. The weapon helpers treat a null list as no data, but setPlayerCoins
	/// and getPlayerXp dereference the gang object without checking.
	/// </summary>
	public static gangBO CachedServerData_GangBO = null;

	public static List<WeaponInfo> CachedServerData_Weapons = null;

	public static int CURRENT_EPISODE = 1;


	public static bool ShouldShowLevelUp = false;


	public static WeaponInfo discountedWeaponInfo = null;
	public static bool shouldShowPromoWeapon = false;
	public static bool hasPlayedWithPromo = false;



	public static float DailyTimer = -2;
	public static float WeeklyTimer = -2;
	public static float MonthlyTimer = -2;


	/// <summary>
	/// Returns the direction from startVect to destVect in radians, from minus pi to pi, via Atan2;
	/// for start (0,0) and dest (0,1) it gives about 1.571.
	/// </summary>
	public static float getAngle(Vector2 destVect,Vector2 startVect)
	{
		float deltaX=destVect.x-startVect.x;
		float deltaY=destVect.y-startVect.y;
		
		float theta = Mathf.Atan2(deltaY, deltaX);
		return theta;
		
	}
	
	public static int totalEnemies = 0;
	public static bool isGameOver = false;
	
	public static int currentCash = 0, currentCoin = 0;
	public static int stageBonus = 0;
	public static int killBonus = 0;
	public static int levelKillPoints=0;
	
	private static NewStoreScript store;
	private static HudScript hud;
	
	/// <summary>
	/// Clears the per-level counters, cash, coin and bonuses. Only the five kill counters listed
	/// here are zeroed; the other counters keep their values.
	/// </summary>
	public static void reset()
	{
		isGameOver = false;
		kill_count_copCar = 0;
		kill_count_copter = 0;
		kill_count_rocket = 0;
		kill_count_soldier = 0;
		kill_count_tank = 0;
		// Besides its own fields, it also zeroes the escape tally, the unit count and the
		// gameplay-over flag kept on LMC.
		LMC.g_enemiesEscaped = 0;
		LMC.totalEnemyUnitsInScene = 0;
		LMC.gameplayOver = false;
		killBonus = 0;
		currentCash = currentCoin = 0;
		stageBonus = 0;
	}
	
	
	public static int getLevelKP()
	{
		// Weights the same five counters that reset clears; 3 soldiers and 1 tank give 3*1 + 1*20
		// = 23.
		return kill_count_soldier * 1 + kill_count_rocket * 2 + kill_count_copCar * 4 + kill_count_copter * 10 + kill_count_tank * 20;
	}
	
	public static int getLevelCash()
	{
		// Uses the same counters with cash weights; 3 soldiers and 1 tank give 3*10 + 365 = 395.
		return kill_count_soldier * 10 + kill_count_rocket * 15 + kill_count_copCar * 65 + kill_count_copter * 125 + kill_count_tank * 365;
	}
	
	public enum Android_Scene
	{
		SPLASH,
		MENU,
		LOADING,
		STORE,
		GAMEPLAY,
		LEVELFAILCOMPLETE
    }
	
	public enum Medals
	{
		BRONZE,
		SILVER,
		GOLD
	}
	
	public enum Bullet_Pattern
	{
		STRAIGHT,
		FOLLOW
	}


	public static class SceneName
	{
		public const string Gameplay = "Scene1";
		public const string Loading = "LoadingScene";
		public const string Menu = "Menu";
		public const string ServerHandShake = "ServerLogin";
		public const string Environment = "EnvironmentLoader";
	}


	public const string T_PLAYER = "Player";
	public const string T_ENEMY = "enemy";
	public const string T_TUTORIAL_ENEMY = "TutorialEnemy";
	public const string T_ENEMY_DEAD = "dead";
	public const string T_SPAWNMANAGER = "SpawnManager";
	public const string T_STORE = "Store";
	public const string T_HUD = "Hud";
	public const string N_A_EXPLOSION = "A_Explosion";
	public const string N_MINE = "Mine";
	public const string T_ENV_LOCATOR = "EnvironmentPositionLocator";
	
	public const int AIR_STRIKE_BASE_DAMAGE = 30;
	public const int SPECIAL_POWER_DAMAGE_UPGRADE = 5;
	
	public const float CASH_REWARD_TO_XP = 0.005f;
	
	public const string Sound_AutoReload = "AutoReload";
	public const string Sound_AutoShot = "AutoShot";
	
	public const string Sound_DragonAlerted = "DragonAlerted";
	public const string Sound_DragonClaw = "DragonClaw";
	public const string Sound_DragonDie = "DragonDie";
	public const string Sound_DragonFire = "DragonFire";
	public const string Sound_DragonIdle = "DragonIdle";
	public const string Sound_DragonScream = "DragonScream";
	public const string Sound_DragonScreamFlying = "DragonScreamFlying";
	public const string Sound_SniperReload = "SniperReload";
	public const string Sound_SniperShot = "SniperShot";
	public const string Sound_GameplayBG = "GameplayBG";
	public const string Sound_GameplayBGDragon = "GameplayBGDragon";
	
	public const string Sound_Gun = "Gun";
	
	public static class WeaponDamage
	{
		public const float DEFAULT = 5f;
	}
	
	/// <summary>
	/// Four direction codes, 0 through 3, kept as plain ints rather than an enum.
	/// </summary>
	public const int DIRECTION_FRONT = 0;
	public const int DIRECTION_BACK = 1;
	public const int DIRECTION_LEFT = 2;
	public const int DIRECTION_RIGHT = 3;
	
	public const int LEVELS_IN_BUILD = 30;
	public const int TOTAL_LEVEL_POSITIONS = 8;
	public const int TOTAL_GUNS = 24;
	public const int NOT_FOUND = 404;
	public const string N_EXITTRIGGER = "ExitTrigger";
	
	public const int SG_1 = 8;
	public const int SG_2 = 9;
	public const int SG_3 = 10;
	public const int SG_4 = 11;
	public const int SG_5 = 20;
	public const int SG_6 = 21;
	public const int SG_7 = 22;
	public const int SG_8 = 23;
	
	
	
	public const int WEAPON_PURCHASE_CURRENCY_CASH = 1;
	public const int WEAPON_PURCHASE_CURRENCY_GOLD = 2;
	public const int ENERGY_REFILL_COST = 10;
	public const int HEALTH_REFILL_COST = 10;
	
	public static class AlienAnims
	{
		public static string IDLE				= "Idle" ;
		public static string WALK				= "Walk" ;
		public static string RUN				= "Run" ;
		public static string JUMP				= "Jump" ;
		public static string DIE_BACKWARDS		= "DeadBackwards" ;
		public static string JUMP_START			= "JumpStart" ;
		public static string JUMP_AIR			= "JumpAir";
		public static string JUMP_END			= "JumpEnd";
		
		public static string IDLE_CARRY			= "IdleCarry" ;
		public static string WALK_CARRY			= "WalkCarry" ;
		public static string RUN_CARRY			= "RunCarry" ;
		public static string JUMP_CARRY			= "JumpCarry" ;
		public static string DIE_BACKWARDS_CARRY	= "DeadBackwardsCarry" ;
		public static string JUMP_START_CARRY		= "JumpCarryStart" ;
		public static string JUMP_AIR_CARRY			= "JumpCarryAir";
		public static string JUMP_END_CARRY			= "JumpCarryEnd";

		public static string ATTACK = "Attack"; 
		public static string SHOT1 = "Shot1";
		public static string SHOT2 = "Shot2";
		public static string SHOT3 = "Shot3";
		public static string SHOT4 = "Shot4";
		
	}

	public const int ExpTriggerLevelForPromo = 11;
	
	/// <summary>
	/// While the private field is null, its initial value, each call searches the scene by tag and
	/// returns the result without storing it. If no object has the Store tag, GetComponent is
	/// called on null and throws a NullReferenceException.
	/// </summary>
	public static NewStoreScript getStore()
	{
		if (store == null)
		{
			return GameObject.FindGameObjectWithTag(T_STORE).GetComponent<NewStoreScript>();
		}
		
		return store;
	}
	
	/// <summary>
	/// Works like getStore, using the Hud tag and HudScript.
	/// </summary>
	public static HudScript getHud()
	{
		if (hud == null)
		{
			return GameObject.FindGameObjectWithTag(T_HUD).GetComponent<HudScript>();
		}
		
		return hud;
	}
	
	public static bool isTutorialSpawningPaused = false;
	
	
	/// <summary>
	/// Finds the object tagged SoundContainer, then its child named id, and returns that child's
	/// AudioSource; a missing tag or child ends in a NullReferenceException.
	/// </summary>
	public static AudioSource getAudioFromContainer(string id)
	{
		return GameObject.FindGameObjectWithTag("SoundContainer").transform.FindChild(id).GetComponent<AudioSource>();
	}
	public static bool isPlayerMoving = false;
	
	
	/// <summary>
	/// The coroutine runs on the given MonoBehaviour, so it stops if that behaviour's object is
	/// disabled or destroyed before the count ends.
	/// </summary>
	public static void AnimateText(MonoBehaviour mono,TextMesh txt, float from, float to, float time)
	{
		mono.StartCoroutine(animateTextCoroutine(txt, from, to, time));
	}
	
	private static IEnumerator animateTextCoroutine(TextMesh txt, float from, float to, float time)
	{
		// Speed is in units per second; counting 0 to 100 over time 2 gives 50, so each frame adds
		// 50 times that frame's delta time.
		float speed = (to - from) / time;
		
		if (speed > 0)
		{
			while (from < to)
			{
				from += speed * Time.deltaTime;
				// The text is written after the yield and truncated by the int cast, so 99.7 shows
				// as 99. The overshoot written on the last pass is replaced in the same frame by
				// the exact target below.
				yield return null;
				txt.text = ((int)from).ToString();
			}
		}
		else
		{
			// Covers counting down, and also the case where from equals to: speed is 0 and this
			// loop never runs, leaving only the final write.
			while (from > to)
			{
				from += speed * Time.deltaTime;
				yield return null;
				txt.text = ((int)from).ToString();
				
			}
		}
		
		// Makes the display end on the exact target even when the loop overshoots it.
		txt.text = ((int)to).ToString();
	}

	/// <summary>
	/// Linear scan that returns the first cached weapon with the id, or null when the list is not
	/// loaded or has no match.
	/// </summary>
	public static WeaponInfo GetWeaponInfo(int id)
	{
		if(CachedServerData_Weapons == null)
		{
			return null;
		}
		for(int i = 0; i < CachedServerData_Weapons.Count; i++)
		{
			if(CachedServerData_Weapons[i].id == id)
			{
				return CachedServerData_Weapons[i];
			}
		}
		return null;

	}

	/// <summary>
	/// Increments count on every cached entry with that id, which getIsGunUnLocked then reads as
	/// unlocked; does nothing while the list is null.
	/// </summary>
	public static void setIsGunUnLocked(int id, bool flag)
	{
		if(CachedServerData_Weapons == null)
		{
			return;
		}
		
		for(int i = 0; i < CachedServerData_Weapons.Count; i++)
		{
			if(CachedServerData_Weapons[i].id == id)
			{
				CachedServerData_Weapons[i].count++;
			}
		}	
		
	}
	
	public static bool getIsGunUnLocked(int gunId)
	{
		// Gun id 1 counts as unlocked even before any weapon data is cached.
		if(gunId == 1)
		{
			return true;
		}
		if(CachedServerData_Weapons == null)
		{
			return false;
		}
		
		// Only the first entry with a matching id decides: a count above zero means unlocked, and
		// an id absent from the list returns false.
		for(int i = 0; i < CachedServerData_Weapons.Count; i++)
		{
			if(CachedServerData_Weapons[i].id == gunId)
			{
				if(CachedServerData_Weapons[i].count > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		return false;
		
	}

	/// <summary>
	/// Writes gold on the cached gang object with no null check, unlike setPlayerCash.
	/// </summary>
	public static void setPlayerCoins(int pCoins)
	{
		CachedServerData_GangBO.gold = pCoins;
	}
	
	/// <summary>
	/// Reads from ServerPreference rather than the cached gang object, so the increment and
	/// decrement helpers read one source and write another: with GetGold returning 50,
	/// decrementPlayerCoins(10) sets gold to 40.
	/// </summary>
	public static int getPlayerCoins()
	{
		return ServerPreference.GetGold();
	}
	public static void decrementPlayerCoins(int decrementBy)
	{
		setPlayerCoins(getPlayerCoins() - decrementBy);
	}
	public static void incrementPlayerCoins(int incrementBy)
	{
		setPlayerCoins(getPlayerCoins() + incrementBy);
	}
	
	public static void setPlayerCash(int pCash)
	{
		// With no gang data cached, the new cash value is dropped silently.
		if(CachedServerData_GangBO == null)
		{
			return;
		}
		CachedServerData_GangBO.CashInHand = pCash;
	}
	
	public static int getPlayerCash()
	{
		// Like getPlayerCoins, it reads ServerPreference; with GetCash at 500,
		// decrementPlayerCash(100) stores 400 in CashInHand, or nothing if the gang cache is null.
		return ServerPreference.GetCash();
	}
	
	public static void decrementPlayerCash(int decrementBy)
	{
		setPlayerCash(getPlayerCash() - decrementBy);
	}
	public static void incrementPlayerCash(int incrementBy)
	{
		setPlayerCash(getPlayerCash() + incrementBy);
	}

	public static int getPlayerXp()
	{
		return CachedServerData_GangBO.experiencePoints;
	}


	/// <summary>
	/// Greedy word wrap: each word joins the current line while the joined length stays within
	/// lineLength; otherwise the line is flushed with a newline. Words longer than lineLength are
	/// not split. For the input ab cd ef with lineLength 5, it returns ab, a newline, then cd ef.
	/// </summary>
	public static string ResolveTextSize(string input, int lineLength)
	 {     
           // Split string by char " "             
 
           string[] words = input.Split(" "[0]);     
 
           // Lines started after a break carry no leading space, but the first line gets one from
           // the empty actualLine, and the Substring below removes that first character. If the
           // first word alone overflows, that first character is a newline instead.
           string str = string.Empty, actualLine = string.Empty;     
           foreach (string s in words)     
           {         
                   string tempStr = actualLine + " " + s;                
				if (tempStr.Length > lineLength)                 
               {
					str = str + actualLine + "\n";
					actualLine= s;  
               }         
               else         
               {
					actualLine= tempStr;  
               }     
           }   
			
			str += actualLine;		
                // Drops the first character; an empty input returns an empty string.
                return str.Substring(1, str.Length-1);     
     }

	public static string EventFlowString = string.Empty;
	public static string EventFlowString2 = string.Empty;
	public static string EventTutorialString = string.Empty;
	public static string EventTutorialFinish = string.Empty;
	public static string EventInAp = string.Empty;

	/// <summary>
	/// Sends the text as a GameAnalytics design event and echoes it to the Unity console.
	/// </summary>
	public static void LogGAEvent(string str)
	{
		GameAnalyticsSDK.GameAnalytics.NewDesignEvent(str);
		Debug.Log(str);

	}

	/// <summary>
	/// str is passed by ref, so a field such as EventFlowString grows in place. An append already
	/// found anywhere in str is skipped, so repeats log nothing: starting from A, appending :B logs
	/// A:B once.
	/// </summary>
	public static void AppendAndLog(ref string str, string append)
	{

	    if(!str.Contains(append))
		{
			str = str + append;
			LogGAEvent(str);
		}		
	}

	public static void AppendIfContainsAndLog(ref string str, string append, string root)
	{
		// Appends only when root already appears in str. Unlike AppendAndLog, it lets the same
		// suffix be added repeatedly.
		if(str.Contains(root))
		{
			str = str + append;
			LogGAEvent(str);
		}
			
	}

	public static void ReportEventFlowString()
	{
			// Skips reporting when the string starts with a colon; an empty string is still sent.
			if(!EventFlowString.StartsWith(":"))
			{
				Debug.Log(EventFlowString);
				GameAnalyticsSDK.GameAnalytics.NewDesignEvent(EventFlowString);
			}
	}

}
