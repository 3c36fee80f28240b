/*
 * Builds the two scenes in code. "menu" is one loading object holding MenuManage, its two Texts
 * and a bar Image. "game" creates the message popup, the status Texts, two item bags, the death
 * panel and the UISeter they are handed to, then a ring of tiles, the dice, the player, and the
 * shop and ad buttons. Builders run while the engine defers Awake and OnEnable, so every field
 * wired here is set before any game code runs. The object names given here are what Program's
 * click and show match and print.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scenes "menu" and "game" from the game's classes, set and wired as the editor's scene
/// files would hold them. Objects are created in the order their Awake and Start run.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// One type per tile in ring order, with repeats allowed; its length of 38 sets the tile count,
    /// and the position formula in game is written for exactly 38.
    /// </summary>
    static readonly string[] places =
    {
        "平原", "草原", "驿站", "传送门", "树林", "基地", "海边", "港口", "副本", "平原",
        "修行", "草原", "雇佣兵同伴", "树林", "海边", "副本", "平原", "传送门", "草原", "魔王城堡",
        "树林", "驿站", "海边", "基地", "副本", "港口", "平原", "传送门", "草原", "修行",
        "树林", "雇佣兵同伴", "海边", "副本", "平原", "魔王城堡", "草原", "树林"
    };

    public static void register()
    {
        // These names are the keys that loadScene and LoadSceneAsync look up.
        Engine.register("menu", menu);
        Engine.register("game", game);
    }

    public static void menu()
    {
        GameObject loading = new GameObject("loading");
        MenuManage menuManage = loading.AddComponent<MenuManage>();
        menuManage.text = text("percent", "0%", loading);
        menuManage.text2 = text("loaded", "0%", loading);
        menuManage.image = child("bar", loading).AddComponent<Image>();
    }

    public static void game()
    {
        GameObject msg = new GameObject("msg");
        MSGManage msgManage = msg.AddComponent<MSGManage>();
        SetTimeOut timeOut = msg.AddComponent<SetTimeOut>();
        msgManage.text = text("msgText", "", msg);
        timeOut.timeBeforeDisable = 2;
        // Listeners run in the order added: the SetTimeOut component is enabled again, then the
        // whole msg object is deactivated, until MSGManage.show activates it once more.
        timeOut.ontimeout.AddListener(() => timeOut.enabled = true);
        timeOut.ontimeout.AddListener(() => msg.SetActive(false));

        Text playtimes = text("playtimes", "精力100");
        Text diamonds = text("diamonds", "钻石0");
        Text level = text("level", "等级1（升到下一级还需经验10）");
        Text life = text("life", "生命10/10");
        Text weapon = text("weapon", "武器：<color=yellow>无</color>+0");
        Text shield = text("shield", "防具：<color=yellow>无</color>+0");
        Text partner = text("partner", "同伴：<color=yellow>无</color>");
        Text horse = text("horse", "坐骑：<color=yellow>无</color>");
        Text normalAssets = text("normalAssets", "普通材料0");
        Text niceAssets = text("niceAssets", "珍稀材料0");
        Text money = text("money", "金钱0");
        Text power = text("power", "声望0");
        Text gametime = text("gametime", "光辉1年1月1日");
        Text testText = text("testText", "光辉1年1月1日");

        GameObject talents = bag("talents", "talentList", "talent");
        GameObject objects = bag("objects", "objectList", "object");

        // The death panel's Texts and buttons are its children, so deactivating diePanel takes
        // them all out of show's output and out of reach of click.
        GameObject diePanel = new GameObject("diePanel");
        Text dieTime1 = text("dieTime1", "0:0:0", diePanel);
        Text dieTime2 = text("dieTime2", "0:0:0", diePanel);
        Text powerToRetire = text("powerToRetire", "消耗声望1点", diePanel);
        Text diamondToRetire = text("diamondToRetire", "消耗钻石1点", diePanel);
        Button reviveByDiamond = button("reviveByDiamond", diePanel);
        Button reviveByFame = button("reviveByFame", diePanel);

        UISeter uiSeter = new GameObject("ui").AddComponent<UISeter>();
        uiSeter.playtimes_txt = playtimes;
        uiSeter.diamonds_txt = diamonds;
        uiSeter.level_txt = level;
        uiSeter.life_txt = life;
        uiSeter.weapon_txt = weapon;
        uiSeter.shield_txt = shield;
        uiSeter.partern_txt = partner;
        uiSeter.horse_txt = horse;
        uiSeter.normalAssets_txt = normalAssets;
        uiSeter.niceAssets_txt = niceAssets;
        uiSeter.money_txt = money;
        uiSeter.power_txt = power;
        uiSeter.gametime_txt = gametime;
        uiSeter.testText = testText;
        uiSeter.talents = talents;
        uiSeter.objects = objects;
        uiSeter.dieEventplane = diePanel;
        uiSeter.needTimeToRetire_txt1 = dieTime1;
        uiSeter.needTimeToRetire_txt2 = dieTime2;
        uiSeter.powerToRetire_txt = powerToRetire;
        uiSeter.diamondToRetire_txt = diamondToRetire;
        // On "光辉1年1月1日" this matches "1年" and captures the year digits "1".
        uiSeter.pattern = @"(\d+)年";
        reviveByDiamond.onClick.AddListener(uiSeter.btn_diamondToRetire);
        reviveByFame.onClick.AddListener(uiSeter.btn_powerToRetire);

        Chess[] tiles = new Chess[places.Length];
        for (int i = 0; i < tiles.Length; i++)
        {
            // Round the ring: right along the top, down, left along the bottom, then up.
            int index = i + 1;
            GameObject tile = new GameObject(string.Format("chess ({0})", index));
            // Worked through: index 1 gives (0,0) and index 12 gives (11,0); 13 to 19 step down at
            // x 11 to y -7; 20 to 31 run back along y -8 from x 11 to 0; 32 to 38 climb at x 0
            // from y -7 to -1, next to tile 1.
            tile.transform.position = new Vector3(
                index <= 12 ? index - 1 : index <= 19 ? 11 : index <= 31 ? 31 - index : 0,
                index <= 12 ? 0 : index <= 19 ? 12 - index : index <= 31 ? -8 : index - 39,
                0);
            tiles[i] = tile.AddComponent<Chess>();
            tiles[i].animator = tile.AddComponent<Animator>();
            tiles[i].index = index;
            tiles[i].type = places[i];
        }
        // A second pass is needed because each tile's next tile must already exist; the modulo
        // closes the ring, so tile 38 leads back to tile 1.
        for (int i = 0; i < tiles.Length; i++)
        {
            tiles[i].nextchess = tiles[(i + 1) % tiles.Length];
        }

        // One Text shared by MoveToChess and PlayerControl for the step count.
        Text steps = text("steps", "0");
        Text story = text("story", "");

        GameObject playchess = new GameObject("playchess");
        // Button, MoveToChess and DiceManage share one object because DiceManage finds MoveToChess
        // with GetComponent on its own object; clicking "playchess" rolls Range(1, 7), which gives
        // 1 to 6.
        Button roll = playchess.AddComponent<Button>();
        MoveToChess moveToChess = playchess.AddComponent<MoveToChess>();
        DiceManage diceManage = playchess.AddComponent<DiceManage>();
        roll.onClick.AddListener(diceManage.autoDown);
        moveToChess.text = steps;

        GameObject player = new GameObject("player");
        PlayerControl playerControl = player.AddComponent<PlayerControl>();
        // The Animator sits on a child, so GetComponent on the player finds none, while
        // GetComponentInChildren reaches it.
        child("playerSprite", player).AddComponent<Animator>();
        playerControl.numstepText = steps;
        playerControl.Proess_Text = story;
        playerControl.uiSeter = uiSeter;
        playerControl.testevent = 0;
        playerControl.buts = new List<Button>();
        for (int i = 1; i <= 4; i++)
        {
            Button but = button("but" + i);
            text("label" + i, "", but.gameObject);
            // These buttons are deactivated while the scene is being built, so they get no Awake
            // at load. Together with their labels, they stay out of FindObjectsOfType until
            // something activates them. After that, click can reach one by its label's text.
            but.gameObject.SetActive(false);
            playerControl.buts.Add(but);
        }

        button("testroll").onClick.AddListener(moveToChess.testrandom);
        button("auto").onClick.AddListener(playerControl.autoRandom);
        // The lambdas fix the arguments: time scale 1 or 2.
        button("speed1").onClick.AddListener(() => playerControl.settimescale(1));
        button("speed2").onClick.AddListener(() => playerControl.settimescale(2));

        ShopManage shopManage = new GameObject("shop").AddComponent<ShopManage>();
        shopManage.uiSeter = uiSeter;
        // The amounts are fixed here: 10 plays, 1000 money and an investment of 6.
        button("buyPlays").onClick.AddListener(() => shopManage.changPlaytimes(10));
        button("buyMoney").onClick.AddListener(() => shopManage.changeMoney(1000));
        button("recharge").onClick.AddListener(() => shopManage.invest(6));

        UnityAdsScript ads = new GameObject("ads").AddComponent<UnityAdsScript>();
        Button video = button("video");
        Text videoText = text("videoText", "", video.gameObject);
        video.onClick.AddListener(ads.ShowRewardedVideo);
        button("banner").onClick.AddListener(ads.ShowBanner);
        // Both a reward and a ready video refresh the same videoText through UISeter.
        ads.onreward.AddListener(() => uiSeter.updateVideotime(videoText));
        ads.onVideoReady.AddListener(() => uiSeter.updateVideotime(videoText));
        moveToChess.videoBtn = video;
        moveToChess.videoText = videoText;
    }

    /// <summary>
    /// With no parent the object is top level; otherwise it is appended to the parent's child list,
    /// whose order GetChild and the child searches follow.
    /// </summary>
    static GameObject child(string name, GameObject parent)
    {
        GameObject gameObject = new GameObject(name);
        if (parent != null)
        {
            gameObject.transform.parent = parent.transform;
        }
        return gameObject;
    }

    static Text text(string name, string value, GameObject parent = null)
    {
        Text text = child(name, parent).AddComponent<Text>();
        text.text = value;
        return text;
    }

    static Button button(string name, GameObject parent = null)
    {
        return child(name, parent).AddComponent<Button>();
    }

    /// <summary>
    /// A bag whose last child holds six item Texts, name1 to name6.
    /// </summary>
    static GameObject bag(string name, string listName, string itemName)
    {
        // The list is the bag's only child here, holding six Texts that start empty, such as
        // talent1 to talent6.
        GameObject bag = new GameObject(name);
        GameObject list = child(listName, bag);
        for (int i = 1; i <= 6; i++)
        {
            text(itemName + i, "", list);
        }
        return bag;
    }
}
