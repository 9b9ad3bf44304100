/*
 * Contract for registering and removing observers and broadcasting a rig change to them.
 */
using System;

namespace QuariNex
{
    namespace Interface
    {
        public interface ISubject
        {
            void AddObserver(IObserver name);
            void RemoveObserver(IObserver name);
            void NoticeObserver(QuariNex.Data.ListOperate operate, QuariNex.Models.Rig rig);
        }
    }
}
