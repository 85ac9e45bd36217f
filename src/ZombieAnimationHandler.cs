/*
 * Translates AnimState values into Animator parameters: a trigger name and an integer
 * "StateTransition" code are both set for each request, and the state is remembered in currAnim.
 * Once Die has been played, further requests are ignored. setMotion feeds scaled movement into a
 * "Translate" float.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Handles the animation parameter for zombies, as per created states.
/// </summary>
public class ZombieAnimationHandler : MonoBehaviour {
    /*
     * Key frame list as follows
     *      Walk [0-227]
     *      Run [230 - 290]
     *      Attack [291-372]
     *      Hit [375-394]
     *      Die [424 - 555]
     * */
    public enum AnimState
    {
        Walk,Running,Attack,Hit,Die,Idle,
        //Pending movesets
        Shamble,FallToFace,Crawl,Stand
    }
    private enum AvailableAnimations { idle, shamble, walk, fallToFace, beginToCrawl, crawl, standUp, fallBack, hit1, hit2, attack1, attack2, run,refpose,zombieRun}

    public AnimState currAnim;
    private Animator _Animator;

    /// <summary>
    /// Trigger names per state; FallToFace shares the Die trigger. Every enum value has an entry,
    /// so lookups in playAnimation always find a key.
    /// </summary>
    public IDictionary<AnimState, string> StateClipMapping = new Dictionary<AnimState, string>(){
        {AnimState.Walk,"Walk"},
        {AnimState.Running,"Run"},
        {AnimState.Attack,"Attack"},
        {AnimState.Hit,"Hit"},
        {AnimState.Die,"Die"},
        {AnimState.Idle,"Idle"},
        {AnimState.Shamble,string.Empty},
        {AnimState.FallToFace,"Die"},
        {AnimState.Crawl,string.Empty},
        {AnimState.Stand,string.Empty}};

    /// <summary>
    /// Integer code written to "StateTransition"; the four pending movesets all share 100.
    /// </summary>
    public IDictionary<AnimState, int> StateTransitionMapping = new Dictionary<AnimState, int>(){
        {AnimState.Walk,0},
        {AnimState.Running,3},
        {AnimState.Attack,5},
        {AnimState.Hit,4},
        {AnimState.Die,2},
        {AnimState.Idle,1},
        {AnimState.Shamble,100},
        {AnimState.FallToFace,100},
        {AnimState.Crawl,100},
        {AnimState.Stand,100}};
	// Use this for initialization
	void Start () {
        // The Animator is fetched in Start. Calls that arrive earlier, such as from another
        // component's Start, return without effect.
        _Animator = GetComponent<Animator>();
	}

    private string prevState="idle";

    public Animator AnimatorComponent
    {
        get
        {
            return _Animator;
        }
    }

    /// <summary>
    /// Triggers the animator state mapped to the given animation state.
    /// </summary>
	public void playAnimation(AnimState anim,WrapMode mode) {
        if (_Animator == null)
            return;
        // Die is terminal. FallToFace also fires the Die trigger but records FallToFace, so it
        // does not lock later calls.
        if (currAnim == AnimState.Die)
            return;
        _Animator.SetTrigger(StateClipMapping[anim]);
        _Animator.SetInteger("StateTransition", StateTransitionMapping[anim]);
        currAnim = anim;
    }

    public void setMotion(float movement){
        if (_Animator == null)
            return;
        // Movement is scaled by 30; a per-frame distance of 0.1 gives 3.
        _Animator.SetFloat("Translate", movement*30);
    }

    private void recoverHit()
    {
        animation.Play(prevState);
        Debug.Log("After Hit Animation is" + animation.clip.name);
    }
	
}
