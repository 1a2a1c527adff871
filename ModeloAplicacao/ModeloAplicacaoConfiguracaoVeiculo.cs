using System;
using System.Threading.Tasks;
using Solribex.Maquina.Controlador;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo
{
    /// <summary>
    /// Vehicle, light bar and section settings, as the controller stores them.
    /// </summary>
    public class ModeloAplicacaoConfiguracaoVeiculo
    {
        private readonly ControladorVeiculo controladorVeiculo;

        public ModeloAplicacaoConfiguracaoVeiculo(ControladorVeiculo controladorVeiculo)
        {
            this.controladorVeiculo = controladorVeiculo;
        }

        /// <summary>A copy of the settings the controller stores.</summary>
        public ConfiguracaoControlador Configuracao => controladorVeiculo.Configuracao;

        /// <summary>Applies the change to the current settings and saves them; returns whether the controller accepted them.</summary>
        public Task<bool> Gravar(Action<ConfiguracaoControlador> alteracao)
        {
            var configuracao = controladorVeiculo.Configuracao;
            alteracao(configuracao);
            return controladorVeiculo.GravarConfiguracao(configuracao);
        }
    }
}
