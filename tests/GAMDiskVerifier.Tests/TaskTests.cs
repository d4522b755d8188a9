/*
 * Exercises each task type directly on a temp folder. Each task is built with a display name, a
 * folder and, where needed, a ';'-separated pattern list; the test then calls RunTask and checks
 * its returned bool, Result and Desc. The last test adds a subtask, checks how its failure reaches
 * the parent, and checks how ConvertToTree nests the nodes.
 */
using System.IO;
using Xunit;

namespace GAMDiskVerifier.Tests
{
	public class TaskTests : DiscFolder
	{
		[Fact]
		public void FileTaskNeedsExactlyOneFileForOneOfItsPatterns()
		{
			this.Touch("b.txt", "c1.txt", "c2.txt");
			// "a.txt" is absent but "b.txt" is present, so one matching pattern is enough to pass.
			FileTask secondPattern = new FileTask("File", this.Root, "a.txt;b.txt", "");
			Assert.True(secondPattern.RunTask());
			Assert.Equal("Verified", secondPattern.Result);

			// "c*.txt" matches both c1.txt and c2.txt, which fails the check.
			FileTask twoMatches = new FileTask("File", this.Root, "c*.txt", "");
			Assert.False(twoMatches.RunTask());
			Assert.StartsWith("More than one file matches", twoMatches.Desc);

			FileTask noFolder = new FileTask("File", Path.Combine(this.Root, "missing"), "b.txt", "");
			Assert.False(noFolder.RunTask());
			Assert.Equal("Failed", noFolder.Result);
			Assert.StartsWith("The directory does not exist", noFolder.Desc);
		}

		[Fact]
		public void FolderTaskNeedsAFileAnywhereInTheFolder()
		{
			FolderTask missing = new FolderTask("Folder", Path.Combine(this.Root, "missing"));
			Assert.False(missing.RunTask());
			Assert.Equal("Failed", missing.Result);

			// The folder contains only an empty subfolder, so subfolders alone do not satisfy the
			// check.
			Directory.CreateDirectory(Path.Combine(this.Root, "empty/sub"));
			FolderTask empty = new FolderTask("Folder", Path.Combine(this.Root, "empty"));
			Assert.False(empty.RunTask());
			Assert.Equal("Failed", empty.Result);

			// A file two levels down is enough, so the search reaches nested folders.
			this.Touch("deep/sub/file.txt");
			FolderTask deep = new FolderTask("Folder", Path.Combine(this.Root, "deep"));
			Assert.True(deep.RunTask());
			Assert.Equal("Verified", deep.Result);
		}

		[Fact]
		public void NoSuchFilesNamesTheFileFound()
		{
			// Only a.pdb, inside a subfolder, matches a pattern; a.cpp matches neither.
			this.Touch("src/a.cpp", "src/sub/a.pdb");
			NoSuchFiles task = new NoSuchFiles("No Build Files", Path.Combine(this.Root, "src"), "*.obj;*.pdb", "");
			Assert.False(task.RunTask());
			Assert.Equal("Failed", task.Result);
			Assert.Contains("a.pdb", task.Desc);
		}

		[Fact]
		public void NoExtraFilesNeedsExactlyFourFilesInTheRoot()
		{
			// "sub/x" is not in the root, so the root counts three files.
			this.Touch("1", "2", "3", "sub/x");
			NoExtraFiles task = new NoExtraFiles("No Extra Files", this.Root);
			Assert.False(task.RunTask());
			Assert.Equal("Not enough files in the root directory.", task.Desc);
			// The same task is run again, so each RunTask re-reads the folder: four root files
			// pass, and a fifth fails.
			this.Touch("4");
			Assert.True(task.RunTask());
			this.Touch("5");
			Assert.False(task.RunTask());
			Assert.Equal("Extra files in the root directory", task.Desc);
		}

		[Fact]
		public void FailingSubTaskFailsItsParentAndNestsUnderIt()
		{
			this.Touch("Documents/a.txt");
			FolderTask parent = new FolderTask("Documents", Path.Combine(this.Root, "Documents"));
			FileTask sub = new FileTask("Manual", Path.Combine(this.Root, "Documents"), "manual.pdf", "");
			// The parent passes on its own because Documents holds a.txt, but manual.pdf is
			// missing.
			parent.SubTasks.Add(sub);
			Assert.False(parent.RunTask());
			// A parent whose subtask failed reports "SubFailed", not "Failed".
			Assert.Equal("SubFailed", parent.Result);
			Assert.Equal("Failed", sub.Result);

			PropertyNode root = new PropertyNode(new Task());
			parent.ConvertToTree(root);
			// Expects the tree root → parent node → sub node, one child at each level.
			Assert.Same(sub, Assert.Single(Assert.Single(root.Nodes).Nodes).MyTask);
		}
	}
}
