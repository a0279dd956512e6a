using System;
using Rhino.UI.Generic;

namespace Rhino.UI
{
    /// <summary>
    /// Represents the collection of toolbars.
    /// </summary>
    internal class ToolBarCollection : Collection<ToolBar>
    {
        internal ToolBarCollection(RuiFile file)
            :
          base(file)
        {
        }

        #region Common
        /// <summary>
        /// Gets the default prefix string that should be given a number to make it's name
        /// unique when adding it to a RuiFile.
        /// </summary>
        public override string DefaultNewNamePrefix
        {
            get
            {
                return Localization.LocalizeString("Toolbar", 193);
            }
        }

        /// <summary>
        /// Modifies an item.
        /// </summary>
        /// <param name="guidItemToModify">The item to update..</param>
        /// <param name="itemToModify">The the updated item.</param>
        /// <returns></returns>
        public override bool ModifyItem(System.Guid guidItemToModify, ToolBar itemToModify)
        {
            // Returns false and raises no event when no toolbar has the given id.
            ToolBar existing = ItemFrom(guidItemToModify);
            bool bRc = (null != existing);

            if (bRc)
            {
                System.Guid idCurrent = existing.ID;
                // Cloned before the overwrite so ItemModified handlers receive both the previous
                // and the updated state.
                ToolBar oldToolBar = existing.Clone();
                existing.CopyFrom(itemToModify);
                // Keep id so we can track it
                existing.m_Guid = idCurrent;

                // Reset import info
                existing.m_ImportedFromFile = System.Guid.Empty;
                existing.m_ImportedFromItem = System.Guid.Empty;

                if (null != ItemModified)
                    ItemModified(this, oldToolBar, existing);
            }

            return bRc;
        }

        /// <summary>
        /// Identifier string for the node type used when writing RUI files.
        /// </summary>
        public override string RuiTag
        {
            get { return "tool_bars"; }
        }

        /// <summary>
        /// Identifier string for the node type used when writing RUI files.
        /// </summary>
        public override string RuiItemTag
        {
            get { return "tool_bar"; }
        }
        #endregion

        #region Collection Manipulation
        /// <summary>
        /// Creates a new tool bar and adds it to this collection.
        /// </summary>
        /// <returns>
        /// Returns the index of the new tool bar on success.
        /// Returns -1 on failure.
        /// </returns>
        public int CreateNewToolBar()
        {
            // Stays -1 when there is no file, the first item cannot be added, or an exception is
            // reported.
            int iRc = -1;

            try
            {
                RuiFile ruiFile = File;
                if (null != ruiFile)
                {
                    ToolBarItem item = new ToolBarItem();

                    // Every new toolbar starts with one item, and the toolbar is added to the file
                    // only after that item was added.
                    ToolBar toolBar = new ToolBar();
                    toolBar.CreateID();
                    toolBar.TextString = ruiFile.ToolBars.NewItemName(string.Empty);

                    item.CreateID();
                    item.TextString = toolBar.NewItemName(string.Empty);
                    if (toolBar.AddItem(item) >= 0)
                        iRc = ruiFile.ToolBars.AddItem(toolBar);

                    toolBar.Dispose();
                    item.Dispose();
                }
            }
            catch (Exception e)
            {
                Rhino.Runtime.HostUtils.ExceptionReport(e);
            }
            return iRc;
        }
        #endregion


        #region Debug
        /// <summary>
        /// Dumps the toolbars.
        /// </summary>
        public void Dump()
        {
            // Debug output to the command line: one line per toolbar, then one indented line per
            // item.
            foreach (ToolBar tb in this)
            {
                Rhino.RhinoApp.WriteLine("Toolbar <id:{0}> Text<{1}>",
                  tb.TextString,
                  null == tb.Text ? "null" : tb.Text.Text);
                foreach (ToolBarItem tbi in tb)
                {
                    Rhino.RhinoApp.WriteLine("\tToolbar item <id:{0}> Text<{1}>",
                      tbi.TextString,
                      null == tbi.Text ? "null" : tbi.Text.Text);
                }
            }
        }
        #endregion
    }
}
