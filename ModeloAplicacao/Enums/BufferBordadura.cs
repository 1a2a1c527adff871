namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Enums
{
    /// <summary>
    /// Side of the machine on which the border is drawn: left, center (symmetric) or right.
    /// </summary>
    public enum BufferBordadura
    {
        Simetrico,
        Esquerda,
        Direita,
    }
}
