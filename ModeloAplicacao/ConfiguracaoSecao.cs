namespace Solribex.Maquina.Controladores.ModeloAplicacao
{
    /// <summary>
    /// Uma seção do implemento: sua posição na barra e sua largura em metros.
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
