/*
 * Extends the tree control with multi-selection. m_coll holds the selected nodes and paints them
 * in the system highlight colors, since the base control marks only one SelectedNode.
 * OnBeforeSelect records the anchor node, and OnAfterSelect then updates m_coll: Ctrl toggles a
 * node, Shift selects the visible nodes between the anchor and the clicked node at the anchor's
 * depth, and a plain click replaces the selection. Dragging a selected node or right-clicking it
 * keeps the whole group instead of collapsing it to one node.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace VScope
{
    public class MSTreeView : System.Windows.Forms.TreeView
	{

		/// <summary>
		/// Selected nodes in selection order; Ctrl clicks keep it to one tree depth by clearing it
		/// when a node of another depth is added.
		/// </summary>
		protected ArrayList m_coll;
		protected ArrayList m_temp;
	
		protected TreeNode	m_lastNode;
		/// <summary>
		/// Anchor for Shift ranges; it moves on every selection made without Shift.
		/// </summary>
		protected TreeNode  m_firstNode;	

		protected Rectangle rubberband;

		protected bool mousedown;
		protected int downx;
		protected int downy;

		/// <summary>
		/// The old list is cleared before the swap, unless it is the list assigned.
		/// </summary>
		public ArrayList SelectedNodes
		{
			get{return m_coll;}
			// Clearing the old list also empties it for any outside holder of that same list
			// object.
			set
			{
				// removes the selection color from previously
				// selected nodes before showing the new selected nodes
				removePaintFromNodes(m_coll);
				if(m_coll != value) m_coll.Clear();
				m_coll = value;
				paintSelectedNodes(m_coll);
			}
		}


        private System.ComponentModel.Container components = null;

        public MSTreeView()
        {
            InitializeComponent();
            
            m_coll = new ArrayList();
            m_temp = new ArrayList();

			mousedown = false;
			downx = 0;
			downy = 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        #region "eventhandlers"

        /// <summary>
        /// Dragging an unselected node makes it the only selection, while dragging a selected node
        /// keeps the whole group.
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
		{
			if(!m_coll.Contains((e.Item)))
			{
				removePaintFromNodes(m_coll);
				m_coll.Clear();

				m_coll.Add(e.Item);
				paintSelectedNodes(m_coll);

				// Setting SelectedNode runs the select handlers, which with no modifier keys
				// reduce m_coll to this node again.
				SelectedNode = (TreeNode)e.Item;
			}
			base.OnItemDrag (e);
		}
    
		/// <summary>
		/// Right-clicking a node in the selection must not collapse the group, although setting
		/// SelectedNode runs OnAfterSelect, which clears m_coll when no modifier key is held.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if( (e.Button == MouseButtons.Right) &&
				(GetNodeAt(e.X,e.Y)!=null) )
			{
				TreeNode node = GetNodeAt(e.X,e.Y);
				if(m_coll.Contains((node)))
				{
					// The copy taken before the selection change is put back afterwards and
					// repainted, since OnAfterSelect unpainted and cleared the list.
					ArrayList temp = (ArrayList)m_coll.Clone();
					SelectedNode = node;
					m_coll = temp;
					paintSelectedNodes(m_coll);
				}
			}
			base.OnMouseDown (e);
		}



	/// <summary>
	/// Ctrl-click on a node that is already selected cancels the native selection, so OnAfterSelect
	/// does not run for that click; the node is simply dropped from m_coll.
	/// </summary>
	protected override void OnBeforeSelect (TreeViewCancelEventArgs e)
	{
		base.OnBeforeSelect (e);
        bool control = (ModifierKeys & Keys.Control) != 0;
        bool shift = (ModifierKeys & Keys.Shift) != 0;
        if (control && !shift && m_coll.Contains((e.Node)))
		{
			e.Cancel = true;
			removePaintFromNodes(m_coll);
			m_coll.Remove((e.Node));
			paintSelectedNodes(m_coll);
        }
		else
		{
            m_lastNode = e.Node;
			if(!shift) 
			{
                m_firstNode = e.Node;
			}
		}
	}

	protected override void OnAfterSelect (TreeViewEventArgs e)
	{
            base.OnAfterSelect(e);
            bool control = (ModifierKeys & Keys.Control) != 0;
            bool shift = (ModifierKeys & Keys.Shift) != 0;

            // Ctrl alone toggles the clicked node; a node at a different depth from m_coll[0]
            // first discards the current selection.
            if (control && !shift)
            {
                if (!m_coll.Contains((e.Node)))
                {
                    if ((m_coll.Count > 0) && (findLevel(e.Node) != findLevel((TreeNode)m_coll[0])))
                    {
                        removePaintFromNodes(m_coll);
                        m_coll.Clear();
                    }
                    m_coll.Add((e.Node));
                }
                else
                {
                    removePaintFromNodes(m_coll);
                    m_coll.Remove((e.Node));
                }
                this.paintSelectedNodes(m_coll);
            }
            else if (shift)
            {
                Queue queue = new Queue();

                TreeNode first = m_firstNode;
                TreeNode second = e.Node;
            
                // Shift alone restarts from the anchor; Ctrl+Shift adds the range to what is
                // already selected.
                if(!control)
                {
                    removePaintFromNodes(m_coll);
                    m_coll.Clear();
                    m_coll.Add(m_firstNode);
                }

                // nodes must be from the same level
                if((findLevel(first) != findLevel(second)))
                {
                    removePaintFromNodes(m_coll);
                    m_coll.Clear();
                    queue.Enqueue(second);
                }

                // determine if forward or backward
                else
                {
                    int level = findLevel(first);
                    // The walk follows visible nodes from the anchor toward the clicked node,
                    // skipping nodes already selected and nodes at other depths. For siblings A,
                    // B, C with B expanded to show B1, anchor A and a Shift-click on C select A, B
                    // and C, and B1 is skipped.
                    bool reverse = !isFirst(first,second);
                    if(reverse)
                    {
                        for(TreeNode temp=first;temp!=second;temp=temp.PrevVisibleNode)
                        {
                            if(!m_coll.Contains(temp) && findLevel(temp) == level)
                            {
                                queue.Enqueue(temp);
                            }
                        }
                        if(!m_coll.Contains(second) && findLevel(second) == level) 
                        {
                            queue.Enqueue(second);
                        }
                    }
                    else
                    {
                        for(TreeNode temp=first;temp!=second;temp=temp.NextVisibleNode) 
                        {
                            if(!m_coll.Contains(temp) && findLevel(temp) == level) 
                            {
                                queue.Enqueue(temp);
                            }
                        }
                        if(!m_coll.Contains(second) && findLevel(second) == level) 
                        {
                            queue.Enqueue(second);
                        }
                    }
                }

                m_coll.AddRange(queue);
                this.paintSelectedNodes(m_coll);
            }

            else
            {
                // A plain click leaves the single node unpainted, so only the control's own
                // selection highlight marks it.
                if ((m_coll != null) && m_coll.Count > 0)
                {
                    removePaintFromNodes(m_coll);
                    m_coll.Clear();
                }
                m_coll.Add((e.Node));
            }
        }

        #endregion

        #region "other methods"

        /// <summary>
        /// Returns true when both arguments are the same node or when parentNode is found by
        /// walking up childNode's parents to the top.
        /// </summary>
        protected bool isParent(TreeNode parentNode, TreeNode childNode)
        {
            // Make sure it's not actually the same node
            if(parentNode == childNode) 
            {
                return true;
            }

            TreeNode tempNode = childNode;
            bool foundMatch = false;
            while(!foundMatch && tempNode != null)
            {
                tempNode = tempNode.Parent;
                foundMatch = (tempNode == parentNode);
            }
            return foundMatch;
        }

        protected void paintSelectedNodes(ArrayList list) 
        {
            foreach (TreeNode node in list)
            {
                node.BackColor = SystemColors.Highlight;
                node.ForeColor = SystemColors.HighlightText;
            }
        }

        /// <summary>
        /// Restores the owning tree's colors, which are read from the first node; an empty list
        /// returns early because there is no node to read them from.
        /// </summary>
        protected void removePaintFromNodes(ArrayList list)
        {
            if(list.Count == 0) 
            {
                return;
            }

            TreeNode firstNode = (TreeNode)list[0];
            Color backColor = firstNode.TreeView.BackColor;
            Color foreColor = firstNode.TreeView.ForeColor;
            foreach (TreeNode node in list)
            {
                node.BackColor = backColor;
                node.ForeColor = foreColor;
            }
        }

        /// <summary>
        /// Counts parent links, so a top-level node is 0 and its child is 1.
        /// </summary>
        protected int findLevel(TreeNode node) 
        {
            int level =0;
            while(node.Parent != null) 
            {
                node = node.Parent;
                level++;
            }
            return level;
        }

        /// <summary>
        /// Compares sibling indexes; when the parents differ it compares the parents, one level up
        /// at a time, which expects both nodes at the same depth as OnAfterSelect ensures. The same
        /// node gives false.
        /// </summary>
        protected bool isFirst(TreeNode first, TreeNode second) 
        {
            if(first.Parent == second.Parent)
            {
                return (first.Index < second.Index);
            }
            else
            {
                return isFirst(first.Parent,second.Parent);
            }
        }

        #endregion
    }
}
