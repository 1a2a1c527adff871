/*
 * Code-behind for an Avalonia view whose generic base ties it to
 * ModeloApresentacaoTelaSelecaoInstalacaoVeiculo, with IdentidadeTipoControlador[] and Void as
 * type arguments; its only logic is loading its XAML layout.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View;

public partial class ApresentacaoTelaSelecaoInstalacaoVeiculo : UserControl<
    ModeloApresentacaoTelaSelecaoInstalacaoVeiculo,
    IdentidadeTipoControlador[], Void>
{
    public ApresentacaoTelaSelecaoInstalacaoVeiculo()
    {
        // InitializeComponent loads the paired .axaml markup; without this call the control shows
        // no content and its named elements stay unset.
        InitializeComponent();
    }
}
