// Stand-in for the iTween plug-in, not the plug-in: MoveTo moves the target in a straight line to
// x and y over time seconds of scaled time, then sends oncomplete to the target.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 from;
    Vector3 to;
    float time;
    float elapsed;
    string oncomplete;
    bool running;

    /// <summary>
    /// Pairs names and values: Hash("x", 1, "time", .5f).
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    /// <summary>
    /// A new move on an object replaces the one running there.
    /// </summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        tween.from = target.transform.position;
        tween.to = new Vector3(Convert.ToSingle(args["x"] ?? tween.from.x), Convert.ToSingle(args["y"] ?? tween.from.y), tween.from.z);
        tween.time = Convert.ToSingle(args["time"] ?? 1f);
        tween.oncomplete = args["oncomplete"] as string;
        tween.elapsed = 0;
        tween.running = true;
    }

    void Update()
    {
        if (!running)
        {
            return;
        }
        elapsed += Time.deltaTime;
        float t = Math.Min(1, elapsed / time);
        transform.position = new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z);
        if (t < 1)
        {
            return;
        }
        running = false;
        if (oncomplete != null)
        {
            gameObject.SendMessage(oncomplete);
        }
    }
}
