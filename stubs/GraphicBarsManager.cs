// Stand-in for the library's graphic bars (the VU meters): each bar is a plain control put into its
// parent window, drawn from its range, its value and its settings.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AudioDjStudioApi
{
    public class GraphicBarsManager
    {
        private class GraphicBar : Control
        {
            public int m_nMin = 0, m_nMax = 100, m_nValue = 0;
            public GRAPHIC_BAR_SETTINGS m_settings;
            /// <summary>
            /// With bAutomaticDrop the bar falls back by itself when no new value comes
            /// </summary>
            private Timer m_timerDrop = new Timer { Interval = 50 };

            public GraphicBar()
            {
                DoubleBuffered = true;
                m_timerDrop.Tick += (sender, e) =>
                {
                    if (m_settings.bAutomaticDrop && m_nValue > m_nMin)
                    {
                        m_nValue = Math.Max(m_nMin, m_nValue - Math.Max(1, (m_nMax - m_nMin) / 20));
                        Invalidate();
                    }
                };
                m_timerDrop.Start();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                double fLevel = m_nMax > m_nMin ? (double)(Math.Min(Math.Max(m_nValue, m_nMin), m_nMax) - m_nMin) / (m_nMax - m_nMin) : 0;
                if (m_settings.nOrientation == enumGraphicBarOrientations.GRAPHIC_BAR_ORIENTATION_UP)
                {
                    int nHeight = (int)(Height * fLevel);
                    e.Graphics.FillRectangle(Brushes.LimeGreen, 0, Height - nHeight, Width, nHeight);
                }
                else
                    e.Graphics.FillRectangle(Brushes.LimeGreen, 0, 0, (int)(Width * fLevel), Height);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    m_timerDrop.Dispose();
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Puts a new bar into the parent window at the given place; returns the bar's handle
        /// </summary>
        public IntPtr Create(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight, Color colorBack)
        {
            GraphicBar bar = new GraphicBar { Bounds = new Rectangle(nLeft, nTop, nWidth, nHeight), BackColor = colorBack };
            Control.FromHandle(hWndParent).Controls.Add(bar);
            bar.BringToFront();
            return bar.Handle;
        }

        /// <summary>
        /// The bar of the handle, or null when it is not one (or no more)
        /// </summary>
        private static GraphicBar BarGet(IntPtr hWnd)
        {
            return Control.FromHandle(hWnd) as GraphicBar;
        }

        /// <summary>
        /// Changes the bar of the handle and draws it again
        /// </summary>
        private static enumErrorCodes BarSet(IntPtr hWnd, Action<GraphicBar> change)
        {
            GraphicBar bar = BarGet(hWnd);
            if (bar == null)
                return enumErrorCodes.ERROR_CODE_INVALID_INDEX;
            change(bar);
            bar.Invalidate();
            return enumErrorCodes.ERROR_CODE_OK;
        }

        public enumErrorCodes SetRange(IntPtr hWnd, int nMin, int nMax)
        {
            return BarSet(hWnd, bar => { bar.m_nMin = nMin; bar.m_nMax = nMax; });
        }

        public enumErrorCodes SetValue(IntPtr hWnd, int nValue)
        {
            return BarSet(hWnd, bar => bar.m_nValue = nValue);
        }

        public enumErrorCodes GetGraphicalSettings(IntPtr hWnd, ref GRAPHIC_BAR_SETTINGS settings)
        {
            GraphicBar bar = BarGet(hWnd);
            if (bar == null)
                return enumErrorCodes.ERROR_CODE_INVALID_INDEX;
            settings = bar.m_settings;
            return enumErrorCodes.ERROR_CODE_OK;
        }

        public enumErrorCodes SetGraphicalSettings(IntPtr hWnd, GRAPHIC_BAR_SETTINGS settings)
        {
            return BarSet(hWnd, bar => bar.m_settings = settings);
        }
    }
}
