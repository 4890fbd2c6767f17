/*
 * Builds a fixed, centered dialog in code with two lists filled from the job and map folders and
 * two text boxes. Button clicks become a state and a name for each of three parts: job, map and
 * range. Each click handler checks its own input and, only when there is some, sets that part's
 * pair of fields and rewrites the status line, so a later click on the same part overwrites an
 * earlier one. The caller reads the six read-only properties after the dialog closes. Controls are
 * placed at absolute pixel positions through four small factory helpers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using _BackInfoSect;

namespace _GestionWorksSectEx
{
    /// <summary>
    /// Work manager: names a new job or picks a saved one (PathWorksJob), picks an application
    /// map (PathWorksApp) and names the range. Names are given without extension, as MapJob and
    /// the other job stores take them. Each part left alone, or the dialog left with X, gives
    /// GestionMapStatesNoSelected.
    /// </summary>
    public class GestionWorksSectEx : Form
    {
        private ListBox listJobs;
        private ListBox listApps;
        private TextBox textNewJob;
        private TextBox textRange;
        private Label labelState;
        /// <summary>
        /// The three states start at NoSelected and the three names start empty. Each state and its
        /// name change only together, in one click handler or in OnFormClosing.
        /// </summary>
        private GestionMapStates resuKeyGestionJob = GestionMapStates.GestionMapStatesNoSelected;
        private GestionMapStates resuKeyGestionApp = GestionMapStates.GestionMapStatesNoSelected;
        private GestionMapStates resuKeyGestionRange = GestionMapStates.GestionMapStatesNoSelected;
        private string resuItemSelectedJob = String.Empty;
        private string resuItemSelectedApp = String.Empty;
        private string resuItemSelectedRange = String.Empty;

        public GestionWorksSectEx(string title, string subTitle, bool workWasOpen)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            // The title bar has no buttons, so the OK and X keys are the ways offered to leave.
            ControlBox = false;
            BackColor = Color.Navy;
            ClientSize = new Size(800, 480);
            Text = title;

            Label labelTitle = AddLabel(subTitle, 10, 5, 780);
            // With a work open its name is shown: leaving without a pick reloads it.
            if (workWasOpen)
            {
                labelTitle.Text = subTitle + " " + BackInfoSect.FileToJob;
            }

            listJobs = AddList("listJobs", 10);
            listApps = AddList("listApps", 275);
            FillList(listJobs, BackInfoSect.PathWorksJob);
            FillList(listApps, BackInfoSect.PathWorksApp);

            textNewJob = AddText("textNewJob", 10);
            // The suggested name is worked out once, here, and is not refreshed while the dialog
            // stays open.
            textNewJob.Text = NextJobName();
            textRange = AddText("textRange", 540);

            // Keys are 125 wide. Nuevo at 10 and Abrir at 140 sit under the job list, which starts
            // at 10 and is 255 wide. Mapa sits under the map list at 275, and Rango under the
            // range box at 540.
            AddKey("keyNewJob", "Nuevo", 10, 340).Click += new EventHandler(keyNewJob_Click);
            AddKey("keyLoadJob", "Abrir", 140, 340).Click += new EventHandler(keyLoadJob_Click);
            AddKey("keyLoadApp", "Mapa", 275, 340).Click += new EventHandler(keyLoadApp_Click);
            AddKey("keyLoadRange", "Rango", 540, 340).Click += new EventHandler(keyLoadRange_Click);
            // A button's DialogResult closes the modal dialog with that result without any click
            // handler. OK keeps the picks, and X leads OnFormClosing to clear them.
            AddKey("keyOk", "OK", 540, 410).DialogResult = DialogResult.OK;
            AddKey("keyExit", "X", 670, 410).DialogResult = DialogResult.Cancel;

            // The status line stays empty until the first pick, after which ShowState rewrites it.
            labelState = AddLabel(String.Empty, 10, 420, 520);
        }

        public GestionMapStates ResuKeyGestionJob
        {
            get { return resuKeyGestionJob; }
        }

        public GestionMapStates ResuKeyGestionApp
        {
            get { return resuKeyGestionApp; }
        }

        public GestionMapStates ResuKeyGestionRange
        {
            get { return resuKeyGestionRange; }
        }

        public string ResuItemSelectedJob
        {
            get { return resuItemSelectedJob; }
        }

        public string ResuItemSelectedApp
        {
            get { return resuItemSelectedApp; }
        }

        public string ResuItemSelectedRange
        {
            get { return resuItemSelectedRange; }
        }

        /// <summary>
        /// The first name WORK00, WORK01, ... that no job file uses yet.
        /// </summary>
        private static string NextJobName()
        {
            int i = 0;
            // For example, with WORK00.shp and WORK01.shp present but not WORK02.shp, the loop
            // stops at i = 2. The "00" format pads to two digits, so from 100 on the name gets
            // three digits. Only the .shp file is tested.
            while (File.Exists(BackInfoSect.PathWorksJob + "\\" + "WORK" + i.ToString("00") + ".shp"))
            {
                i++;
            }
            return "WORK" + i.ToString("00");
        }

        private static void FillList(ListBox list, string folder)
        {
            // A null or missing folder leaves the list empty instead of throwing.
            if (folder == null || !Directory.Exists(folder))
            {
                return;
            }
            string[] files = Directory.GetFiles(folder);
            Array.Sort(files);
            foreach (string file in files)
            {
                // The compare ignores case, so .SHP counts as well as .shp. Any other file is
                // skipped.
                if (String.Compare(Path.GetExtension(file), ".shp", true) == 0)
                {
                    list.Items.Add(Path.GetFileNameWithoutExtension(file));
                }
            }
        }

        private void keyNewJob_Click(object sender, EventArgs e)
        {
            // Text that is empty or only whitespace is ignored and leaves an earlier job pick in
            // place. Nuevo and Abrir write the same job fields, so whichever was clicked last
            // wins.
            if (textNewJob.Text.Trim().Length > 0)
            {
                resuKeyGestionJob = GestionMapStates.GestionMapStatesNewJob;
                resuItemSelectedJob = textNewJob.Text.Trim();
                ShowState();
            }
        }

        private void keyLoadJob_Click(object sender, EventArgs e)
        {
            if (listJobs.SelectedIndex >= 0)
            {
                resuKeyGestionJob = GestionMapStates.GestionMapStatesLoadJob;
                // Every item is a string added by FillList, so the cast holds.
                resuItemSelectedJob = (string)listJobs.SelectedItem;
                ShowState();
            }
        }

        private void keyLoadApp_Click(object sender, EventArgs e)
        {
            if (listApps.SelectedIndex >= 0)
            {
                resuKeyGestionApp = GestionMapStates.GestionMapStatesLoadApp;
                resuItemSelectedApp = (string)listApps.SelectedItem;
                ShowState();
            }
        }

        private void keyLoadRange_Click(object sender, EventArgs e)
        {
            // As with the job name, blank text keeps any earlier range.
            if (textRange.Text.Trim().Length > 0)
            {
                resuKeyGestionRange = GestionMapStates.GestionMapStatesLoadRange;
                resuItemSelectedRange = textRange.Text.Trim();
                ShowState();
            }
        }

        private void ShowState()
        {
            // A part not yet picked shows as empty text, for example "WORK02 |  | ".
            labelState.Text = resuItemSelectedJob + " | " + resuItemSelectedApp + " | " + resuItemSelectedRange;
        }

        /// <summary>
        /// Leaving with X drops every pick.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The test is on DialogResult, so any close that did not come through OK clears the
            // picks.
            if (DialogResult != DialogResult.OK)
            {
                resuKeyGestionJob = GestionMapStates.GestionMapStatesNoSelected;
                resuKeyGestionApp = GestionMapStates.GestionMapStatesNoSelected;
                resuKeyGestionRange = GestionMapStates.GestionMapStatesNoSelected;
                resuItemSelectedJob = String.Empty;
                resuItemSelectedApp = String.Empty;
                resuItemSelectedRange = String.Empty;
            }
            // The base call still raises the FormClosing event for any handlers.
            base.OnFormClosing(e);
        }

        private Label AddLabel(string text, int left, int top, int width)
        {
            Label label = new Label();
            label.Text = text;
            label.ForeColor = Color.White;
            label.Font = new Font("Arial", 14F, FontStyle.Bold);
            // Labels are all 30 tall, in white bold text, which reads on the navy background.
            label.SetBounds(left, top, width, 30);
            Controls.Add(label);
            return label;
        }

        private ListBox AddList(string name, int left)
        {
            ListBox list = new ListBox();
            list.Name = name;
            list.Font = new Font("Arial", 16F, FontStyle.Bold);
            // Both lists sit at top 40 and are 250 tall, so they end at 290, just above the text
            // boxes at 295.
            list.SetBounds(left, 40, 255, 250);
            Controls.Add(list);
            return list;
        }

        private TextBox AddText(string name, int left)
        {
            TextBox text = new TextBox();
            text.Name = name;
            text.Font = new Font("Arial", 16F, FontStyle.Bold);
            // Text boxes are 35 tall from 295, ending at 330, above the keys at 340.
            text.SetBounds(left, 295, 250, 35);
            Controls.Add(text);
            return text;
        }

        private Button AddKey(string name, string text, int left, int top)
        {
            Button key = new Button();
            key.Name = name;
            key.Text = text;
            key.BackColor = Color.White;
            key.Font = new Font("Arial", 16F, FontStyle.Bold);
            // Every key is 125 by 60. The top row at 340 ends at 400, and OK and X at 410 sit
            // below it.
            key.SetBounds(left, top, 125, 60);
            Controls.Add(key);
            return key;
        }
    }
}
