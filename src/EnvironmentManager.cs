/*
 * On each scene load, moves this object to the object tagged Constants.T_ENV_LOCATOR, or parks it
 * 1000 units below the origin when the scene has no such locator.
 */
using UnityEngine;

public class EnvironmentManager : MonoBehaviour {

	void Start () {
	
	}

    void OnLevelWasLoaded(int level)
    {
        GameObject locator = GameObject.FindGameObjectWithTag(Constants.T_ENV_LOCATOR);
        if (locator == null)
        {
            transform.position = new Vector3(0f, -1000f, 0f);
        }
        else
        {
            transform.position = locator.transform.position;
            Sniper3DDayNightCycle cycle = locator.GetComponent<Sniper3DDayNightCycle>();
            if (cycle != null)
            {
            }
        }
    }
}
