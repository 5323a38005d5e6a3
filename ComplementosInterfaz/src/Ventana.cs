/*
 * Base windows for the program's dialogs. Both pass themselves to MsgBox.SetVentana once
 * initialized and call MsgBox.UnsetVentana when closed. Ventana also sets the dialog icon, keeps
 * the window out of the taskbar, and removes the minimize button, plus the maximize button unless
 * BotonMaximizar is true, by editing the window style through user32.
 */
using GMsj;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace ComplementosInterfaz;

public class VentanaBase : Window
{
    protected override void OnInitialized(EventArgs e)
    {
        base.OnInitialized(e);

        MsgBox.SetVentana(this);
    }

    protected override void OnClosed(EventArgs e)
    {
        base.OnClosed(e);

        MsgBox.UnsetVentana();
    }
}

public class Ventana : Window
{
    /// <summary>
    /// Uses the pointer-sized entry points in a 64-bit process and the 32-bit ones otherwise.
    /// </summary>
    private static class PInvokes
    {
        [DllImport("user32.dll", EntryPoint = "GetWindowLongPtr")]
        private static extern long GetWindowLongPtr64(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr")]
        private static extern int SetWindowLongPtr64(IntPtr hWnd, int nIndex, long dwNewLong);

        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong32(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong32(IntPtr hWnd, int nIndex, int dwNewLong);

        public static long GetWindowLongPtr(IntPtr hWnd, int nIndex) =>
            IntPtr.Size == 8 ? GetWindowLongPtr64(hWnd, nIndex) : GetWindowLong32(hWnd, nIndex);

        public static int SetWindowLongPtr(IntPtr hWnd, int nIndex, long dwNewLong) =>
            IntPtr.Size == 8 ? SetWindowLongPtr64(hWnd, nIndex, dwNewLong) : SetWindowLong32(hWnd, nIndex, unchecked((int)dwNewLong));

        public const int WS_MAXIMIZEBOX = 0x10000;
        public const int WS_MINIMIZEBOX = 0x20000;
    }

    /// <summary>
    /// Read in OnApplyTemplate, so it must be set before the template is applied to have any
    /// effect.
    /// </summary>
    public bool BotonMaximizar
    {
        get; set;
    }

    public Ventana()
    {
    }

    /// <summary>
    /// Window around a control that its owner keeps and shows again later: the control is the
    /// content while the window is open and is let go when the window closes.
    /// </summary>
    public Ventana(UserControl contenido)
    {
        Content = contenido;
        Closed += (_, _) => Content = null;
    }

    public override void BeginInit()
    {
        base.BeginInit();

        // Set in BeginInit, before XAML assigns properties, so an Icon given in markup still
        // replaces it.
        Icon = new BitmapImage(new Uri("pack://application:,,,/ComplementosInterfaz;component/Resources/iconoAireDialogos.png"));
    }

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        ShowInTaskbar = false;

        IntPtr hWnd = new WindowInteropHelper(this).Handle;
        // Index -16 selects the window style; only the minimize flag is cleared and the other bits
        // are kept.
        PInvokes.SetWindowLongPtr(hWnd, -16, PInvokes.GetWindowLongPtr(hWnd, -16) & ~PInvokes.WS_MINIMIZEBOX);

        if (!BotonMaximizar)
            PInvokes.SetWindowLongPtr(hWnd, -16, PInvokes.GetWindowLongPtr(hWnd, -16) & ~PInvokes.WS_MAXIMIZEBOX);
    }

    protected override void OnInitialized(EventArgs e)
    {
        base.OnInitialized(e);

        MsgBox.SetVentana(this);
    }
    protected override void OnClosed(EventArgs e)
    {
        base.OnClosed(e);

        MsgBox.UnsetVentana();
    }
}
