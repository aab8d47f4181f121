using System;

namespace SyleTo.WebControls
{
    /// <summary>
    /// The data of a server-side item click: the menu that raised it and the clicked item's id.
    /// </summary>
    public class MenuEventArgs : EventArgs
    {
        public string ComponentID { get; set; }
        public string ItemID { get; set; }
    }

    public delegate void MenuEventHandler(object sender, MenuEventArgs e);
}
