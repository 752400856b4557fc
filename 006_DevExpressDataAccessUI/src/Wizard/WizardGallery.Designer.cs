using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Drawing;
using DevExpress.XtraBars.Ribbon.Gallery;
namespace DevExpress.DataAccess.UI.Wizard {
	partial class WizardGallery {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		IContainer components = null;
		GalleryControlClient galleryControlClient1;
		WizardGalleryControl wizardGalleryControl;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.wizardGalleryControl = new WizardGalleryControl();
			this.galleryControlClient1 = new GalleryControlClient();
			((System.ComponentModel.ISupportInitialize)(this.wizardGalleryControl)).BeginInit();
			this.wizardGalleryControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizardGalleryControl
			// 
			this.wizardGalleryControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.wizardGalleryControl.Controls.Add(this.galleryControlClient1);
			this.wizardGalleryControl.DesignGalleryGroupIndex = 0;
			this.wizardGalleryControl.DesignGalleryItemIndex = 0;
			this.wizardGalleryControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardGalleryControl.Gallery.AllowFilter = false;
			this.wizardGalleryControl.Gallery.AllowMarqueeSelection = true;
			this.wizardGalleryControl.Gallery.AutoSize = DevExpress.XtraBars.Ribbon.GallerySizeMode.Vertical;
			this.wizardGalleryControl.Gallery.BackColor = Color.Transparent;
			this.wizardGalleryControl.Gallery.BackgroundImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.Squeeze;
			this.wizardGalleryControl.Gallery.CheckDrawMode = DevExpress.XtraBars.Ribbon.Gallery.CheckDrawMode.Always;
			this.wizardGalleryControl.Gallery.CheckSelectedItemViaKeyboard = true;
			this.wizardGalleryControl.Gallery.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.wizardGalleryControl.Gallery.DistanceBetweenItems = 12;
			this.wizardGalleryControl.Gallery.DistanceItemImageToText = 6;
			this.wizardGalleryControl.Gallery.DrawImageBackground = false;
			this.wizardGalleryControl.Gallery.FirstItemVertAlignment = DevExpress.XtraBars.Ribbon.Gallery.GalleryItemAlignment.Near;
			this.wizardGalleryControl.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleCheck;
			this.wizardGalleryControl.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Top;
			DevExpress.Skins.SkinPaddingEdges skinPaddingEdges1 = new DevExpress.Skins.SkinPaddingEdges();
			skinPaddingEdges1.Bottom = 12;
			skinPaddingEdges1.Left = 12;
			skinPaddingEdges1.Right = 12;
			skinPaddingEdges1.Top = 6;
			this.wizardGalleryControl.Gallery.ItemImagePadding = skinPaddingEdges1;
			DevExpress.Skins.SkinPaddingEdges skinPaddingEdges2 = new DevExpress.Skins.SkinPaddingEdges();
			skinPaddingEdges2.Bottom = 6;
			this.wizardGalleryControl.Gallery.ItemTextPadding = skinPaddingEdges2;
			this.wizardGalleryControl.Gallery.LastItemVertAlignment = DevExpress.XtraBars.Ribbon.Gallery.GalleryItemAlignment.Near;
			this.wizardGalleryControl.Gallery.RowCount = 1;
			this.wizardGalleryControl.Gallery.ShowGroupCaption = false;
			this.wizardGalleryControl.Gallery.ShowItemText = true;
			this.wizardGalleryControl.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Show;
			this.wizardGalleryControl.Gallery.UseMaxImageSize = true;
			this.wizardGalleryControl.Location = new System.Drawing.Point(0, 0);
			this.wizardGalleryControl.Name = "wizardGalleryControl";
			this.wizardGalleryControl.Size = new System.Drawing.Size(606, 325);
			this.wizardGalleryControl.TabIndex = 0;
			this.wizardGalleryControl.Text = "wizardGalleryControl";
			// 
			// galleryControlClient1
			// 
			this.galleryControlClient1.GalleryControl = this.wizardGalleryControl;
			this.galleryControlClient1.Location = new System.Drawing.Point(1, 1);
			this.galleryControlClient1.Size = new System.Drawing.Size(604, 323);
			// 
			// WizardGallery
			// 
			this.Controls.Add(this.wizardGalleryControl);
			this.Name = "WizardGallery";
			this.Size = new System.Drawing.Size(606, 325);
			((System.ComponentModel.ISupportInitialize)(this.wizardGalleryControl)).EndInit();
			this.wizardGalleryControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
