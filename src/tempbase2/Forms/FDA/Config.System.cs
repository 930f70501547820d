using System.Windows.Forms;

namespace tempbase2.Forms.FDA
{
    // SysSettings opens `new FDA.Config()`, the FDA administration dialog that issue [fda] brings in
    // (LanroVel/Forms/FDA/Config.cs). Until then this declaration lets SysSettings build; it merges
    // with that file as one partial class, and [fda] may delete it.
    public partial class Config : Form
    {
    }
}
