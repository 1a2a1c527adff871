// Stand-in for the program's store of works (not rebuilt): the works with their report, track and
// alarms, read from the example's JSON file.
using System;
using System.Collections.Generic;
using System.Linq;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Maquina.Trabalhos
{
    public class RelatorioTrabalho
    {
        /// <summary>s</summary>
        public double HorasTrabalhadas { get; set; }
        /// <summary>s</summary>
        public double TempoEmTranslado { get; set; }
        /// <summary>s</summary>
        public double TempoParado { get; set; }
        /// <summary>ha</summary>
        public double AreaTrabalhada { get; set; }
        /// <summary>km/h</summary>
        public double VelocidadeMaxima { get; set; }
        /// <summary>km/h</summary>
        public double VelocidadeMedia { get; set; }
    }

    /// <summary>One recorded point of a work's track: where (m), how fast (km/h), how far from the line (cm).</summary>
    public record PontoTrilha(double X, double Y, double Velocidade, double DistanciaLinha);

    public record AlarmeTrabalho(string Nome, string Tipo, DateTime DataHora, int Prioridade);

    public class Trabalho
    {
        public int Id { get; set; }
        public string Nome { get; set; } = "";
        public RelatorioTrabalho Relatorio { get; set; } = new();
        public List<PontoTrilha> Trilha { get; set; } = new();
        public List<AlarmeTrabalho> Alarmes { get; set; } = new();

        public IdentidadeTrabalho Identidade => new(Id, Nome);
    }

    public class RepositorioTrabalhos
    {
        public List<Trabalho> Trabalhos { get; set; } = new();

        /// <summary>The id of the work in progress, null when there is none.</summary>
        public int? TrabalhoAtual { get; set; }

        public IdentidadeTrabalho? IdentidadeTrabalhoAtual => Trabalhos.FirstOrDefault(t => t.Id == TrabalhoAtual)?.Identidade;

        public Trabalho? Obter(IdentidadeTrabalho? identidade) => identidade == null ? null : Trabalhos.FirstOrDefault(t => t.Id == identidade.Id);
    }
}
