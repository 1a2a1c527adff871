using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Trabalhos.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Dados;

/// <summary>
///   Apresentação da página com a lista de alarmes do veículo.
/// </summary>
public partial class ApresentacaoListaDeAlarmesVeiculoGuia : UserControl<ModeloApresentacaoListaDeAlarmesVeiculoGuia, IdentidadeTrabalho, Void>
    {
    /// <summary>
    ///   Cria uma nova instância da classe <see cref="ApresentacaoListaDeAlarmesVeiculoGuia"/>.
    /// </summary>
    public ApresentacaoListaDeAlarmesVeiculoGuia() : base()
        {
        // Loads the markup and creates the named controls, so it must run before
        // ComboBoxTipoAlarme or StackPanelPagina are used. The markup attaches
        // SelectingTipoAlarme_OnSelectionChanged and DataGrid_OnSorting by name, so both handlers
        // must exist on this class.
        InitializeComponent();
        }
    }
