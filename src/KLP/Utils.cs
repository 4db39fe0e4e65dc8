using KLP;
using bridetia.klp.protocol;
using System;
using Thrift.Protocol;

namespace KLP {
    class Utils {
        public static bool IsExpiredMilliSecondsFromNow (DateTime dateTime, long time) {
            TimeSpan sa = DateTime.Now.Subtract (dateTime);
            TimeSpan sb = new TimeSpan (time * 10L * 1000L);
            return (sa > sb);
        }
    }
}
