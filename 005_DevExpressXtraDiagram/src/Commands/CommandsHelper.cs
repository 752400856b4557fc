/*
 * Extension helpers for diagram commands that copy control state onto a command's UI state and
 * push UI values back into the control. Update methods read the primary selection, the active tool
 * or a color from the control and set Checked, Down or color fields on the state. The ForceExecute
 * methods go the other way: they write a state's value into a tools model indexed by property
 * name, or toggle a boolean setter. The select-tool path relies on UpdateUIStateCoreForOptions
 * returning true before it touches Down.
 */
using System;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils.Commands;
using System.Drawing;
using System.Drawing.Design;
using DevExpress.Diagram.Core.Themes;
using DevExpress.XtraDiagram.Extensions;
using System.ComponentModel;
using DevExpress.XtraDiagram.Bars;

namespace DevExpress.XtraDiagram.Commands {
    static class CommandsHelper {
        /// <summary>
        /// Returns false only when state is null; otherwise Checked is always set and true is
        /// returned. For example, with getItem giving a PointerTool and calcIsChecked testing for
        /// PointerTool, Checked becomes true.
        /// </summary>
        public static bool UpdateUIStateCoreForOptions<T>(this XtraDiagramCommand command, ICommandUIState state, Func<T> getItem, Func<T, bool> calcIsChecked) {
            if(state != null) {
                if(command != null) {
                    var item = getItem();
                    // For reference types this is a null test, so calcIsChecked is never called
                    // with a missing item.
                    if(!Object.Equals(item, default(T))) {
                        state.Checked = calcIsChecked(item);
                        return true;
                    }
                }
                // A null command or an empty item clears the check rather than leaving the last
                // value on the state.
                state.Checked = false;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Checked reflects the primary selection; with nothing selected the state is unchecked.
        /// </summary>
        public static void UpdateAlignment(this XtraDiagramCommand command, ICommandUIState state, Func<DiagramItem, bool> calcIsChecked) {
            command.UpdateUIStateCoreForOptions<DiagramItem>(state, () => command.Control.PrimarySelection, item => calcIsChecked(item));
        }
        /// <summary>
        /// Checked and Down both come from the active tool, so a drop-down check button stays
        /// pressed while its tool is in use.
        /// </summary>
        public static void UpdateSelectTool(this XtraDiagramCommand command, ICommandUIState state, Func<DiagramTool, bool> calcIsChecked) {
            var opt = command.UpdateUIStateCoreForOptions(state, () => command.Control.OptionsBehavior.ActiveTool, item => calcIsChecked(item));
            if(opt) {
                // Other state kinds get only Checked; Down is set just for check drop-down
                // buttons.
                var item1 = state as CheckDropDownButtonItemUIState;
                if(item1 != null) {
                    item1.Down = calcIsChecked(command.Control.OptionsBehavior.ActiveTool);
                }
            }
        }
        /// <summary>
        /// Does nothing unless the state is a color drop-down state and an item is selected, so the
        /// last shown color stays when the selection is empty.
        /// </summary>
        public static void UpdateColorUIState(this XtraDiagramCommand command, ICommandUIState state, Func<DiagramItem, Color> getColor, Func<DiagramItem, DiagramThemeColorId?> getColorId) {
            var colorState = state as DiagramCommandColorBarDropDownItem.ColorChangeItemUIState;
            if(colorState != null) {
                var item = command.Control.PrimarySelection;
                if(item != null) {
                    colorState.CurrentTheme = ((IDiagramControl)command.Control).Theme;
                    var id = getColorId(item);
                    colorState.ItemColorId = id;
                    // A theme color id takes precedence; the plain color is read only when no id
                    // exists, and ItemColor then keeps whatever it held before.
                    if(!id.HasValue) {
                        colorState.ItemColor = getColor(item);
                    }
                }
            }
        }
        /// <summary>
        /// Builds the edit for a chosen color: automatic clears the id property to null, a theme id
        /// sets the id property, and otherwise the plain property gets a solid brush of the
        /// selected color.
        /// </summary>
        public static DiagramItemEditUnit CreateEditUnit(DiagramCommandColorBarDropDownItem.CommandState value, PropertyDescriptor propertyId, PropertyDescriptor property) {
            if(value.IsAutomaticColor)
                return DiagramItemEditUnit.CreateEditUnit(propertyId, null);
            return value.SelectedColorId != null ?
                DiagramItemEditUnit.CreateEditUnit(propertyId, value.SelectedColorId) :
                DiagramItemEditUnit.CreateEditUnit(property, new SolidColorBrushInfo(value.SelectedColor));
        }
        public static void ForceExecuteForSelectionToolsModel<TValue>(this XtraDiagramCommand command, ICommandUIState state, string property, Func<TValue, object> getNewValue = null) {
            ForceExecuteForToolsModel<TValue>(command.Control.SelectionToolsModel, model => command.Control.ContainsSelection(), state, property, getNewValue);
        }
        public static void ForceExecuteForRootToolsModel<TValue>(this XtraDiagramCommand command, ICommandUIState state, string property) {
            ForceExecuteForToolsModel<TValue>(command.Control.RootToolsModel, model => true, state, property);
        }
        /// <summary>
        /// The write happens only if the model exists, the predicate passes, the state carries a
        /// TValue value and a property name is given; any failed condition makes the call a no-op.
        /// getNewValue, when given, converts the state's value before it is stored.
        /// </summary>
        static void ForceExecuteForToolsModel<TValue>(SelectionToolsModel<IDiagramItem> toolsModel, Func<SelectionToolsModel<IDiagramItem>, bool> modelPredicate, ICommandUIState state, string property, Func<TValue, object> getNewValue = null) {
            var stateValueBased = state as IValueBasedCommandUIState<TValue>;
            if(toolsModel != null && modelPredicate(toolsModel) && stateValueBased != null && !string.IsNullOrEmpty(property)) {
                toolsModel[property] = getNewValue == null ? stateValueBased.Value : getNewValue(stateValueBased.Value);
            }
        }
        /// <summary>
        /// Mirrors a boolean option onto the state; a null state is ignored.
        /// </summary>
        public static void UpdateBooleanUIState(this XtraDiagramCommand command, ICommandUIState state, bool propertyValue) {
            if(state != null) {
                state.Checked = propertyValue;
            }
        }
        /// <summary>
        /// Toggles: the setter receives the opposite of the current check, so a checked button
        /// turns the option off.
        /// </summary>
        public static void ForceExecuteBooleanCommand(this XtraDiagramCommand command, ICommandUIState state, Action<bool> setProperty) {
            if(state != null) {
                setProperty(!state.Checked);
            }
        }
    }
}
