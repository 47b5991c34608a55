// A stand-in for the Unity engine, which does not run here: it renders nothing and logs each draw.
namespace UnityEngine;

using System;
using System.Collections.Generic;
using System.IO;

public class Object {
    public static implicit operator bool(Object o) => o != null;
}

public class MonoBehaviour : Object { }

public class ExecuteInEditMode : Attribute { }

public class RangeAttribute : Attribute {
    public RangeAttribute(float min, float max) { }
}

public enum FilterMode { Bilinear }

public class Shader : Object {
    /// <summary>
    /// Scans *.shader files for a matching header line, unlike Unity, which searches its loaded
    /// shaders.
    /// </summary>
    public static Shader Find(string name) =>
        Array.Exists(Directory.GetFiles(AppContext.BaseDirectory, "*.shader", SearchOption.AllDirectories),
            f => File.ReadAllText(f).StartsWith($"Shader \"{name}\"")) ? new() : null;
}

public class Material : Object {
    public Dictionary<string, float> Floats = new();
    public Material(Shader shader) { }
    public void SetFloat(string name, float value) => Floats[name] = value;
}

public class RenderTexture : Object {
    public static int Held;
    public int width, height, format;
    public FilterMode filterMode;
    public RenderTexture(int width, int height, int depth) => (this.width, this.height) = (width, height);

    public static RenderTexture GetTemporary(int width, int height, int depth, int format) {
        Held++;
        return new(width, height, depth);
    }

    /// <summary>
    /// Ignores its argument and only lowers the count.
    /// </summary>
    public static void ReleaseTemporary(RenderTexture texture) => Held--;
}

public static class Graphics {
    public static List<string> Log = new();

    public static void Blit(RenderTexture src, RenderTexture dest, Material material = null, int pass = 0) =>
        Log.Add($"{src.width}x{src.height} -> {dest.width}x{dest.height}"
            + (material ? $" pass {pass} _Sample {material.Floats["_Sample"]}" : ""));
}
