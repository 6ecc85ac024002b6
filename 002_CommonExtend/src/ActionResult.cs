/*
 * Result with an added Guid string, a CompID string and a CallServer flag.
 */
using System;

namespace CommonExtend
{
    public class ActionResult : Result
    {
        public string Guid { get; set; }
        public string CompID { get; set; }
        public bool CallServer { get; set; }
    }
}
