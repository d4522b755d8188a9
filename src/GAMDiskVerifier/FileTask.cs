/*
 * Checks that a folder holds exactly one file for each try in a ';'-separated list of patterns,
 * passing as soon as any single pattern matches one file. Otherwise the last pattern's failure
 * message stays, and Finish then runs subtasks and records the state name as Result.
 */
using System;
using System.IO;

namespace GAMDiskVerifier
{
	public class FileTask : Task
	{
		private string FolderName;

		private string SearchString;

		public FileTask(string name, string dirName, string searchString, string desc)
		{
			this.FolderName = dirName;
			this.Name = name;
			this.SearchString = searchString;
			this.Desc = desc;
		}

		public override bool RunTask()
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(this.FolderName);
			if (directoryInfo.Exists)
			{
				// Example: "g_video.wmv;g_video.avi" with no .wmv but one .avi fails on the first
				// pass, then verifies and returns on the second. An empty list skips the loop and
				// leaves the state Pending.
				foreach (string pattern in this.SearchString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				{
					FileInfo[] files = directoryInfo.GetFiles(pattern);
					if (files.Length != 1)
					{
						if (files.Length != 0)
						{
							this.TaskState = Task.State.Failed;
							this.Desc = string.Concat("More than one file matches the search for ", this.FolderName, "\\", this.SearchString, ".");
						}
						else
						{
							this.TaskState = Task.State.Failed;
							this.Desc = string.Concat("Could not find the file ", this.FolderName, this.SearchString, ".");
						}
					}
					else
					{
						this.TaskState = Task.State.Verified;
						this.Desc = "Verified";
						return base.Finish();
					}
				}
			}
			else
			{
				this.TaskState = Task.State.Failed;
				this.Desc = string.Concat("The directory does not exist for the file ", this.FolderName, "\\", this.SearchString, ".");
			}
			return base.Finish();
		}
	}
}
