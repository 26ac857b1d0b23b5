using System.Windows.Forms;
using Newtonsoft.Json;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmOlxBgSetting : UIEditForm
    {
    }
}
