/*
 * Modal splash dialog that loads the editor's data on a thread-pool thread while showing progress.
 * When first shown it creates the EditorData, subscribes to W3Data.Progress and queues LoadStuff.
 * Progress events reach the label and bar through Invoke on the UI thread. LoadStuff loads units,
 * spells, heroes, sites and items in that order, shows 100 percent, closes the form and
 * unsubscribes. LoadData returns the filled EditorData once the dialog has closed.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Warlords3;

namespace W3Editor
{
    public class frmLoading : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lbLoading;
        private HandyControls.PercentBar pbLoad;

        /// <summary>
        /// Loads the data and return it.
        /// </summary>
        public static EditorData LoadData()
        {
            frmLoading frm = new frmLoading();
            using (frm)
                frm.ShowDialog();
            // ShowDialog blocks until LoadStuff closes the form, and that happens only after all
            // five loads, so data is filled here.
            return frm.data;
        }

        public frmLoading()
        {
            InitializeComponent();
        }

        #region Event Handlers

        private void frmLoading_Shown(object sender, EventArgs e)
        {
            // Created on the UI thread before the work item is queued, so the field exists before
            // LoadStuff writes into it.
            data = new EditorData();
            W3Data.Progress += W3Data_Progress;
            ThreadPool.QueueUserWorkItem(LoadStuff);
        }
        #endregion

        public EditorData data;

        /// <summary>
        /// Handles progress changes of data loading.
        /// </summary>
        private void W3Data_Progress(W3Data.ProgressChangedEventArgs e)
        {
            // Invoke runs the update on the UI thread and waits for it, as the controls must not
            // be touched from the loading thread.
            Invoke(new MethodInvoker(() =>
                {
                    lbLoading.Text = e.Task;
                    pbLoad.Progress = e.Percent;
                }));
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        private void LoadStuff(object args)
        {
            data.Units = W3Data.LoadObjects<Unit>(W3Data.ARMYdirectory);
            data.Spells = W3Data.LoadObjects<Spell>(W3Data.SPELLdirectory);
            data.Heroes = W3Data.LoadObjects<Hero>(W3Data.HEROdirectory);
            data.Sites = W3Data.LoadObjects<Site>(W3Data.SITEdirectory);
            data.Items = W3Data.LoadObjects<Item>(W3Data.ITEMdirectory);

            Invoke(new MethodInvoker(() =>
                {
                    lbLoading.Text = "Displaying loaded data...";
                    pbLoad.Progress = 100;
                }));
            System.Threading.Thread.Sleep(1);
            // Close is also marshalled, which ends the ShowDialog call waiting in LoadData.
            Invoke(new MethodInvoker(() =>
                {
                    Close();
                }));

            // Removing the handler keeps later W3Data progress events from reaching this closed
            // form.
            W3Data.Progress -= W3Data_Progress;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoading));
            this.lbLoading = new Label();
            this.pbLoad = new HandyControls.PercentBar();
            this.SuspendLayout();
            // 
            // lbLoading
            // 
            this.lbLoading.AutoSize = true;
            this.lbLoading.BackColor = System.Drawing.Color.Transparent;
            this.lbLoading.ForeColor = System.Drawing.Color.White;
            this.lbLoading.Location = new System.Drawing.Point(26, 93);
            this.lbLoading.Margin = new Padding(10, 30, 10, 0);
            this.lbLoading.Name = "lbLoading";
            this.lbLoading.Size = new System.Drawing.Size(71, 17);
            this.lbLoading.TabIndex = 1;
            this.lbLoading.Text = "Loading...";
            // 
            // pbLoad
            // 
            this.pbLoad.BackColor = System.Drawing.Color.White;
            this.pbLoad.BorderStyle = BorderStyle.FixedSingle;
            this.pbLoad.Location = new System.Drawing.Point(29, 116);
            this.pbLoad.Margin = new Padding(20);
            this.pbLoad.Name = "pbLoad";
            this.pbLoad.Progress = 0;
            this.pbLoad.Size = new System.Drawing.Size(272, 25);
            this.pbLoad.TabIndex = 2;
            // 
            // frmLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(338, 170);
            this.ControlBox = false;
            this.Controls.Add(this.pbLoad);
            this.Controls.Add(this.lbLoading);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.Name = "frmLoading";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Lanleza's Darklords Editor 1.0 beta";
            this.Shown += new EventHandler(this.frmLoading_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
