/*
 * A read-only list of PointFloat values that wraps the given list. Designers convert it with
 * PointCollectionConverter.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using System.Collections.ObjectModel;
using DevExpress.XtraDiagram.Native;
namespace DevExpress.XtraDiagram {
    [TypeConverter(typeof(PointCollectionConverter))]
    public class PointCollection : ReadOnlyCollection<PointFloat> {
        public PointCollection(IList<PointFloat> points) : base(points) { }
    }
}
