using System;
using System.Windows.Input;

namespace REX.DBridgeContinuousGirders.Main
{
    /// <summary>
    /// Класс, позволяет нормально настраивают делегатные функции ICommand
    /// </summary>
    public class CommandHelper : ICommand
    {
        // Реальная функция делегата
        private readonly Action<object> _execute;
        // Реальная функция делегата
        private readonly Func<object, bool> _canExecute;

        private int counter;

        public CommandHelper(Action<object> exe = null, Func<object, bool> canExecute = null)
        {
            _execute = exe;
            _canExecute = canExecute;
        }

        #region ICommand члены


        /// <summary>
        /// A missing predicate means always enabled; a predicate that throws disables the command
        /// instead of letting the exception escape.
        /// </summary>
        bool ICommand.CanExecute(object parameter)
        {
            bool result;
            // Если команда / функция определена, выполните ее, в противном случае вернуть истину
            if (_canExecute != null)
                try { result = _canExecute(parameter); }
                catch { result = false; }
            else
                return true;
            return result;
        }

        /// <summary>
        /// Handlers are only counted, never stored or invoked.
        /// </summary>
        event EventHandler ICommand.CanExecuteChanged
        {
            add { counter++; }
            remove { counter--; }
        }

        /// <summary>
        /// With no action the command does nothing.
        /// </summary>
        void ICommand.Execute(object parameter)
        {
            // Если команда / функция определена, выполните ее
            if (_execute != null)
                _execute(parameter);
        }

        #endregion
    }
}
