/*
 * Declares the land-use report data set as fifteen typed tables built on one generic base.
 * Tabla<TRow> takes a table name, a row factory and a column list. It adds the columns in that
 * order and sends NewRow through the factory, so each row of a table is that table's row class.
 * Each AddXRow passes its arguments to Añadir in column order. The data set's constructor
 * registers all fifteen table instances, and the empty subclasses in the section namespaces reuse
 * the same shape under their own namespace.
 */
using System.Data;

namespace InformeSuelo
{
    /// <summary>
    /// Typed data set behind the land-use report. Each section builder keeps its own instance
    /// (through the DataSetVerificacion of its namespace) and fills its own table; the table
    /// names are the data set names the report definitions declare, after "DataSetVerificacion_".
    /// Columns are added in the order of the AddXRow arguments.
    /// </summary>
    public class DataSetVerificacion : DataSet
    {
        public DataSetVerificacion()
        {
            // DataSetName is also the root element name when the data set is written to or read
            // from XML.
            DataSetName = "DataSetVerificacion";
            // The property initializers below run before this constructor body, so the table
            // instances already exist when AddRange registers them.
            Tables.AddRange([iAlmacen, iCambioSuelo, iConsumo, iEmision, iMateria, iResiduo, iServicio, iVehiculo,
                Coproducto, Subentorno, Generico, EcoinventCalculosF, EcoinventCalculos, CalculosEntorno, Totales]);
        }

        /// <summary>
        /// Each table is created once per data set and is get-only, so callers fill these instances
        /// rather than replace them. A DataTable can belong to only one DataSet, so each
        /// DataSetVerificacion instance holds tables of its own.
        /// </summary>
        public iAlmacenDataTable iAlmacen { get; } = new();
        public iCambioSueloDataTable iCambioSuelo { get; } = new();
        public iConsumoDataTable iConsumo { get; } = new();
        public iEmisionDataTable iEmision { get; } = new();
        public iMateriaDataTable iMateria { get; } = new();
        public iResiduoDataTable iResiduo { get; } = new();
        public iServicioDataTable iServicio { get; } = new();
        public iVehiculoDataTable iVehiculo { get; } = new();
        public CoproductoDataTable Coproducto { get; } = new();
        public SubentornoDataTable Subentorno { get; } = new();
        public GenericoDataTable Generico { get; } = new();
        public EcoinventCalculosFDataTable EcoinventCalculosF { get; } = new();
        public EcoinventCalculosDataTable EcoinventCalculos { get; } = new();
        public CalculosEntornoDataTable CalculosEntorno { get; } = new();
        public TotalesDataTable Totales { get; } = new();

        /// <summary>A table whose rows are of type TRow.</summary>
        public abstract class Tabla<TRow> : TypedTableBase<TRow> where TRow : DataRow
        {
            /// <summary>
            /// The factory comes from each concrete table. NewRowFromBuilder calls it, so NewRow
            /// and Añadir return that table's row subclass.
            /// </summary>
            private readonly Func<DataRowBuilder, TRow> crear;

            /// <summary>
            /// Columns are added in array order, and the values given to Añadir must follow that
            /// order. A repeated column name makes Columns.Add throw DuplicateNameException.
            /// </summary>
            protected Tabla(string nombre, Func<DataRowBuilder, TRow> crear, params (string nombre, Type tipo)[] columnas)
            {
                TableName = nombre;
                this.crear = crear;
                foreach ((string n, Type t) in columnas)
                {
                    Columns.Add(n, t);
                }
            }

            /// <summary>
            /// The cast holds because every row of the table comes from the factory.
            /// </summary>
            public TRow this[int index] => (TRow)Rows[index];

            protected override Type GetRowType() => typeof(TRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => crear(builder);

            /// <summary>
            /// ItemArray assigns by position and converts each value to its column's type. More
            /// values than columns throws. With fewer values, the trailing columns stay DBNull. For
            /// example, AddiEmisionRow(7, "generico", "n", 2.5, "kg", 10.0, "b") sets unidad to
            /// "kg" and total to 10.0.
            /// </summary>
            protected TRow Añadir(params object[] valores)
            {
                TRow fila = (TRow)NewRow();
                fila.ItemArray = valores;
                // None of these tables declares a primary key, so Rows.Add keeps duplicate rows.
                Rows.Add(fila);
                return fila;
            }
        }

        /// <summary>Row of a section table: element id, "generico" or "", and the land-use total.</summary>
        public class FilaSeccion : DataRow
        {
            /// <summary>
            /// The constructor is internal, so code outside this assembly does not build these rows
            /// directly; the section row classes below pass the builder through.
            /// </summary>
            internal FilaSeccion(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>
            /// Every section table declares id_elemento, tipo and total, which these accessors
            /// need. A cell left DBNull throws InvalidCastException on get.
            /// </summary>
            public int id_elemento
            {
                get => (int)this["id_elemento"];
                set => this["id_elemento"] = value;
            }

            public string tipo
            {
                get => (string)this["tipo"];
                set => this["tipo"] = value;
            }

            public double total
            {
                get => (double)this["total"];
                set => this["total"] = value;
            }
        }

        /// <summary>
        /// Base of the rows of the seven tables that are not sections; each of those tables
        /// declares a total column.
        /// </summary>
        public class FilaTotal : DataRow
        {
            internal FilaTotal(DataRowBuilder rb) : base(rb)
            {
            }

            public double total
            {
                get => (double)this["total"];
                set => this["total"] = value;
            }
        }

        /// <summary>
        /// These add no members; as separate types they give each section table's indexer and
        /// AddXRow a row type of its own.
        /// </summary>
        public class iAlmacenRow(DataRowBuilder rb) : FilaSeccion(rb);
        public class iCambioSueloRow(DataRowBuilder rb) : FilaSeccion(rb);
        public class iConsumoRow(DataRowBuilder rb) : FilaSeccion(rb);
        public class iEmisionRow(DataRowBuilder rb) : FilaSeccion(rb);
        public class iMateriaRow(DataRowBuilder rb) : FilaSeccion(rb);
        public class iResiduoRow(DataRowBuilder rb) : FilaSeccion(rb);
        public class iServicioRow(DataRowBuilder rb) : FilaSeccion(rb);
        public class iVehiculoRow(DataRowBuilder rb) : FilaSeccion(rb);
        /// <summary>
        /// Among the FilaTotal tables, only EcoinventCalculosF has an id_elemento column; Generico
        /// and EcoinventCalculos name theirs id and have no typed accessor for it.
        /// </summary>
        public class EcoinventCalculosFRow(DataRowBuilder rb) : FilaTotal(rb)
        {
            public int id_elemento
            {
                get => (int)this["id_elemento"];
                set => this["id_elemento"] = value;
            }
        }

        public class CoproductoRow(DataRowBuilder rb) : FilaTotal(rb);
        public class SubentornoRow(DataRowBuilder rb) : FilaTotal(rb);
        public class GenericoRow(DataRowBuilder rb) : FilaTotal(rb);
        public class EcoinventCalculosRow(DataRowBuilder rb) : FilaTotal(rb);
        public class TotalesRow(DataRowBuilder rb) : FilaTotal(rb);

        /// <summary>
        /// Typed accessors cover total, the four partial totals and totalf; ufuncional, metodo and
        /// subtotal1 to subtotal4 are read only by column name.
        /// </summary>
        public class CalculosEntornoRow(DataRowBuilder rb) : FilaTotal(rb)
        {
            public double total_coproductos
            {
                get => (double)this["total_coproductos"];
                set => this["total_coproductos"] = value;
            }

            public double total_subentornos
            {
                get => (double)this["total_subentornos"];
                set => this["total_subentornos"] = value;
            }

            public double total_ecoinvent
            {
                get => (double)this["total_ecoinvent"];
                set => this["total_ecoinvent"] = value;
            }

            public double total_genericos
            {
                get => (double)this["total_genericos"];
                set => this["total_genericos"] = value;
            }

            /// <summary>
            /// totalf is a string column, unlike the double total.
            /// </summary>
            public string totalf
            {
                get => (string)this["totalf"];
                set => this["totalf"] = value;
            }
        }

        /// <summary>
        /// In this layout total comes before unidad. In columnasUnidadTotal unidad comes first, so
        /// the argument order of AddXRow differs between the two groups.
        /// </summary>
        public class iAlmacenDataTable() : Tabla<iAlmacenRow>("iAlmacen", rb => new iAlmacenRow(rb),
            ("id_elemento", typeof(int)), ("tipo", typeof(string)), ("nombre", typeof(string)), ("factor", typeof(double)),
            ("total", typeof(double)), ("unidad", typeof(string)), ("base", typeof(string)))
        {
            public iAlmacenRow AddiAlmacenRow(int id_elemento, string tipo, string nombre, double factor, double total, string unidad, string @base)
                => Añadir(id_elemento, tipo, nombre, factor, total, unidad, @base);
        }

        /// <summary>
        /// iCambioSuelo has no unidad column and ends with the bool por_unidad2 after base.
        /// </summary>
        public class iCambioSueloDataTable() : Tabla<iCambioSueloRow>("iCambioSuelo", rb => new iCambioSueloRow(rb),
            ("id_elemento", typeof(int)), ("tipo", typeof(string)), ("nombre", typeof(string)), ("factor", typeof(double)),
            ("total", typeof(double)), ("base", typeof(string)), ("por_unidad2", typeof(bool)))
        {
            public iCambioSueloRow AddiCambioSueloRow(int id_elemento, string tipo, string nombre, double factor, double total, string @base, bool por_unidad2)
                => Añadir(id_elemento, tipo, nombre, factor, total, @base, por_unidad2);
        }

        /// <summary>
        /// Same columns and order as iAlmacen.
        /// </summary>
        public class iConsumoDataTable() : Tabla<iConsumoRow>("iConsumo", rb => new iConsumoRow(rb),
            ("id_elemento", typeof(int)), ("tipo", typeof(string)), ("nombre", typeof(string)), ("factor", typeof(double)),
            ("total", typeof(double)), ("unidad", typeof(string)), ("base", typeof(string)))
        {
            public iConsumoRow AddiConsumoRow(int id_elemento, string tipo, string nombre, double factor, double total, string unidad, string @base)
                => Añadir(id_elemento, tipo, nombre, factor, total, unidad, @base);
        }

        /// <summary>The shape of iEmision, iMateria, iResiduo, iServicio and iVehiculo: the unit before the total.</summary>
        private static readonly (string, Type)[] columnasUnidadTotal =
        [
            ("id_elemento", typeof(int)), ("tipo", typeof(string)), ("nombre", typeof(string)), ("factor", typeof(double)),
            ("unidad", typeof(string)), ("total", typeof(double)), ("base", typeof(string))
        ];

        /// <summary>
        /// Five tables share one column array. Tabla only reads it to call Columns.Add, which makes
        /// new columns for each table, so the tables stay separate.
        /// </summary>
        public class iEmisionDataTable() : Tabla<iEmisionRow>("iEmision", rb => new iEmisionRow(rb), columnasUnidadTotal)
        {
            /// <summary>
            /// The arguments follow columnasUnidadTotal: unidad comes before total.
            /// </summary>
            public iEmisionRow AddiEmisionRow(int id_elemento, string tipo, string nombre, double factor, string unidad, double total, string @base)
                => Añadir(id_elemento, tipo, nombre, factor, unidad, total, @base);
        }

        public class iMateriaDataTable() : Tabla<iMateriaRow>("iMateria", rb => new iMateriaRow(rb), columnasUnidadTotal)
        {
            public iMateriaRow AddiMateriaRow(int id_elemento, string tipo, string nombre, double factor, string unidad, double total, string @base)
                => Añadir(id_elemento, tipo, nombre, factor, unidad, total, @base);
        }

        public class iResiduoDataTable() : Tabla<iResiduoRow>("iResiduo", rb => new iResiduoRow(rb), columnasUnidadTotal)
        {
            public iResiduoRow AddiResiduoRow(int id_elemento, string tipo, string nombre, double factor, string unidad, double total, string @base)
                => Añadir(id_elemento, tipo, nombre, factor, unidad, total, @base);
        }

        public class iServicioDataTable() : Tabla<iServicioRow>("iServicio", rb => new iServicioRow(rb), columnasUnidadTotal)
        {
            public iServicioRow AddiServicioRow(int id_elemento, string tipo, string nombre, double factor, string unidad, double total, string @base)
                => Añadir(id_elemento, tipo, nombre, factor, unidad, total, @base);
        }

        public class iVehiculoDataTable() : Tabla<iVehiculoRow>("iVehiculo", rb => new iVehiculoRow(rb), columnasUnidadTotal)
        {
            public iVehiculoRow AddiVehiculoRow(int id_elemento, string tipo, string nombre, double factor, string unidad, double total, string @base)
                => Añadir(id_elemento, tipo, nombre, factor, unidad, total, @base);
        }

        /// <summary>
        /// Coproducto and the tables below have neither id_elemento nor tipo, so their rows derive
        /// from FilaTotal.
        /// </summary>
        public class CoproductoDataTable() : Tabla<CoproductoRow>("Coproducto", rb => new CoproductoRow(rb),
            ("nombre", typeof(string)), ("asignacion", typeof(double)), ("total", typeof(double)))
        {
            public CoproductoRow AddCoproductoRow(string nombre, double asignacion, double total)
                => Añadir(nombre, asignacion, total);
        }

        /// <summary>
        /// Here version is an int; in CalculosEntorno it is a string.
        /// </summary>
        public class SubentornoDataTable() : Tabla<SubentornoRow>("Subentorno", rb => new SubentornoRow(rb),
            ("nombre", typeof(string)), ("version", typeof(int)), ("suelo", typeof(double)), ("uf_entorno", typeof(double)),
            ("uf_subentorno", typeof(double)), ("repeticiones", typeof(double)), ("asignacion", typeof(double)), ("total", typeof(double)))
        {
            public SubentornoRow AddSubentornoRow(string nombre, int version, double suelo, double uf_entorno, double uf_subentorno,
                double repeticiones, double asignacion, double total)
                => Añadir(nombre, version, suelo, uf_entorno, uf_subentorno, repeticiones, asignacion, total);
        }

        /// <summary>
        /// Fourteen columns: id and nombre, then twelve doubles that end with repeticiones,
        /// asignacion and total.
        /// </summary>
        public class GenericoDataTable() : Tabla<GenericoRow>("Generico", rb => new GenericoRow(rb),
            ("id", typeof(int)), ("nombre", typeof(string)), ("suelo", typeof(double)), ("emisiones", typeof(double)),
            ("consumo", typeof(double)), ("materias", typeof(double)), ("emisionus", typeof(double)), ("flujE", typeof(double)),
            ("destruir", typeof(double)), ("residuo", typeof(double)), ("vehnoalm", typeof(double)), ("repeticiones", typeof(double)),
            ("asignacion", typeof(double)), ("total", typeof(double)))
        {
            public GenericoRow AddGenericoRow(int id, string nombre, double suelo, double emisiones, double consumo, double materias,
                double emisionus, double flujE, double destruir, double residuo, double vehnoalm, double repeticiones, double asignacion, double total)
                => Añadir(id, nombre, suelo, emisiones, consumo, materias, emisionus, flujE, destruir, residuo, vehnoalm, repeticiones, asignacion, total);
        }

        /// <summary>
        /// cantidad is stored as text here, while suelo and total are doubles.
        /// </summary>
        public class EcoinventCalculosFDataTable() : Tabla<EcoinventCalculosFRow>("EcoinventCalculosF", rb => new EcoinventCalculosFRow(rb),
            ("id_elemento", typeof(int)), ("nombre", typeof(string)), ("suelo", typeof(double)), ("cantidad", typeof(string)),
            ("total", typeof(double)))
        {
            public EcoinventCalculosFRow AddEcoinventCalculosFRow(int id_elemento, string nombre, double suelo, string cantidad, double total)
                => Añadir(id_elemento, nombre, suelo, cantidad, total);
        }

        /// <summary>
        /// total_elemental comes after total and has no typed accessor, so it is read by column
        /// name.
        /// </summary>
        public class EcoinventCalculosDataTable() : Tabla<EcoinventCalculosRow>("EcoinventCalculos", rb => new EcoinventCalculosRow(rb),
            ("id", typeof(int)), ("nombre", typeof(string)), ("suelo", typeof(double)), ("repeticiones", typeof(double)),
            ("asignacion", typeof(double)), ("total", typeof(double)), ("total_elemental", typeof(double)))
        {
            public EcoinventCalculosRow AddEcoinventCalculosRow(int id, string nombre, double suelo, double repeticiones, double asignacion,
                double total, double total_elemental)
                => Añadir(id, nombre, suelo, repeticiones, asignacion, total, total_elemental);
        }

        /// <summary>
        /// Fourteen columns, in the order Añadir receives them from AddCalculosEntornoRow below.
        /// </summary>
        public class CalculosEntornoDataTable() : Tabla<CalculosEntornoRow>("CalculosEntorno", rb => new CalculosEntornoRow(rb),
            ("nombre", typeof(string)), ("ufuncional", typeof(string)), ("version", typeof(string)), ("metodo", typeof(string)),
            ("total", typeof(double)), ("total_coproductos", typeof(double)), ("total_subentornos", typeof(double)),
            ("total_ecoinvent", typeof(double)), ("total_genericos", typeof(double)), ("subtotal1", typeof(double)),
            ("subtotal2", typeof(double)), ("subtotal3", typeof(double)), ("subtotal4", typeof(double)), ("totalf", typeof(string)))
        {
            public CalculosEntornoRow AddCalculosEntornoRow(string nombre, string ufuncional, string version, string metodo, double total,
                double total_coproductos, double total_subentornos, double total_ecoinvent, double total_genericos, double subtotal1,
                double subtotal2, double subtotal3, double subtotal4, string totalf)
                => Añadir(nombre, ufuncional, version, metodo, total, total_coproductos, total_subentornos, total_ecoinvent, total_genericos,
                    subtotal1, subtotal2, subtotal3, subtotal4, totalf);
        }

        /// <summary>
        /// Two doubles; value has no typed accessor on TotalesRow.
        /// </summary>
        public class TotalesDataTable() : Tabla<TotalesRow>("Totales", rb => new TotalesRow(rb),
            ("total", typeof(double)), ("value", typeof(double)))
        {
            public TotalesRow AddTotalesRow(double total, double value) => Añadir(total, value);
        }
    }
}

// Each section builder names the data set of its own namespace.
namespace InformeAlmacen { public class DataSetVerificacion : InformeSuelo.DataSetVerificacion; }
namespace InformeCambiosSuelo { public class DataSetVerificacion : InformeSuelo.DataSetVerificacion; }
namespace InformeConsumos { public class DataSetVerificacion : InformeSuelo.DataSetVerificacion; }
namespace InformeCoproducto { public class DataSetVerificacion : InformeSuelo.DataSetVerificacion; }
namespace InformeEcoinvent { public class DataSetVerificacion : InformeSuelo.DataSetVerificacion; }
namespace InformeEmisiones { public class DataSetVerificacion : InformeSuelo.DataSetVerificacion; }
namespace InformeEntorno { public class DataSetVerificacion : InformeSuelo.DataSetVerificacion; }
namespace InformeGenerico { public class DataSetVerificacion : InformeSuelo.DataSetVerificacion; }
namespace InformeMaterias { public class DataSetVerificacion : InformeSuelo.DataSetVerificacion; }
namespace InformeServicios { public class DataSetVerificacion : InformeSuelo.DataSetVerificacion; }
namespace InformeSubentorno { public class DataSetVerificacion : InformeSuelo.DataSetVerificacion; }
namespace InformeVehiculos { public class DataSetVerificacion : InformeSuelo.DataSetVerificacion; }
namespace InformeiResiduos { public class DataSetVerificacion : InformeSuelo.DataSetVerificacion; }
