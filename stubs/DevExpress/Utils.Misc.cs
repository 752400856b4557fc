// Stand-in for more of DevExpress.Utils and DevExpress.Internal (not served by any registry): menus, the localizer
// base, animation info, the MVVM context that binds a dialog to its view model, and small helpers that the diagram
// control (005) uses. Plain: menu items keep what is set and raise Click; the MVVM context binds through WinForms
// Binding and button clicks; animations are not run frame by frame.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Internal;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }

        public DXMenuItem(string caption)
        {
            Caption = caption;
        }

        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool BeginGroup { get; set; }
        public bool CloseMenuOnClick { get; set; } = true;
        public event EventHandler Click;

        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem(string caption) : base(caption) { }

        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();
    }

    /// <summary>A menu item with a check mark, toggled by a click.</summary>
    public class DXMenuCheckItem : DXMenuItem
    {
        bool isChecked;

        public DXMenuCheckItem()
        {
            Click += (s, e) => Checked = !Checked;
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CheckedChanged;
    }

    public class DXPopupMenu : DXMenuItem
    {
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();
    }
}

namespace DevExpress.Utils.Localization
{
    /// <summary>Gives the text of a string id.</summary>
    public abstract class XtraLocalizer<T> where T : struct
    {
        public abstract string GetLocalizedString(T id);
    }
}

namespace DevExpress.Utils.Drawing.Animation
{
    /// <summary>The state of a running animation: its current frame of a frame count.</summary>
    public class BaseAnimationInfo
    {
        public BaseAnimationInfo(object animationId, int frameCount)
        {
            AnimationId = animationId;
            FrameCount = frameCount;
        }

        public object AnimationId { get; private set; }
        public int FrameCount { get; private set; }
        public int CurrentFrame { get; set; }
    }
}

namespace DevExpress.Utils
{
    public static class ResourceImageHelper
    {
        /// <summary>The icon of a resource of the assembly, or null when it holds none.</summary>
        public static Icon CreateIconFromResources(string name, Assembly assembly)
        {
            Stream stream = assembly.GetManifestResourceStream(name);
            return stream != null ? new Icon(stream) : null;
        }
    }
}

namespace DevExpress.Utils.MVVM
{
    /// <summary>Binds controls to a view model: properties through WinForms Binding, commands through clicks.</summary>
    public class MVVMContext : Component
    {
        object viewModel;

        public void SetViewModel(Type viewModelType, object viewModel)
        {
            this.viewModel = viewModel;
        }

        public MVVMContextFluentAPI<TViewModel> OfType<TViewModel>() where TViewModel : class
        {
            return new MVVMContextFluentAPI<TViewModel>((TViewModel)viewModel);
        }

        /// <summary>Runs command on the view model at each click of control.</summary>
        public void BindCommand(Control control, Action<dynamic> command)
        {
            control.Click += (s, e) => command(viewModel);
        }
    }

    public class MVVMContextFluentAPI<TViewModel> where TViewModel : class
    {
        readonly TViewModel viewModel;

        public MVVMContextFluentAPI(TViewModel viewModel)
        {
            this.viewModel = viewModel;
        }

        public void SetBinding<TTarget, TValue>(TTarget target, Expression<Func<TTarget, TValue>> targetProperty, Expression<Func<TViewModel, TValue>> sourceProperty) where TTarget : Control
        {
            target.DataBindings.Add(new Binding(ExpressionHelper.GetPropertyName(targetProperty), viewModel, ExpressionHelper.GetPropertyName(sourceProperty), true, DataSourceUpdateMode.OnPropertyChanged));
        }

        /// <summary>A one-way binding that shows the view model's value through convert.</summary>
        public void SetBinding<TTarget, TTargetValue, TSourceValue>(TTarget target, Expression<Func<TTarget, TTargetValue>> targetProperty, Expression<Func<TViewModel, TSourceValue>> sourceProperty, Func<TSourceValue, TTargetValue> convert) where TTarget : Control
        {
            Binding binding = new Binding(ExpressionHelper.GetPropertyName(targetProperty), viewModel, ExpressionHelper.GetPropertyName(sourceProperty), true, DataSourceUpdateMode.Never);
            binding.Format += (s, e) => e.Value = convert((TSourceValue)e.Value);
            target.DataBindings.Add(binding);
        }
    }
}

namespace DevExpress.Internal
{
    public static class ExpressionHelper
    {
        /// <summary>The name of the property an expression such as x => x.Text reads.</summary>
        public static string GetPropertyName<T, TProperty>(Expression<Func<T, TProperty>> expression)
        {
            Expression body = expression.Body;
            UnaryExpression convert = body as UnaryExpression;
            if (convert != null)
                body = convert.Operand;
            return ((MemberExpression)body).Member.Name;
        }
    }
}

namespace DevExpress.Utils.About
{
    /// <summary>The product's usage events; nothing is recorded or sent here.</summary>
    public class UAlgo
    {
        public static readonly UAlgo Default = new UAlgo();

        public void DoEvent(int category, int action, string message) { }
    }
}

namespace DevExpress.Utils.Design.DataAccess
{
    /// <summary>Which data sources a component's data source property takes, for the designer's data wizard.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DataAccessMetadataAttribute : Attribute
    {
        public DataAccessMetadataAttribute(string supportedDataSourceTypes)
        {
            SupportedDataSourceTypes = supportedDataSourceTypes;
        }

        public string SupportedDataSourceTypes { get; private set; }
        public string SupportedProcessingModes { get; set; }
    }
}

namespace DevExpress.XtraBars.Helpers
{
    public static class SkinHelper
    {
        /// <summary>Fills a gallery with the installed skins; none is installed here, so it stays empty.</summary>
        public static void InitSkinGallery(RibbonGalleryBarItem item) { }
    }
}
