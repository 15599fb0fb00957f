/*
 * A combo box that lists pictures from a PictureAtlas instead of text. Setting Atlas rebuilds the
 * items, one integer per picture. Owner drawing fetches the picture for each item index and
 * centres it in the item rectangle. SelectedPicture fetches the picture for the current selection.
 * The constructor sets fixed owner drawing and a drop-down list, so OnDrawItem does all painting
 * and nothing can be typed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
    public class PictureComboBox : ComboBox
    {
        private PictureAtlas atlas;

        /// <summary>
        /// Gets or sets the atlas that store the pictures of the combobox.
        /// </summary>
        [Category("Data")]
        public PictureAtlas Atlas
        {
            get
            {
                return atlas;
            }
            set
            {
                atlas = value;
                // The item list is rebuilt on every assignment, including a null one.
                CreateItems();
            }
        }

        private void CreateItems()
        {
            Items.Clear();
            if (atlas == null)
                return;
            // Item values are index times ValueMultiplier: 3 pictures with multiplier 5 give items
            // 0, 5 and 10.
            for (int i = 0; i < atlas.Count; i++)
                Items.Add(i * atlas.ValueMultiplier);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Index -1 comes when there is no item to draw, and nothing is painted then.
            if (e.Index == -1)
                return;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            else
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
            Image img = atlas.GetPictureByIndex(e.Index);
            // Centres the picture: bounds 100 wide and a 32-wide picture give a left offset of
            // (100 - 32) / 2 = 34.
            e.Graphics.DrawImageUnscaled(img, 
                e.Bounds.Left + (e.Bounds.Width - atlas.ItemSize.Width) / 2, 
                e.Bounds.Top + (e.Bounds.Height - atlas.ItemSize.Height) / 2);
            img.Dispose();
            base.OnDrawItem(e);
        }

        /// <summary>
        /// Gets the selected picture from the atlas.
        /// </summary>
        public Image SelectedPicture
        {
            get
            {
                // SelectedIndex is -1 when nothing is selected and is passed to the atlas as it
                // is.
                return atlas.GetPictureByIndex(SelectedIndex);
            }
        }

        public PictureComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            // Assigned to the field, not the property, so CreateItems does not run and the list
            // starts empty.
            atlas = new PictureAtlas(null, new System.Drawing.Size(32, 32), 1);
            FormattingEnabled = true;
            IntegralHeight = false;
            MaxDropDownItems = 6;
        }
    }

}
