/*
 * Main window that collects the submission root folder, derives the game name from its readme
 * file, runs a fixed list of file and folder checks and shows the results in the property grid.
 * DiskRoot follows the folder box text. The static Instance lets FileEditor reach the form's
 * ImageList while painting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace GAMDiskVerifier
{
	public partial class VerifierMain : Form
	{
		/// <summary>
		/// Set in the constructor, so it holds the most recently created form.
		/// </summary>
		public static VerifierMain Instance;

		private string DiskRoot;

		public VerifierMain()
		{
			VerifierMain.Instance = this;
			this.DiskRoot = "";
			this.InitializeComponent();
		}

		private string GetGameName(string root)
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(root);
			if (!directoryInfo.Exists)
			{
				throw new Exception(string.Concat("The directory '", root, "' could not be found."));
			}
			// Exactly one file ending in _readme.txt must exist at the top level, or an exception
			// stops all checks. The name is cut at the last underscore, so "My_Game_readme.txt"
			// gives "My_Game".
			FileInfo[] files = directoryInfo.GetFiles("*_readme.txt");
			if (files.Length != 1)
			{
				throw new Exception("Could not find the readme file or there are multiple files that could be used. The verifier uses the readme file to find the game name so no other checks will be performed.");
			}
			string name = files[0].Name;
			return name.Substring(0, name.LastIndexOf("_"));
		}

		private void GetFolderName()
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.Description = "Root of the disc or folder to be submitted.";
			if (folderBrowserDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				// A trailing backslash is added so task paths can be joined by concatenation;
				// setting Text also fires Folder_TextChanged.
				this.Folder.Text = string.Concat(folderBrowserDialog.SelectedPath, "\\");
				this.DiskRoot = this.Folder.Text;
			}
		}

		private void VerifyDisk_Click(object sender, EventArgs e)
		{
			// With no root chosen, the folder dialog opens first, and a cancelled dialog ends the
			// click.
			if (this.DiskRoot.Length == 0)
			{
				this.GetFolderName();
				if (this.DiskRoot.Length <= 0)
				{
					return;
				}
			}
			try
			{
				// This root node's own task is never run; the grid shows its children, one per
				// check.
				PropertyNode propertyNode = new PropertyNode(new Task());
				List<Task> tasks = new List<Task>();
				// Read before any task is built, so a missing readme leaves only an error box and
				// a cleared grid.
				string gameName = this.GetGameName(this.DiskRoot);
				// Typed paths may lack the trailing backslash that the concatenations below need.
				if (!this.DiskRoot.EndsWith("\\"))
				{
					this.DiskRoot = string.Concat(this.DiskRoot, "\\");
				}
				tasks.Add(new FileTask("Summary File", this.DiskRoot, string.Concat(gameName, "_summary.txt"), string.Concat("Could not find ", gameName, "_summary.txt")));
				tasks.Add(new FileTask("ReadMe File", this.DiskRoot, string.Concat(gameName, "_readme.txt"), string.Concat("Could not find ", gameName, "_readme.txt")));
				tasks.Add(new FileTask("Setup File", this.DiskRoot, string.Concat(gameName, "_setup.exe"), string.Concat("Could not find ", gameName, "_setup.exe")));
				tasks.Add(new FileTask("Gameplay Video", this.DiskRoot, string.Concat(gameName, "_video.wmv;", gameName, "_video.avi;", gameName, "_video.mpg"), string.Concat("Could not find ", gameName, "_video;avi;wmv;mpg")));
				tasks.Add(new FolderTask("Documents", string.Concat(this.DiskRoot, "Documents")));
				tasks.Add(new FolderTask("Source", string.Concat(this.DiskRoot, "Source")));
				tasks.Add(new NoSuchFiles("No Build Files", string.Concat(this.DiskRoot, "Source\\"), "*.obj;*.pdb;*.pch", ""));
				tasks.Add(new FileTask("Title Screen", string.Concat(this.DiskRoot, "ScreenShots\\"), string.Concat(gameName, "_title.jpg"), "Could not find ScreenShots\\[GameName]_Title.jpg"));
				tasks.Add(new FileTask("GamePlay 1", string.Concat(this.DiskRoot, "ScreenShots\\"), string.Concat(gameName, "_1.jpg"), "Could not find ScreenShots\\[GameName]_1.jpg"));
				tasks.Add(new FileTask("GamePlay 2", string.Concat(this.DiskRoot, "ScreenShots\\"), string.Concat(gameName, "_2.jpg"), "Could not find ScreenShots\\[GameName]_2.jpg"));
				tasks.Add(new FileTask("GamePlay 3", string.Concat(this.DiskRoot, "ScreenShots\\"), string.Concat(gameName, "_3.jpg"), "Could not find ScreenShots\\[GameName]_3.jpg"));
				tasks.Add(new NoExtraFiles("No Extra Files", this.DiskRoot));
				// Each task runs before it is converted, because PropertyNode copies Desc when it
				// is built.
				foreach (Task task in tasks)
				{
					task.RunTask();
					task.ConvertToTree(propertyNode);
				}
				this.Grid.SelectedObject = propertyNode;
			}
			catch (Exception exception)
			{
				MessageBox.Show(this, exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.Grid.SelectedObject = null;
			}
		}

		private void Change_Click(object sender, EventArgs e)
		{
			this.GetFolderName();
		}

		private void Folder_TextChanged(object sender, EventArgs e)
		{
			this.DiskRoot = this.Folder.Text;
		}
	}
}
