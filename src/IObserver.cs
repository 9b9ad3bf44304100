/*
 * Callback contract that Subject.NoticeObserver invokes on each registered observer.
 */
using System;

namespace QuariNex
{
    namespace Interface
    {
        public interface IObserver
        {
            void ListenAndDisplay(QuariNex.Data.ListOperate operate, QuariNex.Models.Rig rig);
        }
    }
}
