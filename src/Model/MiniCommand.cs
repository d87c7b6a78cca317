/*
 * Wraps a delegate as an ICommand that always reports itself executable and passes the command
 * parameter straight to it.
 */
using System.Windows.Input;

namespace GalaxyBudsClient.Model;

public class MiniCommand : ICommand
{
    private readonly Action<object> _executeMethod;
    public MiniCommand(Action<object> executeMethod) => _executeMethod = executeMethod;
    public event EventHandler? CanExecuteChanged;
    public bool CanExecute(object? parameter) => true;
    public void Execute(object? parameter) => _executeMethod(parameter!);
}
