/*
 * Base for print list entries, each identified by a settable Guid.
 */
using System;

namespace PolygonX.view.utils
{
    public abstract class PrintListBaseItem
    {
        public Guid Guid { get; set; }
    }
}
