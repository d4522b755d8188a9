/*
 * Passes when the folder exists and holds at least one file anywhere beneath it, searched
 * recursively.
 */
using System.IO;

namespace GAMDiskVerifier
{
	public class FolderTask : Task
	{
		private string FolderName;

		public FolderTask(string name, string dirName)
		{
			this.FolderName = dirName;
			this.Name = name;
			this.Desc = string.Concat("This folder must exist:\n", dirName);
		}

		public override bool RunTask()
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(this.FolderName);
			if (!directoryInfo.Exists)
			{
				this.TaskState = Task.State.Failed;
				// This branch returns without calling Finish, so Result is set here and subtasks
				// are not run.
				this.Result = this.TaskState.ToString();
				this.Desc = string.Concat("The directory ", this.FolderName, " does not exist.");
				return false;
			}
			// A folder holding only empty subfolders counts as zero files and fails.
			if (directoryInfo.GetFiles("*", SearchOption.AllDirectories).Length == 0)
			{
				this.TaskState = Task.State.Failed;
				this.Desc = string.Concat("There are not any files in the directory ", this.FolderName, ".");
			}
			else
			{
				this.TaskState = Task.State.Verified;
				this.Desc = "Verified";
			}
			return base.Finish();
		}
	}
}
