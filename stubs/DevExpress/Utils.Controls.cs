// Stand-in for DevExpress.Utils.Controls, DevExpress.Utils.Design and DevExpress.Utils.Serializing (not served by
// any registry): the options base with change notification that the diagram piece's options (005) derive from.
using System;
using System.ComponentModel;

namespace DevExpress.Utils.Controls
{
    public class BaseOptionChangedEventArgs : EventArgs
    {
        public BaseOptionChangedEventArgs(string name, object oldValue, object newValue)
        {
            Name = name;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public string Name { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }

    public delegate void BaseOptionChangedEventHandler(object sender, BaseOptionChangedEventArgs e);

    /// <summary>A set of options: each change is reported by Changed, or once at EndUpdate when made inside an update.</summary>
    public class BaseOptions
    {
        int updateCount;
        bool changedInUpdate;

        public event BaseOptionChangedEventHandler Changed;

        public bool IsLockUpdate { get { return updateCount > 0; } }

        public virtual void BeginUpdate() { updateCount++; }

        public virtual void EndUpdate()
        {
            if (--updateCount == 0 && changedInUpdate)
            {
                changedInUpdate = false;
                OnChanged(new BaseOptionChangedEventArgs(string.Empty, null, null));
            }
        }

        public virtual void Assign(BaseOptions options) { }

        protected void OnChanged(string name, object oldValue, object newValue)
        {
            OnChanged(new BaseOptionChangedEventArgs(name, oldValue, newValue));
        }

        protected virtual void OnChanged(BaseOptionChangedEventArgs e)
        {
            if (IsLockUpdate)
            {
                changedInUpdate = true;
                return;
            }
            if (Changed != null)
                Changed(this, e);
        }
    }
}

namespace DevExpress.Utils.Design
{
    /// <summary>Shows a boolean option as True/False in a property grid.</summary>
    public class BooleanTypeConverter : BooleanConverter
    {
    }
}

