/*
 * Rebuilds the stored compound list of user datasets from their composition rows. Outside SQL
 * Server, the pending ids are ordered so that each set comes after the pending user datasets it
 * uses, and then each set is regenerated in turn. Regenerating gathers the compounds of each
 * referenced source, merges rows of the same compound while reconciling units, scales for
 * self-references and saves the result. Referenced user datasets are read back from the store, so
 * they must be saved first. The first failure ends the run with a byte code.
 */
using System.Linq;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using Ecoinvent = DataSetsBase.Ecoinvent;
using BDFuentes.ClasesInternas.Flujos;
using PasarelaBD;
using static Globales.Unidades;
using static Globales.Fuentes;

namespace BDExternas;

internal class CRegenarComposicion
{
    /// <summary>
    /// Returns 0 without regenerating anything when CEstado reports SQL Server; otherwise it
    /// returns the code from RegenerarComposicionV38.
    /// </summary>
    public byte Procesar(IProgress<int> estado)
    {
        if (CEstado.EsSQLServer())
            return 0;
        return RegenerarComposicionV38(estado);
    }

    /// <summary>
    /// Result codes are 0 for success, 2 when the pending ids cannot be read, 3 when a composition
    /// cannot be loaded, and 4 when saving fails.
    /// </summary>
    private byte RegenerarComposicionV38(IProgress<int> estado)
    {
        byte procesados = 0;
        List<uint> pendientes = [];
        List<uint> ordenados = [];
        if (!CBDExternas.GetIdsVacios(ref pendientes))
        {
            return 2;
        }

        int index = 0;
        int porProbar = pendientes.Count;
        // A set moves to ordenados once none of its user-dataset rows points to another pending
        // set, and the scan then restarts from the first pending set. For example, if A uses B: A
        // is tried and skipped, B moves, then A moves.
        while (pendientes.Count > 0)
        {
            List<DatasetUPR> listaCo = [];
            if (!CargarListaComposicion(ref listaCo, pendientes[index]))
            {
                return 3;
            }

            bool sinDependencias = true;
            foreach (DatasetUPR item in listaCo)
            {
                // Self-references don't count as dependencies, because GuardarLCI treats them as a
                // share of the set's own output.
                if (item.Tipo == GEnums.TipoFlujo.DatasetUsuario && item.IdDataset != pendientes[index] && pendientes.Contains(item.IdDataset.Value))
                {
                    sinDependencias = false;
                    break;
                }
            }

            if (sinDependencias)
            {
                ordenados.Add(pendientes[index]);
                pendientes.RemoveAt(index);
                index = 0;
                porProbar = pendientes.Count;
                continue;
            }

            // porProbar counts how many sets are still to be tried in this pass. When it reaches
            // zero, every remaining set depends on another remaining one, so the first one is taken
            // anyway to break the cycle.
            porProbar--;
            index++;
            if (porProbar == 0)
            {
                ordenados.Add(pendientes[0]);
                pendientes.RemoveAt(0);
                index = 0;
                porProbar = pendientes.Count;
            }
        }

        foreach (uint id in ordenados)
        {
            // Progress is reported before each set, so with 4 sets it reads 0, 25, 50 and 75.
            estado.Report(procesados++ * 100 / ordenados.Count);
            byte resultado = Regenerar(id);
            if (resultado != 0)
            {
                return resultado;
            }
        }

        return 0;
    }

    private static byte Regenerar(uint id)
    {
        List<DatasetUPR> listaCo = [];
        if (!CargarListaComposicion(ref listaCo, id))
        {
            return 3;
        }

        if (!GuardarLCI(id, listaCo))
        {
            return 4;
        }

        return 0;
    }

    /// <summary>
    /// Appends rather than replaces, so callers pass an empty list. It fetches every UPR row, keeps
    /// those whose IdPadre is idBase, and fails only when GetUPR returns Error.
    /// </summary>
    private static bool CargarListaComposicion(ref List<DatasetUPR> listaCo, uint idBase)
    {
        if (GCFuentes.Usuario.Flujos.GetUPR(out List<DatasetUPR> listaUPR) == GEnums.ResultadoBDOnline.Error)
            return false;
        foreach (DatasetUPR upr in listaUPR)
        {
            if (upr.IdPadre == idBase)
            {
                listaCo.Add(upr);
            }
        }
        return true;
    }

    private static bool GuardarLCI(uint idBase, List<DatasetUPR> lista)
    {
        // Compounds of all user datasets are read fresh on each call, which lets sets saved
        // earlier in the ordered run be seen here.
        if (GCFuentes.Usuario.Flujos.GetCompuestos(out List<DatasetCompuesto> listaComp) == GEnums.ResultadoBDOnline.Error)
            return false;

        double fuentesRelativas = 0;
        List<DatasetCompuesto> datos = [];
        foreach (DatasetUPR flujo in lista)
        {
            // Compounds from SytaLia, Ecoinvent and other user datasets are added with their own
            // stored quantities. The row's Cantidad is used only for elemental rows and
            // self-references.
            if (flujo.Tipo == GEnums.TipoFlujo.SytaLia)
            {
                AñadirCompuestos(idBase, datos, GCFuentes.SytaLia.GetDS.Compuestos.AsParallel().Where(x => x.IdDataset == flujo.IdSytaLia).ToList());
                continue;
            }
            if (flujo.Tipo == GEnums.TipoFlujo.Elemental)
            {
                List<DatasetCompuesto> comp = [new DatasetCompuesto { IdCompuesto = flujo.IdCompuesto!.Value, Cantidad = flujo.Cantidad, IduCantidad = flujo.IduCantidad }];
                AñadirCompuestos(idBase, datos, comp);
                continue;
            }
            if (flujo.Tipo == GEnums.TipoFlujo.EcoInvent)
            {
                List<DatasetCompuesto> comp = [];
                List<Ecoinvent.Compuesto> lComp = [];
                if (!GCFuentes.Ecoinvent.Flujos.GetCompuestos(flujo.IdEcoinvent!.Value, ref lComp))
                    return false;

                foreach (var cmp in lComp)
                {
                    comp.Add(new DatasetCompuesto { IdCompuesto = cmp.IdCompuesto, Cantidad = (double)cmp.Cantidad, IduCantidad = cmp.IdU_Cantidad });
                }
                AñadirCompuestos(idBase, datos, comp);
            }
            else if (flujo.Tipo == GEnums.TipoFlujo.DatasetUsuario)
            {
                if (flujo.IdDataset == idBase)
                {
                    // A self-reference is kept only while it lies in [0, 1) and the running total
                    // stays below 1. For example, 0.6 followed by 0.5 keeps only 0.6, since 1.1 is
                    // not below 1, so the divisor further down stays positive.
                    if (flujo.Cantidad < 1.0 && flujo.Cantidad >= 0 && fuentesRelativas + flujo.Cantidad < 1.0)
                        fuentesRelativas += flujo.Cantidad;
                    else
                        continue;
                }
                else
                {
                    AñadirCompuestos(idBase, datos, [.. listaComp.AsParallel().Where(x => x.IdDataset == flujo.IdDataset)]);
                }
            }
        }

        if (fuentesRelativas > 0)
        {
            foreach (var item in datos)
            {
                // Dividing by 1 minus the share solves X = D + rX for the gross amount: with r =
                // 0.2, a merged 8 becomes 10.
                item.Cantidad /= (1 - fuentesRelativas);
            }
        }

        return CBDExternas.GuardarCompuestos(idBase, datos);
    }

    /// <summary>
    /// Merges each origin row into destino by compound id, so destino keeps one row per compound.
    /// </summary>
    private static void AñadirCompuestos(uint idBase, List<DatasetCompuesto> destino, List<DatasetCompuesto> origen)
    {
        foreach (DatasetCompuesto flujo in origen)
        {
            SumarFlujosElementales(idBase, destino, flujo.IdCompuesto, flujo.Cantidad, flujo.IduCantidad);
        }
    }

    /// <summary>
    /// Adds valor, given in unidad, to the row for idFlujo, creating the row if it is missing. The
    /// sum is written in whichever unit has the larger SI amount.
    /// </summary>
    private static void SumarFlujosElementales(uint idBase, List<DatasetCompuesto> dt, uint idFlujo, double valor, short unidad)
    {
        DatasetCompuesto? item = dt.Find(x => x.IdCompuesto == idFlujo);
        // Nueva línea
        if (item == null)
        {
            // Ids are 1-based and follow insertion order, because rows are only appended to dt.
            dt.Add(new()
            {
                Id = (uint)(dt.Count + 1),
                IdDataset = idBase,
                IdCompuesto = idFlujo,
                Cantidad = valor,
                IduCantidad = unidad
            });
            return;
        }
        // Suma línea
        double cantidadActual = GCUnidades.ConvertirSI(item.IduCantidad, item.Cantidad);
        // Example: an existing 500 in a unit worth 0.001 SI gives 0.5, and a new 2 in a unit worth
        // 1 SI gives 2. The factor is 0.001, and the row becomes 2.5 in the new unit.
        if (GCUnidades.ConvertirSI(unidad, valor) > cantidadActual) // Parto de la unidad con mayor magnitud
        {
            double factorNuevoAUnidad = GCUnidades.ConvertirSI(item.IduCantidad, 1); // Calculo el factor al SI de la unidad de la línea
            factorNuevoAUnidad = GCUnidades.ConvertirSIaUnidad(unidad, factorNuevoAUnidad); // Calculo el factor de conversión de la unidad fuente a la unidad destino
            try
            {
                item.Cantidad = valor + item.Cantidad * factorNuevoAUnidad;
            }
            catch (OverflowException) // El double ha excedido la capacidad máxima
            {
                // Unifico la unidad para aprovechar la cobertura del double por completo y minimizar la posibilidad de overflow
                double numero2 = valor;
                short unidad2 = unidad;
                // In this path the incoming value and unit are normalized first, and the factor is
                // recomputed toward the normalized unit before summing again.
                GCUnidades.GetValorNormalizado(ref numero2, ref unidad2);
                valor = numero2;
                unidad = unidad2;

                factorNuevoAUnidad = GCUnidades.ConvertirSI(item.IduCantidad, 1);
                factorNuevoAUnidad = GCUnidades.ConvertirSIaUnidad(unidad, factorNuevoAUnidad);
                item.Cantidad = valor + item.Cantidad * factorNuevoAUnidad;
            }
            item.IduCantidad = unidad;
        }
        else // Parto de la unidad de la línea
        {
            // Equal SI amounts also land here and keep the row's unit. The factor converts one
            // incoming unit into the row's unit.
            double factorNuevoAUnidad = GCUnidades.ConvertirSI(unidad, 1);
            factorNuevoAUnidad = GCUnidades.ConvertirSIaUnidad(item.IduCantidad, factorNuevoAUnidad);
            try
            {
                item.Cantidad += valor * factorNuevoAUnidad;
            }
            catch (OverflowException)
            {
                double val = item.Cantidad;
                short idu = item.IduCantidad;
                // Here the stored row itself is normalized in place, and the incoming value is
                // then converted into the row's new unit before it is added.
                GCUnidades.GetValorNormalizado(ref val, ref idu);
                item.Cantidad = val;
                item.IduCantidad = idu;

                factorNuevoAUnidad = GCUnidades.ConvertirSI(unidad, 1);
                factorNuevoAUnidad = GCUnidades.ConvertirSIaUnidad(item.IduCantidad, factorNuevoAUnidad);
                item.Cantidad += valor * factorNuevoAUnidad;
            }
        }
    }
}
