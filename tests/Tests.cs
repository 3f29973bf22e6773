/*
 * Checks the tutorial's steps, the pause, the arrow, the weapon's damage and the shop, each test
 * building a fresh Level and moving time only through Engine.Frame. Static state such as Time.time
 * and AppStore.paid carries over between tests.
 */
using UnityEngine;
using Xunit;

// One class: the tests share the engine's state, so they run one at a time.
public class Tests
{
    [Fact]
    public void StepsAdvanceByNextAndByAClickOnlyOnSteps1And6()
    {
        var level = new Level("Level1");
        Engine.Frame();
        Assert.Equal(0, level.Step());
        level.tutorial.NextTutorial();
        Engine.Frame(click: true);
        Engine.Frame(click: true);
        // Two clicks, yet the expected step is 2: one click moves past step 1, and step 2 is not
        // meant to take a click.
        Assert.Equal(2, level.Step());
        for (int i = 0; i < 4; i++)
        {
            level.tutorial.NextTutorial();
        }
        Engine.Frame(click: true);
        // Four Next calls take step 2 to 6, and the click on step 6 gives 7; the last Next leaves
        // no step active, hence -1.
        Assert.Equal(7, level.Step());
        level.tutorial.NextTutorial();
        Assert.Equal(-1, level.Step());
    }

    [Fact]
    public void GameStopHoldsTimeScaleAtZero()
    {
        var level = new Level("Level1");
        level.tutorial.gameStop = true;
        Engine.Frame();
        Assert.Equal(0.0f, Time.timeScale);
        level.tutorial.gameStop = false;
        Engine.Frame();
        Assert.Equal(1.0f, Time.timeScale);
    }

    [Theory]
    [InlineData("Level1", "00010")]
    [InlineData("Level2", "00000")]
    public void ArrowShowsExactlyWhileStep3IsActiveInLevel1(string scene, string shownOnSteps)
    {
        var level = new Level(scene);
        var shown = "";
        for (int step = 0; step < 5; step++)
        {
            Engine.Frame();
            // One digit per step 0 to 4, so "00010" means the arrow shows only on step 3.
            shown += level.arrow.tutArrow.activeInHierarchy ? 1 : 0;
            level.tutorial.NextTutorial();
        }
        Assert.Equal(shownOnSteps, shown);
    }

    [Fact]
    public void WeaponHurtsTheOtherSideOncePerChargeOfScaledTime()
    {
        var level = new Level("Level1");
        level.tutorial.gameStop = true;
        Engine.Frame();
        level.Touch(level.enemy);
        level.Touch(level.enemy);
        level.Touch(level.friendly);
        Assert.InRange(level.weapon.GetComponent<AudioSource>().pitch, 0.9f, 1.1f);
        // The first touch takes 25 from the enemy, the second comes within the charge, and
        // friendly is spared while againstEnemy is true.
        Assert.Equal((75, 100), (level.enemy.curHealth, level.friendly.curHealth));
        // With timeScale at 0 this 5.0 adds no scaled time, so the next touch does no damage.
        Engine.Frame(5.0f);
        level.Touch(level.enemy);
        level.tutorial.gameStop = false;
        Engine.Frame();
        // In scaled time the Frame before adds 0.1 × 0 and this one adds 1.0, so the enemy drops
        // to 50; friendly is missed 0.5 later and drops to 75 at 1.0.
        Engine.Frame(1.0f);
        level.Touch(level.enemy);
        Engine.Frame(0.5f);
        level.weapon.againstEnemy = false;
        level.Touch(level.friendly);
        Engine.Frame(0.5f);
        level.Touch(level.friendly);
        Assert.Equal((50, 75), (level.enemy.curHealth, level.friendly.curHealth));
    }

    [Fact]
    public void ShopFillsManaForAVideoAndSellsOnlyWhenPaid()
    {
        var level = new Level("Level1");
        level.shop.BuyFullMana();
        level.shop.BuyGiant();
        level.shop.BuyNoAds();
        Assert.Equal((true, false, false), (level.shop.fullMana, level.purchaser.giant, level.purchaser.noAds));
        AppStore.paid = true;
        level.shop.BuyGiant();
        Assert.Equal((true, false), (level.purchaser.giant, level.purchaser.noAds));
        level.shop.BuyNoAds();
        AppStore.paid = false;
        Assert.True(level.purchaser.noAds);
    }
}
