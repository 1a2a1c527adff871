using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.LogicalTree;
using Avalonia.Markup.Xaml;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Framework.Infra;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.ModeloConfiguracaoVeiculo.Dependencies;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Assets;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.ModuloGuia;

public class ApresentacaoConfiguracaoVeiculoVeiculo : UserControl<ModeloApresentacaoConfiguracaoVeiculoVeiculo, Void, Void>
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

    #region AvaloniaInitializeComponent
    [SuppressMessage("ReSharper", "InvertIf")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
    [SuppressMessage("ReSharper", "RedundantNameQualifier")]
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.12.0")]
    [ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }

        var nameScope = this.FindNameScope();
        BarraStatus = nameScope?.Find<Solribex.Apresentacao.Avalonia.Headers.VHeader>("BarraStatus");
        SalvarPopUp = nameScope?.Find<Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost>("SalvarPopUp");
        ErroPopUp = nameScope?.Find<Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost>("ErroPopUp");
        VoltarButton = nameScope?.Find<Solribex.Apresentacao.Avalonia.Buttons.VButton>("VoltarButton");
        BotaoSalvar = nameScope?.Find<Solribex.Apresentacao.Avalonia.Buttons.VButton>("BotaoSalvar");
    }
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.12.0")]
    internal global::Solribex.Apresentacao.Avalonia.Headers.VHeader BarraStatus;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.12.0")]
    internal global::Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost SalvarPopUp;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.12.0")]
    internal global::Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost ErroPopUp;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.12.0")]
    internal global::Solribex.Apresentacao.Avalonia.Buttons.VButton VoltarButton;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.12.0")]
    internal global::Solribex.Apresentacao.Avalonia.Buttons.VButton BotaoSalvar;
    #endregion
}
