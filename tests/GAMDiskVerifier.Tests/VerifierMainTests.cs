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
				Assert.Equal("check.png", form.ImageList.Images.Keys[0]);
				Assert.Equal("redx.png", form.ImageList.Images.Keys[1]);
			}
		}
	}
}
