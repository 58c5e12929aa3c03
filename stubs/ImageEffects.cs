// Stand-in for the Standard Assets image effects: the base class that makes an effect's material
// from its shader, and the distortion helper of the twirl and vortex effects.
using UnityEngine;

public class ImageEffectBase : MonoBehaviour
{
	// The effect's shader, set in the scene.
	public Shader shader;
	Material m_Material;

	protected Material material
	{
		get
		{
			if (m_Material == null) m_Material = new Material(shader);
			return m_Material;
		}
	}
}

public static class ImageEffects
{
	public static void RenderDistortion(Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius)
	{
		material.SetFloat("_Angle", angle);
		material.SetVector("_CenterRadius", new Vector4(center.x, center.y, radius.x, radius.y));
		Graphics.Blit(source, destination, material);
	}
}
