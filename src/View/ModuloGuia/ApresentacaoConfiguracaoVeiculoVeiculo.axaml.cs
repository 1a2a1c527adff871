using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.LogicalTree;
using Avalonia.Markup.Xaml;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Assets;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.ModuloGuia;

public partial class ApresentacaoConfiguracaoVeiculoVeiculo : UserControl<ModeloApresentacaoConfiguracaoVeiculoVeiculo, Void, Void>
{
    public ApresentacaoConfiguracaoVeiculoVeiculo()
    {
        InitializeComponent();
    }

    #region funcoes sobrescritas

    protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
    {
        base.OnAttachedToVisualTree(e);

        BotaoSalvar.IsEnabled = false;

    }
    protected override void OnDetachedFromVisualTree(VisualTreeAttachmentEventArgs e)
    {
        base.OnDetachedFromVisualTree(e);

        BotaoSalvar.IsEnabled = false;
    }


    #endregion

    #region Funcoes de Eventos

    async void SaveButton_Tapped(object? sender, Avalonia.Input.TappedEventArgs e)
    {
        if (!await ModeloApresentacao.SalvarParametros().WithSync())
            return;

        await Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost.Show(Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogType.OK, new(), "SalvarPopUpId").WithSync();

        BotaoSalvar.IsEnabled = false;
    }
    #endregion

}
