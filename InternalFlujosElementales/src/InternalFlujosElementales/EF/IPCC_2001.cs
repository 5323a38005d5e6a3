/*
 * Maps five IPCC entity types to their tables. The 2001, 2007 and 2021 types share one column set,
 * and the two 2013 types share another.
 */
using System.ComponentModel.DataAnnotations.Schema;

#nullable disable warnings
namespace InternalFlujosElementales.EF
{
    [Table("IPCC2001")]
    public class IPCC2001 : IIIPCC2001
    {
    }

    [Table("IPCC2007")]
    public class IPCC2007 : IIIPCC2001
    {
    }

    [Table("IPCC2021")]
    public class IPCC2021 : IIIPCC2001
    {
    }

    [Table("IPCC2013")]
    public class IPCC2013 : IIIPCC2013
    {

    }

    [Table("IPCC2013_CF")]
    public class IPCC2013cf : IIIPCC2013
    {

    }
}
