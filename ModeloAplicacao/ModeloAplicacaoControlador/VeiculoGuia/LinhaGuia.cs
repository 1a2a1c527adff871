using System.Collections.Generic;
using Solribex.Maquina.Controlador;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Enums;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador.VeiculoGuia
{
    /// <summary>
    /// Uma linha de orientação guardada: seu nome, tipo e os pontos por onde passa.
    /// A lista de linhas guardadas mostra o nome.
    /// </summary>
    public record LinhaGuia(string Nome, TipoLinha Tipo, IReadOnlyList<Posicao> Pontos)
    {
        public override string ToString() => Nome;
    }
}
