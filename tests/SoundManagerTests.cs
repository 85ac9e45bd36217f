/*
 * Checks that AlienSniperSoundManager plays its four managed sounds only while the sound status is
 * on, and how a repeat request is handled while a sound is still playing. The four AudioSources
 * are added by hand and assigned to the manager's public fields before any call.
 */
using UnityEngine;
using Xunit;
using Sound = AlienSniperSoundManager.ManagedSounds;

public class SoundManagerTests
{
    [Fact]
    public void PlaysTheFourSoundsOnlyWhileSoundIsOn_GunFireAndGruntAreNotRestarted()
    {
        EngineHost.Reset();
        AlienSniperSoundManager manager = TestHost.Add<AlienSniperSoundManager>("SoundManager");
        manager.GunFire = manager.gameObject.AddComponent<AudioSource>();
        manager.MonsterAttack = manager.gameObject.AddComponent<AudioSource>();
        manager.PlayerGrunt = manager.gameObject.AddComponent<AudioSource>();
        manager.ZombieDeath = manager.gameObject.AddComponent<AudioSource>();

        PreferenceManager.setSoundStatus(false);
        manager.PlaySound(Sound.GUN_FIRE);
        Assert.False(manager.GunFire.isPlaying);

        PreferenceManager.setSoundStatus(true);
        foreach (Sound sound in new[] { Sound.GUN_FIRE, Sound.MONSTER_ATTACK, Sound.PLAYER_GRUNT, Sound.ZOMBIE_DEATH })
            manager.PlaySound(sound);
        EngineHost.Run(0.5f);
        foreach (Sound sound in new[] { Sound.GUN_FIRE, Sound.MONSTER_ATTACK, Sound.PLAYER_GRUNT, Sound.ZOMBIE_DEATH })
            manager.PlaySound(sound);

        // Half a second after the first round, gun fire and the grunt still show over 0.4 seconds
        // of play, so the repeat did not restart them. The attack and death sounds were restarted
        // from 0.
        Assert.True(manager.GunFire.time > 0.4f);
        Assert.True(manager.PlayerGrunt.time > 0.4f);
        Assert.Equal(0f, manager.MonsterAttack.time);
        Assert.Equal(0f, manager.ZombieDeath.time);
    }
}
