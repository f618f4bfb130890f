// A plain stand-in for the Unity engine (not Unity's code): textures with real pixels, PNG
// through the BigGustave package, and the phone's cameras.
using System;
using System.IO;
using BigGustave;

namespace UnityEngine
{
	/// <summary>Pixels row by row from the bottom, as Unity keeps them.</summary>
	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
		protected internal Color[] pixels = new Color[0];

		public Color[] GetPixels ()
		{
			return (Color[])pixels.Clone ();
		}
	}

	public class Texture2D : Texture
	{
		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public void SetPixels (Color[] colors)
		{
			pixels = (Color[])colors.Clone ();
		}

		public void Apply ()
		{
		}

		public byte[] EncodeToPNG ()
		{
			PngBuilder png = PngBuilder.Create (width, height, true);
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++) {
					Color c = pixels [y * width + x];
					png.SetPixel (new Pixel (Byte (c.r), Byte (c.g), Byte (c.b), Byte (c.a), false), x, height - 1 - y);
				}
			using (var stream = new MemoryStream ()) {
				png.Save (stream);
				return stream.ToArray ();
			}
		}

		static byte Byte (float f)
		{
			return (byte)Math.Round (Math.Clamp (f, 0, 1) * 255);
		}

		/// <summary>Resizes the texture to the image.</summary>
		public bool LoadImage (byte[] data)
		{
			Png png = Png.Open (data);
			width = png.Width;
			height = png.Height;
			pixels = new Color[width * height];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++) {
					Pixel p = png.GetPixel (x, height - 1 - y);
					pixels [y * width + x] = new Color (p.R / 255f, p.G / 255f, p.B / 255f, p.A / 255f);
				}
			return true;
		}
	}

	public struct WebCamDevice
	{
		public string name;
		public bool isFrontFacing;
	}

	/// <summary>Each frame is the PNG that WEBCAM_IMAGE names, else a plain generated picture.</summary>
	public class WebCamTexture : Texture
	{
		public static WebCamDevice[] devices = { new WebCamDevice { name = "front", isFrontFacing = true } };
		public string deviceName;
		public bool isPlaying;

		public void Play ()
		{
			string image = Environment.GetEnvironmentVariable ("WEBCAM_IMAGE");
			var frame = new Texture2D (64, 48);
			if (!string.IsNullOrEmpty (image))
				frame.LoadImage (File.ReadAllBytes (image));
			else
				for (int y = 0; y < 48; y++)
					for (int x = 0; x < 64; x++)
						frame.pixels [y * 64 + x] = new Color (x * 3 / 255f, y * 5 / 255f, 128 / 255f);
			width = frame.width;
			height = frame.height;
			pixels = frame.pixels;
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}
}
