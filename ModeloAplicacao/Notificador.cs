using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Solribex.Maquina.Controladores.ModeloAplicacao
{
    /// <summary>
    /// Base for the models that screens bind to: notifies a property change.
    /// </summary>
    public abstract class Notificador : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler? PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string? propriedade = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propriedade));

        /// <summary>Stores the value and notifies the change; returns false when the value did not change.</summary>
        protected bool Definir<T>(ref T campo, T valor, [CallerMemberName] string? propriedade = null)
        {
            if (EqualityComparer<T>.Default.Equals(campo, valor))
            {
                return false;
            }

            campo = valor;
            OnPropertyChanged(propriedade);
            return true;
        }
    }
}
