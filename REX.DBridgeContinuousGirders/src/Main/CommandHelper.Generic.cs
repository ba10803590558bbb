/*
 * Wraps an action and an optional predicate as a WPF ICommand, converting the command parameter to
 * T with `as`, so a parameter of any other type reaches the delegates as null.
 */
using System;
using System.Windows.Input;

namespace REX.DBridgeContinuousGirders.Main
{
    public class CommandHelper<T> : ICommand where T : class
    {
        private Action<T> _execute;
        private Func<T, bool> _canExecute;

        private int counter;

        public CommandHelper(Action<T> exe = null, Func<T, bool> canExecute = null)
        {
            _execute = exe;
            _canExecute = canExecute;
        }

        bool ICommand.CanExecute(object parameter)
        {
            if (_canExecute != null)
            {
                try
                {
                    // If the predicate throws, the command is reported as disabled rather than
                    // letting the exception escape; with no predicate the command is always
                    // enabled.
                    return _canExecute(parameter as T);
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        event EventHandler ICommand.CanExecuteChanged
        {
            // Handlers are only counted, never stored, so this class cannot raise
            // CanExecuteChanged for its subscribers.
            add { counter++; }
            remove { counter--; }
        }

        void ICommand.Execute(object parameter)
        {
            if (_execute != null)
            {
                _execute(parameter as T);
            }
        }
    }
}
