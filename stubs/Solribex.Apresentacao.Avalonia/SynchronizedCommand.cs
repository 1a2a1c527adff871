// Stand-in for the maker's SynchronizedCommand: a command that runs one execution at a time.
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Solribex.Apresentacao.Avalonia
{
    public class SynchronizedCommand : ICommand
    {
        private readonly Func<object?, Task> acao;
        private bool executando;

        public SynchronizedCommand(Action acao) : this(_ => { acao(); return Task.CompletedTask; })
        {
        }

        public SynchronizedCommand(Func<Task> acao) : this(_ => acao())
        {
        }

        public SynchronizedCommand(Action<object?> acao) : this(p => { acao(p); return Task.CompletedTask; })
        {
        }

        public SynchronizedCommand(Func<object?, Task> acao)
        {
            this.acao = acao;
        }

        public event EventHandler? CanExecuteChanged;

        public bool CanExecute(object? parameter) => !executando;

        /// <summary>While an execution is running, further calls are ignored.</summary>
        public async void Execute(object? parameter)
        {
            if (executando)
            {
                return;
            }

            executando = true;
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            try
            {
                await acao(parameter);
            }
            finally
            {
                executando = false;
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
