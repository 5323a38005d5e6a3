/*
 * Carries a single response payload of any type, possibly null.
 */
namespace API_3_19_0_7.Controladores;

public class DtoSalida
{
    public object? Datos { get; set; }
}
