/*
 * Keeps observers in an in-memory list and, when notified, forwards the operation and rig to each
 * one synchronously in registration order.
 */
using QuariNex.Interface;
using QuariNex.Models;
using System;
using System.Collections.Generic;

namespace QuariNex
{
    namespace Data
    {
        public class Subject : ISubject
        {
            /// <summary>
            /// Duplicates are allowed, so an observer added twice is called twice per notice.
            /// </summary>
            List<IObserver> observers = new List<IObserver>();

            private Subject()
            {
            }

            public void AddObserver(IObserver name)
            {
                observers.Add(name);
            }
            public void NoticeObserver(ListOperate operate, Rig rig)
            {
                foreach (IObserver observer in observers)
                {
                    observer.ListenAndDisplay(operate, rig);
                }
            }

            public void RemoveObserver(IObserver name)
            {
                // Removes only the first matching entry; an observer that is not registered is
                // ignored.
                observers.Remove(name);
            }


        }
    }
}
