using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>The grid that shows a list of leads.</summary>
    public class LeadGrid : DataGridView
    {
        private List<Lead> mDatas = new List<Lead>();

        public List<Lead> Datas
        {
            get => mDatas;
            set { mDatas = value; ShowDatas(); }
        }

        /// <summary>Shows Datas again after it has changed.</summary>
        public void ShowDatas()
        {
            DataSource = null;
            DataSource = mDatas;
        }
    }
}
