// Stand-in for the Sunny.UI control library (not available here), written for this project from its
// callers in 001_ComputerLesseeClient/src (the Designer files and forms). It holds only the types and
// members those files use.
// This file: UIForm, UIPage, UIHeaderMainFrame, UIEditForm, the ask/warning dialog (UIMessageForm),
// UIMessageTip and UIWaitFormService. Tips and dialogs also write a line to standard output
// ("[Ok] text", "[Error] text", "[Warning] text", "[Ask] text", "[Ask] text -> True", "[WarningDialog] text").
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIForm : Form
    {
        public UIForm()
        {
            // The Designers' AutoScaleDimensions (10, 21) are those of this font: with it, AutoScaleMode.Font
            // leaves their sizes as they are.
            Font = new Font("微软雅黑", 12F);
            StartPosition = FormStartPosition.CenterScreen;
        }

        public StringAlignment TextAlignment { get; set; }

        /// <summary>Asks with 确定 / 取消; true when 确定 is chosen.</summary>
        public bool ShowAskDialog(string text) { return UIMessageForm.ShowModal(text, true); }

        public void ShowWarningDialog(string text) { UIMessageForm.ShowModal(text, false); }
    }

    /// <summary>A page of a UIHeaderMainFrame: a borderless, non-top-level form. The frame calls Init
    /// when it shows the page and Final when it leaves it.</summary>
    public class UIPage : Form
    {
        public UIPage()
        {
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
        }

        public UIStyle Style { get; set; }

        public virtual void Init() { }

        public virtual void Final() { }

        public bool ShowAskDialog(string text) { return UIMessageForm.ShowModal(text, true); }

        public void ShowWarningDialog(string text) { UIMessageForm.ShowModal(text, false); }

        internal void RaiseFormClosed(CloseReason reason) { OnFormClosed(new FormClosedEventArgs(reason)); }
    }

    public class UIHeaderPanel : Panel
    {
        public UIMenuStyle MenuStyle { get; set; }
        public UIStyle Style { get; set; }
    }

    /// <summary>A frame with a header docked at the top and a body below it that shows one page at a
    /// time. The first page added shows once the frame has loaded. When the frame closes (or, under
    /// Mono's Application.Exit, which raises no FormClosed, when it is disposed) each page's FormClosed
    /// is raised once.</summary>
    public class UIHeaderMainFrame : UIForm
    {
        private readonly Panel body = new Panel();
        private readonly Dictionary<int, UIPage> pages = new Dictionary<int, UIPage>();
        private readonly HashSet<UIPage> closedPages = new HashSet<UIPage>();
        private int? firstIndex;
        private UIPage current;
        private CloseReason closeReason = CloseReason.None;

        public UIHeaderMainFrame()
        {
            Header = new UIHeaderPanel { Dock = DockStyle.Top, Height = 110 };
            Controls.Add(body);
            Controls.Add(Header);
            Header.SizeChanged += (s, e) => PerformLayout();
        }

        public UIHeaderPanel Header { get; private set; }

        public void AddPage(UIPage page, int index)
        {
            page.Visible = false;
            page.Dock = DockStyle.Fill;
            page.FormClosed += (s, e) => closedPages.Add(page);
            pages[index] = page;
            body.Controls.Add(page);
            if (firstIndex == null) firstIndex = index;
        }

        /// <summary>Leaves the current page (Final, then hidden) and shows the page added under
        /// <paramref name="index"/> (shown, then Init). Selecting the page already shown, or an index
        /// without a page, does nothing.</summary>
        public void SelectPage(int index)
        {
            UIPage page;
            if (!pages.TryGetValue(index, out page) || page == current) return;
            if (current != null)
            {
                current.Final();
                current.Hide();
            }
            current = page;
            page.Show();
            page.BringToFront();
            page.Init();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (current == null && firstIndex != null) SelectPage(firstIndex.Value);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (Header == null) return;
            int top = Header.Visible ? Header.Bottom : 0;
            body.SetBounds(0, top, ClientSize.Width, Math.Max(0, ClientSize.Height - top));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            closeReason = e.CloseReason;
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ClosePages(e.CloseReason);
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) ClosePages(closeReason);
            base.Dispose(disposing);
        }

        private void ClosePages(CloseReason reason)
        {
            foreach (UIPage page in new List<UIPage>(pages.Values))
            {
                if (closedPages.Contains(page) || page.IsDisposed) continue;
                closedPages.Add(page);
                page.RaiseFormClosed(reason);
            }
        }
    }

    /// <summary>A form with 确定 / 取消 at the bottom. 确定 calls CheckData; when it returns true the form
    /// closes with DialogResult.OK.</summary>
    public class UIEditForm : UIForm
    {
        protected UIButton btnOK;
        protected UIButton btnCancel;

        public UIEditForm()
        {
            var bar = new Panel { Dock = DockStyle.Bottom, Height = 55 };
            btnOK = new UIButton { Name = "btnOK", Text = "确定", Size = new Size(100, 35), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnCancel = new UIButton { Name = "btnCancel", Text = "取消", Size = new Size(100, 35), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            bar.Width = 300;
            btnOK.Location = new Point(bar.Width - 220, 10);
            btnCancel.Location = new Point(bar.Width - 110, 10);
            bar.Controls.Add(btnOK);
            bar.Controls.Add(btnCancel);
            Controls.Add(bar);
            btnOK.Click += (s, e) =>
            {
                if (!CheckData()) return;
                DialogResult = DialogResult.OK;
                Close();
            };
            btnCancel.Click += (s, e) =>
            {
                DialogResult = DialogResult.Cancel;
                Close();
            };
        }

        public bool ButtonCancelEnabled
        {
            get { return btnCancel.Enabled; }
            set { btnCancel.Enabled = value; }
        }

        protected virtual bool CheckData() { return true; }
    }

    /// <summary>The modal ask / warning dialog: the text, 确定 (btnOK, Return) and, when asking,
    /// 取消 (btnCancel, Escape).</summary>
    public sealed class UIMessageForm : Form
    {
        private UIMessageForm(string text, bool ask)
        {
            Text = ask ? "询问" : "警告";
            Font = new Font("微软雅黑", 12F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(380, 170);
            var label = new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Padding = new Padding(10) };
            var bar = new Panel { Dock = DockStyle.Bottom, Height = 55 };
            var ok = new Button { Name = "btnOK", Text = "确定", DialogResult = DialogResult.OK, Size = new Size(100, 35) };
            bar.Controls.Add(ok);
            AcceptButton = ok;
            if (ask)
            {
                var cancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel, Size = new Size(100, 35) };
                ok.Location = new Point(70, 10);
                cancel.Location = new Point(210, 10);
                bar.Controls.Add(cancel);
                CancelButton = cancel;
            }
            else
            {
                ok.Location = new Point(140, 10);
                CancelButton = ok;
            }
            Controls.Add(label);
            Controls.Add(bar);
        }

        internal static bool ShowModal(string text, bool ask)
        {
            Out.Line((ask ? "[Ask] " : "[WarningDialog] ") + text);
            bool result;
            using (var form = new UIMessageForm(text, ask))
                result = form.ShowDialog() == DialogResult.OK;
            if (ask) Out.Line("[Ask] " + text + " -> " + result);
            return result;
        }
    }

    /// <summary>A small borderless tip that closes itself after its delay (1 s when the delay is not
    /// positive). It never blocks; a call from another thread is passed to the UI thread.</summary>
    public static class UIMessageTip
    {
        public static void ShowOk(string text, int delay = 1000, Font font = null, Form owner = null, bool topMost = true)
        {
            Show("Ok", Color.FromArgb(110, 190, 40), text, delay, font, owner, topMost);
        }

        public static void ShowError(string text, int delay = 1000, Font font = null, Form owner = null, bool topMost = true)
        {
            Show("Error", Color.FromArgb(230, 80, 80), text, delay, font, owner, topMost);
        }

        public static void ShowWarning(string text, int delay = 1000, Font font = null, Form owner = null, bool topMost = true)
        {
            Show("Warning", Color.FromArgb(220, 155, 40), text, delay, font, owner, topMost);
        }

        private static void Show(string kind, Color color, string text, int delay, Font font, Form owner, bool topMost)
        {
            Out.Line("[" + kind + "] " + text);
            try
            {
                Form ui = owner ?? (Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null);
                if (ui != null && !ui.IsDisposed && ui.InvokeRequired)
                    ui.BeginInvoke(new Action(() => Open(color, text, delay, font, owner, topMost)));
                else
                    Open(color, text, delay, font, owner, topMost);
            }
            catch (Exception)
            {
                // The tip is only a courtesy: its line has been written already.
            }
        }

        private static void Open(Color color, string text, int delay, Font font, Form owner, bool topMost)
        {
            var tip = new TipForm { BackColor = color, TopMost = topMost };
            var label = new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.White };
            if (font != null) label.Font = font;
            tip.Controls.Add(label);
            Size size = TextRenderer.MeasureText(text ?? "", label.Font);
            tip.ClientSize = new Size(size.Width + 40, size.Height + 24);
            Rectangle area = owner != null && owner.Visible ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            tip.Location = new Point(area.Left + (area.Width - tip.Width) / 2, area.Top + (area.Height - tip.Height) / 2);
            var timer = new Timer { Interval = delay > 0 ? delay : 1000 };
            timer.Tick += (s, e) =>
            {
                timer.Dispose();
                tip.Dispose();
            };
            tip.Show();
            timer.Start();
        }

        private sealed class TipForm : Form
        {
            public TipForm()
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
            }

            protected override bool ShowWithoutActivation { get { return true; } }
        }
    }

    /// <summary>A small "please wait" window, shown without blocking and closed by HideWaitForm.</summary>
    public static class UIWaitFormService
    {
        private static Form waitForm;

        public static void ShowWaitForm(string text)
        {
            if (waitForm == null || waitForm.IsDisposed)
            {
                waitForm = new Form
                {
                    FormBorderStyle = FormBorderStyle.FixedToolWindow,
                    ControlBox = false,
                    ShowInTaskbar = false,
                    TopMost = true,
                    StartPosition = FormStartPosition.CenterScreen,
                    ClientSize = new Size(320, 90),
                    Text = "请稍候",
                };
                waitForm.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            }
            waitForm.Controls[0].Text = text;
            waitForm.Show();
            waitForm.Refresh();
        }

        public static void HideWaitForm()
        {
            if (waitForm == null) return;
            Form form = waitForm;
            waitForm = null;
            form.Close();
            form.Dispose();
        }
    }

    internal static class Out
    {
        internal static void Line(string text)
        {
            Console.WriteLine(text);
            Console.Out.Flush();
        }
    }
}
