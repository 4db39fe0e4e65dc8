/*
 * Reports whether more than time milliseconds have elapsed since dateTime, measured against local
 * DateTime.Now.
 */
using KLP;
using bridetia.klp.protocol;
using System;
using Thrift.Protocol;

namespace KLP {
    class Utils {
        public static bool IsExpiredMilliSecondsFromNow (DateTime dateTime, long time) {
            TimeSpan elapsed = DateTime.Now.Subtract (dateTime);
            TimeSpan limit = new TimeSpan (time * TimeSpan.TicksPerMillisecond);
            return (elapsed > limit);
        }
    }
}
