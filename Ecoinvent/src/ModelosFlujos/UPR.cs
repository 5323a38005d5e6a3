/*
 * Wraps an Ecoinvent UPR exchange with display strings for a list. Name, source, categories,
 * location and similar text are set from outside, while the Lista* properties format the type,
 * units, quality scores and reference product. CopiarDesdeUPR fills only the base fields, so the
 * text properties keep their values and must be set separately.
 */
namespace Ecoinvent.ModelosFlujos;


using System.Runtime.CompilerServices;



public class UPR : DataSetsBase.Ecoinvent.UPR
{
	public string Nombre{get;set;}
	public string Fuente{get;set;}
	public string Categorias{get;set;}
	public string Ubicacion{get;set;}
	public string Fecha{get;set;}
	public string CAS{get;set;}
	public string Io{get;set;}

	/// <summary>
	/// Only elemental and Ecoinvent flows get a label; any other type shows an empty string.
	/// </summary>
	public string ListaTipo =>this.Tipo switch{
		GEnums.TipoFlujo.Elemental=>Traductor.UILocal.Cadena<CtlEcoinvent>("sf81"),
		GEnums.TipoFlujo.EcoInvent=>"Ecoinvent",
		_=>""
	};

	/// <summary>
	/// A quantity with two units shows both unit names joined by " * ".
	/// </summary>
	public string ListaUnidad =>Globales.Unidades.GCUnidades.GetNombreUnidad(this.IdU_Cantidad)+(this.IdU_Cantidad2!=null?" * "+Globales.Unidades.GCUnidades.GetNombreUnidad(this.IdU_Cantidad2.Value):"");
	/// <summary>
	/// Calidad packs four 3-bit scores: bits 12–14, 6–8, 3–5, 0–2. For 0b011_000_010_001_100 it
	/// shows 3, 2, 1, 4.
	/// </summary>
	public string ListaCalidad=>Traductor.UILocal.Cadena<CtlEcoinvent>("sf300").Substring(0,2)+":"+((this.Calidad>>12)&7).ToString()+" Tp:"+((this.Calidad>>6)&7).ToString()+" Ge:"+((this.Calidad>>3)&7).ToString()+" Te:"+((this.Calidad)&7).ToString();
	public bool ListaError{get;set;}

	public string ProductoReferencia{get;set;}
	/// <summary>
	/// Defaults to 1, so an unset value shows as one unit of the product.
	/// </summary>
	public double ValorReferencia{get;set;} = 1;
	public string ListaProductoReferencia => GFormatos.FDouble.Parse(this.ValorReferencia, 5)+" "+this.ProductoReferencia;
	/// <summary>
	/// True only for a negative reference amount; for example, -1 gives true and 0 gives false.
	/// </summary>
	public bool ListaEsResiduo => this.ValorReferencia<0;

	public void CopiarDesdeUPR(DataSetsBase.Ecoinvent.UPR upr)
	{
	  this.Id = upr.Id;
	  this.IdDataset = upr.IdDataset;
	  this.Tipo = upr.Tipo;
	  this.IdCompuesto = upr.IdCompuesto;
	  this.IdFlujo = upr.IdFlujo;
	  this.Cantidad = upr.Cantidad;
	  this.IdU_Cantidad = upr.IdU_Cantidad;
	  this.IdU_Cantidad2 = upr.IdU_Cantidad2;
	  this.Calidad = upr.Calidad;

	}

}
