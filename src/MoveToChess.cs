/*
 * Drives the dice button. random and testrandom disable it, write the rolled steps into a text and
 * start the player's move. random also spends one play. A frame countdown makes the roll automatic
 * by triggering the first active DiceManage.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveToChess : MonoBehaviour
{
    /// <summary>
    /// Counts Update frames, not seconds: setting 60 triggers dicemanageRandom after 60 frames.
    /// Zero means idle.
    /// </summary>
    [HideInInspector]
    public int timeTorandom = 0;
    public Text text;

    public Button videoBtn;
    public Text videoText;
    void Start()
    {
  
    }

    // Update is called once per frame
    void Update()
    {
        if (timeTorandom > 0)
        {
            timeTorandom--;
            if (timeTorandom == 0)
            {
                dicemanageRandom();
            }
        }
    }
    void dicemanageRandom()
    {

        // Only the first active DiceManage found is rolled.
        foreach (var item in FindObjectsOfType<DiceManage>())
        {
            if (item.gameObject.activeSelf)
            {
                item.autoDown();
                return;
            }
        }
    }
    public void random(int value = 1)
    {
        // The button stays disabled until PlayerControl re-enables it after the event resolves.
        GetComponent<Button>().enabled = false;
        YP.setText(text, value);
        FindObjectOfType<PlayerControl>().playerMove();
        FindObjectOfType<UISeter>().playtimes--;
        
    }
    public void testrandom()
    {
        GetComponent<Button>().enabled = false;
        YP.setText(text, 2);
        FindObjectOfType<PlayerControl>().playerMove();
  
    }
}
