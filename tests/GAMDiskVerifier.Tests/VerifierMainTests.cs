/*
 * Checks the main window's title and state images and how FileEditor paints a row's state. The
 * assembly attribute makes xUnit run all test classes one at a time, so tests that open forms do
 * not overlap.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GAMDiskVerifier.Tests
{
	public class VerifierMainTests
	{
		[Fact]
		public void WindowOpensWithBothStateImagesFromItsResources()
		{
			using (VerifierMain form = new VerifierMain())
			{
				form.Show();
				Assert.Equal("GAMDiskVerifier", form.Text);
				Assert.Equal(2, form.ImageList.Images.Count);
				// Key order matters: index 0 is the image for "Verified" and index 1 is the image
				// for "Failed".
				Assert.Equal("check.png", form.ImageList.Images.Keys[0]);
				Assert.Equal("redx.png", form.ImageList.Images.Keys[1]);
			}
		}

		[Fact]
		public void StateIconIsPaintedInsideTheRowsValueBox()
		{
			using (VerifierMain form = new VerifierMain())
			{
				Rectangle box = new Rectangle(30, 20, 16, 16);
				foreach (string result in new[] { "Verified", "Failed" })
				{
					Task task = new Task();
					task.Result = result;
					Bitmap expected = (Bitmap)form.ImageList.Images[result == "Verified" ? 0 : 1];
					using (Bitmap bitmap = new Bitmap(80, 60))
					{
						using (Graphics graphics = Graphics.FromImage(bitmap))
						{
							// The blue fill makes any pixel painted outside the box show up in the
							// comparison loop.
							graphics.Clear(Color.Blue);
							// The event args carry no context or value, so the editor must take
							// the state from the node's task.
							new FileEditor(new PropertyNode(task)).PaintValue(new PaintValueEventArgs(null, null, graphics, box));
						}
						for (int x = 0; x < bitmap.Width; x++)
						{
							for (int y = 0; y < bitmap.Height; y++)
							{
								// With the box at (30, 20), bitmap pixel (31, 22) must equal image
								// pixel (1, 2); every pixel outside the box must still be blue.
								Color want = box.Contains(x, y) ? expected.GetPixel(x - box.X, y - box.Y) : Color.Blue;
								Assert.Equal(want.ToArgb(), bitmap.GetPixel(x, y).ToArgb());
							}
						}
					}
				}
			}
		}
	}
}

