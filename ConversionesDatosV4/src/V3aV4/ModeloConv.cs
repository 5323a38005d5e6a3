namespace V3aV4
{
    /// <summary>
    /// One V3 source row (its id, table and type) and the id of the V4 dataset it became.
    /// The fixed entries are read from conversiones.json.
    /// </summary>
    internal class ModeloConv
    {
        public int Id { get; set; }
        public CModificarBD.Tablas Tabla { get; set; }
        public byte Tipo { get; set; }
        public uint IdNuevo { get; set; }
    }
}
