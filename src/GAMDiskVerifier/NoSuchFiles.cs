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
				char[] chrArray = new char[] { ';' };
				string[] strArrays = this.SearchString.Split(chrArray, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < strArrays.Length; i++)
				{
					FileInfo[] files = directoryInfo.GetFiles(strArrays[i], SearchOption.AllDirectories);
					if (files.Length > 0)
					{
						this.TaskState = Task.State.Failed;
						this.Desc = "Intermediate build files found in source tree ";
						FileInfo[] fileInfoArray = files;
						for (int j = 0; j < fileInfoArray.Length; j++)
						{
							FileInfo fileInfo = fileInfoArray[j];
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
