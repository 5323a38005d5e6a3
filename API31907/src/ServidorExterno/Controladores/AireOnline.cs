/*
 * Routes a function name to the first controller that recognizes it, trying a fixed chain of
 * controllers in order. The database context must be set with SetContext before each call, while
 * the session store is fixed at construction. The controllers are passed literal "1" values
 * wherever they take user, domain or session identifiers.
 */
using System;
using System.Text.Json;
using System.Threading.Tasks;
using API_3_19_0_7.BasesDatos.EF.Aire;
using API_3_19_0_7.Controladores;
using API_3_19_0_7.Controladores.ACV;
using API_3_19_0_7.Controladores.Ecoinvent;
using API_3_19_0_7.Controladores.Entorno;
using API_3_19_0_7.Controladores.Fuentes;
using API_3_19_0_7.Controladores.IniciarAire;
using API_3_19_0_7.Controladores.Sesion;
using API_3_19_0_7.Sync;
using API_3_19_0_7.Traductor;

namespace ServidorExterno.Controladores;

public class AireOnline
{
    /// <summary>
    /// This field is replaced on each SetContext call and used by every controller call that
    /// follows.
    /// </summary>
    private DBContextCifradoOnline _context;
    private readonly ISesiones _sesionContext;

    public void SetContext(DBContextCifradoOnline dbContext)
    {
        _context = dbContext;
    }

    public AireOnline(API_3_19_0_7.Sync.ISesiones sesion)
    {
        _sesionContext = sesion;
    }

    /// <summary>
    /// Each controller returns a pair whose first item tells whether it handled the function and
    /// whose second item is the result. The chain stops at the first handled pair, so a name
    /// claimed by two controllers goes to the earlier one.
    /// </summary>
    public async Task<DtoSalida> Get(string funcion, string idioma, object k)
    {
        var entrada = await CEstado.Get(_context, funcion); if (entrada.Item1) return entrada.Item2;
        entrada = await CContadores.Get(_context, funcion); if (entrada.Item1) return entrada.Item2;
        entrada = await CSesion.Get(_context, funcion); if (entrada.Item1) return entrada.Item2;
        entrada = await CUsuario.Get(_context, funcion, "1"); if (entrada.Item1) return entrada.Item2;
        entrada = await CFuentes.Get(_context, funcion, idioma, "1", "1", _sesionContext); if (entrada.Item1) return entrada.Item2;
        entrada = await CEntorno.Get(_context, funcion); if (entrada.Item1) return entrada.Item2;
        entrada = await CDatasetAire.Get(_context, funcion); if (entrada.Item1) return entrada.Item2;
        // CEcoinvent is called without the database context.
        entrada = await CEcoinvent.Get(funcion); if (entrada.Item1) return entrada.Item2;

        // When no controller claims the function, the error message names it, prefixed by the
        // "funcion_no_valida" text translated for the given language.
        throw new Exception($"{CTraducir.Get(idioma, "funcion_no_valida")}: {funcion}");
    }

    public async Task Put(string funcion, string idioma, JsonElement[] dto)
    {
        // Each Put returns true when it handled the function. Unlike Get and Post, an unclaimed
        // function ends here without an error.
        bool encontrado = await CContadores.Put(_context, funcion, dto); if (encontrado) return;
        encontrado = await CUsuario.Put(_context, funcion, dto, "1"); if (encontrado) return;
        encontrado = await CFuentes.Put(_context, funcion, idioma, dto, "1", "1", _sesionContext); if (encontrado) return;
        encontrado = await CDatasetAire.Put(_context, funcion, idioma, dto); if (encontrado) return;
        encontrado = await CEntorno.Put(_context, funcion, dto, "1", _sesionContext); if (encontrado) return;
    }

    /// <summary>
    /// Uses the same first-match chain as Get, but with the controllers that accept input and with
    /// the inputs passed on as JSON elements.
    /// </summary>
    public async Task<DtoSalida> Post(string funcion, string idioma, JsonElement[] dto)
    {
        var entrada = await CUsuario.Post(_context, funcion, dto, "1", _sesionContext); if (entrada.Item1) return entrada.Item2;
        entrada = await CFuentes.Post(_context, funcion, idioma, dto, "1", "1", _sesionContext); if (entrada.Item1) return entrada.Item2;
        entrada = await CDatasetAire.Post(_context, funcion, dto); if (entrada.Item1) return entrada.Item2;
        entrada = await CEntorno.Post(_context, funcion, idioma, dto, "1", "1", _sesionContext); if (entrada.Item1) return entrada.Item2;
        entrada = await CEcoinvent.Post(funcion, dto); if (entrada.Item1) return entrada.Item2;

        throw new Exception($"{CTraducir.Get(idioma, "funcion_no_valida")}: {funcion}");
    }
}
