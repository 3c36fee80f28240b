/*
 * Sells play time and money for diamonds and credits top-ups. It works only through UISeter's
 * properties, whose setters redraw the stat texts and write PlayerPrefs. The two purchases show a
 * message and change nothing when diamonds are short, or when play time is already 100 or more.
 */
using UnityEngine;

public class ShopManage : MonoBehaviour
{
    public UISeter uiSeter;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void changPlaytimes(int value)
    {
        // Integer division means buying 10 play times costs 5 diamonds and buying 1 costs nothing;
        // the playtimes setter caps the result at 100.
        int cost = value / 2;
        if (uiSeter.diamonds < cost)
        {

            MSGManage.instanse.show("钻石不够");
            return;
        }
        if (uiSeter.playtimes >= 100)
        {
            MSGManage.instanse.show("精力已满");
            return;
        }
        uiSeter.diamonds -= cost;
        uiSeter.playtimes += value;
    }
    public void changeMoney(int value)
    {
        // In the same way, 5000 money costs 5 diamonds and any amount under 1000 is free.
        int cost = value / 1000;
        if (uiSeter.diamonds < cost)
        {
            MSGManage.instanse.show("钻石不够");
            return;
        }
        uiSeter.diamonds -= cost;
        uiSeter.money += value;
    }

    public void invest(int value)
    {
        uiSeter.diamonds += value;
        uiSeter.power += value;
        MSGManage.instanse.show(string.Format("充值完成，声望增加{0}", value));
    }
}
