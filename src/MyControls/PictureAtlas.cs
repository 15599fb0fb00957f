/*
 * Slices a sprite sheet into equal rectangular cells and hands out single cells as new bitmaps.
 * Setting Picture, ItemSize or ValueMultiplier, or using the full constructor, calls OnChange,
 * which recomputes the grid counts that Count and GetPictureByIndex depend on. The parameterless
 * constructor leaves those counts at zero until one of the properties is set.
 */
using System.Drawing;

namespace MyControls {
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class PictureAtlas {

		Size itemSize = new Size(32, 32);
		int valueMultiplier = 1;
		int itemsPerRow;
		int rowsNum;
		int totalItems;

		Image picture;

		public int ValueMultiplier {
			get { return valueMultiplier; }
			set {
				valueMultiplier = value;
				OnChange();
			}
		}
		public Image Picture {
			get { return picture; }
			set {
				picture = value;
				OnChange();
			}
		}
		public Size ItemSize {
			get { return itemSize; }
			set {
				itemSize = value;
				OnChange();
			}
		}

		/// <summary>
		/// Recomputes the grid from the picture; without one there are no items. Partial edge cells
		/// are dropped. For example, a 100x70 sheet with 32x32 cells gives 3 per row, 2 rows, 6 items.
		/// </summary>
		void OnChange() {
			if(picture == null) {
				itemsPerRow = rowsNum = totalItems = 0;
				return;
			}
			itemsPerRow = picture.Width / itemSize.Width;
			rowsNum = picture.Height / itemSize.Height;
			totalItems = itemsPerRow * rowsNum;
		}

		public int Count { get { return totalItems; } }

		/// <summary>
		/// Maps a row-major index to a cell. With 3 items per row, index 4 gives row 1 and column
		/// 1, so the 32x32 source rectangle starts at (32,32). The cell is drawn into a fresh
		/// bitmap, and fuchsia pixels are then made transparent. Indexes are expected to be in the
		/// range 0 to Count-1.
		/// </summary>
		public Image GetPictureByIndex(int idx) {
			Rectangle destRect = new Rectangle(0, 0, itemSize.Width, itemSize.Height);
			int row = idx / itemsPerRow;
			int column = idx % itemsPerRow;
			Rectangle sourceRect = new Rectangle(column * itemSize.Width, row * itemSize.Height, itemSize.Width, itemSize.Height);

			Bitmap itemBitmap = new Bitmap(itemSize.Width, itemSize.Height);

			Graphics g = Graphics.FromImage(itemBitmap);
			g.DrawImage(picture, destRect, sourceRect, GraphicsUnit.Pixel);
			g.Dispose();

			itemBitmap.MakeTransparent(Color.Fuchsia);

			return itemBitmap;
		}

		public PictureAtlas() { }

		public PictureAtlas(Image picture, Size itemSize, int valueMultiplier = 1) {
			this.picture = picture;
			this.itemSize = itemSize;
			this.valueMultiplier = valueMultiplier;
			OnChange();
		}
	}
}
