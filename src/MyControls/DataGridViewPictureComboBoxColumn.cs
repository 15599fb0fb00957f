/*
 * Grid column that supplies DataGridViewPictureComboBoxCell cells and carries a PictureAtlas for
 * them; Clone hands this column's atlas to each copy.
 */
using System.Drawing.Design;
using System.Windows.Forms;

namespace MyControls
{
    public class DataGridViewPictureComboBoxColumn : DataGridViewColumn
    {
        private PictureAtlas atlas;

        [System.ComponentModel.Category("Data")]
        public PictureAtlas Atlas
        {
            get
            {
                return atlas;
            }
            set
            {
                atlas = value;
            }
        }

        public DataGridViewPictureComboBoxColumn()
            : base(new DataGridViewPictureComboBoxCell())
        {
            // Same default atlas as PictureComboBox: built from null, a 32 by 32 size and 1.
            atlas = new PictureAtlas(null, new System.Drawing.Size(32, 32), 1);
            this.CellTemplate = new DataGridViewPictureComboBoxCell();
        }

        public override object Clone()
        {
            DataGridViewPictureComboBoxColumn clone = base.Clone() as DataGridViewPictureComboBoxColumn;
            // base.Clone does not carry this subclass field over, so without this line the copy
            // would keep the constructor's default atlas.
            clone.Atlas = this.Atlas;
            return clone;
        }
    }
}
