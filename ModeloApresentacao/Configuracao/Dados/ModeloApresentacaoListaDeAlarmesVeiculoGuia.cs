using System.Collections.ObjectModel;
using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Trabalhos.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados
{
    public class ModeloApresentacaoListaDeAlarmesVeiculoGuia : Notificador, IModeloTela<IdentidadeTrabalho>
    {
        public ModeloApresentacaoListaDeAlarmesVeiculoGuia(IServicoNavegacao navegacao)
        {
            VoltarPaginaAnteriorCommand = new SynchronizedCommand(navegacao.Voltar);
            PrimeiraPaginaAlarmesCommand = new SynchronizedCommand(() => { });
            AnteriorPaginaAlarmesCommand = new SynchronizedCommand(() => { });
            ProximaPaginaAlarmesCommand = new SynchronizedCommand(() => { });
            UltimaPaginaAlarmesCommand = new SynchronizedCommand(() => { });
        }

        public ObservableCollection<string> Opcoes { get; } = new();
        public string? TipoAlarmeSelected { get; set; }
        public ObservableCollection<AlarmeGuia> ListaAlarmesGuia { get; } = new();
        public int PaginaAtual { get; set; }
        public int TotalPaginaAlarmesGuia { get; set; }
        public ICommand PrimeiraPaginaAlarmesCommand { get; }
        public ICommand AnteriorPaginaAlarmesCommand { get; }
        public ICommand ProximaPaginaAlarmesCommand { get; }
        public ICommand UltimaPaginaAlarmesCommand { get; }
        public ICommand VoltarPaginaAnteriorCommand { get; }

        public void Abrir(IdentidadeTrabalho parametro)
        {
        }
    }
}
