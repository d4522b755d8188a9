/*
 * Passes only when the folder's top level holds exactly four files, with subfolders and their
 * contents left uncounted. Too few and too many each fail with their own message.
 */
using System.IO;

namespace GAMDiskVerifier
{
	public class NoExtraFiles : Task
	{
		private string FolderName;

		public NoExtraFiles(string name, string dirName)
		{
			this.FolderName = dirName;
			this.Name = name;
			this.Desc = string.Concat("This folder must exist:\n", dirName);
		}

		public override bool RunTask()
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(this.FolderName);
			if (directoryInfo.Exists)
			{
				// GetFiles without a search option lists only the top level, so e.g. five files
				// there fail as extra.
				int length = directoryInfo.GetFiles().Length;
				if (length < 4)
				{
					this.TaskState = Task.State.Failed;
					this.Desc = "Not enough files in the root directory.";
				}
				else if (length != 4)
				{
					this.TaskState = Task.State.Failed;
					this.Desc = "Extra files in the root directory";
				}
				else
				{
					this.TaskState = Task.State.Verified;
					this.Desc = "Verified";
				}
			}
			else
			{
				this.TaskState = Task.State.Failed;
				this.Desc = string.Concat("The directory ", this.FolderName, " does not exist.");
			}
			return base.Finish();
		}
	}
}
