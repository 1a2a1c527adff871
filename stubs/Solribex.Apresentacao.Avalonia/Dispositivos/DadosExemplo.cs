// Reads the stand-ins' data (controller and works) from a JSON file.
using System.IO;
using System.Text.Json;
using Solribex.Maquina.Controlador;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Trabalhos;

namespace Solribex.Maquina.Dados
{
    public class DadosExemplo
    {
        public DadosControlador Controlador { get; set; } = new();
        public RepositorioTrabalhos Trabalhos { get; set; } = new();

        public class DadosControlador
        {
            public bool Conectado { get; set; } = true;
            public IdentidadeTipoControlador[] TiposControlador { get; set; } = System.Array.Empty<IdentidadeTipoControlador>();
            public ConfiguracaoControlador Configuracao { get; set; } = new();
            public StatusControlador? Status { get; set; }
            public Posicao Posicao { get; set; } = new(0, 0, 0);
        }

        private static readonly JsonSerializerOptions Opcoes = new() { PropertyNameCaseInsensitive = true };

        public static DadosExemplo Carregar(string caminho) =>
            JsonSerializer.Deserialize<DadosExemplo>(File.ReadAllText(caminho), Opcoes) ?? new DadosExemplo();

        public ControladorVeiculo CriarControlador()
        {
            var controlador = new ControladorVeiculo
            {
                Conectado = Controlador.Conectado,
                TiposControlador = Controlador.TiposControlador,
                StatusControlador = Controlador.Status,
                Posicao = Controlador.Posicao,
            };
            // Written while connected, so the controller starts with the file's settings.
            var conectado = controlador.Conectado;
            controlador.Conectado = true;
            controlador.GravarConfiguracao(Controlador.Configuracao);
            controlador.Conectado = conectado;
            return controlador;
        }
    }
}
