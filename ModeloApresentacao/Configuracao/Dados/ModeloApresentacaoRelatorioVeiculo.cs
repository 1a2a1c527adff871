using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Maquina.Trabalhos;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados
{
    public class ModeloApresentacaoRelatorioVeiculo : Notificador, IModeloTela<IdentidadeTrabalho>
    {
        public ModeloApresentacaoRelatorioVeiculo(IServicoNavegacao navegacao)
        {
            ComandoVoltar = new SynchronizedCommand(navegacao.Voltar);
        }

        public string? NomeTrabalho { get; set; }
        public RelatorioTrabalho? Relatorio { get; set; }
        public double PorcentagemTrabalhada { get; set; }
        public double PorcentagemEmTranslado { get; set; }
        public double PorcentagemParado { get; set; }
        public ICommand ComandoVoltar { get; }

        public void Abrir(IdentidadeTrabalho parametro) => NomeTrabalho = parametro?.Nome;
    }
}
