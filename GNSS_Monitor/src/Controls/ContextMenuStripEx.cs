/*
 * Menu classes for choosing which satellite elements the diagram draws. Each SatelliteSelMenu
 * binds its check mark to a bool property on a SatelliteDiagram, found by name through reflection.
 * SatelliteAllMenu switches every item in its list on or off together, and recomputes its own
 * check after any single item changes. ContextMenuStripEx stays open after an item is clicked, so
 * several toggles can be made in one visit. Each change invalidates the menu and the main form so
 * the new state is drawn.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace GNSS_Monitor.Controls
{
    public class ContextMenuStripEx : ContextMenuStrip
    {
        protected override void OnClosing(ToolStripDropDownClosingEventArgs e)
        {
            // Cancels closing only when the cause is an item click. Clicking outside or pressing
            // Escape still closes the menu.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                e.Cancel = true;
             }
            base.OnClosing(e);
        }
    }

    public class SatelliteAllMenu : ToolStripMenuItem
    {
        private ContextMenuStrip menu;
        private List<SatelliteSelMenu> list;

        public SatelliteAllMenu(ContextMenuStrip menu, List<SatelliteSelMenu> list)
        {
            this.menu = menu;
            this.list = list;
            this.Text = "All Satellite";
            // When checked, a click turns every item off. Otherwise, including when only some
            // items are on, it turns them all on.
            this.Click += (s, e) =>
            {
                if (this.CheckState == CheckState.Checked)
                {
                    foreach (var sel in this.list)
                    {
                        sel.DspProperty = false;
                    }
                    this.CheckState = CheckState.Unchecked;
                }
                else
                {
                    foreach (var sel in this.list)
                    {
                        sel.DspProperty = true;
                    }
                    this.CheckState = CheckState.Checked;
                }
                this.menu.Invalidate();
                Form1.GetInstance().Invalidate();
            };
        }

        /// <summary>
        /// Checked only if every item is displayed. An empty list counts as all displayed.
        /// </summary>
        public void SetCheck()
        {
            foreach (var sel in this.list)
            {
                if (!sel.DspProperty)
                {
                    this.CheckState = CheckState.Unchecked;
                    return;
                }
            }
            this.CheckState = CheckState.Checked;
        }

        /// <summary>
        /// Called by each SatelliteSelMenu after its own toggle, to keep this item's check in step
        /// and to repaint.
        /// </summary>
        public void Update()
        {
            this.SetCheck();
            this.menu.Invalidate();
            Form1.GetInstance().Invalidate();
        }
    }

    public class SatelliteSelMenu : ToolStripMenuItem
    {
        #region メンバー

        SatelliteDiagram diagram;
        System.Reflection.PropertyInfo property;

        #endregion
        #region プロパティ

        public bool DspProperty
        {
            get
            {
                if (this.CheckState == CheckState.Checked)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // The diagram property is written only when the check state actually changes, so bulk
            // updates skip items that are already in the target state.
            set
            {
                if (value)
                {
                    if (this.CheckState != CheckState.Checked)
                    {
                        this.CheckState = CheckState.Checked;
                        setDspProperty(true);
                    }
                }
                else
                {
                    if (this.CheckState != CheckState.Unchecked)
                    {
                        this.CheckState = CheckState.Unchecked;
                        setDspProperty(false);
                    }
                }
            }
        }

        #endregion
        #region メソッド

        public SatelliteSelMenu(string title, SatelliteDiagram diagram, string propertyName, SatelliteAllMenu allMenu)
        {
            this.Text = title;
            this.diagram = diagram;
            // GetProperty returns null when no public property has this name. The getDspProperty
            // call just below would then throw, and the cast inside it requires the property to be
            // bool.
            this.property = diagram.GetType().GetProperty(propertyName);
            // The initial check mark mirrors the diagram's current value, not a default.
            if (getDspProperty())
            {
                this.CheckState = CheckState.Checked;
            }
            else
            {
                this.CheckState = CheckState.Unchecked;
            }

            this.Click += (s, e) =>
                {
                    if (this.CheckState == CheckState.Checked)
                    {
                        this.CheckState = CheckState.Unchecked;
                        setDspProperty(false);
                    }
                    else
                    {
                        this.CheckState = CheckState.Checked;
                        setDspProperty(true);
                    }
                    allMenu.Update();
                };
        }

        private bool getDspProperty()
        {
            return (bool)this.property.GetValue(this.diagram);
        }

        private void setDspProperty(bool dsp)
        {
            this.property.SetValue(this.diagram, dsp);
        }

        #endregion
    }
}
