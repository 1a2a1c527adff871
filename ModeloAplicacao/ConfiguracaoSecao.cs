namespace Solribex.Maquina.Controladores.ModeloAplicacao
{
    /// <summary>
    /// An implement section: its position on the bar and its width in meters.
    /// </summary>
    public class ConfiguracaoSecao : Notificador
    {
        private float larguraM;

        public int Indice { get; set; }

        public float LarguraM
        {
            get => larguraM;
            set => Definir(ref larguraM, value);
        }
    }
}
