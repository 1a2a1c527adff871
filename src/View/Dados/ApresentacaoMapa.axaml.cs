/*
 * Defines the code-behind for an Avalonia user control whose generic base is parameterised with
 * ModeloApresentacaoMapa and IdentidadeTrabalho; the class adds nothing to that base beyond
 * loading its paired markup.
 */
using Avalonia.Interactivity;
using Avalonia.Controls;

using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes;

using Solribex.Framework.Infraestrutura;

using global::Avalonia.Collections;
using global::Avalonia.Controls.Generators;
using global::Avalonia.Data.Converters;
using global::Avalonia.Media;
using global::Avalonia;
using global::Avalonia.Markup.Xaml;

using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Assets;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Converters;

using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;

using Avalonia.Threading;
using Solribex.Infraestrutura.Dependency;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Dados
{
    public partial class ApresentacaoMapa : UserControl<ModeloApresentacaoMapa, IdentidadeTrabalho>
    {
        /// <summary>
        /// The base constructor runs first, then InitializeComponent loads the matching .axaml
        /// markup and builds the control tree, so named elements from the markup do not exist
        /// before this call finishes.
        /// </summary>
        public ApresentacaoMapa() : base()
        { InitializeComponent(); }
    }
}
