/*
 * Builds this module's presentation model registrations by passing GetRegistrations to the
 * ImmutableContainerBuilder base constructor. Each model, from the installation and configuration
 * menus to the report, map, alarm and 3D guide right bar models, is registered with
 * CreateTransient. Their own dependencies, such as the navigation service, the vehicle
 * configuration and the work repository, are not registered here and must come from the host's
 * other registrations.
 */
using System.Collections.Generic;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.GPS;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo
{
    /// <summary>
    /// Registers the screens' presentation models; each opened screen gets a new model.
    /// </summary>
    public class ModeloApresentacaoVeiculoContainerRegistration : ImmutableContainerBuilder
    {
        public ModeloApresentacaoVeiculoContainerRegistration() : base(GetRegistrations())
        {
        }

        /// <summary>
        /// An iterator: the registrations are produced only when the sequence is enumerated, and
        /// each enumeration runs the body again and creates them anew.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            yield return CreateTransient<ModeloApresentacaoTelaSelecaoInstalacaoVeiculo>();
            yield return CreateTransient<ModeloApresentacaoTelaSelecaoConfiguracaoVeiculo>();
            yield return CreateTransient<ModeloApresentacaoTelaSelecaoConfiguracaoVeiculoGps>();
            yield return CreateTransient<ModeloApresentacaoConfiguracaoVeiculoVeiculo>();
            yield return CreateTransient<ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo>();
            yield return CreateTransient<ModeloApresentacaoConfiguracaoSecaoVeiculo>();
            yield return CreateTransient<ModeloApresentacaoConfiguracaoInformacoesGpsVeiculo>();
            yield return CreateTransient<ModeloApresentacaoSelecaoRelatorios>();
            yield return CreateTransient<ModeloApresentacaoRelatorioVeiculo>();
            yield return CreateTransient<ModeloApresentacaoMapa>();
            yield return CreateTransient<ModeloApresentacaoListaDeAlarmesVeiculoGuia>();
            yield return CreateTransient<ModeloApresentacaoConfiguracaoDadosMapaTrabalho>();
            // The 3D guide right bar is registered alongside the configuration screens; it takes
            // the vehicle guide application model from the container.
            yield return CreateTransient<ModeloApresentacaoBarraDireitaGuia3D>();
        }
    }
}
