namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Enums
{
    /// <summary>
    /// Lado da máquina em que a bordadura é traçada: à esquerda, no centro (simétrico) ou à direita.
    /// </summary>
    public enum BufferBordadura
    {
        Simetrico,
        Esquerda,
        Direita,
    }
}
