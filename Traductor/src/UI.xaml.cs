/*
 * Merges the shared ResC.ventanas dictionary into every instance, but only the first instance
 * created runs InitializeComponent.
 */
using System.Windows;

namespace Traductor;

public partial class UI : ResourceDictionary
{
    private static UI? _singleton;
    public UI()
    {
        if (_singleton is not null)
        {
            MergedDictionaries.Add(ResC.ventanas);
            return;
        }
        _singleton = this;     
        
        InitializeComponent();
        MergedDictionaries.Add(ResC.ventanas);
    }
    
}
