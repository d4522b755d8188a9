using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GAMDiskVerifier
{
	public partial class VerifierMain : Form
	{
		private IContainer components;

		private PropertyGrid Grid;

		private Button VerifyDisk;

		private Button Change;

		private TextBox Folder;

		private Label FolderName;

		public ImageList ImageList;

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
				this.Folder.Text = string.Concat(folderBrowserDialog.SelectedPath, "\\");
				this.DiskRoot = this.Folder.Text;
			}
		}

		private void VerifyDisk_Click(object sender, EventArgs e)
		{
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
				PropertyNode propertyNode = new PropertyNode(new Task());
				List<Task> tasks = new List<Task>();
				string gameName = this.GetGameName(this.DiskRoot);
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

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(VerifierMain));
			this.Grid = new PropertyGrid();
			this.VerifyDisk = new Button();
			this.ImageList = new ImageList(this.components);
			this.Change = new Button();
			this.Folder = new TextBox();
			this.FolderName = new Label();
			base.SuspendLayout();
			this.Grid.CommandsActiveLinkColor = Color.Orchid;
			this.Grid.CommandsDisabledLinkColor = Color.Black;
			this.Grid.CommandsForeColor = Color.Gainsboro;
			this.Grid.Location = new Point(-1, 2);
			this.Grid.Name = "Grid";
			this.Grid.PropertySort = PropertySort.NoSort;
			this.Grid.Size = new System.Drawing.Size(293, 287);
			this.Grid.TabIndex = 1;
			this.Grid.ToolbarVisible = false;
			this.Grid.ViewForeColor = Color.Black;
			this.VerifyDisk.Location = new Point(-1, 310);
			this.VerifyDisk.Name = "VerifyDisk";
			this.VerifyDisk.Size = new System.Drawing.Size(152, 36);
			this.VerifyDisk.TabIndex = 2;
			this.VerifyDisk.Text = "Check";
			this.VerifyDisk.UseVisualStyleBackColor = true;
			this.VerifyDisk.Click += new EventHandler(this.VerifyDisk_Click);
			this.ImageList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("ImageList.ImageStream");
			this.ImageList.TransparentColor = Color.Transparent;
			this.ImageList.Images.SetKeyName(0, "check.png");
			this.ImageList.Images.SetKeyName(1, "redx.png");
			this.Change.Location = new Point(157, 310);
			this.Change.Name = "Change";
			this.Change.Size = new System.Drawing.Size(135, 36);
			this.Change.TabIndex = 3;
			this.Change.Text = "Select Directory";
			this.Change.UseVisualStyleBackColor = true;
			this.Change.Click += new EventHandler(this.Change_Click);
			this.Folder.BorderStyle = BorderStyle.FixedSingle;
			this.Folder.Location = new Point(-1, 288);
			this.Folder.Name = "Folder";
			this.Folder.Size = new System.Drawing.Size(293, 20);
			this.Folder.TabIndex = 4;
			this.Folder.TextChanged += new EventHandler(this.Folder_TextChanged);
			this.FolderName.AutoSize = true;
			this.FolderName.Location = new Point(12, 294);
			this.FolderName.Name = "FolderName";
			this.FolderName.Size = new System.Drawing.Size(0, 13);
			this.FolderName.TabIndex = 5;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(294, 350);
			base.Controls.Add(this.FolderName);
			base.Controls.Add(this.Folder);
			base.Controls.Add(this.Change);
			base.Controls.Add(this.VerifyDisk);
			base.Controls.Add(this.Grid);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.Name = "VerifierMain";
			base.SizeGripStyle = SizeGripStyle.Hide;
			this.Text = "GAMDiskVerifier";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
