// Small replacement for the iTween tweening library, not iTween: MoveTo (x/y/z of the position) and
// FadeTo (a GUITexture's alpha), after "delay" over "time", on the engine's coroutines. Easing is not applied.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        Vector3 a = t.position;
        Vector3 b = new Vector3(Get(args, "x", a.x), Get(args, "y", a.y), Get(args, "z", a.z));
        Tween(target, args, k => t.position = new Vector3(a.x + (b.x - a.x) * k, a.y + (b.y - a.y) * k, a.z + (b.z - a.z) * k));
    }

    /// <summary>
    /// Changes only the target's own GUITexture. iTween includes child objects by default.
    /// </summary>
    public static void FadeTo(GameObject target, Hashtable args)
    {
        GUITexture texture = target.GetComponent<GUITexture>();
        float from = texture.color.a, to = Get(args, "alpha", 0);
        Tween(target, args, k =>
        {
            Color c = texture.color;
            c.a = from + (to - from) * k;
            texture.color = c;
        });
    }

    static float Get(Hashtable args, string key, float fallback) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

    static void Tween(GameObject target, Hashtable args, Action<float> apply) =>
        target.AddComponent<iTween>().StartCoroutine(Run(Get(args, "delay", 0), Get(args, "time", 1), apply));

    static IEnumerator Run(float delay, float time, Action<float> apply)
    {
        yield return new WaitForSeconds(delay);
        for (float k = 0; k < 1;)
        {
            yield return null;
            apply(k = Math.Min(1, k + Host.FrameTime / time));
        }
    }
}
