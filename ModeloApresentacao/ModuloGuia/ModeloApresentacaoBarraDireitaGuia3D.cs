/*
 * Gives the 3D guide screen's right bar the vehicle guide application model, received through the
 * constructor, as a read-only property to bind to; it holds no other state.
 */
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador.VeiculoGuia;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia
{
    public class ModeloApresentacaoBarraDireitaGuia3D : Notificador
    {
        public ModeloApresentacaoBarraDireitaGuia3D(ModeloAplicacaoControladorVeiculoGuia modeloAplicacaoControladorVeiculoGuia)
        {
            ModeloAplicacaoControladorVeiculoGuia = modeloAplicacaoControladorVeiculoGuia;
        }

        public ModeloAplicacaoControladorVeiculoGuia ModeloAplicacaoControladorVeiculoGuia { get; }
    }
}
