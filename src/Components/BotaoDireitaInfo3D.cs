using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Components;

/// <summary>
/// An entry of the guidance screen's right menu: the button's name, action, icon, text and sizes.
/// Margins come as text ("left, top, right, bottom") and go through the StringToThicknessConverter.
/// </summary>
public class BotaoDireitaInfo3D : INotifyPropertyChanged
{
    private bool isEnabled;

    public BotaoDireitaInfo3D(string nomeBotao, Func<Task> acao, string icone, string texto, string margemTexto,
        double tamanhoFonte, string margemIcone, double larguraIcone, double alturaIcone, bool visivel = true, bool isEnabled = true)
    {
        NomeBotao = nomeBotao;
        Comando = new SynchronizedCommand(acao);
        Icone = icone;
        Texto = texto;
        MargemTexto = margemTexto;
        TamanhoFonte = tamanhoFonte;
        MargemIcone = margemIcone;
        LarguraIcone = larguraIcone;
        AlturaIcone = alturaIcone;
        Visivel = visivel;
        this.isEnabled = isEnabled;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public string NomeBotao { get; }
    public ICommand Comando { get; }
    public string Icone { get; }
    public string Texto { get; }
    public string MargemTexto { get; }
    public double TamanhoFonte { get; }
    public string MargemIcone { get; }
    public double LarguraIcone { get; }
    public double AlturaIcone { get; }
    public bool Visivel { get; }

    public bool IsEnabled
    {
        get => isEnabled;
        set
        {
            if (isEnabled == value)
            {
                return;
            }

            isEnabled = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsEnabled)));
        }
    }
}
