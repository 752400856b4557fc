/*
 * A container base that holds at most one item, exposed as Child over the inherited InternalItems
 * list.
 */
using System.ComponentModel;
using System.Linq;
using DevExpress.Diagram.Core;
using System.Drawing;
using DevExpress.Utils;
namespace DevExpress.XtraDiagram {
    public abstract class DiagramDecoratorBase : BaseDiagramContainer {
        public DiagramDecoratorBase()
            : this(0, 0, 0, 0) {
        }
        public DiagramDecoratorBase(RectangleF bounds)
            : this(bounds.X, bounds.Y, bounds.Width, bounds.Height) {
        }
        public DiagramDecoratorBase(float x, float y, float width, float height)
            : base(x, y, width, height) {
        }
        [DefaultValue(null)]
        public DiagramItem Child {
            // Returns the first internal item, or null when the list is empty.
            get { return InternalItems.FirstOrDefault(); }
            set {
                // Clears first, so assigning null empties the decorator and any other value
                // replaces the previous child.
                InternalItems.Clear();
                if(value != null) InternalItems.Add(value);
            }
        }
    }
}
