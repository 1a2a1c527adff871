namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Enums
{
    /// <summary>
    /// Guidance line type: AB curve, AB straight line or free curve.
    /// </summary>
    public enum TipoLinha
    {
        CurvaAb,
        RetaAb,
        CurvaLivre,
    }
}
