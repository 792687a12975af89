/*
 * Loads embedded assembly bitmaps into static fields; LoadImages must run before
 * SpeedStatIconImage is read.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SpeedStatPC
{
	public static class Images
	{
		public static Bitmap SpeedStatIconImage;

		public static void LoadImages()
		{
			SpeedStatIconImage = LoadImg("SpeedStatIconImage");
		}

		private static Bitmap LoadImg(string name)
		{
			try
			{
				// A missing or unreadable resource throws here, shows a message, and yields null.
				return new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("SpeedStatPC.Images." + name + ".bmp"));
			}
			catch
			{
				MessageBox.Show(name + ".bmp Not Found");
			}
			return null;
		}
	}
}
