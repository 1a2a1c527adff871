using System;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Trabalhos.Dados
{
    /// <summary>
    /// An alarm in the alarm list; the list's columns sort by the names of these properties.
    /// </summary>
    public class AlarmeGuia
    {
        public string Nome { get; set; } = "";
        public string Tipo { get; set; } = "";
        public DateOnly Date { get; set; }
        public TimeOnly Time { get; set; }
        public int Prioridade { get; set; }
    }
}
