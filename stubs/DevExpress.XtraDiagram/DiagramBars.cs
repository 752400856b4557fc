// Stand-in for the rest of the diagram control's assembly (DevExpress.XtraDiagram.Bars: the command bar items, their
// bases, ribbon pages, groups, categories and bar creators), which no registry serves. Compiled into 005's assembly,
// since these classes and 005's use each other. Plain: each item names its command id; a drop-down item drops down
// the items 005 defines for it; each creator puts its items into one group of one page, as 005's creators do.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Localization;
using DevExpress.Diagram.Core.Themes;
using DevExpress.Utils;
using DevExpress.Utils.Commands;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraBars.Commands.Internal;
using DevExpress.XtraBars.Commands.Ribbon;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDiagram.Commands;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraDiagram.Utils
{
    public static class ImageUtils
    {
        /// <summary>An image shipped as a resource of a loaded assembly, or null when none holds it.</summary>
        public static Image LoadImage(string resourceName, bool fromDiagramAssembly)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
            {
                Stream stream = assembly.GetManifestResourceStream(resourceName);
                if (stream != null)
                    return Image.FromStream(stream);
            }
            return null;
        }
    }
}

namespace DevExpress.XtraDiagram.Bars
{
    /// <summary>Which menus a diagram command item goes into.</summary>
    public interface IDiagramCommandBarItem
    {
        bool AddToApplicationMenu { get; }
        bool AddToQuickAccessToolbar { get; }
        bool AddToRibbonPage { get; }
    }

    /// <summary>A button running a diagram command: its caption is the command's, its image and keys its own.</summary>
    public abstract class DiagramCommandBarButtonItem : ControlCommandBarButtonItem<DiagramControl, DiagramCommandId>, IDiagramCommandBarItem
    {
        protected DiagramCommandBarButtonItem()
        {
            Glyph = LoadDefaultImage();
            LargeGlyph = LoadDefaultLargeImage();
            Keys keys = GetDefaultShortcutKeys();
            if (ShouldAssignItemShortcut && keys != Keys.None)
                ItemShortcut = new BarShortcut(keys);
        }

        protected virtual Image LoadDefaultImage() { return null; }
        protected virtual Image LoadDefaultLargeImage() { return null; }
        protected virtual Keys GetDefaultShortcutKeys() { return Keys.None; }
        protected virtual bool ShouldAssignItemShortcut { get { return false; } }
        protected virtual bool AddToApplicationMenu { get { return false; } }
        protected virtual bool AddToQuickAccessToolbar { get { return false; } }
        protected virtual bool AddToRibbonPage { get { return true; } }
        bool IDiagramCommandBarItem.AddToApplicationMenu { get { return AddToApplicationMenu; } }
        bool IDiagramCommandBarItem.AddToQuickAccessToolbar { get { return AddToQuickAccessToolbar; } }
        bool IDiagramCommandBarItem.AddToRibbonPage { get { return AddToRibbonPage; } }

        protected override void OnControlChanged()
        {
            Command command = CreateCommand();
            if (command != null)
            {
                Caption = command.MenuCaption;
                Description = command.Description;
            }
            base.OnControlChanged();
        }
    }

    /// <summary>A diagram command button shown pressed while its command is checked.</summary>
    public abstract class DiagramCommandBarCheckItem : DiagramCommandBarButtonItem
    {
        public bool Checked { get { return Down; } set { Down = value; } }
    }

    /// <summary>A diagram command button that drops down the items of GetBarItems, bound to the same control.</summary>
    public abstract class DiagramCommandBarDropDownItem : DiagramCommandBarButtonItem
    {
        BarItem[] items;

        protected DiagramCommandBarDropDownItem()
        {
            ButtonStyle = BarButtonStyle.DropDown;
        }

        protected abstract BarItem[] GetBarItems();

        protected override void OnControlChanged()
        {
            if (items == null)
            {
                items = GetBarItems();
                DropDownControl = new PopupMenu();
                foreach (BarItem item in items)
                    DropDownControl.AddItem(item);
            }
            foreach (IControlCommandBarItem<DiagramControl, DiagramCommandId> item in items.OfType<IControlCommandBarItem<DiagramControl, DiagramCommandId>>())
                item.Control = Control;
            base.OnControlChanged();
        }
    }

    public abstract class DiagramCommandCheckDropDownButtonItem : DiagramCommandBarDropDownItem
    {
        protected override ICommandUIState CreateButtonItemUIState() { return new CheckDropDownButtonItemUIState(this); }
    }

    /// <summary>A colour button: its state carries the selected item's colour or theme colour.</summary>
    public abstract class DiagramCommandColorBarDropDownItem : DiagramCommandBarButtonItem
    {
        protected override ICommandUIState CreateButtonItemUIState() { return new ColorChangeItemUIState(this); }

        public class ColorChangeItemUIState : BarButtonItemUIState
        {
            public ColorChangeItemUIState(BarItem item) : base(item) { }

            public DiagramTheme CurrentTheme { get; set; }
            public DiagramThemeColorId? ItemColorId { get; set; }
            public Color ItemColor { get; set; }
        }

        /// <summary>The colour chosen: automatic, a theme colour or a plain colour.</summary>
        public class CommandState
        {
            public bool IsAutomaticColor { get; set; }
            public DiagramThemeColorId? SelectedColorId { get; set; }
            public Color SelectedColor { get; set; }
        }
    }

    public class DiagramCommandFontSizeBarEditItem : DiagramCommandBarEditItem<float>
    {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.FontSize; } }
        protected override RepositoryItem CreateEdit() { return new RepositoryItemDiagramFontSizeEdit(); }
    }

    /// <summary>The font sizes offered for the diagram's items.</summary>
    public class RepositoryItemDiagramFontSizeEdit : RepositoryItemComboBox
    {
        internal const string InternalEditorTypeName = "DiagramFontSizeEdit";

        public RepositoryItemDiagramFontSizeEdit()
        {
            Items.AddRange(new object[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 24, 28, 36, 48, 72 });
        }

        public DiagramControl Diagram { get; set; }

        internal static void RegisterDiagramFontSizeEdit()
        {
            if (!EditorRegistrationInfo.Default.Editors.Any(e => e.Name == InternalEditorTypeName))
                EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(InternalEditorTypeName, typeof(DiagramFontSizeEdit), typeof(RepositoryItemDiagramFontSizeEdit)));
        }
    }

    public class DiagramCommandThemesBarGalleryItem : DiagramCommandGalleryBarItem<DiagramTheme>
    {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.Themes; } }

        protected override void InitGalleries()
        {
            base.InitGalleries();
            if (!Gallery.GetAllItems().Any())
                AddItemInGroup(new DiagramGalleryItem<DiagramTheme>(DiagramThemes.Office) { Caption = DiagramThemes.Office.Name });
        }
    }

    public class DiagramCommandContainerStylesBarGalleryItem : DiagramCommandGalleryBarItem<DiagramItemStyle>
    {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.ContainerStyles; } }
    }

    public class DiagramCommandOpenFileBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.OpenFile; } } }
    public class DiagramCommandSaveFileBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.SaveFile; } } }
    public class DiagramCommandSaveFileAsBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.SaveFileAs; } } }
    public class DiagramCommandUndoBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.Undo; } } }
    public class DiagramCommandRedoBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.Redo; } } }
    public class DiagramCommandBringForwardBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.BringForward; } } }
    public class DiagramCommandBringToFrontBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.BringToFront; } } }
    public class DiagramCommandSendBackwardBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.SendBackward; } } }
    public class DiagramCommandSendToBackBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.SendToBack; } } }
    public class DiagramCommandFitToPageBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.FitToPage; } } }
    public class DiagramCommandFitToWidthBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.FitToWidth; } } }
    public class DiagramCommandLoadImageBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.LoadImage; } } }
    public class DiagramCommandResetSelectedImagesBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.ResetSelectedImages; } } }

    public class DiagramCommandShowRulersBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.ShowRulers; } } }
    public class DiagramCommandShowGridBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.ShowGrid; } } }
    public class DiagramCommandShowPageBreaksBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.ShowPageBreaks; } } }
    public class DiagramCommandSnapToItemsBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.SnapToItems; } } }
    public class DiagramCommandSnapToGridBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.SnapToGrid; } } }
    public class DiagramCommandShowContainerHeaderBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.ShowContainerHeader; } } }
    public class DiagramCommandSetVerticalAlignment_TopBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.SetVerticalAlignment_Top; } } }
    public class DiagramCommandSetVerticalAlignment_CenterBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.SetVerticalAlignment_Center; } } }
    public class DiagramCommandSelectRectangleToolBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.SelectRectangleTool; } } }
    public class DiagramCommandSelectEllipseToolBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.SelectEllipseTool; } } }
    public class DiagramCommandSelectRightTriangleToolBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.SelectRightTriangleTool; } } }
    public class DiagramCommandSelectHexagonToolBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.SelectHexagonTool; } } }

    public class DiagramCommandBackgroundColorBarSplitButtonItem : DiagramCommandColorBarDropDownItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.BackgroundColor; } } }
    public class DiagramCommandForegroundColorBarSplitButtonItem : DiagramCommandColorBarDropDownItem { protected override DiagramCommandId CommandId { get { return DiagramCommandId.ForegroundColor; } } }

    public class DiagramCommandBringToFrontBarSplitButtonItem : DiagramCommandBarDropDownItem
    {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.BringToFront; } }
        protected override BarItem[] GetBarItems() { return new BarItem[] { new DiagramCommandBringToFrontBarButtonItem(), new DiagramCommandBringForwardBarButtonItem() }; }
    }

    public class DiagramCommandSendToBackBarSplitButtonItem : DiagramCommandBarDropDownItem
    {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.SendToBack; } }
        protected override BarItem[] GetBarItems() { return new BarItem[] { new DiagramCommandSendToBackBarButtonItem(), new DiagramCommandSendBackwardBarButtonItem() }; }
    }

    public class DiagramCommandImageToolsBringToFrontContainerBarSplitButtonItem : DiagramCommandBringToFrontBarSplitButtonItem
    {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.ImageToolsBringToFrontContainer; } }
    }

    public class DiagramCommandImageToolsSendToBackContainerBarSplitButtonItem : DiagramCommandSendToBackBarSplitButtonItem
    {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.ImageToolsSendToBackContainer; } }
    }

    public class DiagramCommandContainerPaddingBarDropDownItem : DiagramCommandBarDropDownItem
    {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.ContainerPadding; } }

        protected override BarItem[] GetBarItems()
        {
            return new BarItem[] { new DiagramCommandContainerPadding_P0BarCheckItem(), new DiagramCommandContainerPadding_P4BarCheckItem(), new DiagramCommandContainerPadding_P8BarCheckItem(),
                new DiagramCommandContainerPadding_P12BarCheckItem(), new DiagramCommandContainerPadding_P16BarCheckItem(), new DiagramCommandContainerPadding_P24BarCheckItem(), new DiagramCommandContainerPadding_P32BarCheckItem() };
        }
    }

    public class DiagramCommandContainerHeaderPaddingBarDropDownItem : DiagramCommandBarDropDownItem
    {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.ContainerHeaderPadding; } }

        protected override BarItem[] GetBarItems()
        {
            return new BarItem[] { new DiagramCommandContainerHeaderPadding_P0BarCheckItem(), new DiagramCommandContainerHeaderPadding_P4BarCheckItem(), new DiagramCommandContainerHeaderPadding_P8BarCheckItem(),
                new DiagramCommandContainerHeaderPadding_P12BarCheckItem(), new DiagramCommandContainerHeaderPadding_P16BarCheckItem(), new DiagramCommandContainerHeaderPadding_P24BarCheckItem(), new DiagramCommandContainerHeaderPadding_P32BarCheckItem() };
        }
    }

    public class DiagramCommandImageToolsSetImageScaleBarDropDownItem : DiagramCommandBarDropDownItem
    {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.ImageToolsSetImageScale; } }

        protected override BarItem[] GetBarItems()
        {
            return new BarItem[] { new DiagramCommandImageToolsSetImageScale_0_25BarCheckItem(), new DiagramCommandImageToolsSetImageScale_0_5BarCheckItem(), new DiagramCommandImageToolsSetImageScale_0_75BarCheckItem(),
                new DiagramCommandImageToolsSetImageScale_1BarCheckItem(), new DiagramCommandImageToolsSetImageScale_1_5BarCheckItem(), new DiagramCommandImageToolsSetImageScale_2BarCheckItem(), new DiagramCommandImageToolsSetImageScale_4BarCheckItem() };
        }
    }

    public class DiagramCommandImageToolsRotateBarDropDownItem : DiagramCommandBarDropDownItem
    {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.ImageToolsRotate; } }

        protected override BarItem[] GetBarItems()
        {
            return new BarItem[] { new DiagramCommandRotate_Right90BarButtonItem(), new DiagramCommandRotate_Left90BarButtonItem(),
                new DiagramCommandFlipImage_VerticalBarButtonItem(), new DiagramCommandFlipImage_HorizontalBarButtonItem() };
        }
    }

    /// <summary>The stretch modes have no items of their own here; the drop-down is empty.</summary>
    public class DiagramCommandImageToolsStretchModeBarDropDownItem : DiagramCommandBarDropDownItem
    {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.ImageToolsStretchMode; } }
        protected override BarItem[] GetBarItems() { return new BarItem[0]; }
    }

    public class DiagramCommandPanesBarDropDownItem : DiagramCommandBarDropDownItem
    {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.Panes; } }
        protected override BarItem[] GetBarItems() { return new BarItem[] { new DiagramCommandShapesPanelBarCheckItem(), new DiagramCommandPropertiesPanelBarCheckItem() }; }
    }

    public class DiagramCommandReLayoutBarDropDownItem : DiagramCommandBarDropDownItem
    {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.ReLayout; } }

        protected override BarItem[] GetBarItems()
        {
            return new BarItem[] {
                new DiagramReLayoutTreeBarHeaderItem(), new DiagramCommandTreeLayout_DownBarButtonItem(), new DiagramCommandTreeLayout_UpBarButtonItem(),
                new DiagramCommandTreeLayout_RightBarButtonItem(), new DiagramCommandTreeLayout_LeftBarButtonItem(),
                new DiagramReLayoutSugiyamaBarHeaderItem(), new DiagramCommandSugiyamaLayout_DownBarButtonItem(), new DiagramCommandSugiyamaLayout_UpBarButtonItem(),
                new DiagramCommandSugiyamaLayout_RightBarButtonItem(), new DiagramCommandSugiyamaLayout_LeftBarButtonItem(),
                new DiagramReLayoutTipOverTreeHeaderBarHeaderItem(), new DiagramCommandTipOverTreeLayout_LeftToRightBarButtonItem(), new DiagramCommandTipOverTreeLayout_RightToLeftBarButtonItem(),
                new DiagramReLayoutCircularHeaderBarHeaderItem(), new DiagramCommandCircularLayoutBarButtonItem() };
        }
    }

    public class DiagramCommandPageOrientationBarDropDownItem : DiagramCommandBarDropDownItem
    {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.PageOrientation; } }
        protected override BarItem[] GetBarItems() { return new BarItem[] { new DiagramCommandPageOrientation_HorizontalBarCheckItem(), new DiagramCommandPageOrientation_VerticalBarCheckItem() }; }
    }

    public class DiagramCommandPageSizeBarDropDownItem : DiagramCommandBarDropDownItem
    {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.PageSize; } }

        protected override BarItem[] GetBarItems()
        {
            return new BarItem[] { new DiagramCommandPageSize_LetterBarCheckItem(), new DiagramCommandPageSize_TabloidBarCheckItem(), new DiagramCommandPageSize_LegalBarCheckItem(),
                new DiagramCommandPageSize_StatementBarCheckItem(), new DiagramCommandPageSize_ExecutiveBarCheckItem(), new DiagramCommandPageSize_A3BarCheckItem(),
                new DiagramCommandPageSize_A4BarCheckItem(), new DiagramCommandPageSize_A5BarCheckItem(), new DiagramCommandPageSize_B4BarCheckItem(), new DiagramCommandPageSize_B5BarCheckItem() };
        }
    }

    public class DiagramCommandAutoSizeBarDropDownItem : DiagramCommandBarDropDownItem
    {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.AutoSize; } }
        protected override BarItem[] GetBarItems() { return new BarItem[] { new DiagramCommandAutoSize_NoneBarCheckItem(), new DiagramCommandAutoSize_AutoSizeBarCheckItem(), new DiagramCommandAutoSize_FillBarCheckItem() }; }
    }

    public class DiagramCommandBasedBarItemBuilder : CommandBasedBarItemBuilder
    {
    }

    /// <summary>A builder that puts the given items into its group.</summary>
    class DiagramItemsBarItemBuilder : DiagramCommandBasedBarItemBuilder
    {
        readonly Func<BarItem[]> createItems;

        public DiagramItemsBarItemBuilder(Func<BarItem[]> createItems)
        {
            this.createItems = createItems;
        }

        public override void PopulateItems(List<BarItem> items, BarCreationContextBase creationContext)
        {
            items.AddRange(createItems());
            base.PopulateItems(items, creationContext);
        }
    }

    public class DiagramRibbonPageGroup : CommandBasedRibbonPageGroup
    {
    }

    /// <summary>A ribbon page group whose caption is given.</summary>
    public class DiagramCaptionRibbonPageGroup : DiagramRibbonPageGroup
    {
        public DiagramCaptionRibbonPageGroup(string caption)
        {
            Text = caption;
        }
    }

    public class DiagramTreeLayoutRibbonPageGroup : DiagramRibbonPageGroup
    {
        public override string DefaultText { get { return DiagramControlLocalizer.GetString(DiagramControlStringId.DiagramRibbonPageGroup_Layout); } }
    }

    /// <summary>A ribbon page of the diagram, captioned by its kind.</summary>
    public class DiagramRibbonPage : CommandBasedRibbonPage
    {
        public DiagramRibbonPage(string caption)
        {
            Text = caption;
        }
    }

    public class DiagramHomeRibbonPage : DiagramRibbonPage { public DiagramHomeRibbonPage() : base("Home") { } }
    public class DiagramInsertRibbonPage : DiagramRibbonPage { public DiagramInsertRibbonPage() : base("Insert") { } }
    public class DiagramDesignRibbonPage : DiagramRibbonPage { public DiagramDesignRibbonPage() : base("Design") { } }
    public class DiagramViewRibbonPage : DiagramRibbonPage { public DiagramViewRibbonPage() : base("View") { } }
    public class DiagramFormatImageRibbonPage : DiagramRibbonPage { public DiagramFormatImageRibbonPage() : base("Format") { } }
    public class DiagramFormatContainerRibbonPage : DiagramRibbonPage { public DiagramFormatContainerRibbonPage() : base("Format") { } }

    /// <summary>A context category: shown while its command (image or container tools) is visible.</summary>
    public class DiagramRibbonPageCategory : RibbonPageCategory
    {
        readonly DiagramCommandId commandId;

        public DiagramRibbonPageCategory(string caption, DiagramCommandId commandId)
        {
            Text = caption;
            this.commandId = commandId;
        }

        /// <summary>Takes the visibility of the command for the control its items are bound to.</summary>
        public void UpdateVisibility()
        {
            DiagramControl control = Pages.SelectMany(p => p.Groups).SelectMany(g => g.ItemLinks)
                .Select(l => l.Item).OfType<IControlCommandBarItem<DiagramControl, DiagramCommandId>>().Select(i => i.Control).FirstOrDefault(c => c != null);
            Command command = control != null ? control.CreateCommand(commandId) : null;
            if (command == null)
                return;
            DefaultCommandUIState state = new DefaultCommandUIState();
            command.UpdateUIState(state);
            Visible = state.Visible;
        }
    }

    public class DiagramImageToolsRibbonPageCategory : DiagramRibbonPageCategory { public DiagramImageToolsRibbonPageCategory() : base("Image Tools", DiagramCommandId.ImageToolsPageCategory) { } }
    public class DiagramContainerToolsRibbonPageCategory : DiagramRibbonPageCategory { public DiagramContainerToolsRibbonPageCategory() : base("Container Tools", DiagramCommandId.ContainerToolsPageCategory) { } }

    /// <summary>A creator of a group of items on a page of type TPage.</summary>
    public abstract class DiagramPageBarCreator<TPage> : ControlCommandBarCreator where TPage : CommandBasedRibbonPage, new()
    {
        public override Type SupportedRibbonPageType { get { return typeof(TPage); } }
        public override CommandBasedRibbonPage CreateRibbonPageInstance() { return new TPage(); }
    }

    public abstract class DiagramHomeBarCreator : DiagramPageBarCreator<DiagramHomeRibbonPage> { }
    public abstract class DiagramInsertBarCreator : DiagramPageBarCreator<DiagramInsertRibbonPage> { }
    public abstract class DiagramDesignBarCreator : DiagramPageBarCreator<DiagramDesignRibbonPage> { }
    public abstract class DiagramViewBarCreator : DiagramPageBarCreator<DiagramViewRibbonPage> { }

    public abstract class DiagramFormatImageBarCreator : DiagramPageBarCreator<DiagramFormatImageRibbonPage>
    {
        public override Type SupportedRibbonPageCategoryType { get { return typeof(DiagramImageToolsRibbonPageCategory); } }
        public override RibbonPageCategory CreateRibbonPageCategoryInstance() { return new DiagramImageToolsRibbonPageCategory(); }
    }

    public abstract class DiagramFormatContainerBarCreator : DiagramPageBarCreator<DiagramFormatContainerRibbonPage>
    {
        public override Type SupportedRibbonPageCategoryType { get { return typeof(DiagramContainerToolsRibbonPageCategory); } }
        public override RibbonPageCategory CreateRibbonPageCategoryInstance() { return new DiagramContainerToolsRibbonPageCategory(); }
    }

    /// <summary>A creator of one group of the given items on a page of type TPage.</summary>
    abstract class DiagramItemsBarCreator<TPage, TGroup> : DiagramPageBarCreator<TPage> where TPage : CommandBasedRibbonPage, new() where TGroup : DiagramRibbonPageGroup, new()
    {
        public override Type SupportedRibbonPageGroupType { get { return typeof(TGroup); } }
        public override CommandBasedRibbonPageGroup CreateRibbonPageGroupInstance() { return new TGroup(); }
        public override CommandBasedBarItemBuilder CreateBarItemBuilder() { return new DiagramItemsBarItemBuilder(CreateItems); }
        protected abstract BarItem[] CreateItems();
    }

    public class DiagramClipboardRibbonPageGroup : DiagramCaptionRibbonPageGroup { public DiagramClipboardRibbonPageGroup() : base("Clipboard") { } }
    public class DiagramFontRibbonPageGroup : DiagramCaptionRibbonPageGroup { public DiagramFontRibbonPageGroup() : base("Font") { } }
    public class DiagramParagraphRibbonPageGroup : DiagramCaptionRibbonPageGroup { public DiagramParagraphRibbonPageGroup() : base("Paragraph") { } }
    public class DiagramToolsRibbonPageGroup : DiagramCaptionRibbonPageGroup { public DiagramToolsRibbonPageGroup() : base("Tools") { } }
    public class DiagramShapeStylesRibbonPageGroup : DiagramCaptionRibbonPageGroup { public DiagramShapeStylesRibbonPageGroup() : base("Shape Styles") { } }
    public class DiagramArrangeRibbonPageGroup : DiagramCaptionRibbonPageGroup { public DiagramArrangeRibbonPageGroup() : base("Arrange") { } }
    public class DiagramDiagramPartsRibbonPageGroup : DiagramCaptionRibbonPageGroup { public DiagramDiagramPartsRibbonPageGroup() : base("Diagram Parts") { } }
    public class DiagramPageSetupRibbonPageGroup : DiagramCaptionRibbonPageGroup { public DiagramPageSetupRibbonPageGroup() : base("Page Setup") { } }
    public class DiagramThemesRibbonPageGroup : DiagramCaptionRibbonPageGroup { public DiagramThemesRibbonPageGroup() : base("Themes") { } }

    /// <summary>Items on no page: the file and undo commands, there for their shortcuts.</summary>
    class DiagramUnpagedBarCreator : ControlCommandBarCreator
    {
        public override Type SupportedRibbonPageGroupType { get { return typeof(DiagramRibbonPageGroup); } }
        public override CommandBasedRibbonPageGroup CreateRibbonPageGroupInstance() { return new DiagramRibbonPageGroup(); }

        public override CommandBasedBarItemBuilder CreateBarItemBuilder()
        {
            return new DiagramItemsBarItemBuilder(() => new BarItem[] { new DiagramCommandOpenFileBarButtonItem(), new DiagramCommandSaveFileBarButtonItem(),
                new DiagramCommandSaveFileAsBarButtonItem(), new DiagramCommandUndoBarButtonItem(), new DiagramCommandRedoBarButtonItem() });
        }
    }

    class DiagramClipboardBarCreator : DiagramItemsBarCreator<DiagramHomeRibbonPage, DiagramClipboardRibbonPageGroup>
    {
        protected override BarItem[] CreateItems() { return new BarItem[] { new DiagramCommandPasteBarButtonItem(), new DiagramCommandCutBarButtonItem(), new DiagramCommandCopyBarButtonItem() }; }
    }

    class DiagramFontBarCreator : DiagramItemsBarCreator<DiagramHomeRibbonPage, DiagramFontRibbonPageGroup>
    {
        protected override BarItem[] CreateItems()
        {
            return new BarItem[] { new DiagramCommandFontFamilyBarEditItem(), new DiagramCommandFontSizeBarEditItem(), new DiagramCommandIncreaseFontSizeBarButtonItem(),
                new DiagramCommandDecreaseFontSizeBarButtonItem(), new DiagramCommandToggleFontBoldBarCheckItem(), new DiagramCommandToggleFontItalicBarCheckItem(),
                new DiagramCommandToggleFontUnderlineBarCheckItem(), new DiagramCommandToggleFontStrikethroughBarCheckItem(), new DiagramCommandForegroundColorBarSplitButtonItem() };
        }
    }

    class DiagramParagraphBarCreator : DiagramItemsBarCreator<DiagramHomeRibbonPage, DiagramParagraphRibbonPageGroup>
    {
        protected override BarItem[] CreateItems()
        {
            return new BarItem[] { new DiagramCommandSetVerticalAlignment_TopBarCheckItem(), new DiagramCommandSetVerticalAlignment_CenterBarCheckItem(),
                new DiagramCommandSetVerticalAlignment_BottomBarCheckItem(), new DiagramCommandSetHorizontalAlignment_LeftBarCheckItem(), new DiagramCommandSetHorizontalAlignment_CenterBarCheckItem(),
                new DiagramCommandSetHorizontalAlignment_RightBarCheckItem(), new DiagramCommandSetHorizontalAlignment_JustifyBarCheckItem() };
        }
    }

    class DiagramToolsBarCreator : DiagramItemsBarCreator<DiagramHomeRibbonPage, DiagramToolsRibbonPageGroup>
    {
        protected override BarItem[] CreateItems() { return new BarItem[] { new DiagramCommandSelectPointerToolBarCheckItem(), new DiagramCommandSelectConnectorToolBarCheckItem(), new DiagramCommandToolsContainerCheckDropDownItem() }; }
    }

    class DiagramShapeStylesBarCreator : DiagramItemsBarCreator<DiagramHomeRibbonPage, DiagramShapeStylesRibbonPageGroup>
    {
        protected override BarItem[] CreateItems() { return new BarItem[] { new DiagramCommandBackgroundColorBarSplitButtonItem() }; }
    }

    class DiagramArrangeBarCreator : DiagramItemsBarCreator<DiagramHomeRibbonPage, DiagramArrangeRibbonPageGroup>
    {
        protected override BarItem[] CreateItems() { return new BarItem[] { new DiagramCommandBringToFrontBarSplitButtonItem(), new DiagramCommandSendToBackBarSplitButtonItem() }; }
    }

    /// <summary>No items of the diagram parts (containers, images) are defined here; the group is empty.</summary>
    class DiagramDiagramPartsBarCreator : DiagramItemsBarCreator<DiagramInsertRibbonPage, DiagramDiagramPartsRibbonPageGroup>
    {
        protected override BarItem[] CreateItems() { return new BarItem[0]; }
    }

    class DiagramPageSetupBarCreator : DiagramItemsBarCreator<DiagramDesignRibbonPage, DiagramPageSetupRibbonPageGroup>
    {
        protected override BarItem[] CreateItems() { return new BarItem[] { new DiagramCommandPageOrientationBarDropDownItem(), new DiagramCommandPageSizeBarDropDownItem(), new DiagramCommandAutoSizeBarDropDownItem() }; }
    }

    class DiagramThemesBarCreator : DiagramDesignBarCreator
    {
        public override Type SupportedRibbonPageGroupType { get { return typeof(DiagramThemesRibbonPageGroup); } }
        public override CommandBasedRibbonPageGroup CreateRibbonPageGroupInstance() { return new DiagramThemesRibbonPageGroup(); }
        public override CommandBasedBarItemBuilder CreateBarItemBuilder() { return new DiagramThemesBarItemBuilder(); }
    }
}
