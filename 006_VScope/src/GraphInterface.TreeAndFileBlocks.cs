/*
 * Manages the channel tree and the file-backed channels of a waveform graph control. ResetTreeView
 * swaps in a freshly built tree control while keeping the root node and the selection. CloseFile
 * removes a file's channels by driving the tree's Delete-key handler. The block scroll bar and its
 * text box pick which block of scans every file channel shows. SetFileMaxScans and RefreshFile
 * reset file channels and redraw through displayAllFiles. All of these assume that file channels
 * are the last FileChannels.Count children of the tree root and the last entries of the graph's
 * channel list, in the same order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Iocomp.Instrumentation.Plotting;
using Iocomp.Classes;

namespace VScope
{
    internal partial class GraphInterface : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Singly linked list cell: a string value plus the link to the next cell, which stays null
        /// until assigned.
        /// </summary>
        internal class StringNode
        {
            internal string Value;
            internal StringNode nextstring;

            internal StringNode(string k)
            {
                Value = k;
            }
        }

        /// <summary>
        /// Matches ResetTreeView's signature so the method can re-invoke itself on the UI thread.
        /// </summary>
        private delegate void ResetTreeDel();

        /// <summary>
        /// When called from another thread, it re-enters through PForm.Invoke, which waits for the
        /// UI thread to finish, and then returns, so the rebuild below always runs on the UI
        /// thread.
        /// </summary>
        internal void ResetTreeView()
        {
            if (PForm.InvokeRequired)
            {
                PForm.Invoke(new ResetTreeDel(ResetTreeView));
                return;
            }

            // Remove old treeview and reset it
            TreeNode tempnode = TreeView1.SelectedNode;
            // The tree is expected to have a single root at index 0 that holds every channel node.
            TreeNode root = TreeView1.Nodes[0];
            // The root is detached first so it can be added to the new control, since a node
            // cannot belong to two trees at once.
            TreeView1.Nodes.Remove(root);

            PanelTree.Controls.Remove(TreeView1);
            TreeView1.Dispose();

            TreeView1 = new MSTreeView();
            TreeView1.AllowDrop = true;
            TreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            TreeView1.ImageIndex = -1;
            TreeView1.Location = new System.Drawing.Point(0, 0);
            TreeView1.Name = "TreeView1";
            TreeView1.SelectedImageIndex = -1;
            TreeView1.Size = new System.Drawing.Size(144, 200);
            TreeView1.TabIndex = 13;
            TreeView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeView1_KeyDown);
            TreeView1.DragOver += new System.Windows.Forms.DragEventHandler(this.TreeView1_DragOver);
            TreeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView1_AfterSelect_1);
            TreeView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.TreeView1_DragEnter);
            TreeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.TreeView1_DragDrop);
            // Add the new treeview back
            PanelTree.Controls.Add(TreeView1);
            // The graph must point at the new control, because the old one has just been disposed.
            myGraph.ChannelTree = TreeView1;

            // add all nodes back
            TreeView1.Nodes.Add(root);
            // The selection can only be restored after the root, and so the saved node, is back in
            // the tree.
            TreeView1.SelectedNode = tempnode;

            TreeView1.ImageList = Iconlist.IconList;
            TreeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeView1_MouseDown);

        }


        /// <summary>
        /// File channel i maps to root child i + (root children − FileChannels.Count); with 5 root
        /// children and 2 file channels, channel 0 is node 3.
        /// </summary>
        internal void CloseFile(cvtTurboAccessor file)
        {
            TreeNode TempNode = TreeView1.SelectedNode;
            for (int i = 0; i < myGraph.FileChannels.Count; i++)
            {
                if (((FileChannel)myGraph.FileChannels.Item[i]).File == file)
                {
                    TreeView1.SelectedNode = TreeView1.Nodes[0].Nodes[i + TreeView1.Nodes[0].Nodes.Count - myGraph.FileChannels.Count];
                    // If the user's selection is the node about to be deleted, the previous
                    // sibling is restored instead; that may be null.
                    if (TempNode == TreeView1.SelectedNode)
                        TempNode = TempNode.PrevNode;
                    int count = myGraph.FileChannels.Count;
                    // Deletion goes through the same handler as the Delete key, so it acts on the
                    // node selected just above.
                    TreeView1_KeyDown(this, new KeyEventArgs(Keys.Delete));
                    // Stepping i back rechecks the same slot once the Delete handler has removed
                    // entry i; while an acquisition runs it removes nothing and the channel stays.
                    if (myGraph.FileChannels.Count < count)
                        i--;
                }
            }
            TreeView1.SelectedNode = TempNode;
        }

        /// <summary>
        /// A scroll value v of 1 or more shows block v−1; with blocksize 1000, v = 3 gives
        /// blockstart 2000.
        /// </summary>
        private void hScrollBar1_ValueChanged(object sender, System.EventArgs e)
        {
            // Both this handler and textBox1_TextChanged write only when the value differs, which
            // stops them from triggering each other endlessly.
            if (textBox1.Text != hScrollBar1.Value.ToString()) textBox1.Text = hScrollBar1.Value.ToString();

            // Value 0 only syncs the text box and leaves the displayed data as it was.
            if (hScrollBar1.Value == 0) return;

            blockstart = (hScrollBar1.Value - 1) * myGraph.Processing.blocksize;

            // File channels are the last FileChannels.Count entries of the graph's channel list,
            // so fileindex starts there and advances with k.
            int fileindex = WaveformGraph1.Channels.Count - myGraph.FileChannels.Count;
            for (int k = 0; k < myGraph.FileChannels.Count; k++)
            {
                FileChannel af = (FileChannel)myGraph.FileChannels.Item[k];

                int startscan = blockstart;
                // Past the end of a shorter file, the start snaps to its last block by integer
                // division; with NumScans 2500 and blocksize 1000 this gives 2499/1000*1000 =
                // 2000.
                if (startscan >= af.NumScans) startscan = (af.NumScans - 1)/myGraph.Processing.blocksize * myGraph.Processing.blocksize;
                af.BeginUpdate();
                af.transformdata = af.GetData(startscan, startscan + myGraph.Processing.blocksize);
                
                // The block is widened to double because ApplyFunction transforms a double array
                // in place, and it is then narrowed back to float.
                double[] newdata = new double[af.transformdata.Length];
                Array.Copy(af.transformdata, newdata, newdata.Length);
                this.ApplyFunction(ref newdata, af.ScanListIndex);
                af.transformdata = new float[newdata.Length];

                for (int i = 0; i < newdata.Length; i++) af.transformdata[i] = (float)newdata[i];

                // The same three values are written by SetFileMaxScans and RefreshFile whenever a
                // file channel is reset.
                af.xmin = -50;
                af.xmax = -10;
                af.interval = 5000000;
                WaveformGraph1.Channels[fileindex].Clear();
                fileindex++;
                af.EndUpdate();
            }

            // Filter and windowed-time blocks are drawn at their own time, so the X axis moves to
            // the block as Auto-Scale X-Axis does.
            if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogWindowedTime || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFilter)
                HandleGButtons(this, new ToolBarButtonClickEventArgs(toolBarButton7));
            displayAllFiles(WaveformGraph1.XAxes[0].Min, WaveformGraph1.XAxes[0].Max);
        }

        /// <summary>
        /// KeyPress fires before the text changes, so this keeps the text as it was, for
        /// textBox1_TextChanged to restore.
        /// </summary>
        private void textBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            charpressed = ((TextBox)sender).Text;
        }

        /// <summary>
        /// Non-numeric text, or a number the scroll bar rejects as out of range, lands in the catch
        /// and reverts to the previous text; an empty box is left as it is.
        /// </summary>
        private void textBox1_TextChanged(object sender, System.EventArgs e)
        {
            TextBox s = (TextBox)sender;
            try
            {
                int i = int.Parse(s.Text);
                if (hScrollBar1.Value != i)
                    hScrollBar1.Value = i;
            }
            catch
            {
                if (s.Text != "")
                {
                    s.Focus();
                    s.Text = charpressed;
                }
            }
        }

        /// <summary>
        /// Applies a new scan limit to every file channel, resets their display state and clears
        /// their graph channels before one redraw.
        /// </summary>
        internal void SetFileMaxScans(int maxscans)
        {
            // The offset is taken from the tree's root children but indexes the graph's channels,
            // which relies on both lists having the same count.
            int fileindex = TreeView1.Nodes[0].Nodes.Count - myGraph.FileChannels.Count;

            for (int i = 0; i < myGraph.FileChannels.Count; i++)
            {
                ((FileChannel)myGraph.FileChannels.Item[i]).MaxScans = maxscans;
                ((FileChannel)myGraph.FileChannels.Item[i]).xmin = -50;
                ((FileChannel)myGraph.FileChannels.Item[i]).xmax = -10;
                ((FileChannel)myGraph.FileChannels.Item[i]).interval = 5000000;
                WaveformGraph1.Channels[fileindex + i].Clear();
            }

            displayAllFiles(WaveformGraph1.XAxes[0].Min, WaveformGraph1.XAxes[0].Max);
        }

        /// <summary>
        /// Resets every file channel whose File is this accessor (there may be several) and then
        /// redraws all files, even when nothing matched.
        /// </summary>
        internal void RefreshFile(cvtTurboAccessor file)
        {
            int fileindex = TreeView1.Nodes[0].Nodes.Count - myGraph.FileChannels.Count;

            for (int i = 0; i < myGraph.FileChannels.Count; i++)
            {
                if (((FileChannel)myGraph.FileChannels.Item[i]).File == file)
                {
                    ((FileChannel)myGraph.FileChannels.Item[i]).xmin = -50;
                    ((FileChannel)myGraph.FileChannels.Item[i]).xmax = -10;
                    ((FileChannel)myGraph.FileChannels.Item[i]).interval = 5000000;
                    WaveformGraph1.Channels[fileindex + i].Clear();
                }

            }

            displayAllFiles(WaveformGraph1.XAxes[0].Min, WaveformGraph1.XAxes[0].Max);
        }

        private delegate void ScaleRangedel(object sender, Iocomp.Classes.PropertyChangedEventArgs e);

        /// <summary>
        /// Treats the scroll value as a percentage of MinVal..MaxVal; with MinVal 0, MaxVal 10 and
        /// value 25, the X axis minimum becomes 2.5.
        /// </summary>
        private void hScrollBar2_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // The axis is left alone while DontMove is set or data is being added.
            if (DontMove || addingdata) return;

            WaveformGraph1.XAxes[0].Min = hScrollBar2.Value / 100.0 * (MaxVal - MinVal) + MinVal;
        }
    }
}
