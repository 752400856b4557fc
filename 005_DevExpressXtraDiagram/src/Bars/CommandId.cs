/*
 * Defines a value type that names each diagram command with one integer, plus a set of string tags
 * for ribbon button groups. Each named id is a static field whose initializer calls CreateCommand.
 * That call raises a shared counter, so ids are numbered one after another in the order the fields
 * are declared. Equality, hashing and the IConvertToInt conversion all work on that single stored
 * integer, so an id built from a number equals the named field that holds the same number. Because
 * a number comes only from a field's position, adding, removing or moving a field changes the
 * value of every field declared after it.
 */
namespace DevExpress.XtraDiagram.Bars {
	using DevExpress.Utils;
	using System;
	using System.ComponentModel;
	/// <summary>
	/// Two ids with the same number are interchangeable, because the struct stores nothing but that
	/// number. default(DiagramCommandId) holds 0, which CreateCommand never returns, so the default
	/// value matches none of the named fields, Empty included.
	/// </summary>
	public struct DiagramCommandId : IConvertToInt<DiagramCommandId>, IEquatable<DiagramCommandId> {
		/// <summary>
		/// Raises the shared counter first and then wraps the new value, so each call returns a
		/// number one above the previous call's. Only the static field initializers below call it,
		/// and C# runs those one at a time in textual order while the type initializes.
		/// </summary>
		static DiagramCommandId CreateCommand() {
			return new DiagramCommandId(lastCommandId = lastCommandId + 1);
		}
		/// <summary>
		/// This first initializer runs while lastCommandId still holds its default 0, so Paste gets
		/// 1, Cut gets 2, Copy gets 3, and so on down the list.
		/// </summary>
		public static readonly DiagramCommandId Paste = CreateCommand();
		public static readonly DiagramCommandId Cut = CreateCommand();
		public static readonly DiagramCommandId Copy = CreateCommand();
		public static readonly DiagramCommandId FontFamily = CreateCommand();
		public static readonly DiagramCommandId FontSize = CreateCommand();
		public static readonly DiagramCommandId IncreaseFontSize = CreateCommand();
		public static readonly DiagramCommandId DecreaseFontSize = CreateCommand();
		public static readonly DiagramCommandId ToggleFontBold = CreateCommand();
		public static readonly DiagramCommandId ToggleFontItalic = CreateCommand();
		public static readonly DiagramCommandId ToggleFontUnderline = CreateCommand();
		public static readonly DiagramCommandId ToggleFontStrikethrough = CreateCommand();
		public static readonly DiagramCommandId ForegroundColor = CreateCommand();
		public static readonly DiagramCommandId SetVerticalAlignment_Top = CreateCommand();
		public static readonly DiagramCommandId SetVerticalAlignment_Center = CreateCommand();
		public static readonly DiagramCommandId SetVerticalAlignment_Bottom = CreateCommand();
		public static readonly DiagramCommandId SetHorizontalAlignment_Left = CreateCommand();
		public static readonly DiagramCommandId SetHorizontalAlignment_Center = CreateCommand();
		public static readonly DiagramCommandId SetHorizontalAlignment_Right = CreateCommand();
		public static readonly DiagramCommandId SetHorizontalAlignment_Justify = CreateCommand();
		public static readonly DiagramCommandId SelectPointerTool = CreateCommand();
		public static readonly DiagramCommandId SelectConnectorTool = CreateCommand();
		public static readonly DiagramCommandId ToolsContainer = CreateCommand();
		public static readonly DiagramCommandId ShapeStyles = CreateCommand();
		public static readonly DiagramCommandId BackgroundColor = CreateCommand();
		public static readonly DiagramCommandId StrokeColor = CreateCommand();
		public static readonly DiagramCommandId BringToFront = CreateCommand();
		public static readonly DiagramCommandId SendToBack = CreateCommand();
		public static readonly DiagramCommandId InsertContainer = CreateCommand();
		public static readonly DiagramCommandId InsertImage = CreateCommand();
		public static readonly DiagramCommandId PageOrientation = CreateCommand();
		public static readonly DiagramCommandId PageSize = CreateCommand();
		public static readonly DiagramCommandId AutoSize = CreateCommand();
		public static readonly DiagramCommandId Themes = CreateCommand();
		public static readonly DiagramCommandId SnapToItems = CreateCommand();
		public static readonly DiagramCommandId SnapToGrid = CreateCommand();
		public static readonly DiagramCommandId ReLayout = CreateCommand();
		public static readonly DiagramCommandId ShowRulers = CreateCommand();
		public static readonly DiagramCommandId ShowGrid = CreateCommand();
		public static readonly DiagramCommandId ShowPageBreaks = CreateCommand();
		public static readonly DiagramCommandId Panes = CreateCommand();
		public static readonly DiagramCommandId FitToPage = CreateCommand();
		public static readonly DiagramCommandId FitToWidth = CreateCommand();
		public static readonly DiagramCommandId ImageToolsBringToFrontContainer = CreateCommand();
		public static readonly DiagramCommandId ImageToolsSendToBackContainer = CreateCommand();
		public static readonly DiagramCommandId ImageToolsRotate = CreateCommand();
		public static readonly DiagramCommandId ImageToolsStretchMode = CreateCommand();
		public static readonly DiagramCommandId ImageToolsSetImageScale = CreateCommand();
		public static readonly DiagramCommandId ResetSelectedImages = CreateCommand();
		public static readonly DiagramCommandId LoadImage = CreateCommand();
		public static readonly DiagramCommandId ContainerPadding = CreateCommand();
		public static readonly DiagramCommandId ContainerHeaderPadding = CreateCommand();
		public static readonly DiagramCommandId ContainerStyles = CreateCommand();
		public static readonly DiagramCommandId ShowContainerHeader = CreateCommand();
		public static readonly DiagramCommandId SelectRectangleTool = CreateCommand();
		public static readonly DiagramCommandId SelectEllipseTool = CreateCommand();
		public static readonly DiagramCommandId SelectRightTriangleTool = CreateCommand();
		public static readonly DiagramCommandId SelectHexagonTool = CreateCommand();
		public static readonly DiagramCommandId BringForward = CreateCommand();
		public static readonly DiagramCommandId SendBackward = CreateCommand();
		public static readonly DiagramCommandId FitToDrawing = CreateCommand();
		public static readonly DiagramCommandId SetPageParameters_PageSize = CreateCommand();
		public static readonly DiagramCommandId TreeLayout_Down = CreateCommand();
		public static readonly DiagramCommandId TreeLayout_Up = CreateCommand();
		public static readonly DiagramCommandId TreeLayout_Right = CreateCommand();
		public static readonly DiagramCommandId TreeLayout_Left = CreateCommand();
		public static readonly DiagramCommandId TipOverTreeLayout_LeftToRight = CreateCommand();
		public static readonly DiagramCommandId TipOverTreeLayout_RightToLeft = CreateCommand();
		public static readonly DiagramCommandId SugiyamaLayout_Down = CreateCommand();
		public static readonly DiagramCommandId SugiyamaLayout_Up = CreateCommand();
		public static readonly DiagramCommandId SugiyamaLayout_Right = CreateCommand();
		public static readonly DiagramCommandId SugiyamaLayout_Left = CreateCommand();
		public static readonly DiagramCommandId CircularLayout = CreateCommand();
		public static readonly DiagramCommandId ShapesPanel = CreateCommand();
		public static readonly DiagramCommandId PropertiesPanel = CreateCommand();
		public static readonly DiagramCommandId Rotate_Right90 = CreateCommand();
		public static readonly DiagramCommandId Rotate_Left90 = CreateCommand();
		public static readonly DiagramCommandId FlipImage_Vertical = CreateCommand();
		public static readonly DiagramCommandId FlipImage_Horizontal = CreateCommand();
		public static readonly DiagramCommandId SetSelectedImagesStretchMode_Stretch = CreateCommand();
		public static readonly DiagramCommandId SetSelectedImagesStretchMode_Uniform = CreateCommand();
		public static readonly DiagramCommandId SetSelectedImagesStretchMode_UniformToFill = CreateCommand();
		public static readonly DiagramCommandId SaveFile = CreateCommand();
		public static readonly DiagramCommandId Undo = CreateCommand();
		public static readonly DiagramCommandId Redo = CreateCommand();
		public static readonly DiagramCommandId NewFile = CreateCommand();
		public static readonly DiagramCommandId OpenFile = CreateCommand();
		public static readonly DiagramCommandId SaveFileAs = CreateCommand();
		public static readonly DiagramCommandId ShowPrintPreview = CreateCommand();
		public static readonly DiagramCommandId PrintMenu = CreateCommand();
		public static readonly DiagramCommandId ExportAs = CreateCommand();
		public static readonly DiagramCommandId Print = CreateCommand();
		public static readonly DiagramCommandId QuickPrint = CreateCommand();
		public static readonly DiagramCommandId ExportDiagram_PNG = CreateCommand();
		public static readonly DiagramCommandId ExportDiagram_JPEG = CreateCommand();
		public static readonly DiagramCommandId ExportDiagram_BMP = CreateCommand();
		public static readonly DiagramCommandId ExportDiagram_GIF = CreateCommand();
		public static readonly DiagramCommandId StatusBarZoomEditor = CreateCommand();
		public static readonly DiagramCommandId PageOrientation_Horizontal = CreateCommand();
		public static readonly DiagramCommandId PageOrientation_Vertical = CreateCommand();
		public static readonly DiagramCommandId PageSize_Letter = CreateCommand();
		public static readonly DiagramCommandId PageSize_Tabloid = CreateCommand();
		public static readonly DiagramCommandId PageSize_Legal = CreateCommand();
		public static readonly DiagramCommandId PageSize_Statement = CreateCommand();
		public static readonly DiagramCommandId PageSize_Executive = CreateCommand();
		public static readonly DiagramCommandId PageSize_A3 = CreateCommand();
		public static readonly DiagramCommandId PageSize_A4 = CreateCommand();
		public static readonly DiagramCommandId PageSize_A5 = CreateCommand();
		public static readonly DiagramCommandId PageSize_B4 = CreateCommand();
		public static readonly DiagramCommandId PageSize_B5 = CreateCommand();
		public static readonly DiagramCommandId AutoSize_None = CreateCommand();
		public static readonly DiagramCommandId AutoSize_AutoSize = CreateCommand();
		public static readonly DiagramCommandId AutoSize_Fill = CreateCommand();
		public static readonly DiagramCommandId ImageToolsSetImageScale_0_25 = CreateCommand();
		public static readonly DiagramCommandId ImageToolsSetImageScale_0_5 = CreateCommand();
		public static readonly DiagramCommandId ImageToolsSetImageScale_0_75 = CreateCommand();
		public static readonly DiagramCommandId ImageToolsSetImageScale_1 = CreateCommand();
		public static readonly DiagramCommandId ImageToolsSetImageScale_1_5 = CreateCommand();
		public static readonly DiagramCommandId ImageToolsSetImageScale_2 = CreateCommand();
		public static readonly DiagramCommandId ImageToolsSetImageScale_4 = CreateCommand();
		public static readonly DiagramCommandId ContainerPadding_P0 = CreateCommand();
		public static readonly DiagramCommandId ContainerPadding_P4 = CreateCommand();
		public static readonly DiagramCommandId ContainerPadding_P8 = CreateCommand();
		public static readonly DiagramCommandId ContainerPadding_P12 = CreateCommand();
		public static readonly DiagramCommandId ContainerPadding_P16 = CreateCommand();
		public static readonly DiagramCommandId ContainerPadding_P24 = CreateCommand();
		public static readonly DiagramCommandId ContainerPadding_P32 = CreateCommand();
		public static readonly DiagramCommandId ContainerHeaderPadding_P0 = CreateCommand();
		public static readonly DiagramCommandId ContainerHeaderPadding_P4 = CreateCommand();
		public static readonly DiagramCommandId ContainerHeaderPadding_P8 = CreateCommand();
		public static readonly DiagramCommandId ContainerHeaderPadding_P12 = CreateCommand();
		public static readonly DiagramCommandId ContainerHeaderPadding_P16 = CreateCommand();
		public static readonly DiagramCommandId ContainerHeaderPadding_P24 = CreateCommand();
		public static readonly DiagramCommandId ContainerHeaderPadding_P32 = CreateCommand();
		/// <summary>
		/// These two are internal but still take numbers from the same counter, so they sit in the
		/// sequence between ContainerHeaderPadding_P32 and Empty. The page category commands in the
		/// Commands namespace are built with them.
		/// </summary>
		internal static readonly DiagramCommandId ImageToolsPageCategory = CreateCommand();
		internal static readonly DiagramCommandId ContainerToolsPageCategory = CreateCommand();
		/// <summary>
		/// Empty is an ordinary numbered id, one above ContainerToolsPageCategory. It is not zero
		/// and it is not the default value of the struct.
		/// </summary>
		public static readonly DiagramCommandId Empty = CreateCommand();
		/// <summary>
		/// Although it is obsolete and hidden from the designer and from code completion, its
		/// initializer still calls CreateCommand. It therefore takes a number like any other field
		/// and keeps the fields after it at their positions.
		/// </summary>
		[Obsolete("This property is to be removed in future."), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static readonly DiagramCommandId SkinGallery = CreateCommand();
		/// <summary>
		/// This and the fields below it are hidden from the property grid and from editor
		/// completion, yet each one is still numbered in turn after SkinGallery.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static readonly DiagramCommandId SetPageParametersViaGroupCaption_PageSize = CreateCommand();
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static readonly DiagramCommandId SetPageParametersViaGroupCaption_LayoutAndRouting = CreateCommand();
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static readonly DiagramCommandId SelectTool_PointerTool = CreateCommand();
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static readonly DiagramCommandId SelectTool_ConnectorTool = CreateCommand();
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static readonly DiagramCommandId SelectTool_RectangleTool = CreateCommand();
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static readonly DiagramCommandId SelectTool_EllipseTool = CreateCommand();
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static readonly DiagramCommandId SelectTool_RightTriangleTool = CreateCommand();
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static readonly DiagramCommandId SelectTool_HexagonTool = CreateCommand();
		/// <summary>
		/// Static initializers run in the order they are written, so this assignment runs only
		/// after every CreateCommand call above has finished. The numbering therefore starts from
		/// the default 0, not from this -1, and the counter is left holding -1 afterwards.
		/// </summary>
		static int lastCommandId = -1;
		/// <summary>
		/// The entire identity of a command id. It is readonly, so an instance never changes after
		/// it is constructed.
		/// </summary>
		readonly int value;
		/// <summary>
		/// Accepts any integer with no range check, so a caller can build an id that matches no
		/// named field. Such an id is equal only to other ids that hold the same number.
		/// </summary>
		public DiagramCommandId(int value) {
			this.value = value;
		}
		/// <summary>
		/// Compares the wrapped integers directly, so a lookup through IEquatable, such as a
		/// Dictionary key lookup, avoids boxing.
		/// </summary>
		public bool Equals(DiagramCommandId other) {
			return value == other.value;
		}
		/// <summary>
		/// Returns false for null and for any object that is not a DiagramCommandId. Otherwise it
		/// unboxes the object and compares numbers, which gives the same answer as the typed
		/// overload.
		/// </summary>
		public override bool Equals(object obj) {
			return obj is DiagramCommandId && value == ((DiagramCommandId)obj).value;
		}
		/// <summary>
		/// Hashes the same integer that Equals compares, so equal ids always produce equal hash
		/// codes.
		/// </summary>
		public override int GetHashCode() {
			return value.GetHashCode();
		}
		/// <summary>
		/// This is an explicit interface implementation, so the raw number can be read only through
		/// IConvertToInt and not as a public member of the struct.
		/// </summary>
		int IConvertToInt<DiagramCommandId>.ToInt() {
			return value;
		}
		/// <summary>
		/// Ignores the instance it is called on and builds a fresh id from the argument. A ToInt
		/// followed by a FromInt therefore round-trips any id, whether or not it is named.
		/// </summary>
		DiagramCommandId IConvertToInt<DiagramCommandId>.FromInt(int value) {
			return new DiagramCommandId(value);
		}
	}
	/// <summary>
	/// Holds the string tags that bar items return as their button group tag. For example, the font
	/// family editor reports bgFontSizeAndFamilyGroupId through IBarButtonGroupMember.
	/// </summary>
	public static class GroupId {
		public static readonly string bgFontSizeAndFamilyGroupId = "bgFontSizeAndFamily";
		public static readonly string bgFontTypeAndColorGroupId = "bgFontTypeAndColor";
		public static readonly string bgVerticalTextAlignmentGroupId = "bgVerticalTextAlignment";
		public static readonly string bgHorizontalTextAlignmentGroupId = "bgHorizontalTextAlignment";
	}
}
