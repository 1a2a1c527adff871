// Stand-in for the maker's message type IdentidadeTipoControlador: a type of controller of the vehicle.
namespace Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados
{
    public record IdentidadeTipoControlador(int Id, string Nome);
}
