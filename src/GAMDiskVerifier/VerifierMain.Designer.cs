using System;
using System.ComponentModel;
using System.Drawing;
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
