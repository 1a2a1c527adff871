// Stand-in for the maker's message type IdentidadeTrabalho: the identity of a work.
namespace Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados
{
    public record IdentidadeTrabalho(int Id, string Nome);
}
