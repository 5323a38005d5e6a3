/*
 * Builds a database table name from a Tablas value and a Metodos value.
 */
namespace ConversionesDatosV3.InternalGEnums
{
    internal static class MetodosExtensions
    {
        internal static string GetTablaBD(this Metodos metodo, Tablas tabla)
        {
            // Suffixes are picked by the byte value of Metodos, so their order must follow that
            // enum; indexes 4 and 5 both yield _CML.
            string[] strings = [
                "_ILCD", //ILCD
                "_ILCD_EN15804",
                "_EF31", 
                "_AGUA", 
                "_CML", //CML(20)
                "_CML", //CML(15)
                "_RECIPE",  //Recipe
                "_RECIPE_EP_S",
                "_RECIPE_EP_ET",
                "_RECIPE_EP_EA",
                "_RECIPE_EP_EM",
                "_RECIPE_EP_R",
                "_RECIPE_EP",
                "_IPCC2001",  //IPCC
                "_IPCC2007",
                "_IPCC2013",
                "_IPCC2013_CF",
                "_IPCC_ECO",
                "_IPCC2021",
                "_COSTE",//Coste
                "_EF31_EN15804", //EF31 EN15804+A1
                "_IPCC_OECC", "_TRACI",//TRACI
                "_EPD_EN15804_ECO" //EF31 EN15804 (ECO)
            ];

            // For example, a method with value 4 appends _CML to the string form of tabla, and a
            // value past the array's end throws IndexOutOfRangeException.
            return $"{tabla}{strings[(byte)metodo]}";
        }
    }

}
