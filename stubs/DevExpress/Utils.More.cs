// Stand-in for more of DevExpress.Utils, DevExpress.Internal and DevExpress.Data (not served by any registry):
// the helpers, attributes and value types that the diagram piece (005) uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress
{
    [AttributeUsage(AttributeTargets.All)]
    public class DXCategoryAttribute : CategoryAttribute
    {
        public DXCategoryAttribute(string category) : base(category) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DXToolboxItemAttribute : ToolboxItemAttribute
    {
        public DXToolboxItemAttribute(bool defaultType) : base(defaultType) { }
    }
}

namespace DevExpress.Utils
{
    /// <summary>A point with float coordinates.</summary>
    public struct PointFloat
    {
        public PointFloat(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }
        public float Y { get; set; }
    }

    /// <summary>A unit of work that is committed or rolled back as one.</summary>
    public interface ITransactionBase
    {
    }

    /// <summary>A list seen through another item type: reads convert with one function, writes with the other.</summary>
    public class SimpleBridgeList<T, TSource> : IList<T>
    {
        readonly IList<TSource> source;
        readonly Func<TSource, T> toItem;
        readonly Func<T, TSource> toSource;

        public SimpleBridgeList(IList<TSource> source, Func<TSource, T> toItem, Func<T, TSource> toSource)
        {
            this.source = source;
            this.toItem = toItem;
            this.toSource = toSource;
        }

        public T this[int index] { get { return toItem(source[index]); } set { source[index] = toSource(value); } }
        public int Count { get { return source.Count; } }
        public bool IsReadOnly { get { return source.IsReadOnly; } }
        public void Add(T item) { source.Add(toSource(item)); }
        public void Clear() { source.Clear(); }
        public bool Contains(T item) { return source.Contains(toSource(item)); }
        public int IndexOf(T item) { return source.IndexOf(toSource(item)); }
        public void Insert(int index, T item) { source.Insert(index, toSource(item)); }
        public bool Remove(T item) { return source.Remove(toSource(item)); }
        public void RemoveAt(int index) { source.RemoveAt(index); }

        public void CopyTo(T[] array, int arrayIndex)
        {
            for (int i = 0; i < source.Count; i++)
                array[arrayIndex + i] = toItem(source[i]);
        }

        public IEnumerator<T> GetEnumerator()
        {
            foreach (TSource item in source)
                yield return toItem(item);
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.Internal
{
    public static class Guard
    {
        public static void ArgumentNotNull(object value, string name)
        {
            if (value == null)
                throw new ArgumentNullException(name);
        }
    }

    public static class CollectionExtensions
    {
        public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> create)
        {
            TValue value;
            if (!dictionary.TryGetValue(key, out value))
                dictionary[key] = value = create();
            return value;
        }

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
                action(item);
        }
    }

    public static class EmptyArray<T>
    {
        public static readonly T[] Instance = new T[0];
    }

    /// <summary>Null-propagating helpers: With maps a value unless it is null, Do acts on it unless it is null.</summary>
    public static class MayBe
    {
        public static TResult With<TInput, TResult>(this TInput input, Func<TInput, TResult> evaluator) where TInput : class
        {
            return input == null ? default(TResult) : evaluator(input);
        }

        public static TResult Return<TInput, TResult>(this TInput input, Func<TInput, TResult> evaluator, Func<TResult> fallback) where TInput : class
        {
            return input == null ? fallback() : evaluator(input);
        }

        public static TInput Do<TInput>(this TInput input, Action<TInput> action) where TInput : class
        {
            if (input != null)
                action(input);
            return input;
        }
    }
}

namespace DevExpress.Utils
{
    /// <summary>A value that converts to an int and back, so it can be stored as one.</summary>
    public interface IConvertToInt<T>
    {
        int ToInt();
        T FromInt(int value);
    }
}

namespace DevExpress.XtraEditors
{
    public enum ScrollBarType { Horizontal, Vertical }
}

