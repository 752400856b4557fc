/*
 * Provides the status-bar zoom editor: a bar edit item with an integer value, shown as a track
 * bar, right-aligned and 100 wide. Its UI state reads and writes the zoom through EditValue and
 * can show the value as a percent caption. The nested repository item fixes the track range and
 * step sizes.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils.Commands;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands.Internal;
using DevExpress.XtraEditors.Repository;
namespace DevExpress.XtraDiagram.Bars {
    public class DiagramCommandStatusBarZoomEditorBarEditItem : DiagramCommandBarEditItem<int> {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.StatusBarZoomEditor; } }
        /// <summary>
        /// The track bar spans -3600 to 3600; one small step moves 120 and one large step moves
        /// 240.
        /// </summary>
        const int maximum = 3600, minimum = -3600, smallChange = 120, largeChange = 240;
        /// <summary>
        /// allowInit is true whenever the constructor runs, so the item is always right-aligned.
        /// </summary>
        bool allowInit = true, autoUpdateCaption = true;
        public DiagramCommandStatusBarZoomEditorBarEditItem() {
            if(allowInit)
                Alignment = BarItemLinkAlignment.Right;
            AfterCtorInit();
        }
        void AfterCtorInit() {
            EditWidth = 100;
        }
        protected override RepositoryItem CreateEdit() {
            return new DiagramRepositoryItemZoomTrackBar();
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public bool AutoUpdateCaption { get { return autoUpdateCaption; } set { autoUpdateCaption = value; } }
        protected override BarEditItemUIState<int> CreateBarEditItemUIState() {
            return new DiagramZoomCommandUIState(this);
        }
        /// <summary>
        /// A zoom UI state is built only to read the current value, which is copied into a detached
        /// default state, so changes to the returned state do not write back to the item.
        /// </summary>
        protected override ICommandUIState CreateCommandUIState(DevExpress.Utils.Commands.Command command) {
            IValueBasedCommandUIState<int> uiState = new DiagramZoomCommandUIState(this);
            return new DefaultValueBasedCommandUIState<int>() { Value = uiState.Value };
        }
        /// <summary>
        /// After the command runs, focus is not moved to the diagram control.
        /// </summary>
        protected override bool ShouldSetControlFocusAfterInvokeCommand {
            get {
                return false;
            }
        }
        public class DiagramZoomCommandUIState : BarEditItemUIState<int>, IValueBasedCommandUIState<int> {
            double editWidth;
            DiagramCommandStatusBarZoomEditorBarEditItem itemCore;
            public DiagramZoomCommandUIState(DiagramCommandStatusBarZoomEditorBarEditItem item)
                : base(item) {
                itemCore = item;
                editWidth = item.EditWidth;
            }
            int ItemValue {
                // Convert.ToInt32 turns a null EditValue into 0.
                get { return Convert.ToInt32(itemCore.EditValue); }
                set { itemCore.EditValue = value; }
            }
            int IValueBasedCommandUIState<int>.Value {
                get {
                    return ItemValue;
                }
                set {
                    ItemValue = value;
                }
            }
            public string Caption {
                get { return itemCore.Caption; }
                set {
                    // Only when AutoUpdateCaption is set; for example "150" becomes "150 %".
                    // Otherwise the assignment is ignored.
                    if(itemCore.AutoUpdateCaption)
                        itemCore.Caption = string.Format("{0} %", value);
                }
            }
        }
        public class DiagramRepositoryItemZoomTrackBar : RepositoryItemTrackBar {
            public DiagramRepositoryItemZoomTrackBar() {
                this.Maximum = maximum;
                this.Minimum = minimum;
                this.SmallChange = smallChange;
                this.LargeChange = largeChange;
                // Small changes apply to both arrow keys and the mouse.
                this.SmallChangeUseMode = SmallChangeUseMode.ArrowKeysAndMouse;
            }
        }
    }
}
