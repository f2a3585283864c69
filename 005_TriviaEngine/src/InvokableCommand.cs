using System;
using System.Windows.Input;

namespace TriviaEngine
{
    /// <summary>
    /// A routed command that runs its action when executed directly, or through the
    /// CommandBinding that Extensions.GetCommandBindings makes for it.
    /// </summary>
    public class InvokableCommand : RoutedCommand
    {
        private readonly Action<object> _action;

        public InvokableCommand(Action action) : this(parameter => action()) { }

        public InvokableCommand(Action<object> action)
        {
            _action = action;
        }

        public void Execute(object parameter) => _action(parameter);
    }
}
