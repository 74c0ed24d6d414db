using System.Windows.Forms;

namespace JaldeDor
{
    public partial class frmMain : Form
    {
        public class DeviceIdName
        {
            public string DeviceId;
            public string DeviceName;
        }

        /// <summary>
        /// A property value with its tick; the value is kept as text whatever the property's type.
        /// </summary>
        public class PropertyData
        {
            public PropertyData(long tick, string value)
            {
                this.tick = tick;
                this.value = value;
            }

            public long tick;
            public string value;
        }

        /// <summary>
        /// Kind of tree node selected; None means nothing is selected.
        /// </summary>
        private enum PanelType
        {
            None = 0,
            Root = 1,
            Project = 2,
            Product = 3,
            Device = 4
        }
    }
}
