/*
 * Rewrites, in place, the elemental-flow id of each FlujoElemental under each Elemento of the
 * given dataset. Four listed ids are swapped for new ones, and flows with any other id are left
 * untouched.
 */
using DataSetsBase;
using DataSetsBase.ACV;

namespace ConversionesDatosV4.ACVs
{
    internal class A_DS3_21_0_0
    {
        /// <summary>
        /// Alguna conversión genérica de IdFlujoElemental.
        /// </summary>
        public static void ConvertirEntorno(DatasetACV dsantiguo)
        {
            #region A_23_6_4 //BDACV10-14-10g

            // A null Elementos or a null FlujoElementalFK skips that level. No target id is itself
            // a case, so a flow changes at most once and a second call changes nothing.
            if (dsantiguo.Elementos != null)
                foreach (Elemento e in dsantiguo.Elementos)
                    if (e.FlujoElementalFK != null)
                        foreach (FlujoElemental fe in e.FlujoElementalFK)
                            switch (fe.IdFlujoElemental)
                            {
                                case 40864:
                                    fe.IdFlujoElemental = 16003;

                                    break;

                                case 40884:
                                    fe.IdFlujoElemental = 11475;

                                    break;

                                case 79168:
                                    fe.IdFlujoElemental = 11479;

                                    break;

                                case 79319:
                                    fe.IdFlujoElemental = 16004;

                                    break;
                            }

            #endregion A_23_6_4 //BDACV10-14-10g
        }
    }
}
