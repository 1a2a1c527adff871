using System.Collections.Generic;
using Solribex.Maquina.Controlador;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Enums;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador.VeiculoGuia
{
    /// <summary>
    /// A stored guidance line: its name, type and the points it passes through.
    /// The list of stored lines shows the name.
    /// </summary>
    public record LinhaGuia(string Nome, TipoLinha Tipo, IReadOnlyList<Posicao> Pontos)
    {
        public override string ToString() => Nome;
    }
}
