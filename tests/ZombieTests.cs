/*
 * Runs the melee and distant zombies of a started level. Both wait at their spawn until
 * Constants.BeginPressed is set, then move. The melee zombie chases into reach and attacks with
 * its own sound, while the distant one stops about 12 units from the player and fires with the gun
 * sound and a muzzle flash. The other tests cover when a reached zombie lets go, attacking again
 * after recycling and reuse, and recycling only of far, unseen zombies.
 */
using UnityEngine;
using Xunit;

public class ZombieTests
{
    [Fact]
    public void WaitsForBegin_ChasesAndAttacksInReach_MeleeWithItsSoundDistantWithGunFireAndFlash()
    {
        HudScript hud = TestHost.StartLevel();
        Zombie melee = TestHost.Find<Zombie>("MeleeZombie");
        Zombie distant = TestHost.Find<Zombie>("DistantZombie");
        AlienSniperSoundManager sounds = Object.FindObjectOfType<AlienSniperSoundManager>();
        // Before Begin is pressed, the melee zombie stays at its spawn (0, 0, 20) for a full
        // second.
        EngineHost.Run(1f);
        Assert.Equal(new Vector3(0, 0, 20), melee.transform.position);

        // Half a second after Begin, the melee zombie has come closer in z and walks, while the
        // distant one sits at StateTransition 3.
        Constants.BeginPressed = true;
        EngineHost.Run(0.5f);
        Assert.True(melee.transform.position.z < 20);
        Assert.True(melee.GetComponent<Animator>().GetBool("Walk"));
        Assert.Equal(3, distant.GetComponent<Animator>().GetInteger("StateTransition"));

        // The flash may last only a few frames, so it is sampled on every one of the 360 steps
        // rather than once at the end.
        bool flashed = false;
        for (int i = 0; i < 360; i++)
        {
            EngineHost.Step();
            flashed |= distant.MuzzleFlash.activeSelf;
        }
        Assert.True(melee.isReached && distant.isReached);
        // The distant zombie is expected to stop 12 units from the player, to one decimal place.
        Assert.Equal(12f, Vector3.Distance(distant.transform.position, hud.player.transform.position), 1);
        Assert.True(flashed);
        Assert.True(sounds.GunFire.time > 0 && melee.AttackSound.time > 0);
        Assert.True(hud.player.getHealth() < 100);
    }

    [Fact]
    public void AReachedZombieIsReleasedOnlyBeyondSpeedPlusAttackDistance()
    {
        HudScript hud = TestHost.StartLevel(true);
        Zombie melee = TestHost.Find<Zombie>("MeleeZombie");
        EngineHost.Run(10f);
        Assert.True(melee.isReached);

        // Speed is set to 0, so the release distance is the attack distance alone, which the two
        // offsets place between 3.9 and 4.1 units.
        melee.navAgent.speed = 0;
        hud.player.transform.position = melee.transform.position + new Vector3(3.9f, 0, 0);
        EngineHost.Step();
        Assert.True(melee.isReached);
        hud.player.transform.position = melee.transform.position + new Vector3(4.1f, 0, 0);
        EngineHost.Step();
        Assert.False(melee.isReached);
    }

    [Fact]
    public void AZombieRecycledDuringItsDamageLoopAttacksAgainWhenReused()
    {
        HudScript hud = TestHost.StartLevel(true);
        // The distant zombie is switched off so only the melee zombie can hurt the player.
        TestHost.Find<Zombie>("DistantZombie").gameObject.SetActive(false);
        Zombie melee = TestHost.Find<Zombie>("MeleeZombie");
        EngineHost.Run(10f);
        Assert.True(melee.isReached);

        // Recycling the zombie mid-attack and reactivating it at its spawn must still let it reach
        // and damage the player within 15 seconds.
        Object.FindObjectOfType<EnemySpawner>().RecycleGameObject(melee.gameObject);
        melee.transform.position = new Vector3(0, 0, 20);
        melee.gameObject.SetActive(true);
        float health = hud.player.getHealth();
        EngineHost.Run(15f);
        Assert.True(melee.isReached);
        Assert.True(hud.player.getHealth() < health);
    }

    [Fact]
    public void IsRecycledOnlyWhenFarAndUnseen()
    {
        HudScript hud = TestHost.StartLevel();
        Zombie melee = TestHost.Find<Zombie>("MeleeZombie");
        Renderer body = melee.GetComponentInChildren<Renderer>();

        // Near but unseen, the zombie is still active after 6.5 seconds.
        body.isVisible = false;
        EngineHost.Run(6.5f);
        Assert.True(melee.gameObject.activeSelf);

        // Far but visible, with the player moved to z = -50, it is still active.
        body.isVisible = true;
        hud.player.transform.position = new Vector3(0, 0, -50);
        EngineHost.Run(1.1f);
        Assert.True(melee.gameObject.activeSelf);

        // Far and unseen, it is recycled within 1.1 seconds, which shows as an inactive object.
        body.isVisible = false;
        EngineHost.Run(1.1f);
        Assert.False(melee.gameObject.activeSelf);
    }
}
