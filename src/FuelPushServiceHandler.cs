/*
 * Schedules and cancels a native Android notification service as the app pauses and resumes. On
 * start the object survives scene loads, attaches the thread to the JVM and calls AppResume on the
 * tagged FuelServiceManager instance, which stops any running service. When the app pauses with
 * notifications enabled, AppExit passes the remaining energy time in milliseconds to the static
 * Java appExit method; on resume, AppResume calls StopService.
 */
using UnityEngine;

public class FuelPushServiceHandler : MonoBehaviour {

	public static AndroidJavaObject fuelPushServiceApi;

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject);
		AndroidJNI.AttachCurrentThread();

		GameObject.FindGameObjectWithTag("FuelServiceManager").GetComponent<FuelPushServiceHandler>().AppResume();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void AppExit(int timeToNotify)
    {
        // A non-positive delay is replaced by -2000, so a zero remainder reaches Java as -2000
        // rather than 0.
        if (timeToNotify <= 0)
        {
            timeToNotify = -2000;
        }

        int nextLifeIn = (int)HealthManager.RemainingSeconds;
        if (nextLifeIn <= 0)
        {
            nextLifeIn = -2;
        }

        int dCt = (int)Constants.DailyTimer;
        if (dCt <= 0)
        {
            dCt = -2;
        }
        int wCt = (int)Constants.WeeklyTimer;
        if (wCt <= 0)
        {
            wCt = -2;
        }
        int mCt = (int)Constants.MonthlyTimer;
        if (mCt <= 0)
        {
            mCt = -2;
        }

        using(AndroidJavaClass jc=new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                AndroidJavaClass pj = new AndroidJavaClass("com.velmevo.fuelPushManager.MainActivity");
                pj.CallStatic("appExit", timeToNotify, 172800,string.Empty, string.Empty, string.Empty);
            }
        }
        
    }//AppExitPath

	public void AppResume(){
        
		using(AndroidJavaClass jc=new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				AndroidJavaClass pj = new AndroidJavaClass("com.velmevo.fuelPushManager.MainActivity");
				pj.CallStatic("StopService");
			}
		}
	}//AppResumePath

	void OnApplicationPause(bool pauseStatus)
	{
		if(pauseStatus)
		{
        // EnergyManager seconds become milliseconds for AppExit, e.g. 90.5 seconds is passed as
        // 90500.
        if (PreferenceManager.getNotificationStatus())
        {
            //Stoped playing
            AppExit((int)(EnergyManager.RemainingSeconds * 1000));
        }
		}
		else
		{
			print("OnApplicationResume");
			AppResume();
		}
	}//OnApplicationPause over
}//class over
