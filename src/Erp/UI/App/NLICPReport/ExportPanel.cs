/*
 * Panel holding the export-file, interface and last-export date and user fields, bound to
 * NLICPReport columns.
 */
namespace Erp.UI.App.NLICPReport
{
    public partial class ExportPanel : Ice.Lib.Framework.EpiBasePanel
    {
        public ExportPanel()
        {
            InitializeComponent();
        }

        public ExportPanel(System.ComponentModel.IContainer container)
        {
            // Adding the panel to the container first lets that container dispose it along with
            // its other components.
            container.Add(this);
            InitializeComponent();
        }
    }
}
