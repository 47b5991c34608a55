/*
 * Runs BlurEffect through the Unity stubs by reflection and compares the logged draws: one plain
 * copy without Start, and after Start a shrink, two passes per iteration, then an enlarge.
 */
using UnityEngine;
using Xunit;

public class BlurEffectTests {
    [Fact]
    public void WithNoShaderTheFrameIsCopied() {
        // Log is static and shared by both tests, so each test clears it first.
        Graphics.Log.Clear();
        Example.Call(new BlurEffect(), "OnRenderImage", new RenderTexture(64, 32, 0), new RenderTexture(64, 32, 0));
        Assert.Equal(new[] { "64x32 -> 64x32" }, Graphics.Log);
    }

    [Fact]
    public void TheShaderBlursTheShrunkFrame() {
        Graphics.Log.Clear();
        var effect = new BlurEffect { Sample = 1, Iteration = 2 };
        Example.Call(effect, "Start");
        Example.Call(effect, "OnRenderImage", new RenderTexture(8, 6, 0), new RenderTexture(8, 6, 0));
        Assert.Equal(new[] { "8x6 -> 4x3 pass 0 _Sample 2", "4x3 -> 4x3 pass 1 _Sample 2", "4x3 -> 4x3 pass 2 _Sample 2",
            "4x3 -> 4x3 pass 1 _Sample 3", "4x3 -> 4x3 pass 2 _Sample 3", "4x3 -> 8x6" }, Graphics.Log);
        // Held comes back to zero only if every temporary taken was released.
        Assert.Equal(0, RenderTexture.Held);
    }
}
