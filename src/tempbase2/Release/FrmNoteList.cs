/*
 * Shows release notes in a dialog. On load it reads a JSON file named after the current language
 * from Release/Notes under the startup folder and deserializes it into version entries. It then
 * adds one tree node per entry, keyed by its version string. Selecting a node looks that key up in
 * the same list and fills the label with the entry's date and log lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;

namespace tempbase2.Release
{
    public partial class FrmNoteList : Form
    {
        /// <summary>
        /// Set only by the Load handler; stays null if the file is missing, which is harmless
        /// because no nodes then exist to select.
        /// </summary>
        private List<ReleaseItem> ReleaseItems;

        public FrmNoteList()
        {
            this.InitializeComponent();

            this.tvReleaseNotes.NodeMouseClick +=
                new TreeNodeMouseClickEventHandler(this.TvReleaseNotes_NodeMouseClick);
            this.tvReleaseNotes.AfterSelect += new TreeViewEventHandler(this.TvReleaseNotes_AfterSelect);
        }

        private void TvReleaseNotes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            lblReleaseNotes.Text = "";

            // Node names are the version keys given in ShowRelaseNotes, so duplicate versions
            // resolve to the first matching entry.
            var resultList = ReleaseItems.FirstOrDefault(s => e.Node.Name == s.Version);
            if (resultList != null)
            {
                this.lblReleaseNotes.Text = Translator._("发布时间") + ": "+ resultList.Date + "\n\n";

                this.lblReleaseNotes.Text += string.Join("\n\n", resultList.Logs);
            }
        }

        private void TvReleaseNotes_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                e.Node.Toggle();
            }
        }

        private void ReleaseNotes_Load(object sender, EventArgs e)
        {
            // Any read or parse failure is swallowed, leaving the tree empty and the title
            // possibly unset.
            try
            {
                this.Text = Translator._("发布说明");
                var path = Path.Combine(Application.StartupPath, "Release", "Notes", $"{Translator.CurrLang}.json");

                if (File.Exists(path))
                {
                    var json = File.ReadAllText(path);

                    ReleaseItems = JsonConvert.DeserializeObject<List<ReleaseItem>>(json);

                    ShowRelaseNotes(ReleaseItems);
                }

            }
            catch (Exception)
            {
            }
        }

        private void ShowRelaseNotes(List<ReleaseItem> items)
        {
            foreach (var item in items)
            {
                var node = this.tvReleaseNotes.Nodes.Add(item.Version, string.Format(Translator._("{0} 发布说明"), item.Version) + " >");

                // Only the first entry in the file is highlighted.
                if (node.Index == 0)
                {
                    node.ForeColor = Color.FromArgb(0, 111, 167);
                }
            }
           
        }
    }

    /// <summary>
    /// Shape of one JSON entry; Json.NET fills these properties by name.
    /// </summary>
    class ReleaseItem
    {
        public string Version { get; set; }

        public string Date { get; set; }

        public string[] Logs { get; set; }
    }
}
