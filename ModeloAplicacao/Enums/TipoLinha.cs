namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Enums
{
    /// <summary>
    /// Tipo da linha de orientação: curva AB, reta AB ou curva livre.
    /// </summary>
    public enum TipoLinha
    {
        CurvaAb,
        RetaAb,
        CurvaLivre,
    }
}
