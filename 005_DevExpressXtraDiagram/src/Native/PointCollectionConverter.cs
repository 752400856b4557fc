/*
 * Lets the designer serialize a PointCollection as a call to its constructor that takes an
 * IList<PointFloat>. ConvertTo copies the points into an array and wraps that constructor and
 * array in an InstanceDescriptor; any other destination type goes to the base TypeConverter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraDiagram.Native {
	public class PointCollectionConverter : TypeConverter {
		/// <summary>
		/// Looked up once for the type; the array built in ConvertTo satisfies the
		/// IList&lt;PointFloat&gt; parameter.
		/// </summary>
		static readonly ConstructorInfo ConstructorInfo = typeof(PointCollection).GetConstructor(new Type[] { typeof(IList<PointFloat>) });
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			return destinationType == typeof(InstanceDescriptor) || base.CanConvertTo(context, destinationType);
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			if(destinationType == null)
				throw new ArgumentNullException("destinationType");
			var points = value as PointCollection;
			if(destinationType == typeof(InstanceDescriptor)) {
				// A null value, or one that is not a PointCollection, produces no descriptor.
				if(points == null)
					return null;
				return new InstanceDescriptor(ConstructorInfo, new object[] { points.ToArray() });
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
