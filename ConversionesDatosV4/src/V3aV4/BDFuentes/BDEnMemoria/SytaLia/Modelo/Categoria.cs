/*
 * Maps rows of DATASETS_CATEGORIA for Entity Framework Core, adding an English name column to the
 * members ICategoria supplies, with the interface's Id as the key.
 */
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace V3aV4.BDFuentes.BDEnMemoria.SytaLia.Modelo
{
    [Table(name: "DATASETS_CATEGORIA")]
    [PrimaryKey(nameof(ICategoria.Id))]
    public class Categoria : ICategoria
    {
        [Column(name: "nombre_en")]
        [StringLength(255)]
        public string NombreEn { get; set; }
    }
}
