using System;
using System.Collections.Generic;
using System.Linq;

namespace SelriNix
{
    /// <summary>
    /// Compares two beans only on event log count and the first logstash host; template settings,
    /// log names, SSL fields and later hosts are not compared.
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
            // Only the counts of the event log lists are checked, so two lists with different
            // names but equal length count as equal.
            if (first.eventLogs != null && second.eventLogs != null && first.eventLogs.Count != second.eventLogs.Count)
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
                    // Only index 0 is compared; with hosts ["a","b"] and ["a","c"] this returns
                    // true.
                    if (first.logstash.hosts.Count > 0)
                    {
                        List<string> firstList = first.logstash.hosts;
                        List<string> secondList = second.logstash.hosts;
                        // Equals is case-sensitive, and a null first host would throw here.
                        if (!firstList[0].Equals(secondList[0]))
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
