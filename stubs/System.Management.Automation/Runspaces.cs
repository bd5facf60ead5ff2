// Stand-in for Windows PowerShell's System.Management.Automation, which these machines can't run: only the
// members the tool calls. A pipeline runs its scripts in order against the stand-in service table
// (stubs/ServiceTable.cs), knowing Set-ExecutionPolicy, .\<name>.ps1, New-Service, sc.exe delete and
// net start/stop; each failure goes to Error.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Stubs;

namespace System.Management.Automation
{
    public class PSObject
    {
        private readonly object value;

        public PSObject(object value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }
}

namespace System.Management.Automation.Runspaces
{
    public class RunspaceConfiguration
    {
        public static RunspaceConfiguration Create()
        {
            return new RunspaceConfiguration();
        }
    }

    public static class RunspaceFactory
    {
        public static Runspace CreateRunspace(RunspaceConfiguration runspaceConfiguration)
        {
            // The configuration argument is ignored in this stub; the real factory builds the
            // runspace from it.
            return new Runspace();
        }
    }

    public class Runspace
    {
        /// <summary>
        /// Open and Close do nothing in this stub, unlike PowerShell, which starts and ends a real
        /// session.
        /// </summary>
        public void Open()
        {
        }

        public void Close()
        {
        }

        public Pipeline CreatePipeline()
        {
            return new Pipeline();
        }
    }

    public class CommandCollection : Collection<string>
    {
        public void AddScript(string script)
        {
            Add(script);
        }
    }

    public class Pipeline
    {
        private readonly Collection<PSObject> output = new Collection<PSObject>();

        public CommandCollection Commands { get; } = new CommandCollection();

        public Collection<object> Error { get; } = new Collection<object>();

        public Collection<PSObject> Invoke()
        {
            foreach (string script in Commands)
            {
                Run(script);
            }
            return output;
        }

        private void Run(string script)
        {
            string[] words = script.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(word => word.Trim('"', '\'')).ToArray();
            string command = words[0].ToLowerInvariant();
            // The execution policy is accepted and ignored in this stub, while PowerShell actually
            // changes it.
            if (command == "set-executionpolicy")
            {
                return;
            }
            if (command.EndsWith(".ps1") && File.Exists(words[0]))
            {
                foreach (string line in File.ReadAllLines(words[0]).Where(line => line.Trim().Length > 0 && !line.Trim().StartsWith("#")))
                {
                    Run(line);
                }
                return;
            }
            // Only these few command lines are understood, against services.txt; real PowerShell
            // runs any script and touches the real service manager.
            List<string[]> services = ServiceTable.Read();
            if (command == "new-service")
            {
                string name = Option(words, "-Name");
                if (ServiceTable.Find(services, name) != null)
                {
                    Error.Add("Service " + name + " already exists.");
                    return;
                }
                services.Add(new[] { name, Option(words, "-DisplayName") ?? name, "Stopped" });
                ServiceTable.Write(services);
                output.Add(new PSObject("Stopped " + name));
                return;
            }
            string verb = words.Length == 3 ? words[1].ToLowerInvariant() : "";
            bool delete = command == "sc.exe" && verb == "delete";
            bool startOrStop = command == "net" && (verb == "start" || verb == "stop");
            if (!delete && !startOrStop)
            {
                Error.Add("The term '" + words[0] + "' is not recognized as the name of a cmdlet, function, script file, or operable program.");
                return;
            }
            string[] service = ServiceTable.Find(services, words[2]);
            if (service == null)
            {
                Error.Add("The service " + words[2] + " does not exist.");
                return;
            }
            if (delete)
            {
                services.Remove(service);
                ServiceTable.Write(services);
                output.Add(new PSObject("Service " + words[2] + " deleted."));
                return;
            }
            string status = verb == "start" ? "Running" : "Stopped";
            if (service[2] == status)
            {
                Error.Add("The " + service[1] + " service is already " + status.ToLowerInvariant() + ".");
                return;
            }
            service[2] = status;
            ServiceTable.Write(services);
            output.Add(new PSObject("The " + service[1] + " service is now " + status.ToLowerInvariant() + "."));
        }

        /// <summary>
        /// The word after the given option, such as the N of "-Name N", or null.
        /// </summary>
        private static string Option(string[] words, string option)
        {
            int index = Array.FindIndex(words, word => string.Equals(word, option, StringComparison.OrdinalIgnoreCase));
            return index >= 0 && index + 1 < words.Length ? words[index + 1] : null;
        }
    }
}
