using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados
{
    public class ModeloApresentacaoSelecaoRelatorios : Notificador, IModeloTela<IdentidadeTrabalho>
    {
        private string? nomeTrabalho;

        public ModeloApresentacaoSelecaoRelatorios(IServicoNavegacao navegacao)
        {
            ComandoIndicadores = new SynchronizedCommand(() => { });
            ComandoMapa = new SynchronizedCommand(() => { });
            ComandoAlarmes = new SynchronizedCommand(() => { });
            ComandoVoltar = new SynchronizedCommand(navegacao.Voltar);
        }

        public string? NomeTrabalho { get => nomeTrabalho; set => Definir(ref nomeTrabalho, value); }
        public ICommand ComandoIndicadores { get; }
        public ICommand ComandoMapa { get; }
        public ICommand ComandoAlarmes { get; }
        public ICommand ComandoVoltar { get; }

        public void Abrir(IdentidadeTrabalho parametro) => NomeTrabalho = parametro?.Nome;
    }
}
