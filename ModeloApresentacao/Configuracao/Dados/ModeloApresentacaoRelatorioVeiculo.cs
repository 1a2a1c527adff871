/*
 * Loads a work's stored report through the repository when the screen opens and exposes it for
 * binding. From its three times it derives the percentage of time spent working, in transit and
 * stopped. A missing report counts as zero time, so all three shares become 0 instead of dividing
 * by zero.
 */
using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Maquina.Trabalhos;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados
{
    /// <summary>
    /// A work's indicators: its times, with each one's share of the total, area and speeds.
    /// </summary>
    public class ModeloApresentacaoRelatorioVeiculo : Notificador, IModeloTela<IdentidadeTrabalho>
    {
        private readonly RepositorioTrabalhos trabalhos;
        private string? nomeTrabalho;
        private RelatorioTrabalho? relatorio;
        private double porcentagemTrabalhada;
        private double porcentagemEmTranslado;
        private double porcentagemParado;

        public ModeloApresentacaoRelatorioVeiculo(IServicoNavegacao navegacao, RepositorioTrabalhos trabalhos)
        {
            this.trabalhos = trabalhos;
            ComandoVoltar = new SynchronizedCommand(navegacao.Voltar);
        }

        public string? NomeTrabalho { get => nomeTrabalho; set => Definir(ref nomeTrabalho, value); }
        public RelatorioTrabalho? Relatorio { get => relatorio; set => Definir(ref relatorio, value); }
        public double PorcentagemTrabalhada { get => porcentagemTrabalhada; set => Definir(ref porcentagemTrabalhada, value); }
        public double PorcentagemEmTranslado { get => porcentagemEmTranslado; set => Definir(ref porcentagemEmTranslado, value); }
        public double PorcentagemParado { get => porcentagemParado; set => Definir(ref porcentagemParado, value); }
        public ICommand ComandoVoltar { get; }

        public void Abrir(IdentidadeTrabalho parametro)
        {
            // A null identity yields a null title instead of throwing.
            NomeTrabalho = parametro?.Nome;
            // The report is stored before the times are read, so the bound report and the
            // percentages come from the same object.
            Relatorio = trabalhos.Obter(parametro)?.Relatorio;
            // A missing report gives zero for each time, so total is 0 and Porcentagem returns 0
            // for all three.
            var trabalhado = Relatorio?.HorasTrabalhadas ?? 0;
            var emTranslado = Relatorio?.TempoEmTranslado ?? 0;
            var parado = Relatorio?.TempoParado ?? 0;
            // Example: 6 worked, 1.5 in transit and 0.5 stopped give a total of 8, so the shares
            // are 75, 18.75 and 6.25. When the total is not zero they add up to 100, apart from
            // rounding.
            var total = trabalhado + emTranslado + parado;
            PorcentagemTrabalhada = Porcentagem(trabalhado, total);
            PorcentagemEmTranslado = Porcentagem(emTranslado, total);
            PorcentagemParado = Porcentagem(parado, total);
        }

        /// <summary>A time's share of the total, from 0 to 100; 0 when the total is 0.</summary>
        private static double Porcentagem(double tempo, double total) => total == 0 ? 0 : tempo / total * 100;
    }
}
