// Stand-in for the Glass library, which no registry serves: GlassButton, a clickable button.
using System.Windows.Forms;

namespace Glass
{
    public class GlassButton : Button
    {
    }
}
