/*
 * Contract for tab content: open and close within a GenericTabs host, handle ribbon clicks, supply
 * a title, and refresh.
 */
using System;

namespace Elredor.Common.Controls
{
    public interface INavegable
    {
        bool InitTab(GenericTabs genericTabs);

        bool CloseTab(GenericTabs genericTabs);

        void RibbonButton_Click(object sender, EventArgs e);

        String getTitleBar();

        void refreshContent();
    }
}
