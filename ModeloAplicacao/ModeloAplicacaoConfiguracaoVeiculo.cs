using System;
using System.Threading.Tasks;
using Solribex.Maquina.Controlador;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo
{
    /// <summary>
    /// Configurações do veículo, da barra de luz e das seções, tal como o controlador as guarda.
    /// </summary>
    public class ModeloAplicacaoConfiguracaoVeiculo
    {
        private readonly ControladorVeiculo controladorVeiculo;

        public ModeloAplicacaoConfiguracaoVeiculo(ControladorVeiculo controladorVeiculo)
        {
            this.controladorVeiculo = controladorVeiculo;
        }

        /// <summary>Uma cópia das configurações que o controlador guarda.</summary>
        public ConfiguracaoControlador Configuracao => controladorVeiculo.Configuracao;

        /// <summary>Aplica a alteração às configurações atuais e as grava; devolve se o controlador as aceitou.</summary>
        public Task<bool> Gravar(Action<ConfiguracaoControlador> alteracao)
        {
            var configuracao = controladorVeiculo.Configuracao;
            alteracao(configuracao);
            return controladorVeiculo.GravarConfiguracao(configuracao);
        }
    }
}
