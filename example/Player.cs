// The engine's part: the player's touches and the physics' moves, each run through frames of the
// stand-in's loop, and what "show" prints.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Player
{
    /// <summary>A touch begins on those pixels and ends the next frame.</summary>
    public static void Tap(float x, float y)
    {
        var at = new Vector2(x, y);
        Host.Frame(new Touch { position = at, phase = TouchPhase.Began });
        Host.Frame(new Touch { position = at, phase = TouchPhase.Ended });
    }

    public static void Tap(GameObject target)
    {
        var at = ScreenPoint(target);
        Tap(at.x, at.y);
    }

    /// <summary>Begins on the object, moves up by pixels (down when negative) 5 a frame, then ends.</summary>
    public static void Drag(GameObject target, float pixels)
    {
        var at = ScreenPoint(target);
        Host.Frame(new Touch { position = at, phase = TouchPhase.Began });
        for (float left = pixels; left != 0;)
        {
            float step = Math.Sign(left) * Math.Min(5, Math.Abs(left));
            left -= step;
            at.y += step;
            Host.Frame(new Touch { position = at, deltaPosition = new Vector2(0, step), phase = TouchPhase.Moved });
        }
        Host.Frame(new Touch { position = at, phase = TouchPhase.Ended });
    }

    /// <summary>Stands in for physics: puts the object at x, y and runs a frame.</summary>
    public static void Move(GameObject target, float x, float y)
    {
        target.transform.position = new Vector3(x, y, target.transform.position.z);
        Host.Frame();
    }

    public static void Wait(int frames)
    {
        for (int i = 0; i < frames && !Host.HasQuit; i++) Host.Frame();
    }

    /// <summary>The scene's name, each object with its position, scale and animator values, and the prefs.</summary>
    public static void Show(TextWriter output)
    {
        output.WriteLine("scene " + Host.SceneName);
        foreach (var shown in Host.Objects)
        {
            var animator = shown.GetComponent<Animator>();
            var values = animator == null ? "" : string.Concat(animator.Integers.Select(p => $" {p.Key}={p.Value}"));
            output.WriteLine($"  {shown.name} {shown.transform.position} scale {shown.transform.localScale}{values}");
        }
        output.WriteLine("prefs" + string.Concat(Host.Prefs.OrderBy(p => p.Key).Select(p => $" {p.Key}={p.Value}")));
    }

    static Vector2 ScreenPoint(GameObject target) => Camera.main.WorldToScreenPoint(target.transform.position);
}
