using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace SmartAttendantConsole
{

	public class BitmapRegion
	{
		public BitmapRegion()
		{

		}

		public static void CreateControlRegion(Control control, Bitmap bitmap)
		{   
			#region 确定
			// A null control or bitmap leaves the control untouched.
			if(control == null || bitmap == null)
			{
				return;
			}
			#endregion

			control.Width = bitmap.Width;
			control.Height = bitmap.Height;

			if(control is Form)
			{
				System.Windows.Forms.Form form = (System.Windows.Forms.Form)control;
				// The form is sized to the bitmap plus 15 by 35 before the border is removed.
				form.Width = form.Width + 15;
				form.Height = form.Height + 35;
				form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
				form.BackgroundImage = bitmap;

				GraphicsPath path = CalculateControlGraphicsPath(bitmap);

				// Windows XP/2000/NT
				if(Environment.OSVersion.Version.Major == 5 && 
					Environment.OSVersion.Version.Minor == 0) // 2000
				{
					form.Region = new Region(path);
					// Only on Windows 2000 is the region shifted by the frame border and caption
					// height; every other version uses the path as it is.
					form.Region.Translate(SystemInformation.FrameBorderSize.Width -1, 
						SystemInformation.CaptionHeight 
						+ SystemInformation.FrameBorderSize.Height -1);
				}
				else if(Environment.OSVersion.Version.Major == 5 && 
					Environment.OSVersion.Version.Minor == 1) // XP
				{
					form.Region = new Region(path);
				}
				else if(Environment.OSVersion.Version.Major == 5 && 
					Environment.OSVersion.Version.Minor == 2) // 2003
				{
					form.Region = new Region(path);
				}
				else
				{
					form.Region = new Region(path);
				}    
			}
			else if(control is Button)
			{
				// Setting Button Control Bitmap Region
				Button button = (Button)control;
				// The button is cleared of text so only the bitmap shape shows, and it is clipped
				// to the opaque pixels.
				button.Text = "";
				button.Cursor = Cursors.Hand;
				button.BackgroundImage = bitmap;
				GraphicsPath path = CalculateControlGraphicsPath(bitmap);
				button.Region = new Region(path);
			}
		}

		// Method to calculate the opaque portion of the Image
		private static GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap)
		{
			// GraphicsPath object to hold the opaque section of the Image
			GraphicsPath path = new GraphicsPath();

			// Color of the rosy Pixels of the Image
			Color colorTransparent = bitmap.GetPixel(0,0);

			// Column where the current opaque section starts
			int colorOpaquePixel = 0;

			// Each row is scanned left to right; a run of pixels differing from the top-left
			// colour becomes a one-pixel-high rectangle. For a row "T O O T O", the runs are at
			// columns 1-2 and 4, giving widths 2 and 1.
			for(int row = 0; row < bitmap.Height; row++)
			{
				colorOpaquePixel = 0;
				for(int col = 0; col < bitmap.Width; col++)
				{
					if(bitmap.GetPixel(col, row) != colorTransparent)
					{
						// Non rosy Pixel found
						colorOpaquePixel = col;

						int colNext = col;

						// Search for the next same pixel (rosy Pixel) 
						// in this row
						for(colNext = colorOpaquePixel; colNext < bitmap.Width;
							colNext++) 
						{
							if(bitmap.GetPixel(colNext, row) == colorTransparent)
							{
								break;
							}
						}

						// Add the opaque section on this row to the 
						// GraphicsPath
						path.AddRectangle(new Rectangle(
							colorOpaquePixel, row, colNext - colorOpaquePixel, 1));

						// Jumping to the first transparent column after the run means the loop's
						// col++ skips it, so no pixel is counted twice. A run reaching the edge
						// makes colNext equal Width, which ends the row.
						col = colNext;
					}
				}
			}
			return path;
		}
	}
}
