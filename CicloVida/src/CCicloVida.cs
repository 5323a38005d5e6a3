using BaseElementos.Elementos;
using BaseElementos.Totales;
using Coproducto;
using DataSetsBase;
using DataSetsBase.ACV;
using Dibujables;
using ElEcoinvent;
using Entorno;
using GEnums;
using PasarelaBD;
using Relacion;
using Subentorno;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Traductor;
using static Globales.Unidades;
using ManejoSesion = Globales.Sesion.GCSesion;
using Msg = GMsj.MsgBox;
using static Globales.FlujosElementales;

namespace CicloVida {
	/// <summary>
	/// Clase que representa el Ciclo de vida de un producto con sus etapas/elementos
	/// </summary>
	public class CCicloVida : BaseElementos.ICalculable, BaseElementos.ICalculableSuelo, System.IDisposable, BaseElementos.IReasignable {
		private readonly System.Collections.Generic.List<BaseElementos.Elementos.CElemento> clipboardCopiado = [];
		private readonly System.EventHandler<CEvCicloVidaArgs> evClipBoard;
		private readonly bool soloLectura = true;
		private readonly System.Collections.Generic.List<BaseElementos.Elementos.CElemento> elementos = [];
		private readonly System.Collections.Generic.List<CRelacion> relaciones = [];
		private ushort id;
		private TipoImpacto impactoActivo = TipoImpacto.clima;
		private Metodos metodoActivo = Metodos.ReCiPe;
		private DatasetACV dsa;
		private double escala = 1;
		private Grid vista;
		private System.Windows.Point offset = new System.Windows.Point(0, 0);
		private Entorno.CEntorno elementoEntorno;

		/// <summary>
		/// Añadir un elemento
		/// </summary>
		/// <param name="tipo">Tipo de elemento</param>
		/// <param name="posicion">Posición en el grid del ciclo de vida</param>
		/// <param name="pegar">Si es o no para pegar, si lo es no guarda en BD</param>
		/// <returns>Si los ha añadido</returns>
		public bool AñadirElemento(TipoElemento tipo, Point posicion, bool pegar = false) {
			// The session frame limit is checked and decremented before the element is built. A
			// paste calls this once per copied element, so each copy uses one unit of the limit.
			if (soloLectura || !(ManejoSesion.ComprobarLimiteCuadros() && ManejoSesion.ReducirLimiteCuadros(1))) {
				return false;
			}

			switch (tipo) {
				case TipoElemento.Coproducto:
					this.elementos.Add(CCoproducto.CrearNuevo(dsa, soloLectura, CallbackEventosElementos, this.elementos));
					break;

				case TipoElemento.Generico:
					this.elementos.Add(CElemento.CrearNuevo(dsa, soloLectura, CallbackEventosElementos));
					break;

				case TipoElemento.Subentorno:
					this.elementos.Add(CSubentorno.CrearNuevo(dsa, soloLectura, CallbackEventosElementos, new CCicloVida()));
					break;
				case TipoElemento.Ecoinvent:
					elementos.Add(CEcoinvent.CrearNuevo(dsa, soloLectura, CallbackEventosElementos, elementos));
					break;
			}

			// The new element is always the last one in the list, so `^1` refers to the element
			// just created in the switch above.
			elementos[^1].GetDatosBase().X = posicion.X;
			elementos[^1].GetDatosBase().Y = posicion.Y;
			// When pasting, nothing is written here. The caller inserts the whole batch through
			// AñadirElementosBD and rolls it back as a group.
			if (pegar == false) {
				System.Collections.Generic.List<CElemento> aCrear = [elementos[^1]];
				// If the insert fails, the element is removed from the dataset, disposed and
				// dropped from the list in that order, so memory matches the database again.
				if (!AñadirElementosBD(aCrear)) {
					dsa.Elementos.Remove(elementos[^1].GetDatosBase());
					elementos[^1].Dispose();
					elementos.RemoveAt(elementos.Count - 1);
					return false;
				}
				CallbackEventosElementos(null!, new CEvCicloVidaArgs(EvCicloVida.Actualizar));
			}
			return true;
		}

		/// <summary>
		/// Inserta los nuevos elementos en la BD, desde el más antiguo al más reciente
		/// </summary>
		/// <param name="aCrear"></param>
		/// <returns></returns>
		private bool AñadirElementosBD(System.Collections.Generic.List<BaseElementos.Elementos.CElemento> aCrear) {
			System.Collections.Generic.List<DataSetsBase.ACV.Elemento> nuevosElementos = new System.Collections.Generic.List<DataSetsBase.ACV.Elemento>();
			foreach (var aAñadir in aCrear) {
				nuevosElementos.Add(aAñadir.GetDatosBase());
			}

			// The relocator is built over the full element list so that existing boxes overlapping
			// the new ones can be pushed aside. Moved positions are copied into the dataset only
			// after the database call succeeds.
			Dibujables.CRecolocarCuadros rec = new Dibujables.CRecolocarCuadros(elementos);

			if (CACV.AñadirElementosYMover(nuevosElementos, rec.MoverSinGuardar(aCrear))) {
					rec.GuardarMovidosEnDataset();
					return true;
			}

			return false;
		}

		/// <summary>
		/// Añade una relación
		/// </summary>
		/// <param name="p1">Posición de inicio en el panel, el elemento origen</param>
		/// <param name="p2">Posición de fin en el panel, elemento destino</param>
		public void AñadirRelacion(Point p1, Point p2) {
			if (soloLectura) {
				return;
			}

			BaseElementos.Elementos.CElemento origen = null!;
			BaseElementos.Elementos.CElemento destino = null!;

			BuscarOrigenDestino(p1, p2, ref origen, ref destino);

			// A coproduct can never be the origin, and an element cannot link to itself.
			if (origen != null && destino != null && (origen is not CCoproducto) && origen != destino) {
				// Relations are refused when either end is already aggregated. Only one relation
				// may exist between any pair of elements, whatever its direction.
				if (origen.EstaAgregado() || destino.EstaAgregado()) {
					return;
				}

				foreach (var relacion in relaciones) {
					if (relacion.Contiene(origen) && relacion.Contiene(destino)) {
						return;
					}
				}

				CRelacion nuevaRelacion = CRelacion.CrearNueva(origen, destino, CallbackEventosElementos);

				if (nuevaRelacion != null) {
					relaciones.Add(nuevaRelacion);
					Dibujar();
					evClipBoard.Invoke(this, new CEvCicloVidaArgs(EvCicloVida.Actualizar));
				}
			}
		}

		/// <summary>
		/// Añadir un enlace
		/// </summary>
		/// <param name="p1">Posición de inicio en el panel, el elemento origen</param>
		/// <param name="p2">Posición de fin en el panel, elemento destino</param>
		public void AñadirEnlace(Point p1, Point p2) {
			if (soloLectura) {
				return;
			}

			BaseElementos.Elementos.CElemento origen = null!;
			BaseElementos.Elementos.CElemento destino = null!;

			BuscarOrigenDestino(p1, p2, ref origen, ref destino);

			if (origen != null && destino != null && (origen is not CCoproducto) && origen != destino) {
				// A link must end on an ecoinvent element. An origin that already takes part in a
				// relation cannot be linked.
				if (destino is not CEcoinvent || origen.EstaAgregado()) {
					return;
				}

				foreach (CRelacion relacion in relaciones) {
					if (relacion.Contiene(origen)) {
						return;
					}
				}

				if (!BuscarBucle(origen, destino)) {
					return;
				}

				if (CEnlace.CrearNuevo(origen, destino, elementos)) {
					Dibujar();
					evClipBoard.Invoke(this, new CEvCicloVidaArgs(EvCicloVida.Actualizar));
				}
			}
		}

		/// <summary>
		/// Each element is hit-tested as a fixed 100 by 50 box from its stored X and Y. When boxes
		/// overlap, a later element in the list replaces an earlier match, until both ends have
		/// been found and the search stops.
		/// </summary>
		private void BuscarOrigenDestino(Point p1, Point p2, ref BaseElementos.Elementos.CElemento origen, ref BaseElementos.Elementos.CElemento destino) {
			foreach (var elemento in elementos) {
				if (p1.X >= elemento.GetDatosBase().X && p1.X <= (elemento.GetDatosBase().X + 100) && p1.Y >= elemento.GetDatosBase().Y && p1.Y <= (elemento.GetDatosBase().Y + 50)) {
					origen = elemento;
				}

				if (p2.X >= elemento.GetDatosBase().X && p2.X <= (elemento.GetDatosBase().X + 100) && p2.Y >= elemento.GetDatosBase().Y && p2.Y <= (elemento.GetDatosBase().Y + 50)) {
					destino = elemento;
				}

				if (origen != null && destino != null) {
					return;
				}
			}
		}

		/// <summary>
		/// Busca un ciclo de bucle infinito, si lo encuentra devuelve false, la comprobación es bastante simple ya que se establecen todas las rutas posibles desde el punto de origen, teniendo en cuenta que es en un grafo dirigido, por defecto el grafo se crea en sentido de la puesta en marcha del ciclo de vida, no se puede crear la relación si sería al contrario
		/// </summary>
		/// <param name="origen">Elemento desde el que enlazar</param>
		/// <param name="destino">Elemento hacia el que enlazar</param>
		/// <returns>Si NO hay bucle, true</returns>
		private bool BuscarBucle(BaseElementos.Elementos.CElemento origen, BaseElementos.Elementos.CElemento destino) {

			// The proposed link is seeded as (origin, destination), so existing paths are checked
			// as if it already existed.
			System.Collections.Generic.List<(ushort origen, ushort destino)> relaciones = new System.Collections.Generic.List<(ushort origen, ushort destino)> {
				(origen.GetDatosBase().Id, destino.GetDatosBase().Id)
			};
			System.Collections.Generic.List<ushort> puntos = new System.Collections.Generic.List<ushort>();

			foreach (BaseElementos.Elementos.CElemento dato in elementos) {
				if (dato.GetDatosBase().FlujoEcoinventAgregadoFK != null) {
					foreach (var ecoin in dato.GetDatosBase().FlujoEcoinventAgregadoFK) {
						// Each aggregated flow is stored as an edge from the added element to the
						// element that holds it.
						relaciones.Add((ecoin.IdElementoAgregado, ((ISeccionElemento)ecoin).IdElemento));
						if (ecoin.IdElementoAgregado == destino.GetDatosBase().Id) {
							puntos.Add(ecoin.IdElementoAgregado);
						}
					}
				}
			}

			// The walk is breadth-first. The queue is consumed from the front.
			while (puntos.Count > 0) {
				ushort punto = puntos[0];
				puntos.RemoveAt(0);
				foreach ((ushort origen, ushort destino) relacion in relaciones) {
					if (relacion.origen == punto) {
						puntos.Add(relacion.destino);
						if (relacion.destino == destino.GetDatosBase().Id) {
							return false;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Añade un nuevo cuadrado
		/// </summary>
		/// <param name="p">Las coordenadas de inicio en el grid</param>
		/// <param name="alto">El alto del cuadrado</param>
		/// <param name="ancho">El ancho del cuadrado</param>
		public void AñadirCuadrado(Point p, double alto, double ancho) {
			if (soloLectura || !CtlCuadrado.CrearNuevo(dsa, soloLectura, p, alto, ancho)) {
				return;
			}

			Dibujar();
		}

		/// <summary>
		/// Añade un nuevo texto
		/// </summary>
		/// <param name="p">Las coordenadas de inicio en el grid</param>
		/// <param name="alto">El alto del texto</param>
		/// <param name="ancho">El ancho del texto</param>
		public void AñadirTexto(Point p, double alto, double ancho) {
			if (soloLectura || !CtlTexto.CrearNuevo(dsa, soloLectura, p, alto, ancho)) {
				return;
			}

			Dibujar();
		}

		/// <summary>
		/// Obtiene el valor normalizado con el nombre de su unidad
		/// </summary>
		/// <param name="valor">Valor a normalizar</param>
		/// <param name="metodo">Metodo de cálculo de impacto</param>
		/// <param name="impacto">Impacto del método</param>
		/// <returns>El valor normalizado con su unidad</returns>
		public static string CalcularHuellaNormalizada(double valor, GEnums.Metodos metodo, GEnums.TipoImpacto impacto) {
			return GCUnidades.GetNombreNormalizado(valor, GCFactores.GetIdUnidad(metodo, impacto));
		}

		/// <summary>
		/// Calcula el impacto ambiental y añade el resultado al parámetro
		/// </summary>
		/// <param name="totales">Objeto que contiene los resultados</param>
		/// <param name="metodo">Metodo de cálculo de impacto a utilizar</param>
		public void CalcularImpactos(ref BaseElementos.Totales.CResultado totales, GEnums.Metodos metodo) {
			foreach (var elemento in elementos) {
				// Aggregated elements are skipped, so their impacts are not counted a second time
				// in the totals.
				if (!elemento.EstaAgregado()) {
					elemento.GetImpactos(ref totales, metodo);
				}
			}
		}

		/// <summary>
		/// Calcula el impacto en el suelo y añade el resultado al parámetro
		/// </summary>
		/// <param name="metodo">Metodo de cálculo de impacto a utilizar</param>
		/// <returns>incremento en m2a</returns>
		public double CalcularSuelo(GEnums.Metodos metodo) {
			double acumulado = 0;
			foreach (var elemento in elementos) {
				if (!elemento.EstaAgregado()) {
					acumulado += elemento.GetSuelo(metodo);
				}
			}

			return acumulado;
		}

		/// <summary>
		/// Calcula la calidad del uso del dato del CV
		/// </summary>
		/// <returns>Medias del DQR de los elementos</returns>
		[System.Obsolete("No usar, excepto para ciclos anidados", true)]
		public double CalcularDQR() {
			// Elements with a zero DQR and aggregated elements are left out of the average. For
			// example, values 2, 0 and 4 give 3. When no element counts, the result is 0.
			double dqr = 0;
			double elems = 0;
			foreach (var elemento in elementos) {
				if (!elemento.EstaAgregado()) {
					double cdqr = elemento.GetDQR();
					if (cdqr != 0) {
						dqr += cdqr;
						elems++;
					}
				}
			}

			if (elems != 0) {
				dqr /= elems;
			}

			return dqr;
		}

		#region Clipboard
		/// <summary>
		/// Copia los elementos al clipboard
		/// </summary>
		public void ClipboardCopiar() {
			ClipboardVaciar();
			foreach (BaseElementos.Elementos.CElemento elemento in elementos) {
				if (elemento.EstaSeleccionado()) {
					clipboardCopiado.Add(elemento);
				}
			}

			evClipBoard.Invoke(this, new CEvCicloVidaArgs(EvCicloVida.Copiar));
		}

		/// <summary>
		/// Pega los elementos en el ciclo de vida
		/// </summary>
		/// <param name="origen">ciclo de vida de origen</param>
		/// <param name="pos">coordenadas para posicionarlos</param>
		public void ClipboardPegar(CCicloVida origen, Point pos) {
			if (soloLectura) {
				return;
			}

			// Elements from a carbon-footprint cycle cannot be pasted into a cycle that is not
			// one.
			if (origen.dsa.Entorno.HuellaDeCarbono && !dsa.Entorno.HuellaDeCarbono) {
				return;
			}

			double xr = 0, yr = 0;
			// The answer applies to every pasted element. It is passed to each element's own
			// ClipboardPegar.
			bool mantenerMAño = Msg.Ver(ResC.Cadena("Do you want to keep life cicle units[YES] or convert them to functional units[NO]?"), "Air.e", MessageBoxButton.YesNo, MessageBoxImage.Question) is System.Windows.MessageBoxResult.Yes;
			System.Collections.Generic.List<BaseElementos.Elementos.CElemento> pegados = new System.Collections.Generic.List<BaseElementos.Elementos.CElemento>();
			// With a zero position, the copies keep their original coordinates, shifted 51 to the
			// right. Otherwise the copied set is moved so its top-left corner lands on the
			// position. For example, copies at (200,150) and (300,180) pasted at (50,40) end up at
			// (50,40) and (150,70).
			if (pos.X == 0 && pos.Y == 0) {
				pos.X += 51;
			} else {
				double x = double.MaxValue;
				double y = double.MaxValue;
				foreach (var elemento in origen.clipboardCopiado) {
					if (elemento.GetDatosBase().X < x) {
						x = elemento.GetDatosBase().X;
					}

					if (elemento.GetDatosBase().Y < y) {
						y = elemento.GetDatosBase().Y;
					}
				}

				xr = x;
				yr = y;
			}

			// A failure at any step undoes every element pasted so far. The elements are written
			// to the database only after all of them have been built.
			foreach (var elemento in origen.clipboardCopiado) {
				elemento.DesSeleccionar();
				if (!AñadirElemento(elemento.GetDatosBase().Tipo, new Point(elemento.GetDatosBase().X - xr + pos.X, elemento.GetDatosBase().Y - yr + pos.Y), true)) {
					DeshacerPegar(pegados);
					return;
				}

				var pegado = elementos[^1];

				if (!pegado.ClipboardPegar(elemento, mantenerMAño)) {
					pegados.Add(pegado);
					DeshacerPegar(pegados);
					return;
				}

				pegados.Add(pegado);
			}

			if (!AñadirElementosBD(pegados)) {
				DeshacerPegar(pegados);
				return;
			}

			// The first pasted element is the sender, so the handler does not treat this as an
			// environment save.
			if (pegados.Count > 0) {
				CallbackEventosElementos(pegados[0], new CEvCicloVidaArgs(EvCicloVida.Actualizar));
			}

			pegados.Clear();
		}

		private void DeshacerPegar(System.Collections.Generic.List<BaseElementos.Elementos.CElemento> pegados) {
			while (pegados.Count > 0) {
				// The stage is removed from the environment's list together with its element.
				// Otherwise the rolled-back element would leave a stage behind in memory.
				if (pegados[0].GetDatosBase().EtapaNav != null) {
					dsa.Entorno.EtapaFK.Remove(pegados[0].GetDatosBase().EtapaNav);//Al borrar los elementos, también borra la etapa de la lista del entorno
				}

				dsa.Elementos.Remove(pegados[0].GetDatosBase());
				pegados[0].Borrar();
				pegados[0].Dispose();
				elementos.Remove(pegados[0]);
				pegados.RemoveAt(0);
			}
		}

		/// <summary>
		/// Elimina los elementos del ciclo de vida
		/// </summary>
		public void ClipboardEliminar() {
			if (soloLectura) {
				return;
			}

			if (Msg.Ver(ResC.Cadena("Do you want to delete the element/s?"), "Air.e", MessageBoxButton.YesNo, MessageBoxImage.Question) != System.Windows.MessageBoxResult.Yes) {
				return;
			}

			System.Collections.Generic.List<DataSetsBase.ACV.Elemento> datosBorrar = new System.Collections.Generic.List<DataSetsBase.ACV.Elemento>();

			foreach (BaseElementos.Elementos.CElemento elemento in elementos) {
				if (elemento.EstaSeleccionado()) {
					datosBorrar.Add(elemento.GetDatosBase());
				}
			}

			// The database delete runs first. If it fails, nothing in memory is touched.
			if (!CACV.BorrarElementos(datosBorrar)) {
				return;
			}

			// The indices move forward only when nothing is removed, because RemoveAt shifts the
			// following items down.
			for (int i = 0; i < elementos.Count;) {
				if (elementos[i].EstaSeleccionado()) {
					bool okRelaciones = true;
					// Relations are deleted before the element. If one of them cannot be deleted,
					// the loop stops and the remaining selected elements are kept.
					for (int j = 0; j < relaciones.Count;) {
						if (relaciones[j].Contiene(elementos[i])) {
							okRelaciones = relaciones[j].Borrar();
							if (!okRelaciones) {
								break;
							}

							relaciones.RemoveAt(j);
						} else {
							j++;
						}
					}
					if (!okRelaciones) {
						break;
					}

					// Links are stored on the elements themselves, so they are cleared before the
					// element is disposed.
					CEnlace.BorrarEnlaces(elementos[i], elementos);
					elementos[i].Borrar();
					elementos[i].Dispose();
					elementos.RemoveAt(i);
				} else {
					i++;
				}
			}

			Dibujar();
			evClipBoard.Invoke(this, new CEvCicloVidaArgs(EvCicloVida.Actualizar));
		}

		/// <summary>
		/// Indica si existen datos en el clipboard
		/// </summary>
		/// <returns></returns>
		public bool ClipboardLleno() {
			return clipboardCopiado.Count > 0;
		}

		/// <summary>
		/// Vacía el clipboard
		/// </summary>
		public void ClipboardVaciar() {
			clipboardCopiado.Clear();
		}

		/// <summary>
		/// Indica si hay elementos seleccionados
		/// </summary>
		/// <returns></returns>
		public bool ClipboardHaySeleccionados() {
			foreach (BaseElementos.Elementos.CElemento elemento in elementos) {
				if (elemento.EstaSeleccionado()) {
					return true;
				}
			}
			return false;
		}
		#endregion

		#region Inicialización y carga
		/// <summary>Anular el ciclo de vida sin borrarlo</summary>
		public CCicloVida() { }
		/// <summary>
		/// Hace una asignación provisional del ciclo de vida solo para poder cargar el entorno, esta clase no usa StackPanel por lo tanto se pierde el ControlTemplate, después debería hacerse la asignación llamando a la función para no crear instancias de más
		/// </summary>
		/// <param name="id">Identificador del ciclo de vida</param>
		/// <param name="soloLectura">Si es de solo lectura</param>
		public CCicloVida(ushort id, bool soloLectura) {
			this.id = id;
			this.soloLectura = soloLectura;
			CargarElementos();
		}

		/// <summary>
		/// Inicializa el ciclo de vida cargando todos los objetos dibujables y sus relaciones
		/// </summary>
		/// <param name="id">Identificador del ciclo de vida</param>
		/// <param name="soloLectura">Si es de solo lectura</param>
		/// <param name="vista">Contenedor del ciclo de vida para realizar representaciones gráficas</param>
		/// <param name="evClip">funcón de retorno al evento de añadir elementos</param>
		public CCicloVida(ushort id, bool soloLectura, Grid vista, System.EventHandler<CEvCicloVidaArgs> evClip) {
			this.id = id;
			this.soloLectura = soloLectura;
			this.vista = vista;
			evClipBoard = evClip;
			CargarElementos();
		}

		#region IDisposable
		private bool disposedValue;

		/// <summary>
		/// Termina el ciclo de vida limpiando todos los datos que quedan en memoria y devolviendo los recursos utilizados para evitar lo máximo posible una salida por uso de memoria insuficiente, por seguridad esta llamada es necesaria cuando se está usando la clase continuamente puesto que en muchas no se aplican las comprobaciones adecuadas y pueden quedar datos espurios en memoria
		/// Solo elimina los datos si es una llamada directa
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing) {
			if (!disposedValue) {
				if (disposing) {
					DesasignarCicloVida();
				}

				disposedValue = true;
			}
		}

		/// <summary>
		/// Termina el ciclo de vida limpiando todos los datos que quedan en memoria y devolviendo los recursos utilizados para evitar lo máximo posible una salida por uso de memoria insuficiente, por seguridad esta llamada es necesaria cuando se está usando la clase continuamente puesto que en muchas no se aplican las comprobaciones adecuadas y pueden quedar datos espurios en memoria
		/// </summary>
		public void Dispose() {
			// No cambie este código. Coloque el código de limpieza en el método 'Dispose(bool disposing)'
			Dispose(disposing: true);
			System.GC.SuppressFinalize(this);
		}
		#endregion
		/// <summary>
		/// Limpia todas las variables asociadas al entorno
		/// </summary>
		private void Limpiar() {
			// Square and text controls are disposed before the children are cleared. Clearing
			// alone would not release them.
			if (vista != null) {
				foreach (UIElement elemento in vista.Children) {
					if (elemento is CtlCuadrado) {
						((CtlCuadrado)elemento).Dispose();
					}

					if (elemento is CtlTexto) {
						((CtlTexto)elemento).Dispose();
					}
				}

				vista.Children.Clear();
				vista = null;
			}

			foreach (BaseElementos.Elementos.CElemento elemento in elementos) {
				elemento.ForzarCerrarVentana();
				elemento.Dispose();
			}
			elementos.Clear();
			//Las relaciones no lo necesitan, están en la primera lista
			relaciones.Clear();
			elementoEntorno = null!;
			dsa = null!;
		}

		/// <summary>
		/// Obtiene el identificador del Ciclo de Vida
		/// </summary>
		/// <returns>El identificador</returns>
		public ushort GetId() {
			return this.id;
		}

		/// <summary>
		/// Limpia los datos del Ciclo de Vida actual y carga otro
		/// </summary>
		/// <param name="id">Identificador del Ciclo de Vida</param>
		public void AsignarCicloVida(ushort id) {
			Grid vistaActual = vista;
			Limpiar();
			vista = vistaActual;
			this.id = id;
			CargarElementos();
		}

		/// <summary>
		/// Limpia los datos del Ciclo de Vida actual para liberar memoria
		/// </summary>
		public void DesasignarCicloVida() {
			Limpiar();
		}

		/// <summary>
		/// Obtiene los datos del entorno cargado
		/// </summary>
		/// <returns>Datos del elemento Entorno</returns>
		public DataSetsBase.ACV.Entorno GetDatosEntorno() {
			return dsa.Entorno;
		}

		/// <summary>
		/// Obtiene los datos del dataset del entorno cargado
		/// </summary>
		/// <returns>Dataset del Entorno</returns>
		public DatasetACV GetDataset() {
			return dsa;
		}

		/// <summary>
		/// Indica si es de solo lectura aunque tenga permisos de escritura
		/// </summary>
		/// <returns>Si es solo lectura</returns>
		public bool GetSoloLectura() {
			return soloLectura;
		}

		/// <summary>
		/// Obtiene los elementos del ciclo de vida
		/// </summary>
		/// <returns>Los elementos</returns>
		public System.Collections.Generic.List<BaseElementos.Elementos.CElemento> GetElementos() {
			return elementos;
		}

		/// <summary>
		/// Carga este ciclo de vida en el entorno. Pueden cargarse todos los ciclos pero sólo es necesario el que está en edición
		/// </summary>
		private void CargarElementos() {
			// The dataset comes from the session's loaded environments. Relations are built after
			// all elements because CRelacion looks up its ends in the element list.
			dsa = ManejoSesion.Entornos.Get(id);

			elementoEntorno = new Entorno.CEntorno(dsa, soloLectura, CallbackEventosElementos, new CCicloVida());
			foreach (var dato in dsa.Elementos) {

				switch (dato.Tipo) {
					case TipoElemento.Coproducto:
						elementos.Add(new CCoproducto(dsa, soloLectura, CallbackEventosElementos, dato.Id, elementos));
						break;

					case TipoElemento.Subentorno:
						elementos.Add(new Subentorno.CSubentorno(dsa, soloLectura, CallbackEventosElementos, dato.Id, new CCicloVida()));
						break;

					case TipoElemento.Generico:
						elementos.Add(new CElemento(dsa, soloLectura, CallbackEventosElementos, dato.Id));
						break;

					case TipoElemento.Ecoinvent:
						elementos.Add(new CEcoinvent(dsa, soloLectura, CallbackEventosElementos, dato.Id, elementos));
						break;
				}
			}

			foreach (DataSetsBase.ACV.Relacion rel in dsa.Relaciones) {
				relaciones.Add(new CRelacion(elementos, rel, CallbackEventosElementos));
			}
		}

		/// <summary>
		/// Dibuja el ciclo de vida en base a sus datos
		/// </summary>
		public void Dibujar(bool sinCantidades = false) {
			// The grid starts at the size of its scroll viewer. It then grows to fit every
			// drawing, plus the margin added at the end.
			vista.Width = ((ScrollViewer)vista.Parent).ActualWidth;
			vista.Height = ((ScrollViewer)vista.Parent).ActualHeight;
			// Old controls are disposed on every redraw before new ones are created from the
			// dataset.
			foreach (UIElement elemento in vista.Children) {
				if (elemento is CtlCuadrado) {
					((CtlCuadrado)elemento).Dispose();
				}

				if (elemento is CtlTexto) {
					((CtlTexto)elemento).Dispose();
				}
			}
			vista.Children.Clear();
			//Los cuadros con fondo tienen que estar antes del resto de elementos
			foreach (DataSetsBase.ACV.Dibujo cuadro in dsa.Dibujos) {
				if (cuadro.Fondo != null) {
					vista.Children.Add(new Dibujables.CtlCuadrado(dsa, soloLectura, CallbackEventosElementos, cuadro, vista));
					if (vista.Width < cuadro.X + cuadro.Ancho) {
						vista.Width = cuadro.X + cuadro.Ancho;
					}

					if (vista.Height < cuadro.Y + cuadro.Alto) {
						vista.Height = cuadro.Y + cuadro.Alto;
					}
				}
			}
			foreach (DataSetsBase.ACV.Dibujo cuadro in dsa.Dibujos) {
				if (cuadro.Fondo == null) {
					vista.Children.Add(new Dibujables.CtlTexto(dsa, soloLectura, CallbackEventosElementos, cuadro, vista));
					if (vista.Width < cuadro.X + cuadro.Ancho) {
						vista.Width = cuadro.X + cuadro.Ancho;
					}

					if (vista.Height < cuadro.Y + cuadro.Alto) {
						vista.Height = cuadro.Y + cuadro.Alto;
					}
				}
			}

			// The drawing order sets the stacking: background squares, then texts, then elements,
			// then relations, and links last.
			foreach (BaseElementos.Elementos.CElemento elemento in elementos) {
				//Dibuja en el grid los cuadros y sus conexiones
				elemento.Dibujar(ref vista, metodoActivo, impactoActivo, sinCantidades);
			}

			foreach (CRelacion rel in relaciones) {
				//Los elementos tienen que estar dibujados para conocer su ubicación
				rel.CrearLineas(elementos);
			}

			foreach (CRelacion rel in relaciones) {
				//Los elementos tienen que estar dibujados para conocer su ubicación y las lineas creadas
				rel.DibujarLineas(ref vista, relaciones);
			}
			//Los enlaces van sueltos por el grid, aparecen siempre debajo de los que hay arriba, si no añade en el grid
			CEnlace.DibujarEnlaces(ref vista, elementos, relaciones, CallbackEventosElementos);

			vista.Height += 25;
			vista.Width += 50;//Da sensación de que se puede scrollar más, y aunque no lo haga no tapa abajo a la derecha
		}

		/// <summary>
		/// Usar para cambiar de vista a este ciclo de vida
		/// </summary>
		public void Activar() {
			foreach (BaseElementos.Elementos.CElemento elemento in elementos) {
				if (elemento is CSubentorno) {
					((CSubentorno)elemento).ActualizarCalculos();
				}
			}

			vista.LayoutTransform = new ScaleTransform(escala, escala);

			((ScrollViewer)vista.Parent).ScrollToHorizontalOffset(offset.X);
			((ScrollViewer)vista.Parent).ScrollToVerticalOffset(offset.Y);

			// The active impact is saved before raising the method event and restored afterwards.
			// The method-change handler may reset it, and the impact event that follows has to
			// carry this cycle's value.
			TipoImpacto impactoActivoAux = impactoActivo;

			evClipBoard.Invoke(metodoActivo, new CEvCicloVidaArgs(EvCicloVida.CambiarMetodo));
			impactoActivo = impactoActivoAux;
			evClipBoard.Invoke(impactoActivo, new CEvCicloVidaArgs(EvCicloVida.CambiarImpacto));//Esto obliga a que en el controlador del formulario del ciclo de vida lo haga antes que las líneas
		}

		/// <summary>
		/// Usar para cambiar a otra vista pero memorizar la actual para usarla cuando se vuelva a esta
		/// </summary>
		public void Desactivar() {
			// The scroll position and zoom are remembered here and restored by Activar.
			offset.X = ((ScrollViewer)vista.Parent).HorizontalOffset;
			offset.Y = ((ScrollViewer)vista.Parent).VerticalOffset;

			ScaleTransform auxScale = vista.LayoutTransform as ScaleTransform;

			if (auxScale != null) {
				escala = auxScale.ScaleX;
			}
		}

		/// <summary>
		/// Solo los ciclos de vida 0 recuerdan el límite de cuadrados
		/// </summary>
		public void ConvertirAV0() {
			// The version fields are changed in memory only after the conversion succeeds in the
			// database.
			if (CEntornos.ConvertirAV0(id)) {
				dsa.Entorno.Version = 0;
				dsa.Entorno.IdEntornoBase = null;
				evClipBoard.Invoke(this, new CEvCicloVidaArgs(EvCicloVida.Nombre));
			}
		}

		/// <summary>
		/// Llama a la ventana de datos del entorno
		/// </summary>
		public void VerDatos() {
			elementoEntorno.MostrarVentana();
		}

		/// <summary>
		/// Llama a la ventana de resumen general
		/// </summary>
		public void VerResumen() {
			CResultado total = new BaseElementos.Totales.CResultado();
			// The selection total is set to null when nothing is selected, so the summary window
			// shows only the overall total.
			CResultado seleccion = new BaseElementos.Totales.CResultado();//Global no manda aquí el numéro sino que lo calcula

			bool haySeleccionados = false;

			foreach (BaseElementos.Elementos.CElemento elemento in elementos) {
				if (!elemento.EstaAgregado()) {
					elemento.GetImpactos(ref total, metodoActivo);
					if (elemento.EstaSeleccionado()) {
						elemento.GetImpactos(ref seleccion, metodoActivo);
						haySeleccionados = true;
					}
				}
			}

			if (!haySeleccionados) {
				seleccion = null!;
			}

			VResumen ventana = new VResumen(metodoActivo, total, null, seleccion, GetDataset().Entorno.HuellaDeCarbono, GetDataset());
			ventana.Owner = Window.GetWindow(vista);
			ventana.ShowDialog();
		}

		/// <summary>
		/// Cambia la visualización del impacto de los datos del grid
		/// </summary>
		/// <param name="metodo">Metodo de cálculo de impacto a utilizar</param>
		/// <param name="impacto">Impacto a realizar en el método</param>
		public void CambiarVistaImpacto(GEnums.Metodos metodo, GEnums.TipoImpacto impacto) {
			impactoActivo = impacto;
			metodoActivo = metodo;

			BaseElementos.Totales.CtlTotales.SetImpactoActivo(metodo, impacto);
			Dibujar();
		}

		/// <summary>
		/// Deselecciona todos los cuadros seleccionados
		/// </summary>
		public void DesSeleccionarTodo() {
			//Pongo metodos específicos en vez de solo interactividad en el ciclo de vida porque solamente el ciclo de vida tiene que responder a eventos de ejecutar el control, por seguridad, no tienen que servir para nada más
			foreach (BaseElementos.Elementos.CElemento elemento in this.elementos) {
				elemento.DesSeleccionar();
			}
		}

		/// <summary>
		/// Selecciona el elemento mostrado en la ventana de buscar
		/// </summary>
		/// <param name="id">identificador del elemento</param>
		public void Buscar(ushort id) {
			foreach (BaseElementos.Elementos.CElemento buscar in this.elementos) {
				if (buscar.GetDatosBase().Id == id) {
					// Deselecting first makes sure the later select call changes the state and
					// raises its event.
					buscar.DesSeleccionar();
					buscar.Seleccionar();
					buscar.MostrarVentana();
					break;
				}
			}

			Dibujar();
		}

		/// <summary>
		/// Obtiene la función que gestiona los eventos generados por la clase, es un evento
		/// </summary>
		/// <returns>La función</returns>
		public System.EventHandler<CEvCicloVidaArgs> GetEvCicloVida() {
			return CallbackEventosElementos;
		}

		/// <summary>
		/// Recibe los callbacks de los eventos, si no existe la etapa en la BD extrae la etapa
		/// </summary>
		/// <param name="sender">ID de la etapa o el propio Ciclo de Vida para enviar el sender al evento siguiente</param>
		/// <param name="e">lo que quiere hacer el elemento</param>
		//Interactuan entre si cuadros y líneas por medio de esta clase
		//Los cuadros y las líneas no pueden responder a destruir el contenedor, en este metodo llaman al método Dispose de cada uno de ellos y después al del ciclo de vida
		private void CallbackEventosElementos(object sender, CEvCicloVidaArgs e) {
			switch (e.Evento) {
				case EvCicloVida.Copiar:
					ClipboardCopiar();
					break;

				case EvCicloVida.Eliminar:
					if (soloLectura) {
						break;
					}

					// A link is deleted through its relation base class. It is never held in the
					// relations list.
					CEnlace borrarEnlace = sender as CEnlace;

					if (borrarEnlace != null) {//Enlace
						((CRelacion)borrarEnlace).Borrar();
						Dibujar();
						evClipBoard.Invoke(this, new CEvCicloVidaArgs(EvCicloVida.Actualizar));
					} else if (sender is CRelacion) {//Relación
						foreach (CRelacion abuscar in relaciones) {
							if (abuscar == sender) {
								if (!abuscar.Borrar()) {
									break;
								}

								relaciones.Remove(abuscar);
								break;
							}
						}
						Dibujar();
						evClipBoard.Invoke(this, new CEvCicloVidaArgs(EvCicloVida.Actualizar));
					} else if (sender is CtlCuadrado || sender is CtlTexto) {
						Dibujar();
					} else {
						ClipboardEliminar();
					}
					break;

				case EvCicloVida.Mover:
					if (soloLectura) {
						return;
					}

					// For a move, the sender is an object array holding the element and its target
					// Point.
					new Dibujables.CRecolocarCuadros(elementos).MoverYGuardar((BaseElementos.Elementos.CElemento)((object[])sender)[0], (Point)((object[])sender)[1]);
					Dibujar();
					break;

				case EvCicloVida.ActualizarCalculos:
					foreach (BaseElementos.Elementos.CElemento actualizar in elementos) {
						// The sender is skipped, since it has already recalculated itself.
						if (actualizar != sender) {
							actualizar.ActualizarCalculos();
						}
					}

					Dibujar();
					evClipBoard.Invoke(this, e);
					break;

				case EvCicloVida.Actualizar:
					// Other elements are recalculated only when the environment itself saved,
					// because their results depend on its data.
					if (sender is Entorno.CEntorno) {//Entorno
						foreach (BaseElementos.Elementos.CElemento actualizar in elementos) {
							if (actualizar != sender) {
								actualizar.ActualizarCalculos();
							}
						}
					}
					Dibujar();
					evClipBoard.Invoke(this, e);
					break;
				case EvCicloVida.Seleccionar:
					// Only one element stays selected. Every element except the sender is
					// deselected.
					foreach (BaseElementos.Elementos.CElemento actualizar in elementos) {//No se puede hacer desde dentro porque los elementos no tienen acceso a la propiedad de los elementos
						if (actualizar != sender) {
							actualizar.DesSeleccionar();
						}
					}
					evClipBoard.Invoke(this, new CEvCicloVidaArgs(EvCicloVida.SeleccionarUno));
					break;

				//Devuelve al grid a la UC CCicloVida
				case EvCicloVida.AbrirVventana:
				case EvCicloVida.CerrarVentana:
				case EvCicloVida.Nombre:
				case EvCicloVida.SeleccionarUno:
					evClipBoard.Invoke(this, e);
					break;

				//Devuelve al grid a la UC CUCs
				case EvCicloVida.Abrir:
					// For Abrir, the sender must be the element id as a ushort. It is forwarded
					// together with the read-only flag.
					evClipBoard.Invoke(new object[2] { (ushort)sender, soloLectura }, e);
					break;

				default:
					break;
			}
		}
		#endregion
	}
}
