/*
 * Drives the verifier window end to end. Each call to Check opens a form, types a disc folder
 * built with Touch into the Folder control, clicks VerifyDisk and reads back the PropertyNode tree
 * held by the Grid control. One complete disc and one faulty disc are checked, and for each the
 * test asserts the row count, each row's state, and which rows failed with what description.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GAMDiskVerifier.Tests
{
	public class CheckTests : DiscFolder
	{
		/// <summary>
		/// Reads the node from the grid before the using block disposes the form, so the returned
		/// tree stays usable after the window is gone.
		/// </summary>
		private PropertyNode Check(string disc)
		{
			using (VerifierMain form = new VerifierMain())
			{
				form.Show();
				// Controls are looked up by name; if no control has that name the indexer returns
				// null and this line throws.
				form.Controls["Folder"].Text = disc;
				((Button)form.Controls["VerifyDisk"]).PerformClick();
				// The cast assumes the click left a PropertyNode selected in the grid.
				return (PropertyNode)((PropertyGrid)form.Controls["Grid"]).SelectedObject;
			}
		}

		[Fact]
		public void CheckShowsOneRowPerCheckWithItsState()
		{
			this.Touch("complete/Demo_readme.txt", "complete/Demo_summary.txt", "complete/Demo_setup.exe", "complete/Demo_video.avi",
				"complete/ScreenShots/Demo_title.jpg", "complete/ScreenShots/Demo_1.jpg", "complete/ScreenShots/Demo_2.jpg",
				"complete/ScreenShots/Demo_3.jpg", "complete/Documents/manual.txt", "complete/Source/main.cpp");
			PropertyNode complete = this.Check(Path.Combine(this.Root, "complete"));
			// Twelve rows, one per check, whether or not the disc passes.
			Assert.Equal(12, complete.Nodes.Count);
			Assert.All(complete.Nodes, node => Assert.Equal("Verified", node.ToString()));

			// The root holds five files (readme, summary, setup, stray1, stray2) where the
			// complete disc had four, and there is no video.
			this.Touch("faulty/Demo_readme.txt", "faulty/Demo_summary.txt", "faulty/Demo_setup.exe", "faulty/stray1.txt", "faulty/stray2.txt",
				"faulty/ScreenShots/Demo_title.jpg", "faulty/ScreenShots/Demo_1.jpg", "faulty/ScreenShots/Demo_2.jpg",
				"faulty/ScreenShots/Demo_3.jpg", "faulty/Source/main.cpp", "faulty/Source/deep/er/main.obj");
			// Documents exists but holds no file, so it fails as empty rather than as missing.
			Directory.CreateDirectory(Path.Combine(this.Root, "faulty/Documents"));
			PropertyNode faulty = this.Check(Path.Combine(this.Root, "faulty"));
			Assert.Equal(12, faulty.Nodes.Count);
			PropertyNode[] failed = faulty.Nodes.Where(node => node.ToString() == "Failed").ToArray();
			// The order of the expected names also fixes the indexes used in the description
			// checks below.
			Assert.Equal(new[] { "Gameplay Video", "Documents", "No Build Files", "No Extra Files" }, failed.Select(node => node.Name));
			Assert.StartsWith("Could not find the file ", failed[0].Description);
			Assert.StartsWith("There are not any files in the directory ", failed[1].Description);
			// The description lists found build files, each followed by ", ", so it ends with the
			// deepest match's name plus that separator.
			Assert.EndsWith("main.obj, ", failed[2].Description);
			Assert.Equal("Extra files in the root directory", failed[3].Description);
		}
	}
}
