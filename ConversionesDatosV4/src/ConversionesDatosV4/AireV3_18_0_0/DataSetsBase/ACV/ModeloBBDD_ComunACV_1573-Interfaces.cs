/*
 * Small contracts for data-set items: change notification with a refresh hook, a static EF Core
 * foreign-key model builder, impact access keyed by TipoImpacto, direct and indirect climate
 * values, and a numeric Id.
 */
using System.ComponentModel;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV
{
	public interface IActualizarItem : INotifyPropertyChanged
	{
		public void ActualizarItem();

	}
}

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes
{
	public interface IModeloForeignKey
	{
		/// <summary>
		/// Being static abstract, this is called on an implementing type, for example through a
		/// generic parameter constrained to this interface, and never on an instance.
		/// </summary>
		static abstract void CrearModeloFK(ModelBuilder modelBuilder);
	}
}

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos
{
	public interface IImpacto
	{
		void Set(TipoImpacto impacto, decimal? d);

		decimal? Get(TipoImpacto impacto);
	}
}

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
	internal interface IClimaDirectasIndirectas
	{
		decimal? ClimaDirectas { get; set; }

		decimal? ClimaIndirectas { get; set; }
	}

	public interface IId
	{
		uint Id { get; set; }
	}
}
