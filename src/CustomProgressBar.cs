/*
 * Paints a ProgressBar itself so that a line of text can sit centred over the bar, either Value
 * with a percent sign or a caller-supplied string, chosen by DisplayStyle.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Drawing;
namespace PhotoAlbum
{
    class CustomProgressBar:ProgressBar
    {
        #region Variables
        private ProgressBarDisplayText txtStyle;
        private String customText;
        #endregion

        #region Properties
        public ProgressBarDisplayText DisplayStyle
        {
            get { return txtStyle; }
            set { txtStyle = value; }
        }
        public String CustomText
        {
            get { return customText; }
            set { customText = value; }

        }
        #endregion

        #region Constructor
        public CustomProgressBar()
        {
            // UserPaint makes the control call OnPaint instead of letting the native bar draw
            // itself, and AllPaintingInWmPaint skips the separate background erase.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint,true);
        }
        #endregion

        #region Draw 
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rec = ClientRectangle;
            Graphics graph = e.Graphics;
                       
            //Drawing original Bar
            ProgressBarRenderer.DrawHorizontalBar(graph,rec);
            // Shrinks the area by 3 pixels on each side so the chunks sit inside the frame just
            // drawn.
            rec.Inflate(-3,-3);

            //Drawing the actual bar
            if (Value > 0)
            {
                // Fill width is Value/Maximum of the inner width: Value 25, Maximum 100 and inner
                // width 200 give 50. Value above zero implies Maximum above zero, so the division
                // is defined.
                Rectangle rec2 = new Rectangle(rec.X, rec.Y, (int)Math.Round(((float)Value / Maximum) * rec.Width), rec.Height);
                ProgressBarRenderer.DrawHorizontalChunks(graph, rec2);
            }

            /// Draw the String
            string strText = txtStyle == ProgressBarDisplayText.Percentage ? Value.ToString() + '%' : customText;
            using (Font myfont = new Font(FontFamily.GenericSerif, 10))
            {
                SizeF fLen = graph.MeasureString(strText, myfont);
                // Width 200 and a 40-pixel-wide string give x = 100 - 20 = 80.
                Point location = new Point(Convert.ToInt32((Width / 2) - fLen.Width / 2), Convert.ToInt32((Height / 2) - fLen.Height / 2));
                graph.DrawString(strText, myfont, Brushes.Black, location);
            }
        }
        #endregion
    }
}
