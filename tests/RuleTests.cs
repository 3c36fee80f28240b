/*
 * Checks the edge rules behind the jobs using the same Play helpers: the date wrapping past the
 * last tile, the death timer after a loss and at start-up, the castle's level-50 gate, the relic's
 * fame and duplicate rules, revive cards in an empty bag, SetTimeOut's enable event, and refusing
 * gear or horses no better than what is already held.
 */
using System;
using Excel;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests
{
    [Theory]
    [InlineData(1, 37, "光辉1年2月1日")]
    [InlineData(5, 38, "光辉2年1月2日")]
    public void walkingPastTheLastTileTurnsTheMonthAndTheYear(int month, int day, string date)
    {
        PlayerControl control = Play.start(("MONTH", month), ("DAY", day));
        control.testevent = 11;
        Play.testroll();
        Assert.Equal(date, Play.text("gametime"));
        // Two tiles from day 37 wraps to tile 1 and turns month 1 into month 2. From month 5, day
        // 38 wraps to tile 2 and turns the year.
        Assert.Equal((day + 1) % 38 + 1, control.chess.index);
    }

    [Fact]
    public void deathPanelClosesWhenItsTimeRunsOut()
    {
        // No NEEDTIMETORETIRE is seeded, so by the time of these asserts the death panel is
        // already closed and the need time reads 60 again.
        Play.fight(1, ("LEVEL", 10));
        Assert.False(Play.shown("diePanel"));
        Assert.Equal(60, Play.ui.needTimeToRetire);
        Assert.True(Play.canRoll());
    }

    [Fact]
    public void deathPanelStillRunningReopensAtStart()
    {
        // A death stamped now with 60 seconds needed reopens the panel at start with 0:0:59 left.
        Play.start(("DIETIME", DateTime.Now.ToString("o")), ("NEEDTIMETORETIRE", 60));
        Assert.True(Play.shown("diePanel"));
        Assert.False(Play.canRoll());
        Assert.Equal("0:0:59", Play.text("dieTime1"));
    }

    [Fact]
    public void demonCastleBelowLevelFiftyIsLeftAlone()
    {
        // Default level is below 50, so the player is sent away with no choice to make.
        Play.start(("DAY", 18));
        Play.testroll();
        Assert.Contains("你惶恐不安的离开了", Play.text("story"));
        Assert.False(Play.shown("but1"));
        Assert.True(Play.canRoll());
    }

    [Theory]
    [InlineData(10, 0, "名声不够，神器消失")]
    [InlineData(100, 5, "同一样神器，不能同时携带")]
    public void relicNeedsFameAndCannotBeHeldTwice(int power, int held, string said)
    {
        (string, object)[] prefs = new (string, object)[held + 2];
        prefs[0] = ("LEVEL", 50);
        prefs[1] = ("POWER", power);
        for (int i = 0; i < held; i++)
        {
            // The held relics fill OBJECTS0 onward with col_2s entries 32 onward.
            prefs[i + 2] = ("OBJECTS" + i, sheet3.instanse.col_2s[32 + i]);
        }
        PlayerControl control = Play.start(prefs);
        // testevent 5 pins the first landing. Then 6 and autowin 2 pin the castle fight to a win.
        control.testevent = 5;
        Play.testroll();
        control.testevent = 6;
        control.autowin = 2;
        Play.click("进去");
        Assert.Contains(said, Play.text("story"));
        Assert.Equal(held > 0, Play.shown("object1"));
        // With five relics held, object6 stays hidden, so the duplicate is not added.
        Assert.Equal(held > 5, Play.shown("object6"));
    }

    [Fact]
    public void reviveCardsTakeTheCountAskedForInAnEmptyBag()
    {
        Play.start();
        Play.ui.retireCard = 0;
        Assert.False(Play.shown("object1"));
        // Setting the count straight into an empty bag shows it in object1.
        Play.ui.retireCard = 3;
        Assert.Equal("复活卡x3", Play.text("object1"));
    }

    [Fact]
    public void timeOutRaisesOnEnableOnceWhenFirstShown()
    {
        Play.start();
        GameObject popup = new GameObject("popup");
        popup.SetActive(false);
        int raised = 0;
        popup.AddComponent<SetTimeOut>().onenable.AddListener(() => raised++);
        // Activating the popup after adding the component raises onenable once within a frame.
        popup.SetActive(true);
        Engine.frame();
        Assert.Equal(1, raised);
    }

    [Fact]
    public void horseNoBetterThanTheOneRiddenIsLetGo()
    {
        Play.start(("MONEY", 1000), ("HORSENAME", sheet3.instanse.col_2s[37]));
        Play.testroll();
        Play.click("购买坐骑");
        Assert.Contains("可是还没你现在的好，放掉", Play.text("story"));
        // The 1000 money is spent even though the horse is let go.
        Assert.Equal(0, Play.ui.money);
    }

    [Fact]
    public void forgedGearNoBetterThanTheOneWornIsThrownAway()
    {
        PlayerControl control = Play.start(("MONEY", 20000), ("NORMALASSETS", 2000), ("NICEASSETS", 200),
            ("WEAPONNAME", sheet3.instanse.col_2s[0]), ("SHIELDNAME", sheet3.instanse.col_2s[16]));
        // The loop stops on a successful forge. The story must then also hold the throw-away line,
        // because the worn gear is no worse.
        for (int i = 0; i < 20 && !Play.text("story").Contains("获得新装备"); i++)
        {
            control.tranformToChess(4);
            Play.testroll();
            Play.click("铸造");
        }
        Assert.Contains("可是没有你现在的好，丢掉", Play.text("story"));
    }
}
