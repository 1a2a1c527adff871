using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Maquina.Trabalhos;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados
{
    /// <summary>
    /// Indicadores de um trabalho: seus tempos, com a parte de cada um no total, área e velocidades.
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
            NomeTrabalho = parametro?.Nome;
            Relatorio = trabalhos.Obter(parametro)?.Relatorio;
            var trabalhado = Relatorio?.HorasTrabalhadas ?? 0;
            var emTranslado = Relatorio?.TempoEmTranslado ?? 0;
            var parado = Relatorio?.TempoParado ?? 0;
            var total = trabalhado + emTranslado + parado;
            PorcentagemTrabalhada = Porcentagem(trabalhado, total);
            PorcentagemEmTranslado = Porcentagem(emTranslado, total);
            PorcentagemParado = Porcentagem(parado, total);
        }

        /// <summary>A parte de um tempo no total, de 0 a 100; 0 quando o total é 0.</summary>
        private static double Porcentagem(double tempo, double total) => total == 0 ? 0 : tempo / total * 100;
    }
}
