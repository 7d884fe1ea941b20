/*
 * Keeps one process-wide list of components, numbering each on first registration and attaching
 * listeners to every component that shares their processor ID. All three methods take the same
 * static mutex, so registration, lookup and listener attachment never run at the same time.
 * RegisterComponentListener reaches the list through GetComponents while it still holds that
 * mutex.
 */
using Crestron.SimplSharp;
using System;
using System.Collections.Generic;

namespace TelroVo
{
    public class ComponentUtil
    {
        /// <summary>
        /// Last ID handed out; the first registered component gets 1, the next 2, and so on.
        /// </summary>
        private static int ComponentID = 0;

        private static List<Component> componenents = new List<Component>();

        private static CMutex lockit = new CMutex();

        public static void Register(Component me)
        {
            try
            {
                lockit.WaitForMutex();
                // Registering the same instance again keeps its existing ID and adds no duplicate
                // entry.
                if (!componenents.Contains(me))
                {
                    ComponentID++;
                    me.ID = ComponentID;
                    componenents.Add(me);
                }
            }
            catch
            {
            }
            finally
            {
                lockit.ReleaseMutex();
            }
        }

        public static List<Component> GetComponents(ushort CommandProcessorID)
        {
            try
            {
                lockit.WaitForMutex();
                // FindAll builds a new list, so callers iterate a copy after the finally block has
                // released the mutex.
                return componenents.FindAll((Component x) => x.CommandProcessorID == CommandProcessorID);
            }
            finally
            {
                lockit.ReleaseMutex();
            }
        }

        public static void RegisterComponentListener(IComponentListener requester)
        {
            try
            {
                lockit.WaitForMutex();
                List<Component> components = GetComponents(requester.ComponentListenerID);
                foreach (Component item in components)
                {
                    item.RegisterComponentListener(requester);
                }
            }
            catch
            {
            }
            finally
            {
                lockit.ReleaseMutex();
            }
        }
    }
}
