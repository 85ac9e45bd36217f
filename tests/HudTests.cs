/*
 * Plays through HUD actions in a level started by TestHost.StartLevel. It checks the power meter,
 * the kill counter and bar, coins, health-bar colors, timed popups, the store, pause and quitting
 * to the menu. Power is read through TestHost.Power and starts at 100. Each power costs a share
 * that grows with the level saved for it, and refills need a coin and a meter below full. Level
 * complete and game over both show the result panel, but only game over stops time.
 */
using UnityEngine;
using Xunit;

public class HudTests
{
    [Fact]
    public void PowersCostPowerAndKill_LabelsStoreAndPauseWork_QuitReachesTheMenu()
    {
        // A fresh level starts at full power, with sound on and none of its 2 enemies killed.
        HudScript hud = TestHost.StartLevel();
        Assert.Equal(100f, TestHost.Power(hud), 3);
        Assert.Equal("Sound/On", hud.SoundText.text);
        Assert.Equal("0/2", hud.txtEnemyCount.text);

        // The air strike lands within about a second and leaves the melee zombie at 25 health.
        hud.OnAirStrikePressed();
        EngineHost.Run(1.1f);
        Assert.Equal(25f, TestHost.Find<EnemyScript>("MeleeZombie").health);
        // After the air strike and mines, power reads 34: two costs of 33 taken from 100.
        hud.OnMinesPressed();
        Assert.Equal(34f, TestHost.Power(hud), 3);
        // Once the zombie is moved to (0, 0, 1) and one step runs, one of two enemies counts as
        // killed and the bar's x scale is 1/2 = 0.5.
        TestHost.Find<Zombie>("MeleeZombie").transform.position = new Vector3(0, 0, 1);
        EngineHost.Step();
        Assert.Equal("1/2", hud.txtEnemyCount.text);
        Assert.Equal(0.5f, hud.enemiesKilledBar.transform.localScale.x);
        // A power refill restores 100 and spends one coin, leaving 4 of the starting 5.
        hud.OnPowerUpBtnPressed();
        Assert.Equal(100f, TestHost.Power(hud), 3);
        Assert.Equal("4", hud.txtCoin.text);

        // Health of 50 turns the bar yellow and 20 turns it red.
        hud.player.setDamage(50);
        Assert.Equal(Color.yellow, hud.hBarSprite.color);
        hud.player.setDamage(30);
        Assert.Equal(Color.red, hud.hBarSprite.color);

        // The distance-shot popup hides itself within 0.6 seconds.
        hud.ShowDistanceShot();
        Assert.True(hud.distaceShot.activeSelf);
        EngineHost.Run(0.6f);
        Assert.False(hud.distaceShot.activeSelf);
        // Hiding the progress bar deactivates the bar's grandparent, not the bar itself.
        hud.ShowProgressBar(false);
        Assert.False(hud.enemiesKilledBar.transform.parent.parent.gameObject.activeSelf);
        // The fail reason is split into two lines at a word boundary.
        hud.SetFailReasonText("The zombies reached you before the end of the mission");
        Assert.Equal("The zombies reached you\nbefore the end of the mission", hud.failReasonText.text);

        // The store hides the aim while open, and playing from it restores the aim.
        hud.showStore();
        Assert.True(hud.store.gameObject.activeSelf && !hud.aim.activeSelf);
        hud.store.OnPlayPressed();
        Assert.True(!hud.store.gameObject.activeSelf && hud.aim.activeSelf);

        // Pausing stops time with timeScale 0, and answering no restores the HUD items and a
        // timeScale of 1.
        hud.onBackPause();
        Assert.True(hud.pausePanel.activeSelf && Time.timeScale == 0);
        hud.onPauseNo();
        Assert.True(!hud.pausePanel.activeSelf && hud.hudItems.activeSelf && Time.timeScale == 1);
        hud.onBackPause();
        // Answering yes leads to the menu within 0.2 seconds: an IAPScreenManager exists and no
        // HudScript is left.
        hud.onPauseYes();
        EngineHost.Run(0.2f);
        Assert.NotNull(Object.FindObjectOfType<IAPScreenManager>());
        Assert.Null(Object.FindObjectOfType<HudScript>());
    }

    [Fact]
    public void PowerCostsRiseAboveLevelsSixAndTwelve()
    {
        HudScript hud = TestHost.StartLevel();
        // Levels up to 6 cost 33, level 7 costs 66 and level 13 costs 99. Each round expects 100
        // minus the cost, so power is full again before every press.
        foreach (var (level, cost) in new[] { (6, 33), (7, 66), (13, 99) })
        {
            PlayerPrefs.SetInt("AirStrikeLevel", level);
            hud.onStoreClosed();
            hud.OnAirStrikePressed();
            Assert.Equal(100f - cost, TestHost.Power(hud), 3);
        }
    }

    [Fact]
    public void RefillsNeedACoinAndLessThanFull_AndTheKillBarStaysEmptyWithNoEnemies()
    {
        HudScript hud = TestHost.StartLevel();
        // At full power and full health, both refills do nothing and all 5 coins stay.
        hud.OnPowerUpBtnPressed();
        hud.OnHealthBtnPressed();
        Assert.Equal(5, Constants.getPlayerCoins());

        // With no coins, mines still take power to 67 and 10 damage leaves 90 health, and neither
        // refill takes effect.
        Constants.setPlayerCoins(0);
        hud.OnMinesPressed();
        hud.player.setDamage(10);
        hud.OnPowerUpBtnPressed();
        hud.OnHealthBtnPressed();
        Assert.Equal(67f, TestHost.Power(hud), 3);
        Assert.Equal(90f, hud.player.getHealth());

        // With zero total enemies, the count reads 1/0 and the bar stays at scale 0.
        Object.FindObjectOfType<Sniper3DEnemyHandler>().totalEnemies = 0;
        Constants.kill_count_soldier = 1;
        hud.updateHUD();
        Assert.Equal("1/0", hud.txtEnemyCount.text);
        Assert.Equal(0f, hud.enemiesKilledBar.transform.localScale.x);
    }

    [Fact]
    public void GameOverPausesWhileLevelCompleteDoesNot_SoundToggleLabelsTheSavedState()
    {
        HudScript hud = TestHost.StartLevel();
        // Level complete shows the result panel and hides the HUD items without setting game over
        // or stopping time.
        hud.lvlComplete();
        Assert.True(hud.levelFailComplete.activeSelf && !hud.hudItems.activeSelf);
        Assert.False(Constants.isGameOver);
        Assert.Equal(1f, Time.timeScale);

        // After that panel is dismissed, death shows it again, sets game over and sets timeScale
        // to 0.
        hud.disableLvlComplete();
        hud.player.setDamage(100);
        Assert.True(hud.levelFailComplete.activeSelf && Constants.isGameOver);
        Assert.Equal(0f, Time.timeScale);

        // OnSound flips the label, and laying mines plays their sound only while sound is on.
        hud.OnSound();
        Assert.Equal("Sound/Off", hud.SoundText.text);
        hud.OnMinesPressed();
        Assert.False(hud.minePlotSound.isPlaying);
        hud.OnSound();
        Assert.Equal("Sound/On", hud.SoundText.text);
        hud.OnMinesPressed();
        Assert.True(hud.minePlotSound.isPlaying);
    }
}
