/*
 * Turns each rig-list change into text: the ListOperate name, a space and the rig's IP. It raises
 * ResultChange with that text, and nothing happens when no one has subscribed.
 */
using System;
using QuariNex.Data;
using QuariNex.Interface;
using QuariNex.Models;

namespace QuariNex.View
{
    /// <summary>
    /// 把矿机列表的变化转成一行文字交给 ResultChange
    /// </summary>
    public class ListViewObserver : IObserver
    {
        public event Action<string> ResultChange;

        public void ListenAndDisplay(ListOperate operate, Rig rig)
        {
            ResultChange?.Invoke(operate + " " + rig.IP);
        }
    }
}
