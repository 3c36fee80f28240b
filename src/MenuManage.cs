/*
 * Runs a loading screen for the "game" scene. The scene loads asynchronously with activation held
 * back, and each frame a displayed percentage creeps toward the real progress. The scene is
 * activated once the displayed value reaches 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuManage : MonoBehaviour
{

    AsyncOperation async;
    public float speed = 0.001f;
    public Text text;
    public Text text2;
    public Image image;
    /// <summary>
    /// Displayed progress, from 0 to at most slightly above 1. It rises by speed per frame and
    /// never falls, so the bar lags the real load: with speed 0.001 it takes about 1000 frames to
    /// fill.
    /// </summary>
    float nowprocess=0;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(loadScene());
    }

    IEnumerator loadScene()
    {
        async = SceneManager.LoadSceneAsync("game");
        //阻止当加载完成自动切换
        async.allowSceneActivation = false;
        yield return async;
    }
    // Update is called once per frame
    void Update()
    {
        if (async == null) {
            return;
        }
        float progressValue = 0;
        // While activation is held back, Unity stops progress at 0.9, so that value is treated as
        // fully loaded.
        if (async.progress < 0.9f)
        {
            progressValue = async.progress;
        }
        else {
            progressValue = 1;
        }
        if (nowprocess< progressValue) {
            nowprocess += speed;
        }
        image.fillAmount = nowprocess;
        text.text = ((int)(nowprocess * 100)).ToString() + "%";
        if (text2 != null)
        {
            text2.text = ((int)(progressValue * 100)).ToString() + "%";
        }
        // Activation waits for the animated bar, not the real load.
        if (nowprocess >= 1) {
            async.allowSceneActivation = true;
     
        }
        
    }
}
