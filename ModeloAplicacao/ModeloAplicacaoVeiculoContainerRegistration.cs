using System.Collections.Generic;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador.VeiculoGuia;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo
{
    /// <summary>
    /// Registra os modelos de aplicação do veículo: um só para todo o programa.
    /// </summary>
    public class ModeloAplicacaoVeiculoContainerRegistration : ImmutableContainerBuilder
    {
        public ModeloAplicacaoVeiculoContainerRegistration() : base(GetRegistrations())
        {
        }

        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            yield return CreateSingleton<ModeloAplicacaoControladorVeiculoGuia>();
            yield return CreateSingleton<ModeloAplicacaoConfiguracaoVeiculo>();
        }
    }
}
