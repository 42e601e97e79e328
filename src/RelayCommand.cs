/*
 * Adapts a parameterless Action to WPF's ICommand, with availability driven by a settable
 * IsEnabled flag; CanExecute and Execute ignore their parameter.
 */
using System;
using System.Windows.Input;
using System.Runtime.CompilerServices;


namespace FenviRa
{
    #region RelayCommand:
    public class RelayCommand : ICommand
    {
        private Action _handler;
        /// <summary>
        /// Starts false, so a new command is disabled until IsEnabled is set.
        /// </summary>
        private bool _isEnabled;

        public RelayCommand(Action handler) { _handler = handler; }
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                // Raised only on an actual change, so assigning the same value again does not make
                // controls requery.
                if (value != _isEnabled)
                {
                    _isEnabled = value;
                    if (CanExecuteChanged != null)
                    {
                        CanExecuteChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        public bool CanExecute(object parameter) { return IsEnabled; }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Runs the handler without checking IsEnabled.
        /// </summary>
        public void Execute(object parameter) { _handler(); }
    }
    #endregion
}
