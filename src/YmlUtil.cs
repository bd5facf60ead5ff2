/*
 * Moves winlogbeat settings between YAML text, JSON and the WinLogBeatYmlBean classes. Reading
 * drops blank and comment lines, parses the YAML with YamlDotNet and re-serializes it as JSON, so
 * Newtonsoft can bind it to the bean through its JsonProperty names. Writing serializes a bean to
 * YAML, which ignores those attributes and keeps the C# property names. It then renames each key
 * to winlogbeat's dotted form using the paired constants below.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using YamlDotNet.Serialization;

namespace SelriNix
{
    /// <summary>
    /// 工具类：完成yml和json和winlogbeatBean之间的操作
    /// </summary>
    class YmlUtil
    {
        /// <summary>
        /// Key names as YamlDotNet writes them from the bean; each is paired with a *_YML name that
        /// replaces it in convertToWinlogbeatYml.
        /// </summary>
        const string EVENTLOGS = "eventLogs";
        const string IGNOREOLDER = "ignoreOlder";
        const string LOGSTASH = "logstash";
        const string CERTIFICATEAUTHORITIES = "certificateAuthorities";
        const string CERTIFICATE = "sslCertificate";
        const string TEMPLATESETTINGS = "templateSettings";
        const string NUMBEROFSHARDS = "numberOfShards";
        const string KEY = "key";

        const string EVENTLOGS_YML = "winlogbeat.event_logs";
        const string IGNOREOLDER_YML = "ignore_older";
        const string LOGSTASH_YML = "output.logstash";
        const string CERTIFICATEAUTHORITIES_YML = "ssl.certificate_authorities";
        const string CERTIFICATE_YML = "ssl.certificate";
        const string TEMPLATESETTINGS_YML = "setup.template.settings";
        const string NUMBEROFSHARDS_YML = "index.number_of_shards";
        const string KEY_YML = "ssl.key";

        const string BULK_MAX_SIZE = "bulkMaxSize";
        const string BULK_MAX_SIZE_YML = "bulk_max_size";

        /// <summary>
        /// 转换文件为json字符串
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string convertYmlToJson(string path)
        {
            // Only lines that are blank or start with # in the first column are dropped; indented
            // or trailing comments are left to the YAML parser.
            var lines = File.ReadAllLines(path);
            StringBuilder sr = new StringBuilder();
            foreach (var line in lines)
            {
                if (!string.IsNullOrWhiteSpace(line) && !line.StartsWith("#"))
                {
                    sr.AppendLine(line);
                }
            }
            var deserializer = new DeserializerBuilder().Build();
            // Without a target type, the parse yields plain dictionaries, lists and scalars, which
            // the JSON-compatible serializer below writes out as JSON text.
            var yamlObject = deserializer.Deserialize(new StringReader(sr.ToString()));
            var serializer = new SerializerBuilder().JsonCompatible().Build();
            return serializer.Serialize(yamlObject);
        }
        /// <summary>
        /// 将obj转换成yml字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public string convertObjToYml(Object obj)
        {
            // Default settings keep C# property names as YAML keys, which the renaming in
            // convertToWinlogbeatYml relies on.
            var serializer = new SerializerBuilder().Build();
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, obj);
                return writer.ToString();
            }
        }

        /// <summary>
        /// 将字符串文本winlogbeat.yml转换为 winlogbeat.yml的字符串文件
        /// </summary>
        /// <param name="yml"></param>
        /// <returns></returns>
        public String[] convertToWinlogbeatYml(String yml)
        {
            using (var text = new StringReader(yml))
            {
                List<String> strings = new List<string>();
                string line;
                while ((line = text.ReadLine()) != null)
                {
                    // Only the key, the text before ": " or a closing ":", is renamed; the value
                    // is kept as it is, so a path containing "key" stays unchanged.
                    int keyEnd = line.IndexOf(": ");
                    // Example: "eventLogs:" has no ": " but ends with ":", so keyEnd is 9 and it
                    // becomes "winlogbeat.event_logs:". For "  ignoreOlder: 72h", keyEnd is 13 and
                    // the result is "  ignore_older: 72h".
                    if (keyEnd < 0)
                    {
                        keyEnd = line.EndsWith(":") ? line.Length - 1 : 0;
                    }
                    // The value part starts at the separator, so ": " or the trailing ":" is
                    // carried over unchanged.
                    string value = line.Substring(keyEnd);
                    line = line.Substring(0, keyEnd);
                    // Replacements are ordinal, case-sensitive substring swaps applied in this
                    // order, so a key containing one of these names anywhere is also rewritten.
                    line = line.Replace(EVENTLOGS, EVENTLOGS_YML);
                    line = line.Replace(IGNOREOLDER, IGNOREOLDER_YML);
                    line = line.Replace(LOGSTASH, LOGSTASH_YML);
                    line = line.Replace(CERTIFICATEAUTHORITIES, CERTIFICATEAUTHORITIES_YML);
                    line = line.Replace(CERTIFICATE, CERTIFICATE_YML);
                    line = line.Replace(TEMPLATESETTINGS, TEMPLATESETTINGS_YML);
                    line = line.Replace(NUMBEROFSHARDS, NUMBEROFSHARDS_YML);
                    // "key" becomes "ssl.key", the name the bean reads back.
                    line = line.Replace(KEY, KEY_YML);
                    line = line.Replace(BULK_MAX_SIZE, BULK_MAX_SIZE_YML);
                    strings.Add(line + value);
                }
                return strings.ToArray();
            }
        }
    }

    /// <summary>
    /// Binding target for winlogbeat.yml read as JSON. Its JsonProperty names match the file's
    /// dotted keys, while writing relies on YmlUtil's renaming instead.
    /// </summary>
    public class WinLogBeatYmlBean
    {
        [Newtonsoft.Json.JsonProperty("winlogbeat.event_logs")]
        public List<EventLog> eventLogs { get; set; }

        [Newtonsoft.Json.JsonProperty("setup.template.settings")]
        public TemplateSettings templateSettings { get; set; }

        [Newtonsoft.Json.JsonProperty("output.logstash")]
        public Logstash logstash { get; set; }
    }

    /// <summary>
    /// name has no JsonProperty, so Newtonsoft binds it from the "name" key by matching the
    /// property name.
    /// </summary>
    public class EventLog
    {
        public String name { get; set; }
        [Newtonsoft.Json.JsonProperty("ignore_older")]
        public String ignoreOlder {get;set;}

    }
    public class TemplateSettings
    {
        [Newtonsoft.Json.JsonProperty("index.number_of_shards")]
        public String numberOfShards { get; set; }

    }
    /// <summary>
    /// hosts binds from "hosts" directly and needs no rename on write; CompareEntry compares the
    /// hosts entries in order.
    /// </summary>
    public class Logstash
    {
        public List<String> hosts { get; set; }
        [Newtonsoft.Json.JsonProperty("ssl.certificate_authorities")]
        public List<String> certificateAuthorities { get; set; }
        [Newtonsoft.Json.JsonProperty("ssl.certificate")]
        public String sslCertificate { get; set; }
        [Newtonsoft.Json.JsonProperty("ssl.key")]
        public String key { get; set; }
        /// <summary>
        /// The JSON name equals the property name, so pipelining has no rename pair in YmlUtil.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pipelining")]
        public String pipelining { get; set; }
    }
}
