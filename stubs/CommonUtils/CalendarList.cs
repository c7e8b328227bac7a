// Stand-in for the UI library's week grid (CommonUtils.CalendarList): 7 days by 24 hours, each cell on or
// off; a click toggles a cell (a click on a day's name or an hour's number toggles the whole row or column)
// and raises Change.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace CommonUtils
{
    public class CalendarList : UserControl
    {
        const int Days = 7;
        const int Hours = 24;
        const int LabelWidth = 30;
        const int LabelHeight = 16;
        readonly bool[,] m_cells = new bool[Days, Hours];

        public event EventHandler Change;

        public CalendarList()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = SystemColors.Window;
        }

        public bool this[int day, int hour]
        {
            get { return m_cells[day, hour]; }
            set { m_cells[day, hour] = value; Invalidate(); }
        }

        float CellWidth
        {
            get { return (Width - LabelWidth - 1) / (float)Hours; }
        }

        float CellHeight
        {
            get { return (Height - LabelHeight - 1) / (float)Days; }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int hour = (int)((e.X - LabelWidth) / CellWidth);
            int day = (int)((e.Y - LabelHeight) / CellHeight);
            if (e.X < LabelWidth && day >= 0 && day < Days)
                SetRow(day);
            else if (e.Y < LabelHeight && hour >= 0 && hour < Hours)
                SetColumn(hour);
            else if (day >= 0 && day < Days && hour >= 0 && hour < Hours)
                m_cells[day, hour] = !m_cells[day, hour];
            else
                return;
            Invalidate();
            OnChange(EventArgs.Empty);
        }

        void SetRow(int day)
        {
            bool value = !m_cells[day, 0];
            for (int h = 0; h < Hours; h++)
                m_cells[day, h] = value;
        }

        void SetColumn(int hour)
        {
            bool value = !m_cells[0, hour];
            for (int d = 0; d < Days; d++)
                m_cells[d, hour] = value;
        }

        protected virtual void OnChange(EventArgs e)
        {
            if (Change != null)
                Change(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            float cw = CellWidth, ch = CellHeight;
            string[] dayNames = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames;
            for (int h = 0; h < Hours; h += 3)
                TextRenderer.DrawText(g, h.ToString(), Font, new Point(LabelWidth + (int)(h * cw), 1), ForeColor);
            for (int d = 0; d < Days; d++)
            {
                TextRenderer.DrawText(g, dayNames[d], Font, new Point(1, LabelHeight + (int)(d * ch)), ForeColor);
                for (int h = 0; h < Hours; h++)
                {
                    RectangleF cell = new RectangleF(LabelWidth + h * cw, LabelHeight + d * ch, cw, ch);
                    if (m_cells[d, h])
                        g.FillRectangle(SystemBrushes.Highlight, cell);
                    g.DrawRectangle(SystemPens.ControlDark, cell.X, cell.Y, cell.Width, cell.Height);
                }
            }
        }
    }
}
