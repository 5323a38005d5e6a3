/*
 * Looks up fixed user-facing messages by key and language. Get sends "es" to the Spanish table and
 * any other value, null included, to the English one. Each table is a switch over the same keys
 * and returns an empty string for a key it lacks.
 */
namespace API_3_19_0_7.Traductor;

internal static class CTraducir
{
    public static string Get(string idioma, string res)
    {
        switch (idioma)
        {
            case "es": return Español(res);
            default: return Ingles(res);
        }
    }
    private static string Ingles(string res)
    {
        switch (res)
        {
            case "funcion_no_valida": return "Invalid funcion";
            // Here and for the unit-type message, both tables append a newline and "Used in:", so
            // further text can follow on the next line.
            case "in use. You cannot delete it.": return "in use. You cannot delete it.\nUsed in:";
            case "LCA": return "LCA";
            case "sf271": return "Element";
            case "Dataset in use. You cannot change unit type.": return "Dataset in use. You cannot change unit type.";
            case "in use. You cannot change unit type.": return "in use. You cannot change unit type.\nUsed in:";
            case "Fuel has been deleted. Please select a different fuel.": return "Fuel has been deleted. Please select a different fuel.";
            case "Deleted user": return "Deleted user";
            case "New life cycle": return "New life cycle";
            case "Incompatible unit detected.": return "Incompatible unit detected.";
        }

        // An unknown key yields "" rather than the key or null, so a missing entry shows as blank
        // text.
        return "";
    }

    private static string Español(string res)
    {

        switch (res)
        {
            case "funcion_no_valida": return "Función no válida";
            case "in use. You cannot delete it.": return "en uso. No se puede borrar.\nUsado en:";
            // Keys are matched exactly and case-sensitively, so "lca" falls through to the empty
            // result.
            case "LCA": return "ACV";
            case "sf271": return "Elemento";
            case "Dataset in use. You cannot change unit type.": return "Dataset en uso. No se puede cambiar el tipo de unidad.";
            case "in use. You cannot change unit type.": return "en uso. No se puede cambiar el tipo de unidad.\nUsado en:";
            case "Fuel has been deleted. Please select a different fuel.": return "El combustible ha sido borrado. Por favor, seleccione un combustible diferente.";
            case "Deleted user": return "Usuario borrado";
            case "New life cycle": return "Nuevo ciclo de vida";
            case "Incompatible unit detected.": return "Unidad incompatible detectada.";
        }
        return "";
    }
}
