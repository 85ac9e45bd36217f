/*
 * Drives PlayerScript in a level started by TestHost.StartLevel. It covers damage, the hit flash,
 * the health bar and death ending the game, plus the timed shield bought through the HUD and
 * rocket hits delivered as trigger messages. It also covers immortality, hiding guns, moving to a
 * new spot and two string helpers. Health starts at 100, and the bar's x scale follows health over
 * 100, so 70 gives 0.7.
 */
using UnityEngine;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void HitsLowerHealthFlashAndFillTheBar_DeathEndsTheGame()
    {
        HudScript hud = TestHost.StartLevel();
        PlayerScript player = hud.player;
        Assert.True(player.guns.activeSelf && player.HUDItems.activeSelf && player.radar.enabled);

        player.setDamage(30);
        Assert.Equal(70f, player.getHealth());
        Assert.Equal(0.7f, hud.HealthBar.transform.localScale.x, 3);
        // The hit sprite shows at once and is hidden again within 0.2 seconds.
        Assert.True(player.hitSprite.gameObject.activeSelf);
        EngineHost.Run(0.2f);
        Assert.False(player.hitSprite.gameObject.activeSelf);

        hud.OnHealthBtnPressed();
        Assert.Equal(1f, hud.HealthBar.transform.localScale.x);

        // Damage beyond the remaining health kills the player, hides the guns and ends the level.
        // Later damage keeps health at 0 rather than below it.
        player.setDamage(120);
        Assert.True(player.isPlayerDead());
        Assert.False(player.guns.activeSelf);
        Assert.True(LMC.gameplayOver && hud.levelFailComplete.activeSelf);
        player.setDamage(10);
        Assert.Equal(0f, player.getHealth());
    }

    [Fact]
    public void TheShieldBlocksDamageForItsLevelPlusFiveSeconds_ImmortalSurvives_RocketsHurt()
    {
        HudScript hud = TestHost.StartLevel();
        PlayerScript player = hud.player;
        // Pressing twice while the shield is up charges only once, leaving 67 power.
        hud.OnInvulPressed();
        hud.OnInvulPressed();
        Assert.Equal(67f, TestHost.Power(hud), 3);
        // The shield is expected to last between 5.9 and 6.1 seconds: 50 damage is blocked before
        // that and taken after it.
        EngineHost.Run(5.9f);
        player.setDamage(50);
        Assert.Equal(100f, player.getHealth());
        EngineHost.Run(0.2f);
        player.setDamage(50);
        Assert.Equal(50f, player.getHealth());

        // A rocket hit reaches the player as an OnTriggerEnter message carrying the rocket's
        // collider. Its damage of 20 takes health from 50 to 30, and the rocket object is
        // deactivated.
        GameObject rocket = new GameObject("Rocket");
        rocket.AddComponent<RocketScript>().damage = 20;
        player.gameObject.SendMessage("OnTriggerEnter", rocket.AddComponent<Collider>());
        Assert.Equal(30f, player.getHealth());
        Assert.False(rocket.activeSelf);
        // Once the shield has run out, a new press costs 33 again, taking power from 67 to 34.
        hud.OnInvulPressed();
        Assert.Equal(34f, TestHost.Power(hud), 3);

        // With immortal set, 100 damage after the shield has run out neither kills the player nor
        // shows the fail panel.
        player.immortal = true;
        EngineHost.Run(9f);
        player.setDamage(100);
        Assert.False(player.isPlayerDead());
        Assert.False(hud.levelFailComplete.activeSelf);
    }

    [Fact]
    public void MovesToANewPosition_HidingGunsStopsFireASecondLater_AndStringEnds()
    {
        HudScript hud = TestHost.StartLevel();
        PlayerScript player = hud.player;
        // Hiding the guns hides the HUD items at once but leaves fire enabled for about one more
        // second.
        player.hideGuns();
        Assert.False(player.guns.activeSelf || player.HUDItems.activeSelf);
        Assert.True(player.controlScript.isFireEnabled);
        EngineHost.Run(1.1f);
        Assert.False(player.controlScript.isFireEnabled);

        GameObject spot = new GameObject("Spot");
        spot.transform.position = new Vector3(4, 0, 7);
        // With a null second argument, the player is expected to land on the spot at once and show
        // the HUD and game items again.
        player.moveplayer(spot.transform, null);
        Assert.Equal(spot.transform.position, player.transform.position);
        Assert.True(player.HUDItems.activeSelf && player.GameItems.activeSelf);

        player.updatePlayerDetails();
        Assert.True(player.guns.activeSelf && player.controlScript.isFireEnabled);

        // GetLast and GetIst take the last or first n characters, and a string shorter than n
        // comes back whole.
        Assert.Equal("ef", player.GetLast("abcdef", 2));
        Assert.Equal("ab", player.GetIst("abcdef", 2));
        Assert.Equal("abc", player.GetLast("abc", 5));
    }
}
