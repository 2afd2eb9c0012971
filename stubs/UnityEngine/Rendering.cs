// Stand-in for UnityEngine's rendering types: nothing is drawn; renderers, materials, meshes and textures
// hold the state the game sets, and the old GUI/Gizmos calls do nothing.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>
		/// A plain field here; Unity's getter returns a per-renderer copy of the shared material.
		/// </summary>
		public Material material = new Material();
		public Material[] materials = new Material[0];
		/// <summary>
		/// sharedMaterials and materials are one array here; in Unity, materials returns
		/// per-renderer copies.
		/// </summary>
		public Material[] sharedMaterials { get { return materials; } set { materials = value; } }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh; }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Material() { }
		public Material(Material source) { color = source.color; mainTexture = source.mainTexture; name = source.name; }
	}
	public class Texture : Object { public int width, height; }
	public class Mesh : Object { }

	public class GUITexture : Behaviour { public Texture texture; public Color color = Color.white; }
	public class GUIText : Behaviour { public string text = ""; public Material material; }

	public static class GUI
	{
		// nothing is drawn and nothing is clicked on the immediate-mode GUI
		public static bool Button(Rect position, string text) { return false; }
		public static void Box(Rect position, string text) { }
		public static string TextArea(Rect position, string text) { return text; }
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static Color fogColor;
		public static float fogStartDistance, fogEndDistance, fogDensity;
		public static Color ambientLight;
		public static Material skybox;
	}

	public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }
	public static class QualitySettings { public static QualityLevel currentLevel = QualityLevel.Fantastic; }

	public enum iPhoneGeneration
	{
		Unknown, iPhone, iPhone3G, iPhone3GS, iPodTouch1Gen, iPodTouch2Gen, iPodTouch3Gen, iPad1Gen, iPhone4, iPodTouch4Gen,
		iPad2Gen, iPhone4S, iPad3Gen, iPhone5, iPodTouch5Gen, iPadMini1Gen, iPad4Gen,
		iPhoneUnknown = 10001, iPadUnknown = 10002, iPodTouchUnknown = 10003
	}
	// the device is not a phone here: its generation is unknown
	public static class iPhoneSettings { public static iPhoneGeneration generation = iPhoneGeneration.Unknown; }
}
