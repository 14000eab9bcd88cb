using System.Drawing;
using System.Windows.Forms;

namespace DalveTix
{
    /// <summary>
    /// The one masking layer: a hidden panel over the whole client area of the window that last
    /// set it up, painting black at the given alpha when shown.
    /// </summary>
    public class Opaque
    {
        private static readonly Opaque opaque = new Opaque();

        private Panel opaqueLayer;

        public static Opaque GetOpaque()
        {
            return opaque;
        }

        public void InitOpaqueLayer(Form form, int alpha)
        {
            opaqueLayer = new Panel
            {
                BackColor = Color.FromArgb(alpha, Color.Black),
                Dock = DockStyle.Fill,
                Visible = false
            };
            form.Controls.Add(opaqueLayer);
        }

        public void ShowOpaqueLayer()
        {
            opaqueLayer.BringToFront();
            opaqueLayer.Visible = true;
        }

        public void HideOpaqueLayer()
        {
            opaqueLayer.Visible = false;
        }
    }
}
