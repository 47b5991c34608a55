Shader "Custom/BlurEffect" {
	CGINCLUDE
	#include "UnityCG.cginc"
	sampler2D _MainTex;
	float4 _MainTex_TexelSize;
	float _Sample;
	fixed4 blur(float2 uv, float2 axis) {
		float2 d = axis * _MainTex_TexelSize.xy * _Sample;
		return (tex2D(_MainTex, uv - d) + 2 * tex2D(_MainTex, uv) + tex2D(_MainTex, uv + d)) / 4;
	}
	fixed4 fragDown(v2f_img i) : SV_Target { return blur(i.uv, float2(1, 1)); }
	fixed4 fragVertical(v2f_img i) : SV_Target { return blur(i.uv, float2(0, 1)); }
	fixed4 fragHorizontal(v2f_img i) : SV_Target { return blur(i.uv, float2(1, 0)); }
	ENDCG
	SubShader {
		ZTest Always Cull Off ZWrite Off
		Pass {
			CGPROGRAM
			#pragma vertex vert_img
			#pragma fragment fragDown
			ENDCG
		}
		Pass {
			CGPROGRAM
			#pragma vertex vert_img
			#pragma fragment fragVertical
			ENDCG
		}
		Pass {
			CGPROGRAM
			#pragma vertex vert_img
			#pragma fragment fragHorizontal
			ENDCG
		}
	}
}
