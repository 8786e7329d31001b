/*
 * Adds two entries to the host's plugins menu and opens a statistics window when either is
 * clicked. Init must run before any click, because the handler passes on the form stored there.
 */
using System;
using System.Windows.Forms;
using MathProcessor;

namespace EasyKitTest {
    public class EasyKitTest : MathProcessorPlugin {
        private MainForm mainForm;
        ToolStripMenuItem statItem = new ToolStripMenuItem();
        ToolStripMenuItem groupItem = new ToolStripMenuItem();
        ToolStripMenuItem myGroup = new ToolStripMenuItem();
        public void Init(MainForm mainForm) {
            this.mainForm = mainForm;
            ToolStripMenuItem pluginsMenu = mainForm.GetMenuItem(MenuItemIdentifier.PluginsMenu);
            statItem.Text = "EasyKitTest";
            myGroup.Text = "EasyKitTest group";
            groupItem.Text = "Sub-menu Test";

            statItem.Click += myItem_Click;
            groupItem.Click += myItem_Click;



            // A "-" entry is drawn as a separator line.
            pluginsMenu.DropDownItems.Add("-");
            pluginsMenu.DropDownItems.Add(statItem);
            // myGroup has no click handler, so it only opens its sub-menu.
            pluginsMenu.DropDownItems.Add(myGroup);
            myGroup.DropDownItems.Add(groupItem);
        }
        void myItem_Click(object sender, System.EventArgs e) {
            // Each click creates a new window rather than reusing one.
            StatisticsKit stat = new StatisticsKit(mainForm);
            stat.Show();
        }
    }
}
