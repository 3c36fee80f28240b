using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The message popup; SetTimeOut on the same object hides it again.
/// </summary>
public class MSGManage : MonoBehaviour
{
    public static MSGManage instanse;
    public Text text;

    void Awake()
    {
        instanse = this;
    }

    public void show(string msg)
    {
        text.text = msg;
        gameObject.SetActive(true);
    }
}
