/*
 * A bordered panel that shows one machine's screen under a centered title and forwards
 * double-clicks on the picture to subscribers. Setting Text updates both the panel and the title
 * label. SetImage swaps in a new frame and disposes the previous one, so the panel owns every
 * image handed to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComputerLesseeClient.CustomControl
{
    /// <summary>
    /// 设备巡视面板：标题为Text，下方为设备画面；宽比画面多6，高多41
    /// </summary>
    public class TourPanel : Panel
    {
        private Label lblTitle = new Label();

        private PictureBox picture = new PictureBox();

        /// <summary>机器编号</summary>
        public string CompID { get; set; }

        /// <summary>双击画面，sender为画面控件</summary>
        public event EventHandler PictureDoubleClick;

        public TourPanel()
        {
            this.Padding = new Padding(3);
            this.BorderStyle = BorderStyle.FixedSingle;
            // The default 326 x 221 leaves a 320 x 180 picture: 326 minus 3+3 padding, and 221
            // minus 6 of padding and the 35-pixel title.
            this.Size = new Size(326, 221);
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Height = 35;
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle.Font = new Font("微软雅黑", 10F);
            this.picture.Dock = DockStyle.Fill;
            this.picture.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picture.BackColor = Color.Black;
            // Subscribers receive the PictureBox as sender, not the panel.
            this.picture.DoubleClick += (sender, e) => PictureDoubleClick?.Invoke(sender, e);
            // The picture is added before the title, so the title docks first and the picture
            // fills the space that remains.
            this.Controls.Add(this.picture);
            this.Controls.Add(this.lblTitle);
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.lblTitle.Text = value;
            }
        }

        /// <summary>
        /// 更新画面
        /// </summary>
        public void SetImage(Image image)
        {
            Image old = this.picture.Image;
            this.picture.Image = image;
            if (old != null)
            {
                // The old frame is disposed only after the PictureBox holds the new one, so it
                // never paints a disposed image; callers must not reuse an image after passing it
                // in.
                old.Dispose();
            }
        }
    }
}
