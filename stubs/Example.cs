// The start: plays Unity's part for one frame of BlurEffect and prints its draws.
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Calls BlurEffect's Start and OnRenderImage by reflection, as Unity would, then prints logged
/// draws.
/// </summary>
static class Example {
    public static void Call(object target, string message, params object[] args) =>
        target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);

    static void Main(string[] args) {
        var effect = new BlurEffect();
        if (args.Length > 4)
        {
            effect.Sample = int.Parse(args[2]);
            effect.Spread = float.Parse(args[3]);
            effect.Iteration = int.Parse(args[4]);
        }
        Call(effect, "Start");
        RenderTexture Frame() => new(int.Parse(args[0]), int.Parse(args[1]), 0);
        Call(effect, "OnRenderImage", Frame(), Frame());
        Graphics.Log.ForEach(Console.WriteLine);
        Console.WriteLine($"temporaries held: {RenderTexture.Held}");
    }
}
