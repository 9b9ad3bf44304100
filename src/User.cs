/*
 * Static group and rig lists shared process-wide; groups must have unique names and rigs unique IP
 * addresses.
 */
using IPAddressControlLib;
using QuariNex.Helper;
using QuariNex.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuariNex
{
    namespace Data
    {
        public class User
        {
            public static List<Group> Groups;
            public static List<Rig> Rigs;
            public static void AddGroup(String name)
            {
                // Exact, case-sensitive match; a duplicate name throws.
                if (Groups.FirstOrDefault(s => s.Name == name) != null) throw new Exception("已经包含了：" + name);
                Groups.Add(new Group { Name = name });
            }

            public static void AddRig(String groupName, String ip, String id, string pass, String fileName)
            {
                Rig rig = Rigs.FirstOrDefault(s => s.IP == ip);
                // An existing IP leaves the stored rig unchanged, with no error; groupName is not
                // checked against Groups.
                if (rig == null)
                {
                    Rigs.Add(new Rig { IP = ip, ID = id, PassWord = pass, FileName=fileName, GroupName=groupName });
                }
            }
        }
    }
}
