/*
 * Blurs the camera image by shrinking it by a factor of 2^Sample with shader pass 0, then running
 * passes 1 and 2 per iteration with a widening offset before copying to the screen. The material
 * comes from the assigned shader or one found by name; without it the image passes through
 * unchanged.
 */
using UnityEngine;

[ExecuteInEditMode]
public class BlurEffect : MonoBehaviour {
    public Shader BlurShader;
    private Material BlurMaterial;
    private string ShaderName = "Custom/BlurEffect";

    [Range(0, 8)]
    public int Sample = 4;

    [Range(0.0f, 10.0f)]
    public float Spread = 4;

    [Range(0, 10)]
    public int Iteration = 4;

    // Use this for initialization
    void Start () {

        if (!BlurShader)
        {
            BlurShader = Shader.Find(ShaderName);
        }

        if (BlurShader)
        {
            BlurMaterial = new Material(BlurShader);
        }
    }
	
	// Update is called once per frame
	void Update () {
       
    }

    void OnRenderImage(RenderTexture src, RenderTexture dest) {

        if (BlurMaterial != null)
        {
            src.filterMode = FilterMode.Bilinear;

            // With Sample 2 the scale is 0.25, so a 1920x1080 source becomes 480x270.
            float RTScaleFactor = 1.0f / (1 << Sample);
            int rtW = src.width >> Sample;
            int rtH = src.height >> Sample;
            BlurMaterial.SetFloat("_Sample", RTScaleFactor * Spread);
            RenderTexture tmp0 = RenderTexture.GetTemporary(rtW, rtH, 0, src.format);
            tmp0.filterMode = FilterMode.Bilinear;
            //[0]
            Graphics.Blit(src, tmp0, BlurMaterial, 0);

            for (int t = 0; t < Iteration; t++)
            {
                // Adding t widens the offset each round: scale 0.25 and Spread 4 give 1, 2, 3, 4.
                BlurMaterial.SetFloat("_Sample", RTScaleFactor * Spread + t);
                //[0] --> [1]
                RenderTexture tmp1 = RenderTexture.GetTemporary(rtW, rtH, 0, src.format);
                Graphics.Blit(tmp0, tmp1, BlurMaterial, 1);
                //release[0]
                RenderTexture.ReleaseTemporary(tmp0);
                tmp0 = tmp1;
                // [1] -> [0]
                tmp1 = RenderTexture.GetTemporary(rtW, rtH, 0, src.format);
                Graphics.Blit(tmp0, tmp1, BlurMaterial, 2);
                RenderTexture.ReleaseTemporary(tmp0);
                tmp0 = tmp1;
            }
            //[0]-->dest
            Graphics.Blit(tmp0, dest);
            RenderTexture.ReleaseTemporary(tmp0);
        }
        else {
            Graphics.Blit(src, dest);
        }
        
    }
}
