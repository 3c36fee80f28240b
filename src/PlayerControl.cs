/*
 * Moves the player piece around a ring of board tiles and resolves the event on the tile where it
 * stops. The dice text holds the steps left. playerMove tweens one tile, and OnPlayerMoveComplete
 * decrements the steps and repeats until they reach zero. setChessEvent then picks a sheet1 row,
 * and ChessEventHandle applies rewards, fights and purchases. It shows choice buttons, expands
 * placeholders in the event text, and displays and saves that text through PlayerPrefs. A button
 * click may charge costs and call setChessEvent again with "按钮" plus its label, which chains a
 * follow-up event. The fields chessEvent and chessEventProess carry the current event between
 * these steps.
 */
using Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PlayerControl : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it refers to the last started instance.
    /// </summary>
    public static PlayerControl instanse { get; set; }
    /// <summary>
    /// Copied into Time.timeScale every frame by Update, so a value set through settimescale
    /// applies from the next frame.
    /// </summary>
    public float timescale = 1;
    public Chess chess;
    public Text numstepText;
    Animator animator;
    /// <summary>
    /// Event kind from col_1 of the chosen row. Every switch in this class keys on it.
    /// </summary>
    string chessEvent;
    string chessEventPosition;
    /// <summary>
    /// Event text being built. It starts from col_3 and is rewritten by each handler step before
    /// being shown.
    /// </summary>
    string chessEventProess;
    string preChessEventProess;
    public Text Proess_Text;
    /// <summary>
    /// When above zero, findEventInExcel returns row testevent - 1 whatever the tile.
    /// </summary>
    public int testevent = 1;
    /// <summary>
    /// Choice buttons. initEventButs sets their labels and visibility, and Start routes their
    /// clicks to butClickHandle.
    /// </summary>
    public List<Button> buts;
    public UISeter uiSeter;
    public void settimescale(float value) {
        timescale = value;
    }
    /// <summary>
    /// The getter reads the saved text, or the intro text when no value is saved. The setter shows
    /// the value on Proess_Text and saves it.
    /// </summary>
    string proessText
    {
        get
        {
            return PlayerPrefs.GetString("PROESS_TEXT", "\r新年第一天，你刚刚结束了勇者学院的毕业仪式，即将踏上打倒魔王的冒险之旅。" +
                "\r\n校长除了给你派发了毕业证书外，还有一本冒险手册，上面记载着：" +
                "\r\n" +
                "\r<color=#f9ee39>\n点击骰子角色会移动，每次移动到不一样的区域，发现的事件也不一样哦。" +
                "\r" +
                "虽然角色不会因为死亡而结束游戏，但......(由于印刷质量问题，上面的字体模糊不清)" +
                "\r</color>\n" +
                "\r" +
                "\r\n你虽然看不清手册中后面要表达什么，还是小心翼翼的放进了背包里。"
                );
        }
        set
        {
            Proess_Text.text = value;
            PlayerPrefs.SetString("PROESS_TEXT", value);
        }
    }
    /// <summary>
    /// Auto mode. When it is on, every place that re-enables the dice also arms the 60-frame auto
    /// roll on MoveToChess.
    /// </summary>
    bool isAuto;
    public void autoRandom()
    {
        isAuto = !isAuto;
        if (isAuto)
        {
            GameObject.Find("playchess").GetComponent<MoveToChess>().timeTorandom = 60;
        }
        
    }

    /// <summary>
    /// 0 rolls the fight normally. 1 forces a loss, and 2 or more forces a win (see iswin).
    /// </summary>
    public int autowin = 0;
    public void updataPlayTimes() {
        // One play is credited per 3 whole minutes since the saved time, using integer division:
        // 10 minutes gives 3.
        int addTimes = (int) DateTime.Now.Subtract(TimeController.Instance.getTime(TimeController.PREGAMETTIME)).TotalMinutes ;
        addTimes = addTimes/3;
        // Playtimes is reloaded from PlayerPrefs (default 100) before the offline credit is added.
        uiSeter.playtimes = PlayerPrefs.GetInt("PLAYTIMES", 100);
        uiSeter.playtimes += addTimes;
    }
    // Use this for initialization
    void Start()
    {
        instanse = this;
        animator = GetComponentInChildren<Animator>();
     
        // Reads the saved or default text and writes it back. The setter's side effect puts it on
        // screen and saves the default on first run.
        proessText = proessText;

        MSGManage.instanse.gameObject.SetActive(false) ;
        // Each foreach iteration has its own variable, so each listener passes its own button.
        foreach (var but in buts)
        {
            but.onClick.AddListener(() =>
            {
                butClickHandle(but);
            });
        }
        // Every 180 seconds of scaled time, one play is added and the time is saved. This is the
        // same 3-minute rate updataPlayTimes credits for time away.
        StartCoroutine(SetTimeOut.CallWithDelayEver(180, () => {
            uiSeter.playtimes += 1;
            TimeController.Instance.saveTime(TimeController.PREGAMETTIME, DateTime.Now);
        }));
        updataPlayTimes();
        // uiSeter.day doubles as the tile index, since each step increments it.
        tranformToChess( uiSeter.day);
    }
    /// <summary>
    /// Closes a choice: it hides all choice buttons, re-enables the dice and re-arms the auto roll.
    /// </summary>
    public void cancle() {

        foreach (Button b in buts)
        {
            b.gameObject.SetActive(false);
        }
        GameObject.Find("playchess").GetComponent<Button>().enabled = true;
        if (isAuto)
        {
            GameObject.Find("playchess").GetComponent<MoveToChess>().timeTorandom = 60;
        }
    }
    void butClickHandle(Button but)
    {
        // Costs are read back out of the current event text with these patterns, so whatever
        // numbers the finished text shows after those phrases are what gets charged.
        int needassets = UISeter._get3(chessEventProess,@"需要普通材料(\d+)",1);
        int needNiceassets = UISeter._get3(chessEventProess, @"需要珍稀材料(\d+)", 1);
        int needmoney = UISeter._get3(chessEventProess, @"需要金钱(\d+)", 1);
        // The label was set by initEventButs from a "{按钮…}" placeholder.
        switch (but.GetComponentInChildren<Text>().text)
        {
          
            case "进去":
            case "铸造":
            case "购买坐骑":
            case "招募":
            case "钓鱼":
            case "学技能":
                // Any single shortage aborts. Nothing is deducted and the choice is closed.
                if (uiSeter.money < needmoney ||uiSeter.normalAssets <needassets ||uiSeter.niceAssets < needNiceassets)
                {
                    proessText = "所需材料或金钱不够";
                    cancle();
                    return;
                }
                uiSeter.money -= needmoney;
                uiSeter.normalAssets -=needassets;
                uiSeter.niceAssets -= needNiceassets;
                // Chains a second event. findEventInExcel searches col_2 for, for example, "按钮铸造",
                // and that row's col_1 drives ChessEventHandle.
                setChessEvent("按钮" + but.GetComponentInChildren<Text>().text);
             
                break;
        
            case "取消":
                cancle();
                break;
            // This label has no effect, so the buttons stay shown.
            case "看广告":

                break;
            case "复活卡":
                // With no card the click does nothing and the buttons stay open.
                if (uiSeter.retireCard == 0) return;
                uiSeter.retireCard--;
                cancle();
                break;

            case "免费":
                if (uiSeter.freeRetire == 0) return;
                uiSeter.freeRetire--;
                cancle();
                break;
        }


    }

    public int level
    {
        get
        {
            return 1;
        }
    }
    // Update is called once per frame
    void Update()
    {
        Time.timeScale = timescale;
    }
    public void tranformToChess(int indexchess) {
        // Tiles are found by scene name: index 4 looks up "chess (4)".
        chess = GameObject.Find(string.Format("chess ({0})", indexchess)).GetComponent<Chess>();
        gameObject.transform.position =
            new Vector3(chess.transform.position.x, chess.transform.position.y, gameObject.transform.position.z);
    }
    public void playerMove()
    {

        // The step count lives in the dice text, so moving only happens while it is above zero.
        if (YP.getText(numstepText) > 0)
        {
            chess.animator.SetTrigger("active");
            chess = chess.nextchess;
           
            string triggerName;
            // The direction comes from the destination index. Below 20, 13–19 is "down" and the
            // rest "right". From 20 on, above 31 is "up" and the rest "left". For example, 15
            // gives down, 25 gives left and 33 gives up.
            if (chess.index < 20)
            {
                triggerName = chess.index > 12 ? "down" : "right";
            }
            else
            {
                triggerName = chess.index > 31 ? "up" : "left";
            }
            // All four direction flags are cleared first so that only one is true.
            setIdle();
            animator.SetBool(triggerName, true);
            // iTween sends OnPlayerMoveComplete to this object after the 0.5-second move.
            iTween.MoveTo(gameObject, iTween.Hash("x", chess.transform.position.x, "y", chess.transform.position.y, "time", .5f, "oncomplete", "OnPlayerMoveComplete"));
            
        }
    }
    public void OnPlayerMoveComplete()
    {
        
        uiSeter.day++;
        // Each finished hop decrements the steps and starts the next one. The tile event is
        // resolved only on the last tile.
        YP.setText(numstepText ,YP.getText(numstepText) - 1);
        if (YP.getText(numstepText) > 0)
        {
            playerMove();
            proessText = "";
        }
        else
        {
            setIdle();
            setChessEvent(chess.type);
        
        }

    }

    /// <summary>
    /// Picks a random sheet1 row whose col_2 contains the tile or button key. It needs at least one
    /// match, because an empty match makes temp[...] throw.
    /// </summary>
    Excel.sheet1_RowData findEventInExcel (string target){
        if (testevent > 0) {
            return sheet1.instanse.datas[testevent - 1];
        }
        List<sheet1_RowData> temp = sheet1.instanse.datas.FindAll(delegate (sheet1_RowData item) {
            return item.col_2.Contains(target);
        });
        sheet1_RowData result = temp[UnityEngine.Random.Range(0, temp.Count)];
        // Any monster row is swapped for one of the first three rows. This rolls monster strength
        // by player level.
        if (result.col_1 == "小怪" || result.col_1 == "精英怪物" || result.col_1 == "BOSS")
        {
            float[] pro_xiaoguai   = new float[] { 0.8f, 0.15f,0.05f};
            float[] pro_jingying   = new float[] { 0.6f, 0.3f, 0.1f };
            float[] pro_boss       = new float[] { 0.5f, 0.35f, 0.15f };
            float[] pro_moyun      = new float[] { 0.45f, 0.4f, 0.2f };
            // The thresholds overwrite in order, so the highest one passed wins: level 25 uses
            // pro_boss.
            float[] myPro = pro_xiaoguai;
            if (uiSeter.level > 10)
            {
                myPro = pro_jingying;
            }
            if (uiSeter.level > 20)
            {
                myPro = pro_boss;
            }
            if (uiSeter.level > 30)
            {
                myPro = pro_moyun;
            }

            // The check is cumulative. With pro_jingying, a rand of 0.7 is at least 0.6 and below
            // 0.9, so datas[1] is returned. The else branch takes whatever remains, so an array
            // need not sum to exactly 1.
            float rand = UnityEngine.Random.Range(0, 1f);
            if (rand < myPro[0])
            {
                return sheet1.instanse.datas[0];
            }
            else if (rand < myPro[0] + myPro[1])
            {
                return sheet1.instanse.datas[1];
            }
            else
            {
                return sheet1.instanse.datas[2];
            }

        }
        else
        {
            return result;
        }
    }

    /// <summary>
    /// Keeps the previous text in preChessEventProess before loading the new row.
    /// </summary>
    void setChessEvent(string custom_type) {
    
        sheet1_RowData event1 = findEventInExcel(custom_type);
        chessEvent = event1.col_1;
        chessEventPosition = event1.col_2;
        preChessEventProess = chessEventProess;
        chessEventProess = event1.col_3;
        ChessEventHandle(event1);
    }
    /// <summary>
    /// Applies the effects of the event kind, decides between choice buttons and re-enabling the
    /// dice, expands placeholders, and finally displays and saves the text.
    /// </summary>
    void ChessEventHandle(Excel.sheet1_RowData data) {
        int getexp = 0;
        int getnormalAssets = 0;
        int getnicenormalAssets = 0;
        int getMoney = 0;
        // Only fills cost placeholders in the text. Nothing is deducted here.
        Action SubDateVars = () =>
        {
            chessEventProess = chessEventProess.Replace("{需要金钱}", getMoney.ToString());
            chessEventProess = chessEventProess.Replace("{需要基础材料}", getnormalAssets.ToString());
            chessEventProess = chessEventProess.Replace("{需要珍稀材料}", getnicenormalAssets.ToString());
        };
        int indexchess;
        switch (chessEvent)
        {
            
            case "小怪":
            case "精英怪物":
            case "BOSS":
            case "决斗":
            case "按钮进去":
                // iswin rolls a fresh result each time it is read.
                if (iswin)
                {
                    getexp = 1;
                    getnormalAssets = (uiSeter.year * 12);
                    switch (chessEvent)
                    {
                        case "小怪":
                            getexp = UnityEngine.Random.Range(1, 3);
                            getnormalAssets = (uiSeter.year * 12);
                            break;
                        case "精英怪物":
                            getexp = UnityEngine.Random.Range(2, 6);
                            getnormalAssets = (uiSeter.year * 12);
                            break;
                        case "BOSS":
                            getexp = UnityEngine.Random.Range(5, 11);
                            getnormalAssets = (uiSeter.year * 12);
                            break;
                        case "魔王":
                            getexp = 4;
                            getnormalAssets = (uiSeter.year * 12);
                            break;
                    }
                    // Rare materials are 20% of normal materials, truncated, and money is 10 times
                    // their sum. For year 2: 24 normal, 4 rare, 280 money.
                    getnicenormalAssets = (int)(getnormalAssets * 0.2f);
                    getMoney = (getnormalAssets + getnicenormalAssets) * 10 ;
                    uiSeter.needEXP -= getexp;
                    uiSeter.normalAssets += getnormalAssets;
                    uiSeter.niceAssets+= getnicenormalAssets;
                    uiSeter.money += getMoney;
            
                    chessEventProess = chessEventProess.Replace("{获得经验}", getexp.ToString());
                    chessEventProess = chessEventProess.Replace("{获得金钱}", getMoney.ToString());
                    chessEventProess = chessEventProess.Replace("{获得基础材料}", getnormalAssets.ToString());
                    chessEventProess = chessEventProess.Replace("{获得珍稀材料}", getnicenormalAssets.ToString());

                }
                else {
                
                    // On a loss the text switches to col_4 with the revive counts filled in.
                    uiSeter.life = 0;
                    chessEventProess = data.col_4;
                    chessEventProess = chessEventProess.Replace("{免费复活次数}", uiSeter.freeRetire.ToString());
                    chessEventProess = chessEventProess.Replace("{复活卡数量}", uiSeter.retireCard.ToString());
                    // At level 10 or above the col_4 text is kept. Below that, elite and BOSS
                    // losses use sheet6 texts 0–3 or 4–7; the integer Range excludes its maximum.
                    if (uiSeter.level >= 10)
                    {

                        break;
                    }
                    switch (chessEvent)
                    {
                        case "精英怪物":
                            chessEventProess = sheet6.instanse.col_3s[UnityEngine.Random.Range(0, 4)];
                            break;
                        case "BOSS":
                            chessEventProess = sheet6.instanse.col_3s[UnityEngine.Random.Range(4, 8)];
                            break;
                    }

                }
               
                break;
            case "魔王":
                // From level 50 the row's own text stays. Below that, the player is turned away
                // with fixed text.
                if (uiSeter.level >= 50) {
                    break;
                }
                chessEventProess = "你来到了恶魔城{换行}附近飘着腥臭腐烂的气息，数不尽的白骨散落在通往城堡的路边上。{换行}你惶恐不安的离开了。";
                break;
            case "买坐骑":
                // Costs scale with year, for example 1000 money per year.
                getMoney = (uiSeter.year * 1000 );
                SubDateVars();
                break;
            case "锻造装备":
                getnormalAssets = (uiSeter.year * 100);
                getnicenormalAssets = (uiSeter.year * 10);
                getMoney = (uiSeter.year * 1000);
                SubDateVars();
                break;
            
            case "出海":
                getMoney = (uiSeter.year * 1000);
                SubDateVars();
                break;
            case "学技能":
                getMoney = (uiSeter.year * 1000);
                SubDateVars();
                break;
            case "招新同伴":
                getMoney = (uiSeter.year * 1000);
                SubDateVars();
                break;
            case "按钮购买坐骑":
                // The float Range includes both ends and is truncated. At level 10, 37 + 0.6
                // always gives index 37, and higher levels reach further rows.
                int indexHorse = (int)UnityEngine.Random.Range(37, 37 + uiSeter.level * 6 / 100.0f);
                string getHorse = sheet3.instanse.col_2s[indexHorse];
                int hint = sheet3.instanse.col_6s[indexHorse];
                int horsepower = uiSeter.horseINT;
                chessEventProess = chessEventProess.Replace("{坐骑}", getHorse);
                // The mount replaces the current one only if its col_6 value beats horseINT.
                if (hint > horsepower)
                {
                    uiSeter.horseName = getHorse;
                }
                else
                {
                    chessEventProess += "\n可是还没你现在的好，放掉";
                }
                break;
            case "按钮招募":
                // At level 10 the range is 0 to 2.0, so index 0, 1, or 2 at the exact maximum.
                int indexperson = (int)UnityEngine.Random.Range(0, uiSeter.level * 20 / 100.0f);
                string getperson = sheet4.instanse.col_2s[indexperson];
                int pint = sheet4.instanse.col_4s[indexperson];
                int personhint = uiSeter.parternINT;
                // The partner is adopted only if stronger, but the text names it either way.
                if (pint > personhint)
                {
                    uiSeter.parternName = getperson;
                }
                chessEventProess = chessEventProess.Replace("{得到新同伴}", getperson);
                break;
            case "按钮铸造":
                // Forging fails half the time, showing col_4.
                if (UnityEngine.Random.Range(0, 1f) > 0.5) {
                    chessEventProess = data.col_4;
                }
                else
                {
                    // The base index grows with level, and half the time it is shifted by 16.
                    // Indices above 15 are shields compared against shield, the rest weapons
                    // against weapon.
                    int indexforging = (int)UnityEngine.Random.Range(0, uiSeter.level * 16 / 100f);
                    indexforging += UnityEngine.Random.Range(0, 1f) > 0.5f ? 0 : 16;
                    string getforging = sheet3.instanse.col_2s[indexforging];
                    int fint = sheet3.instanse.col_6s[indexforging];
                    int forginghint = indexforging > 15 ? uiSeter.shield : uiSeter.weapon;
                    // The bar is lowered by level times 2 for shields or 5 for weapons. At level
                    // 10 a shield must beat shield - 20.
                    forginghint -= uiSeter.level * (indexforging > 15 ? 2 : 5);

                    chessEventProess = chessEventProess.Replace("{得到新装备}", getforging);
                    if (fint > forginghint)
                    {
                        if (indexforging > 15)
                        {
                            uiSeter.shieldName = getforging;
                        }
                        else
                        {
                            uiSeter.weaponName = getforging;
                        }
                    }
                    else
                    {
                        chessEventProess += "\n可是没有你现在的好，丢掉";
                    }
                }

                break;
            case "按钮钓鱼":
                if (UnityEngine.Random.Range(0, 1f) > 0.5) { 
                    // A year-based amount times a factor from 1 to 2, truncated: year 3 with
                    // factor 1.5 gives 4500.
                    int US_money = (int)((uiSeter.year * 1000) * UnityEngine.Random.Range(1, 2f));
                    uiSeter.money += US_money;
                    chessEventProess = chessEventProess.Replace("{获得金钱}", US_money.ToString());
                }
                else
                {
                    chessEventProess = data.col_4;
                }
                break;
            case "按钮学技能":
                // Half the time col_4 failure text replaces the success text.
                if (UnityEngine.Random.Range(0, 1f) > 0.5f) {
                    chessEventProess = data.col_4;
                }
                
                break;
            case "传送":
                // Teleport cycle 4 → 28 → 18 → 4; each jump also sets day to the tile reached.
                indexchess = chess.index;
                if (indexchess == 4)
                {
                    tranformToChess(28);
                    uiSeter.day = 28;
                }
                else
                {
                    if (indexchess == 18)
                    {
                        tranformToChess(4);
                        uiSeter.day = 4;
                    }
                    else
                    {
                        if (indexchess == 28)
                        {
                            tranformToChess(18);
                            uiSeter.day = 18;
                        }
                    }
                }
                break;
        }
        // With no choice buttons, control goes back to the dice.
        if (!initEventButs())
        {
            GameObject.Find("playchess").GetComponent<Button>().enabled = true;
            if (isAuto)
            {
                GameObject.Find("playchess").GetComponent<MoveToChess>().timeTorandom = 60;
            }

        }
        else
        {
            if (isAuto)
            {
                // In auto mode a shown "取消" button is clicked after one second of scaled time,
                // unless it has been hidden by then.
                foreach (Button item in buts)
                {
                    if (item.GetComponentInChildren<Text>().text == "取消")
                    {
                        StartCoroutine(SetTimeOut.CallWithDelay(1f, () =>
                        {
                            if (item.gameObject.activeSelf)
                            {
                                item.onClick.Invoke();
                            }
                        }));
                        break;
                    }
                }
            }
        }

        // Must run before initEventProess, because its rescue text inserts "{事件}" for that step to
        // fill.
        initProessEvent();
        initEventProess();
        proessText = chessEventProess;

    }
    
    /// <summary>
    /// Handles the "{处理死亡}" marker. Below level 10 a rescue rewrites the defeat line and the choice
    /// closes. Otherwise the death panel opens and the time is recorded.
    /// </summary>
    void initProessEvent() {
        if (!chessEventProess.Contains("{处理死亡}")) return;
        chessEventProess = chessEventProess.Replace("{处理死亡}", "");
        if (uiSeter.level < 10)
        {
            chessEventProess = chessEventProess.Replace("最终还是被打败了","眼看就要被{事件}打倒时，一位神秘战士冲了上来使用了顺势斩，直接秒杀了{事件}");
            cancle();
        }
        else {
            
            uiSeter.dieEventplane.gameObject.SetActive(true);
            uiSeter.dieTime = DateTime.Now;
        }
    }
    
    void initEventProess() {
        // Empty or null text falls back to the event name plus a fixed suffix.
        if (chessEventProess == "" || chessEventProess == null)
        {
            chessEventProess = string.Format("{0} 事件完善中", chessEvent);
        }
        var monsters = sheet5.instanse;
        string col_2 = monsters.col_2s[UnityEngine.Random.Range(0, monsters.col_2s.Count)];
        string col_3 = monsters.col_3s[UnityEngine.Random.Range(0, monsters.col_3s.Count)];
        string col_3_2;
        // Draws a second name until it differs from the first. col_3s needs at least two distinct
        // values, or this loop never exits.
        do
        {
            col_3_2 = monsters.col_3s[UnityEngine.Random.Range(0, monsters.col_3s.Count)];
        }
        while (col_3 == col_3_2);
        col_3 += col_3_2;
        col_3 = string.Format("({0})", col_3);
        string[] keys = new string[]
        {
                 "牧师",
                "战士",
                "法师",
                "刺客",
                "骑士",
                "剑士" ,    "游侠",
                "猎人"
        };
        string[] skills = new string[]
        {
                "顺势斩",
                "雷霆一击",
                "暴风雪",
                "破邪斩",
                "毁灭一击",
                "破灭之光",
                "逆风击",
                "雷电术",
                "爆炎术"
        };
        // The integer Range excludes its maximum, so all 8 keys and all 9 skills can be drawn.
        string randomkey = keys[UnityEngine.Random.Range(0, 8)];
        string randomskill = skills[UnityEngine.Random.Range(0, 9)];
        chessEventProess = chessEventProess.Replace("{换行}", "\n");
        chessEventProess = chessEventProess.Replace("{地方名}", chess.type);
        chessEventProess = chessEventProess.Replace("{怪物种}", col_2);
        chessEventProess = chessEventProess.Replace("{怪物名}", col_3);
        chessEventProess = chessEventProess.Replace("{随机技能}", randomskill);
        chessEventProess = chessEventProess.Replace("{随机救星}", randomkey);
        chessEventProess = chessEventProess.Replace("{事件}", chessEvent);
        chessEventProess = chessEventProess.Replace("{事件}", chessEvent);

        // Color placeholders become the UISeter strings, and "{色}" closes the tag.
        chessEventProess = chessEventProess.Replace("{红1}", UISeter.red_1);
        chessEventProess = chessEventProess.Replace("{红2}", UISeter.red_2);
        chessEventProess = chessEventProess.Replace("{红3}", UISeter.red_3);
        chessEventProess = chessEventProess.Replace("{蓝1}", UISeter.blue_1);
        chessEventProess = chessEventProess.Replace("{蓝2}", UISeter.blue_2);
        chessEventProess = chessEventProess.Replace("{蓝3}", UISeter.blue_3);
        chessEventProess = chessEventProess.Replace("{绿1}", UISeter.green_1);
        chessEventProess = chessEventProess.Replace("{绿2}", UISeter.green_2);
        chessEventProess = chessEventProess.Replace("{绿3}", UISeter.green_3);
        chessEventProess = chessEventProess.Replace("{黄1}", UISeter.yellow_1);
        chessEventProess = chessEventProess.Replace("{黄2}", UISeter.yellow_2);
        chessEventProess = chessEventProess.Replace("{黄3}", UISeter.yellow_3);
        chessEventProess = chessEventProess.Replace("{色}", "</color>");

        if (chessEventProess.Contains("{得到神器}")) {
          
            // Artifacts are sheet3 names 32–36.
            List<string> GODSOBJECTS = sheet3.instanse.col_2s.GetRange(32, 5);
            string randomOBJECTS = GODSOBJECTS[UnityEngine.Random.Range(0, 5)];
            int indexTAG = 0;
            List<GameObject> objects = YP.getChilds(YP.getLastChild(uiSeter.objects));
            GameObject findobjects = objects.Find(delegate (GameObject item) {
                return item.GetComponent<Text>().text == randomOBJECTS;
            });
            foreach (GameObject ite in objects)
            {
                if (ite.activeSelf)
                {
                    indexTAG++;
                }
            }
            if (findobjects == null)
            {
                // The number of active slots raises the bar: with 2 held, power must exceed 30.
                // The first inactive slot receives the artifact and the list is saved.
                if (uiSeter.power > 10 + indexTAG * 10)
                {
                    
                    // If every slot is active, nothing is added and no message is appended.
                    for (int j = 0; j < objects.Count; j++)
                    {
                        findobjects = objects[j];
                        if (!findobjects.activeSelf)
                        {
                            findobjects.SetActive(true);
                            findobjects.GetComponent<Text>().text = randomOBJECTS;
                            uiSeter.saveDATA("OBJECTS",objects);
                            break;
                        }
                    }

                }
                else
                {
                    chessEventProess += "\n名声不够，神器消失";
                }
            }
            else {
                chessEventProess += "\n同一样神器，不能同时携带";
            }
           
            chessEventProess = chessEventProess.Replace("{得到神器}", randomOBJECTS);
        }
        if (chessEventProess.Contains("{增加技能}"))
        {
            // Learnable skills grow with level: at level 10 the index ranges over 0 to 4.4,
            // truncated.
            float depthskill = uiSeter.level * 44 / 100f;
            int indexskill = (int)UnityEngine.Random.Range(0, depthskill);
            string getskill = sheet2.instanse.col_2s[indexskill];

            int indexTAG = 0;
            List<GameObject> talents = YP.getChilds(YP.getLastChild(uiSeter.talents));
            foreach (GameObject ite in talents)
            {
                if (ite.activeSelf)
                {
                    indexTAG++;
                }
            }
            GameObject findtalent = talents.Find(delegate (GameObject item) {
                return item.GetComponent<Text>().text == getskill;
            });
            if (findtalent == null)
            {
                if (uiSeter.power > 10 + indexTAG * 10)
                {

                    for (int j = 0; j < talents.Count; j++)
                    {
                        findtalent = talents[j];
                        if (!findtalent.activeSelf)
                        {
                            findtalent.SetActive(true);
                            findtalent.GetComponent<Text>().text = getskill;
                            uiSeter.saveDATA("TALENTS", talents);
                            break;
                        }
                    }
                }
                else
                {
                    chessEventProess += "\n名声不够，不能学新技能";
                }

            }
            else
            {
                chessEventProess += "\n可是这个技能你已学会";
            }

            chessEventProess = chessEventProess.Replace("{增加技能}", getskill);
        }
        if (chessEventProess.Contains("{得到复活卡}")) {
            // Either path leaves at least one card, and the text always shows "1".
            if (uiSeter.retireCard == 0)
            {
                uiSeter.retireCard = 1;
                chessEventProess = chessEventProess.Replace("{得到复活卡}", "1");
                if (uiSeter.retireCard == 0)
                {
                    chessEventProess += "\n可是你的背包已满";
                }
            }
            else
            {
                uiSeter.retireCard += 1;
                chessEventProess = chessEventProess.Replace("{得到复活卡}", "1");

            }
            uiSeter.saveDATA("OBJECTS", YP.getChilds( YP.getLastChild(uiSeter.objects)));

        }

        if (chessEventProess.Contains("{得到名声}"))
        { 
            chessEventProess = chessEventProess.Replace("{得到名声}","1");
            uiSeter.power += 1;
        }
    }
    /// <summary>
    /// Hides every button, then gives each placeholder found, in the fixed order below, to the
    /// first hidden button and removes it from the text. When all buttons are taken, the
    /// placeholder stays in the text. The result is true when a "{处理" marker is still present,
    /// which holds for death events because initProessEvent runs later, or when the first button is
    /// shown.
    /// </summary>
    bool initEventButs() {
        foreach (Button item in buts)
        {
            item.gameObject.SetActive(false);
        }
        Action<string> convertbut = (string str) =>
        {
            if (chessEventProess.Contains(str))
            {
                Button but = buts[0];
                for (int i = 1; i < buts.Count; i++)
                {
                    if (!but.gameObject.activeSelf) break;
                    but = buts[i];
                }
                if (but.gameObject.activeSelf) return;
                chessEventProess = chessEventProess.Replace(str, "");
                // For example, "{按钮取消}" becomes the label "取消".
                but.GetComponentInChildren<Text>().text = str.Replace("{按钮", "").Replace("}", "");
                but.gameObject.SetActive(true);
            }
        };
        convertbut("{按钮复活卡}");
        convertbut("{按钮看广告}");
        convertbut("{按钮免费}");
        convertbut("{按钮购买坐骑}");
        convertbut("{按钮招募}");
        convertbut("{按钮购买}");
        convertbut("{按钮铸造}");
        convertbut("{按钮钓鱼}");
        convertbut("{按钮学技能}");
        convertbut("{按钮进去}");
        convertbut("{按钮取消}");


        if (chessEventProess.Contains("{处理")) return true;
        return buts[0].gameObject.activeSelf;

    }
    void setIdle()
    {
        animator.SetBool("left", false);
        animator.SetBool("right", false);
        animator.SetBool("up", false);
        animator.SetBool("down", false);
    }
    /// <summary>
    /// Win chance is player power over the sum of both: player 30 against monster 10 wins when rand
    /// * 40 &lt; 30, which is 75%.
    /// </summary>
    bool iswin {
        get {
           
            if (autowin > 0) {
                return autowin > 1;
            }
            int playerpvalue = uiSeter.weapon
                 + uiSeter.shield
                + uiSeter.parternINT
                + uiSeter.objectsINT
                + uiSeter.talentINT;
            print(string.Format("{0} + {1} + {2} + {3} + {4} =  {5}  VS  {6};", 
                uiSeter.weapon,
                  uiSeter.shield,
                 uiSeter.parternINT,
                 uiSeter.objectsINT,
                 uiSeter.talentINT,
                 playerpvalue,
                 monsetycombatvalues));
            return UnityEngine.Random.Range(0, 1.0f) * (playerpvalue + monsetycombatvalues) < playerpvalue;
        }
    }
    /// <summary>
    /// Monster power is year times 10 times a factor for the event, plus month. An elite in year 2,
    /// month 3 scores 23. Other events use year * 10.
    /// </summary>
    int monsetycombatvalues {
        get {
            switch (chessEvent)
            {
                case "小怪":
                    return (int)(uiSeter.year * 10 *0.5f + uiSeter.month);
                case "精英怪物":
                    return (int)(uiSeter.year * 10.0f + uiSeter.month);
                case "BOSS":
                    return (int)(uiSeter.year * 10 *1.5f + uiSeter.month);
                case "决斗":
                    return (int)(uiSeter.year * 10 * 2.0f + uiSeter.month);
                case "按钮进去":
                   return (int)(uiSeter.year * 10 * 5f + uiSeter.month);
                default:
               return   (uiSeter.year * 10);
            }
        }
    }
}
