// Stand-in for the permission store of the separate security tool (the 权限管理 item starts
// RealWorld.OrderWater.SecurityTool.exe, which is not part of this repository). It grants the
// function keys listed in the program's setting GrantedFunctions: comma-separated keys such as
// "Order/Add,Order/Modify", or "*" for every key.
using System;
using System.Collections.Generic;

namespace OrderWater.SecurityTool
{
    public class FunctionStore
    {
        private readonly HashSet<string> granted = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public FunctionStore(string grantedFunctions)
        {
            foreach (string key in (grantedFunctions ?? string.Empty).Split(','))
            {
                if (key.Trim().Length > 0)
                {
                    granted.Add(key.Trim());
                }
            }
        }

        public bool HasFunction(string functionKey)
        {
            return granted.Contains("*") || granted.Contains(functionKey);
        }
    }
}
