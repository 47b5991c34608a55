using UnityEngine;
using Xunit;

public class BlurEffectTests {
    [Fact]
    public void WithNoShaderTheFrameIsCopied() {
        Graphics.Log.Clear();
        Example.Call(new BlurEffect(), "OnRenderImage", new RenderTexture(64, 32, 0), new RenderTexture(64, 32, 0));
        Assert.Equal(new[] { "64x32 -> 64x32" }, Graphics.Log);
    }
}
