/*
 * Binds a ribbon check item to the AutoSize_Fill diagram command and loads its default and large
 * images from an embedded resource name through ImageUtils.
 */
using DevExpress.Diagram.Core;
using System.Drawing;
using DevExpress.XtraDiagram.Utils;

namespace DevExpress.XtraDiagram.Bars {
	public class DiagramCommandAutoSize_FillBarCheckItem : DiagramCommandAutoSize_BaseBarCheckItem {
		string imagePath = "DevExpress.Diagram.Core.Images.Menu.AutoSize_Fill_32x32.png";
		string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.AutoSize_Fill_32x32.png";
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.AutoSize_Fill; } }
		/// <summary>
		/// Both loaders pass false as the second argument, and both paths hold the same 32x32
		/// resource name, so both image sizes show the same picture.
		/// </summary>
		protected override Image LoadDefaultImage() {
			return ImageUtils.LoadImage(imagePath, false);
		}
		protected override Image LoadDefaultLargeImage() {
			return ImageUtils.LoadImage(imagePathLarge, false);
		}
	}
}
