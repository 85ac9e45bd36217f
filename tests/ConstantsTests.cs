/*
 * Exercises static Constants helpers. These cover angle math, kill points and level cash from the
 * kill counters, and tag-based lookups of the store, HUD and sounds. They also cover a number
 * animation driven by engine steps, weapon unlock flags over the cached server weapon list, coin
 * and cash updates on the cached gang record, and word wrapping. Only the first test resets the
 * engine host; the others first set the cached server data they read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ConstantsTests
{
    [Fact]
    public void AngleKillPointsCashResetLookupsAndAnimatedText()
    {
        EngineHost.Reset();
        // A first point straight above the second, the origin, is expected to give π/2 radians to
        // five decimal places.
        Assert.Equal(MathF.PI / 2, Constants.getAngle(new Vector2(0, 1), new Vector2(0, 0)), 5);

        // Three soldier kills and one tank kill are expected to give 23 kill points and 395 cash.
        // Reset clears the counters, so the points drop back to 0.
        Constants.kill_count_soldier = 3;
        Constants.kill_count_tank = 1;
        Assert.Equal(23, Constants.getLevelKP());
        Assert.Equal(395, Constants.getLevelCash());
        Constants.reset();
        Assert.Equal(0, Constants.getLevelKP());

        NewStoreScript store = TestHost.Add<NewStoreScript>("Store");
        store.gameObject.tag = Constants.T_STORE;
        HudScript hud = TestHost.Add<HudScript>("Hud");
        hud.gameObject.tag = Constants.T_HUD;
        // The HUD component is disabled, and getHud is still expected to return it.
        hud.enabled = false;
        GameObject container = new GameObject("Sounds") { tag = "SoundContainer" };
        AudioSource gun = TestHost.Add<AudioSource>(Constants.Sound_Gun);
        // The gun source is parented under the object tagged SoundContainer, where
        // getAudioFromContainer is expected to find it by its name.
        gun.transform.parent = container.transform;
        Assert.Same(store, Constants.getStore());
        Assert.Same(hud, Constants.getHud());
        Assert.Same(gun, Constants.getAudioFromContainer(Constants.Sound_Gun));

        TextMesh text = TestHost.Add<TextMesh>("Score");
        List<string> shown = new List<string>();
        // Counting from 0 to 10 over one second, every one of the 40 steps must show a whole
        // number and the last must show 10.
        Constants.AnimateText(store, text, 0, 10, 1);
        for (int i = 0; i < 40; i++)
        {
            EngineHost.Step();
            shown.Add(text.text);
        }
        Assert.All(shown, s => Assert.Matches("^[0-9]+$", s));
        Assert.Equal("10", text.text);
        Constants.AnimateText(store, text, 10, 0, 1);
        // Half way through a count from 10 down to 0, the text must be a single digit.
        EngineHost.Run(0.5f);
        Assert.Matches("^[0-9]$", text.text);
    }

    [Fact]
    public void GunOneIsAlwaysUnlocked_OthersOnceTheirCachedCountIsAboveZero()
    {
        // With no cached weapon list, gun 1 still counts as unlocked, any other gun as locked, and
        // no WeaponInfo is found.
        Constants.CachedServerData_Weapons = null;
        Assert.True(Constants.getIsGunUnLocked(1));
        Assert.False(Constants.getIsGunUnLocked(2));
        Assert.Null(Constants.GetWeaponInfo(2));

        // An entry with a count of 0 is locked, and setIsGunUnLocked raises its count to 1. An id
        // missing from the list stays locked and has null info.
        Constants.CachedServerData_Weapons = new List<WeaponInfo> { new WeaponInfo { id = 2 }, new WeaponInfo { id = 3, count = 1 } };
        Assert.False(Constants.getIsGunUnLocked(2));
        Constants.setIsGunUnLocked(2, true);
        Assert.True(Constants.getIsGunUnLocked(2));
        Assert.Equal(1, Constants.GetWeaponInfo(2).count);
        Assert.Null(Constants.GetWeaponInfo(9));
        Assert.False(Constants.getIsGunUnLocked(9));
    }

    [Fact]
    public void CoinsAndCashAreWrittenToTheCachedGangAndReadBackThroughServerPreference()
    {
        // With no cached gang, setting cash leaves getPlayerCash at 0.
        Constants.CachedServerData_GangBO = null;
        Constants.setPlayerCash(50);
        Assert.Equal(0, Constants.getPlayerCash());

        // Gold 5 + 3 = 8 and cash 100 - 40 = 60 must be read back through ServerPreference, so the
        // Constants updates land in the cached gang record.
        Constants.CachedServerData_GangBO = new gangBO { gold = 5, CashInHand = 100 };
        Constants.incrementPlayerCoins(3);
        Constants.decrementPlayerCash(40);
        Assert.Equal(8, ServerPreference.GetGold());
        Assert.Equal(60, ServerPreference.GetCash());
        // Taking all 8 coins leaves 0.
        Constants.decrementPlayerCoins(8);
        Assert.Equal(0, Constants.getPlayerCoins());
    }

    [Fact]
    public void ResolveTextSizeWrapsWordsAndLetsOnlyALongWordPassTheLength()
    {
        // With a length of 5, the only break falls after "ab", so "cd ef" stays together. A word
        // longer than the length, such as "abcdefgh", is kept whole on its own line, and text
        // within the length comes back unchanged.
        Assert.Equal("ab\ncd ef", Constants.ResolveTextSize("ab cd ef", 5));
        Assert.Equal("abcdefgh\nij", Constants.ResolveTextSize("abcdefgh ij", 5));
        Assert.Equal("one", Constants.ResolveTextSize("one", 30));
    }
}
