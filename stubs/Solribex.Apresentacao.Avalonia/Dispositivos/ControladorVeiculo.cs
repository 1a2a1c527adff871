// Stand-in for the vehicle's controller device (not rebuilt): it holds the vehicle settings, the
// GPS status and the machine's position, starts from the example's JSON file and answers from
// what it holds.
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controlador
{
    /// <summary>What the GPS receiver of the controller reports.</summary>
    public class StatusControlador
    {
        public DateTime DataHora { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        /// <summary>km/h</summary>
        public double Velocidade { get; set; }
        /// <summary>GGA fix quality: 0 none, 1 GPS, 2 DGPS, 4 RTK fixed, 5 RTK float.</summary>
        public int Qualidade { get; set; }
        public int Satelites { get; set; }
    }

    /// <summary>The machine's position in the field, in metres, and its heading in degrees.</summary>
    public record Posicao(double X, double Y, double Heading);

    /// <summary>The settings the controller keeps for the vehicle, light bar and sections.</summary>
    public class ConfiguracaoControlador
    {
        public int VelocidadeMaxima { get; set; }
        public int VelocidadeMinima { get; set; }
        /// <summary>cm</summary>
        public int DistanciaEntreLeds { get; set; }
        /// <summary>cm</summary>
        public int DistanciaRealinhamento { get; set; }
        /// <summary>m</summary>
        public float LarguraSecao { get; set; }
        public int NumeroSecoes { get; set; } = 1;
        /// <summary>m</summary>
        public float DeslocamentoFrontal { get; set; }
        /// <summary>m</summary>
        public float DeslocamentoLateral { get; set; }

        public ConfiguracaoControlador Copiar() => (ConfiguracaoControlador)MemberwiseClone();
    }

    public class ControladorVeiculo : INotifyPropertyChanged
    {
        private StatusControlador? statusControlador;
        private Posicao posicao = new(0, 0, 0);
        private ConfiguracaoControlador configuracao = new();
        private bool conectado = true;

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>A controller that is not connected takes no settings.</summary>
        public bool Conectado
        {
            get => conectado;
            set
            {
                conectado = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Conectado)));
            }
        }

        public IdentidadeTipoControlador[] TiposControlador { get; set; } = Array.Empty<IdentidadeTipoControlador>();

        /// <summary>A copy of the settings held; changing it changes nothing in the controller.</summary>
        public ConfiguracaoControlador Configuracao => configuracao.Copiar();

        /// <summary>Null until the GPS receiver has answered.</summary>
        public StatusControlador? StatusControlador
        {
            get => statusControlador;
            set
            {
                statusControlador = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(StatusControlador)));
            }
        }

        public Posicao Posicao
        {
            get => posicao;
            set
            {
                posicao = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Posicao)));
            }
        }

        /// <summary>Writes the settings; answers whether the controller took them.</summary>
        public Task<bool> GravarConfiguracao(ConfiguracaoControlador nova)
        {
            if (!Conectado)
            {
                return Task.FromResult(false);
            }

            configuracao = nova.Copiar();
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Configuracao)));
            return Task.FromResult(true);
        }
    }
}
