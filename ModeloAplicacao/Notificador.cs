using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Solribex.Maquina.Controladores.ModeloAplicacao
{
    /// <summary>
    /// Base dos modelos que as telas vinculam: avisa a mudança de uma propriedade.
    /// </summary>
    public abstract class Notificador : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler? PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string? propriedade = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propriedade));

        /// <summary>Guarda o valor e avisa a mudança; devolve false quando o valor não mudou.</summary>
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
