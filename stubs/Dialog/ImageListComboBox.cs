// Stand-in for the Tekla Structures API (the host): a combo box whose items are the images of an ImageList.
// The designer sets SelectedIndex before the list's images are loaded, so the index waits for the items.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog.UIControls
{
    public class ImageListComboBox : ComboBox
    {
        private int selectedIndex = -1;

        public ImageListComboBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public AutoSizeMode AutoSizeMode
        {
            get { return GetAutoSizeMode(); }
            set { SetAutoSizeMode(value); }
        }

        public string DefaultValue { get; set; }

        public Color HoverColor { get; set; }

        public ImageList ImageList { get; set; }

        public string ToolTipText { get; set; }

        /// <summary>
        /// WinForms' ComboBox throws for an index past its items; here that index is kept and
        /// applied once OnHandleCreated has filled the items, though an index below -1 still
        /// reaches the base and throws.
        /// </summary>
        public override int SelectedIndex
        {
            get { return Items.Count > 0 ? base.SelectedIndex : selectedIndex; }
            set
            {
                selectedIndex = value;
                if (value < Items.Count)
                {
                    base.SelectedIndex = value;
                }
            }
        }

        /// <summary>Each item is its image's index.</summary>
        public new object SelectedItem
        {
            get { return SelectedIndex < 0 ? null : (object)SelectedIndex; }
            set { SelectedIndex = value == null ? -1 : (int)value; }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (Items.Count == 0 && ImageList != null)
            {
                ItemHeight = ImageList.ImageSize.Height + 2;
                for (int i = 0; i < ImageList.Images.Count; i++)
                {
                    Items.Add(i);
                }
                base.SelectedIndex = selectedIndex;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                e.Graphics.DrawImage(ImageList.Images[e.Index], e.Bounds.Left + 1, e.Bounds.Top + 1);
            }
        }
    }
}
