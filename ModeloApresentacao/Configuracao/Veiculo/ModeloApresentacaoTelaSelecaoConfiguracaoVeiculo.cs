/*
 * Menu that opens the vehicle speed, section, light bar and GPS screens, or goes back. Only the
 * sections command passes on the controller types received in Abrir; the vehicle, light bar and
 * GPS screens open with no parameter. The types are read when the command runs, so the array from
 * the latest Abrir is used.
 */
using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo
{
    /// <summary>
    /// Vehicle configuration menu: vehicle, sections, light bar and GPS.
    /// </summary>
    public class ModeloApresentacaoTelaSelecaoConfiguracaoVeiculo : Notificador, IModeloTela<IdentidadeTipoControlador[]>
    {
        /// <summary>
        /// Starts empty so the sections command has an array to pass even before Abrir.
        /// </summary>
        private IdentidadeTipoControlador[] tiposControlador = System.Array.Empty<IdentidadeTipoControlador>();

        public ModeloApresentacaoTelaSelecaoConfiguracaoVeiculo(IServicoNavegacao navegacao)
        {
            ComandoVeiculo = new SynchronizedCommand(() => navegacao.Navegar<ModeloApresentacaoConfiguracaoVeiculoVeiculo>());
            ComandoSecoes = new SynchronizedCommand(() => navegacao.Navegar<ModeloApresentacaoConfiguracaoSecaoVeiculo>(tiposControlador));
            ComandoBarraDeLuz = new SynchronizedCommand(() => navegacao.Navegar<ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo>());
            ComandoGps = new SynchronizedCommand(() => navegacao.Navegar<ModeloApresentacaoTelaSelecaoConfiguracaoVeiculoGps>());
            ComandoVoltar = new SynchronizedCommand(navegacao.Voltar);
        }

        public ICommand ComandoVeiculo { get; }
        public ICommand ComandoSecoes { get; }
        public ICommand ComandoBarraDeLuz { get; }
        public ICommand ComandoGps { get; }
        public ICommand ComandoVoltar { get; }

        /// <summary>
        /// Null becomes an empty array, so the sections screen never receives null from this menu.
        /// </summary>
        public void Abrir(IdentidadeTipoControlador[] parametro) => tiposControlador = parametro ?? System.Array.Empty<IdentidadeTipoControlador>();
    }
}
