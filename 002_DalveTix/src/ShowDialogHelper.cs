using System.Windows.Forms;

namespace DalveTix
{
    public static class ShowDialogHelper
    {
        /// <summary>
        /// Shows the form modally over its Owner, centred on the owner when centerOnOwner is true.
        /// </summary>
        public static void ShowDialog(Form form, bool centerOnOwner)
        {
            if (centerOnOwner)
            {
                form.StartPosition = FormStartPosition.CenterParent;
            }
            form.ShowDialog(form.Owner);
        }
    }
}
