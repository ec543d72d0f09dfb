// Stand-in for the iTween animation library: FadeTo, ScaleFrom, RotateTo and MoveTo change alpha,
// scale, rotation and position linearly over the time given (at once for time 0), stepped by this
// small MonoBehaviour, which removes itself when done.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    string kind;
    float duration, elapsed;
    Action<float> apply;

    /// <summary>The alpha of every SpriteRenderer on target and its children goes to alpha.</summary>
    public static void FadeTo(GameObject target, float alpha, float time)
    {
        var renderers = new List<SpriteRenderer>();
        Collect(target.transform, renderers);
        List<float> from = renderers.ConvertAll(r => r.color.a);
        Tween(target, "fade", time, t =>
        {
            for (int i = 0; i < renderers.Count; i++) renderers[i].color.a = from[i] + (alpha - from[i]) * t;
        });
    }

    /// <summary>localScale jumps to scale and goes back to where it was.</summary>
    public static void ScaleFrom(GameObject target, Vector3 scale, float time)
    {
        Vector3 to = target.transform.localScale;
        target.transform.localScale = scale;
        Tween(target, "scale", time, t => target.transform.localScale = scale + (to - scale) * t);
    }

    public static void RotateTo(GameObject target, Vector3 euler, float time)
    {
        Vector3 from = target.transform.eulerAngles;
        Tween(target, "rotate", time, t => target.transform.eulerAngles = from + (euler - from) * t);
    }

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        Vector3 from = target.transform.position;
        Tween(target, "move", time, t => target.transform.position = from + (position - from) * t);
    }

    static void Collect(Transform parent, List<SpriteRenderer> renderers)
    {
        SpriteRenderer renderer = parent.GetComponent<SpriteRenderer>();
        if (renderer != null) renderers.Add(renderer);
        foreach (Transform child in parent) Collect(child, renderers);
    }

    /// <summary>A new tween replaces a running one of the same kind on the object.</summary>
    static void Tween(GameObject target, string kind, float time, Action<float> apply)
    {
        foreach (iTween old in target.components.OfType<iTween>().Where(o => o.kind == kind && o.apply != null))
        {
            old.apply = null;
            Destroy(old);
        }
        if (time <= 0)
        {
            apply(1);
            return;
        }
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.duration = time;
        tween.apply = apply;
    }

    void Update()
    {
        if (apply == null) return;
        elapsed += Time.deltaTime;
        apply(Math.Min(1, elapsed / duration));
        if (elapsed >= duration)
        {
            apply = null;
            Destroy(this);
        }
    }
}
