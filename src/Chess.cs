using UnityEngine;

/// <summary>
/// One tile of the board ring; type is the place name looked up in sheet1's second column.
/// </summary>
public class Chess : MonoBehaviour
{
    public int index;
    public string type;
    public Chess nextchess;
    public Animator animator;
}
