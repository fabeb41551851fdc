/*
 * Tests of the controls the pages rest on (run under Xvfb): the clicked cell of a ListViewEx, the
 * bool cell of an EXListView, ControlList's columns, TreeViewEx's colours, and AudioPlayer and
 * VoiceControl on the winmm stand-in. A click is delivered as the list receives it, through its
 * protected OnMouseUp.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PrireTor.Controls;
using PrireTor.Pages.Controls;
using PrireTor.Windows.Forms;
using PrireTor.Windows.Media;
using Xunit;

namespace PrireTor.Tests
{
    /// <summary>
    /// Builds each control in code, docks it in a form shown by Show, then drives it the way a user
    /// would through Ui.Click and Ui.Pump. Each test checks the outcome through the control's
    /// events, its fields or the pixels it paints. Show must run before any click or paint, because
    /// the control needs a handle and a laid-out size first. Each test disposes the returned form,
    /// and WinForms disposes the docked control along with it. The two audio tests write a
    /// temporary wav with TestSubject.WriteWav and delete it at the end.
    /// </summary>
    public class ControlsTests
    {
        /// <summary>
        /// Fills a 500×300 form with c, shows the form and pumps pending messages once, so c has a
        /// handle and its final bounds before the caller clicks or paints. The caller owns the
        /// returned form and must dispose it.
        /// </summary>
        static Form Show(Control c)
        {
            var form = new Form { Size = new Size(500, 300) };
            c.Dock = DockStyle.Fill;
            form.Controls.Add(c);
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void ListViewExReportsTheClickedSubItem()
        {
            // The view uses Details mode with three 100-pixel columns, so the third cell of the
            // second row spans x 200 to 300 on the second row.
            var list = new ListViewEx { View = View.Details, FullRowSelect = true, OwnerDraw = true };
            foreach (var name in new[] { "A", "B", "C" })
                list.Columns.Add(name, 100);
            for (int i = 0; i < 2; i++)
                list.Items.Add(new ListViewItem(new[] { "a" + i, "b" + i, "c" + i }));
            SubItemEventArgs clicked = null;
            list.SubItemClicked += (s, e) => clicked = e;
            using (Show(list))
            {
                // SubItem is the zero-based column index, so a click on the third cell of row 1
                // must report 2 and the very same ListViewItem.
                Ui.Click(list, list.Items[1].SubItems[2]);
                Assert.Same(list.Items[1], clicked.Item);
                Assert.Equal(2, clicked.SubItem);
            }
        }

        [Fact]
        public void EXListViewTogglesABoolCellOnAClickOnly()
        {
            var list = new EXListView { View = View.Details, FullRowSelect = true, OwnerDraw = true };
            // Column 0 holds the item's own text and column 1 holds the bool cell. The column is
            // Editable, so a click may change the cell.
            list.Columns.Add("题号", 60);
            list.Columns.Add(new EXBoolColumnHeader("结果", 60) { Editable = true });
            var item = new EXListViewItem("1");
            var cell = new EXBoolListViewSubItem(false);
            item.SubItems.Add(cell);
            list.Items.Add(item);
            var raised = new List<EXListView.BoolSubmItemCheckChangedEventArgs>();
            list.BoolItemCheckChanged += (s, e) => raised.Add(e);
            using (Show(list))
            {
                // Setting BoolValue in code must raise no BoolItemCheckChanged; only the click
                // below may raise it.
                cell.BoolValue = true;
                Assert.Empty(raised);
                // The click flips the cell from true to false and raises exactly one event, which
                // carries the row and the new value false.
                Ui.Click(list, cell);
                Assert.False(cell.BoolValue);
                Assert.Same(item, Assert.Single(raised).Item);
                Assert.False(raised[0].Checked);
            }
        }

        [Fact]
        public void ControlListColumnsAreItsListsColumns()
        {
            var list = new ControlList();
            list.Columns.Add("知识点", 280, HorizontalAlignment.Center);
            // A column added through ControlList.Columns appears in the inner ListView's columns.
            Assert.Equal("知识点", list.ListView.Columns[0].Text);
        }

        [Fact]
        public void TreeViewExPaintsWithColoursSetAfterConstruction()
        {
            var tree = new TreeViewEx();
            // The colours are set after construction, and the paint below must use these values,
            // not the ones in place when the tree was created.
            tree.BackColor = Color.FromArgb(10, 20, 30);
            tree.ForeColor = Color.FromArgb(250, 0, 0);
            tree.Nodes.Add("知识点知识点");
            using (Form form = Show(tree))
            using (Bitmap bitmap = new Bitmap(tree.Width, tree.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // OnPaint is protected, so it is called through reflection with a Graphics
                    // over the bitmap. This paints straight into the bitmap instead of the screen.
                    typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(tree, new object[] { new PaintEventArgs(g, tree.ClientRectangle) });
                }
                // A pixel 5 in from the bottom-right corner lies below the single node, so it must
                // hold the back colour.
                Assert.Equal(tree.BackColor.ToArgb(), bitmap.GetPixel(tree.Width - 5, tree.Height - 5).ToArgb());
                bool foreDrawn = false;
                // Scans the first ItemHeight rows for a strongly red pixel (R above 200, G below
                // 60). Only the red ForeColor text can produce one against the back colour
                // 10,20,30.
                for (int x = 0; x < tree.Width; x++)
                    for (int y = 0; y < tree.ItemHeight; y++)
                        foreDrawn |= bitmap.GetPixel(x, y).R > 200 && bitmap.GetPixel(x, y).G < 60;
                Assert.True(foreDrawn);
            }
        }

        [Fact]
        public void TwoVoiceControlsPlayTheirOwnAudio()
        {
            string path = Path.Combine(Path.GetTempPath(), "prire_" + Guid.NewGuid().ToString("N") + ".wav");
            TestSubject.WriteWav(path);
            // first is never shown or played. Disposing it while second plays must leave second's
            // playback running.
            var first = new VoiceControl();
            var second = new VoiceControl { Path = path };
            using (Form form = Show(second))
            {
                Ui.Click(second, "_bnPlay");
                first.Dispose();
                Ui.Pump(500);
                // After 500 ms of pumping, second's position bar must have moved off 0 without
                // passing 1500, the Duration that the next test reads for the same kind of wav.
                Assert.InRange(Ui.Field<TrackBar>(second, "_tbPosition").Value, 1, 1500);
                second.Close();
            }
            File.Delete(path);
        }

        [Fact]
        public void AudioPlayerReportsDurationAndPositionPausesAndStops()
        {
            string path = Path.Combine(Path.GetTempPath(), "prire_" + Guid.NewGuid().ToString("N") + ".wav");
            TestSubject.WriteWav(path);
            var player = new AudioPlayer();
            var positions = new List<int>();
            player.PositionChanged += (s, e) => positions.Add(e.NewPosition);
            try
            {
                player.Open(path);
                // Duration is 1500 for the written wav, and TimeCalculation shows it as 00:00:01,
                // so 1.5 seconds is cut down, not rounded up to 00:00:02.
                Assert.Equal(1500, player.Duration());
                Assert.Equal("00:00:01", player.TimeCalculation(player.Duration()));

                player.Play();
                Ui.Pump(800);
                Assert.NotEmpty(positions);
                int played = positions[positions.Count - 1];
                // A last position from 200 to 1499 after 800 ms shows that playback advanced and
                // has not yet reached the end.
                Assert.InRange(played, 200, 1499);

                // While Pause is set, 400 ms of pumping must raise no PositionChanged.
                player.Pause = true;
                positions.Clear();
                Ui.Pump(400);
                Assert.Empty(positions);

                // Stop followed by Play restarts from the beginning: the first position reported
                // afterwards must be below the position reached before the pause.
                player.Stop();
                player.Play();
                Ui.Pump(300);
                Assert.InRange(positions[0], 0, played - 1);
            }
            finally
            {
                // Runs in finally, so the player is closed and the wav deleted even when an
                // assertion fails.
                player.Close();
                File.Delete(path);
            }
        }
    }
}
