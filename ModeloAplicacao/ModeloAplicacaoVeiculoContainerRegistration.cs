/*
 * Builds an immutable container from the registrations yielded below. The guidance model and the
 * vehicle configuration model are created through CreateSingleton, so every screen that resolves
 * either one shares the same recording state and stored lines.
 */
using System.Collections.Generic;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador.VeiculoGuia;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo
{
    /// <summary>
    /// Registers the vehicle application models: a single one for the whole program.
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
