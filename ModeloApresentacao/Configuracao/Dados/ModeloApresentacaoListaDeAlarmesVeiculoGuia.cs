using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Assets;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Trabalhos.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Maquina.Trabalhos;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados
{
    /// <summary>
    /// A work's alarms, filtered by type, sorted by a column and shown page by page.
    /// </summary>
    public class ModeloApresentacaoListaDeAlarmesVeiculoGuia : Notificador, IModeloTela<IdentidadeTrabalho>
    {
        // The screen's grid has a maximum height of 550; the header and each row (the priority cell)
        // are 75 high: 6 rows fit.
        public const int AlarmesPorPagina = 6;

        private readonly RepositorioTrabalhos trabalhos;
        private List<AlarmeGuia> alarmes = new();
        private List<AlarmeGuia> filtrados = new();
        private string? tipoAlarmeSelected;
        private string? colunaOrdenada;
        private bool decrescente;
        private int paginaAtual;
        private int totalPaginaAlarmesGuia;

        public ModeloApresentacaoListaDeAlarmesVeiculoGuia(IServicoNavegacao navegacao, RepositorioTrabalhos trabalhos)
        {
            this.trabalhos = trabalhos;
            VoltarPaginaAnteriorCommand = new SynchronizedCommand(navegacao.Voltar);
            PrimeiraPaginaAlarmesCommand = new SynchronizedCommand(() => MostrarPagina(1));
            AnteriorPaginaAlarmesCommand = new SynchronizedCommand(() => MostrarPagina(PaginaAtual - 1));
            ProximaPaginaAlarmesCommand = new SynchronizedCommand(() => MostrarPagina(PaginaAtual + 1));
            UltimaPaginaAlarmesCommand = new SynchronizedCommand(() => MostrarPagina(TotalPaginaAlarmesGuia));
        }

        /// <summary>All types, then each alarm type of the work.</summary>
        public ObservableCollection<string> Opcoes { get; } = new();

        /// <summary>The type shown; null or the first option shows all. The page stays where it can.</summary>
        public string? TipoAlarmeSelected
        {
            get => tipoAlarmeSelected;
            set
            {
                if (Definir(ref tipoAlarmeSelected, value))
                {
                    Filtrar();
                }
            }
        }

        public ObservableCollection<AlarmeGuia> ListaAlarmesGuia { get; } = new();

        /// <summary>From 1 to the total; 0 when no alarm passes the filter.</summary>
        public int PaginaAtual { get => paginaAtual; private set => Definir(ref paginaAtual, value); }

        public int TotalPaginaAlarmesGuia { get => totalPaginaAlarmesGuia; private set => Definir(ref totalPaginaAlarmesGuia, value); }

        public ICommand PrimeiraPaginaAlarmesCommand { get; }
        public ICommand AnteriorPaginaAlarmesCommand { get; }
        public ICommand ProximaPaginaAlarmesCommand { get; }
        public ICommand UltimaPaginaAlarmesCommand { get; }
        public ICommand VoltarPaginaAnteriorCommand { get; }

        public void Abrir(IdentidadeTrabalho parametro)
        {
            alarmes = (trabalhos.Obter(parametro)?.Alarmes ?? new List<AlarmeTrabalho>())
                .Select(a => new AlarmeGuia
                {
                    Nome = a.Nome,
                    Tipo = a.Tipo,
                    Date = DateOnly.FromDateTime(a.DataHora),
                    Time = TimeOnly.FromDateTime(a.DataHora),
                    Prioridade = a.Prioridade,
                })
                .ToList();
            Opcoes.Clear();
            Opcoes.Add(StringsVeiculo.TodosOsTipos);
            foreach (var tipo in alarmes.Select(a => a.Tipo).Distinct())
            {
                Opcoes.Add(tipo);
            }

            colunaOrdenada = null;
            tipoAlarmeSelected = null;
            OnPropertyChanged(nameof(TipoAlarmeSelected));
            PaginaAtual = 1;
            Filtrar();
        }

        /// <summary>
        /// Sorts all filtered alarms by the AlarmeGuia property that the column names and goes back
        /// to page 1; the same column again reverses the order. A name with no property does not sort.
        /// </summary>
        public void Ordenar(string coluna)
        {
            if (typeof(AlarmeGuia).GetProperty(coluna) == null)
            {
                return;
            }

            decrescente = coluna == colunaOrdenada && !decrescente;
            colunaOrdenada = coluna;
            AplicarOrdem();
            MostrarPagina(1);
        }

        private void Filtrar()
        {
            var todos = TipoAlarmeSelected == null || TipoAlarmeSelected == StringsVeiculo.TodosOsTipos;
            filtrados = alarmes.Where(a => todos || a.Tipo == TipoAlarmeSelected).ToList();
            AplicarOrdem();
            MostrarPagina(PaginaAtual);
        }

        private void AplicarOrdem()
        {
            if (colunaOrdenada == null)
            {
                return;
            }

            var propriedade = typeof(AlarmeGuia).GetProperty(colunaOrdenada)!;
            filtrados = (decrescente ? filtrados.OrderByDescending(propriedade.GetValue) : filtrados.OrderBy(propriedade.GetValue)).ToList();
        }

        /// <summary>Shows the requested page, or the first or the last when it lies beyond them.</summary>
        private void MostrarPagina(int pagina)
        {
            TotalPaginaAlarmesGuia = (filtrados.Count + AlarmesPorPagina - 1) / AlarmesPorPagina;
            PaginaAtual = Math.Clamp(pagina, Math.Min(1, TotalPaginaAlarmesGuia), TotalPaginaAlarmesGuia);
            ListaAlarmesGuia.Clear();
            foreach (var alarme in filtrados.Skip(Math.Max(0, PaginaAtual - 1) * AlarmesPorPagina).Take(AlarmesPorPagina))
            {
                ListaAlarmesGuia.Add(alarme);
            }
        }
    }
}
