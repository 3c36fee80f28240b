/*
 * Drives the whole game through the Play helpers and the engine frame loop. Each test seeds
 * PlayerPrefs, loads the game scene, clicks buttons by GameObject name, and checks Text contents
 * and UISeter fields. Where the code allows it, randomness is pinned with PlayerControl.testevent
 * and autowin. Where it cannot be pinned, a test loops up to 20 times until the wanted branch
 * shows. The tests share PlayerPrefs, Time.timeScale and static instances, which is why Play turns
 * off parallel test runs.
 */
using System;
using Excel;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each job the game does, through the scenes that example/ builds.
/// </summary>
public class JobTests
{
    [Fact]
    public void loadingBarFillsThenGameTakesOver()
    {
        Scenes.register();
        Engine.loadScene("menu");
        string percent = "";
        int frames = 0;
        // The loop ends once the percent label is gone, which marks the hand-over to the game. The
        // 2000-frame cap stops a stuck bar from hanging the run.
        while (GameObject.Find("percent") != null && frames < 2000)
        {
            // The label is read before Engine.frame, so the last value kept is the one from the
            // final frame the label existed, and that value must be 100%.
            percent = Play.text("percent");
            Engine.frame();
            frames++;
        }
        Assert.Equal("100%", percent);
        // This pins the bar's length to about a thousand frames, with ten frames of slack.
        Assert.InRange(frames, 1000, 1010);
        Assert.True(Play.shown("playchess"));
    }

    [Fact]
    public void savedGameComesBackAtStart()
    {
        // Each pair becomes an int or string PlayerPrefs entry before the scene loads, so together
        // they act as a saved game.
        PlayerControl control = Play.start(("LEVEL", 3), ("MONEY", 500), ("MONTH", 2), ("DAY", 7),
            ("TALENTS0", "防御"), ("OBJECTS1", "复活卡x2"), ("PROESS_TEXT", "上次的故事"));
        Assert.StartsWith("等级3", Play.text("level"));
        Assert.Equal("金钱500", Play.text("money"));
        Assert.Equal("光辉1年2月7日", Play.text("gametime"));
        Assert.Equal("防御", Play.text("talent1"));
        // TALENTS0 fills talent1 and OBJECTS1 fills object2, so the saved slots are zero-based and
        // the UI names are one-based.
        Assert.False(Play.shown("talent2"));
        Assert.Equal("复活卡x2", Play.text("object2"));
        Assert.Equal("上次的故事", Play.text("story"));
        // DAY is also the tile index: day 7 puts the player on chess (7).
        Assert.Equal(7, control.chess.index);
        Assert.Equal(GameObject.Find("chess (7)").transform.position, control.transform.position);
    }

    [Fact]
    public void rollWalksThatManyTilesAndCostsAPlay()
    {
        PlayerControl control = Play.start();
        control.testevent = 11;
        Play.click("playchess");
        // The roll is read right after the click, before Engine.run lets the walk count steps down
        // to 0.
        int rolled = int.Parse(Play.text("steps"));
        Engine.run(3.5f);
        Assert.InRange(rolled, 1, 6);
        Assert.Equal("0", Play.text("steps"));
        // Day and tile both start at 1 on fresh prefs and move by the roll. For example, a roll of
        // 4 gives day 5 and tile 5.
        Assert.Equal(1 + rolled, Play.ui.day);
        Assert.Equal(1 + rolled, control.chess.index);
        // The real roll cost one play, leaving 99. The testroll below leaves it at 99, so only
        // playchess charges a play.
        Assert.Equal(99, Play.ui.playtimes);

        Play.testroll();
        // testroll always walks two tiles: with a roll of 4, tile 5 becomes tile 7.
        Assert.Equal(3 + rolled, control.chess.index);
        Assert.Equal(99, Play.ui.playtimes);
    }

    [Fact]
    public void aWonFightGivesExpMaterialsMoneyAndALevel()
    {
        // autowin 2 wins sheet1's first fight. NEEDEXP 1 lets that one win reach level 2.
        Play.fight(2, ("NEEDEXP", 1));
        Assert.Equal("等级2（升到下一级还需经验11）", Play.text("level"));
        Assert.Equal("生命20/20", Play.text("life"));
        Assert.Equal("武器：<color=yellow>无</color>+10", Play.text("weapon"));
        Assert.Equal("防具：<color=yellow>无</color>+4", Play.text("shield"));
        Assert.Equal("普通材料12", Play.text("normalAssets"));
        Assert.Equal("珍稀材料2", Play.text("niceAssets"));
        Assert.Equal("金钱140", Play.text("money"));
        // No brace left in the story means every placeholder in the event text was filled.
        Assert.DoesNotContain("{", Play.text("story"));
    }

    [Fact]
    public void aLostFightBelowLevelTenEndsInARescue()
    {
        // autowin 1 loses the fight. At level 9, that loss must not open the death panel.
        Play.fight(1, ("LEVEL", 9));
        Assert.Contains("一位神秘战士冲了上来", Play.text("story"));
        Assert.DoesNotContain("{", Play.text("story"));
        Assert.False(Play.shown("diePanel"));
        Assert.True(Play.canRoll());
    }

    [Fact]
    public void deathFromLevelTenIsRevivedWithDiamondsOrFame()
    {
        // One diamond and one point of fame pay for exactly one revive each, so three deaths walk
        // through both paths and their refusals.
        Play.fight(1, ("LEVEL", 10), ("NEEDTIMETORETIRE", 60), ("DIAMONDS", 1), ("POWER", 1));
        Assert.True(Play.shown("diePanel"));
        Assert.False(Play.canRoll());
        Play.click("reviveByDiamond");
        Assert.False(Play.shown("diePanel"));
        Assert.Equal("钻石0", Play.text("diamonds"));
        // After a revive the diamond price rises from 1 to 2.
        Assert.Equal("消耗钻石2点", Play.ui.diamondToRetire_txt.text);
        Assert.True(Play.canRoll());

        // Second death: the one diamond is spent and the price is 2, so the diamond revive is
        // refused and fame pays instead.
        Play.testroll();
        Play.click("reviveByDiamond");
        Assert.Equal("钻石不够", Play.text("msgText"));
        Play.click("reviveByFame");
        Assert.False(Play.shown("diePanel"));
        Assert.Equal("声望0", Play.text("power"));
        Assert.Equal(2, Play.ui.powerToRetire);

        // Third death: fame is 0 against a price of 2, so the panel stays open.
        Play.testroll();
        Play.click("reviveByFame");
        Assert.Equal("声望不够", Play.text("msgText"));
        Assert.True(Play.shown("diePanel"));
    }

    [Fact]
    public void demonCastleWonWithFameGivesARelic()
    {
        // From day 18, testroll lands on the castle. Level 50 and fame 11 let the player enter and
        // keep the relic.
        PlayerControl control = Play.start(("LEVEL", 50), ("POWER", 11), ("DAY", 18));
        Play.testroll();
        Assert.Equal("进去", Play.text("label1"));
        // These are set after landing, so they pin only the castle fight, to a win.
        control.testevent = 6;
        control.autowin = 2;
        Play.click("进去");
        Assert.True(Play.shown("object1"));
        // The relic must be one of col_2s entries 32 to 36.
        Assert.Contains(Play.text("object1"), sheet3.instanse.col_2s.GetRange(32, 5));
        Assert.Contains("得到神器", Play.text("story"));
    }

    [Theory]
    [InlineData(1500, true)]
    [InlineData(999, false)]
    public void postStationSellsAHorseForItsPrice(int money, bool bought)
    {
        // Fresh prefs start on day 1, so testroll lands on tile 3, where the horse costs 1000.
        Play.start(("MONEY", money));
        Play.testroll();
        Assert.Contains("需要金钱1000", Play.text("story"));
        Play.click("购买坐骑");
        Assert.Equal(bought ? money - 1000 : money, Play.ui.money);
        Assert.Equal(bought ? sheet3.instanse.col_2s[37] : "无", Play.ui.horseName);
        // The shortage line appears exactly when the purchase fails.
        Assert.Equal(!bought, Play.text("story") == "所需材料或金钱不够");
    }

    [Fact]
    public void mercenaryRecruitsAPartner()
    {
        // From day 11 the player lands on tile 13. Recruiting takes all 1000 money.
        Play.start(("MONEY", 1000), ("DAY", 11));
        Play.testroll();
        Play.click("招募");
        Assert.Equal("同伴：<color=yellow>初级战士</color>", Play.text("partner"));
        Assert.Equal(0, Play.ui.money);
    }

    [Fact]
    public void baseForgesGearOrFailsForItsPrice()
    {
        // From day 4 the player lands on tile 6.
        Play.start(("MONEY", 1000), ("NORMALASSETS", 100), ("NICEASSETS", 10), ("DAY", 4));
        Play.testroll();
        Play.click("铸造");
        // Forging uses up all money and materials, whether it succeeds or fails.
        Assert.Equal(0, Play.ui.money + Play.ui.normalAssets + Play.ui.niceAssets);
        // A success shows up as weapon col_2s[0] or shield col_2s[16].
        bool forged = Play.ui.weaponName == sheet3.instanse.col_2s[0] || Play.ui.shieldName == sheet3.instanse.col_2s[16];
        Assert.Equal(!forged, Play.text("story") == "铸造失败");
    }

    [Fact]
    public void portFishingBringsMoneyOrNothing()
    {
        // From day 6 the player lands on tile 8. 20000 money covers twenty 1000-money trips.
        PlayerControl control = Play.start(("MONEY", 20000), ("DAY", 6));
        bool caught = false;
        // The catch is random. The test fails only if all 20 trips return empty.
        for (int i = 0; i < 20 && !caught; i++)
        {
            // This moves the player back to tile 6 so that each testroll lands on the port again.
            control.tranformToChess(6);
            Play.testroll();
            // charged is the balance after the 1000-money fee.
            int charged = Play.ui.money - 1000;
            Play.click("钓鱼");
            caught = Play.text("story") != "突遭暴雨，无获而返";
            if (caught)
            {
                // A catch adds between 1000 and 2000 on top of the charged balance, and the story
                // must report that exact gain.
                Assert.InRange(Play.ui.money, charged + 1000, charged + 2000);
                Assert.Contains("获得金钱<color=#f9f5bc>" + (Play.ui.money - charged), Play.text("story"));
            }
            else
            {
                Assert.Equal(charged, Play.ui.money);
            }
        }
        Assert.True(caught);
    }

    [Theory]
    [InlineData(11, "", "获得新技能")]
    [InlineData(10, "", "名声不够，不能学新技能")]
    [InlineData(100, "防御", "可是这个技能你已学会")]
    public void trainingTeachesASkillWhenFameAllows(int power, string known, string said)
    {
        // From day 9 the player lands on tile 11. 30000 money covers up to 20 lessons.
        PlayerControl control = Play.start(("MONEY", 30000), ("POWER", power), ("DAY", 9), ("TALENTS0", known));
        for (int i = 0; i < 20 && !Play.text("story").Contains(said); i++)
        {
            control.tranformToChess(9);
            Play.testroll();
            Play.click("学技能");
        }
        Assert.Contains(said, Play.text("story"));
        // talent1 shows when a skill was already known or fame is above 10. Fame 11 learns a
        // skill; fame 10 is refused.
        Assert.Equal(known != "" || power > 10, Play.shown("talent1"));
    }

    [Fact]
    public void cancelHidesTheChoicesAndFreesTheRoll()
    {
        Play.start();
        Play.testroll();
        // Landing shows the choice buttons and locks the roll until a choice is made.
        Assert.True(Play.shown("but2"));
        Assert.False(Play.canRoll());
        Play.click("取消");
        Assert.False(Play.shown("but1"));
        Assert.False(Play.shown("but2"));
        Assert.True(Play.canRoll());
    }

    [Theory]
    [InlineData(2, 28)]
    [InlineData(26, 18)]
    [InlineData(16, 4)]
    public void teleportsSendThePlayerRoundTheGates(int day, int to)
    {
        // The three rows show landing on tiles 4, 28 and 18 sending the player on to 28, 18 and 4.
        PlayerControl control = Play.start(("DAY", day));
        Play.testroll();
        Assert.Equal(to, control.chess.index);
        Assert.Equal(GameObject.Find(string.Format("chess ({0})", to)).transform.position, control.transform.position);
    }

    [Fact]
    public void autoPlayRollsByItselfAndCancelsChoices()
    {
        PlayerControl control = Play.start();
        control.testevent = 11;
        Play.click("auto");
        // Within 1.1 seconds, auto mode has made exactly one roll.
        Engine.run(1.1f);
        Assert.Equal(99, Play.ui.playtimes);
        Engine.run(5.5f);
        // The check is a bound because the number of auto rolls in 5.5 seconds is not pinned. At
        // least one more roll must happen, which means the choices were cancelled.
        Assert.True(Play.ui.playtimes <= 98);
    }

    [Fact]
    public void speedSetsTheTimeScale()
    {
        Play.start();
        Play.click("speed2");
        Assert.Equal(2, Time.timeScale);
        Play.click("speed1");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void playsRefillWhilePlayingAndWhileClosed()
    {
        // Closed for 10 minutes, at one play per 180 seconds, gives 3 plays: 50 becomes 53.
        // Another 180.1 seconds adds the fourth.
        Play.start(("PLAYTIMES", 50), (TimeController.PREGAMETTIME, DateTime.Now.AddMinutes(-10).ToString("o")));
        Assert.Equal(53, Play.ui.playtimes);
        Engine.run(180.1f);
        Assert.Equal(54, Play.ui.playtimes);
        // The last-game stamp is rewritten to within five seconds of now.
        Assert.InRange(TimeController.Instance.getTime(TimeController.PREGAMETTIME), DateTime.Now.AddSeconds(-5), DateTime.Now);
    }

    [Fact]
    public void shopSellsPlaysAndMoneyForDiamonds()
    {
        // 5 diamonds fill 95 plays to 100 and leave 0, so buyMoney is then refused.
        Play.start(("DIAMONDS", 5), ("PLAYTIMES", 95));
        Play.click("buyPlays");
        Assert.Equal("钻石0", Play.text("diamonds"));
        Assert.Equal("精力100", Play.text("playtimes"));
        Play.click("buyMoney");
        Assert.Equal("钻石不够", Play.text("msgText"));
        Play.click("recharge");
        // A recharge adds 6 diamonds and 6 fame.
        Assert.Equal("钻石6", Play.text("diamonds"));
        Assert.Equal("声望6", Play.text("power"));
        Play.click("buyPlays");
        Assert.Equal("精力已满", Play.text("msgText"));
        Play.click("buyMoney");
        // With plays full, only buyMoney goes through: 1 diamond for 1000 money.
        Assert.Equal("钻石5", Play.text("diamonds"));
        Assert.Equal("金钱1000", Play.text("money"));
    }

    [Theory]
    [InlineData(10, 10, "今日剩余次数9/10")]
    [InlineData(0, 0, "今日剩余次数0/10")]
    public void rewardedVideoGivesDiamondsUpToTheDaysLimit(int left, int diamonds, string videoText)
    {
        // Each video gives 10 diamonds and uses one of the 10 daily views. At 0 views left, the
        // video gives nothing.
        Play.start(("VIDIEOTIME", left));
        Play.click("video");
        Assert.Equal("钻石" + diamonds, Play.text("diamonds"));
        Assert.Equal(videoText, Play.text("videoText"));
        Assert.Equal(left > 0 ? "第1次-->获得钻石10" : "当天休养次数达上限", Play.text("msgText"));
    }

    [Fact]
    public void bannerIsShownThroughTheBannerPlacement()
    {
        Play.start();
        // Console output is captured, and the finally block restores it even if the click fails,
        // so later tests write to the real console.
        System.IO.TextWriter console = Console.Out;
        System.IO.StringWriter shown = new System.IO.StringWriter();
        Console.SetOut(shown);
        try
        {
            Play.click("banner");
        }
        finally
        {
            Console.SetOut(console);
        }
        // The only sign of the ad call is its console line.
        Assert.Equal("banner shown: Banner", shown.ToString().Trim());
    }

    [Fact]
    public void messagePopupHidesAfterTwoSecondsEachTime()
    {
        Play.start();
        Assert.False(Play.shown("msg"));
        // The second pass checks that the two-second timer starts again each time the popup is
        // shown.
        for (int i = 0; i < 2; i++)
        {
            Play.click("buyPlays");
            // The popup is still showing at 1.9 seconds and gone by 2.1 seconds.
            Engine.run(1.9f);
            Assert.Equal("钻石不够", Play.text("msgText"));
            Engine.run(0.2f);
            Assert.False(Play.shown("msg"));
        }
    }

    [Fact]
    public void editorMenuResetsTheDayAndTurnsTheMonth()
    {
        // The first menu item resets video views to 10, FREERETIRE to 3, the fame price to 1 and
        // the need time to 60.
        Play.start(("VIDIEOTIME", 2), ("FREERETIRE", 0), ("POWERTORETIRE", 5), ("MONTH", 3), ("DAY", 20));
        Assert.True(Program.menu("每日更新"));
        Assert.Equal(10, Play.ui.vidieoTime);
        Assert.Equal(3, PlayerPrefs.GetInt("FREERETIRE"));
        Assert.Equal("消耗声望1点", Play.ui.powerToRetire_txt.text);
        Assert.Equal(60, Play.ui.needTimeToRetire);
        // The next-month item moves month 3 to month 4, day 1.
        Assert.True(Program.menu("下月"));
        Assert.Equal("光辉1年4月1日", Play.text("gametime"));
    }
}
