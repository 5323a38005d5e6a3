/*
 * Defines an attached property that lets a RichTextBox bind to an Ecoinvent dataset. When the
 * property changes, the dataset's description, stored as FlowDocument XAML, is parsed and shown as
 * the box's document.
 */
using System.Windows;
using System.Windows .Controls;
using System.Windows .Documents;
using System.Windows.Markup;
using DataSetsBase;

namespace Ecoinvent;

static class CRichTextBoxHelper
{
    public static readonly DependencyProperty TextoRtfProperty = DependencyProperty.RegisterAttached(
        "TextoRtf",
        typeof(DataSetsBase .Ecoinvent .Ecoinvent ),
        typeof(CRichTextBoxHelper),
        new FrameworkPropertyMetadata(null, OnTextoRtfChanged));

    public static DataSetsBase .Ecoinvent .Ecoinvent GetTextoRtf(DependencyObject obj)
        => (DataSetsBase .Ecoinvent .Ecoinvent )obj.GetValue(TextoRtfProperty);

    public static void SetTextoRtf(DependencyObject obj, DataSetsBase .Ecoinvent .Ecoinvent  value)
        => obj.SetValue(TextoRtfProperty, value);

    private static void OnTextoRtfChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Only RichTextBox targets with a non-null dataset are handled. Setting the property to
        // null leaves the previous document in place.
        if (d is RichTextBox rtb && e.NewValue is DataSetsBase .Ecoinvent .Ecoinvent eco)
        {
            String xaml = eco.Descripcion;
            if (String.IsNullOrEmpty(xaml))
                xaml = "<FlowDocument xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'/>";

            // The cast requires the root element of the description to be a FlowDocument.
            rtb.Document = (FlowDocument )XamlReader .Parse(xaml);
        }
    }
}
