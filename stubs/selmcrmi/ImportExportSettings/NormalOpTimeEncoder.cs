// Stand-in for the settings library's NormalOpTimeEncoder: the 7 x 24 grid of hours (day, hour)
// in which jobs may run, encoded as 7 groups of 24 characters '1' (on) or '0' (off), one group a
// day, separated by ';'. A missing or short string leaves the remaining hours off.
using System.Text;

namespace selmcrmi.ImportExportSettings
{
    public class NormalOpTimeEncoder
    {
        private bool[,] m_hours = new bool[7, 24];

        public NormalOpTimeEncoder(string timeFrame)
        {
            string[] days = timeFrame.Split(';');
            for (int x = 0; x < 7 && x < days.Length; x++)
            {
                for (int y = 0; y < 24 && y < days[x].Length; y++)
                {
                    m_hours[x, y] = days[x][y] == '1';
                }
            }
        }

        public bool this[int day, int hour]
        {
            get { return m_hours[day, hour]; }
            set { m_hours[day, hour] = value; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            for (int x = 0; x < 7; x++)
            {
                if (x > 0)
                {
                    sb.Append(';');
                }
                for (int y = 0; y < 24; y++)
                {
                    sb.Append(m_hours[x, y] ? '1' : '0');
                }
            }
            return sb.ToString();
        }
    }
}
