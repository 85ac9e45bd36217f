/*
 * Plays four fixed audio sources on request and keeps its object alive across scene loads. Every
 * request passes through a global sound-enabled flag.
 */
using UnityEngine;

public class AlienSniperSoundManager : MonoBehaviour
{
	public enum ManagedSounds { GUN_FIRE, MONSTER_ATTACK, PLAYER_GRUNT, ZOMBIE_DEATH};

	public const string TAG = "SoundManager";

    public AudioSource GunFire;
    public AudioSource MonsterAttack;
    public AudioSource PlayerGrunt;
    public AudioSource ZombieDeath;

	// Use this for initialization
	void Start ()
    {
		// Passing the component keeps its whole game object alive across scene loads, so the
		// assigned audio sources stay usable after a scene change.
		DontDestroyOnLoad(this);

	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void PlaySound(ManagedSounds sound)
    {
        // While the flag is false, every request is dropped silently.
        if(Methods.isSoundEnabled)
        {
            // Gun fire and player grunt are skipped while already playing, so rapid calls don't
            // restart them. Monster attack and zombie death restart on every call.
            if(sound == ManagedSounds.GUN_FIRE)
            {
                if (!GunFire.isPlaying)
                    GunFire.Play();
            }
            else if(sound == ManagedSounds.MONSTER_ATTACK)
            {
                    MonsterAttack.Play();                 
            }
            else if (sound == ManagedSounds.PLAYER_GRUNT)
            {
                    if (!PlayerGrunt.isPlaying)
                        PlayerGrunt.Play();
            }
            else if (sound == ManagedSounds.ZOMBIE_DEATH)
            {
                ZombieDeath.Play();
            }
        }
       
    }
}
