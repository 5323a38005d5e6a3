/*
 * Provides a WPF unit drop-down that lists units from the GCUnidades catalogue. Cargar chooses
 * between two fillers. CargarNormal groups predefined units by the kinds set in Fija1..Fija5. When
 * Fija1 is PARA, CargarPara instead lists the study units, the project's user units and the kinds
 * the project's equivalences use, read from the dataset given to Iniciar. Both fillers clear the
 * list under mutexCargar, so OnSelectionChanged marks that change handled. They then add items
 * through AñadirItem and alternate background bands between kind groups. EndInit does the first
 * load for combos that are not PARA.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ComplementosInterfaz.Combos;
using DataSetsBase;
using DataSetsBase.ACV;
using Globales;
using static Globales.Unidades;

namespace ComplementosInterfaz
{
    /// <summary>
    /// Unit drop-down filled from the predefined unit table, limited to up to five accepted kinds
    /// (Fija1..Fija5), or, when Fija1 is PARA, to the units the loaded project uses.
    /// </summary>
    public class ComboUnidad : ComboDatos
    {
        /// <summary>
        /// Every slot starts as NINGUNA, which matches no case in CargarNormal, so an unset slot
        /// adds nothing to the list.
        /// </summary>
        protected Globales.TipoUnidad unidadFija1 = Globales.TipoUnidad.NINGUNA;
        protected Globales.TipoUnidad unidadFija2 = Globales.TipoUnidad.NINGUNA;
        protected Globales.TipoUnidad unidadFija3 = Globales.TipoUnidad.NINGUNA;
        protected Globales.TipoUnidad unidadFija4 = Globales.TipoUnidad.NINGUNA;
        protected Globales.TipoUnidad unidadFija5 = Globales.TipoUnidad.NINGUNA;
        /// <summary>
        /// Nesting counter that is above zero while a loader clears the items or while a
        /// ComboUnidadRef reloads. OnSelectionChanged reads it to mark selection changes handled.
        /// Increments and decrements must stay paired.
        /// </summary>
        protected byte mutexCargar = 0;
        /// <summary>
        /// Ids of the catalogue's special units: the functional unit, the declared unit of the study,
        /// passengers or tonnes, and plain units.
        /// </summary>
        private const short UNIDADFUNCIONAL = 0, UNIDADDECLARADA = -1, UNIDADPASAJEROS_TM = -2, UNIDADUNIDADES = -3;
        /// <summary>
        /// Project dataset supplied by Iniciar. Only CargarPara reads it, taking the user units and
        /// unit equivalences from its Entorno.
        /// </summary>
        private DatasetACV dsAire;

        /// <summary>
        /// Name of the selected item, obtained from GetNombreItem. It throws whenever SelectedIndex
        /// is -1, so callers check the selection first. Assigning the property has no effect.
        /// </summary>
        public string Nombre
            {
            get
                {
                if (SelectedIndex != -1)
                    {
                    return GetNombreItem();
                    }
                throw new Exception("[ComboUnidad] - CDatosCombo.ID");
                }

            private set{}
            }

        /// <summary>
        /// Id of the selected unit, read through Get&lt;short&gt;; the special ids 0, -1, -2 and -3
        /// share this range with catalogue ids. It throws when nothing is selected, for example
        /// after a load that matched no item and had no reference unit to fall back on.
        /// </summary>
        public short ID
            {
            get
                {
                if (SelectedIndex != -1)
                    {
                    return Get<short>();                    
                    }
                throw new Exception("[ComboUnidad] - CDatosCombo.ID");
                }

            private set{}
            }

        /// <summary>
        /// Setting a slot does not rebuild the list; the new kinds apply at the next Cargar. Fija1
        /// also sets the mode: PARA sends Cargar to CargarPara, which ignores Fija2..Fija5, and
        /// makes EndInit skip its automatic load.
        /// </summary>
        public TipoUnidad Fija1
            {
            get
                {
                return unidadFija1;
                }
            set
                {
                unidadFija1 = value;
                }
            }

        public TipoUnidad Fija2
            {
            get
                {
                return unidadFija2;
                }
            set
                {
                unidadFija2 = value;
                }
            }

        public TipoUnidad Fija3
            {
            get
                {
                return unidadFija3;
                }
            set
                {
                unidadFija3 = value;
                }
            }

        public TipoUnidad Fija4
            {
            get
                {
                return unidadFija4;
                }
            set
                {
                unidadFija4 = value;
                }
            }

        public TipoUnidad Fija5
            {
            get
                {
                return unidadFija5;
                }
            set
                {
                unidadFija5 = value;
                }
            }

        /// <summary>
        /// Fixed-kind combos fill themselves once initialised, defaulting to UNIDADNULA.
        /// PARA combos are skipped because they need Iniciar to supply the dataset before
        /// Cargar can run.
        /// </summary>
        public override void EndInit()
            {
            base.EndInit();

            if (unidadFija1 != TipoUnidad.PARA)
                {
                Cargar(GCUnidades.UNIDADNULA);
                }

            // Cleared here and refilled from the selected item's own tooltip each time the tooltip
            // opens.
            ToolTip = "";
            }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
            {
            // A reload clears Items while mutexCargar is raised. The resulting selection change is
            // marked handled before the base raises SelectionChanged. As a result, handlers
            // attached the usual way do not react to the list emptying, such as the one
            // ComboUnidadRefUnidad adds to its reference combo. Selections made later in the same
            // reload arrive with the counter back at zero and do propagate.
            if (mutexCargar > 0)
                {
                e.Handled = true;
                }
            base.OnSelectionChanged(e);
            }

        protected override void OnToolTipOpening(ToolTipEventArgs e)
            {
            // Assumes every item is a ComboBoxItem, as the loaders' casts also do. With nothing
            // selected the tooltip becomes an empty string.
            ToolTip = SelectedIndex != -1 ? ((ComboBoxItem) SelectedItem).ToolTip : "";
            base.OnToolTipOpening(e);
            }

        /// <summary>
        /// Must be called before Cargar on a PARA combo, otherwise Cargar throws.
        /// </summary>
        public void Iniciar(DatasetACV dsAire)
            {
            // Only stores the dataset; Cargar still has to be called afterwards to fill the list.
            this.dsAire = dsAire;
            }

        /// <summary>
        /// Rebuilds the items and selects id where it is listed. PARA mode lists project
        /// units; otherwise the list is built from the five fixed kinds.
        /// </summary>
        public virtual void Cargar(short id)
            {
            // In PARA mode without Iniciar this throws before the list is touched, so the previous
            // items stay in place.
            if (unidadFija1 == Globales.TipoUnidad.PARA)
                {
                if (dsAire == null)
                    {
                    throw new Exception("[ComboUnidad] dsAire = null");
                    }

                CargarPara(id);
                }
            else
                {
                // Slot order does not matter: each slot only sets a kind flag in CargarNormal, and
                // NINGUNA or duplicate slots add nothing extra.
                Globales.TipoUnidad[] tipos =
                    {
                        unidadFija1, unidadFija2, unidadFija3, unidadFija4,
                        unidadFija5
                    };
                CargarNormal(id,tipos);
                }
            }

        /// <summary>
        /// Loads the list as if only the kind of id were accepted, then restores the five slots so
        /// later Cargar calls use the configured kinds again. Cargar is virtual, so a subclass
        /// override runs here. The overrides in ComboUnidadRefFuente and ComboUnidadRefUnidad build
        /// from their reference control instead of the slots.
        /// </summary>
        public virtual void CargarBloqueada(short id)
            {
            // The slots are saved first so the configured kinds survive the temporary single-kind
            // load.
            Globales.TipoUnidad aux1=unidadFija1;
            Globales.TipoUnidad aux2 = unidadFija2;
            Globales.TipoUnidad aux3 = unidadFija3;
            Globales.TipoUnidad aux4 = unidadFija4;
            Globales.TipoUnidad aux5 = unidadFija5;

            unidadFija2 = TipoUnidad.NINGUNA;
            unidadFija3 = TipoUnidad.NINGUNA;
            unidadFija4 = TipoUnidad.NINGUNA;
            unidadFija5 = TipoUnidad.NINGUNA;
            // For example, an id whose catalogue kind is Masa leaves a single slot set to Masa, so
            // only mass units are listed and id is selected among them. An id of kind NINGUNA
            // leaves an empty list.
            unidadFija1 = GCUnidades.GetTipoUnidad(id);
            Cargar(id);

            unidadFija1 = aux1;
            unidadFija2 = aux2;
            unidadFija3 = aux3;
            unidadFija4 = aux4;
            unidadFija5 = aux5;
            }

        protected void CargarNormal(short id, TipoUnidad[] tipos)
            {
            // Clearing drops the selection. The counter brackets only the clear, so selections
            // made while refilling are raised normally.
            mutexCargar++;
            Items.Clear();
            mutexCargar--;
            bool hSuperficie = false;
            bool hUnidad = false;
            bool hVolumen = false;
            bool hDistancia = false;
            bool hMasa = false;
            bool hPasajeros = false;
            bool hTiempo = false;
            bool hEnergia = false;
            bool hPotencia = false;
            bool hRadiactividad = false;
            bool hCoste = false;
            // Each slot turns on one flag. Repeated kinds and NINGUNA are harmless, and kinds
            // without a case here, such as PARA, are ignored.
            foreach (Globales.TipoUnidad t in tipos)
                {
                switch (t)
                    {
                    case Globales.TipoUnidad.Unidad:
                        hUnidad = true;
                        break;

                    case Globales.TipoUnidad.Pasajeros_TM:
                        hPasajeros = true;
                        break;

                    case Globales.TipoUnidad.Superficie:
                        hSuperficie = true;
                        break;

                    case Globales.TipoUnidad.Masa:
                        hMasa = true;
                        break;

                    case Globales.TipoUnidad.Distancia:
                        hDistancia = true;
                        break;

                    case Globales.TipoUnidad.Volumen:
                        hVolumen = true;
                        break;

                    case Globales.TipoUnidad.Tiempo:
                        hTiempo = true;
                        break;

                    case Globales.TipoUnidad.Energia:
                        hEnergia = true;
                        break;

                    case Globales.TipoUnidad.Potencia:
                        hPotencia = true;
                        break;

                    case Globales.TipoUnidad.Radiactividad:
                        hRadiactividad = true;
                        break;

                    case Globales.TipoUnidad.Coste:
                        hCoste = true;
                        break;

                    // TODAS turns on every kind except Pasajeros_TM, which must be requested on its
                    // own.
                    case Globales.TipoUnidad.TODAS:
                        hUnidad = true;
                        hSuperficie = true;
                        hMasa = true;
                        hDistancia = true;
                        hVolumen = true;
                        hTiempo = true;
                        hEnergia = true;
                        hPotencia = true;
                        hRadiactividad = true;
                        hCoste = true;
                        break;
                    }
                }
            // bandera picks the background of the group being added: true gives WhiteSmoke, false
            // the system window brush.
            bool bandera = false;
            if (hPasajeros)
                {
                // Special items go on top in a fixed order, passengers/tonnes first and then
                // units. They keep the default background and take their tooltip from the
                // catalogue description.
                int index = AñadirItem(UNIDADPASAJEROS_TM, GCUnidades.GetNombreUnidad(UNIDADPASAJEROS_TM));
                ((ComboBoxItem) Items[index]).ToolTip =
                    GCUnidades.GetDescripcion(UNIDADPASAJEROS_TM);
                }
            if (hUnidad)
                {
                int index = AñadirItem(UNIDADUNIDADES, GCUnidades.GetNombreUnidad(UNIDADUNIDADES));
                ((ComboBoxItem) Items[index]).ToolTip =
                    GCUnidades.GetDescripcion(UNIDADUNIDADES);
                }
            // The first special item is preselected. bandera starts true so the first kind group
            // gets the WhiteSmoke band, setting it apart from the special items above. Without
            // special items the first group uses the window brush.
            if (hUnidad || hPasajeros)
                {
                SelectedIndex = 0;
                bandera = true;
                }
            // Index order is fixed: 0 area, 1 mass, 2 distance, 3 volume, 4 time, 5 energy, 6 power,
            // 7 radioactivity, 8 cost. The display order follows
            // it.
            List<Grupo>[] grupos =
            {
                new List<Grupo>(), new List<Grupo>(), new List<Grupo>(),
                new List<Grupo>(), new List<Grupo>(), new List<Grupo>(),
                new List<Grupo>(), new List<Grupo>(), new List<Grupo>()
            };
            
            
            // Inclusive range over predefined unit ids; ids marked NINGUNA in the table are
            // skipped.
            for (short i = GCUnidades.UNIDADNORMALPRIMERA; i <= GCUnidades.UNIDADESPREDEFINIDAS; i++)
                {
                // Each id has one kind, so it lands in at most one group even when every kind is
                // enabled through TODAS.
                Globales.TipoUnidad tipo = GCUnidades.GetTipoUnidad(i);

                if (tipo == Globales.TipoUnidad.NINGUNA)
                    {
                    continue;
                    }

                string nombre = GCUnidades.GetNombreUnidad(i);
                if ((tipo == Globales.TipoUnidad.Superficie) && hSuperficie)
                    {
                    grupos[0].Add(new Grupo
                        {
                            Idu = i,
                            Nombre = nombre,
                            Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }
                if ((tipo == Globales.TipoUnidad.Masa) && hMasa)
                    {
                    grupos[1].Add(new Grupo
                        {
                            Idu = i,
                            Nombre = nombre,
                            Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }
                if ((tipo == Globales.TipoUnidad.Distancia) && hDistancia)
                    {
                    grupos[2].Add(new Grupo
                        {
                            Idu = i,
                            Nombre = nombre,
                            Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }
                if ((tipo == Globales.TipoUnidad.Volumen) && hVolumen)
                    {
                    grupos[3].Add(new Grupo
                        {
                            Idu = i,
                            Nombre = nombre,
                            Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }
                if ((tipo == Globales.TipoUnidad.Tiempo) && hTiempo)
                    {
                    grupos[4].Add(new Grupo
                        {
                            Idu = i,
                            Nombre = nombre,
                            Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }
                if ((tipo == Globales.TipoUnidad.Energia) && hEnergia)
                    {
                    grupos[5].Add(new Grupo
                        {
                            Idu = i,
                            Nombre = nombre,
                            Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }
                if ((tipo == Globales.TipoUnidad.Potencia) && hPotencia)
                    {
                    grupos[6].Add(new Grupo
                        {
                            Idu = i,
                            Nombre = nombre,
                            Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }
                
                if ((tipo == Globales.TipoUnidad.Radiactividad) && hRadiactividad)
                    {
                    grupos[7].Add(new Grupo
                        {
                            Idu = i,
                            Nombre = nombre,
                            Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }
                if ((tipo == Globales.TipoUnidad.Coste) && hCoste)
                    {
                    grupos[8].Add(new Grupo
                        {
                            Idu = i,
                            Nombre = nombre,
                            Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }
                }
            for (byte i=0; i<grupos.Length; i++)
                {
                // Within a kind, units are shown alphabetically by name using culture-aware
                // string.CompareTo, not in id order.
                grupos[i].Sort((x, y) => x.Nombre.CompareTo(y.Nombre));
                foreach (Grupo g in grupos[i])
                    {
                    // Items are appended in display order, so a selection set here replaces any
                    // set for an earlier item.
                    int index =AñadirItem(g.Idu, g.Nombre);
                    ((ComboBoxItem) Items[index]).Background = bandera ? Brushes.WhiteSmoke : SystemColors.WindowBrush;
                    ((ComboBoxItem) Items[index]).BorderBrush = bandera ? Brushes.WhiteSmoke : SystemColors.WindowBrush;
                    ((ComboBoxItem) Items[index]).ToolTip = g.Tooltip;
                    // An exact match for id selects the item.
                    if (g.Idu == id)
                        {
                        SelectedItem = Items[index];
                        }
                    // Reference units act as defaults. With id UNIDADNULA each reference unit
                    // reselects, so the last one in display order wins. Otherwise a reference unit
                    // is taken only while nothing is selected, and a later exact match for id
                    // still replaces it. A preselected special item blocks this fallback unless id
                    // is UNIDADNULA.
                    if (GCUnidades.EsReferencia(g.Idu))
                        {
                        if ((id == GCUnidades.UNIDADNULA) || (SelectedIndex == -1))
                            {
                            SelectedItem = Items[index];
                            }
                        }
                    }
                // Bands alternate only across groups that added items, so empty kinds do not break
                // the pattern. For example, with units, mass and volume requested: the units item
                // keeps the default background, mass is WhiteSmoke and volume gets the window
                // brush. The i < 8 test skips the flip after the last group, which nothing
                // follows.
                if ((i < 8) && grupos[i].Count > 0)
                    {
                    bandera = !bandera;
                    }
                }
            }

        /// <summary>
        /// Lists the functional and declared units first, then project user units that have at least one
        /// equivalence, then the predefined kinds the project's equivalences use. Requires dsAire.
        /// </summary>
        private void CargarPara(short idUa)
            {
            // Same guarded clear as in CargarNormal, so the emptying does not reach ordinary
            // SelectionChanged handlers.
            mutexCargar++;
            Items.Clear();
            mutexCargar--;
            // The functional and declared units are always listed, and one of them is selected by
            // default. A later match for idUa replaces that selection.
            int indexFuncional = AñadirItem(UNIDADFUNCIONAL, GCUnidades.GetNombreUnidad(UNIDADFUNCIONAL));
            int indexDeclarada = AñadirItem(UNIDADDECLARADA, GCUnidades.GetNombreUnidad(UNIDADDECLARADA));
            // idUa -1 picks the declared unit; any other id starts at the functional unit.
            if (idUa == UNIDADDECLARADA)
                {
                SelectedIndex = indexDeclarada;
                }
            else
                {
                SelectedIndex = indexFuncional;
                }

            bool bandera = false;
            List<Grupo> usuario = new List<Grupo>();
            // A user unit is listed once if any equivalence has it as IduCantidad. The break stops
            // at the first match, so several equivalences do not duplicate it. Units with no
            // equivalence are left out.
            foreach (UnidadUsuario uu in dsAire.Entorno.UnidadUsuarioFK)
                {
                foreach (EquivalenciaUnidad eq in dsAire.Entorno.EquivalenciaUnidadFK)
                    {
                    if (eq.IduCantidad == uu.Id)
                        {
                        usuario.Add(
                            new ComboUnidad.Grupo
                                {
                                Idu = uu.Id,
                                Nombre = uu.Nombre
                                });
                        break;
                        }
                    }
                }
            // User units are sorted by name and get no tooltip.
            usuario.Sort((x, y) => x.Nombre.CompareTo(y.Nombre));
            // User units get the WhiteSmoke band, and the flip below then gives the first
            // predefined group the window brush. With no user units the flip makes bandera true
            // instead, so the first predefined group is banded against the two study units.
            if(usuario.Count>0)
                {
                bandera = true;
                }
            foreach(Grupo u in usuario)    
                {
                int index = AñadirItem(u.Idu,u.Nombre);
                ((ComboBoxItem)Items[index]).Background=bandera?Brushes.WhiteSmoke:SystemColors.WindowBrush;
                ((ComboBoxItem)Items[index]).BorderBrush = bandera ? Brushes.WhiteSmoke : SystemColors.WindowBrush;
                if (u.Idu == idUa)
                {
                    SelectedIndex = index;
                }
                }
            bandera = !bandera;

            // Ver cuales utiliza el proyecto
            bool bSuperficie = false;
            bool bVolumen = false;
            bool bDistancia = false;
            bool bMasa = false;
            bool bTiempo = false;
            bool bEnergia = false;
            bool bPotencia = false;
            bool bRadiactividad = false;
            bool bCoste = false;
            // Only equivalences whose IduCantidad is a predefined catalogue id count, so user-unit
            // quantities and the special ids enable no kind. Unidad and Pasajeros_TM have no flag
            // here and are never listed in this mode.
            foreach (EquivalenciaUnidad eq in dsAire.Entorno.EquivalenciaUnidadFK)
                {
                if ((eq.IduCantidad >= GCUnidades.UNIDADNORMALPRIMERA) && (eq.IduCantidad <= GCUnidades.UNIDADESPREDEFINIDAS) )
                    {
                    TipoUnidad tUnidad = GCUnidades.GetTipoUnidad(eq.IduCantidad);
                    if (tUnidad == Globales.TipoUnidad.Superficie)
                        {
                        bSuperficie = true;
                        }
                    if (tUnidad == Globales.TipoUnidad.Volumen)
                        {
                        bVolumen = true;
                        }
                    if (tUnidad == Globales.TipoUnidad.Distancia)
                        {
                        bDistancia = true;
                        }
                    if (tUnidad == Globales.TipoUnidad.Masa)
                        {
                        bMasa = true;
                        }
                    if (tUnidad == Globales.TipoUnidad.Energia)
                        {
                        bEnergia = true;
                        }
                    if (tUnidad == Globales.TipoUnidad.Tiempo)
                        {
                        bTiempo = true;
                        }
                    if (tUnidad == Globales.TipoUnidad.Potencia)
                        {
                        bPotencia = true;
                        }
                    if (tUnidad == Globales.TipoUnidad.Radiactividad)
                        {
                        bRadiactividad = true;
                        }
                    if (tUnidad == Globales.TipoUnidad.Coste)
                        {
                        bCoste = true;
                        }
                    }
                }
            // Same nine-slot kind order as in CargarNormal, so both modes show kinds in the same
            // sequence.
            List<Grupo>[] grupos = {new List<Grupo>(), new List<Grupo>(), new List<Grupo>(),
                new List<Grupo>(), new List<Grupo>(), new List<Grupo>(),
                new List<Grupo>(), new List<Grupo>(), new List<Grupo>()
            };


            for (short i = GCUnidades.UNIDADNORMALPRIMERA; i <= GCUnidades.UNIDADESPREDEFINIDAS; i++)
                {
                Globales.TipoUnidad tipo = GCUnidades.GetTipoUnidad(i);

                if (tipo == Globales.TipoUnidad.NINGUNA)
                    {
                    continue;
                    }

                string nombre = GCUnidades.GetNombreUnidad(i);
                if ((tipo == Globales.TipoUnidad.Superficie) && bSuperficie)
                    {
                    grupos[0].Add(new Grupo
                        {
                        Idu = i,
                        Nombre = nombre,
                        Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }
                if ((tipo == Globales.TipoUnidad.Masa) && bMasa)
                    {
                    grupos[1].Add(new Grupo
                        {
                        Idu = i,
                        Nombre = nombre,
                        Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }
                if ((tipo == Globales.TipoUnidad.Distancia) && bDistancia)
                    {
                    grupos[2].Add(new Grupo
                        {
                        Idu = i,
                        Nombre = nombre,
                        Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }
                if ((tipo == Globales.TipoUnidad.Volumen) && bVolumen)
                    {
                    grupos[3].Add(new Grupo
                        {
                        Idu = i,
                        Nombre = nombre,
                        Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }
                if ((tipo == Globales.TipoUnidad.Tiempo) && bTiempo)
                    {
                    grupos[4].Add(new Grupo
                        {
                        Idu = i,
                        Nombre = nombre,
                        Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }
                if ((tipo == Globales.TipoUnidad.Energia) && bEnergia)
                    {
                    grupos[5].Add(new Grupo
                        {
                        Idu = i,
                        Nombre = nombre,
                        Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }
                if ((tipo == Globales.TipoUnidad.Potencia) && bPotencia)
                    {
                    grupos[6].Add(new Grupo
                        {
                        Idu = i,
                        Nombre = nombre,
                        Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }

                if ((tipo == Globales.TipoUnidad.Radiactividad) && bRadiactividad)
                    {
                    grupos[7].Add(new Grupo
                        {
                        Idu = i,
                        Nombre = nombre,
                        Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }
                if ((tipo == Globales.TipoUnidad.Coste) && bCoste)
                    {
                    grupos[8].Add(new Grupo
                        {
                        Idu = i,
                        Nombre = nombre,
                        Tooltip = GCUnidades.GetDescripcion(i)
                        });
                    }
                }
            // Unlike CargarNormal, groups are not sorted here, so units keep catalogue id order.
            for (byte i = 0; i < grupos.Length; i++)
                {
                
                foreach (Grupo g in grupos[i])
                    {
                    int index = AñadirItem(g.Idu, g.Nombre);
                    ((ComboBoxItem)Items[index]).Background = bandera ? Brushes.WhiteSmoke : SystemColors.WindowBrush;
                    ((ComboBoxItem)Items[index]).BorderBrush = bandera ? Brushes.WhiteSmoke : SystemColors.WindowBrush;
                    ((ComboBoxItem) Items[index]).ToolTip = g.Tooltip;
                    // Matching a predefined unit replaces the study-unit or user-unit selection
                    // made earlier.
                    if ((g.Idu >= GCUnidades.UNIDADNORMALPRIMERA) && (g.Idu == idUa))
                        {
                        SelectedItem = Items[index];
                        }
                    }
                if ((i < 8) && grupos[i].Count > 0)
                    {
                    bandera = !bandera;
                    }

                }
            // The default id always ends with the first item, the functional unit, selected, overriding any match
            // above.
            if (idUa == GCUnidades.UNIDADNULA)
                {
                SelectedIndex = 0;
                }
            }

        /// <summary>
        /// Holds one pending entry (id, display name, tooltip) while a group is collected and, in
        /// CargarNormal, sorted before being added.
        /// </summary>
        private class Grupo
            {
            public short Idu { get; set; }
            public string Nombre { get; set; }
            public string Tooltip { get; set; }
            }

        }
    }
