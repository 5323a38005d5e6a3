/*
 * Shows the image in grayscale while the control is disabled and restores it when it is enabled
 * again. A metadata override on IsEnabled sends every enabled change to one callback. Disabling
 * saves Source in _fuenteOriginal, turns it into a bitmap and swaps in a gray copy; enabling puts
 * the saved source back. The callback does nothing while Source is null.
 */
using static Globales.Sesion;

namespace ComplementosInterfaz;

public class AutoGrisImage : Image
{
    /// <summary>
    /// Holds the source in use when the control was disabled. It is cleared on enabling, so the
    /// next disable captures whatever source is current then.
    /// </summary>
    private ImageSource? _fuenteOriginal;

    static AutoGrisImage()
    {
        IsEnabledProperty.OverrideMetadata(typeof(AutoGrisImage), new FrameworkPropertyMetadata(true, OnAutoGreyScaleImageIsEnabledPropertyChanged));
    }

    private static void OnAutoGreyScaleImageIsEnabledPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
    {
        var img = (AutoGrisImage)source;
        var valor = (bool)args.NewValue;
        if (img.Source is not null)
        {
            if (!valor)
            {
                img._fuenteOriginal = img.Source;
                var imagenOriginal = ImageSourceToBitmapSource(img);
                img.Source = new FormatConvertedBitmap(imagenOriginal, PixelFormats.Gray32Float, null, 0);
                // Gray32Float carries no alpha, so the original bitmap becomes an opacity mask
                // that keeps transparent pixels transparent in the gray copy.
                img.OpacityMask = new ImageBrush(imagenOriginal);
            }
            else
            {
                if (img.Source is FormatConvertedBitmap imagenGris)
                {
                    // The source kept when disabling is put back, so enabling returns exactly
                    // what was there before.
                    img.Source = img._fuenteOriginal ?? imagenGris.Source;
                }
                img._fuenteOriginal = null;
                img.OpacityMask = null;
            }
        }
    }


    /// <summary>
    /// A BitmapSource is returned as it is and a DrawingImage is rendered; any other source type
    /// throws NotSupportedException.
    /// </summary>
    private static BitmapSource ImageSourceToBitmapSource(AutoGrisImage image)
    {
        if (image.Source is BitmapSource existing)
            return existing;

        // Si es un DrawingImage (o cualquier ImageSource que no es BitmapSource), renderizamos a un RenderTargetBitmap
        if (image.Source is DrawingImage)
        {
            var dummyImage = new Image
            {
                Source = image.Source,
                Width = image.Width,
                Height = image.Height
            };

            // Forzar layout para que tenga dimensiones reales
            dummyImage.Measure(new Size(image.Width, image.Height));
            dummyImage.Arrange(new Rect(0, 0, image.Width, image.Height));
            dummyImage.UpdateLayout();

            // Pixel size is the control's Width and Height rounded up at 96 DPI, so a 16.4 by 10
            // image renders to 17 by 10 pixels.
            var rtb = new RenderTargetBitmap(
                (int)Math.Ceiling(image.Width),
                (int)Math.Ceiling(image.Height),
                96d, 96d,
                PixelFormats.Pbgra32);

            rtb.Render(dummyImage);
            return rtb;
        }

        throw new NotSupportedException(
            "Tipo de ImageSource no soportado: " + image.Source.GetType().Name);
    }
}
