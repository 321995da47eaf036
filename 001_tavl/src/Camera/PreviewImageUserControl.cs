/*
 * Shows one camera image thumbnail with a tooltip describing it, and opens the full image window
 * on double-click. Set stores the metadata in the picture box Tag, which the double-click handler
 * reads back, and Clear empties it. Set, Clear and the handler all pass through the same
 * _cancellationTokenSource field before doing their work.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Telleza.Common;

namespace tavl.Camera
{
	public class PreviewImageUserControl : DevExpress.XtraEditors.XtraUserControl
	{
		private CancellationTokenSource _cancellationTokenSource;
		private System.ComponentModel.IContainer components;
		private PictureBox ImagePictureBox;
		private DevExpress.Utils.ToolTipController mainToolTipController;

		public PreviewImageUserControl()
		{
			InitializeComponent();
		}

		public void Set(CameraImageMetadata metadata, Image thumbnail = null)
		{
			Tasks.CreateCancellationToken(ref _cancellationTokenSource);

			ImagePictureBox.Image = thumbnail;
			ImagePictureBox.Tag = metadata;

			var toolTip = new DevExpress.Utils.SuperToolTip();
			toolTip.Items.AddTitle(Properties.Resources.CameraImage_Preview_ToolTip_Title);
			// The body arguments are the object's name, then the creation time, then the last
			// received time, in that order.
			toolTip.Items.Add(string.Format(Properties.Resources.CameraImage_Preview_ToolTip_Body,
				ObjectData.Instance.GetObjectName(metadata.ObjectId, false), metadata.DateCreated,
				metadata.LastReceived));
			toolTip.Items.AddSeparator();
			toolTip.Items.AddTitle(Properties.Resources.CameraImage_Preview_ToolTip_Footer);

			mainToolTipController.SetSuperTip(ImagePictureBox, toolTip);
		}

		public void Clear()
		{
			Tasks.CreateCancellationToken(ref _cancellationTokenSource);

			ImagePictureBox.Image = null;
			ImagePictureBox.Tag = null;

			mainToolTipController.SetSuperTip(ImagePictureBox, null);
		}

		/// <summary>
		/// This is async void because it is an event handler, so only OperationCanceledException is
		/// swallowed here; any other exception escapes to the UI thread.
		/// </summary>
		private async void OnImagePictureBoxMouseDoubleClick(object sender, MouseEventArgs e)
		{
			var metadata = ImagePictureBox.Tag as CameraImageMetadata;
			if (metadata == null)
			{
				// Nothing happens when no image is set, as before the first Set or after Clear.
				return;
			}

			try
			{
				// The token is taken from the shared field that Set and Clear also pass through.
				var cancellationToken = Tasks.CreateCancellationToken(ref _cancellationTokenSource);

				await CameraImageForm.Show(metadata, cancellationToken);
			}
			catch (OperationCanceledException)
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// The tooltip controller was created with components, so disposing the container
				// also disposes it.
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewImageUserControl));
			ImagePictureBox = new PictureBox();
			mainToolTipController = new DevExpress.Utils.ToolTipController(components);
			((System.ComponentModel.ISupportInitialize) ImagePictureBox).BeginInit();
			SuspendLayout();

			ImagePictureBox.BackColor = Color.Transparent;
			resources.ApplyResources(ImagePictureBox, "ImagePictureBox");
			ImagePictureBox.Name = "ImagePictureBox";
			mainToolTipController.SetSuperTip(ImagePictureBox,
				(DevExpress.Utils.SuperToolTip) resources.GetObject("ImagePictureBox.SuperTip"));
			ImagePictureBox.TabStop = false;
			mainToolTipController.SetToolTipIconType(ImagePictureBox,
				(DevExpress.Utils.ToolTipIconType) resources.GetObject("ImagePictureBox.ToolTipIconType"));
			ImagePictureBox.MouseDoubleClick += OnImagePictureBoxMouseDoubleClick;

			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(ImagePictureBox);
			Name = "PreviewImageUserControl";
			((System.ComponentModel.ISupportInitialize) ImagePictureBox).EndInit();
			ResumeLayout(false);
		}
	}
}
