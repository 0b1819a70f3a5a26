// Stand-in for the iTween tweening library: a small working replacement written from what src/
// calls. A tween is a component on its object that advances with the engine's frames and removes
// itself when it ends. Keys are read without regard to case; numbers may be int, float or double.
// With no easetype a tween runs linearly; with neither time nor speed it takes 1 second.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutSine, easeInBack, easeOutBack, easeInOutBack, easeOutBounce, easeInOutBounce, easeOutElastic }
    public enum LoopType { none, pingPong }

    enum Kind { Move, Scale, Rotate, RotateBy, Color, Shake }

    Kind kind;
    Hashtable args;
    double begin;
    bool running, stopped, forward = true;
    float duration, length;
    Vector3[] points;
    Color colorFrom;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) table[(string)args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate); }
    public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, Kind.RotateBy); }
    public static void ColorTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Color); }
    public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, args, Kind.Shake); }

    /// <summary>Ends every tween on the object.</summary>
    public static void Stop(GameObject target)
    {
        foreach (var tween in target.components.OfType<iTween>().ToList())
        {
            tween.stopped = true;
            Destroy(tween);
        }
    }

    static void Launch(GameObject target, Hashtable args, Kind kind)
    {
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.begin = Time.time + Number(args, "delay", 0f);
    }

    static float Number(Hashtable args, string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    static Vector3 With(Hashtable args, Vector3 v, float turn)
    {
        return new Vector3(Number(args, "x", v.x / turn) * turn, Number(args, "y", v.y / turn) * turn, Number(args, "z", v.z / turn) * turn);
    }

    void Update()
    {
        if (stopped || Time.time < begin - 1e-6) return;
        if (!running) Begin();
        float t = duration <= 0 ? 1f : Mathf.Clamp((float)((Time.time - begin) / duration), 0f, 1f);
        Apply(forward ? t : 1f - t);
        if (t < 1f) return;
        if (args["looptype"] is LoopType loop && loop == LoopType.pingPong)
        {
            forward = !forward;
            begin += duration;
            return;
        }
        stopped = true;
        Destroy(this);
        var receiver = args["oncompletetarget"] as GameObject ?? gameObject;
        // The message is sent with a null argument, whereas iTween sends the oncompleteparams
        // value along with it.
        if (args["oncomplete"] is string message && receiver) receiver.Send(message, null, false, false);
    }

    void Begin()
    {
        running = true;
        var from = kind == Kind.Scale ? transform.localScale : kind == Kind.Rotate || kind == Kind.RotateBy ? transform.eulerAngles : transform.position;
        switch (kind)
        {
            case Kind.Move:
                // The path is followed in straight pieces at even speed by length, whereas iTween
                // runs along a curve through the nodes.
                if (args["path"] is Vector3[] nodes) points = new[] { from }.Concat(nodes).ToArray();
                else points = new[] { from, args["position"] is Vector3 p ? p : With(args, from, 1f) };
                break;
            case Kind.Scale:
                points = new[] { from, args["scale"] is Vector3 s ? s : With(args, from, 1f) };
                break;
            case Kind.Rotate:
                points = new[] { from, With(args, from, 1f) };
                break;
            case Kind.RotateBy:
                points = new[] { from, from + With(args, Vector3.zero, 360f) };
                break;
            case Kind.Color:
                var sprite = GetComponent<SpriteRenderer>();
                var image = GetComponent<UnityEngine.UI.Image>();
                colorFrom = sprite ? sprite.color : image ? image.color : Color.white;
                // Only alpha is tweened, from the a key, and the starting r, g and b are kept,
                // whereas iTween's ColorTo also takes r, g, b and color.
                points = new[] { new Vector3(colorFrom.a, 0f, 0f), new Vector3(Number(args, "a", colorFrom.a), 0f, 0f) };
                break;
            case Kind.Shake:
                points = new[] { from, from };
                break;
        }
        length = 0f;
        for (int i = 1; i < points.Length; i++) length += (points[i] - points[i - 1]).magnitude;
        duration = args.ContainsKey("time") ? Number(args, "time", 1f) : args.ContainsKey("speed") ? length / Number(args, "speed", 1f) : 1f;
    }

    void Apply(float t)
    {
        // iTween itself defaults to easeOutExpo, a type this stub does not have.
        var value = Along(Ease(args["easetype"] is EaseType e ? e : EaseType.linear, t));
        switch (kind)
        {
            case Kind.Move: transform.position = value; break;
            case Kind.Scale: transform.localScale = value; break;
            case Kind.Rotate:
            case Kind.RotateBy: transform.eulerAngles = value; break;
            case Kind.Shake:
                var amount = args["amount"] is Vector3 a ? a : Vector3.zero;
                transform.position = t >= 1f ? points[0] : points[0] + new Vector3(UnityEngine.Random.Range(-amount.x, amount.x), UnityEngine.Random.Range(-amount.y, amount.y), UnityEngine.Random.Range(-amount.z, amount.z));
                break;
            case Kind.Color:
                var c = new Color(colorFrom.r, colorFrom.g, colorFrom.b, value.x);
                var sprite = GetComponent<SpriteRenderer>();
                var image = GetComponent<UnityEngine.UI.Image>();
                if (sprite) sprite.color = c;
                else if (image) image.color = c;
                break;
        }
    }

    /// <summary>The point at share t of the way along the points, by length.</summary>
    Vector3 Along(float t)
    {
        if (length <= 0f) return Vector3.Lerp(points[0], points[points.Length - 1], t);
        float left = t * length;
        for (int i = 1; i < points.Length; i++)
        {
            float piece = (points[i] - points[i - 1]).magnitude;
            if (left <= piece || i == points.Length - 1) return Vector3.Lerp(points[i - 1], points[i], piece <= 0f ? 1f : left / piece);
            left -= piece;
        }
        return points[points.Length - 1];
    }

    static float Ease(EaseType ease, float t)
    {
        const float back = 1.70158f;
        switch (ease)
        {
            case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
            case EaseType.easeInBack: return t * t * ((back + 1) * t - back);
            case EaseType.easeOutBack: t -= 1; return t * t * ((back + 1) * t + back) + 1;
            case EaseType.easeInOutBack:
                const float b2 = back * 1.525f;
                t *= 2;
                if (t < 1) return 0.5f * (t * t * ((b2 + 1) * t - b2));
                t -= 2;
                return 0.5f * (t * t * ((b2 + 1) * t + b2) + 2);
            case EaseType.easeOutBounce: return Bounce(t);
            case EaseType.easeInOutBounce: return t < 0.5f ? (1 - Bounce(1 - 2 * t)) * 0.5f : Bounce(2 * t - 1) * 0.5f + 0.5f;
            case EaseType.easeOutElastic:
                if (t <= 0 || t >= 1) return t;
                return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
            default: return t;
        }
    }

    static float Bounce(float t)
    {
        const float k = 7.5625f, d = 2.75f;
        if (t < 1 / d) return k * t * t;
        if (t < 2 / d) { t -= 1.5f / d; return k * t * t + 0.75f; }
        if (t < 2.5f / d) { t -= 2.25f / d; return k * t * t + 0.9375f; }
        t -= 2.625f / d;
        return k * t * t + 0.984375f;
    }
}
