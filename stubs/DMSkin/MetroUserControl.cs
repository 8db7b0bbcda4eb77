// DMSkin 皮肤库的替身（stand-in）：原库不在任何包源中，这里只给出 DetectorListView 用到的基类，
// 一个普通的 UserControl，不带皮肤效果。
using System.Windows.Forms;

namespace DMSkin.Metro.Controls
{
    public class MetroUserControl : UserControl
    {
    }
}
