/*
 * Shows the display's frame in a 480 by 64 picture box and offers a context menu that switches the
 * owning Form1 between the modes with Regim 2 and Regim 4, or closes it. The constructor checks
 * the item matching Form1's current Regim; each switch calls Form1 first, then checks its item and
 * saves the new Regim through Nast_Watch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace watch_player {
    /// <summary>
    /// The clock window: the display's frame in pictureBox2 and the context menu that the window
    /// and the tray icon share.
    /// </summary>
    public class Clock_watch : Form {
        Form1 form;
        public PictureBox pictureBox2;
        public ContextMenuStrip contextMenuStrip1;
        public ToolStripMenuItem режимЧасыToolStripMenuItem;
        public ToolStripMenuItem режимСпектрАнализаторToolStripMenuItem;
        ToolStripMenuItem выходToolStripMenuItem;

        public Clock_watch(Form1 form) {
            this.form = form;
            InitializeComponent();
            режимЧасыToolStripMenuItem.Checked = form.Regim == 2;
            режимСпектрАнализаторToolStripMenuItem.Checked = form.Regim == 4;
        }

        private void InitializeComponent() {
            this.pictureBox2 = new PictureBox();
            this.contextMenuStrip1 = new ContextMenuStrip();
            this.режимЧасыToolStripMenuItem = new ToolStripMenuItem();
            this.режимСпектрАнализаторToolStripMenuItem = new ToolStripMenuItem();
            this.выходToolStripMenuItem = new ToolStripMenuItem();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.режимЧасыToolStripMenuItem,
                this.режимСпектрАнализаторToolStripMenuItem,
                this.выходToolStripMenuItem});
            this.режимЧасыToolStripMenuItem.Text = "Режим часы";
            this.режимЧасыToolStripMenuItem.Click += new EventHandler(this.режимЧасыToolStripMenuItem_Click);
            this.режимСпектрАнализаторToolStripMenuItem.Text = "Режим спектр анализатор";
            this.режимСпектрАнализаторToolStripMenuItem.Click += new EventHandler(this.режимСпектрАнализаторToolStripMenuItem_Click);
            this.выходToolStripMenuItem.Text = "Выход";
            this.выходToolStripMenuItem.Click += new EventHandler(this.выходToolStripMenuItem_Click);
            // 
            // pictureBox2: 120x16 точек по 4 пиксела
            // 
            this.pictureBox2.Location = new Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(480, 64);
            this.pictureBox2.ContextMenuStrip = this.contextMenuStrip1;
            // 
            // Clock_watch
            // 
            this.ClientSize = new Size(480, 64);
            this.Controls.Add(this.pictureBox2);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.Name = "Clock_watch";
            this.Text = "Часы";
        }

        private void режимЧасыToolStripMenuItem_Click(object sender, EventArgs e) {
            form.SetClockRegim();
            SetChecked(режимЧасыToolStripMenuItem, режимСпектрАнализаторToolStripMenuItem);
        }

        private void режимСпектрАнализаторToolStripMenuItem_Click(object sender, EventArgs e) {
            form.SetSpectrRegim();
            SetChecked(режимСпектрАнализаторToolStripMenuItem, режимЧасыToolStripMenuItem);
        }

        //Отметить выбранный режим и сохранить его в настройках
        private void SetChecked(ToolStripMenuItem chosen, ToolStripMenuItem other) {
            chosen.Checked = true;
            other.Checked = false;
            // Regim is read back from form after the switch made by the caller, so calling
            // SetChecked before SetClockRegim or SetSpectrRegim would save the old mode.
            form.Nastroiki_Watch.Regim = form.Regim;
            form.Nast_Watch.WriteNastr(form.Nastroiki_Watch);
        }

        private void выходToolStripMenuItem_Click(object sender, EventArgs e) {
            form.Close();
        }
    }
}
