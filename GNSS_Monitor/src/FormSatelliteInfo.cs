using System.Windows.Forms;

namespace GNSS_Monitor
{
    public partial class FormSatelliteInfo : Form
    {
    }
}
