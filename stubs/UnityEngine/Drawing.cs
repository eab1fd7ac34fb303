// Stand-in for Unity 4's textures, sprites, camera and screen (UnityEngine). Textures keep real
// pixels; there is no renderer, so nothing is drawn.
namespace UnityEngine
{
	public class Texture2D
	{
		Color[] pixels;
		public int width { get; private set; }
		public int height { get; private set; }

		public Texture2D (int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		// Coordinates out of range repeat, as Unity's default wrap mode does.
		int Index (int x, int y)
		{
			return ((y % height + height) % height) * width + (x % width + width) % width;
		}

		public Color GetPixel (int x, int y) { return pixels [Index (x, y)]; }

		public void SetPixel (int x, int y, Color color) { pixels [Index (x, y)] = color; }

		public Color[] GetPixels (int x, int y, int blockWidth, int blockHeight)
		{
			Color[] block = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++)
				for (int i = 0; i < blockWidth; i++)
					block [j * blockWidth + i] = GetPixel (x + i, y + j);
			return block;
		}

		public void SetPixels (Color[] colors) { colors.CopyTo (pixels, 0); }

		public void Apply () { }
	}

	public class Sprite
	{
		public string name;
		public Texture2D texture;
		public Rect rect;

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			return new Sprite { texture = texture, rect = rect };
		}
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	// One orthographic camera centred on 0,0: with orthographicSize 3.6 over 720 screen pixels,
	// one world unit is 100 screen pixels.
	public class Camera
	{
		public static Camera main = new Camera ();
		public float orthographicSize = 3.6f;
		public float aspect = (float)Screen.width / Screen.height;

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			return new Vector3 ((p.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect, (p.y / Screen.height - 0.5f) * 2 * orthographicSize, p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			return new Vector3 ((p.x / (2 * orthographicSize * aspect) + 0.5f) * Screen.width, (p.y / (2 * orthographicSize) + 0.5f) * Screen.height, p.z);
		}
	}
}
