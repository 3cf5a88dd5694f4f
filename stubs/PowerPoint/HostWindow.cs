// Stand-in for PowerPoint's main window: the add-ins' ribbon tabs (groups, buttons, check boxes
// that follow the add-in's Visible/Enabled/Label/Checked), the slide list, the current slide
// drawn with its pictures, text boxes and groups (a top-level shape can be dragged with the left
// button), and the visible custom task panes beside the slide.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Shape = Microsoft.Office.Interop.PowerPoint.Shape;

namespace PowerPointHost
{
    /// <summary>
    /// Draws the add-ins' ribbons and task panes, the slide list and the current slide in a Windows
    /// Forms window. A 200 ms timer calls Sync to copy the add-ins' state into the window, whereas
    /// PowerPoint shows ribbon property changes as they are made.
    /// </summary>
    public class HostWindow : Form
    {
        private readonly Microsoft.Office.Interop.PowerPoint.Application app;
        private readonly List<LoadedAddIn> addIns;
        private readonly Dictionary<Control, RibbonControl> ribbonControls = new Dictionary<Control, RibbonControl>();
        private readonly Dictionary<CustomTaskPane, Panel> panes = new Dictionary<CustomTaskPane, Panel>();
        private readonly ListBox slideList = new ListBox { Dock = DockStyle.Left, Width = 170 };
        private readonly SlideCanvas canvas = new SlideCanvas { Dock = DockStyle.Fill };
        private readonly TabControl ribbon = new TabControl { Dock = DockStyle.Top, Height = 130 };
        private string drawn;

        public HostWindow(Microsoft.Office.Interop.PowerPoint.Application app, List<LoadedAddIn> addIns)
        {
            this.app = app;
            this.addIns = addIns;
            Text = "PowerPoint (stand-in)";
            Size = new Size(1350, 860);
            canvas.App = app;
            foreach (RibbonTab tab in addIns.SelectMany(a => a.Ribbons).SelectMany(r => r.Tabs))
            {
                TabPage page = new TabPage(tab.Label);
                FlowLayoutPanel row = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
                foreach (RibbonGroup group in tab.Groups)
                {
                    GroupBox box = new GroupBox { Text = group.Label, Height = 96, Width = 20 };
                    FlowLayoutPanel items = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
                    foreach (RibbonControl item in group.Items)
                    {
                        // Each item that is not a check box becomes a plain text button with no
                        // image, whatever kind of ribbon control it is.
                        ButtonBase c = item is RibbonCheckBox ? (ButtonBase)new CheckBox() : new Button();
                        c.AutoSize = true;
                        c.Click += (s, e) => Host.Click((RibbonButton)item);
                        items.Controls.Add(c);
                        ribbonControls[c] = item;
                    }
                    box.Controls.Add(items);
                    row.Controls.Add(box);
                    ribbonControls[box] = group;
                }
                page.Controls.Add(row);
                ribbon.TabPages.Add(page);
            }
            slideList.SelectedIndexChanged += (s, e) => { if (slideList.SelectedIndex >= 0) app.ActiveWindow.View.Slide = app.ActivePresentation.Slides[slideList.SelectedIndex + 1]; };
            Controls.Add(canvas);
            Controls.Add(slideList);
            Controls.Add(ribbon);
            Timer timer = new Timer { Interval = 200, Enabled = true };
            timer.Tick += (s, e) => Sync();
            Sync();
        }

        private static string SlideCaption(Slide s)
        {
            Shape title = s.Shapes.Cast<Shape>().FirstOrDefault(x => x.Name.StartsWith("Title"));
            return s.SlideIndex + ". " + (title == null ? s.Name : title.TextFrame.TextRange.Text);
        }

        /// <summary>Brings the window in line with what the add-ins set since the last tick.</summary>
        private void Sync()
        {
            foreach (KeyValuePair<Control, RibbonControl> p in ribbonControls)
            {
                p.Key.Visible = p.Value.Visible;
                p.Key.Enabled = p.Value.Enabled;
                p.Key.Text = p.Value.Label;
                if (p.Value is RibbonCheckBox) ((CheckBox)p.Key).Checked = ((RibbonCheckBox)p.Value).Checked;
                if (p.Key is GroupBox)
                    p.Key.Width = Math.Max(TextRenderer.MeasureText(p.Key.Text, p.Key.Font).Width + 16,
                        p.Key.Controls[0].Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Right + 6).DefaultIfEmpty(0).Max() + 10);
            }

            string[] captions = app.ActivePresentation.Slides.Cast<Slide>().Select(SlideCaption).ToArray();
            if (!captions.SequenceEqual(slideList.Items.Cast<string>()))
            {
                slideList.Items.Clear();
                slideList.Items.AddRange(captions);
            }
            Slide current = app.ActiveWindow.View.Slide as Slide;
            if (current != null && slideList.SelectedIndex != current.SlideIndex - 1) slideList.SelectedIndex = current.SlideIndex - 1;

            List<CustomTaskPane> visible = addIns.SelectMany(a => a.Factory.TaskPaneCollections).SelectMany(c => c).Where(p => p.Visible).ToList();
            foreach (CustomTaskPane pane in panes.Keys.Except(visible).ToList())
            {
                Controls.Remove(panes[pane]);
                panes[pane].Controls.Remove(pane.Control);
                panes[pane].Dispose();
                panes.Remove(pane);
            }
            foreach (CustomTaskPane pane in visible.Except(panes.Keys).ToList())
            {
                // Every visible pane is docked on the right at its Width, whatever its
                // DockPosition, and its close button only sets Visible to false.
                Panel panel = new Panel { Dock = DockStyle.Right, Width = pane.Width };
                Panel header = new Panel { Dock = DockStyle.Top, Height = 24, BackColor = SystemColors.ControlDark };
                header.Controls.Add(new Button { Text = "×", Dock = DockStyle.Right, Width = 24 });
                header.Controls[0].Click += (s, e) => { pane.Visible = false; Sync(); };
                header.Controls.Add(new Label { Text = pane.Title, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft });
                pane.Control.Dock = DockStyle.Fill;
                panel.Controls.Add(pane.Control);
                panel.Controls.Add(header);
                panes[pane] = panel;
                Controls.Add(panel);
                ribbon.SendToBack();
                canvas.BringToFront();
            }

            string state = canvas.State();
            if (state != drawn) { drawn = state; canvas.Invalidate(); }
        }
    }

    /// <summary>Draws the current slide, scaled to fit, and drags its top-level shapes.</summary>
    internal class SlideCanvas : Panel
    {
        public Microsoft.Office.Interop.PowerPoint.Application App;
        private Shape dragged;
        private PointF grip;

        public SlideCanvas() { DoubleBuffered = true; BackColor = Color.DimGray; }

        private Slide Slide { get { return App.ActiveWindow.View.Slide as Slide; } }
        private PageSetup Page { get { return App.ActivePresentation.PageSetup; } }
        private float Zoom { get { return Math.Min((Width - 20) / Page.SlideWidth, (Height - 20) / Page.SlideHeight); } }
        private PointF Origin { get { return new PointF((Width - Page.SlideWidth * Zoom) / 2, (Height - Page.SlideHeight * Zoom) / 2); } }

        /// <summary>A summary of what is drawn, so the window redraws only on change.</summary>
        public string State()
        {
            StringBuilder b = new StringBuilder(Slide == null ? "" : Slide.SlideID.ToString());
            if (Slide != null) foreach (Shape s in Slide.Shapes) Describe(b, s);
            return b.ToString();
        }

        private static void Describe(StringBuilder b, Shape s)
        {
            b.Append('|').Append(s.Left).Append(',').Append(s.Top).Append(',').Append(s.Width).Append(',').Append(s.Height)
                .Append(s.TextFrame.TextRange.Text).Append(s.TextFrame.TextRange.Font.Size).Append(s.TextFrame.TextRange.Font.Color.RGB);
            foreach (Shape c in s.GroupItems) Describe(b, c);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Slide == null) return;
            Graphics g = e.Graphics;
            g.TranslateTransform(Origin.X, Origin.Y);
            g.ScaleTransform(Zoom, Zoom);
            g.FillRectangle(Brushes.White, 0, 0, Page.SlideWidth, Page.SlideHeight);
            foreach (Shape s in Slide.Shapes) Draw(g, s);
        }

        /// <summary>
        /// Only pictures and text are drawn, so a shape's fill, outline, text alignment and margins
        /// do not show as they would in PowerPoint.
        /// </summary>
        private static void Draw(Graphics g, Shape s)
        {
            RectangleF r = new RectangleF(s.Left, s.Top, s.Width, s.Height);
            TextRange t = s.TextFrame.TextRange;
            if (s.Type == MsoShapeType.msoGroup)
                foreach (Shape c in s.GroupItems) Draw(g, c);
            else if (s.Picture != null)
                g.DrawImage(s.Picture, r);
            else if (t.Text.Length > 0)
                using (System.Drawing.Font pt = t.Font.ToDrawingFont())
                using (System.Drawing.Font f = new System.Drawing.Font(pt.FontFamily, pt.Size, pt.Style, GraphicsUnit.Pixel))
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(t.Font.Color.RGB & 255, (t.Font.Color.RGB >> 8) & 255, (t.Font.Color.RGB >> 16) & 255)))
                {
                    StringFormat format = s.TextFrame.WordWrap == MsoTriState.msoFalse ? new StringFormat(StringFormatFlags.NoWrap) : new StringFormat();
                    if (t.Font.Shadow != MsoTriState.msoFalse)
                        g.DrawString(t.Text, f, Brushes.Gray, new RectangleF(r.X + 1.5f, r.Y + 1.5f, r.Width, r.Height), format);
                    g.DrawString(t.Text, f, brush, r, format);
                }
        }

        private PointF ToSlide(Point p) { return new PointF((p.X - Origin.X) / Zoom, (p.Y - Origin.Y) / Zoom); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || Slide == null) return;
            PointF p = ToSlide(e.Location);
            // Only a top-level shape can be picked, the last under the pointer in Shapes order, so
            // clicking inside a group drags the whole group.
            dragged = Slide.Shapes.Cast<Shape>().LastOrDefault(s => new RectangleF(s.Left, s.Top, s.Width, s.Height).Contains(p));
            if (dragged != null) grip = new PointF(p.X - dragged.Left, p.Y - dragged.Top);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragged == null) return;
            PointF p = ToSlide(e.Location);
            dragged.Left = p.X - grip.X;
            dragged.Top = p.Y - grip.Y;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragged = null; }
        protected override void OnResize(EventArgs e) { base.OnResize(e); Invalidate(); }
    }
}
