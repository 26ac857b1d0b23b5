using Sunny.UI;

namespace Obsalin
{
    public partial class FrmOlxBgSetting : UIEditForm
    {
    }
}
