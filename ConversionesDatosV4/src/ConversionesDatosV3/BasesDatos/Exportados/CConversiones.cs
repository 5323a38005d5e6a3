/*
 * Answers lookups needed while converting data between dataset versions: names and whole records
 * from the Ecoinvent contexts, id checks against a SQLite table, and membership tests against id
 * lists from embedded JSON resources. The Ecoinvent holder is created lazily; bdEcoCompleto
 * records whether every version was loaded, and Eco_Cargar rebuilds the holder when not. The JSON
 * lists are static, read on first use and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV3.BasesDatos.Exportados;

internal class CConversiones : IDisposable
{
    CSQLite bd = new();
    EF.CEcoinvent bdEco;
    /// <summary>
    /// Set only after Iniciar() loaded every version, never by the single-version load in
    /// GetNombres.
    /// </summary>
    bool bdEcoCompleto;
    #region dispose

    private bool disposedValue;

    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                //El código de DISPOSE generado poner dentro del disposing
                if (bd != null)
                {
                    bd.Dispose();
                    bd = null;
                }
                if (bdEco != null)
                {
                    bdEco.Dispose();
                    bdEco = null;
                }
                //Clean up Db Contexts for EF
            }
            disposedValue = true;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
#endregion
    #region DS3.0.10.0-DS3.1.0.0

    internal bool DS3_0_10_0DS3_1_0_0GetNombres(int id_agregado, ref string nombre)
    {
        // Only this version is loaded and bdEcoCompleto stays false, so a later Eco_Cargar
        // replaces this holder; an existing holder is reused as is.
        uint vE = ConversionesDatosV3.InternalGEnums.VersionEcoinvent._30800;
        if (bdEco == null)
        {
            bdEco = new EF.CEcoinvent();
            if (!bdEco.Iniciar(vE))
            {
                return false;
            }
        }
        // False when this version's files were absent, even though Iniciar returned true.
        if (bdEco.EstaListo(vE, out _))
        {
            // Find returns null for an unknown id, and then false is returned.
            var agregado = bdEco.CtxC[vE].Ecoinvent.Find(id_agregado);
            if (agregado == null)
            {
                return false;
            }
            nombre = agregado.Nombre;
            return true;
        }
        return false;
    }
#endregion
    #region DS3.0.3.1-DS3.0.9.0

    internal bool DS3_0_3_1DS3_0_9_0_Get_por_pasajero(int id_vehiculo, ref bool? dt)
    {
        return false;
    }
#endregion
    #region DSF3.13.0.0DSF3.14.0.0
    static private List<uint> ids_DSF3_13_0_0DSF3_14_0_0_FlujoElemental;

    internal bool DSF3_13_0_0DSF3_14_0_0_FlujoElementalValido(long id, ref bool ok)
    {
        // Read once from the embedded resource and kept in the static field for every later call
        // and instance.
        if (ids_DSF3_13_0_0DSF3_14_0_0_FlujoElemental == null)
        {
            using Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ImportarExportar.ConversionesDatosV3.BaseDatos.Recursos.fe_dsf3_13_0_0dsf3_14_0_0.json");
            using StreamReader reader = new StreamReader(stream);
            ids_DSF3_13_0_0DSF3_14_0_0_FlujoElemental = JsonSerializer.Deserialize<List<uint>>(reader.ReadToEnd());

        }
        // ok is true only for exactly one match: with the list [5, 7, 7], id 5 gives true but id 7
        // gives false, and a negative id matches nothing.
        var idsN = ids_DSF3_13_0_0DSF3_14_0_0_FlujoElemental.Where(x => x == id).ToList();
        ok = idsN.Count == 1;
        return true;
    }
    static private List<uint> ids_DSF3_13_0_0DSF3_14_0_0_FlujoFantasma;
    internal bool DSF3_13_0_0DSF3_14_0_0_EcoinventValido(long id, ref bool ok)
    {
        long? cnt = null;
        // The id is written as ulong, so -1 becomes 18446744073709551615.
        var res = bd.SQLSelectEscalar($"SELECT COUNT(id) FROM ECOINVENT_ID WHERE id = {(ulong)id}", ref cnt);
        // ok is only ever set to true; otherwise it keeps the caller's value, and the return value
        // reports whether the query ran.
        if (res && cnt != null && cnt == 1)
        {
            ok = true;
        }
        return res;
    }
    internal bool DSF3_13_0_0DSF3_14_0_0_FantasmaValido(long id, ref bool ok)
    {
        if (ids_DSF3_13_0_0DSF3_14_0_0_FlujoFantasma == null)
        {
            using Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ImportarExportar.ConversionesDatosV3.BaseDatos.Recursos.ft_dsf3_13_0_0dsf3_14_0_0.json");
            using StreamReader reader = new StreamReader(stream);
            ids_DSF3_13_0_0DSF3_14_0_0_FlujoFantasma = JsonSerializer.Deserialize<List<uint>>(reader.ReadToEnd());
        }
        // Same rule as for elemental flows, against the second list.
        var idsN = ids_DSF3_13_0_0DSF3_14_0_0_FlujoFantasma.Where(x => x == id).ToList();
        ok = idsN.Count == 1;
        return true;
    }
#endregion    
    #region obtencion fantasmas

    /// <summary>
    /// Fills cache with the Ecoinvent records for ids, keyed by Id and overwriting existing
    /// entries; cache must already exist.
    /// </summary>
    public void Eco_Cargar(List<ulong> ids, ref Dictionary<ulong, DataSetsBase3_17_3_2.Ecoinvent.Ecoinvent> cache)
    {
        if (bdEco == null || !bdEcoCompleto)
        {
            bdEco?.Dispose();
            bdEco = new EF.CEcoinvent();
            if (!bdEco.Iniciar())
            {
                throw new Exception("CConversiones [126]: Ecoinvent not available");
            }
            bdEcoCompleto = true;
        }
        uint[] versiones = ConversionesDatosV3.InternalGEnums.VersionEcoinvent.GetLista();
        for (int x = 0; x < versiones.Length; x++)
        {
            uint version = versiones[x];
            // Example: ids 10, 11 and 12 with only 10 and 12 in this version give "10,12" for the
            // IN list; AsParallel may change the order, which IN ignores. Versions with no ids are
            // skipped.
            var cond = string.Join(',', ids.AsParallel().Where(x => ConversionesDatosV3.InternalGEnums.VersionEcoinvent.GetVersion(x) == version));
            if (!string.IsNullOrEmpty(cond))
            {
                // Ids of a version whose files were not found raise an exception instead of a
                // partial result.
                if (bdEco.EstaListo(version, out _))
                {
                    if (!string.IsNullOrEmpty(cond))
                    {
                        foreach (DataSetsBase3_17_3_2.Ecoinvent.Ecoinvent e in bdEco.CtxC[version].Ecoinvent.FromSqlRaw($"SELECT * FROM ECOINVENT WHERE id IN ({cond})"))
                        {
                            cache[e.Id] = e;
                        }
                    }
                }
                else
                {
                    throw new Exception("Ecoinvent v");
                }
            }
        }
    }
#endregion

}
