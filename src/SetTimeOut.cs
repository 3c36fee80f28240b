/*
 * Counts down timeBeforeDisable each frame from when it is enabled, then disables itself and fires
 * ontimeout. It also raises events on awake, enable, each update and disable. Static coroutine
 * helpers run a call after a delay, once or forever.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SetTimeOut : MonoBehaviour {
    public float timeBeforeDisable = 1;
    public UnityEvent ontimeout;
    public UnityEvent onupdate;
    public UnityEvent onenable;
    public UnityEvent ondisable;
    public UnityEvent onAwake;
    private float m_Timer;
    Text text;

    void Start()
    {

    }
    void Awake()
    {

        onAwake.Invoke();
    }

    /// <summary>
    /// These helpers must be passed to StartCoroutine, and they use scaled time.
    /// </summary>
    public static IEnumerator CallWithDelay<T>(float delay, System.Action<T> call, T parameter)
    {
        yield return new WaitForSeconds(delay);
        call(parameter);
    }
    public static IEnumerator CallWithDelay(float delay, System.Action call)
    {
        yield return new WaitForSeconds(delay);
        call();
    }
    /// <summary>
    /// Never ends on its own. It runs until the owner stops the coroutine or is deactivated or
    /// destroyed.
    /// </summary>
    public static IEnumerator CallWithDelayEver(float delay, System.Action call)
    {
        while (true)
        {
            yield return new WaitForSeconds(delay);
            call();
        }
    }
    void OnEnable()
    {
        // Each enable restarts the countdown.
        m_Timer = timeBeforeDisable;
        onenable.Invoke();

    }

    void OnDisable()
    {
        ondisable.Invoke();
    }

    void Update()
    {
        m_Timer -= Time.deltaTime;
        onupdate.Invoke();
        if (m_Timer < 0)
        {
            // Disabling first fires ondisable. An ontimeout handler that sets enabled back to true
            // restarts the timer through OnEnable.
            enabled = false;
            ontimeout.Invoke();

        }
    }


    public void setText(Text text)
    {
        this.text = text;
        if (this.text.text == "End") { return; }
        // Shows whole seconds left, truncated. A text reading "End" is left alone.
        text.text = ((int)m_Timer).ToString();

    }
}
