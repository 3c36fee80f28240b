using UnityEngine;

/// <summary>
/// The die on the roll button: a roll of 1 to 6 is handed to MoveToChess on the same object.
/// </summary>
public class DiceManage : MonoBehaviour
{
    public void autoDown()
    {
        GetComponent<MoveToChess>().random(UnityEngine.Random.Range(1, 7));
    }
}
