// Stand-in for Prism.Commands.DelegateCommand: an ICommand that runs an action when its condition allows.
using System.Windows.Input;

namespace Prism.Commands
{
    public class DelegateCommand : ICommand
    {
        private readonly Action ExecuteMethod;
        private readonly Func<bool> CanExecuteMethod;

        public event EventHandler? CanExecuteChanged;

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            ExecuteMethod = executeMethod;
            CanExecuteMethod = canExecuteMethod;
        }

        public bool CanExecute() => CanExecuteMethod();

        public void Execute()
        {
            // Prism's Execute runs the action without checking CanExecute; this stub skips the
            // action when the condition is false.
            if (CanExecute()) ExecuteMethod();
        }

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        bool ICommand.CanExecute(object? parameter) => CanExecute();

        void ICommand.Execute(object? parameter) => Execute();
    }
}
