// Stand-in for the maker's navigation service: the host program implements it.
namespace Solribex.Apresentacao.Avalonia.Preview
{
    public interface IServicoNavegacao
    {
        /// <summary>Opens the screen whose presentation model is TModelo, handing it the parameter.</summary>
        void Navegar<TModelo>(object? parametro = null);

        /// <summary>Opens a screen of the host program that this module does not hold.</summary>
        void NavegarPorNome(string nomeTela, object? parametro = null);

        /// <summary>Returns to the screen shown before the current one.</summary>
        void Voltar();
    }
}
