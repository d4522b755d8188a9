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
				char[] chrArray = new char[] { ';' };
				string[] strArrays = this.SearchString.Split(chrArray, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < strArrays.Length; i++)
				{
					string str = strArrays[i];
					FileInfo[] files = directoryInfo.GetFiles(str);
					if (files.Length != 1)
					{
						if (files.Length != 0)
						{
							this.TaskState = Task.State.Failed;
							FileTask desc = this;
							string[] folderName = new string[] { "More than one file matches the search for ", this.FolderName, "\\", this.SearchString, "." };
							desc.Desc = string.Concat(folderName);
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
				FileTask fileTask = this;
				string[] folderName1 = new string[] { "The directory does not exist for the file ", this.FolderName, "\\", this.SearchString, "." };
				fileTask.Desc = string.Concat(folderName1);
			}
			return base.Finish();
		}
	}
}
