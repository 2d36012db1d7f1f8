// Stand-in for DotNetBar's desktop alert (DevComponents.DotNetBar.Controls.DesktopAlert) and the small
// DevComponents.DotNetBar enums the code passes to it and to the calendar: a plain borderless window in a
// screen corner that closes after its time and runs the given action with its id when clicked.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eSymbolSet { Awesome, Material }
    public enum eOrientation { Horizontal, Vertical }
}

namespace DevComponents.DotNetBar.Controls
{
    public enum eDesktopAlertColor { Default, White, Orange }
    public enum eAlertPosition { TopLeft, TopRight, BottomLeft, BottomRight }

    public static class DesktopAlert
    {
        public static void Show(string text, string symbol, eSymbolSet symbolSet, Color symbolColor, eDesktopAlertColor alertColor,
            eAlertPosition position, int autoCloseSeconds, long alertId, Action<long> alertClickAction)
        {
            var form = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual, Size = new Size(340, 120) };
            form.BackColor = alertColor == eDesktopAlertColor.White ? Color.White : alertColor == eDesktopAlertColor.Orange ? Color.DarkOrange : Color.FromArgb(45, 45, 48);
            var label = new Label { Dock = DockStyle.Fill, Text = text, Padding = new Padding(10), ForeColor = alertColor == eDesktopAlertColor.White ? Color.Black : Color.White };
            form.Controls.Add(label);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            bool right = position == eAlertPosition.TopRight || position == eAlertPosition.BottomRight;
            bool bottom = position == eAlertPosition.BottomLeft || position == eAlertPosition.BottomRight;
            form.Location = new Point(right ? area.Right - form.Width - 10 : area.Left + 10, bottom ? area.Bottom - form.Height - 10 : area.Top + 10);
            var timer = new Timer { Interval = Math.Max(1, autoCloseSeconds) * 1000 };
            timer.Tick += (s, e) => form.Close();
            form.FormClosed += (s, e) => timer.Dispose();
            label.Click += (s, e) => { form.Close(); alertClickAction?.Invoke(alertId); };
            form.Show();
            timer.Start();
        }
    }
}
