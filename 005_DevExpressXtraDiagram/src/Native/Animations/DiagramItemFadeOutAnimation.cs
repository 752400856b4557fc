/*
 * Fades out the items that were selected when the animation was created. The constructor copies
 * Controller.SelectedItems into a read-only list. GetColor applies the base opacity factor only to
 * colours of items in that list and returns every other colour unchanged.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraDiagram.Native.Animations {
    public class DiagramItemFadeOutAnimation : DiagramOpacityAnimationBase {
        /// <summary>
        /// A distinct object per instance, returned by GetId as this animation's key.
        /// </summary>
        object itemFadeOutId = new object();
        ReadOnlyCollection<DiagramItem> items;
        public DiagramItemFadeOutAnimation(DiagramControl diagram, Action defaultHandler) : base(diagram, defaultHandler) {
            // A snapshot: changing the selection later does not change which items fade.
            items = GetItems();
        }
        protected ReadOnlyCollection<DiagramItem> GetItems() {
            var list = Diagram.Controller.SelectedItems.Select((item) => ((DiagramItem)item)).ToList();
            return new ReadOnlyCollection<DiagramItem>(list);
        }
        protected bool IsItemAffected(DiagramItem item) {
            // A linear search of the snapshot list.
            return items.Contains(item);
        }
        public Color GetColor(DiagramItem item, Color color) {
            if(!IsItemAffected(item))
                return color;
            return GetColor(color);
        }
        protected override object GetId() {
            return itemFadeOutId;
        }
    }
}
