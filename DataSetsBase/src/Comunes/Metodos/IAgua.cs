using System;
using System.ComponentModel.DataAnnotations.Schema;
using GEnums;

namespace DataSetsBase.Comunes.Metodos
{
	public abstract class IAgua : IImpacto
	{
		/// <summary>
		/// |Nombre: |Agua azul consumo
		///  | ---|---|
		///  |Descripcion:|----|
		///  |Unidad de medida: |m3|
		/// </summary>
        [Column("agua_azul")]
		public decimal? AguaAzul { get; set; }

		/// <summary>
		/// |Nombre: |Agua impacto grey
		///  | ---|---|
		///  |Descripcion:|----|
		///  |Unidad de medida: |m3|
		/// </summary>
        [Column("agua_gris")]
		public decimal? AguaGris { get; set; }

		/// <summary>
		/// |Nombre: |Agua green
		///  | ---|---|
		///  |Descripcion:|----|
		///  |Unidad de medida: |m3|
		/// </summary>
        [Column("agua_verde")]
		public decimal? AguaVerde { get; set; }

		public void Set(TipoImpacto impacto, decimal? d)
		{
			// Any other impact type is ignored without error, so a rejected Set goes unnoticed.
			switch (impacto)
			{
				case TipoImpacto.agua_azul: AguaAzul = d; break;
				case TipoImpacto.agua_gris: AguaGris = d; break;
				case TipoImpacto.agua_verde: AguaVerde = d; break;
			}
		}

		public decimal? Get(TipoImpacto impacto)
		{
			// Unlike Set, this throws ArgumentOutOfRangeException for any impact type that is not
			// a water type.
			return impacto switch
			{
				TipoImpacto.agua_azul => AguaAzul,
				TipoImpacto.agua_gris => AguaGris,
				TipoImpacto.agua_verde => AguaVerde,
				_ => throw new ArgumentOutOfRangeException(nameof(impacto)),
			};
		}
	}
}
