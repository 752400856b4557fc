// Stand-in for DevExpress.Utils.Commands (not served by any registry): the command and UI-state pattern that
// the diagram and rich-edit pieces (005, 007) build their commands on.
namespace DevExpress.Utils.Commands
{
    /// <summary>What a bar item or menu entry shows of a command.</summary>
    public interface ICommandUIState
    {
        bool Enabled { get; set; }
        bool Visible { get; set; }
        bool Checked { get; set; }
        object EditValue { get; set; }
    }

    public interface IValueBasedCommandUIState<T> : ICommandUIState
    {
        T Value { get; set; }
    }

    public class DefaultCommandUIState : ICommandUIState
    {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool Checked { get; set; }
        public object EditValue { get; set; }
    }

    /// <summary>A state that carries the value a command is to set.</summary>
    public class DefaultValueBasedCommandUIState<T> : DefaultCommandUIState, IValueBasedCommandUIState<T>
    {
        public T Value { get; set; }
    }

    /// <summary>A command: its UI state is worked out by UpdateUIStateCore, it runs when that state is enabled.</summary>
    public abstract class Command
    {
        public virtual ICommandUIState CreateDefaultCommandUIState()
        {
            return new DefaultCommandUIState();
        }

        public virtual void UpdateUIState(ICommandUIState state)
        {
            UpdateUIStateCore(state);
        }

        protected abstract void UpdateUIStateCore(ICommandUIState state);

        public virtual bool CanExecute()
        {
            ICommandUIState state = CreateDefaultCommandUIState();
            UpdateUIState(state);
            return state.Enabled && state.Visible;
        }

        public virtual void Execute()
        {
            ICommandUIState state = CreateDefaultCommandUIState();
            UpdateUIState(state);
            if (state.Enabled && state.Visible)
                ForceExecute(state);
        }

        public abstract void ForceExecute(ICommandUIState state);

        public virtual string ImageName { get { return string.Empty; } }
        public virtual string MenuCaption { get { return string.Empty; } }
        public virtual string Description { get { return string.Empty; } }
    }

    /// <summary>A command of a control, named by an id and described by localized strings.</summary>
    public abstract class ControlCommand<TControl, TCommandId, TLocalizedStringId> : Command
        where TLocalizedStringId : struct
    {
        protected ControlCommand(TControl control)
        {
            Control = control;
        }

        public TControl Control { get; private set; }
        public abstract TCommandId Id { get; }
        public abstract TLocalizedStringId MenuCaptionStringId { get; }
        public abstract TLocalizedStringId DescriptionStringId { get; }
    }
}
