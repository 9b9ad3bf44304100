/*
 * One static rig list, shared by all code that references Data.Rigs.
 */
using System.Collections.Generic;
using QuariNex.Models;

namespace QuariNex.Data
{
    /// <summary>
    /// FormIndex 的矿机列表
    /// </summary>
    public static class Data
    {
        public static List<ZRig> Rigs = new List<ZRig>();
    }
}
