using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.GPS;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo
{
    /// <summary>
    /// Menu do GPS: deslocamento horizontal da antena (tela do programa principal) e informações do GPS.
    /// </summary>
    public class ModeloApresentacaoTelaSelecaoConfiguracaoVeiculoGps : Notificador
    {
        /// <summary>Nome, para o programa principal, da sua tela de deslocamento horizontal.</summary>
        public const string TelaDeslocamentoHorizontal = "DeslocamentoHorizontal";

        public ModeloApresentacaoTelaSelecaoConfiguracaoVeiculoGps(IServicoNavegacao navegacao)
        {
            ComandoDeslocamentoHorizontal = new SynchronizedCommand(() => navegacao.NavegarPorNome(TelaDeslocamentoHorizontal));
            ComandoInformacoesGps = new SynchronizedCommand(() => navegacao.Navegar<ModeloApresentacaoConfiguracaoInformacoesGpsVeiculo>());
            ComandoVoltar = new SynchronizedCommand(navegacao.Voltar);
        }

        public ICommand ComandoDeslocamentoHorizontal { get; }
        public ICommand ComandoInformacoesGps { get; }
        public ICommand ComandoVoltar { get; }
    }
}
