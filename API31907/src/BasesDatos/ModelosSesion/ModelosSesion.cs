/*
 * Plain data holders for session results: read data with a licence number, a close flag with a
 * version, and a connecting user's id, type and name.
 */
namespace API_3_19_0_7.BasesDatos.ModelosSesion
{
    using GEnums;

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
    internal class ConectarUsuario
    {
        public ushort? Id { get; set; }
        public TipoUsuario Tipo { get; set; }
        public string Usuario { get; set; }
    }
}
