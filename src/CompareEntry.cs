using System;
using System.Collections.Generic;
using System.Linq;

namespace SelriNix
{
    /// <summary>
    /// Compares two beans only on event log names and the logstash hosts; template settings,
    /// ignore_older and SSL fields are not compared.
    /// </summary>
    class CompareEntry
    {

       /// <summary>
       /// 对比两个对象是否相同
       /// </summary>
       /// <param name="first"></param>
       /// <param name="second"></param>
       /// <returns></returns>
        public bool compare(WinLogBeatYmlBean first,WinLogBeatYmlBean second)
        {
            //判断eventlogs是否相同
            if (first == null && second == null)
            {
                return true;
            }
            if (first == null && second != null)
            {
                return false;
            }
            if (first != null && second == null)
            {
                return false;
            }
            if (first.eventLogs == null && second.eventLogs != null)
            {
                return false;
            }
            if (first.eventLogs != null && second.eventLogs == null)
            {
                return false;
            }
            // The event log lists must hold the same names in the same order.
            if (first.eventLogs != null && second.eventLogs != null && (first.eventLogs.Count != second.eventLogs.Count || !first.eventLogs.Select(eventLog => eventLog.name).SequenceEqual(second.eventLogs.Select(eventLog => eventLog.name))))
            {
                return false;
            }
            //判断logstash的数组是否相同
            if (first.logstash == null && second.logstash != null)
            {
                return false;
            }
            if (first.logstash != null && second.logstash == null)
            {
                return false;
            }

            if (first.logstash != null && second.logstash != null)
            {
                if(first.logstash.hosts != null && second.logstash.hosts == null)
                {
                    return false;
                }
                if (first.logstash.hosts == null && second.logstash.hosts != null)
                {
                    return false;
                }
                if (first.logstash.hosts != null && second.logstash.hosts != null)
                {
                    if (first.logstash.hosts.Count != second.logstash.hosts.Count)
                    {
                        return false;
                    }
                    // Every host is compared in order.
                    if (first.logstash.hosts.Count > 0)
                    {
                        // The comparison is case-sensitive.
                        if (!first.logstash.hosts.SequenceEqual(second.logstash.hosts))
                        {
                            return false;
                        }
                    }

                }
            }           

            return true;
        }





    }

}
