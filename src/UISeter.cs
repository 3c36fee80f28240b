/*
 * Keeps the player's stats in on-screen Text components, so most stat properties read their value
 * back out of the text with a regex and write it by replacing one regex match, and most setters
 * also save to PlayerPrefs under their own key. Start loads the saved values through those
 * setters, restores the talent and object slot lists, decides whether the death panel shows, and
 * only then publishes the static instanse that other scripts use. Bonus values come from Excel
 * sheet rows looked up by the name in col_2. Update counts down the revive wait while the panel is
 * visible, and the two retire buttons close it early for diamonds or power.
 */
using Excel;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public class UISeter : MonoBehaviour
{
    public Text playtimes_txt;
    public Text diamonds_txt;
    public Text level_txt;
    public Text life_txt;
    public Text weapon_txt;
    public Text shield_txt;
    public Text partern_txt;
    public Text horse_txt;
    public Text normalAssets_txt;
    public Text niceAssets_txt;
    public Text money_txt;
    public Text power_txt;
    public Text gametime_txt;
    public Button talent_but;
    public GameObject talents;
    public Button objects_but;
    public GameObject objects;
    public GameObject dieEventplane;
    public Text needTimeToRetire_txt1;
    public Text needTimeToRetire_txt2;
    public Text powerToRetire_txt;
    public Text diamondToRetire_txt;
    public Text testText;

    /// <summary>
    /// Public static rich-text opening color tags; a string wrapped in one needs a closing
    /// &lt;/color&gt;.
    /// </summary>
    public static string red_1 = "<color=#fac8cf>";
    public static string red_2 = "<color=#f98c9b>";
    public static string red_3 = "<color=#fa455e>";
    public static string blue_1 = "<color=#cacdfb>";
    public static string blue_2 = "<color=#8089f6>";
    public static string blue_3 = "<color=#4551fa>";
    public static string green_1 = "<color=#cafbd1>";
    public static string green_2 = "<color=#84fa95>";
    public static string green_3 = "<color=#39f954>";
    public static string yellow_1 = "<color=#f9f5bc>";
    public static string yellow_2 = "<color=#f7f07d>";
    public static string yellow_3 = "<color=#f9ee39>";

    /// <summary>
    /// Reads and writes go straight to TimeController under the DIETIME key, with no copy kept
    /// here.
    /// </summary>
    public DateTime dieTime
    {
        get { return TimeController.Instance.getTime("DIETIME"); }
        set { TimeController.Instance.saveTime("DIETIME", value); }
    }
    /// <summary>
    /// Revive wait in seconds, counted from dieTime; Update adds 60 each time a wait runs out, and
    /// updateFreeRetire resets it to 60.
    /// </summary>
    public int needTimeToRetire
    {
        get { return PlayerPrefs.GetInt("NEEDTIMETORETIRE", 0); }
        set { PlayerPrefs.SetInt("NEEDTIMETORETIRE", value); }
    }
    /// <summary>
    /// Rewarded videos left today, default 10; UnityAdsScript checks it before showing a video and
    /// lowers it after each finished one.
    /// </summary>
    public int vidieoTime
    {
        get { return PlayerPrefs.GetInt("VIDIEOTIME", 10); }
        set { PlayerPrefs.SetInt("VIDIEOTIME", value); }
    }
    /// <summary>
    /// Unlike the text-backed stats, this count lives in a field; the setter mirrors it to
    /// PlayerPrefs and Start loads it with a default of 3.
    /// </summary>
    int _freeRetire;
    public int freeRetire
    {
        get
        {
            return _freeRetire;
        }
        set
        {
            _freeRetire = value;
            PlayerPrefs.SetInt("FREERETIRE", value);
        }
    }
    /// <summary>
    /// Regex and start index used only by the two context-menu test helpers, against testText.
    /// </summary>
    public string pattern;
    public int startat = 0;

    [ContextMenu("测试匹配")]
    public void testMatche()
    {
        // Prints the first match of pattern in testText and each of its groups; group 0 is the
        // whole match.
        Regex rg = new Regex(pattern);
        // 6.查找符合条件的字符
        Match m = rg.Match(testText.text);
        print("m.Value:" + m.Value);
        print("m.Groups.Count:" + m.Groups.Count);
        for (int i = 0; i < m.Groups.Count; i++)
        {
            print(string.Format("Groups[{0}].Value:{1}", i, m.Groups[i].Value));
        }
    }
    [ContextMenu("清楚所有储存")]
    public void DeleteAll()
    {
        // Wipes every PlayerPrefs key, including the daily counters and saved slot texts; the
        // on-screen values stay until the next Start reloads the defaults.
        PlayerPrefs.DeleteAll();

    }
    [ContextMenu("保存所有储存")]
    public void saveAll()
    {
        // Slot lists are the children of the last child of objects and of talents, stored one
        // string per slot.
        saveDATA("OBJECTS", YP.getChilds(YP.getLastChild(objects)));
        saveDATA("TALENTS", YP.getChilds(YP.getLastChild(talents)));

    }

    public static UISeter instanse;

    void Start()
    {
        // Order matters: level is set before the item names, so the level setter redraws life,
        // weapon and shield from whatever names the texts hold at that point, and the weaponName
        // and shieldName setters then redraw those numbers again.
        playtimes = PlayerPrefs.GetInt("PLAYTIMES", 100);
        diamonds = PlayerPrefs.GetInt("DIAMONDS", 0);
        freeRetire = PlayerPrefs.GetInt("FREERETIRE", 3);
        // Life has no saved value, so setting level here refills life to level*10 on every start.
        level = PlayerPrefs.GetInt("LEVEL", 1);
        needEXP = PlayerPrefs.GetInt("NEEDEXP", 10);
        weaponName = PlayerPrefs.GetString("WEAPONNAME", "无");
        shieldName = PlayerPrefs.GetString("SHIELDNAME", "无");
        parternName = PlayerPrefs.GetString("PARTERNNAME", "无");
        horseName = PlayerPrefs.GetString("HORSENAME", "无");
        normalAssets = PlayerPrefs.GetInt("NORMALASSETS", 0);
        niceAssets = PlayerPrefs.GetInt("NICEASSETS", 0);
        money = PlayerPrefs.GetInt("MONEY", 0);
        power = PlayerPrefs.GetInt("POWER", 0);
        year = PlayerPrefs.GetInt("YEAR", 1);
        month = PlayerPrefs.GetInt("MONTH", 1);
        day = PlayerPrefs.GetInt("DAY", 1);
        powerToRetire = PlayerPrefs.GetInt("POWERTORETIRE", 1);
        diamondToRetire = PlayerPrefs.GetInt("DIAMONDTORETIRE", 1);


        // Assigning through the setter writes the loaded time straight back to TimeController.
        dieTime = TimeController.Instance.getTime("DIETIME");

        loadDATA("TALENTS", YP.getChilds(YP.getLastChild(talents)));
        loadDATA("OBJECTS", YP.getChilds(YP.getLastChild(objects)));
        // Remaining wait = needTimeToRetire seconds minus the time since death; with a 120 second
        // wait and a death 50 seconds ago, 70 seconds remain, so the panel shows and the playchess
        // button is disabled.
        var d = System.DateTime.Now.Subtract(dieTime);
        var span = TimeSpan.FromSeconds(needTimeToRetire).Subtract(d);
        dieEventplane.gameObject.SetActive(span.TotalSeconds > 0);
        // Needs an active object named playchess in the scene; if Find returns null, this line
        // throws before instanse is set.
        GameObject.Find("playchess").GetComponent<Button>().enabled=dieEventplane.gameObject.activeSelf==false;
        // Set last, so UISeter.instanse stays null until every stat has loaded.
        instanse = this;
    }

    private void Update()
    {
        // Counts down only while the death panel is visible.
        if (dieEventplane.gameObject.activeSelf == false) return;
        var d = DateTime.Now.Subtract(dieTime);
        var span = TimeSpan.FromSeconds(needTimeToRetire).Subtract(d);
        // When the wait runs out, the panel hides, the next wait grows by 60 seconds, and
        // PlayerControl.instanse.cancle() is called, as the retire buttons also do.
        if (span.TotalSeconds <= 0)
        {
            dieEventplane.gameObject.SetActive(false);
            needTimeToRetire += 60;
            PlayerControl.instanse.cancle();
        }
        // Fields are not zero-padded, so 65 seconds shows as 0:1:5; the text is still written on
        // the frame the panel hides.
        needTimeToRetire_txt1.text = string.Format("{0}:{1}:{2}", span.Hours, span.Minutes, span.Seconds);
        needTimeToRetire_txt2.text = string.Format("{0}:{1}:{2}", span.Hours, span.Minutes, span.Seconds);
    }

    [ContextMenu("测试替换")]
    public void testReplace()
    {
        // Prints testText with the first match at or after startat replaced by a fixed marker; the
        // Text itself is left unchanged.
        Regex rg = new Regex(pattern);

        print(rg.Replace(testText.text, "{TALTANO}", 1, startat));

    }
    [ContextMenu("每日更新")]
    public void updateFreeRetire()
    {
        // Daily reset: freeRetire back to 3, ten videos, both retire costs back to 1, and a 60
        // second wait.
        freeRetire = 3;
        vidieoTime = 10;
        powerToRetire = 1;
        diamondToRetire = 1;
        needTimeToRetire = 60;

    }

    #region playtimes
    //playtimes来说。套路统一就是声明变量，写对应单位，设置默认初始值，更新文本，PlayerPrefs储存
    public int playtimes
    {
        // Reads the first number in the text; a failed match gives an empty value, so int.Parse
        // throws when the text holds no digits, as in every getter built this way.
        get { return int.Parse(_get(playtimes_txt, @"\d+", 0)); }
        set
        {
            // Clamped to 0..100 before it is shown and saved, so adding 10 at 95 stores 100.
            value = Mathf.Clamp(value, 0, 100);
            _set(playtimes_txt, @"\d+", 0, value);
            PlayerPrefs.SetInt("PLAYTIMES", value);
        }
    }
    #endregion
    #region diamonds
    public int diamonds
    {
        get { return int.Parse(_get(diamonds_txt, @"\d+", 0)); }
        set
        {
            _set(diamonds_txt, @"\d+", 0, value);
            PlayerPrefs.SetInt("DIAMONDS", value);
        }
    }
    #endregion
    #region level
    public int level
    {
        //等级更新的时候要根据等级的数值同步修改血上限、兵力、护甲加成这三个数值
        get { return int.Parse(_get(level_txt, @"\d+", 0)); }
        set
        {
            // Life, weapon and shield are derived from level, so their numbers are redrawn after
            // the level number changes.
            _set(level_txt, @"\d+", 0, value);
            // Assigning lifeLimit to itself pushes the new level*10 into the trailing number of
            // life_txt; life is then refilled to match, so level 4 shows 40 and 40.
            lifeLimit = lifeLimit;
            life = lifeLimit;
            _set(weapon_txt, @"\d+", 0, weapon);
            _set(shield_txt, @"\d+", 0, shield);
            PlayerPrefs.SetInt("LEVEL", value);
        }
    }
    #endregion
    #region needEXP
    public int needEXP
    {
        //经验值的话就利用文本的文字特征，获取需求经验的数值部分，修改之后一起保存
        get { return int.Parse(_get(level_txt, @"(\d+)\）", 1)); }
        set
        {
            value = Mathf.Max(value, 0);
            _set(level_txt, @"\d+", 9, value);
            PlayerPrefs.SetInt("NEEDEXP", value);
            // Setting -2 when 3 is needed clamps to 0; level then rises from 1 to 2 and needEXP
            // restarts at maxEXP = 11, and the overshoot below zero is lost. The recursive set
            // stops because maxEXP is positive.
            if (needEXP <= 0)
            {
                level += 1;
                needEXP = maxEXP;
                PlayerPrefs.SetInt("NEEDEXP", needEXP);

            }
        }
    }
    /// <summary>
    /// 10 times 1.1 to the power level-1, truncated: 10 at level 1, 11 at level 2, 12 at level 3.
    /// </summary>
    int maxEXP => (int)(Mathf.Pow(1.1f, level - 1) * 10);
    #endregion
    #region life
    public int life
    {
        get { return int.Parse(_get(life_txt, @"\d+", 0)); }
        set
        {
            _set(life_txt, @"\d+", 0, value);
        }
    }
    public int lifeLimit
    {
        // Always level*10; the setter only redraws the trailing number of life_txt and saves
        // nothing.
        get { return level * 10; }
        set
        {
            _set(life_txt, @"\d+$", 0, value);
        }
    }
    #endregion
    #region weapon
    public int weapon
    {
        // level*5 plus col_6 of the sheet3 row with the equipped name: level 3 with a col_6 of 4
        // gives 19, and 15 when no row matches.
        get
        {
            var data = Excel.sheet3.instanse.datas.Find(item => item.col_2 == weaponName);
            if (data == null)
            {
                return level * 5;
            }
            return level * 5 + data.col_6;
        }
    }
    public string weaponName
    {
        // Takes the text between the first '>' and the last '<', that is, the inside of a
        // rich-text tag.
        get { return _get(weapon_txt, @"\>(.*)\<", 1); }
        set
        {
            // The name is shown only if sheet3 has a row for it, but the number is redrawn and the
            // name saved either way.
            var data = Excel.sheet3.instanse.datas.Find(item => item.col_2 == value);
            if (data != null)
            {
                // Replaces the first run of CJK characters (U+4E00 to U+9FA5) found from character
                // 3 on.
                _setS(weapon_txt, @"[\u4e00-\u9fa5]+", 3, value);
            }
            _set(weapon_txt, @"\d+", 0, weapon);

            PlayerPrefs.SetString("WEAPONNAME", value);
        }
    }
    #endregion
    #region shield
    public int shield
    {
        // level*2 plus the matching row's col_6: level 5 with a col_6 of 3 gives 13.
        get
        {
            var data = Excel.sheet3.instanse.datas.Find(item => item.col_2 == shieldName);
            if (data == null)
            {
                return level * 2;
            }
            return level * 2 + data.col_6;
        }
    }
    public string shieldName
    {
        get { return _get(shield_txt, @"\>(.*)\<", 1); }
        set
        {
            var data = Excel.sheet3.instanse.datas.Find(item => item.col_2 == value);
            if (data != null)
            {
                _setS(shield_txt, @"[\u4e00-\u9fa5]+", 3, value);
            }
            _set(shield_txt, @"\d+", 0, shield);

            PlayerPrefs.SetString("SHIELDNAME", value);
        }
    }
    #endregion



    public int talentINT
    {
        get
        {
            // Sums col_7 of the sheet2 rows whose name matches a Text under the last talent slot
            // holder and scales weapon by it; factors 0.2 and 0.3 with weapon 20 give 10.
            // GetComponentsInChildren skips inactive slots by default.
            var texts = YP.getLastChild(talents).GetComponentsInChildren<Text>();
            float factor = 0;
            foreach (var item in texts)
            {
                if (item.text != null)
                {
                    var data = Excel.sheet2.instanse.datas.Find(it => it.col_2 == item.text);
                    if (data != null)
                    {
                        factor += data.col_7;
                    }
                }
            }

            return (int)(factor * weapon);
        }
    }
    public int objectsINT
    {
        get
        {
            // Same walk over the object slots using sheet3 col_6, treated as a percentage of
            // weapon: a total of 15 with weapon 20 gives 3.
            var texts = YP.getLastChild(objects).GetComponentsInChildren<Text>();
            float factor = 0;
            foreach (var item in texts)
            {
                if (item.text != null)
                {
                    var data = Excel.sheet3.instanse.datas.Find(it => it.col_2 == item.text);
                    if (data != null)
                    {
                        factor += data.col_6;
                    }
                }
            }

            return (int)(factor * weapon / 100);
        }
    }

    #region partern
    public string parternName
    {
        get { return _get(partern_txt, @"\>(.*)\<", 1); }
        set
        {
            // Unlike weaponName and shieldName, a name with no sheet4 row is neither shown nor
            // saved.
            var data = Excel.sheet4.instanse.datas.Find(item => item.col_2 == value);
            if (data != null)
            {
                _setS(partern_txt, @"[\u4e00-\u9fa5]+", 3, value);
                PlayerPrefs.SetString("PARTERNNAME", value);
            }
        }
    }
    public int parternINT
    {
        get
        {
            // 0 when no sheet4 row has the current name, otherwise that row's col_4.
            var data = Excel.sheet4.instanse.datas.Find(item => item.col_2 == parternName);
            if (data == null)
            {
                return 0;
            }
            return data.col_4;
        }
    }
    #endregion
    #region horse
    public string horseName
    {
        get { return _get(horse_txt, @"\>(.*)\<", 1); }
        set
        {
            // Only sheet3 rows 37 to 42 are accepted; GetRange throws if the list has fewer than
            // 43 rows.
            var data = Excel.sheet3.instanse.datas.GetRange(37, 6).Find(item => item.col_2 == value);
            if (data != null)
            {
                _setS(horse_txt, @"[\u4e00-\u9fa5]+", 3, value);
                PlayerPrefs.SetString("HORSENAME", value);
            }
        }
    }
    public int horseINT
    {
        get
        {
            // Unlike the setter, this searches the whole of sheet3.
            var data = Excel.sheet3.instanse.datas.Find(item => item.col_2 == horseName);
            if (data == null)
            {
                return 0;
            }
            return data.col_6;
        }
    }
    #endregion

    #region normalAssets
    public int normalAssets
    {
        get { return int.Parse(_get(normalAssets_txt, @"\d+", 0)); }
        set
        {
            _set(normalAssets_txt, @"\d+", 0, value);
            PlayerPrefs.SetInt("NORMALASSETS", value);
        }
    }
    #endregion
    #region niceAssets
    public int niceAssets
    {
        get { return int.Parse(_get(niceAssets_txt, @"\d+", 0)); }
        set
        {
            _set(niceAssets_txt, @"\d+", 0, value);
            PlayerPrefs.SetInt("NICEASSETS", value);
        }
    }
    #endregion
    #region power
    public int power
    {
        get { return int.Parse(_get(power_txt, @"\d+", 0)); }
        set
        {
            _set(power_txt, @"\d+", 0, value);
            PlayerPrefs.SetInt("POWER", value);
        }
    }
    #endregion
    #region money
    public int money
    {
        get { return int.Parse(_get(money_txt, @"\d+", 0)); }
        set
        {
            _set(money_txt, @"\d+", 0, value);
            PlayerPrefs.SetInt("MONEY", value);
        }
    }
    #endregion
    #region retireCard
    public int retireCard
    {
        get
        {
            // The count is the first number in the first object slot whose text contains the card
            // label; 0 when no slot has one.
            var data = YP.getChilds(YP.getLastChild(objects)).Find(item => item.GetComponent<Text>().text.Contains("复活卡"));
            if (data == null)
            {
                return 0;
            }
            return int.Parse(_get(data.GetComponent<Text>(), @"\d+", 0));
        }
        set
        {
            var objs = YP.getChilds(YP.getLastChild(objects));

            var data = objs.Find(item => item.GetComponent<Text>().text.Contains("复活卡"));

            // With no card slot, a positive count takes the first inactive slot and activates it,
            // and is dropped if every slot is active. With a card slot, a positive count rewrites
            // the label, and zero or less clears and hides it. Nothing is written to PlayerPrefs
            // here.
            if (data == null)
            {
                foreach (var item in objs)
                {
                    if (value > 0 && !item.activeSelf)
                    {
                        data = item;
                        data.GetComponent<Text>().text = string.Format("复活卡x{0}", value.ToString());
                        data.SetActive(true);
                        break;
                    }
                }
            }
            else
            {
                if (value > 0)
                {
                    data.GetComponent<Text>().text = string.Format("复活卡x{0}", value.ToString());
                }
                else
                {
                    data.GetComponent<Text>().text = "";
                    data.SetActive(false);
                }
            }
        }
    }
    #endregion
    #region year
    public int year
    {
        get { return int.Parse(_get(gametime_txt, @"(\d+)年", 1)); }
        set
        {
            // Replaces the first number in gametime_txt, so the year must come first in that text.
            _set(gametime_txt, @"\d+", 0, value);
            PlayerPrefs.SetInt("YEAR", value);
        }
    }
    public int month
    {
        get { return int.Parse(_get(gametime_txt, @"(\d+)月", 1)); }
        set
        {
            // Months run 1 to 5: setting 6 adds a year and stores 1.
            if (value > 5)
            {
                year++;
                value = 1;
            }
            // The whole match, number plus suffix, is rebuilt from value, so the suffix is kept.
            _setS(gametime_txt, @"(\d+)月", 0, value + "月");
            PlayerPrefs.SetInt("MONTH", value);
        }
    }
    public int day
    {
        get { return int.Parse(_get(gametime_txt, @"(\d+)日", 1)); }
        set
        {

            // Days run 1 to 38: setting 39 stores day 1 and advances the month, which can in turn
            // roll the year.
            if (value > 38)
            {
                month++;
                value = 1;
            }
            _setS(gametime_txt, @"(\d+)日", 0, value + "日");
            PlayerPrefs.SetInt("DAY", value);
        }
    }
    #endregion
    #region retireNeed
    public int powerToRetire
    {
        // Reads the number before the suffix; the setter replaces number and suffix together.
        get { return int.Parse(_get(powerToRetire_txt, @"(\d+)点", 1)); }
        set
        {
            _setS(powerToRetire_txt, @"\d+点", 0, value.ToString() + "点");
            PlayerPrefs.SetInt("POWERTORETIRE", value);
        }
    }
    public int diamondToRetire
    {
        get { return int.Parse(_get(diamondToRetire_txt, @"(\d+)点", 1)); }
        set
        {
            _setS(diamondToRetire_txt, @"\d+点", 0, value.ToString() + "点");
            PlayerPrefs.SetInt("DIAMONDTORETIRE", value);
        }
    }

    #endregion


    public static string _get(Text testText, string pattern, int i)
    {
        Regex rg = new Regex(pattern);
        // 6.查找符合条件的字符
        Match m = rg.Match(testText.text);

        // Group 0 is the whole match and 1 the first captured group; with no match the Value is
        // empty.
        return m.Groups[i].Value;
    }
    public static string _get2(string testText, string pattern, int i)
    {
        Regex rg = new Regex(pattern);
        // 6.查找符合条件的字符
        Match m = rg.Match(testText);

        return m.Groups[i].Value;
    }
    static public int _get3(string testText, string pattern, int i)
    {
        Regex rg = new Regex(pattern);
        // 6.查找符合条件的字符
        Match m = rg.Match(testText);

        // Unlike _get, an empty match gives 0 instead of a parse failure.
        if (m.Groups[i].Value == null || m.Groups[i].Value == "")
        {
            return 0;
        }
        return int.Parse(m.Groups[i].Value);
    }

    void _set(Text testText, string pattern, int startat, int value)
    {
        // Regex.Replace with count 1 changes only the first match found at or after index startat,
        // leaving later numbers in the same text alone.
        Regex rg = new Regex(pattern);
        // 把ReplaceString中匹配的字符串换成"SubstitutionString"
        testText.text = rg.Replace(testText.text, value.ToString(), 1, startat);
    }
    void _setS(Text testText, string pattern, int startat, string value)
    {
        // String version of _set, used where a name or a suffix is part of the match.
        Regex rg = new Regex(pattern);
        // 把ReplaceString中匹配的字符串换成"SubstitutionString"
        testText.text = rg.Replace(testText.text, value, 1, startat);
    }

    [ContextMenu("下月")]
    public void nextmonth()
    {
        // The month setter already wraps 6 into the next year, then the day restarts at 1.
        print("nextmonth");
        month++;
        day = 1;
        if (month > 5)
        {
            year++;
            month = 1;
        }

    }
    [ContextMenu("debugMsg")]
    public void debugMsg()
    {
        print("level:" + level);
        print("needEXP:" + needEXP);
        print("life:" + life);
        print("lifeLimit:" + lifeLimit);
        print("weapon:" + weapon);
        print("shield:" + shield);
        print("normalAssets:" + normalAssets);
        print("niceAssets:" + niceAssets);
        print("money:" + money);
        print("power:" + power);
        print(string.Format("光辉{0}年{1}月{2}日",
            year, month, day));
    }

    public static int sheet3Valuebyname(string key)
    {
        // Throws a NullReferenceException when no sheet3 row has the given name.
        return Excel.sheet3.instanse.datas.Find((item) => item.col_2 == key).col_6;
    }


    public void saveDATA(string key, List<GameObject> gameObjects)
    {
        foreach (var item in gameObjects)
        {
            // The key is the prefix plus the slot's position, such as OBJECTS0 and OBJECTS1; empty
            // slots are saved as empty strings.
            PlayerPrefs.SetString(key + gameObjects.IndexOf(item).ToString(), item.GetComponent<Text>().text);
        }
    }
    public void loadDATA(string key, List<GameObject> gameObjects)
    {
        for (int i = 0; i < gameObjects.Count; i++)
        {
            var item = gameObjects[i];
            // A slot with no saved text gets an empty string and is hidden, so only filled slots
            // show.
            item.GetComponent<Text>().text = PlayerPrefs.GetString(key + i.ToString(), "");
            item.SetActive(item.GetComponent<Text>().text != "");
        }
    }

    public void btn_diamondToRetire()
    {
        // Pays the current cost, calls cancle, raises the next cost by 1 and hides the panel; the
        // wait length is unchanged, and updateFreeRetire sets the cost back to 1.
        if (diamonds < diamondToRetire)
        {
            MSGManage.instanse.show("钻石不够");
            return;
        }
        diamonds -= diamondToRetire;
        PlayerControl.instanse.cancle();
        diamondToRetire++;
        dieEventplane.gameObject.SetActive(false);
    }
    public void btn_powerToRetire()
    {
        // Same flow as the diamond button, paid with power.
        if (power < powerToRetire)
        {
            MSGManage.instanse.show("声望不够");
            return;
        }
        power -= powerToRetire;
        PlayerControl.instanse.cancle();
        powerToRetire++;
        dieEventplane.gameObject.SetActive(false);


    }
    public void updateVideotime(Text text)
    {
        // Shows the videos left today out of a fixed 10.
        text.text = string.Format("今日剩余次数{0}/10", vidieoTime);
    }

}
public class YP
{
    public static void setText(Text text, int value)
    {
        text.text = value.ToString();
    }

    public static int getText(Text text)
    {
        // Throws on text that is not a plain integer.
        return int.Parse(text.text);
    }
    public static bool isin(int value, int min, int max)
    {
        // Inclusive at both ends: isin(5, 1, 5) is true.
        return value >= min && value <= max;
    }
    public static List<GameObject> getChilds(GameObject gameObject)
    {
        List<GameObject> gameObjects = new List<GameObject>();
        // Direct children only, in hierarchy order, whether active or not.
        for (int i = 0; i < gameObject.transform.childCount; i++)
        {
            gameObjects.Add(gameObject.transform.GetChild(i).gameObject);
        }
        return gameObjects;
    }
    public static GameObject getLastChild(GameObject gameObject)
    {
        // Needs at least one child; with none, GetChild(-1) throws.
        return gameObject.transform.GetChild(gameObject.transform.childCount - 1).gameObject;
    }
}
