namespace API_3_21_0_0.BasesDatos.ModelosEcoinvent
{
    using DataSetsBase.Ecoinvent;

    /// <summary>
    /// One Ecoinvent dataset as the server preloads it: id, source and name only.
    /// </summary>
    internal class Precargar
    {
        public ulong Id { get; set; }
        public TipoModelo Fuente { get; set; }
        public string Nombre { get; set; }
    }
}
