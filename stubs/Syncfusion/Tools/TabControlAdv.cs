// Stand-in for the Syncfusion tab control (Syncfusion.Windows.Forms.Tools.TabControlAdv, TabPageAdv),
// written for this program on top of a Windows Forms TabControl. It is not the Syncfusion product.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A tab control with the look settings the designer sets.
    /// </summary>
    public class TabControlAdv : TabControl, ISupportInitialize
    {
        /// <summary>The font of the selected tab.</summary>
        public Font ActiveTabFont { get; set; }

        /// <summary>The size used for touch layout.</summary>
        public Size BeforeTouchSize { get; set; }

        /// <summary>Space between tabs.</summary>
        public int TabGap { get; set; }

        /// <summary>Background colour of the tab strip.</summary>
        public Color TabPanelBackColor { get; set; }

        /// <summary>The renderer type that draws the tabs.</summary>
        public Type TabStyle { get; set; }

        /// <summary>The theme name.</summary>
        public string ThemeName { get; set; }

        /// <summary>Starts designer initialization.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Ends designer initialization.</summary>
        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A page of a TabControlAdv.
    /// </summary>
    public class TabPageAdv : TabPage
    {
        /// <summary>The image on the tab.</summary>
        public Image Image { get; set; }

        /// <summary>The size of the image on the tab.</summary>
        public Size ImageSize { get; set; }

        /// <summary>Whether the tab shows a close button.</summary>
        public bool ShowCloseButton { get; set; }

        /// <summary>Whether themes draw the page.</summary>
        public bool ThemesEnabled { get; set; }
    }

    /// <summary>
    /// The Office 2007 tab renderer, named by TabControlAdv.TabStyle.
    /// </summary>
    public class TabRendererOffice2007
    {
    }
}
