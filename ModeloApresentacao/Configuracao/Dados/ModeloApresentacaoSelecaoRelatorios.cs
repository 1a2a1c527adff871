/*
 * Stores the work passed to Abrir and offers commands that open the indicators report, the map or
 * the alarm list for that work, or go back. The three report commands read the field when they
 * run, not when they are built, so they pass whichever work the latest Abrir stored; run before
 * any Abrir, they pass null.
 */
using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados
{
    /// <summary>
    /// Report selection for a work: indicators, map or alarms of that same work.
    /// </summary>
    public class ModeloApresentacaoSelecaoRelatorios : Notificador, IModeloTela<IdentidadeTrabalho>
    {
        private IdentidadeTrabalho? trabalho;
        private string? nomeTrabalho;

        public ModeloApresentacaoSelecaoRelatorios(IServicoNavegacao navegacao)
        {
            ComandoIndicadores = new SynchronizedCommand(() => navegacao.Navegar<ModeloApresentacaoRelatorioVeiculo>(trabalho));
            ComandoMapa = new SynchronizedCommand(() => navegacao.Navegar<ModeloApresentacaoMapa>(trabalho));
            ComandoAlarmes = new SynchronizedCommand(() => navegacao.Navegar<ModeloApresentacaoListaDeAlarmesVeiculoGuia>(trabalho));
            ComandoVoltar = new SynchronizedCommand(navegacao.Voltar);
        }

        public string? NomeTrabalho { get => nomeTrabalho; set => Definir(ref nomeTrabalho, value); }
        public ICommand ComandoIndicadores { get; }
        public ICommand ComandoMapa { get; }
        public ICommand ComandoAlarmes { get; }
        public ICommand ComandoVoltar { get; }

        public void Abrir(IdentidadeTrabalho parametro)
        {
            trabalho = parametro;
            // A null parameter leaves the name empty instead of throwing, and the commands then
            // pass null on.
            NomeTrabalho = parametro?.Nome;
        }
    }
}
