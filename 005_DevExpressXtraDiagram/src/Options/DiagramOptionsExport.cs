/*
 * Holds two export settings for a DiagramControl, DPI and scale, defaulting to 96 and 1. Each
 * setter first coerces the value through Controller and stops when the coerced value equals the
 * current one. Otherwise it raises a changing notice, stores the value, raises a changed event
 * carrying old and new values, tells Controller, and finally calls OnPropertiesChanged. The event
 * args carry the property name so handlers can tell which setting changed.
 */
using System.ComponentModel;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Localization;
using DevExpress.Utils;
using DevExpress.Utils.Controls;

namespace DevExpress.XtraDiagram.Options {
    public class DiagramOptionsExport : DiagramOptionsBase {
        /// <summary>
        /// Field initial values must match the DefaultValue attributes so the designer treats
        /// untouched values as defaults.
        /// </summary>
        float _ExportDPI = 96F;
        float _ExportScale = 1F;

        public DiagramOptionsExport(DiagramControl diagram) : base(diagram) {
        }

        #region Properties

        [DefaultValue(typeof(float), "96")]
        [DiagramCategoryAttribute(DiagramCategory.Export)]
        public virtual float ExportDPI {
            get { return _ExportDPI; }
            set {
                float coercedValue = (float)Controller.CoerceExportDPI(value);
                // Compared after coercion, so a value that coerces to the current one raises no
                // notifications.
                if (_ExportDPI == coercedValue) return;
                OnExportDPIChangingCore(coercedValue);
                // Captured before the overwrite so the changed event can report the old value.
                float prevValue = _ExportDPI;
                _ExportDPI = coercedValue;
                OnExportDPIChangedCore(prevValue, _ExportDPI);
                Controller.OnExportDPIChanged();
                OnPropertiesChanged();
            }
        }
        [DefaultValue(typeof(float), "1")]
        [DiagramCategoryAttribute(DiagramCategory.Export)]
        public virtual float ExportScale {
            get { return _ExportScale; }
            set {
                // Same sequence as ExportDPI: coerce, skip if unchanged, notify, store, notify,
                // inform Controller.
                float coercedValue = (float)Controller.CoerceExportScale(value);
                if (_ExportScale == coercedValue) return;
                OnExportScaleChangingCore(coercedValue);
                float prevValue = _ExportScale;
                _ExportScale = coercedValue;
                OnExportScaleChangedCore(prevValue, _ExportScale);
                Controller.OnExportScaleChanged();
                OnPropertiesChanged();
            }
        }
        #endregion

        private void OnExportDPIChangingCore(float value) {
            OnChanging("ExportDPI", value);
        }
        private void OnExportDPIChangedCore(float prevValue, float newValue) {
            OnChanged(new DiagramExportOptionChangedEventArgs("ExportDPI", prevValue, newValue));
        }

        private void OnExportScaleChangingCore(float value) {
            OnChanging("ExportScale", value);
        }
        private void OnExportScaleChangedCore(float prevValue, float newValue) {
            OnChanged(new DiagramExportOptionChangedEventArgs("ExportScale", prevValue, newValue));
        }
    }

    public class DiagramExportOptionChangedEventArgs : BaseOptionChangedEventArgs {
        public DiagramExportOptionChangedEventArgs(string name, float oldValue, float newValue)
            : base(name, oldValue, newValue) {
        }

        /// <summary>
        /// These string checks depend on the exact names passed by the changed-core methods above.
        /// </summary>
        public bool IsExportDPIChanged { get { return Name == "ExportDPI"; } }
        public bool IsExportScaleChanged { get { return Name == "ExportScale"; } }
    }
}
