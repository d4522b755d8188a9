/*
 * Draws a status icon beside each task row in the property grid and offers no editing dialog. The
 * status is read once, when PropertyNode.GetEditor builds this editor, from the node's task
 * Result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace GAMDiskVerifier
{
	public class FileEditor : UITypeEditor
	{
		private PropertyNode Node;

		private string result;

		public FileEditor(PropertyNode SelectedNode)
		{
			this.Node = SelectedNode;
			// GetValue returns the node itself, and the node's ToString gives the task's Result,
			// e.g. "Verified" or "Failed".
			this.result = this.Node.GetValue(null).ToString();
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider sp, object value)
		{
			return "";
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.None;
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override void PaintValue(PaintValueEventArgs pe)
		{
			// Any other Result, including "Pending...", "Failed" and "SubFailed", draws image 1 of
			// the main form's list; only "Verified" draws image 0.
			if (this.result != "Verified")
			{
				Image image = VerifierMain.Instance.ImageList.Images[1];
				pe.Graphics.DrawImage(image, pe.Bounds);
				return;
			}
			Image item = VerifierMain.Instance.ImageList.Images[0];
			pe.Graphics.DrawImage(item, pe.Bounds);
		}
	}
}
