/*
 * Whether maintenance is enabled, its reason and its type.
 */
using System;

namespace CalneFen
{
    public class MaintenanceStatus
    {
        public bool IsEnabled { get; set; }
        public string Reason { get; set; }
        public MaintenanceTypes Type { get; set; }
    }
}
