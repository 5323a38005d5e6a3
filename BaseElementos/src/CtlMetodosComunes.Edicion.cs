using BaseElementos.Elementos;
using ComplementosInterfaz;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using Traductor;
using static Globales.Unidades;

namespace BaseElementos;

internal abstract partial class CtlMetodosComunes<TFlujoDS>
{
	#region Inicio

	/// <summary>
	/// Carga en la lista los flujos de esta sección del elemento, prepara filtros y totales y calcula.
	/// </summary>
	public virtual void Iniciar() {
		lista.DataContext = tablaDatos;
		foreach (FlujoDataset fuente in elPadre.GetDatosBase().FlujoDatasetFK)
			if (fuente.Tipo == tablaFuente)
				tablaDatos.Add((TFlujoDS)TFlujoDS.CrearCopia(dsa, fuente));

		IniciarFiltros(true);
		// Un elemento agregado toma sus cantidades del que lo agrega: sin asignación ni "para".
		if (elPadre.EstaAgregado()) {
			ctlTotales.SetAgregado();
			ctlTotalesSel.SetAgregado();
			spAsignacion.Visibility = System.Windows.Visibility.Hidden;
			chkInterno.Visibility = System.Windows.Visibility.Hidden;
			lblPara.Visibility = System.Windows.Visibility.Visible;
			cbUnidadPara.Visibility = System.Windows.Visibility.Hidden;
			txtPara.Visibility = System.Windows.Visibility.Hidden;
			foreach (Elemento el in dsa.Elementos)
				foreach (FlujoEcoinventAgregado fEA in el.FlujoEcoinventAgregadoFK)
					if (fEA.IdElementoAgregado == elPadre.GetDatosBase().Id) {
						lblPara.Text = "1 " + GCUnidades.GetNombreUnidad(fEA.IduElementoAgregado) + (fEA.IduElementoAgregado2.HasValue ? " * " + GCUnidades.GetNombreUnidad(fEA.IduElementoAgregado2.Value) : "");
						lblPara.Text += " " + el.Nombre;
						break;
					}
		}
		cbUnidadPara.Iniciar(dsa);
		cbFuente.Metodo = ctlTotales.Metodo;
		cbFuente.Impacto = ctlTotales.Impacto;
		ctlTotales.CogerEventoCambiado(Totales_Ev);
		AñadirEvento();
		if (elPadre.GetSoloLectura())
			btGuardar.Visibility = System.Windows.Visibility.Hidden;
		Filtrar(false);
		RecalcularTotal();
	}

	#endregion Inicio

	#region Edición

	/// <summary>
	/// Añade una fila nueva de esta sección, la selecciona y recalcula.
	/// </summary>
	public void Nueva() {
		TFlujoDS elNuevo = (TFlujoDS)TFlujoDS.CrearNueva(dsa, tablaFuente);
		elNuevo.IdElemento = elPadre.GetDatosBase().Id;
		elNuevo.IdEntorno = elPadre.GetDatosBase().IdEntorno;
		elNuevo.Nombre = ResC.CadenaV("sf108");
		tablaDatos.Add(elNuevo);
		lista.SelectedItem = elNuevo;
		lista.ScrollIntoView(elNuevo);
		RecalcularTotal();
	}

	/// <summary>
	/// Añade una copia de cada fila seleccionada.
	/// </summary>
	public void Duplicar() {
		// Copies are gathered first: adding while enumerating SelectedItems would change it.
		List<TFlujoDS> listDup = new();
		foreach (TFlujoDS fila in lista.SelectedItems)
			listDup.Add((TFlujoDS)TFlujoDS.CrearCopia(dsa, fila));
		foreach (TFlujoDS fila in listDup)
			tablaDatos.Add(fila);
		RecalcularTotal();
	}

	/// <summary>
	/// Fila con los datos de la interfaz: copia de la seleccionada con los campos de la ficha.
	/// </summary>
	protected TFlujoDS GuardarCamposInterfazEnFlujoBase() {
		TFlujoDS rds = (TFlujoDS)TFlujoDS.CrearCopia(dsa, (FlujoDataset)lista.SelectedItem);
		rds.IdElemento = elPadre.GetDatosBase().Id;
		rds.IdEntorno = elPadre.GetDatosBase().IdEntorno;
		rds.Nombre = txtNombre.Text;
		rds.Descripcion = txtDescripcion.Text;
		rds.IdDataset = null;
		rds.IdSytaLia = null;
		if (cbFuente.GetIdActual().HasValue) {
			FuenteBase maestra = cbFuente.GetValorActual()!;
			if (maestra is Dataset)
				rds.IdDataset = cbFuente.GetIdActual()!.Value;
			else
				rds.IdSytaLia = cbFuente.GetIdActual()!.Value;
			((ICCtlModeloComunes)(FlujoDataset)rds).SetDatasetYError(maestra.Nombre, false);
		}
		txtCantidad.Guardar(rds, () => rds.Cantidad, () => rds.IdtCantidad);
		rds.IduCantidad = cbUnidadCantidad.ID;
		// The second quantity (duration) is kept only while its box is shown.
		rds.Cantidad2 = null;
		rds.IduCantidad2 = null;
		if (txtDuracion != null && txtDuracion.Visibility == System.Windows.Visibility.Visible) {
			txtDuracion.Guardar(rds, () => rds.Cantidad2, () => rds.IdtCantidad2);
			rds.IduCantidad2 = cbUnidadDuracion.ID;
		}
		rds.Idu2Cantidad = (spPor != null && spPor.Visibility == System.Windows.Visibility.Visible && chkPor.IsChecked.GetValueOrDefault()) ? cbUnidad2Cantidad.ID : null;
		txtPara.Guardar(rds, () => rds.CantidadUA, () => rds.IdtCantidadUA);
		rds.IduCantidadUA = cbUnidadPara.ID;
		txtProporcion.Guardar(rds, () => rds.Asignacion, () => rds.IdtAsignacion);
		// Same layout that Seleccionar unpacks: each field is SelectedIndex + 1 at bits 0, 3, 6 and 12.
		rds.Calidad = (ushort)(cbCalidadFlTe.SelectedIndex + 1);
		rds.Calidad += (ushort)((cbCalidadFlG.SelectedIndex + 1) << 3);
		rds.Calidad += (ushort)((cbCalidadFlT.SelectedIndex + 1) << 6);
		rds.Calidad += (ushort)((cbCalidadFlI.SelectedIndex + 1) << 12);
		txtCoste.Guardar(rds, () => rds.Coste, () => rds.IdtCoste);
		rds.IduCoste = cbUnidadCoste.ID;
		// The checkbox shows the inverse of Interno.
		rds.Interno = chkInterno.IsChecked == false;
		return rds;
	}

	#endregion Edición

	#region IBGuardable

	/// <summary>
	/// Añade al elemento una copia de cada fila; con elemento null las añade al elemento de la ficha
	/// (relectura tras guardar). Los Id se numeran por posición en la lista destino.
	/// </summary>
	public virtual bool GuardarDataset(Elemento elemento) {
		if (!ctl.IsEnabled)
			return false;
		ICollection<FlujoDataset> destino = elemento == null ? elPadre.GetDatosBase().FlujoDatasetFK : elemento.FlujoDatasetFK;
		foreach (TFlujoDS fila in tablaDatos) {
			FlujoDataset copia = TFlujoDS.CrearCopia(dsa, fila);
			copia.Id = (ushort)(destino.Count + 1);
			fila.Id = copia.Id;
			destino.Add(copia);
		}
		return true;
	}

	#endregion IBGuardable
}
