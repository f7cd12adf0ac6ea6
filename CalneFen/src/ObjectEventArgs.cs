/*
 * Event arguments carrying one untyped object set at construction.
 */
using System;

namespace CalneFen
{
    public class ObjectEventArgs : EventArgs
    {
        public object obj { get; set; }

        public ObjectEventArgs(object obj)
        {
            this.obj = obj;
        }
    }
}
