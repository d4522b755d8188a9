/*
 * Fails if any ';'-separated pattern matches a file anywhere under the folder, searched
 * recursively, and lists the matching names in Desc. Passes only when no pattern matches; the Desc
 * given to the constructor is replaced on every outcome.
 */
using System;
using System.IO;

namespace GAMDiskVerifier
{
	public class NoSuchFiles : Task
	{
		private string FolderName;

		private string SearchString;

		public NoSuchFiles(string name, string dirName, string searchString, string desc)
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
				foreach (string pattern in this.SearchString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				{
					FileInfo[] files = directoryInfo.GetFiles(pattern, SearchOption.AllDirectories);
					// The first pattern with matches ends the scan, so later patterns are not
					// checked. Each name is followed by ", ", giving e.g. "a.obj, b.obj, ".
					if (files.Length > 0)
					{
						this.TaskState = Task.State.Failed;
						this.Desc = "Intermediate build files found in source tree ";
						foreach (FileInfo fileInfo in files)
						{
							this.Desc = string.Concat(this.Desc, fileInfo.Name, ", ");
						}
						return base.Finish();
					}
				}
				this.TaskState = Task.State.Verified;
				this.Desc = "Verified";
			}
			else
			{
				this.TaskState = Task.State.Failed;
				this.Desc = string.Concat("The directory does not exist for the file ", this.FolderName, this.SearchString, ".");
			}
			return base.Finish();
		}
	}
}
