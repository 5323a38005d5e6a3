/*
 * Picks TemplateSencillo for a tree group holding exactly one environment and TemplateGrupo for
 * every other count, including zero; the item must be a CollectionViewGroup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Aire.AbrirEntorno
{
// Custom style selector class  
    internal class GrupoStyleSelector : StyleSelector
    {
        public Style TemplateSencillo { get; set; }
        public Style TemplateGrupo { get; set; }

        public override Style SelectStyle(object item, DependencyObject container)
        {

            if (((CollectionViewGroup)item).ItemCount != 1)
            {
                return TemplateGrupo;
            }

            return TemplateSencillo;
        }
    }
}
