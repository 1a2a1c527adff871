/*
 * Stores the controller types passed to Abrir and offers commands to the vehicle configuration
 * menu, to the report selection for the current work, or back. The configuration command forwards
 * the stored types, which that menu in turn forwards to the sections screen. The report command
 * reads the repository's current work each time it runs rather than when the model is built, so a
 * work that changes later is still picked up.
 */
using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Trabalhos;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao
{
    /// <summary>
    /// Installation screen: leads to the vehicle configuration or to the current work's reports.
    /// </summary>
    public class ModeloApresentacaoTelaSelecaoInstalacaoVeiculo : Notificador, IModeloTela<IdentidadeTipoControlador[]>
    {
        private IdentidadeTipoControlador[] tiposControlador = System.Array.Empty<IdentidadeTipoControlador>();

        public ModeloApresentacaoTelaSelecaoInstalacaoVeiculo(IServicoNavegacao navegacao, RepositorioTrabalhos trabalhos)
        {
            ComandoConfiguracaoVeiculo = new SynchronizedCommand(() => navegacao.Navegar<ModeloApresentacaoTelaSelecaoConfiguracaoVeiculo>(tiposControlador));
            ComandoRelatorio = new SynchronizedCommand(() => navegacao.Navegar<ModeloApresentacaoSelecaoRelatorios>(trabalhos.IdentidadeTrabalhoAtual));
            ComandoVoltar = new SynchronizedCommand(navegacao.Voltar);
        }

        public ICommand ComandoConfiguracaoVeiculo { get; }
        public ICommand ComandoRelatorio { get; }
        public ICommand ComandoVoltar { get; }

        /// <summary>
        /// A null argument becomes an empty array, so the array forwarded is never null.
        /// </summary>
        public void Abrir(IdentidadeTipoControlador[] parametro) => tiposControlador = parametro ?? System.Array.Empty<IdentidadeTipoControlador>();
    }
}
