namespace BasesDatos.ModelosSesion
{
    using GEnums;

    /// <summary>
    /// Shapes of the session answers, the same locally and from the server.
    /// </summary>
    internal class LeerDatos
    {
        public string Datos { get; set; }
        public string NumLicencia { get; set; }
    }
    internal class ComprobarCierreYVersion
    {
        public bool CierreOK { get; set; }
        public string Version { get; set; }
    }
    /// <summary>
    /// Id is null when the login or password is wrong; with Usuario set as well, the user is
    /// already connected elsewhere.
    /// </summary>
    internal class ConectarUsuario
    {
        public ushort? Id { get; set; }
        public TipoUsuario Tipo { get; set; }
        public string Usuario { get; set; }
    }
}
