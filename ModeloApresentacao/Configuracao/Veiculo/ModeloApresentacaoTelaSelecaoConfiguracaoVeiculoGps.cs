/*
 * Menu with the GPS options: the horizontal offset screen is requested by name through
 * NavegarPorNome, while GPS information is a model of this module opened by type. Back returns to
 * the previous screen.
 */
using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.GPS;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo
{
    /// <summary>
    /// GPS menu: the antenna's horizontal offset (a host program screen) and GPS information.
    /// </summary>
    public class ModeloApresentacaoTelaSelecaoConfiguracaoVeiculoGps : Notificador
    {
        /// <summary>The host program's name for its horizontal offset screen.</summary>
        public const string TelaDeslocamentoHorizontal = "DeslocamentoHorizontal";

        public ModeloApresentacaoTelaSelecaoConfiguracaoVeiculoGps(IServicoNavegacao navegacao)
        {
            // The shared constant keeps this name identical to the one the sections screen uses
            // for the same screen.
            ComandoDeslocamentoHorizontal = new SynchronizedCommand(() => navegacao.NavegarPorNome(TelaDeslocamentoHorizontal));
            ComandoInformacoesGps = new SynchronizedCommand(() => navegacao.Navegar<ModeloApresentacaoConfiguracaoInformacoesGpsVeiculo>());
            ComandoVoltar = new SynchronizedCommand(navegacao.Voltar);
        }

        public ICommand ComandoDeslocamentoHorizontal { get; }
        public ICommand ComandoInformacoesGps { get; }
        public ICommand ComandoVoltar { get; }
    }
}
