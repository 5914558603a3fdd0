/*
 * Extension helpers for ProgressReport callbacks. Report scales a value to a percentage and calls
 * the handler only when that percentage changes for that handler, tracked in a shared static map
 * under a lock. Aportion and AportionRange wrap a handler so that a sub-task's 0–100 progress
 * lands on a slice of the parent's range.
 */
using System;
using System.Collections.Generic;

namespace MidaTra.RoleManagerTool.Data.Utils
{
    public static class Progress
    {
        private static Dictionary<ProgressReport, int> _map = new Dictionary<ProgressReport, int>() ;

        public static void Report(this ProgressReport hdlr, int val, int total=100)
        {
            if (null == hdlr) return;
            // A total of 0 or 1 reports nothing, which also avoids dividing by zero below.
            if (total <= 1) return ;
            if (val < 0)
            {
                // A negative value is passed on as -1 without touching the map.
                hdlr(-1);
                return;
            }
            if (100 != total)
            {
                // Example: val 3 with total 8 gives 300 / 8 = 37 through integer division.
                val *= 100;
                val /= total;
            }
            int oldVal = -1;
            lock (_map)
            {
                // A handler's first report always fires, and a repeat of the same percentage
                // returns before calling it.
                if (!_map.TryGetValue(hdlr, out oldVal))
                {
                    _map.Add(hdlr, val);
                }
                else if (oldVal != val)
                {
                    _map[hdlr] = val;
                }
                else return ;
            }
            hdlr(val);
        }

        private static bool isValidPct(int pct) { return (0 <= pct && pct <= 100); }

        public static ProgressReport Aportion(this ProgressReport hdlr, int fractionPct, int currProgressPct=0)
        {
            if (!isValidPct(fractionPct) || !isValidPct(currProgressPct))
                throw new ArgumentException("Invalid fractionPct or curProgressPct");
            if (fractionPct + currProgressPct > 100)
                throw new ArgumentException("The sum of fractionPct and curProgressPct must <= 100");

            // Example: fractionPct 40 and currProgressPct 20 map a sub-task's 50 to 50 * 40 / 100
            // + 20 = 40.
            return (int pct) => hdlr.Report(pct * fractionPct / 100 + currProgressPct);
        }

        public static ProgressReport AportionRange(this ProgressReport hdlr, int beginPct, int endPct)
        {
            if (!isValidPct(beginPct) || !isValidPct(endPct))
                throw new ArgumentException("Invalid beginPct or endPct");
            if (beginPct > endPct) throw new ArgumentException("beginPct must not be greater than endPct");

            // Example: a range of 30..70 becomes Aportion(40, 30).
            return hdlr.Aportion(endPct - beginPct, beginPct);
        }
    }
}
