using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ComplementosInterfaz
{
    /// <summary>
    /// Text box that delays TextChanged until 750 ms pass with no change and no key released, so
    /// filters do not rerun on every keystroke.
    /// </summary>
    public class TextBoxFiltro : TextBox
    {
        DispatcherTimer? timer;
        TextChangedEventArgs? tceArgs;

        /// <summary>
        /// Each key release restarts the countdown; only the last one within the window counts.
        /// </summary>
        protected override void OnKeyUp(System.Windows.Input.KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (timer == null)
            {
                timer = new DispatcherTimer(new TimeSpan(0, 0, 0, 0, 750), System.Windows.Threading.DispatcherPriority.Normal, Tick, this.Dispatcher);
                timer.Start();
                return;
            }
            timer.Stop();
            timer.Start();
        }

        /// <summary>
        /// A real change is stored and marked handled so listeners do not see it yet; a null
        /// argument comes from Tick and replays the last stored change.
        /// </summary>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            if (e != null)
            {
                tceArgs = e;
                e.Handled = true;
                if (timer == null)
                    timer = new DispatcherTimer(new TimeSpan(0, 0, 0, 0, 750), System.Windows.Threading.DispatcherPriority.Normal, Tick, this.Dispatcher);
                timer.Stop();
                timer.Start();
                return;
            }
            else
            {
                if (tceArgs == null)
                    return;
                tceArgs.Handled = false;
            }
            base.OnTextChanged(tceArgs);
        }

        /// <summary>
        /// The timer is dropped after firing, so the next change or key release creates a fresh
        /// one.
        /// </summary>
        private void Tick(object? sender, EventArgs e)
        {
            timer.Stop();
            timer = null;
            OnTextChanged(null);
            tceArgs = null;
        }
    }
}
