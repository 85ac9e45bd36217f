// Stand-in for the Upsight ad bridge: a content request prints its placement; no ad is shown.
using UnityEngine;

public class UpsightAdmanager : MonoBehaviour
{
    public void SendContentRequest(string placement)
    {
        Debug.Log("[Upsight] content request " + placement);
    }
}
