/*
 * Shows a camera image in one shared tool-window form that is hidden instead of closed. Show marks
 * a loading operation as started, awaits the image from the service, and then, on the UI thread,
 * hands the image to the shared instance. The instance sets its title, swaps in the new picture
 * and resizes itself to fit. The loading operation is stopped in finally, so it also ends when the
 * load is cancelled or throws.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using tavl.Properties;

namespace tavl.Camera
{
	public sealed class CameraImageForm : XtraForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.PictureEdit pictureEdit;

		public CameraImageForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// A null image shows nothing, and a cancellation is swallowed, so the caller sees a normal
		/// completion in both cases.
		/// </summary>
		public static async Task Show(CameraImageMetadata metadata, CancellationToken cancellationToken)
		{
			OperationsExtensions.Start(Operations.LoadingCameraImages, null, Resources.CameraImage_LoadingImageFromServer);
			try
			{
				Image image = await CameraImageService.Instance.GetImage(metadata, cancellationToken);
				if (image != null)
				{
					await Tasks.OnUiThread(MainForm.Instance, x =>
					{
						CameraImageForm.Instance.Set(metadata, image);
						if (CameraImageForm.Instance.Visible)
						{
							CameraImageForm.Instance.Activate();
						}
						else
						{
							CameraImageForm.Instance.Show(x);
						}
					}, cancellationToken);
				}
			}
			catch (OperationCanceledException)
			{
			}
			finally
			{
				OperationsExtensions.Stop(Operations.LoadingCameraImages);
			}
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Cancelling the close and hiding instead keeps the single static instance usable; if
			// it were disposed, the next Show would fail.
			e.Cancel = true;
			this.Hide();
		}

		private void Set(CameraImageMetadata metadata, Image image)
		{
			var clientName = ObjectData.Instance.GetClientName(metadata.ObjectId);
			string objectName = ObjectData.Instance.GetObjectName(metadata.ObjectId);
			this.Text = string.Format(Resources.CameraImage_ImageFormTitleFormat, clientName, objectName, metadata.DateCreated);

			// The old image is disposed only after the control holds the new one, so the control
			// never points at a disposed image.
			var oldImage = this.pictureEdit.Image;
			this.pictureEdit.Image = image;
			oldImage?.Dispose();
			// SizeFromClientSize adds the border and title bar to the client area that the image
			// needs.
			this.Size = this.SizeFromClientSize(this.CalcClientSize(image.Size));
		}

		/// <summary>
		/// Worked example: a 640x480 image, picture padding of 2 on each side (Horizontal 4) and
		/// form padding of 5 on each side (Horizontal 10) give 654x494.
		/// </summary>
		private Size CalcClientSize(Size imageSize)
		{
			var pictureEditPaddings = this.pictureEdit.Padding;
			var pictureBounds = new Size(imageSize.Width + pictureEditPaddings.Horizontal, imageSize.Height + pictureEditPaddings.Vertical);

			var formPaddings = this.Padding;
			return new Size(pictureBounds.Width + formPaddings.Horizontal, pictureBounds.Height + formPaddings.Vertical);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true);
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CameraImageForm));
			this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
			this.pictureEdit.Properties.BeginInit();
			this.SuspendLayout();
			// 
			// pictureEdit
			// 
			resources.ApplyResources(this.pictureEdit, "pictureEdit");
			this.pictureEdit.Name = "pictureEdit";
			this.pictureEdit.Properties.ReadOnly = true;
			this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
			// 
			// CameraImageForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pictureEdit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "CameraImageForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.pictureEdit.Properties.EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// This one form is reused for every image, and OnClosing keeps it alive.
		/// </summary>
		private static readonly CameraImageForm Instance = new CameraImageForm();
	}
}
